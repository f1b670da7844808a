namespace RealEstateApp.Common
{
    partial class frmRealEstateTemplate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tsTemplate = new WinControls.WinToolStripItm(this.components);
            this.cbTaxKind = new WinControls.WinComboBox();
            this.SuspendLayout();
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.Enabled = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(90, 51);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.ReadOnly = true;
            this.tbNumber.Size = new System.Drawing.Size(165, 20);
            this.tbNumber.TabIndex = 0;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(360, 51);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 1;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(90, 77);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 2;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(360, 77);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 3;
            // 
            // tsTemplate
            // 
            this.tsTemplate.Location = new System.Drawing.Point(0, 0);
            this.tsTemplate.Name = "tsTemplate";
            this.tsTemplate.Size = new System.Drawing.Size(661, 38);
            this.tsTemplate.TabIndex = 260;
            this.tsTemplate.tb_KeyDown = null;
            this.tsTemplate.Text = "winToolStripItm1";
            this.tsTemplate.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTemplate_ItemClicked);
            // 
            // cbTaxKind
            // 
            this.cbTaxKind.ChekForItemExists = false;
            this.cbTaxKind.FormattingEnabled = true;
            this.cbTaxKind.Label = "Tax Kind";
            this.cbTaxKind.LabelArabic = "النوع";
            this.cbTaxKind.Location = new System.Drawing.Point(90, 107);
            this.cbTaxKind.Name = "cbTaxKind";
            this.cbTaxKind.ShowUnselectedItem = false;
            this.cbTaxKind.Size = new System.Drawing.Size(165, 21);
            this.cbTaxKind.TabIndex = 4;
            // 
            // frmRealEstateTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 171);
            this.Controls.Add(this.cbTaxKind);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tsTemplate);
            this.Name = "frmRealEstateTemplate";
            this.Text = "frmRealEstateTemplate";
            this.Load += new System.EventHandler(this.frmRealEstateTemplate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinToolStripItm tsTemplate;
        private WinControls.WinComboBox cbTaxKind;
    }
}
