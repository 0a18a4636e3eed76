using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.Model;

namespace Renlaren.JaltaRen.JaltaRenClient
{
    /// <summary>
    /// 一张订单的小票：取得每台打印机的小票图片，并按份数打印
    /// </summary>
    public class PreviewOrderInfo
    {
        public PrintDocument _pd;

        private readonly WebOrderConfigInfo _webOrderConfigData;
        private readonly int _orderID;
        private readonly string _orderGUID;

        private Image _receipt1;
        private Image _receipt2;
        private Image _receipt3;

        public PreviewOrderInfo(WebOrderConfigInfo webOrderConfigData, int orderID, string orderGUID)
        {
            _pd = new PrintDocument();
            _webOrderConfigData = webOrderConfigData;
            _orderID = orderID;
            _orderGUID = orderGUID;
        }

        /// <summary>
        /// 取得各打印机的小票图片；打印机 1 的图片取不到时返回 false
        /// </summary>
        public bool GetAllInfo()
        {
            WebOrderConfigInfo config = _webOrderConfigData;
            PrintReceipt.SetPrint1Appearance(_pd, config, 10000);
            _receipt1 = GetReceiptImage(config.GetReceipt1Url(_orderID, _orderGUID, config.Print1TemplateID, GVariable.ReceiptScaleFactor));
            if (!string.IsNullOrEmpty(config.Printer2Name))
            {
                PrintReceipt.SetPrint2Appearance(new PrintDocument(), config, 10000);
                _receipt2 = GetReceiptImage(config.GetReceipt2Url(_orderID, _orderGUID, config.Print2TemplateID, GVariable.ReceiptScaleFactor));
            }
            if (!string.IsNullOrEmpty(config.Printer3Name))
            {
                PrintReceipt.SetPrint3Appearance(new PrintDocument(), config, 10000);
                _receipt3 = GetReceiptImage(config.GetReceipt3Url(_orderID, _orderGUID, config.Print3TemplateID, GVariable.ReceiptScaleFactor));
            }
            return _receipt1 != null;
        }

        private Image GetReceiptImage(string url)
        {
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    return Image.FromStream(new MemoryStream(webClient.DownloadData(url)));
                }
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, "PreviewOrderInfo.GetReceiptImage");
                return null;
            }
        }

        public bool Print(int copies)
        {
            return PrintImage(_pd, _receipt1, _webOrderConfigData.Printer1Name, copies, (pd, height) => PrintReceipt.SetPrint1Appearance(pd, _webOrderConfigData, height));
        }

        public bool Print2(int copies)
        {
            return PrintImage(new PrintDocument(), _receipt2, _webOrderConfigData.Printer2Name, copies, (pd, height) => PrintReceipt.SetPrint2Appearance(pd, _webOrderConfigData, height));
        }

        public bool Print3(int copies)
        {
            return PrintImage(new PrintDocument(), _receipt3, _webOrderConfigData.Printer3Name, copies, (pd, height) => PrintReceipt.SetPrint3Appearance(pd, _webOrderConfigData, height));
        }

        /// <summary>
        /// 在左边距处按纸宽打印图片，每份一个打印作业
        /// </summary>
        private bool PrintImage(PrintDocument pd, Image receipt, string printerName, int copies, Action<PrintDocument, int> setAppearance)
        {
            if (receipt == null || string.IsNullOrEmpty(printerName) || !PrintReceipt.CheckPrinterExist(printerName))
            {
                return false;
            }
            try
            {
                setAppearance(pd, 0);
                PaperSize paper = pd.DefaultPageSettings.PaperSize;
                int height = receipt.Height * paper.Width / receipt.Width;
                setAppearance(pd, height);
                int marginLeft = pd.DefaultPageSettings.Margins.Left;
                PrintPageEventHandler printPage = (sender, e) => e.Graphics.DrawImage(receipt, marginLeft, 0, paper.Width, height);
                pd.PrintPage += printPage;
                for (int i = 0; i < copies; i++)
                {
                    pd.Print();
                }
                pd.PrintPage -= printPage;
                return true;
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, "PreviewOrderInfo.Print " + printerName);
                return false;
            }
        }
    }
}
