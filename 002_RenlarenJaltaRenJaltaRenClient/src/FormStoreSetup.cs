/*
 * Adds, edits, deletes or imports one store's web-order settings in a modal dialog. The
 * constructor picks the mode, and Load fills defaults and the printer lists, then in edit mode
 * copies the record into the controls. Save validates, copies the controls into a record, writes
 * it through the config factory, sets Result and closes. Import parses a data file into a
 * DataTable and fills the controls without saving. Closing after any non-Cancel result sets the
 * shared GVariable.ListWebOrderConfigData to null.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Renlaren.JaltaRen.JaltaRenClient.WebOrderConfig;

namespace Renlaren.JaltaRen.JaltaRenClient
{
    public partial class FormStoreSetup : Form
    {
        /// <summary>
        /// Starts as Cancel and changes only after a successful save or delete. The caller reads it
        /// after the form closes, and FormClosing uses it to decide whether to drop the shared
        /// list.
        /// </summary>
        private Results _result = Results.Cancel;
        public Results Result
        {            
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Set only by the constructors. It decides whether Load fills the controls from a record,
        /// whether Delete is enabled, and which duplicate check and save branch run.
        /// </summary>
        private BtnOperateType _operateType = BtnOperateType.Add;
        /// <summary>
        /// Null when the form is opened for adding, until the new store is saved. In edit mode this
        /// is the caller's own object, and saving writes into it directly.
        /// </summary>
        private WebOrderConfigInfo _webOrderConfigData = null;
        public WebOrderConfigInfo WebOrderConfigData
        {
            get { return _webOrderConfigData; }
        }
        private string _useHttpsPassword = String.Empty;

        //打开窗口-新增数据
        public FormStoreSetup()
        {
            InitializeComponent();
            _operateType = BtnOperateType.Add;
        }
        //打开窗口-编辑数据
        public FormStoreSetup(WebOrderConfigInfo webOrderConfigData)
        {
            // The caller's object is kept by reference, not copied. Nothing is read from it until
            // Load runs.
            InitializeComponent();
            _operateType = BtnOperateType.Edit;
            _webOrderConfigData = webOrderConfigData;
        }
        //检查数据的完整性
        private bool CheckWebOrderConfigInfoCanSave()
        {
            // Clears earlier error icons so only the failure from this attempt is marked.
            errorProvider1.Clear();
            // The duplicate-ID scan runs before any field check, so a clashing ID is reported even
            // when other boxes are also invalid. Both sides are trimmed, so a stored 12 matches a
            // box holding " 12 ".
            foreach (WebOrderConfigInfo data in GVariable.ListWebOrderConfigData)
            {
                switch (_operateType)
                {
                    case BtnOperateType.Add:
                        if (data.BusinessEntityID.ToString().Trim().Equals(txtBusinessEntityID.Text.Trim(), StringComparison.CurrentCultureIgnoreCase))
                        {
                            AppTools.MsgError("添加的餐厅重复", string.Empty);
                            return false;
                        }
                        break;
                    case BtnOperateType.Edit:
                        // The record being edited is skipped by matching folder names, so keeping
                        // its own ID is not flagged as a duplicate.
                        if (data.BusinessFolderName != WebOrderConfigData.BusinessFolderName)
                        {
                            if (data.BusinessEntityID.ToString().Trim().Equals(txtBusinessEntityID.Text.Trim(), StringComparison.CurrentCultureIgnoreCase))
                            {
                                AppTools.MsgError("编辑的餐厅重复", string.Empty);
                                return false;
                            }
                        }
                        break;
                    default:
                        // Any other mode fails the check as soon as the list has an entry.
                        return false;
                }
            }
            // Field checks run in screen order and stop at the first failure, so errorProvider1
            // marks one box at a time. Save calls GetWebOrderConfigInfoFromCtrl only after this
            // method returns true, and that method parses these boxes with int.Parse.
            if (!AppTools.CheckTextBoxValue(txtBackOfficeUserName, errorProvider1, AppTools.TextBoxValueType.StringNotEmpty))
            {
                return false;
            }
            if (!AppTools.CheckTextBoxValue(txtBackOfficePassword, errorProvider1, AppTools.TextBoxValueType.StringNotEmpty))
            {
                return false;
            }
            if (!AppTools.CheckTextBoxValue(txtBusinessEntityID, errorProvider1, AppTools.TextBoxValueType.IntAboveZero))//餐厅ID
            {
                return false;
            }
            if (!AppTools.CheckTextBoxValue(txtWebOrderDownoadFinishedPlayMusicTimes, errorProvider1, AppTools.TextBoxValueType.IntAboveEqualZero))//播放次数
            {
                return false;
            }
            if (!AppTools.CheckTextBoxValue(txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded, errorProvider1, AppTools.TextBoxValueType.IntAboveEqualZero))//播放间隔
            {
                return false;
            }
            if (!AppTools.CheckTextBoxValue(txtPrint1MarginLeft, errorProvider1, AppTools.TextBoxValueType.IntAboveEqualZero))//打印左边距
            {
                return false;
            }
            // Width is optional: a blank box skips the check and is saved as 0. A non-blank value
            // must be above zero, so typing "0" is rejected here even though 0 is what a blank box
            // becomes.
            if (txtPrint1Width.Text.Trim() != string.Empty)
            {
                if (!AppTools.CheckTextBoxValue(txtPrint1Width, errorProvider1, AppTools.TextBoxValueType.IntAboveZero))//打印宽度
                {
                    return false;
                }
            }
            if (!AppTools.CheckTextBoxValue(txtPrint2MarginLeft, errorProvider1, AppTools.TextBoxValueType.IntAboveEqualZero))//打印左边距
            {
                return false;
            }
            if (txtPrint2Width.Text.Trim() != string.Empty)
            {
                if (!AppTools.CheckTextBoxValue(txtPrint2Width, errorProvider1, AppTools.TextBoxValueType.IntAboveZero))//打印宽度
                {
                    return false;
                }
            }
            if (!AppTools.CheckTextBoxValue(txtPrint3MarginLeft, errorProvider1, AppTools.TextBoxValueType.IntAboveEqualZero))//打印左边距
            {
                return false;
            }
            if (txtPrint3Width.Text.Trim() != string.Empty)
            {
                if (!AppTools.CheckTextBoxValue(txtPrint3Width, errorProvider1, AppTools.TextBoxValueType.IntAboveZero))//打印宽度
                {
                    return false;
                }
            }           
            return true;
        }
        //从控件中获取WebOrderConfigInfo
        private void GetWebOrderConfigInfoFromCtrl(WebOrderConfigInfo webOrderConfigData)
        {
            // Overwrites the fields of the passed object in place. In edit mode that is the
            // caller's object, so the caller sees the new values whether or not the later save
            // succeeds.
            webOrderConfigData.BusinessEntityID = int.Parse(txtBusinessEntityID.Text);
            webOrderConfigData.BusinessName = txtBusinessName.Text.Trim();
            webOrderConfigData.BackOfficePassword = txtBackOfficePassword.Text.Trim();
            webOrderConfigData.BackOfficeUserName = txtBackOfficeUserName.Text.Trim();
            webOrderConfigData.PlaySoundEverySecondsAfterDownload = int.Parse(txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded.Text.Trim());
            webOrderConfigData.WebOrderDownloadFinishedPlayMusicTimes = int.Parse(txtWebOrderDownoadFinishedPlayMusicTimes.Text.Trim());
            webOrderConfigData.UseHttps = chkUseHttps.Checked;
            webOrderConfigData.Printer1Name = cmbPrinter1Name.Text;
            // Copies are read from the selected item's text through GetStringNumberChar. The
            // combos are drop-down lists holding 1 to 5, and Load or SetWebOrderConfigInfoToCtrl
            // selects an item before this runs.
            webOrderConfigData.Print1Copies = int.Parse(AppTools.GetStringNumberChar(cmbPrint1Copies.SelectedItem.ToString()));
            webOrderConfigData.Receipt1MarginLeft = int.Parse(txtPrint1MarginLeft.Text);
            // A blank width, or one not above zero, is stored as 0. SetWebOrderConfigInfoToCtrl
            // turns 0 back into an empty box.
            if (AppTools.IsIntAboveZero(txtPrint1Width.Text))
            {
                webOrderConfigData.Receipt1Width = int.Parse(txtPrint1Width.Text);
            }
            else
            {
                webOrderConfigData.Receipt1Width = 0;
            }
            // The template ID comes from the combo's position. The load direction selects index ID
            // - 1, so ID 2 brings back the second item.
            webOrderConfigData.Print1TemplateID = (int)ReceiptTemplateInfo.GetPrintTemplate(cmbPrint1Template.SelectedIndex);//模板
            // Printer names come from the combo's Text. These combos are editable, so a typed name
            // that is not in the installed list is stored as typed.
            webOrderConfigData.Printer2Name = cmbPrinter2Name.Text;
            webOrderConfigData.Print2Copies = int.Parse(AppTools.GetStringNumberChar(cmbPrint2Copies.SelectedItem.ToString()));
            webOrderConfigData.Receipt2MarginLeft = int.Parse(txtPrint2MarginLeft.Text);
            if (AppTools.IsIntAboveZero(txtPrint2Width.Text))
            {
                webOrderConfigData.Receipt2Width = int.Parse(txtPrint2Width.Text);
            }
            else
            {
                webOrderConfigData.Receipt2Width = 0;
            }
            webOrderConfigData.Print2TemplateID = (int)ReceiptTemplateInfo.GetPrintTemplate(cmbPrint2Template.SelectedIndex);//模板
            webOrderConfigData.Printer3Name = cmbPrinter3Name.Text;
            webOrderConfigData.Print3Copies = int.Parse(AppTools.GetStringNumberChar(cmbPrint3Copies.SelectedItem.ToString()));
            webOrderConfigData.Receipt3MarginLeft = int.Parse(txtPrint3MarginLeft.Text);
            if (AppTools.IsIntAboveZero(txtPrint3Width.Text))
            {
                webOrderConfigData.Receipt3Width = int.Parse(txtPrint3Width.Text);
            }
            else
            {
                webOrderConfigData.Receipt3Width = 0;
            }
            webOrderConfigData.Print3TemplateID = (int)ReceiptTemplateInfo.GetPrintTemplate(cmbPrint3Template.SelectedIndex);//模板            
        }
        //将WebOrderConfigInfo赋值到控件中
        private void SetWebOrderConfigInfoToCtrl(WebOrderConfigInfo webOrderConfigData)
        {
            // Mirror of GetWebOrderConfigInfoFromCtrl. Load uses it in edit mode and
            // btnImport_Click uses it after reading a file.
            txtBusinessEntityID.Text = webOrderConfigData.BusinessEntityID.ToString();
            txtBusinessName.Text = webOrderConfigData.BusinessName;
            txtBackOfficePassword.Text = webOrderConfigData.BackOfficePassword;
            txtBackOfficeUserName.Text = webOrderConfigData.BackOfficeUserName;
            txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded.Text = webOrderConfigData.PlaySoundEverySecondsAfterDownload.ToString();
            txtWebOrderDownoadFinishedPlayMusicTimes.Text = webOrderConfigData.WebOrderDownloadFinishedPlayMusicTimes.ToString();
            // This box shows the machine's current startup setting, not a value from the record.
            // Save writes it back.
            chkAutoStartTorveTixClientAfterReboot.Checked = AppTools.GetApplicationIsStartupRun();
            chkUseHttps.Checked = webOrderConfigData.UseHttps;
            cmbPrinter1Name.Text = webOrderConfigData.Printer1Name;
            // Copies are stored 1-based: 3 copies gives index 2, the item "3". Stored copies must
            // be 1 to 5 for the index to exist in the list.
            cmbPrint1Copies.SelectedIndex = webOrderConfigData.Print1Copies - 1;
            txtPrint1MarginLeft.Text = webOrderConfigData.Receipt1MarginLeft.ToString();
            // A width of 0 shows as an empty box, which keeps the optional-width rule of the save
            // side.
            if(webOrderConfigData.Receipt1Width == 0)
            {
                txtPrint1Width.Text = string.Empty;
            }
            else
            {
                txtPrint1Width.Text = webOrderConfigData.Receipt1Width.ToString();
            }
            // Template ID 1 selects the first item. ID 0 gives index -1, which leaves nothing
            // selected.
            cmbPrint1Template.SelectedIndex = webOrderConfigData.Print1TemplateID - 1;
            cmbPrinter2Name.Text = webOrderConfigData.Printer2Name;
            cmbPrint2Copies.SelectedIndex = webOrderConfigData.Print2Copies - 1;
            txtPrint2MarginLeft.Text = webOrderConfigData.Receipt2MarginLeft.ToString();
            if (webOrderConfigData.Receipt2Width == 0)
            {
                txtPrint2Width.Text = string.Empty;
            }
            else
            {
                txtPrint2Width.Text = webOrderConfigData.Receipt2Width.ToString();
            }
            cmbPrint2Template.SelectedIndex = webOrderConfigData.Print2TemplateID - 1;            
            cmbPrinter3Name.Text = webOrderConfigData.Printer3Name;
            cmbPrint3Copies.SelectedIndex = webOrderConfigData.Print3Copies - 1;
            txtPrint3MarginLeft.Text = webOrderConfigData.Receipt3MarginLeft.ToString();
            if (webOrderConfigData.Receipt3Width == 0)
            {
                txtPrint3Width.Text = string.Empty;
            }
            else
            {
                txtPrint3Width.Text = webOrderConfigData.Receipt3Width.ToString();
            }
            cmbPrint3Template.SelectedIndex = webOrderConfigData.Print3TemplateID - 1;
        }
        /// <summary>
        /// Splits the text at the first "&lt;NewDataSet&gt;". Everything before it is read as row
        /// data, and everything from it onward is read as the schema. For "A&lt;NewDataSet&gt;B",
        /// "A" feeds ReadXml and "&lt;NewDataSet&gt;B" feeds ReadXmlSchema. Without the marker,
        /// IndexOf gives -1 and Substring throws, which btnImport_Click catches.
        /// </summary>
        public DataTable ConvertBetweenDataTableAndXML_AX(string xml)
        {
            int xmlw = xml.IndexOf("<NewDataSet>");
            string strTable = xml.Substring(0, xmlw);
            TextReader tr = new StringReader(strTable);
            string strTableSchema = xml.Substring(xmlw);
            TextReader trx = new StringReader(strTableSchema);

            XmlTextReader xtr = new XmlTextReader(tr);
            // Both readers refuse DTDs and have no resolver, so neither part can declare a DTD or
            // fetch external resources while it is parsed.
            xtr.DtdProcessing = DtdProcessing.Prohibit;
            xtr.XmlResolver = null;
            XmlTextReader xtrx = new XmlTextReader(trx);
            xtrx.DtdProcessing = DtdProcessing.Prohibit;
            xtrx.XmlResolver = null;

            // The schema must be loaded first so ReadXml has columns to fill.
            DataTable dt = new DataTable(); dt.ReadXmlSchema(xtrx); dt.ReadXml(xtr);

            return dt;
        }
        private void FormStoreSetup_Load(object sender, EventArgs e)
        {
            // These defaults are set first; in edit mode SetWebOrderConfigInfoToCtrl overwrites
            // them, so they only last in add mode.
            this.txtWebOrderDownoadFinishedPlayMusicTimes.Text = "3";
            this.txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded.Text = "3";

            this.txtPrint1MarginLeft.Text = "5";
            cmbPrint1Copies.SelectedIndex = 0;
            cmbPrint1Template.SelectedValue = "RT_02-客户小票";
            txtPrint2MarginLeft.Text = "5";
            cmbPrint2Copies.SelectedIndex = 0;
            cmbPrint2Template.SelectedItem = "RT_02-客户小票";

            this.txtPrint3MarginLeft.Text = "5";
            cmbPrint3Copies.SelectedIndex = 0;
            cmbPrint3Template.SelectedValue = "RT_02-客户小票";

            // The printer lists are rebuilt on each load. The second and third lists get a blank
            // first entry so those printers can be left unset; the first printer list has none.
            cmbPrinter1Name.Items.Clear();
            cmbPrinter2Name.Items.Clear();
            cmbPrinter3Name.Items.Clear();
            cmbPrinter2Name.Items.Add(string.Empty);
            cmbPrinter3Name.Items.Add(string.Empty);
            foreach (String printer in PrinterSettings.InstalledPrinters)
            {
                cmbPrinter1Name.Items.Add(printer);
                cmbPrinter2Name.Items.Add(printer);
                cmbPrinter3Name.Items.Add(printer);
            }

            // The record is copied in after the lists are filled, so a stored name that matches an
            // installed printer shows as that entry.
            if (_operateType == BtnOperateType.Edit)
            {
                SetWebOrderConfigInfoToCtrl(WebOrderConfigData);
                btnDelete.Enabled = true;
            }
        }
        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckWebOrderConfigInfoCanSave())
            {
                return;
            }
            // In add mode the new object holds the entered values. In edit mode it is replaced by
            // the caller's record below.
            AWebOrderConfig webOrderConfigXML = WebOrderConfigFactory.GetWebOrderConfig();
            WebOrderConfigInfo webOrderConfigData = new WebOrderConfigInfo();
            switch (_operateType)
            {
                case BtnOperateType.Add:
                    {
                        GetWebOrderConfigInfoFromCtrl(webOrderConfigData);
                        // Only a new store gets a fresh folder name from the store. Edit keeps the
                        // record's existing folder name, which is also the key used by Delete and
                        // by the duplicate check.
                        webOrderConfigData.BusinessFolderName = webOrderConfigXML.GetNewBusinessName();
                        RValue storeResult = webOrderConfigXML.SaveWebOrderConfigInfo(webOrderConfigData);
                        if (storeResult == RValue.OK)
                        {
                            // The new record becomes this form's, for the caller to read.
                            _webOrderConfigData = webOrderConfigData;
                            // Reloads the saved record from the store into the same object by
                            // folder name, so whatever the store now holds replaces the values
                            // copied from the controls.
                            webOrderConfigXML.SelectWebOrderConfigInfo(webOrderConfigData.BusinessFolderName, WebOrderConfigData);
                            // The startup setting is applied only after a successful save;
                            // cancelling or a failed save leaves it unchanged.
                            AppTools.SetApplicationStartupRun(chkAutoStartTorveTixClientAfterReboot.Checked);
                            AppTools.MsgInfo("餐厅新增成功");
                            // Result is set before Close so FormClosing sees a non-Cancel value
                            // and drops the shared list.
                            this.Result = Results.AddNewSuccess;                            
                            this.Close();
                        }
                        else
                        {
                            // On failure the form stays open with the entered values, so the user
                            // can retry.
                            AppTools.MsgError("餐厅新增失败");
                        }
                        break;
                    }
                case BtnOperateType.Edit:
                    {
                        // Edit writes straight into the caller's record, then saves it under its
                        // existing folder name.
                        webOrderConfigData = WebOrderConfigData;
                        GetWebOrderConfigInfoFromCtrl(webOrderConfigData);
                        RValue storeResult = webOrderConfigXML.SaveWebOrderConfigInfo(webOrderConfigData);
                        if (storeResult == RValue.OK)
                        {
                            webOrderConfigXML.SelectWebOrderConfigInfo(webOrderConfigData.BusinessFolderName, WebOrderConfigData);
                            AppTools.SetApplicationStartupRun(chkAutoStartTorveTixClientAfterReboot.Checked);
                            AppTools.MsgInfo("餐厅编辑成功");
                            this.Result = Results.EditSuccess;
                            this.Close();
                        }
                        else
                        {
                            AppTools.MsgError("餐厅编辑失败");
                        }
                        break;
                    }
            }
        }
        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Result is still Cancel here, so closing leaves the shared list as it is.
            this.Close();
        }

        //新增开关
        public enum Results
        {
            /// <summary>
            /// 取消
            /// </summary>
            Cancel = 0,
            /// <summary>
            /// 新添加数据
            /// </summary>
            AddNewSuccess = 1,
            /// <summary>
            /// 编辑数据
            /// </summary>
            EditSuccess = 2,
            /// <summary>
            /// 删除数据
            /// </summary>
            DeleteSuccess = 3
        }

        //导入一个配置文件
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Import only fills the controls; nothing is stored until the user presses Save, which
            // still runs the duplicate and field checks.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = @"数据文件 (*.Data)|*.Data";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            DataTable dt = new DataTable();
            try
            {
                // The whole file is read as one string, because ConvertBetweenDataTableAndXML_AX
                // needs both the data part and the schema part at once.
                using (StreamReader sr = new StreamReader(dialog.FileName))
                {
                    dt = ConvertBetweenDataTableAndXML_AX(sr.ReadToEnd());
                }
                // The record is read from the imported table, not from the live configuration
                // store.
                WebOrderConfigXML webOrderConfigXML = new WebOrderConfigXML(dt);
                WebOrderConfigInfo webOrderConfigData = new WebOrderConfigInfo();
                webOrderConfigXML.SelectWebOrderConfigInfo(webOrderConfigData);
                // If the file names no first printer, the system default printer from a new
                // PrintDocument is used. If reading it throws, the name stays empty.
                if (webOrderConfigData.Printer1Name == string.Empty)
                {
                    try
                    {
                        PrintDocument p = new PrintDocument();
                        webOrderConfigData.Printer1Name = p.PrinterSettings.PrinterName;
                    }
                    catch
                    {
                        webOrderConfigData.Printer1Name = string.Empty;
                    }
                }
                // This overwrites the controls, including the store ID, so Save's duplicate check
                // applies to imported values.
                SetWebOrderConfigInfoToCtrl(webOrderConfigData);
            }
            catch
            {
                // Any failure in the try block, such as a missing marker, bad XML or an
                // out-of-range combo index, ends here with one message. Controls filled before the
                // failure keep their new values.
                AppTools.MsgInfo("配置文件打开失败,已损坏或者版本不正常");
            }
        }

        //删除一家餐厅
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user confirms.
            if (!AppTools.MsgChoice("确实要删除餐厅么", string.Empty))
            {
                return;
            }
            // Deletion is keyed by the record's folder name. The button is enabled only in edit
            // mode, where WebOrderConfigData was passed in.
            if (WebOrderConfigFactory.GetWebOrderConfig().DeleteBusiness(WebOrderConfigData.BusinessFolderName))
            {
                AppTools.MsgInfo("删除成功", string.Empty);
                this.Result = Results.DeleteSuccess;
                this.Close();
            }
            else
            {
                AppTools.MsgError("删除失败", string.Empty);
            }
        }

        //关闭窗口
        private void FormStoreSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any successful add, edit or delete sets the shared list to null. Cancel keeps it.
            if (this.Result != Results.Cancel)
            {
                GVariable.ListWebOrderConfigData = null;
            }
        }

        /// <summary>
        /// Does nothing. KeyPreview is on, so the form sees keys first, but no key is handled here.
        /// </summary>
        private void FormStoreSetup_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
