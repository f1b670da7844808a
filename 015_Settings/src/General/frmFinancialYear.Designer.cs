namespace Settings.General
{
    partial class frmFinancialYear
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripItm tsFinancialYear;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinDateTime dtStart;
        private WinControls.WinDateTime dtEnd;
        private WinControls.WinCheckBox cbIsCurrent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsFinancialYear = new WinControls.WinToolStripItm(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.dtStart = new WinControls.WinDateTime();
            this.dtEnd = new WinControls.WinDateTime();
            this.cbIsCurrent = new WinControls.WinCheckBox();
            this.SuspendLayout();
            // 
            // tsFinancialYear
            // 
            this.tsFinancialYear.Location = new System.Drawing.Point(0, 0);
            this.tsFinancialYear.Name = "tsFinancialYear";
            this.tsFinancialYear.Size = new System.Drawing.Size(420, 38);
            this.tsFinancialYear.TabIndex = 0;
            this.tsFinancialYear.tb_KeyDown = null;
            this.tsFinancialYear.Text = "winToolStripItm1";
            this.tsFinancialYear.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsFinancialYear_ItemClicked);
            // 
            // tbCode
            // 
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(140, 55);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(200, 20);
            this.tbCode.TabIndex = 1;
            // 
            // tbLocalName
            // 
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(140, 81);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(200, 20);
            this.tbLocalName.TabIndex = 2;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الإنجليزي";
            this.tbEnglishName.Location = new System.Drawing.Point(140, 107);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(200, 20);
            this.tbEnglishName.TabIndex = 3;
            // 
            // dtStart
            // 
            this.dtStart.Label = "Start";
            this.dtStart.LabelArabic = "البداية";
            this.dtStart.Location = new System.Drawing.Point(140, 133);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(200, 20);
            this.dtStart.TabIndex = 4;
            // 
            // dtEnd
            // 
            this.dtEnd.Label = "End";
            this.dtEnd.LabelArabic = "النهاية";
            this.dtEnd.Location = new System.Drawing.Point(140, 159);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(200, 20);
            this.dtEnd.TabIndex = 5;
            // 
            // cbIsCurrent
            // 
            this.cbIsCurrent.Label = "Current";
            this.cbIsCurrent.LabelArabic = "السنة الحالية";
            this.cbIsCurrent.Location = new System.Drawing.Point(140, 185);
            this.cbIsCurrent.Name = "cbIsCurrent";
            this.cbIsCurrent.Size = new System.Drawing.Size(200, 20);
            this.cbIsCurrent.TabIndex = 6;
            // 
            // frmFinancialYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 230);
            this.Controls.Add(this.cbIsCurrent);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.dtStart);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tsFinancialYear);
            this.Name = "frmFinancialYear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Financial Year";
            this.Load += new System.EventHandler(this.frmFinancialYear_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
