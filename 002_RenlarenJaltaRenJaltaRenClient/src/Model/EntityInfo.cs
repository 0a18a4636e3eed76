/*
 * Holds lookup data for image scaling and receipt templates. ImageScaleTypeInfo pairs each numeric
 * scale ID with a display name in a static list. ReceiptTemplateInfo maps each print template to a
 * relative image page pattern and turns a zero-based drop-down index into a template.
 */
using System;
using System.Collections.Generic;

using System.Printing;
using System.Management;
using System.Windows.Forms;
using System.Drawing;


using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.WebOrderConfig;



namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    public class ImageScaleTypeInfo
    {
        public enum ImageScaleTypes
        {
            Default = 1,
            Fill = 2,
            FitWidth = 3,
            FitHeight = 4,
            Stretch = 5,
        }

        /// <summary>
        /// Each entry's ID equals the matching ImageScaleTypes value, so list position i holds ID
        /// i+1; ID 1 is shown as Normal while the enum calls it Default.
        /// </summary>
        public static readonly List<ImageScaleTypeInfo> ListImageScaleTypes = new List<ImageScaleTypeInfo>
            { 
				new ImageScaleTypeInfo() { ImageScaleTypeID = 1, ImageScaleName = "Normal" },
                new ImageScaleTypeInfo() { ImageScaleTypeID = 2, ImageScaleName = "Fill" },
                new ImageScaleTypeInfo() { ImageScaleTypeID = 3, ImageScaleName = "Fit Width" },
                new ImageScaleTypeInfo() { ImageScaleTypeID = 4, ImageScaleName = "Fit Height" },
				new ImageScaleTypeInfo() { ImageScaleTypeID = 5, ImageScaleName = "Stretch" }
            };

        private string scaleName;

        public string ImageScaleName
        {
            get { return scaleName; }
            set { scaleName = value; }
        }

        private int scaleTypeId;

        public int ImageScaleTypeID
        {
            get { return scaleTypeId; }
            set { scaleTypeId = value; }
        }
    }


    public class ReceiptTemplateInfo
    {
        public enum PrintTemplates
        {
            Original = 1,
            Compact = 2,
            Kitchen = 3,
        }


        /// <summary>
        /// All three templates map to the same pattern text, so the chosen template does not change
        /// the path this table yields.
        /// </summary>
        public static Dictionary<PrintTemplates, string> ReceiptImagePageUrl = new Dictionary<PrintTemplates, string>
        {
            { PrintTemplates.Original, 
                "d/{0}/PrintOrder/Image/{2}?{3}" },
			{ PrintTemplates.Compact,
                "d/{0}/PrintOrder/Image/{2}?{3}" },
			{ PrintTemplates.Kitchen, 
                "d/{0}/PrintOrder/Image/{2}?{3}" }
        };

        /// <summary>
        /// 从控件的index得到模板enum
        /// </summary>
        /// <param name="ddlIndex"></param>
        /// <returns></returns>
        public static PrintTemplates GetPrintTemplate(int ddlIndex)
        {
            // Index 0 gives 1 (Original) and index 2 gives 3 (Kitchen); an index outside 0 to 2,
            // such as -1 or 5, is not defined in the enum and falls through to Compact.
            int id = ddlIndex + 1;
            if (Enum.IsDefined(typeof(PrintTemplates), id))
            {
                return (PrintTemplates)Enum.Parse(typeof(PrintTemplates), id.ToString());
            }
            return PrintTemplates.Compact;
        }
    }
}
