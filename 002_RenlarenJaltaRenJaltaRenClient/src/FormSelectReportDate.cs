/*
 * Modal dialog for picking a report date, kept as "yyyy-MM-dd" text in lblDateTime, which is the
 * only state. The constructor seeds the label, and six buttons step it by one day, month or year.
 * Each step parses the label, shifts the date and writes it back. Select or Cancel sets
 * DialogResult, and the caller then reads SelectedDateTime.
 */
using Renlaren.JaltaRen.JaltaRenClient.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renlaren.JaltaRen.JaltaRenClient
{
    public class FormSelectReportDate : Form
    {
        /// <summary>
        /// Returns the label text as shown. It is only meaningful after the dialog has closed with
        /// DialogResult.OK.
        /// </summary>
        public string SelectedDateTime
        {
            get
            {
                return lblDateTime.Text;
            }
        }

        public FormSelectReportDate(string strValue)
        {
            InitializeComponent();
            // A value that passes this check is shown exactly as given, so it may differ from
            // "yyyy-MM-dd" until the first step button reformats it.
            if (AppTools.IsDataTime(strValue))
            {
                lblDateTime.Text = strValue;
            }
            else
            {
                // Any rejected value falls back to today, so the label always starts with a date
                // that the step handlers can parse.
                lblDateTime.Text = DateTime.Now.ToString("yyyy-MM-dd");
            }
        }

        #region  窗体事件

        private void FormSelectReportDate_Load(object sender, EventArgs e)
        {
        }

        #endregion

        private void btnMonthIncrease_Click(object sender, EventArgs e)
        {
            // The label is the only store for the date, so every handler re-parses it with the
            // current culture.
            DateTime dt = DateTime.Parse(lblDateTime.Text);
            // AddMonths clamps the day to the target month's length, so 2024-01-31 becomes
            // 2024-02-29.
            dt = dt.AddMonths(1);
            lblDateTime.Text = dt.ToString("yyyy-MM-dd");
        }

        private void btnMonthDecrease_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Parse(lblDateTime.Text);
            dt = dt.AddMonths(-1);
            lblDateTime.Text = dt.ToString("yyyy-MM-dd");
        }

        private void btnDayIncrease_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Parse(lblDateTime.Text);
            dt = dt.AddDays(1);
            lblDateTime.Text = dt.ToString("yyyy-MM-dd");
        }

        private void btnDayDecrease_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Parse(lblDateTime.Text);
            dt = dt.AddDays(-1);
            lblDateTime.Text = dt.ToString("yyyy-MM-dd");
        }

        private void btnYearIncrease_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Parse(lblDateTime.Text);
            // 2024-02-29 plus one year becomes 2025-02-28, and going past year 9999 throws
            // ArgumentOutOfRangeException.
            dt = dt.AddYears(1);
            lblDateTime.Text = dt.ToString("yyyy-MM-dd");
        }

        private void btnYearDecrease_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Parse(lblDateTime.Text);
            dt = dt.AddYears(-1);
            lblDateTime.Text = dt.ToString("yyyy-MM-dd");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it. With
            // ControlBox off, these two buttons are the visible way out.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        #region  Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components;
        private Panel pnlFrame;
        private Panel pnlInfo;
        private Panel pnlDateCtrl;
        private Panel pnlDateValue;
        private Panel pnlFrameCtrl;
        private Button btnSelect;
        private Button btnCancel;
        private Label lblDateTime;
        private Button btnYearDecrease;
        private Button btnDayDecrease;
        private Button btnMonthDecrease;
        private Button btnYearIncrease;
        private Button btnDayIncrease;
        private Button btnMonthIncrease;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region  Windows 窗体设计器生成的代码

        /// <summary>
        /// Builds the Form
        /// </summary>
        private void InitializeComponent()
        {
            pnlFrame = new System.Windows.Forms.Panel();
            pnlInfo = new System.Windows.Forms.Panel();
            pnlDateCtrl = new System.Windows.Forms.Panel();
            btnYearDecrease = new System.Windows.Forms.Button();
            btnDayDecrease = new System.Windows.Forms.Button();
            btnMonthDecrease = new System.Windows.Forms.Button();
            btnYearIncrease = new System.Windows.Forms.Button();
            btnDayIncrease = new System.Windows.Forms.Button();
            btnMonthIncrease = new System.Windows.Forms.Button();
            pnlDateValue = new System.Windows.Forms.Panel();
            lblDateTime = new System.Windows.Forms.Label();
            pnlFrameCtrl = new System.Windows.Forms.Panel();
            btnSelect = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            pnlFrame.SuspendLayout();
            pnlInfo.SuspendLayout();
            pnlDateCtrl.SuspendLayout();
            pnlDateValue.SuspendLayout();
            pnlFrameCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFrame
            // 
            pnlFrame.Controls.Add(pnlInfo);
            pnlFrame.Controls.Add(pnlFrameCtrl);
            pnlFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlFrame.Location = new System.Drawing.Point(0, 0);
            pnlFrame.Name = "pnlFrame";
            pnlFrame.Size = new System.Drawing.Size(466, 196);
            pnlFrame.TabIndex = 0;
            // 
            // pnlInfo
            // 
            pnlInfo.Controls.Add(pnlDateCtrl);
            pnlInfo.Controls.Add(pnlDateValue);
            pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlInfo.Location = new System.Drawing.Point(0, 0);
            pnlInfo.Name = "pnlInfo";
            pnlInfo.Size = new System.Drawing.Size(340, 196);
            pnlInfo.TabIndex = 1;
            // 
            // pnlDateCtrl
            // 
            pnlDateCtrl.Controls.Add(btnYearDecrease);
            pnlDateCtrl.Controls.Add(btnDayDecrease);
            pnlDateCtrl.Controls.Add(btnMonthDecrease);
            pnlDateCtrl.Controls.Add(btnYearIncrease);
            pnlDateCtrl.Controls.Add(btnDayIncrease);
            pnlDateCtrl.Controls.Add(btnMonthIncrease);
            pnlDateCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlDateCtrl.Location = new System.Drawing.Point(0, 45);
            pnlDateCtrl.Name = "pnlDateCtrl";
            pnlDateCtrl.Size = new System.Drawing.Size(340, 151);
            pnlDateCtrl.TabIndex = 1;
            // 
            // btnYearDecrease
            // 
            btnYearDecrease.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnYearDecrease.Location = new System.Drawing.Point(229, 77);
            btnYearDecrease.Name = "btnYearDecrease";
            btnYearDecrease.Size = new System.Drawing.Size(102, 68);
            btnYearDecrease.TabIndex = 5;
            btnYearDecrease.Text = "减一年";
            btnYearDecrease.UseVisualStyleBackColor = true;
            btnYearDecrease.Click += new System.EventHandler(btnYearDecrease_Click);
            // 
            // btnDayDecrease
            // 
            btnDayDecrease.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnDayDecrease.Location = new System.Drawing.Point(119, 77);
            btnDayDecrease.Name = "btnDayDecrease";
            btnDayDecrease.Size = new System.Drawing.Size(102, 68);
            btnDayDecrease.TabIndex = 4;
            btnDayDecrease.Text = "减一天";
            btnDayDecrease.UseVisualStyleBackColor = true;
            btnDayDecrease.Click += new System.EventHandler(btnDayDecrease_Click);
            // 
            // btnMonthDecrease
            // 
            btnMonthDecrease.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnMonthDecrease.Location = new System.Drawing.Point(9, 77);
            btnMonthDecrease.Name = "btnMonthDecrease";
            btnMonthDecrease.Size = new System.Drawing.Size(102, 68);
            btnMonthDecrease.TabIndex = 3;
            btnMonthDecrease.Text = "减一月";
            btnMonthDecrease.UseVisualStyleBackColor = true;
            btnMonthDecrease.Click += new System.EventHandler(btnMonthDecrease_Click);
            // 
            // btnYearIncrease
            // 
            btnYearIncrease.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnYearIncrease.Location = new System.Drawing.Point(229, 5);
            btnYearIncrease.Name = "btnYearIncrease";
            btnYearIncrease.Size = new System.Drawing.Size(102, 68);
            btnYearIncrease.TabIndex = 2;
            btnYearIncrease.Text = "加一年";
            btnYearIncrease.UseVisualStyleBackColor = true;
            btnYearIncrease.Click += new System.EventHandler(btnYearIncrease_Click);
            // 
            // btnDayIncrease
            // 
            btnDayIncrease.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnDayIncrease.Location = new System.Drawing.Point(119, 5);
            btnDayIncrease.Name = "btnDayIncrease";
            btnDayIncrease.Size = new System.Drawing.Size(102, 68);
            btnDayIncrease.TabIndex = 1;
            btnDayIncrease.Text = "加一天";
            btnDayIncrease.UseVisualStyleBackColor = true;
            btnDayIncrease.Click += new System.EventHandler(btnDayIncrease_Click);
            // 
            // btnMonthIncrease
            // 
            btnMonthIncrease.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnMonthIncrease.Location = new System.Drawing.Point(9, 5);
            btnMonthIncrease.Name = "btnMonthIncrease";
            btnMonthIncrease.Size = new System.Drawing.Size(102, 68);
            btnMonthIncrease.TabIndex = 0;
            btnMonthIncrease.Text = "加一月";
            btnMonthIncrease.UseVisualStyleBackColor = true;
            btnMonthIncrease.Click += new System.EventHandler(btnMonthIncrease_Click);
            // 
            // pnlDateValue
            // 
            pnlDateValue.Controls.Add(lblDateTime);
            pnlDateValue.Dock = System.Windows.Forms.DockStyle.Top;
            pnlDateValue.Location = new System.Drawing.Point(0, 0);
            pnlDateValue.Name = "pnlDateValue";
            pnlDateValue.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            pnlDateValue.Size = new System.Drawing.Size(340, 45);
            pnlDateValue.TabIndex = 0;
            // 
            // lblDateTime
            // 
            lblDateTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDateTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDateTime.ForeColor = System.Drawing.Color.MidnightBlue;
            lblDateTime.Location = new System.Drawing.Point(10, 5);
            lblDateTime.Name = "lblDateTime";
            lblDateTime.Size = new System.Drawing.Size(320, 35);
            lblDateTime.TabIndex = 0;
            lblDateTime.Text = "1900-01-01";
            lblDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlFrameCtrl
            // 
            pnlFrameCtrl.Controls.Add(btnSelect);
            pnlFrameCtrl.Controls.Add(btnCancel);
            pnlFrameCtrl.Dock = System.Windows.Forms.DockStyle.Right;
            pnlFrameCtrl.Location = new System.Drawing.Point(340, 0);
            pnlFrameCtrl.Name = "pnlFrameCtrl";
            pnlFrameCtrl.Size = new System.Drawing.Size(126, 196);
            pnlFrameCtrl.TabIndex = 0;
            // 
            // btnSelect
            // 
            btnSelect.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSelect.Image = global::Renlaren.JaltaRen.JaltaRenClient.Properties.Resources.finish_48;
            btnSelect.Location = new System.Drawing.Point(7, 101);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new System.Drawing.Size(112, 89);
            btnSelect.TabIndex = 0;
            btnSelect.Text = "选择";
            btnSelect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnSelect.UseVisualStyleBackColor = true;
            btnSelect.Click += new System.EventHandler(btnSelect_Click);
            // 
            // btnCancel
            // 
            btnCancel.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnCancel.Image = global::Renlaren.JaltaRen.JaltaRenClient.Properties.Resources.cancel_48;
            btnCancel.Location = new System.Drawing.Point(6, 6);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(112, 89);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "取消";
            btnCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // FormSelectReportDate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(466, 196);
            this.ControlBox = false;
            this.Controls.Add(pnlFrame);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSelectReportDate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择报表日期";
            this.Load += new System.EventHandler(FormSelectReportDate_Load);
            pnlFrame.ResumeLayout(false);
            pnlInfo.ResumeLayout(false);
            pnlDateCtrl.ResumeLayout(false);
            pnlDateValue.ResumeLayout(false);
            pnlFrameCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
