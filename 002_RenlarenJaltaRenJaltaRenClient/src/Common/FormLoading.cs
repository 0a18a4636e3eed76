using System.Drawing;
using System.Windows.Forms;

namespace Renlaren.JaltaRen.JaltaRenClient.Common
{
    /// <summary>
    /// 等待提示：无边框的小窗口，显示加载图片和消息，不阻塞调用者，由 Fadeout 关闭
    /// </summary>
    public class FormLoading : Form
    {
        /// <summary>
        /// There is one shared instance. Close disposes it, so ShowSplash builds a new one when the
        /// field is null or disposed.
        /// </summary>
        private static FormLoading _splash;

        private readonly Label lblMessage;

        private FormLoading()
        {
            PictureBox picLoading = new PictureBox { Image = Properties.Resources.loading, SizeMode = PictureBoxSizeMode.CenterImage, Dock = DockStyle.Left, Width = 60 };
            lblMessage = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            // The Fill label goes in before the Left picture, so docking gives the picture its 60
            // pixels first.
            Controls.Add(lblMessage);
            Controls.Add(picLoading);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;
            ClientSize = new Size(260, 60);
        }

        public static void ShowSplash()
        {
            ShowSplash("Please wait...");
        }

        public static void ShowSplash(string message)
        {
            if (_splash == null || _splash.IsDisposed)
            {
                _splash = new FormLoading();
            }
            _splash.lblMessage.Text = message;
            _splash.Show();
            // Refresh paints at once, so the message shows even while the caller keeps the UI
            // thread busy.
            _splash.Refresh();
        }

        public static void Fadeout()
        {
            if (_splash != null)
            {
                _splash.Close();
                _splash = null;
            }
        }
    }
}
