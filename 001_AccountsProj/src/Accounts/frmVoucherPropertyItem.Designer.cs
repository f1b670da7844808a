namespace AccountsProj.Accounts
{
    partial class frmVoucherPropertyItem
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
            this.lblVoucherKind = new DevExpress.XtraEditors.LabelControl();
            this.cmbVoucherKind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblBookNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtBookNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblCurrency = new DevExpress.XtraEditors.LabelControl();
            this.lkpCurrency = new DevExpress.XtraEditors.LookUpEdit();
            this.lblAccountOpposite = new DevExpress.XtraEditors.LabelControl();
            this.lkpAccountOpposite = new DevExpress.XtraEditors.LookUpEdit();
            this.lblAccountDiscount = new DevExpress.XtraEditors.LabelControl();
            this.lkpAccountDiscount = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCostCenter = new DevExpress.XtraEditors.LabelControl();
            this.lkpCostCenter = new DevExpress.XtraEditors.LookUpEdit();
            this.chkIsPost = new DevExpress.XtraEditors.CheckEdit();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.lblVoucherDate = new DevExpress.XtraEditors.LabelControl();
            this.dtVoucherDate = new DevExpress.XtraEditors.DateEdit();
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
            // lblVoucherKind
            // 
            this.lblVoucherKind.Location = new System.Drawing.Point(12, 135);
            this.lblVoucherKind.Name = "lblVoucherKind";
            this.lblVoucherKind.Size = new System.Drawing.Size(115, 20);
            this.lblVoucherKind.TabIndex = 7;
            this.lblVoucherKind.Text = "Voucher Kind";
            // 
            // cmbVoucherKind
            // 
            this.cmbVoucherKind.Location = new System.Drawing.Point(130, 132);
            this.cmbVoucherKind.Name = "cmbVoucherKind";
            this.cmbVoucherKind.Size = new System.Drawing.Size(250, 20);
            this.cmbVoucherKind.TabIndex = 8;
            // 
            // lblBookNumber
            // 
            this.lblBookNumber.Location = new System.Drawing.Point(12, 163);
            this.lblBookNumber.Name = "lblBookNumber";
            this.lblBookNumber.Size = new System.Drawing.Size(115, 20);
            this.lblBookNumber.TabIndex = 9;
            this.lblBookNumber.Text = "Book Number";
            // 
            // txtBookNumber
            // 
            this.txtBookNumber.Location = new System.Drawing.Point(130, 160);
            this.txtBookNumber.Name = "txtBookNumber";
            this.txtBookNumber.Size = new System.Drawing.Size(250, 20);
            this.txtBookNumber.TabIndex = 10;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Location = new System.Drawing.Point(12, 191);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(115, 20);
            this.lblCurrency.TabIndex = 11;
            this.lblCurrency.Text = "Currency";
            // 
            // lkpCurrency
            // 
            this.lkpCurrency.Location = new System.Drawing.Point(130, 188);
            this.lkpCurrency.Name = "lkpCurrency";
            this.lkpCurrency.Size = new System.Drawing.Size(250, 20);
            this.lkpCurrency.TabIndex = 12;
            // 
            // lblAccountOpposite
            // 
            this.lblAccountOpposite.Location = new System.Drawing.Point(12, 219);
            this.lblAccountOpposite.Name = "lblAccountOpposite";
            this.lblAccountOpposite.Size = new System.Drawing.Size(115, 20);
            this.lblAccountOpposite.TabIndex = 13;
            this.lblAccountOpposite.Text = "Cash Account";
            // 
            // lkpAccountOpposite
            // 
            this.lkpAccountOpposite.Location = new System.Drawing.Point(130, 216);
            this.lkpAccountOpposite.Name = "lkpAccountOpposite";
            this.lkpAccountOpposite.Size = new System.Drawing.Size(250, 20);
            this.lkpAccountOpposite.TabIndex = 14;
            // 
            // lblAccountDiscount
            // 
            this.lblAccountDiscount.Location = new System.Drawing.Point(12, 247);
            this.lblAccountDiscount.Name = "lblAccountDiscount";
            this.lblAccountDiscount.Size = new System.Drawing.Size(115, 20);
            this.lblAccountDiscount.TabIndex = 15;
            this.lblAccountDiscount.Text = "Discount Account";
            // 
            // lkpAccountDiscount
            // 
            this.lkpAccountDiscount.Location = new System.Drawing.Point(130, 244);
            this.lkpAccountDiscount.Name = "lkpAccountDiscount";
            this.lkpAccountDiscount.Size = new System.Drawing.Size(250, 20);
            this.lkpAccountDiscount.TabIndex = 16;
            // 
            // lblCostCenter
            // 
            this.lblCostCenter.Location = new System.Drawing.Point(12, 275);
            this.lblCostCenter.Name = "lblCostCenter";
            this.lblCostCenter.Size = new System.Drawing.Size(115, 20);
            this.lblCostCenter.TabIndex = 17;
            this.lblCostCenter.Text = "Cost Center";
            // 
            // lkpCostCenter
            // 
            this.lkpCostCenter.Location = new System.Drawing.Point(130, 272);
            this.lkpCostCenter.Name = "lkpCostCenter";
            this.lkpCostCenter.Size = new System.Drawing.Size(250, 20);
            this.lkpCostCenter.TabIndex = 18;
            // 
            // chkIsPost
            // 
            this.chkIsPost.Location = new System.Drawing.Point(130, 300);
            this.chkIsPost.Name = "chkIsPost";
            this.chkIsPost.Size = new System.Drawing.Size(250, 20);
            this.chkIsPost.TabIndex = 19;
            this.chkIsPost.Text = "Post on Save";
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
            // lblVoucherDate
            // 
            this.lblVoucherDate.Location = new System.Drawing.Point(12, 359);
            this.lblVoucherDate.Name = "lblVoucherDate";
            this.lblVoucherDate.Size = new System.Drawing.Size(115, 20);
            this.lblVoucherDate.TabIndex = 22;
            this.lblVoucherDate.Text = "Voucher Date";
            // 
            // dtVoucherDate
            // 
            this.dtVoucherDate.Location = new System.Drawing.Point(130, 356);
            this.dtVoucherDate.Name = "dtVoucherDate";
            this.dtVoucherDate.Size = new System.Drawing.Size(250, 20);
            this.dtVoucherDate.TabIndex = 23;
            // 
            // frmVoucherPropertyItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 404);
            this.Controls.Add(this.tsItem);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblEnglishName);
            this.Controls.Add(this.txtEnglishName);
            this.Controls.Add(this.lblVoucherKind);
            this.Controls.Add(this.cmbVoucherKind);
            this.Controls.Add(this.lblBookNumber);
            this.Controls.Add(this.txtBookNumber);
            this.Controls.Add(this.lblCurrency);
            this.Controls.Add(this.lkpCurrency);
            this.Controls.Add(this.lblAccountOpposite);
            this.Controls.Add(this.lkpAccountOpposite);
            this.Controls.Add(this.lblAccountDiscount);
            this.Controls.Add(this.lkpAccountDiscount);
            this.Controls.Add(this.lblCostCenter);
            this.Controls.Add(this.lkpCostCenter);
            this.Controls.Add(this.chkIsPost);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.lblVoucherDate);
            this.Controls.Add(this.dtVoucherDate);
            this.Name = "frmVoucherPropertyItem";
            this.Text = "Voucher Type";
            this.Load += new System.EventHandler(this.frmVoucherPropertyItem_Load);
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
        private DevExpress.XtraEditors.LabelControl lblVoucherKind;
        private DevExpress.XtraEditors.ComboBoxEdit cmbVoucherKind;
        private DevExpress.XtraEditors.LabelControl lblBookNumber;
        private DevExpress.XtraEditors.TextEdit txtBookNumber;
        private DevExpress.XtraEditors.LabelControl lblCurrency;
        private DevExpress.XtraEditors.LookUpEdit lkpCurrency;
        private DevExpress.XtraEditors.LabelControl lblAccountOpposite;
        private DevExpress.XtraEditors.LookUpEdit lkpAccountOpposite;
        private DevExpress.XtraEditors.LabelControl lblAccountDiscount;
        private DevExpress.XtraEditors.LookUpEdit lkpAccountDiscount;
        private DevExpress.XtraEditors.LabelControl lblCostCenter;
        private DevExpress.XtraEditors.LookUpEdit lkpCostCenter;
        private DevExpress.XtraEditors.CheckEdit chkIsPost;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.TextEdit txtNote;
        private DevExpress.XtraEditors.LabelControl lblVoucherDate;
        private DevExpress.XtraEditors.DateEdit dtVoucherDate;
    }
}
