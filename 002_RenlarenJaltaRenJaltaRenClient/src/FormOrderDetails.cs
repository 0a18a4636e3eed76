/*
 * A Windows Forms dialog that shows one order's receipt as a picture downloaded over HTTP, prints
 * it on the configured receipt printers and confirms the order with the server. The constructor
 * stores the config, order ID and GUID, but the preview and image are loaded only by GetAllInfo.
 * The Load handler sizes the panel from that image, and the Print button uses the preview object
 * GetAllInfo creates, so both depend on it having succeeded first. A confirm attempt sets
 * NeedReloadOrder for the code that opened the form to read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renlaren.JaltaRen.JaltaRenClient
{
    public class FormOrderDetails : Form
    {
        /// <summary>
        /// Identifies the order for the preview, the receipt URL and the confirm call; holds -1
        /// only until the constructor assigns the real ID.
        /// </summary>
        private int _orderID;
        
        private string _orderGUID;
        
        private System.IO.Stream _imgStream;
        
        /// <summary>
        /// Failed To Get Order Info!
        /// </summary>
        public const string FailedToGetOrderInfo = "Failed To Get Order Info!";
        
        /// <summary>
        /// Created in GetAllInfo; btnPrint_Click calls its print methods, so it is null unless
        /// GetAllInfo ran.
        /// </summary>
        private PreviewOrderInfo _poi;
        
        private Renlaren.JaltaRen.JaltaRenClient.Model.WebOrderConfigInfo _webOrderConfigData;
        
        /// <summary>
        /// Becomes true after any confirm attempt, successful or not.
        /// </summary>
        private bool _needReloadOrder;
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.Button btnDone;
        
        private System.Windows.Forms.Button btnPrint;
        
        private System.Windows.Forms.Panel pnlServerCloseingReport;
        
        private System.Windows.Forms.Panel pnlReportFrame;
        
        private System.Windows.Forms.PictureBox picBoxOrderInfo;
        
        private System.Drawing.Printing.PrintDocument pd;
        
        private System.Windows.Forms.Button btnConfirmOrder;
        
        public Renlaren.JaltaRen.JaltaRenClient.Model.WebOrderConfigInfo WebOrderConfigData
        {
            get
            {
                return this._webOrderConfigData;
            }
            set
            {
                this._webOrderConfigData = value;
            }
        }
        
        public bool NeedReloadOrder
        {
            get
            {
                return this._needReloadOrder;
            }
            set
            {
                this._needReloadOrder = value;
            }
        }
        
        public FormOrderDetails(Renlaren.JaltaRen.JaltaRenClient.Model.WebOrderConfigInfo webOrderConfigData, int orderID, string orderGUID, bool isDownloaded)
        {
            this._orderID = -1;
            this._orderGUID = string.Empty;
            this.InitializeComponent();
            this._webOrderConfigData = webOrderConfigData;
            this._orderID = orderID;
            this._orderGUID = orderGUID;
            // An order already marked downloaded starts with Confirm disabled, so it cannot be
            // confirmed a second time.
            if (isDownloaded)
            {
                this.btnConfirmOrder.Enabled = false;
            }
            // Outside the designer, the form is maximized when the resolution type is Pix800,
            // instead of keeping its fixed 1016x734 client size centred on screen.
            if (((!this.DesignMode) 
                        && (Renlaren.JaltaRen.JaltaRenClient.Model.GVariable.ScreenResolutionType == Renlaren.JaltaRen.JaltaRenClient.Model.GVariable.ScreenResolutionTypes.Pix800)))
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }
        
        /// <summary>
        /// GetOrderInfo
        /// </summary>
        public bool GetAllInfo()
        {
            System.Net.WebClient myWebClient = new System.Net.WebClient();
            try
            {
                this._poi = new PreviewOrderInfo(this.WebOrderConfigData, this._orderID, this._orderGUID);
                // If the preview cannot load, no receipt image is fetched and the picture box
                // keeps its designer size.
                if (!this._poi.GetAllInfo())
                {
                    return false;
                }
                PrintReceipt.SetPrint1Appearance(this._poi._pd, this.WebOrderConfigData, 10000);
                // The receipt picture is fetched from a URL built from the order ID, GUID, print
                // template ID and the value 1; the stream must stay open for the Bitmap built from
                // it.
                this._imgStream = myWebClient.OpenRead(this.WebOrderConfigData.GetReceipt1Url(this._orderID, this._orderGUID, this.WebOrderConfigData.Print1TemplateID, 1));
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(this._imgStream);
                this.picBoxOrderInfo.Image = bitmap;
                // The picture box takes the bitmap's exact size, and the panel is made shorter
                // than the form with AutoScroll on, so a tall receipt scrolls. For example, a
                // 734-pixel-high form gives a 654-pixel panel.
                this.picBoxOrderInfo.Height = bitmap.Height;
                this.picBoxOrderInfo.Width = bitmap.Width;
                this.picBoxOrderInfo.Location = new System.Drawing.Point(this.pnlReportFrame.Padding.Left, this.pnlReportFrame.Padding.Top);
                this.pnlReportFrame.Height = (this.Height - 80);
                this.pnlReportFrame.AutoScroll = true;
                return true;
            }
            catch
            {
                // Any failure, network or image decoding, yields false; _poi may already have been
                // replaced by then.
                return false;
            }
        }
        
        private void FormClosingReportForm_Load(object sender, System.EventArgs e)
        {
            // Print is enabled only when a printer-1 name is configured and that printer exists on
            // this machine.
            if (((!string.IsNullOrEmpty(this.WebOrderConfigData.Printer1Name)) 
                        && PrintReceipt.CheckPrinterExist(this.WebOrderConfigData.Printer1Name)))
            {
                this.btnPrint.Enabled = true;
            }
            else
            {
                this.btnPrint.Enabled = false;
            }
            // The panel is exactly as wide as the receipt plus its side padding; a 256-pixel
            // receipt with 10-pixel padding gives 276.
            this.pnlReportFrame.Width = (this.WebOrderConfigData.FinalReceipt1Width + (this.pnlReportFrame.Padding.Left + this.pnlReportFrame.Padding.Right));
            // When the image plus vertical padding is taller than the panel, 20 pixels are added
            // to the width to fit the vertical scroll bar, e.g. 700 + 20 > 654.
            if (((this.picBoxOrderInfo.Height + (this.pnlReportFrame.Padding.Top + this.pnlReportFrame.Padding.Bottom)) 
                        > this.pnlReportFrame.Height))
            {
                this.pnlReportFrame.Width = (this.pnlReportFrame.Width + 20);
            }
        }
        
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            this._poi.Print(1);
            // The prompt appears if either extra printer is named. A Yes calls both Print2 and
            // Print3, and an unset name shows as blank in the question.
            if (((!string.IsNullOrEmpty(this.WebOrderConfigData.Printer2Name)) 
                        || (!string.IsNullOrEmpty(this.WebOrderConfigData.Printer3Name))))
            {
                Renlaren.JaltaRen.JaltaRenClient.Common.FormChoice choice = new Renlaren.JaltaRen.JaltaRenClient.Common.FormChoice(("Print other copies?" + ((Environment.NewLine + ("Print On " + this.WebOrderConfigData.Printer2Name)) 
                                    + (", " + (this.WebOrderConfigData.Printer3Name + "?")))), "Print Other Copies?");
                if ((choice.ShowDialog() == DialogResult.Yes))
                {
                    this._poi.Print2(1);
                    this._poi.Print3(1);
                }
            }
        }
        
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        
        private void FormOrderDetails_Shown(object sender, System.EventArgs e)
        {
        }
        
        private void btnConfirmOrder_Click(object sender, System.EventArgs e)
        {
            // The splash stays up while the server call runs on the UI thread and fades out after
            // the result message.
            Renlaren.JaltaRen.JaltaRenClient.Common.FormLoading.ShowSplash();
            int id = this._orderID;
            Renlaren.JaltaRen.JaltaRenClient.BMApiClient api = new BMApiClient(this.WebOrderConfigData);
            string message = string.Empty;
            // On success the button is disabled so the same order is not confirmed twice; on
            // failure it stays enabled for a retry.
            if (api.SetOrderDownloadStatus(id))
            {
                message = "Order Confirmed!";
                this.btnConfirmOrder.Enabled = false;
            }
            else
            {
                message = "Failed!";
            }
            Renlaren.JaltaRen.JaltaRenClient.Common.AppTools.MsgInfo(message, string.Empty, 3);
            this._needReloadOrder = true;
            Renlaren.JaltaRen.JaltaRenClient.Common.FormLoading.Fadeout();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The receipt's stream stays open while the picture shows it; it goes with the form.
            if (disposing && (this._imgStream != null))
            {
                this._imgStream.Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOrderDetails));
            this.pnlServerCloseingReport = new System.Windows.Forms.Panel();
            this.btnConfirmOrder = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.pnlReportFrame = new System.Windows.Forms.Panel();
            this.picBoxOrderInfo = new System.Windows.Forms.PictureBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.pd = new System.Drawing.Printing.PrintDocument();
            this.pnlServerCloseingReport.SuspendLayout();
            this.pnlReportFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOrderInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlServerCloseingReport
            // 
            this.pnlServerCloseingReport.AutoScroll = true;
            this.pnlServerCloseingReport.Controls.Add(this.btnConfirmOrder);
            this.pnlServerCloseingReport.Controls.Add(this.btnPrint);
            this.pnlServerCloseingReport.Controls.Add(this.pnlReportFrame);
            this.pnlServerCloseingReport.Controls.Add(this.btnDone);
            this.pnlServerCloseingReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlServerCloseingReport.Location = new System.Drawing.Point(0, 0);
            this.pnlServerCloseingReport.Name = "pnlServerCloseingReport";
            this.pnlServerCloseingReport.Size = new System.Drawing.Size(1016, 734);
            this.pnlServerCloseingReport.TabIndex = 0;
            // 
            // btnConfirmOrder
            // 
            this.btnConfirmOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirmOrder.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirmOrder.Image = global::Renlaren.JaltaRen.JaltaRenClient.Properties.Resources.Confirm_32;
            this.btnConfirmOrder.Location = new System.Drawing.Point(847, 355);
            this.btnConfirmOrder.Name = "btnConfirmOrder";
            this.btnConfirmOrder.Size = new System.Drawing.Size(160, 120);
            this.btnConfirmOrder.TabIndex = 6;
            this.btnConfirmOrder.Text = "Confirm";
            this.btnConfirmOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfirmOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnConfirmOrder.UseVisualStyleBackColor = true;
            this.btnConfirmOrder.Click += new System.EventHandler(this.btnConfirmOrder_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Image = global::Renlaren.JaltaRen.JaltaRenClient.Properties.Resources.print_48;
            this.btnPrint.Location = new System.Drawing.Point(847, 478);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(160, 120);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "Print";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // pnlReportFrame
            // 
            this.pnlReportFrame.BackColor = System.Drawing.SystemColors.Window;
            this.pnlReportFrame.Controls.Add(this.picBoxOrderInfo);
            this.pnlReportFrame.Location = new System.Drawing.Point(0, 0);
            this.pnlReportFrame.Name = "pnlReportFrame";
            this.pnlReportFrame.Padding = new System.Windows.Forms.Padding(10);
            this.pnlReportFrame.Size = new System.Drawing.Size(276, 729);
            this.pnlReportFrame.TabIndex = 4;
            // 
            // picBoxOrderInfo
            // 
            this.picBoxOrderInfo.Location = new System.Drawing.Point(171, 230);
            this.picBoxOrderInfo.Name = "picBoxOrderInfo";
            this.picBoxOrderInfo.Size = new System.Drawing.Size(100, 50);
            this.picBoxOrderInfo.TabIndex = 0;
            this.picBoxOrderInfo.TabStop = false;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Image = global::Renlaren.JaltaRen.JaltaRenClient.Properties.Resources.close_32;
            this.btnDone.Location = new System.Drawing.Point(847, 601);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(160, 120);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "Close";
            this.btnDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // FormOrderDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.pnlServerCloseingReport);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormOrderDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order";
            this.Load += new System.EventHandler(this.FormClosingReportForm_Load);
            this.Shown += new System.EventHandler(this.FormOrderDetails_Shown);
            this.pnlServerCloseingReport.ResumeLayout(false);
            this.pnlReportFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOrderInfo)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
