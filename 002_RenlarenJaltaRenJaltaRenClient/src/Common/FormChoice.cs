using System.Drawing;
using System.Windows.Forms;

namespace Renlaren.JaltaRen.JaltaRenClient.Common
{
    /// <summary>
    /// 是/否 选择框：ShowDialog 返回 Yes 或 No
    /// </summary>
    public class FormChoice : Form
    {
        public FormChoice(string message, string title)
        {
            // The Fill label is added before the Bottom panel, so docking leaves the panel its
            // 60-pixel strip.
            Label lblMessage = new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Button btnYes = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Image = Properties.Resources.Yes, Size = new Size(120, 40), Location = new Point(50, 10) };
            Button btnNo = new Button { Text = "No", DialogResult = DialogResult.No, Image = Properties.Resources.No, Size = new Size(120, 40), Location = new Point(230, 10) };
            Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 60 };
            pnlButtons.Controls.Add(btnYes);
            pnlButtons.Controls.Add(btnNo);
            Controls.Add(lblMessage);
            Controls.Add(pnlButtons);
            Text = title;
            ClientSize = new Size(400, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            // Enter answers Yes and Esc answers No. Closing from the title bar returns Cancel
            // instead.
            AcceptButton = btnYes;
            CancelButton = btnNo;
        }
    }
}
