namespace AccountsProj.Accounts
{
    partial class frmVoucher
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
            this.lblVoucherProperty = new DevExpress.XtraEditors.LabelControl();
            this.lkpVoucherProperty = new DevExpress.XtraEditors.LookUpEdit();
            this.lblOppositeAccount = new DevExpress.XtraEditors.LabelControl();
            this.lkpOppositeAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDiscountAccount = new DevExpress.XtraEditors.LabelControl();
            this.lkpDiscountAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.lkpAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.lblAmount = new DevExpress.XtraEditors.LabelControl();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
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
            this.lblVoucherType = new DevExpress.XtraEditors.LabelControl();
            this.cbVoucherType = new WinControls.WinComboBox(this.components);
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
            // lblVoucherProperty
            // 
            this.lblVoucherProperty.Location = new System.Drawing.Point(580, 48);
            this.lblVoucherProperty.Name = "lblVoucherProperty";
            this.lblVoucherProperty.Size = new System.Drawing.Size(110, 20);
            this.lblVoucherProperty.TabIndex = 5;
            this.lblVoucherProperty.Text = "Voucher Type";
            // 
            // lkpVoucherProperty
            // 
            this.lkpVoucherProperty.Location = new System.Drawing.Point(690, 45);
            this.lkpVoucherProperty.Name = "lkpVoucherProperty";
            this.lkpVoucherProperty.Size = new System.Drawing.Size(190, 20);
            this.lkpVoucherProperty.TabIndex = 6;
            // 
            // lblOppositeAccount
            // 
            this.lblOppositeAccount.Location = new System.Drawing.Point(12, 76);
            this.lblOppositeAccount.Name = "lblOppositeAccount";
            this.lblOppositeAccount.Size = new System.Drawing.Size(110, 20);
            this.lblOppositeAccount.TabIndex = 7;
            this.lblOppositeAccount.Text = "Cash Account";
            // 
            // lkpOppositeAccount
            // 
            this.lkpOppositeAccount.Location = new System.Drawing.Point(125, 73);
            this.lkpOppositeAccount.Name = "lkpOppositeAccount";
            this.lkpOppositeAccount.Size = new System.Drawing.Size(250, 20);
            this.lkpOppositeAccount.TabIndex = 8;
            // 
            // lblDiscountAccount
            // 
            this.lblDiscountAccount.Location = new System.Drawing.Point(400, 76);
            this.lblDiscountAccount.Name = "lblDiscountAccount";
            this.lblDiscountAccount.Size = new System.Drawing.Size(110, 20);
            this.lblDiscountAccount.TabIndex = 9;
            this.lblDiscountAccount.Text = "Discount Account";
            // 
            // lkpDiscountAccount
            // 
            this.lkpDiscountAccount.Location = new System.Drawing.Point(510, 73);
            this.lkpDiscountAccount.Name = "lkpDiscountAccount";
            this.lkpDiscountAccount.Size = new System.Drawing.Size(250, 20);
            this.lkpDiscountAccount.TabIndex = 10;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(12, 104);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(110, 20);
            this.lblNote.TabIndex = 11;
            this.lblNote.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(125, 101);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(400, 20);
            this.txtNote.TabIndex = 12;
            // 
            // lblVoucherType
            // 
            this.lblVoucherType.Location = new System.Drawing.Point(540, 104);
            this.lblVoucherType.Name = "lblVoucherType";
            this.lblVoucherType.Size = new System.Drawing.Size(80, 20);
            this.lblVoucherType.Text = "Payment Type";
            // 
            // cbVoucherType
            // 
            this.cbVoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVoucherType.Location = new System.Drawing.Point(620, 101);
            this.cbVoucherType.Name = "cbVoucherType";
            this.cbVoucherType.Size = new System.Drawing.Size(140, 21);
            this.cbVoucherType.SelectedValueChanged += new System.EventHandler(this.cbVoucherType_SelectedValueChanged);
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(12, 140);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(80, 20);
            this.lblAccount.TabIndex = 13;
            this.lblAccount.Text = "Account";
            // 
            // lkpAccount
            // 
            this.lkpAccount.Location = new System.Drawing.Point(12, 158);
            this.lkpAccount.Name = "lkpAccount";
            this.lkpAccount.Size = new System.Drawing.Size(200, 20);
            this.lkpAccount.TabIndex = 14;
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(220, 140);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(80, 20);
            this.lblAmount.TabIndex = 15;
            this.lblAmount.Text = "Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(220, 158);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(90, 20);
            this.txtAmount.TabIndex = 16;
            // 
            // lblCustomerSupplier
            // 
            this.lblCustomerSupplier.Location = new System.Drawing.Point(318, 140);
            this.lblCustomerSupplier.Name = "lblCustomerSupplier";
            this.lblCustomerSupplier.Size = new System.Drawing.Size(110, 20);
            this.lblCustomerSupplier.TabIndex = 17;
            this.lblCustomerSupplier.Text = "Customer / Supplier";
            // 
            // lkpCustomerSupplier
            // 
            this.lkpCustomerSupplier.Location = new System.Drawing.Point(318, 158);
            this.lkpCustomerSupplier.Name = "lkpCustomerSupplier";
            this.lkpCustomerSupplier.Size = new System.Drawing.Size(160, 20);
            this.lkpCustomerSupplier.TabIndex = 18;
            // 
            // lblCostCenter
            // 
            this.lblCostCenter.Location = new System.Drawing.Point(486, 140);
            this.lblCostCenter.Name = "lblCostCenter";
            this.lblCostCenter.Size = new System.Drawing.Size(80, 20);
            this.lblCostCenter.TabIndex = 19;
            this.lblCostCenter.Text = "Cost Center";
            // 
            // lkpCostCenter
            // 
            this.lkpCostCenter.Location = new System.Drawing.Point(486, 158);
            this.lkpCostCenter.Name = "lkpCostCenter";
            this.lkpCostCenter.Size = new System.Drawing.Size(130, 20);
            this.lkpCostCenter.TabIndex = 20;
            // 
            // lblRowNote
            // 
            this.lblRowNote.Location = new System.Drawing.Point(624, 140);
            this.lblRowNote.Name = "lblRowNote";
            this.lblRowNote.Size = new System.Drawing.Size(80, 20);
            this.lblRowNote.TabIndex = 21;
            this.lblRowNote.Text = "Row Note";
            // 
            // txtRowNote
            // 
            this.txtRowNote.Location = new System.Drawing.Point(624, 158);
            this.txtRowNote.Name = "txtRowNote";
            this.txtRowNote.Size = new System.Drawing.Size(130, 20);
            this.txtRowNote.TabIndex = 22;
            // 
            // btnAddRow
            // 
            this.btnAddRow.Location = new System.Drawing.Point(762, 156);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(60, 24);
            this.btnAddRow.TabIndex = 23;
            this.btnAddRow.Text = "Add";
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // btnRemoveRow
            // 
            this.btnRemoveRow.Location = new System.Drawing.Point(826, 156);
            this.btnRemoveRow.Name = "btnRemoveRow";
            this.btnRemoveRow.Size = new System.Drawing.Size(60, 24);
            this.btnRemoveRow.TabIndex = 24;
            this.btnRemoveRow.Text = "Remove";
            this.btnRemoveRow.Click += new System.EventHandler(this.btnRemoveRow_Click);
            // 
            // gcVoucherItems
            // 
            this.gcVoucherItems.Location = new System.Drawing.Point(12, 190);
            this.gcVoucherItems.Name = "gcVoucherItems";
            this.gcVoucherItems.Size = new System.Drawing.Size(876, 370);
            this.gcVoucherItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcVoucherItems.TabIndex = 25;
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
            this.lblTotal.Size = new System.Drawing.Size(300, 20);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.TabIndex = 26;
            this.lblTotal.Text = "Total = 0";
            // 
            // frmVoucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 800);
            this.Controls.Add(this.tsVoucher);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblVoucherDate);
            this.Controls.Add(this.dtVoucherDate);
            this.Controls.Add(this.lblVoucherProperty);
            this.Controls.Add(this.lkpVoucherProperty);
            this.Controls.Add(this.lblOppositeAccount);
            this.Controls.Add(this.lkpOppositeAccount);
            this.Controls.Add(this.lblDiscountAccount);
            this.Controls.Add(this.lkpDiscountAccount);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lkpAccount);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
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
            this.Controls.Add(this.lblVoucherType);
            this.Controls.Add(this.cbVoucherType);
            this.Name = "frmVoucher";
            this.Text = "Voucher";
            this.Load += new System.EventHandler(this.frmVoucher_Load);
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
        private DevExpress.XtraEditors.LabelControl lblVoucherProperty;
        private DevExpress.XtraEditors.LookUpEdit lkpVoucherProperty;
        private DevExpress.XtraEditors.LabelControl lblOppositeAccount;
        private DevExpress.XtraEditors.LookUpEdit lkpOppositeAccount;
        private DevExpress.XtraEditors.LabelControl lblDiscountAccount;
        private DevExpress.XtraEditors.LookUpEdit lkpDiscountAccount;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.TextEdit txtNote;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraEditors.LookUpEdit lkpAccount;
        private DevExpress.XtraEditors.LabelControl lblAmount;
        private DevExpress.XtraEditors.TextEdit txtAmount;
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
        private DevExpress.XtraEditors.LabelControl lblVoucherType;
        private WinControls.WinComboBox cbVoucherType;
    }
}
