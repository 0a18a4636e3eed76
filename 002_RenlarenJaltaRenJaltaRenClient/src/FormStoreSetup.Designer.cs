namespace Renlaren.JaltaRen.JaltaRenClient
{
    partial class FormStoreSetup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlFrame = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbPrint1Template = new System.Windows.Forms.ComboBox();
            this.cmbPrint3Copies = new System.Windows.Forms.ComboBox();
            this.cmbPrint2Copies = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPrinter3Name = new System.Windows.Forms.ComboBox();
            this.lblPrinter2 = new System.Windows.Forms.Label();
            this.cmbPrinter2Name = new System.Windows.Forms.ComboBox();
            this.cmbPrint1Copies = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPrint1MarginLeft = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPrint1Width = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPrinter1Name = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label274 = new System.Windows.Forms.Label();
            this.label276 = new System.Windows.Forms.Label();
            this.txtWebOrderDownoadFinishedPlayMusicTimes = new System.Windows.Forms.TextBox();
            this.label275 = new System.Windows.Forms.Label();
            this.label273 = new System.Windows.Forms.Label();
            this.txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblUseHttps = new System.Windows.Forms.Label();
            this.chkUseHttps = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBusinessName = new System.Windows.Forms.TextBox();
            this.chkAutoStartTorveTixClientAfterReboot = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBusinessEntityID = new System.Windows.Forms.TextBox();
            this.label260 = new System.Windows.Forms.Label();
            this.txtBackOfficePassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label259 = new System.Windows.Forms.Label();
            this.txtBackOfficeUserName = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.label268 = new System.Windows.Forms.Label();
            this.label271 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.cmbPrint2Template = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPrint2MarginLeft = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPrint2Width = new System.Windows.Forms.TextBox();
            this.cmbPrint3Template = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPrint3MarginLeft = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPrint3Width = new System.Windows.Forms.TextBox();
            this.pnlFrame.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFrame
            // 
            this.pnlFrame.Controls.Add(this.btnDelete);
            this.pnlFrame.Controls.Add(this.groupBox3);
            this.pnlFrame.Controls.Add(this.groupBox2);
            this.pnlFrame.Controls.Add(this.groupBox1);
            this.pnlFrame.Controls.Add(this.btnImport);
            this.pnlFrame.Controls.Add(this.btnCancel);
            this.pnlFrame.Controls.Add(this.btnSave);
            this.pnlFrame.Controls.Add(this.label268);
            this.pnlFrame.Controls.Add(this.label271);
            this.pnlFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFrame.Location = new System.Drawing.Point(0, 0);
            this.pnlFrame.Name = "pnlFrame";
            this.pnlFrame.Size = new System.Drawing.Size(577, 567);
            this.pnlFrame.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDelete.Enabled = false;
            this.btnDelete.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = global::Renlaren.JaltaRen.JaltaRenClient.Properties.Resources.error_24;
            this.btnDelete.Location = new System.Drawing.Point(43, 497);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(111, 58);
            this.btnDelete.TabIndex = 214;
            this.btnDelete.Text = "";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbPrint3Template);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.txtPrint3MarginLeft);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.txtPrint3Width);
            this.groupBox3.Controls.Add(this.cmbPrint2Template);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtPrint2MarginLeft);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txtPrint2Width);
            this.groupBox3.Controls.Add(this.cmbPrint1Template);
            this.groupBox3.Controls.Add(this.cmbPrint3Copies);
            this.groupBox3.Controls.Add(this.cmbPrint2Copies);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbPrinter3Name);
            this.groupBox3.Controls.Add(this.lblPrinter2);
            this.groupBox3.Controls.Add(this.cmbPrinter2Name);
            this.groupBox3.Controls.Add(this.cmbPrint1Copies);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtPrint1MarginLeft);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtPrint1Width);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cmbPrinter1Name);
            this.groupBox3.Location = new System.Drawing.Point(43, 293);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(490, 198);
            this.groupBox3.TabIndex = 213;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "";
            // 
            // cmbPrint1Template
            // 
            this.cmbPrint1Template.FormattingEnabled = true;
            this.cmbPrint1Template.Items.AddRange(new object[] {
            "",
            "RT_02-客户小票",
            ""});
            this.cmbPrint1Template.Location = new System.Drawing.Point(344, 20);
            this.cmbPrint1Template.Name = "cmbPrint1Template";
            this.cmbPrint1Template.Size = new System.Drawing.Size(133, 23);
            this.cmbPrint1Template.TabIndex = 220;
            // 
            // cmbPrint3Copies
            // 
            this.cmbPrint3Copies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrint3Copies.FormattingEnabled = true;
            this.cmbPrint3Copies.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cmbPrint3Copies.Location = new System.Drawing.Point(266, 133);
            this.cmbPrint3Copies.Name = "cmbPrint3Copies";
            this.cmbPrint3Copies.Size = new System.Drawing.Size(72, 23);
            this.cmbPrint3Copies.TabIndex = 219;
            // 
            // cmbPrint2Copies
            // 
            this.cmbPrint2Copies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrint2Copies.FormattingEnabled = true;
            this.cmbPrint2Copies.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cmbPrint2Copies.Location = new System.Drawing.Point(266, 77);
            this.cmbPrint2Copies.Name = "cmbPrint2Copies";
            this.cmbPrint2Copies.Size = new System.Drawing.Size(72, 23);
            this.cmbPrint2Copies.TabIndex = 218;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 15);
            this.label1.TabIndex = 217;
            this.label1.Text = "";
            // 
            // cmbPrinter3Name
            // 
            this.cmbPrinter3Name.FormattingEnabled = true;
            this.cmbPrinter3Name.Location = new System.Drawing.Point(89, 133);
            this.cmbPrinter3Name.Name = "cmbPrinter3Name";
            this.cmbPrinter3Name.Size = new System.Drawing.Size(171, 23);
            this.cmbPrinter3Name.TabIndex = 216;
            // 
            // lblPrinter2
            // 
            this.lblPrinter2.AutoSize = true;
            this.lblPrinter2.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrinter2.Location = new System.Drawing.Point(13, 80);
            this.lblPrinter2.Name = "lblPrinter2";
            this.lblPrinter2.Size = new System.Drawing.Size(73, 15);
            this.lblPrinter2.TabIndex = 215;
            this.lblPrinter2.Text = "";
            // 
            // cmbPrinter2Name
            // 
            this.cmbPrinter2Name.FormattingEnabled = true;
            this.cmbPrinter2Name.Location = new System.Drawing.Point(89, 77);
            this.cmbPrinter2Name.Name = "cmbPrinter2Name";
            this.cmbPrinter2Name.Size = new System.Drawing.Size(171, 23);
            this.cmbPrinter2Name.TabIndex = 214;
            // 
            // cmbPrint1Copies
            // 
            this.cmbPrint1Copies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrint1Copies.FormattingEnabled = true;
            this.cmbPrint1Copies.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cmbPrint1Copies.Location = new System.Drawing.Point(266, 20);
            this.cmbPrint1Copies.Name = "cmbPrint1Copies";
            this.cmbPrint1Copies.Size = new System.Drawing.Size(72, 23);
            this.cmbPrint1Copies.TabIndex = 212;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(59, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 15);
            this.label7.TabIndex = 211;
            this.label7.Text = "";
            // 
            // txtPrint1MarginLeft
            // 
            this.txtPrint1MarginLeft.Location = new System.Drawing.Point(139, 49);
            this.txtPrint1MarginLeft.MaxLength = 200;
            this.txtPrint1MarginLeft.Name = "txtPrint1MarginLeft";
            this.txtPrint1MarginLeft.Size = new System.Drawing.Size(121, 21);
            this.txtPrint1MarginLeft.TabIndex = 210;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(286, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 15);
            this.label6.TabIndex = 209;
            this.label6.Text = "";
            // 
            // txtPrint1Width
            // 
            this.txtPrint1Width.Location = new System.Drawing.Point(372, 49);
            this.txtPrint1Width.MaxLength = 200;
            this.txtPrint1Width.Name = "txtPrint1Width";
            this.txtPrint1Width.Size = new System.Drawing.Size(105, 21);
            this.txtPrint1Width.TabIndex = 208;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 15);
            this.label2.TabIndex = 207;
            this.label2.Text = "";
            // 
            // cmbPrinter1Name
            // 
            this.cmbPrinter1Name.FormattingEnabled = true;
            this.cmbPrinter1Name.Location = new System.Drawing.Point(89, 20);
            this.cmbPrinter1Name.Name = "cmbPrinter1Name";
            this.cmbPrinter1Name.Size = new System.Drawing.Size(171, 23);
            this.cmbPrinter1Name.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label274);
            this.groupBox2.Controls.Add(this.label276);
            this.groupBox2.Controls.Add(this.txtWebOrderDownoadFinishedPlayMusicTimes);
            this.groupBox2.Controls.Add(this.label275);
            this.groupBox2.Controls.Add(this.label273);
            this.groupBox2.Controls.Add(this.txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded);
            this.groupBox2.Location = new System.Drawing.Point(43, 210);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(490, 77);
            this.groupBox2.TabIndex = 212;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "";
            // 
            // label274
            // 
            this.label274.AutoSize = true;
            this.label274.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label274.Location = new System.Drawing.Point(20, 23);
            this.label274.Name = "label274";
            this.label274.Size = new System.Drawing.Size(31, 15);
            this.label274.TabIndex = 196;
            this.label274.Text = "";
            // 
            // label276
            // 
            this.label276.AutoSize = true;
            this.label276.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label276.Location = new System.Drawing.Point(208, 50);
            this.label276.Name = "label276";
            this.label276.Size = new System.Drawing.Size(210, 15);
            this.label276.TabIndex = 200;
            this.label276.Text = "";
            // 
            // txtWebOrderDownoadFinishedPlayMusicTimes
            // 
            this.txtWebOrderDownoadFinishedPlayMusicTimes.Location = new System.Drawing.Point(59, 19);
            this.txtWebOrderDownoadFinishedPlayMusicTimes.MaxLength = 200;
            this.txtWebOrderDownoadFinishedPlayMusicTimes.Name = "txtWebOrderDownoadFinishedPlayMusicTimes";
            this.txtWebOrderDownoadFinishedPlayMusicTimes.Size = new System.Drawing.Size(59, 21);
            this.txtWebOrderDownoadFinishedPlayMusicTimes.TabIndex = 2;
            // 
            // label275
            // 
            this.label275.AutoSize = true;
            this.label275.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label275.Location = new System.Drawing.Point(124, 23);
            this.label275.Name = "label275";
            this.label275.Size = new System.Drawing.Size(221, 15);
            this.label275.TabIndex = 199;
            this.label275.Text = "";
            // 
            // label273
            // 
            this.label273.AutoSize = true;
            this.label273.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label273.Location = new System.Drawing.Point(20, 50);
            this.label273.Name = "label273";
            this.label273.Size = new System.Drawing.Size(104, 15);
            this.label273.TabIndex = 198;
            this.label273.Text = "";
            // 
            // txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded
            // 
            this.txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded.Location = new System.Drawing.Point(149, 45);
            this.txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded.MaxLength = 200;
            this.txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded.Name = "txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded";
            this.txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded.Size = new System.Drawing.Size(59, 21);
            this.txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblUseHttps);
            this.groupBox1.Controls.Add(this.chkUseHttps);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtBusinessName);
            this.groupBox1.Controls.Add(this.chkAutoStartTorveTixClientAfterReboot);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtBusinessEntityID);
            this.groupBox1.Controls.Add(this.label260);
            this.groupBox1.Controls.Add(this.txtBackOfficePassword);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label259);
            this.groupBox1.Controls.Add(this.txtBackOfficeUserName);
            this.groupBox1.Location = new System.Drawing.Point(43, 22);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 182);
            this.groupBox1.TabIndex = 211;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            // 
            // lblUseHttps
            // 
            this.lblUseHttps.AutoSize = true;
            this.lblUseHttps.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUseHttps.Location = new System.Drawing.Point(20, 157);
            this.lblUseHttps.Name = "lblUseHttps";
            this.lblUseHttps.Size = new System.Drawing.Size(138, 15);
            this.lblUseHttps.TabIndex = 215;
            this.lblUseHttps.Text = "";
            // 
            // chkUseHttps
            // 
            this.chkUseHttps.AutoSize = true;
            this.chkUseHttps.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUseHttps.Location = new System.Drawing.Point(258, 158);
            this.chkUseHttps.Name = "chkUseHttps";
            this.chkUseHttps.Size = new System.Drawing.Size(15, 14);
            this.chkUseHttps.TabIndex = 214;
            this.chkUseHttps.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(20, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 15);
            this.label5.TabIndex = 213;
            this.label5.Text = "";
            // 
            // txtBusinessName
            // 
            this.txtBusinessName.Location = new System.Drawing.Point(258, 19);
            this.txtBusinessName.MaxLength = 200;
            this.txtBusinessName.Name = "txtBusinessName";
            this.txtBusinessName.Size = new System.Drawing.Size(171, 21);
            this.txtBusinessName.TabIndex = 0;
            // 
            // chkAutoStartTorveTixClientAfterReboot
            // 
            this.chkAutoStartTorveTixClientAfterReboot.AutoSize = true;
            this.chkAutoStartTorveTixClientAfterReboot.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAutoStartTorveTixClientAfterReboot.Checked = true;
            this.chkAutoStartTorveTixClientAfterReboot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoStartTorveTixClientAfterReboot.Location = new System.Drawing.Point(258, 132);
            this.chkAutoStartTorveTixClientAfterReboot.Name = "chkAutoStartTorveTixClientAfterReboot";
            this.chkAutoStartTorveTixClientAfterReboot.Size = new System.Drawing.Size(15, 14);
            this.chkAutoStartTorveTixClientAfterReboot.TabIndex = 6;
            this.chkAutoStartTorveTixClientAfterReboot.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(165, 15);
            this.label4.TabIndex = 211;
            this.label4.Text = "";
            // 
            // txtBusinessEntityID
            // 
            this.txtBusinessEntityID.Location = new System.Drawing.Point(258, 100);
            this.txtBusinessEntityID.MaxLength = 200;
            this.txtBusinessEntityID.Name = "txtBusinessEntityID";
            this.txtBusinessEntityID.Size = new System.Drawing.Size(171, 21);
            this.txtBusinessEntityID.TabIndex = 4;
            // 
            // label260
            // 
            this.label260.AutoSize = true;
            this.label260.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label260.Location = new System.Drawing.Point(20, 50);
            this.label260.Name = "label260";
            this.label260.Size = new System.Drawing.Size(142, 15);
            this.label260.TabIndex = 185;
            this.label260.Text = "";
            // 
            // txtBackOfficePassword
            // 
            this.txtBackOfficePassword.Location = new System.Drawing.Point(258, 73);
            this.txtBackOfficePassword.MaxLength = 200;
            this.txtBackOfficePassword.Name = "txtBackOfficePassword";
            this.txtBackOfficePassword.PasswordChar = '*';
            this.txtBackOfficePassword.Size = new System.Drawing.Size(171, 21);
            this.txtBackOfficePassword.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(20, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 15);
            this.label3.TabIndex = 209;
            this.label3.Text = "";
            // 
            // label259
            // 
            this.label259.AutoSize = true;
            this.label259.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label259.Location = new System.Drawing.Point(20, 77);
            this.label259.Name = "label259";
            this.label259.Size = new System.Drawing.Size(137, 15);
            this.label259.TabIndex = 186;
            this.label259.Text = "";
            // 
            // txtBackOfficeUserName
            // 
            this.txtBackOfficeUserName.Location = new System.Drawing.Point(258, 46);
            this.txtBackOfficeUserName.MaxLength = 200;
            this.txtBackOfficeUserName.Name = "txtBackOfficeUserName";
            this.txtBackOfficeUserName.Size = new System.Drawing.Size(171, 21);
            this.txtBackOfficeUserName.TabIndex = 2;
            // 
            // btnImport
            // 
            this.btnImport.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Image = global::Renlaren.JaltaRen.JaltaRenClient.Properties.Resources.import_48;
            this.btnImport.Location = new System.Drawing.Point(160, 497);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(111, 58);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "";
            this.btnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::Renlaren.JaltaRen.JaltaRenClient.Properties.Resources.close_24;
            this.btnCancel.Location = new System.Drawing.Point(422, 497);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(111, 58);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::Renlaren.JaltaRen.JaltaRenClient.Properties.Resources.save_24;
            this.btnSave.Location = new System.Drawing.Point(305, 497);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(111, 58);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label268
            // 
            this.label268.AutoSize = true;
            this.label268.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label268.Location = new System.Drawing.Point(441, 497);
            this.label268.Name = "label268";
            this.label268.Size = new System.Drawing.Size(37, 15);
            this.label268.TabIndex = 191;
            this.label268.Text = "";
            this.label268.Visible = false;
            // 
            // label271
            // 
            this.label271.AutoSize = true;
            this.label271.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label271.Location = new System.Drawing.Point(441, 522);
            this.label271.Name = "label271";
            this.label271.Size = new System.Drawing.Size(35, 15);
            this.label271.TabIndex = 194;
            this.label271.Text = "";
            this.label271.Visible = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // cmbPrint2Template
            // 
            this.cmbPrint2Template.FormattingEnabled = true;
            this.cmbPrint2Template.Items.AddRange(new object[] {
            "",
            "RT_02-客户小票",
            ""});
            this.cmbPrint2Template.Location = new System.Drawing.Point(344, 77);
            this.cmbPrint2Template.Name = "cmbPrint2Template";
            this.cmbPrint2Template.Size = new System.Drawing.Size(133, 23);
            this.cmbPrint2Template.TabIndex = 225;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(59, 109);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 15);
            this.label8.TabIndex = 224;
            this.label8.Text = "";
            // 
            // txtPrint2MarginLeft
            // 
            this.txtPrint2MarginLeft.Location = new System.Drawing.Point(139, 106);
            this.txtPrint2MarginLeft.MaxLength = 200;
            this.txtPrint2MarginLeft.Name = "txtPrint2MarginLeft";
            this.txtPrint2MarginLeft.Size = new System.Drawing.Size(121, 21);
            this.txtPrint2MarginLeft.TabIndex = 223;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(286, 109);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 15);
            this.label9.TabIndex = 222;
            this.label9.Text = "";
            // 
            // txtPrint2Width
            // 
            this.txtPrint2Width.Location = new System.Drawing.Point(372, 106);
            this.txtPrint2Width.MaxLength = 200;
            this.txtPrint2Width.Name = "txtPrint2Width";
            this.txtPrint2Width.Size = new System.Drawing.Size(105, 21);
            this.txtPrint2Width.TabIndex = 221;
            // 
            // cmbPrint3Template
            // 
            this.cmbPrint3Template.FormattingEnabled = true;
            this.cmbPrint3Template.Items.AddRange(new object[] {
            "",
            "RT_02-客户小票",
            ""});
            this.cmbPrint3Template.Location = new System.Drawing.Point(344, 133);
            this.cmbPrint3Template.Name = "cmbPrint3Template";
            this.cmbPrint3Template.Size = new System.Drawing.Size(133, 23);
            this.cmbPrint3Template.TabIndex = 230;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(59, 165);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 15);
            this.label10.TabIndex = 229;
            this.label10.Text = "";
            // 
            // txtPrint3MarginLeft
            // 
            this.txtPrint3MarginLeft.Location = new System.Drawing.Point(139, 162);
            this.txtPrint3MarginLeft.MaxLength = 200;
            this.txtPrint3MarginLeft.Name = "txtPrint3MarginLeft";
            this.txtPrint3MarginLeft.Size = new System.Drawing.Size(121, 21);
            this.txtPrint3MarginLeft.TabIndex = 228;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(286, 165);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 15);
            this.label11.TabIndex = 227;
            this.label11.Text = "";
            // 
            // txtPrint3Width
            // 
            this.txtPrint3Width.Location = new System.Drawing.Point(372, 162);
            this.txtPrint3Width.MaxLength = 200;
            this.txtPrint3Width.Name = "txtPrint3Width";
            this.txtPrint3Width.Size = new System.Drawing.Size(105, 21);
            this.txtPrint3Width.TabIndex = 226;
            // 
            // FormStoreSetup
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(577, 567);
            this.Controls.Add(this.pnlFrame);
            this.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStoreSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStoreSetup_FormClosing);
            this.Load += new System.EventHandler(this.FormStoreSetup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormStoreSetup_KeyDown);
            this.pnlFrame.ResumeLayout(false);
            this.pnlFrame.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlFrame;
        private System.Windows.Forms.Label label276;
        private System.Windows.Forms.Label label275;
        private System.Windows.Forms.TextBox txtPlaySoundEverySeondsAftertheWebOrderIsDownloaded;
        private System.Windows.Forms.Label label273;
        private System.Windows.Forms.TextBox txtWebOrderDownoadFinishedPlayMusicTimes;
        private System.Windows.Forms.Label label274;
        private System.Windows.Forms.Label label271;
        private System.Windows.Forms.Label label268;
        private System.Windows.Forms.TextBox txtBackOfficePassword;
        private System.Windows.Forms.Label label259;
        private System.Windows.Forms.TextBox txtBackOfficeUserName;
        private System.Windows.Forms.Label label260;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ComboBox cmbPrinter1Name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBusinessEntityID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkAutoStartTorveTixClientAfterReboot;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBusinessName;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPrint1MarginLeft;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPrint1Width;
        private System.Windows.Forms.CheckBox chkUseHttps;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.ComboBox cmbPrint1Copies;
        private System.Windows.Forms.Label lblPrinter2;
        private System.Windows.Forms.ComboBox cmbPrinter2Name;
        private System.Windows.Forms.Label lblUseHttps;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPrinter3Name;
        private System.Windows.Forms.ComboBox cmbPrint2Copies;
        private System.Windows.Forms.ComboBox cmbPrint1Template;
        private System.Windows.Forms.ComboBox cmbPrint3Copies;
        private System.Windows.Forms.ComboBox cmbPrint3Template;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtPrint3MarginLeft;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPrint3Width;
        private System.Windows.Forms.ComboBox cmbPrint2Template;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPrint2MarginLeft;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPrint2Width;
    }
}
