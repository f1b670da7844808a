namespace AccountsProj.Accounts
{
    partial class frmCurrencyItem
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbPrice = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbLocalSubName = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbShortName = new WinControls.WinTextBox(this.components);
            this.tbEnglishSubName = new WinControls.WinTextBox(this.components);
            this.cbType = new WinControls.WinComboBox();
            this.tsCurrencyItem = new WinControls.WinToolStripItm(this.components);
            this.tbFraction = new WinControls.WinTextBox(this.components);
            this.cbCurrencyCode = new WinControls.WinComboBox();
            this.SuspendLayout();
            // 
            // tbPrice
            // 
            this.tbPrice.DecmailRound = 3;
            this.tbPrice.Label = "Price";
            this.tbPrice.LabelArabic = "القيمة";
            this.tbPrice.Location = new System.Drawing.Point(88, 140);
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new System.Drawing.Size(165, 20);
            this.tbPrice.TabIndex = 237;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(358, 60);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 168;
            // 
            // tbLocalSubName
            // 
            this.tbLocalSubName.DecmailRound = 2;
            this.tbLocalSubName.Label = "SubName";
            this.tbLocalSubName.LabelArabic = "اسم الجزء";
            this.tbLocalSubName.Location = new System.Drawing.Point(88, 113);
            this.tbLocalSubName.Name = "tbLocalSubName";
            this.tbLocalSubName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalSubName.TabIndex = 169;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(88, 87);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 169;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(358, 87);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 17;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(88, 193);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(435, 20);
            this.tbNote.TabIndex = 19;
            // 
            // tbShortName
            // 
            this.tbShortName.DecmailRound = 2;
            this.tbShortName.Label = "ShortName";
            this.tbShortName.LabelArabic = "مختصر";
            this.tbShortName.Location = new System.Drawing.Point(358, 140);
            this.tbShortName.Name = "tbShortName";
            this.tbShortName.Size = new System.Drawing.Size(165, 20);
            this.tbShortName.TabIndex = 18;
            // 
            // tbEnglishSubName
            // 
            this.tbEnglishSubName.DecmailRound = 2;
            this.tbEnglishSubName.Label = "EnSubName";
            this.tbEnglishSubName.LabelArabic = "الجزء";
            this.tbEnglishSubName.Location = new System.Drawing.Point(358, 113);
            this.tbEnglishSubName.Name = "tbEnglishSubName";
            this.tbEnglishSubName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishSubName.TabIndex = 18;
            // 
            // cbType
            // 
            this.cbType.ChekForItemExists = false;
            this.cbType.FormattingEnabled = true;
            this.cbType.Label = "Type";
            this.cbType.LabelArabic = "النوع";
            this.cbType.Location = new System.Drawing.Point(358, 166);
            this.cbType.Name = "cbType";
            this.cbType.ShowUnselectedItem = false;
            this.cbType.Size = new System.Drawing.Size(165, 21);
            this.cbType.TabIndex = 20;
            // 
            // tsCurrencyItem
            // 
            this.tsCurrencyItem.Location = new System.Drawing.Point(0, 0);
            this.tsCurrencyItem.Name = "tsCurrencyItem";
            this.tsCurrencyItem.Size = new System.Drawing.Size(685, 38);
            this.tsCurrencyItem.TabIndex = 0;
            this.tsCurrencyItem.tb_KeyDown = null;
            this.tsCurrencyItem.Text = "winToolStripItm1";
            this.tsCurrencyItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsCurrencyItem_ItemClicked);
            // 
            // tbFraction
            // 
            this.tbFraction.DecmailRound = 2;
            this.tbFraction.Label = "Fraction";
            this.tbFraction.LabelArabic = "عدد الأجزاء";
            this.tbFraction.Location = new System.Drawing.Point(88, 166);
            this.tbFraction.Name = "tbFraction";
            this.tbFraction.Size = new System.Drawing.Size(165, 20);
            this.tbFraction.TabIndex = 237;
            // 
            // cbCurrencyCode
            // 
            this.cbCurrencyCode.ChekForItemExists = false;
            this.cbCurrencyCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrencyCode.FormattingEnabled = true;
            this.cbCurrencyCode.Items.AddRange(new object[] {
            "ar-AE",
            "ar-SA",
            "ar-KW",
            "ar-EG",
            "ar-SY",
            "en-ZA",
            "en-US",
            "GBP",
            "Baht",
            "Swaziland-Franc",
            "Euro",
            "Rand"});
            this.cbCurrencyCode.Label = "Currency Code";
            this.cbCurrencyCode.LabelArabic = "رمز العملة";
            this.cbCurrencyCode.Location = new System.Drawing.Point(88, 60);
            this.cbCurrencyCode.Name = "cbCurrencyCode";
            this.cbCurrencyCode.ShowUnselectedItem = false;
            this.cbCurrencyCode.Size = new System.Drawing.Size(165, 21);
            this.cbCurrencyCode.TabIndex = 20;
            this.cbCurrencyCode.SelectedValueChanged += new System.EventHandler(this.cbCurrencyCode_SelectedValueChanged);
            // 
            // frmCurrencyItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 326);
            this.Controls.Add(this.tbFraction);
            this.Controls.Add(this.tbPrice);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tbLocalSubName);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.tbShortName);
            this.Controls.Add(this.tbEnglishSubName);
            this.Controls.Add(this.cbCurrencyCode);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.tsCurrencyItem);
            this.Name = "frmCurrencyItem";
            this.Text = "Currency Item";
            this.Load += new System.EventHandler(this.frmCurrencyItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripItm tsCurrencyItem;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbEnglishSubName;
        private WinControls.WinComboBox cbType;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbLocalSubName;
        private WinControls.WinTextBox tbShortName;
        private WinControls.WinTextBox tbPrice;
        private WinControls.WinTextBox tbFraction;
        private WinControls.WinComboBox cbCurrencyCode;
    }
}
