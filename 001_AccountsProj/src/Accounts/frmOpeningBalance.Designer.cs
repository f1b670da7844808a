namespace AccountsProj.Accounts
{
    partial class frmOpeningBalance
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
            this.tsVoucher = new WinControls.WinToolStripItm(this.components);
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.lblVoucherDate = new DevExpress.XtraEditors.LabelControl();
            this.dtVoucherDate = new DevExpress.XtraEditors.DateEdit();
            this.lblFinancialYear = new DevExpress.XtraEditors.LabelControl();
            this.lkpFinancialYear = new DevExpress.XtraEditors.LookUpEdit();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.lkpAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDebit = new DevExpress.XtraEditors.LabelControl();
            this.txtDebit = new DevExpress.XtraEditors.TextEdit();
            this.lblCredit = new DevExpress.XtraEditors.LabelControl();
            this.txtCredit = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerSupplier = new DevExpress.XtraEditors.LabelControl();
            this.lkpCustomerSupplier = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCostCenter = new DevExpress.XtraEditors.LabelControl();
            this.lkpCostCenter = new DevExpress.XtraEditors.LookUpEdit();
            this.lblRowNote = new DevExpress.XtraEditors.LabelControl();
            this.txtRowNote = new DevExpress.XtraEditors.TextEdit();
            this.btnAddRow = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveRow = new DevExpress.XtraEditors.SimpleButton();
            this.gcVoucherItems = new DevExpress.XtraGrid.GridControl();
            this.gvVoucherItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherItems)).BeginInit();
            this.SuspendLayout();
            // 
            // tsVoucher
            // 
            this.tsVoucher.Location = new System.Drawing.Point(0, 0);
            this.tsVoucher.Name = "tsVoucher";
            this.tsVoucher.Size = new System.Drawing.Size(900, 38);
            this.tsVoucher.TabIndex = 0;
            this.tsVoucher.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsVoucher_ItemClicked);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(12, 48);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(110, 20);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "Number";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(125, 45);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(150, 20);
            this.txtCode.TabIndex = 2;
            this.txtCode.Properties.ReadOnly = true;
            // 
            // lblVoucherDate
            // 
            this.lblVoucherDate.Location = new System.Drawing.Point(300, 48);
            this.lblVoucherDate.Name = "lblVoucherDate";
            this.lblVoucherDate.Size = new System.Drawing.Size(110, 20);
            this.lblVoucherDate.TabIndex = 3;
            this.lblVoucherDate.Text = "Date";
            // 
            // dtVoucherDate
            // 
            this.dtVoucherDate.Location = new System.Drawing.Point(410, 45);
            this.dtVoucherDate.Name = "dtVoucherDate";
            this.dtVoucherDate.Size = new System.Drawing.Size(150, 20);
            this.dtVoucherDate.TabIndex = 4;
            // 
            // lblFinancialYear
            // 
            this.lblFinancialYear.Location = new System.Drawing.Point(580, 48);
            this.lblFinancialYear.Name = "lblFinancialYear";
            this.lblFinancialYear.Size = new System.Drawing.Size(110, 20);
            this.lblFinancialYear.TabIndex = 5;
            this.lblFinancialYear.Text = "Financial Year";
            // 
            // lkpFinancialYear
            // 
            this.lkpFinancialYear.Location = new System.Drawing.Point(690, 45);
            this.lkpFinancialYear.Name = "lkpFinancialYear";
            this.lkpFinancialYear.Size = new System.Drawing.Size(190, 20);
            this.lkpFinancialYear.TabIndex = 6;
            this.lkpFinancialYear.EditValueChanged += new System.EventHandler(this.lkpFinancialYear_EditValueChanged);
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(12, 76);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(110, 20);
            this.lblNote.TabIndex = 7;
            this.lblNote.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(125, 73);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(755, 20);
            this.txtNote.TabIndex = 8;
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(12, 110);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(80, 20);
            this.lblAccount.TabIndex = 9;
            this.lblAccount.Text = "Account";
            // 
            // lkpAccount
            // 
            this.lkpAccount.Location = new System.Drawing.Point(12, 128);
            this.lkpAccount.Name = "lkpAccount";
            this.lkpAccount.Size = new System.Drawing.Size(190, 20);
            this.lkpAccount.TabIndex = 10;
            // 
            // lblDebit
            // 
            this.lblDebit.Location = new System.Drawing.Point(208, 110);
            this.lblDebit.Name = "lblDebit";
            this.lblDebit.Size = new System.Drawing.Size(70, 20);
            this.lblDebit.TabIndex = 11;
            this.lblDebit.Text = "Debit";
            // 
            // txtDebit
            // 
            this.txtDebit.Location = new System.Drawing.Point(208, 128);
            this.txtDebit.Name = "txtDebit";
            this.txtDebit.Size = new System.Drawing.Size(75, 20);
            this.txtDebit.TabIndex = 12;
            // 
            // lblCredit
            // 
            this.lblCredit.Location = new System.Drawing.Point(289, 110);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new System.Drawing.Size(70, 20);
            this.lblCredit.TabIndex = 13;
            this.lblCredit.Text = "Credit";
            // 
            // txtCredit
            // 
            this.txtCredit.Location = new System.Drawing.Point(289, 128);
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.Size = new System.Drawing.Size(75, 20);
            this.txtCredit.TabIndex = 14;
            // 
            // lblCustomerSupplier
            // 
            this.lblCustomerSupplier.Location = new System.Drawing.Point(370, 110);
            this.lblCustomerSupplier.Name = "lblCustomerSupplier";
            this.lblCustomerSupplier.Size = new System.Drawing.Size(110, 20);
            this.lblCustomerSupplier.TabIndex = 15;
            this.lblCustomerSupplier.Text = "Customer / Supplier";
            // 
            // lkpCustomerSupplier
            // 
            this.lkpCustomerSupplier.Location = new System.Drawing.Point(370, 128);
            this.lkpCustomerSupplier.Name = "lkpCustomerSupplier";
            this.lkpCustomerSupplier.Size = new System.Drawing.Size(140, 20);
            this.lkpCustomerSupplier.TabIndex = 16;
            // 
            // lblCostCenter
            // 
            this.lblCostCenter.Location = new System.Drawing.Point(516, 110);
            this.lblCostCenter.Name = "lblCostCenter";
            this.lblCostCenter.Size = new System.Drawing.Size(80, 20);
            this.lblCostCenter.TabIndex = 17;
            this.lblCostCenter.Text = "Cost Center";
            // 
            // lkpCostCenter
            // 
            this.lkpCostCenter.Location = new System.Drawing.Point(516, 128);
            this.lkpCostCenter.Name = "lkpCostCenter";
            this.lkpCostCenter.Size = new System.Drawing.Size(110, 20);
            this.lkpCostCenter.TabIndex = 18;
            // 
            // lblRowNote
            // 
            this.lblRowNote.Location = new System.Drawing.Point(632, 110);
            this.lblRowNote.Name = "lblRowNote";
            this.lblRowNote.Size = new System.Drawing.Size(80, 20);
            this.lblRowNote.TabIndex = 19;
            this.lblRowNote.Text = "Row Note";
            // 
            // txtRowNote
            // 
            this.txtRowNote.Location = new System.Drawing.Point(632, 128);
            this.txtRowNote.Name = "txtRowNote";
            this.txtRowNote.Size = new System.Drawing.Size(120, 20);
            this.txtRowNote.TabIndex = 20;
            // 
            // btnAddRow
            // 
            this.btnAddRow.Location = new System.Drawing.Point(758, 126);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(60, 24);
            this.btnAddRow.TabIndex = 21;
            this.btnAddRow.Text = "Add";
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // btnRemoveRow
            // 
            this.btnRemoveRow.Location = new System.Drawing.Point(822, 126);
            this.btnRemoveRow.Name = "btnRemoveRow";
            this.btnRemoveRow.Size = new System.Drawing.Size(66, 24);
            this.btnRemoveRow.TabIndex = 22;
            this.btnRemoveRow.Text = "Remove";
            this.btnRemoveRow.Click += new System.EventHandler(this.btnRemoveRow_Click);
            // 
            // gcVoucherItems
            // 
            this.gcVoucherItems.Location = new System.Drawing.Point(12, 160);
            this.gcVoucherItems.Name = "gcVoucherItems";
            this.gcVoucherItems.Size = new System.Drawing.Size(876, 400);
            this.gcVoucherItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcVoucherItems.TabIndex = 23;
            this.gcVoucherItems.MainView = this.gvVoucherItems;
            this.gcVoucherItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVoucherItems});
            // 
            // gvVoucherItems
            // 
            this.gvVoucherItems.GridControl = this.gcVoucherItems;
            this.gvVoucherItems.Name = "gvVoucherItems";
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 570);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(400, 20);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.TabIndex = 24;
            this.lblTotal.Text = "";
            // 
            // frmOpeningBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tsVoucher);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblVoucherDate);
            this.Controls.Add(this.dtVoucherDate);
            this.Controls.Add(this.lblFinancialYear);
            this.Controls.Add(this.lkpFinancialYear);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lkpAccount);
            this.Controls.Add(this.lblDebit);
            this.Controls.Add(this.txtDebit);
            this.Controls.Add(this.lblCredit);
            this.Controls.Add(this.txtCredit);
            this.Controls.Add(this.lblCustomerSupplier);
            this.Controls.Add(this.lkpCustomerSupplier);
            this.Controls.Add(this.lblCostCenter);
            this.Controls.Add(this.lkpCostCenter);
            this.Controls.Add(this.lblRowNote);
            this.Controls.Add(this.txtRowNote);
            this.Controls.Add(this.btnAddRow);
            this.Controls.Add(this.btnRemoveRow);
            this.Controls.Add(this.gcVoucherItems);
            this.Controls.Add(this.lblTotal);
            this.Name = "frmOpeningBalance";
            this.Text = "Opening Balance";
            this.Load += new System.EventHandler(this.frmOpeningBalance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripItm tsVoucher;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl lblVoucherDate;
        private DevExpress.XtraEditors.DateEdit dtVoucherDate;
        private DevExpress.XtraEditors.LabelControl lblFinancialYear;
        private DevExpress.XtraEditors.LookUpEdit lkpFinancialYear;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.TextEdit txtNote;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraEditors.LookUpEdit lkpAccount;
        private DevExpress.XtraEditors.LabelControl lblDebit;
        private DevExpress.XtraEditors.TextEdit txtDebit;
        private DevExpress.XtraEditors.LabelControl lblCredit;
        private DevExpress.XtraEditors.TextEdit txtCredit;
        private DevExpress.XtraEditors.LabelControl lblCustomerSupplier;
        private DevExpress.XtraEditors.LookUpEdit lkpCustomerSupplier;
        private DevExpress.XtraEditors.LabelControl lblCostCenter;
        private DevExpress.XtraEditors.LookUpEdit lkpCostCenter;
        private DevExpress.XtraEditors.LabelControl lblRowNote;
        private DevExpress.XtraEditors.TextEdit txtRowNote;
        private DevExpress.XtraEditors.SimpleButton btnAddRow;
        private DevExpress.XtraEditors.SimpleButton btnRemoveRow;
        private DevExpress.XtraGrid.GridControl gcVoucherItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVoucherItems;
        private DevExpress.XtraEditors.LabelControl lblTotal;
    }
}
