using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Microsoft.Win32;

namespace Renlaren.JaltaRen.JaltaRenClient.Common
{
    /// <summary>
    /// 通用工具：日志、消息框、输入检查、表格外观、开机启动
    /// </summary>
    public class AppTools
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AppTools));

        /// <summary>
        /// Per-user Run key: entries here start at the current user's logon and need no admin
        /// rights to write.
        /// </summary>
        private const string StartupRunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        public enum TextBoxValueType
        {
            StringNotEmpty,
            IntAboveZero,
            IntAboveEqualZero
        }

        #region 日志
        public static void WriteLog(string message)
        {
            // Both overloads log at Error level, so plain messages and exceptions land in the same
            // stream.
            log.Error(message);
        }

        public static void WriteLog(Exception ex, string title)
        {
            log.Error(title, ex);
        }
        #endregion

        #region 消息框
        public static void MsgInfo(string strMessage)
        {
            MsgInfo(strMessage, "Information");
        }

        public static void MsgInfo(string strMessage, string title)
        {
            MessageBox.Show(strMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 显示消息，seconds 秒后自动关闭；可在后台线程调用
        /// </summary>
        public static void MsgInfo(string strMessage, string title, int seconds)
        {
            MsgTimed(strMessage, title, seconds);
        }

        public static void MsgError(string strMessage)
        {
            MsgError(strMessage, "Error");
        }

        public static void MsgError(string strMessage, string title)
        {
            MessageBox.Show(strMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void MsgError(string strMessage, string title, int seconds)
        {
            MsgTimed(strMessage, title, seconds);
        }

        /// <summary>
        /// Anything other than Yes counts as no, including Cancel from the window's close box.
        /// </summary>
        public static bool MsgChoice(string strMessage, string title)
        {
            return new FormChoice(strMessage, title).ShowDialog() == DialogResult.Yes;
        }

        /// <summary>
        /// The timer starts in Shown, so the countdown begins only once the window is on screen.
        /// </summary>
        private static void MsgTimed(string strMessage, string title, int seconds)
        {
            using (Form form = new Form())
            using (Timer timer = new Timer())
            {
                Label label = new Label { Text = strMessage, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                Button button = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                // The Fill label is added before the Bottom button. Docking lays out the
                // last-added control first, so the button keeps its strip and the label takes the
                // rest.
                form.Controls.Add(label);
                form.Controls.Add(button);
                form.Text = title;
                form.ClientSize = new Size(360, 140);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.TopMost = true;
                form.AcceptButton = button;
                // Never under one second: 0 or a negative count becomes 1000 ms, and 5 becomes
                // 5000 ms.
                timer.Interval = Math.Max(seconds, 1) * 1000;
                // The timer is stopped before Close so the form is closed by one tick only.
                timer.Tick += delegate { timer.Stop(); form.Close(); };
                form.Shown += delegate { timer.Start(); };
                form.ShowDialog();
            }
        }
        #endregion

        #region 输入检查
        public static bool CheckTextBoxValue(TextBox textBox, ErrorProvider errorProvider, TextBoxValueType valueType)
        {
            // Input is trimmed first, so " 5 " passes the number checks and all-blank text counts
            // as empty.
            string text = textBox.Text.Trim();
            string error = string.Empty;
            switch (valueType)
            {
                case TextBoxValueType.StringNotEmpty:
                    if (text == string.Empty) error = "Please enter a value.";
                    break;
                case TextBoxValueType.IntAboveZero:
                    if (!IsIntAboveZero(text)) error = "Please enter a number above 0.";
                    break;
                case TextBoxValueType.IntAboveEqualZero:
                    // Short-circuiting runs int.Parse only after IsInteger succeeded, so it cannot
                    // throw here. "0" passes and "-1" fails.
                    if (!IsInteger(text) || int.Parse(text) < 0) error = "Please enter a number of 0 or above.";
                    break;
            }
            // An empty error clears any earlier icon on the box, so a valid value removes a stale
            // warning.
            errorProvider.SetError(textBox, error);
            if (error != string.Empty)
            {
                // Focus moves to the failing box so the user can correct it at once.
                textBox.Focus();
                return false;
            }
            return true;
        }

        public static bool IsInteger(string strValue)
        {
            int value;
            // TryParse allows a sign and surrounding whitespace. Values outside the Int32 range
            // fail.
            return int.TryParse(strValue, out value);
        }

        public static bool IsIntAboveZero(string strValue)
        {
            int value;
            return int.TryParse(strValue, out value) && value > 0;
        }

        public static bool IsDataTime(string strValue)
        {
            DateTime value;
            return DateTime.TryParse(strValue, out value);
        }

        /// <summary>
        /// 取出字符串中的数字字符
        /// </summary>
        public static string GetStringNumberChar(string strValue)
        {
            // char.IsDigit accepts any Unicode decimal digit, not only 0-9. For example, "A1-B2 3"
            // gives "123". A null input throws.
            return new string(strValue.Where(char.IsDigit).ToArray());
        }
        #endregion

        #region 控件外观
        public static void SetBtnAppearance(Button button, bool selected)
        {
            button.UseVisualStyleBackColor = !selected;
            button.BackColor = selected ? SystemColors.Highlight : SystemColors.Control;
            button.ForeColor = selected ? SystemColors.HighlightText : SystemColors.ControlText;
        }

        public static void SelectDgvRow(DataGridView dgv, int rowIndex)
        {
            // Out-of-range indexes are ignored, including -1 and any index on an empty grid.
            if (rowIndex < 0 || rowIndex >= dgv.Rows.Count) return;
            dgv.ClearSelection();
            dgv.Rows[rowIndex].Selected = true;
            // CurrentCell must be a visible cell or the grid throws. With no visible column, only
            // the row selection is set.
            DataGridViewColumn column = dgv.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (column != null)
            {
                dgv.CurrentCell = dgv.Rows[rowIndex].Cells[column.Index];
            }
        }

        /// <summary>
        /// 记录每列（按 DataPropertyName）是否可见
        /// </summary>
        public static void GetDgvAllDataPropertyName(DataGridView dgv, Hashtable htColumnsVisible)
        {
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                // Columns without a DataPropertyName are not recorded. An existing key is
                // overwritten.
                if (!string.IsNullOrEmpty(column.DataPropertyName))
                {
                    htColumnsVisible[column.DataPropertyName] = column.Visible;
                }
            }
        }

        /// <summary>
        /// 按记录恢复列的可见性；未记录的列取 visibleNotFound
        /// </summary>
        public static void SetDgvColumnsVisibleByDataPropertyName(DataGridView dgv, Hashtable htColumnsVisible, bool visibleNotFound)
        {
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                if (string.IsNullOrEmpty(column.DataPropertyName)) continue;
                // Stored values must be bool, or the cast throws. Columns without a
                // DataPropertyName keep their current visibility.
                column.Visible = htColumnsVisible.ContainsKey(column.DataPropertyName) ? (bool)htColumnsVisible[column.DataPropertyName] : visibleNotFound;
            }
        }

        public static void SetDataGridViewAppearance(DataGridView dgv)
        {
            // Without this, the header BackColor is ignored while visual styles are on.
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
        }
        #endregion

        #region 开机启动
        public static void SetApplicationStartupRun(bool run)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(StartupRunKey))
            {
                if (run)
                {
                    // The value name is the product name and the data is the exe path. An existing
                    // entry is overwritten.
                    key.SetValue(Application.ProductName, Application.ExecutablePath);
                }
                else if (key.GetValue(Application.ProductName) != null)
                {
                    // DeleteValue throws when the value is missing, hence the check before it.
                    key.DeleteValue(Application.ProductName);
                }
            }
        }

        public static bool GetApplicationIsStartupRun()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(StartupRunKey))
            {
                // True only when the stored text equals the current exe path exactly, with case
                // counting, so a moved install reads as not set.
                return key != null && Application.ExecutablePath.Equals(key.GetValue(Application.ProductName));
            }
        }
        #endregion

        /// <summary>
        /// Windows XP 及以下（版本号低于 6）
        /// </summary>
        public static bool IsWinXPOrLower()
        {
            // Vista is 6.0, while XP is 5.1 and Server 2003 is 5.2. The platform check makes
            // pre-NT Windows return false.
            return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major < 6;
        }
    }
}
