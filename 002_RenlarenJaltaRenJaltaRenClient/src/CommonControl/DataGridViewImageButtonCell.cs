/*
 * Draws a button cell for a DataGridView as a centred image, choosing the image from the cell's
 * enabled flag and push-button state. The abstract cell keeps both states, and subclasses supply
 * images through LoadImages. LoadImages is called from the base constructor. Paint uses one of two
 * routes. A disabled cell gets a background, a border and the disabled image. An enabled cell gets
 * the standard button face with no text and the image on top. Each column installs one concrete
 * cell as its template.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Renlaren.JaltaRen.JaltaRenClient.CommonControl
{
    public abstract class DataGridViewImageButtonCell : DataGridViewButtonCell
    {
        /// <summary>
        /// Setting Enabled overwrites _buttonState, but setting ButtonState leaves _enabled
        /// unchanged.
        /// </summary>
        private bool _enabled;
        private PushButtonState _buttonState;

        protected Image _buttonImageHot;
        protected Image _buttonImageNormal;
        protected Image _buttonImageDisabled;

        public abstract void LoadImages();

        protected DataGridViewImageButtonCell()
        {
            this.Enabled = false;
            this._buttonState = PushButtonState.Disabled;

            // This virtual call runs the subclass override before the subclass constructor body,
            // so an override must not depend on anything that body sets.
            this.LoadImages();
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                this._enabled = value;
                this._buttonState = value ? PushButtonState.Normal : PushButtonState.Disabled;
            }
        }

        public PushButtonState ButtonState
        {
            get
            {
                return _buttonState;
            }
            set
            {
                this._buttonState = value;
            }
        }

        public Image ButtonImage
        {
            get
            {
                // Pressed, Default and any other value fall back to the normal image. Hot returns
                // _buttonImageHot, which neither subclass here assigns, so it is null in that
                // state and Paint then draws only the button.
                switch (this._buttonState)
                {
                    case PushButtonState.Normal:
                        return this._buttonImageNormal;
                    case PushButtonState.Hot:
                        return this._buttonImageHot;
                    case PushButtonState.Disabled:
                        return this._buttonImageDisabled;
                    case PushButtonState.Pressed:
                        return this._buttonImageNormal;
                    case PushButtonState.Default:
                        return this._buttonImageNormal;
                    default:
                        return this._buttonImageNormal;
                }
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            Rectangle outsetRect = cellBounds;
            Rectangle bs = this.BorderWidths(advancedBorderStyle);
            outsetRect.X += bs.X;
            outsetRect.Y += bs.Y;
            outsetRect.Height -= bs.Height;
            outsetRect.Width -= bs.Width;


            Image img = null;

            // A disabled cell always shows the disabled image, whatever ButtonState holds.
            if (this.Enabled)
            {
                img = ButtonImage;
            }
            else
            {
                img = this._buttonImageDisabled;
            }

            Point imgPt = new Point();
            Rectangle imgRect = new Rectangle();
            if (null != img)
            {
                // Integer division centres the image. For example, an inner area at X 10 that is
                // 99 wide, with a 32-pixel image, gives X = 10 + 67/2 = 43.
                imgPt = new Point(outsetRect.X + (outsetRect.Width - img.Width) / 2, outsetRect.Y + (outsetRect.Height - img.Height) / 2);
                imgRect = new Rectangle(imgPt.X, imgPt.Y, img.Width, img.Height);
            }



            if (!this.Enabled)
            {

                // On disabled cells, odd rows get ControlLight. This changes the style object
                // passed in, not a copy made here. The painted row's index is the parameter,
                // because a cell of a shared row has RowIndex -1.
                if (rowIndex % 2 == 1)
                {
                    cellStyle.BackColor = SystemColors.ControlLight;
                }


                  
                // Only the parts requested in paintParts are drawn. The brush is disposed right
                // after the fill.
                if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                {
                    SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor);
                    graphics.FillRectangle(cellBackground, cellBounds);
                    cellBackground.Dispose();
                }
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }

                // Unlike the enabled route below, this route has no null check on the image before
                // drawing.
                graphics.DrawImage(img, imgRect);

                return;
            }


            // Passing string.Empty as the formatted value makes the base draw the button face and
            // borders without any text, so the image drawn next is the only content.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, string.Empty, errorText, cellStyle, advancedBorderStyle, paintParts);



            if (null != img)
            {
                graphics.DrawImage(img, imgRect);

            }
        }

    }

    internal class DataGridViewImageButtonConfirmCell : DataGridViewImageButtonCell
    {
        public override void LoadImages()
        {
            // No hot image is loaded, so the Hot state yields no image.
            _buttonImageNormal = JaltaRen.JaltaRenClient.Properties.Resources.Confirm_32;
            _buttonImageDisabled = JaltaRen.JaltaRenClient.Properties.Resources.finish_48;
        }

        public DataGridViewImageButtonConfirmCell()
        {
        }
    }

    internal class DataGridViewImageButtonConfirmColumn : DataGridViewButtonColumn
    {
        public DataGridViewImageButtonConfirmColumn()
        {
            // New rows take their cells from this template. The column is fixed at 100 pixels, and
            // users cannot resize it.
            CellTemplate = new DataGridViewImageButtonConfirmCell();
            Width = 100;
            Resizable = DataGridViewTriState.False;
        }
    }

    public class DataGridViewImageButtonDownloadCell : DataGridViewImageButtonCell
    {
        public override void  LoadImages()
        {
            // Uses the same two resources as the confirm cell, so both cells look the same.
            _buttonImageNormal = JaltaRen.JaltaRenClient.Properties.Resources.Confirm_32;
            _buttonImageDisabled = JaltaRen.JaltaRenClient.Properties.Resources.finish_48;
        }

        public DataGridViewImageButtonDownloadCell()
        {

        }
    }

    public class DataGridViewImageButtonDownloadColumn : DataGridViewButtonColumn
    {
        public DataGridViewImageButtonDownloadColumn()
        {
            // Works like the confirm column, but builds its cells from the download cell type.
            CellTemplate = new DataGridViewImageButtonDownloadCell();
            Width = 100;
            Resizable = DataGridViewTriState.False;
        }

    }
}
