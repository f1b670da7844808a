namespace AccountsProj.Accounts.taxs {
    partial class frmTaxItem : AppServer.BaseForm.AppFormBase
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
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbPercentageTax = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.winCueText1 = new WinControls.WinCueText(this.components);
            this.cbTaxKind = new WinControls.WinComboBox();
            this.tsTaxItem = new WinControls.WinToolStripItm(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.cbIsDefault = new WinControls.WinCheckBox();
            this.stbAccountTax = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountTax.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbNumber
            // 
            this.winCueText1.SetCueText(this.tbNumber, "");
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(78, 50);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 20);
            this.tbNumber.TabIndex = 0;
            // 
            // tbEnglishName
            // 
            this.winCueText1.SetCueText(this.tbEnglishName, "");
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(78, 129);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 3;
            // 
            // tbLocalName
            // 
            this.winCueText1.SetCueText(this.tbLocalName, "write here locale name");
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(78, 102);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 2;
            // 
            // tbNote
            // 
            this.winCueText1.SetCueText(this.tbNote, "");
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(78, 165);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(431, 61);
            this.tbNote.TabIndex = 8;
            // 
            // tbPercentageTax
            // 
            this.winCueText1.SetCueText(this.tbPercentageTax, "");
            this.tbPercentageTax.DecmailRound = 2;
            this.tbPercentageTax.DelayedTextChangedTimeout = 0;
            this.tbPercentageTax.IsDecmailRound = false;
            this.tbPercentageTax.Label = "Percentage";
            this.tbPercentageTax.LabelArabic = "النسبة";
            this.tbPercentageTax.Location = new System.Drawing.Point(344, 76);
            this.tbPercentageTax.Name = "tbPercentageTax";
            this.tbPercentageTax.Size = new System.Drawing.Size(165, 20);
            this.tbPercentageTax.TabIndex = 5;
            // 
            // tbCode
            // 
            this.winCueText1.SetCueText(this.tbCode, "");
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الرمز";
            this.tbCode.Location = new System.Drawing.Point(78, 76);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 1;
            // 
            // cbTaxKind
            // 
            this.cbTaxKind.ChekForItemExists = false;
            this.winCueText1.SetCueText(this.cbTaxKind, "");
            this.cbTaxKind.FormattingEnabled = true;
            this.cbTaxKind.ItemsDataSource = null;
            this.cbTaxKind.Label = "Tax Kind";
            this.cbTaxKind.LabelArabic = "النوع";
            this.cbTaxKind.Location = new System.Drawing.Point(344, 50);
            this.cbTaxKind.Name = "cbTaxKind";
            this.cbTaxKind.ShowUnselectedItem = false;
            this.cbTaxKind.Size = new System.Drawing.Size(165, 21);
            this.cbTaxKind.TabIndex = 4;
            // 
            // tsTaxItem
            // 
            this.tsTaxItem.Location = new System.Drawing.Point(0, 0);
            this.tsTaxItem.Name = "tsTaxItem";
            this.tsTaxItem.Size = new System.Drawing.Size(614, 38);
            this.tsTaxItem.TabIndex = 13;
            this.tsTaxItem.tb_KeyDown = null;
            this.tsTaxItem.Text = "winToolStripItm1";
            this.tsTaxItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTaxItem_ItemClicked);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // cbIsDefault
            // 
            this.cbIsDefault.AutoSize = true;
            this.cbIsDefault.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsDefault.IsLabelTop = false;
            this.cbIsDefault.Label = "Is Default";
            this.cbIsDefault.LabelArabic = "افتراضي";
            this.cbIsDefault.Location = new System.Drawing.Point(344, 102);
            this.cbIsDefault.Name = "cbIsDefault";
            this.cbIsDefault.Size = new System.Drawing.Size(15, 14);
            this.cbIsDefault.TabIndex = 6;
            this.cbIsDefault.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsDefault.UseVisualStyleBackColor = true;
            // 
            // stbAccountTax
            // 
            this.stbAccountTax.Label = "Account";
            this.stbAccountTax.LabelArabic = "الحساب";
            this.stbAccountTax.Location = new System.Drawing.Point(344, 129);
            this.stbAccountTax.Name = "stbAccountTax";
            this.stbAccountTax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbAccountTax.Size = new System.Drawing.Size(165, 20);
            this.stbAccountTax.TabIndex = 23;
            this.stbAccountTax.SelectClick += new System.EventHandler(this.stbAccountTax_SelectClick);
            // 
            // frmTaxItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 249);
            this.Controls.Add(this.stbAccountTax);
            this.Controls.Add(this.cbIsDefault);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.tbPercentageTax);
            this.Controls.Add(this.tsTaxItem);
            this.Controls.Add(this.cbTaxKind);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmTaxItem";
            this.Text = "frmTaxItem";
            this.Load += new System.EventHandler(this.frmTaxItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountTax.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinTextBox tbNumber;
        private WinControls.WinCueText winCueText1;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbPercentageTax;
        private WinControls.WinComboBox cbTaxKind;
        private WinControls.WinToolStripItm tsTaxItem;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinCheckBox cbIsDefault;
        private WinControls.WinButtonEdit stbAccountTax;
    }
}
