namespace AccountsProj.Accounts
{
    partial class frmCustSuppItem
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
            this.lblKind = new DevExpress.XtraEditors.LabelControl();
            this.cmbKind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCellPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtCellPhone = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblTaxNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtTaxNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblCreditLimit = new DevExpress.XtraEditors.LabelControl();
            this.txtCreditLimit = new DevExpress.XtraEditors.TextEdit();
            this.lblCreditDays = new DevExpress.XtraEditors.LabelControl();
            this.txtCreditDays = new DevExpress.XtraEditors.TextEdit();
            this.chkIsActive = new DevExpress.XtraEditors.CheckEdit();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.lblNodeType = new DevExpress.XtraEditors.LabelControl();
            this.cmbNodeType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblParent = new DevExpress.XtraEditors.LabelControl();
            this.lkpParent = new DevExpress.XtraEditors.LookUpEdit();
            this.lblNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtNumber = new DevExpress.XtraEditors.TextEdit();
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
            // lblKind
            // 
            this.lblKind.Location = new System.Drawing.Point(12, 135);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(115, 20);
            this.lblKind.TabIndex = 7;
            this.lblKind.Text = "Kind";
            // 
            // cmbKind
            // 
            this.cmbKind.Location = new System.Drawing.Point(130, 132);
            this.cmbKind.Name = "cmbKind";
            this.cmbKind.Size = new System.Drawing.Size(250, 20);
            this.cmbKind.TabIndex = 8;
            // 
            // lblCellPhone
            // 
            this.lblCellPhone.Location = new System.Drawing.Point(12, 163);
            this.lblCellPhone.Name = "lblCellPhone";
            this.lblCellPhone.Size = new System.Drawing.Size(115, 20);
            this.lblCellPhone.TabIndex = 9;
            this.lblCellPhone.Text = "Cell Phone";
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.Location = new System.Drawing.Point(130, 160);
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Size = new System.Drawing.Size(250, 20);
            this.txtCellPhone.TabIndex = 10;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(12, 191);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(115, 20);
            this.lblEmail.TabIndex = 11;
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(130, 188);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(250, 20);
            this.txtEmail.TabIndex = 12;
            // 
            // lblTaxNumber
            // 
            this.lblTaxNumber.Location = new System.Drawing.Point(12, 219);
            this.lblTaxNumber.Name = "lblTaxNumber";
            this.lblTaxNumber.Size = new System.Drawing.Size(115, 20);
            this.lblTaxNumber.TabIndex = 13;
            this.lblTaxNumber.Text = "Tax Number";
            // 
            // txtTaxNumber
            // 
            this.txtTaxNumber.Location = new System.Drawing.Point(130, 216);
            this.txtTaxNumber.Name = "txtTaxNumber";
            this.txtTaxNumber.Size = new System.Drawing.Size(250, 20);
            this.txtTaxNumber.TabIndex = 14;
            // 
            // lblCreditLimit
            // 
            this.lblCreditLimit.Location = new System.Drawing.Point(12, 247);
            this.lblCreditLimit.Name = "lblCreditLimit";
            this.lblCreditLimit.Size = new System.Drawing.Size(115, 20);
            this.lblCreditLimit.TabIndex = 15;
            this.lblCreditLimit.Text = "Credit Limit";
            // 
            // txtCreditLimit
            // 
            this.txtCreditLimit.Location = new System.Drawing.Point(130, 244);
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.Size = new System.Drawing.Size(250, 20);
            this.txtCreditLimit.TabIndex = 16;
            // 
            // lblCreditDays
            // 
            this.lblCreditDays.Location = new System.Drawing.Point(12, 275);
            this.lblCreditDays.Name = "lblCreditDays";
            this.lblCreditDays.Size = new System.Drawing.Size(115, 20);
            this.lblCreditDays.TabIndex = 17;
            this.lblCreditDays.Text = "Credit Days";
            // 
            // txtCreditDays
            // 
            this.txtCreditDays.Location = new System.Drawing.Point(130, 272);
            this.txtCreditDays.Name = "txtCreditDays";
            this.txtCreditDays.Size = new System.Drawing.Size(250, 20);
            this.txtCreditDays.TabIndex = 18;
            // 
            // chkIsActive
            // 
            this.chkIsActive.Location = new System.Drawing.Point(130, 300);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new System.Drawing.Size(250, 20);
            this.chkIsActive.TabIndex = 19;
            this.chkIsActive.Text = "Active";
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(12, 331);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(115, 20);
            this.lblNote.TabIndex = 20;
            this.lblNote.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(130, 328);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(250, 20);
            this.txtNote.TabIndex = 21;
            // 
            // lblNodeType
            // 
            this.lblNodeType.Location = new System.Drawing.Point(12, 359);
            this.lblNodeType.Name = "lblNodeType";
            this.lblNodeType.Size = new System.Drawing.Size(115, 20);
            this.lblNodeType.TabIndex = 22;
            this.lblNodeType.Text = "Type";
            // 
            // cmbNodeType
            // 
            this.cmbNodeType.Location = new System.Drawing.Point(130, 356);
            this.cmbNodeType.Name = "cmbNodeType";
            this.cmbNodeType.Size = new System.Drawing.Size(250, 20);
            this.cmbNodeType.TabIndex = 23;
            // 
            // lblParent
            // 
            this.lblParent.Location = new System.Drawing.Point(12, 387);
            this.lblParent.Name = "lblParent";
            this.lblParent.Size = new System.Drawing.Size(115, 20);
            this.lblParent.TabIndex = 24;
            this.lblParent.Text = "Group";
            // 
            // lkpParent
            // 
            this.lkpParent.Location = new System.Drawing.Point(130, 384);
            this.lkpParent.Name = "lkpParent";
            this.lkpParent.Size = new System.Drawing.Size(250, 20);
            this.lkpParent.TabIndex = 25;
            this.lkpParent.EditValueChanged += new System.EventHandler(this.lkpParent_EditValueChanged);
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(12, 415);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(115, 20);
            this.lblNumber.TabIndex = 26;
            this.lblNumber.Text = "Number";
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(130, 412);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(250, 20);
            this.txtNumber.TabIndex = 27;
            // 
            // frmCustSuppItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 460);
            this.Controls.Add(this.tsItem);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblEnglishName);
            this.Controls.Add(this.txtEnglishName);
            this.Controls.Add(this.lblKind);
            this.Controls.Add(this.cmbKind);
            this.Controls.Add(this.lblCellPhone);
            this.Controls.Add(this.txtCellPhone);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblTaxNumber);
            this.Controls.Add(this.txtTaxNumber);
            this.Controls.Add(this.lblCreditLimit);
            this.Controls.Add(this.txtCreditLimit);
            this.Controls.Add(this.lblCreditDays);
            this.Controls.Add(this.txtCreditDays);
            this.Controls.Add(this.chkIsActive);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.lblNodeType);
            this.Controls.Add(this.cmbNodeType);
            this.Controls.Add(this.lblParent);
            this.Controls.Add(this.lkpParent);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.txtNumber);
            this.Name = "frmCustSuppItem";
            this.Text = "Customer / Supplier";
            this.Load += new System.EventHandler(this.frmCustSuppItem_Load);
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
        private DevExpress.XtraEditors.LabelControl lblKind;
        private DevExpress.XtraEditors.ComboBoxEdit cmbKind;
        private DevExpress.XtraEditors.LabelControl lblCellPhone;
        private DevExpress.XtraEditors.TextEdit txtCellPhone;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblTaxNumber;
        private DevExpress.XtraEditors.TextEdit txtTaxNumber;
        private DevExpress.XtraEditors.LabelControl lblCreditLimit;
        private DevExpress.XtraEditors.TextEdit txtCreditLimit;
        private DevExpress.XtraEditors.LabelControl lblCreditDays;
        private DevExpress.XtraEditors.TextEdit txtCreditDays;
        private DevExpress.XtraEditors.CheckEdit chkIsActive;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.TextEdit txtNote;
        private DevExpress.XtraEditors.LabelControl lblNodeType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbNodeType;
        private DevExpress.XtraEditors.LabelControl lblParent;
        private DevExpress.XtraEditors.LookUpEdit lkpParent;
        private DevExpress.XtraEditors.LabelControl lblNumber;
        private DevExpress.XtraEditors.TextEdit txtNumber;
    }
}
