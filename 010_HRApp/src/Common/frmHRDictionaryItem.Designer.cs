namespace HRApp.Common
{
    partial class frmHRDictionary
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
            this.tsHRDictionary = new WinControls.WinToolStripItm(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.stbParent = new WinControls.WinButtonEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.stbAccount = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsHRDictionary
            // 
            this.tsHRDictionary.Location = new System.Drawing.Point(0, 0);
            this.tsHRDictionary.Name = "tsHRDictionary";
            this.tsHRDictionary.Size = new System.Drawing.Size(636, 38);
            this.tsHRDictionary.TabIndex = 11;
            this.tsHRDictionary.tb_KeyDown = null;
            this.tsHRDictionary.Text = "winToolStripItm1";
            this.tsHRDictionary.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsHRDictionary_ItemClicked);
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(81, 61);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 9;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "رقم";
            this.tbNumber.Location = new System.Drawing.Point(364, 61);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 20);
            this.tbNumber.TabIndex = 10;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(81, 93);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 54;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(364, 93);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 55;
            // 
            // stbParent
            // 
            this.stbParent.Label = "Parent";
            this.stbParent.LabelArabic = "الاصل";
            this.stbParent.Location = new System.Drawing.Point(81, 125);
            this.stbParent.Name = "stbParent";
            this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbParent.Size = new System.Drawing.Size(165, 20);
            this.stbParent.TabIndex = 70;
            this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "ملاحظات";
            this.tbNote.Location = new System.Drawing.Point(364, 125);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(165, 20);
            this.tbNote.TabIndex = 71;
            // 
            // stbAccount
            // 
            this.stbAccount.Label = "Account";
            this.stbAccount.LabelArabic = "الحساب";
            this.stbAccount.Location = new System.Drawing.Point(81, 157);
            this.stbAccount.Name = "stbAccount";
            this.stbAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbAccount.Size = new System.Drawing.Size(165, 20);
            this.stbAccount.TabIndex = 72;
            this.stbAccount.SelectClick += new System.EventHandler(this.stbAccount_SelectClick);
            // 
            // frmHRDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 189);
            this.Controls.Add(this.stbAccount);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.stbParent);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tsHRDictionary);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tbNumber);
            this.Name = "frmHRDictionary";
            this.Text = "HR Dictionary";
            this.Load += new System.EventHandler(this.frmHRDictionary_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private WinControls.WinToolStripItm tsHRDictionary;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinButtonEdit stbParent;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinButtonEdit stbAccount;
    }
}
