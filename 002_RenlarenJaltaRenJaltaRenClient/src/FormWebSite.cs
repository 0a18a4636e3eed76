using System.Windows.Forms;
using Renlaren.JaltaRen.JaltaRenClient.Model;

namespace Renlaren.JaltaRen.JaltaRenClient
{
    /// <summary>
    /// 门店后台网站
    /// </summary>
    public class FormWebSite : Form
    {
        public FormWebSite(WebOrderConfigInfo webOrderConfigData)
        {
            Text = "Go to Website";
            Width = 1000;
            Height = 700;
            StartPosition = FormStartPosition.CenterParent;
            WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill };
            Controls.Add(browser);
            // Navigation starts in the constructor, so the page begins loading before the form is
            // shown.
            browser.Navigate(webOrderConfigData.BackOfficeUrl);
        }
    }
}
