namespace AccountsProj.Store
{
    partial class frmStockTransferProperty
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripItm tsProperty;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label lblTbCode;
        private System.Windows.Forms.TextBox tbLocalName;
        private System.Windows.Forms.Label lblTbLocalName;
        private System.Windows.Forms.TextBox tbEnglishName;
        private System.Windows.Forms.Label lblTbEnglishName;
        private System.Windows.Forms.TextBox tbBookNumber;
        private System.Windows.Forms.Label lblTbBookNumber;
        private DevExpress.XtraEditors.LookUpEdit lueStoreFrom;
        private System.Windows.Forms.Label lblLueStoreFrom;
        private DevExpress.XtraEditors.LookUpEdit lueStoreTo;
        private System.Windows.Forms.Label lblLueStoreTo;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label lblTbNote;
        private System.Windows.Forms.CheckBox chkIsDefault;
        private System.Windows.Forms.CheckBox chkIsWithVoucher;
        private System.Windows.Forms.CheckBox chkPrintAfterSave;
        private WinControls.WinSelectionTextbox stbAccountDebit;
        private System.Windows.Forms.Label lblStbAccountDebit;
        private WinControls.WinSelectionTextbox stbAccountCredit;
        private System.Windows.Forms.Label lblStbAccountCredit;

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
            this.tsProperty = new WinControls.WinToolStripItm(this.components);
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lblTbCode = new System.Windows.Forms.Label();
            this.tbLocalName = new System.Windows.Forms.TextBox();
            this.lblTbLocalName = new System.Windows.Forms.Label();
            this.tbEnglishName = new System.Windows.Forms.TextBox();
            this.lblTbEnglishName = new System.Windows.Forms.Label();
            this.tbBookNumber = new System.Windows.Forms.TextBox();
            this.lblTbBookNumber = new System.Windows.Forms.Label();
            this.lueStoreFrom = new DevExpress.XtraEditors.LookUpEdit();
            this.lblLueStoreFrom = new System.Windows.Forms.Label();
            this.lueStoreTo = new DevExpress.XtraEditors.LookUpEdit();
            this.lblLueStoreTo = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.lblTbNote = new System.Windows.Forms.Label();
            this.chkIsDefault = new System.Windows.Forms.CheckBox();
            this.chkIsWithVoucher = new System.Windows.Forms.CheckBox();
            this.chkPrintAfterSave = new System.Windows.Forms.CheckBox();
            this.stbAccountDebit = new WinControls.WinSelectionTextbox();
            this.lblStbAccountDebit = new System.Windows.Forms.Label();
            this.stbAccountCredit = new WinControls.WinSelectionTextbox();
            this.lblStbAccountCredit = new System.Windows.Forms.Label();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsProperty
            // 
            this.tsProperty.Location = new System.Drawing.Point(0, 0);
            this.tsProperty.Name = "tsProperty";
            this.tsProperty.Size = new System.Drawing.Size(700, 38);
            this.tsProperty.TabIndex = 0;
            this.tsProperty.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsProperty_ItemClicked);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTbCode);
            this.pnlHeader.Controls.Add(this.tbCode);
            this.pnlHeader.Controls.Add(this.lblTbLocalName);
            this.pnlHeader.Controls.Add(this.tbLocalName);
            this.pnlHeader.Controls.Add(this.lblTbEnglishName);
            this.pnlHeader.Controls.Add(this.tbEnglishName);
            this.pnlHeader.Controls.Add(this.lblTbBookNumber);
            this.pnlHeader.Controls.Add(this.tbBookNumber);
            this.pnlHeader.Controls.Add(this.lblLueStoreFrom);
            this.pnlHeader.Controls.Add(this.lueStoreFrom);
            this.pnlHeader.Controls.Add(this.lblLueStoreTo);
            this.pnlHeader.Controls.Add(this.lueStoreTo);
            this.pnlHeader.Controls.Add(this.lblTbNote);
            this.pnlHeader.Controls.Add(this.tbNote);
            this.pnlHeader.Controls.Add(this.chkIsDefault);
            this.pnlHeader.Controls.Add(this.chkIsWithVoucher);
            this.pnlHeader.Controls.Add(this.chkPrintAfterSave);
            this.pnlHeader.Controls.Add(this.lblStbAccountDebit);
            this.pnlHeader.Controls.Add(this.stbAccountDebit);
            this.pnlHeader.Controls.Add(this.lblStbAccountCredit);
            this.pnlHeader.Controls.Add(this.stbAccountCredit);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.Location = new System.Drawing.Point(0, 38);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(700, 194);
            this.pnlHeader.TabIndex = 1;
            // 
            // lblTbCode
            // 
            this.lblTbCode.AutoSize = true;
            this.lblTbCode.Location = new System.Drawing.Point(8, 12);
            this.lblTbCode.Name = "lblTbCode";
            this.lblTbCode.Text = "Code";
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(118, 8);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(200, 20);
            this.tbCode.TabIndex = 1;
            // 
            // lblTbLocalName
            // 
            this.lblTbLocalName.AutoSize = true;
            this.lblTbLocalName.Location = new System.Drawing.Point(338, 12);
            this.lblTbLocalName.Name = "lblTbLocalName";
            this.lblTbLocalName.Text = "Local Name";
            // 
            // tbLocalName
            // 
            this.tbLocalName.Location = new System.Drawing.Point(448, 8);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(200, 20);
            this.tbLocalName.TabIndex = 2;
            // 
            // lblTbEnglishName
            // 
            this.lblTbEnglishName.AutoSize = true;
            this.lblTbEnglishName.Location = new System.Drawing.Point(8, 42);
            this.lblTbEnglishName.Name = "lblTbEnglishName";
            this.lblTbEnglishName.Text = "English Name";
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.Location = new System.Drawing.Point(118, 38);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(200, 20);
            this.tbEnglishName.TabIndex = 3;
            // 
            // lblTbBookNumber
            // 
            this.lblTbBookNumber.AutoSize = true;
            this.lblTbBookNumber.Location = new System.Drawing.Point(338, 42);
            this.lblTbBookNumber.Name = "lblTbBookNumber";
            this.lblTbBookNumber.Text = "Book Number";
            // 
            // tbBookNumber
            // 
            this.tbBookNumber.Location = new System.Drawing.Point(448, 38);
            this.tbBookNumber.Name = "tbBookNumber";
            this.tbBookNumber.Size = new System.Drawing.Size(200, 20);
            this.tbBookNumber.TabIndex = 4;
            // 
            // lblLueStoreFrom
            // 
            this.lblLueStoreFrom.AutoSize = true;
            this.lblLueStoreFrom.Location = new System.Drawing.Point(8, 72);
            this.lblLueStoreFrom.Name = "lblLueStoreFrom";
            this.lblLueStoreFrom.Text = "Store From";
            // 
            // lueStoreFrom
            // 
            this.lueStoreFrom.Location = new System.Drawing.Point(118, 68);
            this.lueStoreFrom.Name = "lueStoreFrom";
            this.lueStoreFrom.Size = new System.Drawing.Size(200, 20);
            this.lueStoreFrom.TabIndex = 5;
            // 
            // lblLueStoreTo
            // 
            this.lblLueStoreTo.AutoSize = true;
            this.lblLueStoreTo.Location = new System.Drawing.Point(338, 72);
            this.lblLueStoreTo.Name = "lblLueStoreTo";
            this.lblLueStoreTo.Text = "Store To";
            // 
            // lueStoreTo
            // 
            this.lueStoreTo.Location = new System.Drawing.Point(448, 68);
            this.lueStoreTo.Name = "lueStoreTo";
            this.lueStoreTo.Size = new System.Drawing.Size(200, 20);
            this.lueStoreTo.TabIndex = 6;
            // 
            // lblTbNote
            // 
            this.lblTbNote.AutoSize = true;
            this.lblTbNote.Location = new System.Drawing.Point(8, 102);
            this.lblTbNote.Name = "lblTbNote";
            this.lblTbNote.Text = "Note";
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(118, 98);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(200, 20);
            this.tbNote.TabIndex = 7;
            // 
            // chkIsDefault
            // 
            this.chkIsDefault.Location = new System.Drawing.Point(338, 98);
            this.chkIsDefault.Name = "chkIsDefault";
            this.chkIsDefault.Size = new System.Drawing.Size(200, 20);
            this.chkIsDefault.TabIndex = 8;
            this.chkIsDefault.Text = "Default";
            // 
            // chkIsWithVoucher
            // 
            this.chkIsWithVoucher.Location = new System.Drawing.Point(8, 128);
            this.chkIsWithVoucher.Name = "chkIsWithVoucher";
            this.chkIsWithVoucher.Size = new System.Drawing.Size(200, 20);
            this.chkIsWithVoucher.TabIndex = 9;
            this.chkIsWithVoucher.Text = "With Voucher";
            // 
            // chkPrintAfterSave
            // 
            this.chkPrintAfterSave.Location = new System.Drawing.Point(338, 128);
            this.chkPrintAfterSave.Name = "chkPrintAfterSave";
            this.chkPrintAfterSave.Size = new System.Drawing.Size(200, 20);
            this.chkPrintAfterSave.TabIndex = 10;
            this.chkPrintAfterSave.Text = "Print After Save";
            this.lblStbAccountDebit.AutoSize = true;
            this.lblStbAccountDebit.Location = new System.Drawing.Point(8, 162);
            this.lblStbAccountDebit.Name = "lblStbAccountDebit";
            this.lblStbAccountDebit.Text = "Debit Account";
            this.stbAccountDebit.Location = new System.Drawing.Point(118, 158);
            this.stbAccountDebit.Name = "stbAccountDebit";
            this.stbAccountDebit.Size = new System.Drawing.Size(200, 20);
            this.stbAccountDebit.TabIndex = 11;
            this.stbAccountDebit.SelectClick += new System.EventHandler(this.stbAccountDebit_SelectClick);
            this.lblStbAccountCredit.AutoSize = true;
            this.lblStbAccountCredit.Location = new System.Drawing.Point(338, 162);
            this.lblStbAccountCredit.Name = "lblStbAccountCredit";
            this.lblStbAccountCredit.Text = "Credit Account";
            this.stbAccountCredit.Location = new System.Drawing.Point(448, 158);
            this.stbAccountCredit.Name = "stbAccountCredit";
            this.stbAccountCredit.Size = new System.Drawing.Size(200, 20);
            this.stbAccountCredit.TabIndex = 12;
            this.stbAccountCredit.SelectClick += new System.EventHandler(this.stbAccountCredit_SelectClick);
            // 
            // frmStockTransferProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 232);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.tsProperty);
            this.Name = "frmStockTransferProperty";
            this.Text = "Stock Transfer Property";
            this.Load += new System.EventHandler(this.frmStockTransferProperty_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

