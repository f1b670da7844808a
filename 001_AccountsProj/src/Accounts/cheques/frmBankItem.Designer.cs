namespace AccountsProj.Accounts.cheques
{
    partial class frmBankItem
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
            this.tsItem = new WinControls.WinToolStripItm(this.components);
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblEnglishName = new DevExpress.XtraEditors.LabelControl();
            this.txtEnglishName = new DevExpress.XtraEditors.TextEdit();
            this.lblBankAccountNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtBankAccountNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblBankIBAN = new DevExpress.XtraEditors.LabelControl();
            this.txtBankIBAN = new DevExpress.XtraEditors.TextEdit();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.lkpAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.chkIsVisaAccount = new DevExpress.XtraEditors.CheckEdit();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.SuspendLayout();
            // 
            // tsItem
            // 
            this.tsItem.Location = new System.Drawing.Point(0, 0);
            this.tsItem.Name = "tsItem";
            this.tsItem.Size = new System.Drawing.Size(420, 38);
            this.tsItem.TabIndex = 0;
            this.tsItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsItem_ItemClicked);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(12, 51);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(115, 20);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(130, 48);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(250, 20);
            this.txtCode.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 79);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(115, 20);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(130, 76);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 20);
            this.txtName.TabIndex = 4;
            // 
            // lblEnglishName
            // 
            this.lblEnglishName.Location = new System.Drawing.Point(12, 107);
            this.lblEnglishName.Name = "lblEnglishName";
            this.lblEnglishName.Size = new System.Drawing.Size(115, 20);
            this.lblEnglishName.TabIndex = 5;
            this.lblEnglishName.Text = "English Name";
            // 
            // txtEnglishName
            // 
            this.txtEnglishName.Location = new System.Drawing.Point(130, 104);
            this.txtEnglishName.Name = "txtEnglishName";
            this.txtEnglishName.Size = new System.Drawing.Size(250, 20);
            this.txtEnglishName.TabIndex = 6;
            // 
            // lblBankAccountNumber
            // 
            this.lblBankAccountNumber.Location = new System.Drawing.Point(12, 135);
            this.lblBankAccountNumber.Name = "lblBankAccountNumber";
            this.lblBankAccountNumber.Size = new System.Drawing.Size(115, 20);
            this.lblBankAccountNumber.TabIndex = 7;
            this.lblBankAccountNumber.Text = "Account Number";
            // 
            // txtBankAccountNumber
            // 
            this.txtBankAccountNumber.Location = new System.Drawing.Point(130, 132);
            this.txtBankAccountNumber.Name = "txtBankAccountNumber";
            this.txtBankAccountNumber.Size = new System.Drawing.Size(250, 20);
            this.txtBankAccountNumber.TabIndex = 8;
            // 
            // lblBankIBAN
            // 
            this.lblBankIBAN.Location = new System.Drawing.Point(12, 163);
            this.lblBankIBAN.Name = "lblBankIBAN";
            this.lblBankIBAN.Size = new System.Drawing.Size(115, 20);
            this.lblBankIBAN.TabIndex = 9;
            this.lblBankIBAN.Text = "IBAN";
            // 
            // txtBankIBAN
            // 
            this.txtBankIBAN.Location = new System.Drawing.Point(130, 160);
            this.txtBankIBAN.Name = "txtBankIBAN";
            this.txtBankIBAN.Size = new System.Drawing.Size(250, 20);
            this.txtBankIBAN.TabIndex = 10;
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(12, 191);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(115, 20);
            this.lblAccount.TabIndex = 11;
            this.lblAccount.Text = "Account";
            // 
            // lkpAccount
            // 
            this.lkpAccount.Location = new System.Drawing.Point(130, 188);
            this.lkpAccount.Name = "lkpAccount";
            this.lkpAccount.Size = new System.Drawing.Size(250, 20);
            this.lkpAccount.TabIndex = 12;
            // 
            // chkIsVisaAccount
            // 
            this.chkIsVisaAccount.Location = new System.Drawing.Point(130, 216);
            this.chkIsVisaAccount.Name = "chkIsVisaAccount";
            this.chkIsVisaAccount.Size = new System.Drawing.Size(250, 20);
            this.chkIsVisaAccount.TabIndex = 13;
            this.chkIsVisaAccount.Text = "Visa Account";
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(12, 247);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(115, 20);
            this.lblNote.TabIndex = 14;
            this.lblNote.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(130, 244);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(250, 20);
            this.txtNote.TabIndex = 15;
            // 
            // frmBankItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 292);
            this.Controls.Add(this.tsItem);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblEnglishName);
            this.Controls.Add(this.txtEnglishName);
            this.Controls.Add(this.lblBankAccountNumber);
            this.Controls.Add(this.txtBankAccountNumber);
            this.Controls.Add(this.lblBankIBAN);
            this.Controls.Add(this.txtBankIBAN);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lkpAccount);
            this.Controls.Add(this.chkIsVisaAccount);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtNote);
            this.Name = "frmBankItem";
            this.Text = "Bank";
            this.Load += new System.EventHandler(this.frmBankItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripItm tsItem;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblEnglishName;
        private DevExpress.XtraEditors.TextEdit txtEnglishName;
        private DevExpress.XtraEditors.LabelControl lblBankAccountNumber;
        private DevExpress.XtraEditors.TextEdit txtBankAccountNumber;
        private DevExpress.XtraEditors.LabelControl lblBankIBAN;
        private DevExpress.XtraEditors.TextEdit txtBankIBAN;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraEditors.LookUpEdit lkpAccount;
        private DevExpress.XtraEditors.CheckEdit chkIsVisaAccount;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.TextEdit txtNote;
    }
}
