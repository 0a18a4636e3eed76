/*
 * Holds one web order configuration: business identity, back-office login, printer names and
 * per-printer receipt settings, plus the addresses built from them. A static host list and a
 * shared index choose the site every instance builds URLs from, and TryNextWebsiteUrl moves all
 * instances to the next host. Getters and setters clamp receipt margins, widths and copy counts
 * into fixed ranges, so values out of range read back as defaults. BusinessEntityData and IP fill
 * themselves over the network on first read.
 */
using System;

using System.Net;
using System.Printing;
using System.Management;
using System.Windows.Forms;


using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.WebOrderConfig;



namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    public class WebOrderConfigInfo
    {
        public string BusinessFolderName;
        public string BusinessName;

        /// <summary>
        /// Cached host address, null until the IP getter resolves it.
        /// </summary>
        private IPAddress _ip;

        /// <summary>
        /// Created empty in the constructor and filled from the restaurant info API on demand by
        /// BusinessEntityData.
        /// </summary>
        private BusinessEntityInfo _businessEntityData;

        /// <summary>
        /// 每台打印机的默认缓冲区
        /// </summary>
        public const int DefaultPrinterMarginBalancer = 19;

        // 纸张的左侧边距范围，0-100
        public const int ReceiptMarginLeftMaximum = 100;
        // 纸张的宽度范围
        public const int ReceiptWidthMinimum = 100;
        /// <summary>
        /// Widths from ReceiptWidthMinimum up to this value, inclusive, pass GetReceiptWidth and
        /// the FinalReceipt getters unchanged.
        /// </summary>
        public const int ReceiptWidthMaximum = 600;

        public const int DefaultReceiptWidth = 265; // 默认纸张宽度

        /// <summary>
        /// GetReceiptWidth keeps zero as it is rather than replacing it with the default, which is
        /// how an unset width survives clamping.
        /// </summary>
        public const int NotValidReceiptWidth = 0; // 未设置纸张宽度

        /// <summary>
        /// Starts at -1, the same value as GVariable.INVALID_ID; BackOfficeUrl, WebServiceUrl and
        /// the receipt URLs embed it as it is.
        /// </summary>
        protected int _businessEntityID;



        protected string _backOfficePassword;
        protected string _backOfficeUserName;

        protected int _playSoundEverySecondsAfterDownload;

        protected int _printerMarginBalancer;

        protected string _printer1Name;
        protected string _printer2Name;
        protected string _printer3Name;

        protected int _webOrderConfigID;
        protected int _webOrderDownloadFinishedPlayMusicTimes;
        protected bool _useHttps;

        /// <summary>
        /// Raw copy counts, with _printCopies backing printer 1; the Print1Copies to Print3Copies
        /// getters read any value outside 1 to 5 as 1.
        /// </summary>
        private int _printCopies;
        private int _print2Copies;
        private int _print3Copies;
        private int _print1TemplateId;
        /// <summary>
        /// The margin and width fields are stored already clamped by their setters and are clamped
        /// again on read.
        /// </summary>
        protected int _receipt1MarginLeft;
        protected int _receipt1Width;
        private int _print2TemplateId;
        protected int _receipt2MarginLeft;
        protected int _receipt2Width;
        private int _print3TemplateId;
        protected int _receipt3MarginLeft;
        protected int _receipt3Width;


        /// <summary>
        /// 供餐商后台系列地址
        /// </summary>
        public static string[] WebsiteUrlList
        {
            // Builds a new array on every read: the configured WebsiteUrl setting alone when it is
            // non-empty, otherwise the built-in list of five hosts.
            get
            {
                if (!string.IsNullOrEmpty(Properties.Settings.Default.WebsiteUrl))
                    return new string[] { Properties.Settings.Default.WebsiteUrl };
                return new string[] {
                    "orderportal.example",
                    "my.orderportal.example",
                    "app.orderportal.example",
                    "web.orderportal.example",
                    "m.orderservice.example"
                };
            }
        }

        /// <summary>
        /// Shared by all instances; it starts at 0 and only TryNextWebsiteUrl increases it.
        /// </summary>
        private static int _websiteUrlIndex;

        private static string GetCurrentWebsiteUrl()
        {
            // The list can shrink between calls, from five hosts to one once the setting gets a
            // value, so an index past the end is reset to 0 before indexing.
            if (_websiteUrlIndex >= WebsiteUrlList.Length)
            {
                _websiteUrlIndex = 0;
            }
            return WebsiteUrlList[_websiteUrlIndex];
        }
        public static void TryNextWebsiteUrl()
        {
            // Round robin: with five hosts, index 4 becomes 5 and wraps to 0.
            _websiteUrlIndex++;
            if (_websiteUrlIndex >= WebsiteUrlList.Length)
            {
                _websiteUrlIndex = 0;
            }
        }

        public string WebsiteUrl
        {
            get
            {
                if (_useHttps)
                {
                    return GetCurrentWebsiteUrl();
                }
                else
                {
                    return GetCurrentWebsiteUrl().Replace("https://", "http://");
                }
            }
        }

        public string BackOfficeUrl
        {
            get
            {
                // With WebsiteUrl h and entity 7, this gives h/#/Login/7/.
                return WebsiteUrl + "/#/Login/" + BusinessEntityID.ToString() + "/";
            }
        }
        public string WebServiceUrl
        {
            get
            {
                // With WebsiteUrl h and entity 7, this gives h/d/7/jaltaRenWS.asmx.
                return WebsiteUrl + "/d/" + BusinessEntityID.ToString() + "/jaltaRenWS.asmx";
            }
        }


        /// <summary>
        /// Finds the template pattern by casting printTemplateID; an ID other than 1, 2 or 3 has no
        /// dictionary entry, and the indexer throws KeyNotFoundException. The pattern goes in as a
        /// plain format argument, so its markers stay literal. With WebsiteUrl h, entity 7, user u,
        /// password p, order 42, GUID g, width 265 and factor 2, the result is
        /// h/7/d/{0}/PrintOrder/Image/{2}?{3}/u/p/42?id=g/print?width=265&amp;factor=2.
        /// </summary>
        public string GetReceipt1Url(int orderID, string orderGUID, int printTemplateID, int receiptScaleFactor)
        {
            string imageUrlPart = ReceiptTemplateInfo.ReceiptImagePageUrl[(ReceiptTemplateInfo.PrintTemplates)printTemplateID];
            return string.Format(@"{0}/{1}/{2}/{3}", new object[] { WebsiteUrl, BusinessEntityID, imageUrlPart, BackOfficeUserName })
                + string.Format(@"/{0}/{1}?id={2}", BackOfficePassword, orderID, orderGUID)
                + string.Format(@"/print?width={0}&factor={1}", FinalReceipt1Width, receiptScaleFactor);
        }
        /// <summary>
        /// Same as GetReceipt1Url, but the width comes from FinalReceipt2Width.
        /// </summary>
        public string GetReceipt2Url(int orderID, string orderGUID, int printTemplateID, int receiptScaleFactor)
        {
            string imageUrlPart = ReceiptTemplateInfo.ReceiptImagePageUrl[(ReceiptTemplateInfo.PrintTemplates)printTemplateID];
            return string.Format(@"{0}/{1}/{2}/{3}", new object[] { WebsiteUrl, BusinessEntityID, imageUrlPart, BackOfficeUserName })
            + string.Format(@"/{0}/{1}?id={2}", BackOfficePassword, orderID, orderGUID)
            + string.Format(@"/print?width={0}&factor={1}", FinalReceipt2Width, receiptScaleFactor);
        }
        /// <summary>
        /// Same as GetReceipt1Url, but the width comes from FinalReceipt3Width.
        /// </summary>
        public string GetReceipt3Url(int orderID, string orderGUID, int printTemplateID, int receiptScaleFactor)
        {
            string imageUrlPart = ReceiptTemplateInfo.ReceiptImagePageUrl[(ReceiptTemplateInfo.PrintTemplates)printTemplateID];
            return string.Format("{0}/{1}/{2}/{3}", new object[] { WebsiteUrl, BusinessEntityID, imageUrlPart, BackOfficeUserName })
                + string.Format(@"/{0}/{1}?id={2}", BackOfficePassword, orderID, orderGUID)
                + string.Format(@"/print?width={0}&factor={1}", FinalReceipt3Width, receiptScaleFactor);
        }

      
        /// <summary>
        /// A fixed window of 1440 minutes, which is 24 hours.
        /// </summary>
        public int DownloadWebOrdersWithinMinutes { get { return 1440; } }

        /// <summary>
        /// Fixed at the GVariable minimum of 70 seconds.
        /// </summary>
        public int WebOrderQueryFrequency { get { return GVariable.WebOrderQueryFrequencyMinSecond; } }

        public int GetWebOrderQueryFrequency()
        {
            // WebOrderQueryFrequency equals the minimum, so this test is false and 70 is returned.
            if (WebOrderQueryFrequency > GVariable.WebOrderQueryFrequencyMinSecond)
                return WebOrderQueryFrequency;
            return GVariable.WebOrderQueryFrequencyMinSecond;
        }

        public IPAddress IP
        {
            set { _ip = value; }
            get
            {
                // Resolves the fixed host once and keeps its first address. Any exception,
                // including ips[0] on an empty result, is swallowed and leaves null, so the next
                // read tries again.
                if (_ip == null)
                {
                    try
                    {
                        IPAddress[] ips = Dns.GetHostAddresses("orderportal.example");
                        _ip = ips[0];
                    }
                    catch
                    {

                    }
                }
                return _ip;
            }
        }

        public BusinessEntityInfo BusinessEntityData
        {
            get
            {

                // Fetches only while the cached ID equals GVariable.INVALID_ID. On a successful
                // call the address fields are copied and the ID is set to 0, which stops later
                // fetches. If the call returns false nothing changes and the next read tries
                // again; if copying throws, the data is replaced by a new BusinessEntityInfo.
                if (_businessEntityData.BusinessEntityID == GVariable.INVALID_ID)
                {
                    var api = new BMApiClient(this);
                    RestaurantInfoApiResponse responseModel;
                    if (api.GetRestaurantFullInfo(out responseModel))
                    {
                        try
                        {
                            _businessEntityData.Address = responseModel.RestaurantInfo.Address;
                            _businessEntityData.City = responseModel.RestaurantInfo.City;
                            _businessEntityData.State = responseModel.RestaurantInfo.State;
                            _businessEntityData.Zipcode = responseModel.RestaurantInfo.Zipcode;
                            _businessEntityData.BusinessEntityID = 0;
                        }
                        catch
                        {
                            _businessEntityData = new BusinessEntityInfo();
                        }
                    }

                }
                return _businessEntityData;
            }
        }

        /// <summary>
        /// Uses -1 for unset IDs and numeric settings, empty strings for text, and 1 for copy
        /// counts and template IDs. Receipt widths and final widths keep the default 0, which reads
        /// back as unset or 265 respectively.
        /// </summary>
        public WebOrderConfigInfo()
        {
            BusinessFolderName = string.Empty; BusinessName = string.Empty;
            _businessEntityData = new BusinessEntityInfo();

            _businessEntityID = -1;
            _backOfficePassword = string.Empty;
            _backOfficeUserName = string.Empty;
            _playSoundEverySecondsAfterDownload = -1;
            _printerMarginBalancer = -1;
            _printer1Name = string.Empty;
            _printer2Name = string.Empty;
            _printer3Name = string.Empty;
            _webOrderConfigID = -1;
            _webOrderDownloadFinishedPlayMusicTimes = -1;
            _printCopies = 1;
            _print2Copies = 1;
            _print3Copies = 1;
            _print1TemplateId = 1;
            _receipt1MarginLeft = -1;
            _print2TemplateId = 1;
            _receipt2MarginLeft = -1;
            _print3TemplateId = 1;
            _receipt3MarginLeft = -1;
        }

        public int BusinessEntityID
        {

            get { return _businessEntityID; }
            set { _businessEntityID = value; }
        }





        public string BackOfficePassword
        {

            get { return _backOfficePassword; }
            set { _backOfficePassword = value; }
        }

        public string BackOfficeUserName
        {

            get { return _backOfficeUserName; }
            set { _backOfficeUserName = value; }
        }

        public int PlaySoundEverySecondsAfterDownload
        {

            get { return _playSoundEverySecondsAfterDownload; }
            set { _playSoundEverySecondsAfterDownload = value; }
        }

        public int PrinterMarginBalancer
        {

            get { return _printerMarginBalancer; }
            set { _printerMarginBalancer = value; }
        }

        public string Printer1Name
        {

            get { return _printer1Name; }
            set { _printer1Name = value; }
        }

        public string Printer2Name
        {

            get { return _printer2Name; }
            set { _printer2Name = value; }
        }

        public string Printer3Name
        {

            get { return _printer3Name; }
            set { _printer3Name = value; }
        }

        /// <summary>
        /// 获取有效 页边距
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int GetReceiptMarginLeft(int value)
        {
            // The constructor's -1 gives 0, 150 gives 0, and 40 stays 40.
            if (value < 0 || value > ReceiptMarginLeftMaximum)
            {
                return 0;
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// 获取有效 纸张宽度
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int GetReceiptWidth(int value)
        {
            // 0 stays 0, 50 or 700 become 265, and 300 stays 300.
            if (value == 0) return 0; // 表示没有设置

            if (value < ReceiptWidthMinimum || value > ReceiptWidthMaximum)
            {
                return DefaultReceiptWidth;
            }
            else
            {
                return value;
            }
        }

        public int WebOrderConfigID
        {

            get { return _webOrderConfigID; }
            set { _webOrderConfigID = value; }
        }

        public int WebOrderDownloadFinishedPlayMusicTimes
        {

            get { return _webOrderDownloadFinishedPlayMusicTimes; }
            set { _webOrderDownloadFinishedPlayMusicTimes = value; }
        }

        public bool UseHttps
        {
            get
            {
                // On Windows XP or lower this always reads false, whatever was stored.
                if (AppTools.IsWinXPOrLower())
                {
                    return false;
                }
                else
                {
                    return _useHttps;
                }
            }
            set { _useHttps = value; }
        }



        public int Print1Copies
        {
            get
            {
                // The setter stores the raw value; on read, 0, -3 or 7 give 1 and 3 gives 3.
                if (_printCopies <= 0 || _printCopies > 5)
                {
                    return 1;
                }
                else
                {
                    return _printCopies;
                }
            }
            set { _printCopies = value; }
        }

        public int Print2Copies
        {
            get
            {
                // Same 1 to 5 rule as Print1Copies.
                if (_print2Copies <= 0 || _print2Copies > 5)
                {
                    return 1;
                }
                else
                {
                    return _print2Copies;
                }
            }
            set { _print2Copies = value; }
        }

        public int Print3Copies
        {
            get
            {
                // Same 1 to 5 rule as Print1Copies.
                if (_print3Copies <= 0 || _print3Copies > 5)
                {
                    return 1;
                }
                else
                {
                    return _print3Copies;
                }
            }
            set { _print3Copies = value; }
        }

        /// <summary>
        /// Not range-checked; only 1, 2 and 3 have entries in
        /// ReceiptTemplateInfo.ReceiptImagePageUrl.
        /// </summary>
        public int Print1TemplateID
        {
            get { return _print1TemplateId; }
            set { _print1TemplateId = value; }
        }

        public int Receipt1Width
        {
            // Clamped on both set and get, so 50 written here is stored as 265 and read back as
            // 265.
            get { return GetReceiptWidth(_receipt1Width); }
            set { _receipt1Width = GetReceiptWidth(value); }
        }

        public int Receipt1MarginLeft
        {
            // Clamped on set and get, so the constructor's -1 reads back as 0.
            get { return GetReceiptMarginLeft(_receipt1MarginLeft); }
            set { _receipt1MarginLeft = GetReceiptMarginLeft(value); }
        }

        public int Print2TemplateID
        {
            get { return _print2TemplateId; }
            set { _print2TemplateId = value; }
        }

        public int Receipt2Width
        {
            get { return GetReceiptWidth(_receipt2Width); }
            set { _receipt2Width = GetReceiptWidth(value); }
        }

        public int Receipt2MarginLeft
        {
            get { return GetReceiptMarginLeft(_receipt2MarginLeft); }
            set { _receipt2MarginLeft = GetReceiptMarginLeft(value); }
        }

        public int Print3TemplateID
        {
            get { return _print3TemplateId; }
            set { _print3TemplateId = value; }
        }

        public int Receipt3Width
        {
            get { return GetReceiptWidth(_receipt3Width); }
            set { _receipt3Width = GetReceiptWidth(value); }
        }

        public int Receipt3MarginLeft
        {
            get { return GetReceiptMarginLeft(_receipt3MarginLeft); }
            set { _receipt3MarginLeft = GetReceiptMarginLeft(value); }
        }

        private int _finalReceipt1Width;
        /// <summary>
        /// Kept apart from Receipt1Width: the setter stores any value, and the getter reads
        /// anything outside 100 to 600, the default 0 included, as 265. This is the width
        /// GetReceipt1Url sends.
        /// </summary>
        public int FinalReceipt1Width
        {
            get
            {
                if (_finalReceipt1Width < ReceiptWidthMinimum || _finalReceipt1Width > ReceiptWidthMaximum)
                {
                    return WebOrderConfigInfo.DefaultReceiptWidth;
                }
                else
                {
                    return _finalReceipt1Width;
                }
            }
            set { _finalReceipt1Width = value; }
        }
        private int _finalReceipt2Width;
        /// <summary>
        /// Same rule as FinalReceipt1Width; GetReceipt2Url sends this width.
        /// </summary>
        public int FinalReceipt2Width
        {
            get
            {
                if (_finalReceipt2Width < ReceiptWidthMinimum || _finalReceipt2Width > ReceiptWidthMaximum)
                {
                    return WebOrderConfigInfo.DefaultReceiptWidth;
                }
                else
                {
                    return _finalReceipt2Width;
                }
            }
            set { _finalReceipt2Width = value; }
        }
        private int _finalReceipt3Width;
        /// <summary>
        /// Same rule as FinalReceipt1Width; GetReceipt3Url sends this width.
        /// </summary>
        public int FinalReceipt3Width
        {
            get
            {
                if (_finalReceipt3Width < ReceiptWidthMinimum || _finalReceipt3Width > ReceiptWidthMaximum)
                {
                    return WebOrderConfigInfo.DefaultReceiptWidth;
                }
                else
                {
                    return _finalReceipt3Width;
                }
            }
            set { _finalReceipt3Width = value; }
        }
    }
}
