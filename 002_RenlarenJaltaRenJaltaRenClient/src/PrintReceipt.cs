using System;
using System.Drawing.Printing;
using Renlaren.JaltaRen.JaltaRenClient.Model;

namespace Renlaren.JaltaRen.JaltaRenClient
{
    /// <summary>
    /// 小票打印机：检查打印机是否存在，按门店配置设置打印文档（打印机、纸宽、左边距）
    /// </summary>
    public static class PrintReceipt
    {
        public static bool CheckPrinterExist(string printerName)
        {
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                if (printer.Equals(printerName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public static void SetPrint1Appearance(PrintDocument pd, WebOrderConfigInfo webOrderConfigData, int height)
        {
            webOrderConfigData.FinalReceipt1Width = GetFinalWidth(webOrderConfigData.Receipt1Width);
            SetAppearance(pd, webOrderConfigData.Printer1Name, webOrderConfigData.FinalReceipt1Width, height, webOrderConfigData.Receipt1MarginLeft);
        }

        public static void SetPrint2Appearance(PrintDocument pd, WebOrderConfigInfo webOrderConfigData, int height)
        {
            webOrderConfigData.FinalReceipt2Width = GetFinalWidth(webOrderConfigData.Receipt2Width);
            SetAppearance(pd, webOrderConfigData.Printer2Name, webOrderConfigData.FinalReceipt2Width, height, webOrderConfigData.Receipt2MarginLeft);
        }

        public static void SetPrint3Appearance(PrintDocument pd, WebOrderConfigInfo webOrderConfigData, int height)
        {
            webOrderConfigData.FinalReceipt3Width = GetFinalWidth(webOrderConfigData.Receipt3Width);
            SetAppearance(pd, webOrderConfigData.Printer3Name, webOrderConfigData.FinalReceipt3Width, height, webOrderConfigData.Receipt3MarginLeft);
        }

        /// <summary>
        /// 未设置纸宽时用默认纸宽
        /// </summary>
        private static int GetFinalWidth(int receiptWidth)
        {
            return receiptWidth == WebOrderConfigInfo.NotValidReceiptWidth ? WebOrderConfigInfo.DefaultReceiptWidth : receiptWidth;
        }

        private static void SetAppearance(PrintDocument pd, string printerName, int width, int height, int marginLeft)
        {
            // Mono fails on the name of a printer that is not installed; printing checks it anyway.
            if (CheckPrinterExist(printerName))
            {
                pd.PrinterSettings.PrinterName = printerName;
            }
            pd.DefaultPageSettings.PaperSize = new PaperSize("Receipt", width, height);
            pd.DefaultPageSettings.Margins = new Margins(marginLeft, 0, 0, 0);
        }
    }
}
