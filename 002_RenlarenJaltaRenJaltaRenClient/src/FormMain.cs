using System;
using System.Windows.Forms;
using Renlaren.JaltaRen.JaltaRenClient.CommonControl;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Renlaren.JaltaRen.JaltaRenClient.SocketCommand;

namespace Renlaren.JaltaRen.JaltaRenClient
{
    /// <summary>
    /// 主窗口：每家门店一个页面，页面里是该门店的订单控件
    /// </summary>
    public class FormMain : Form
    {
        private TabControl tabStores;

        public FormMain()
        {
            // Not a tab stop: when a deleted store's page is the last one, Mono would otherwise move
            // the focus onto the empty tab control and fail there.
            tabStores = new TabControl { Dock = DockStyle.Fill, TabStop = false };
            Controls.Add(tabStores);
            Text = "Online Orders " + GVariable.ProductVersion;
            ClientSize = new System.Drawing.Size(1016, 734);
            StartPosition = FormStartPosition.CenterScreen;
            // Only Pix800 screens start maximized; other screens open at 1016 x 734.
            if (GVariable.ScreenResolutionType == GVariable.ScreenResolutionTypes.Pix800)
            {
                WindowState = FormWindowState.Maximized;
            }
            Load += FormMain_Load;
            Shown += FormMain_Shown;
        }

        /// <summary>
        /// 还没有门店时先新增一家；仍然没有则退出
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // On first run, the setup dialog gets a chance to add a store before any page is
            // built.
            if (GVariable.ListWebOrderConfigData.Count == 0)
            {
                new FormStoreSetup().ShowDialog();
                GVariable.ListWebOrderConfigData = null;
            }
            if (GVariable.ListWebOrderConfigData.Count == 0)
            {
                Close();
                return;
            }
            // Each page holds exactly one OrderCtrl as its first control. FormMain_Shown casts
            // Controls[0] and relies on that.
            foreach (WebOrderConfigInfo webOrderConfigData in GVariable.ListWebOrderConfigData)
            {
                TabPage page = new TabPage(webOrderConfigData.BusinessName);
                page.Controls.Add(new OrderCtrl(webOrderConfigData) { Dock = DockStyle.Fill });
                tabStores.TabPages.Add(page);
            }
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The listener starts before any store's download begins.
            NoticeListener.Start(Properties.Settings.Default.NoticePort);
            foreach (TabPage page in tabStores.TabPages)
            {
                OrderCtrl orderCtrl = (OrderCtrl)page.Controls[0];
                // Data and downloads start in Shown, after the window is on screen, rather than in
                // Load.
                orderCtrl.ShowData();
                orderCtrl.BeginDownloadOrder();
            }
        }

        public void ExitApp()
        {
            // Application.Exit closes every open form, not just this one.
            Application.Exit();
        }
    }
}
