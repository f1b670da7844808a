namespace AppServer.Commons.CommForms
{
    partial class frmClassification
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClassification));
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tsClassification = new WinControls.WinToolStripItm(this.components);
            this.cbType = new WinControls.WinLookUpEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbDiscount = new WinControls.WinTextBox(this.components);
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.stbParent = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(351, 88);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 12;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(85, 62);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 8;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(85, 88);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 10;
            // 
            // tsClassification
            // 
            this.tsClassification.Location = new System.Drawing.Point(0, 0);
            this.tsClassification.Name = "tsClassification";
            this.tsClassification.Size = new System.Drawing.Size(691, 38);
            this.tsClassification.TabIndex = 9;
            this.tsClassification.tb_KeyDown = null;
            this.tsClassification.Text = "winToolStripItm1";
            this.tsClassification.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsClassification_ItemClicked);
            // 
            // cbType
            // 
            this.cbType.IsFinancialYear = false;
            this.cbType.IsTaxPeriod = false;
            this.cbType.Label = "Parent";
            this.cbType.LabelArabic = "الاصل";
            this.cbType.Location = new System.Drawing.Point(85, 115);
            this.cbType.Name = "cbType";
            this.cbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbType.ShowUnselectedItem = false;
            this.cbType.Size = new System.Drawing.Size(165, 20);
            this.cbType.TabIndex = 17;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(351, 115);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(165, 72);
            this.tbNote.TabIndex = 66;
            // 
            // tbDiscount
            // 
            this.tbDiscount.DecmailRound = 2;
            this.tbDiscount.DelayedTextChangedTimeout = 0;
            this.tbDiscount.IsDecmailRound = false;
            this.tbDiscount.Label = "Discount";
            this.tbDiscount.LabelArabic = "خصم";
            this.tbDiscount.Location = new System.Drawing.Point(85, 141);
            this.tbDiscount.Name = "tbDiscount";
            this.tbDiscount.Size = new System.Drawing.Size(165, 20);
            this.tbDiscount.TabIndex = 10;
            this.tbDiscount.Visible = false;
            // 
            // btnHelp
            // 
            this.btnHelp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.ImageOptions.Image")));
            this.btnHelp.Location = new System.Drawing.Point(254, 137);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(21, 26);
            this.btnHelp.TabIndex = 94;
            this.btnHelp.ToolTip = "the invoice discount priority as following: 1- item gift  2- customer or supplier" +
    " has discount (from classification)  3- the representative discount ";
            this.btnHelp.ToolTipAnchor = DevExpress.Utils.ToolTipAnchor.Object;
            this.btnHelp.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.btnHelp.Visible = false;
            // 
            // stbParent
            // 
            this.stbParent.Label = "Parent";
            this.stbParent.LabelArabic = "الاصل";
            this.stbParent.Location = new System.Drawing.Point(351, 62);
            this.stbParent.Name = "stbParent";
            this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbParent.Size = new System.Drawing.Size(165, 20);
            this.stbParent.TabIndex = 102;
            this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
            // 
            // frmClassification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 234);
            this.Controls.Add(this.stbParent);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tbDiscount);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tsClassification);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmClassification";
            this.Text = "Classification";
            this.Load += new System.EventHandler(this.frmClassification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinToolStripItm tsClassification;
        private WinControls.WinLookUpEdit cbType;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbDiscount;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private WinControls.WinButtonEdit stbParent;
    }
}
