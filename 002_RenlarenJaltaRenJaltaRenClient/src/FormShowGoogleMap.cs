using System;
using System.Windows.Forms;
using Renlaren.JaltaRen.JaltaRenClient.Model;

namespace Renlaren.JaltaRen.JaltaRenClient
{
    /// <summary>
    /// 地图：从门店地址到订单地址的路线
    /// </summary>
    public class FormShowGoogleMap : Form
    {
        public FormShowGoogleMap(WebOrderConfigInfo webOrderConfigData, string address)
        {
            Text = "See Map";
            Width = 1000;
            Height = 700;
            StartPosition = FormStartPosition.CenterParent;
            string from = webOrderConfigData.BusinessEntityData.BuildAddress();
            // Both addresses are escaped so spaces, commas and & stay inside their parameter; "1 A
            // St, B" becomes "1%20A%20St%2C%20B". GoogleMapUrl must end with a slash.
            Url = GVariable.GoogleMapUrl + "maps?saddr=" + Uri.EscapeDataString(from) + "&daddr=" + Uri.EscapeDataString(address);
            WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill };
            Controls.Add(browser);
            browser.Navigate(Url);
        }

        public string Url { get; private set; }
    }
}
