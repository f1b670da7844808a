/*
 * Designer-built layout for the manufacturing screen. A header panel of entry fields sits on top,
 * the purchase and sale grids sit side by side, and the account and total panels sit beneath them,
 * with a status strip at the bottom, all inside one layout control. It also wires the toolbar,
 * grid, selection-box and form events to the handlers in the other part of the class.
 */
using System.Diagnostics.CodeAnalysis;

namespace AccountsProj.Store.Manufacturing
{
    partial class frmManufacturingInvoice
    {
        /// <summary>
        /// Container that the editors created with it are added to, so that Dispose releases them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The container is disposed only when disposing is true, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        [SuppressMessage("ReSharper", "StringLiteralTypo")]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.tsManufacturingInvoice = new WinControls.WinToolStripItm(components);
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.gFooterInfo = new DevExpress.XtraEditors.PanelControl();
            this.cbIsDiscountInclusiveTax = new WinControls.WinCheckBox();
            this.tbInvoiceTaxTotal = new WinControls.WinTextBox(components);
            this.tbInvoiceTotalNet = new WinControls.WinTextBox(components);
            this.tbInvoiceDiscount = new WinControls.WinTextBox(components);
            this.tbInvoiceTotalGross = new WinControls.WinTextBox(components);
            this.gAccounts = new DevExpress.XtraEditors.PanelControl();
            this.cbContractingVat = new WinControls.WinLookUpEdit();
            this.stbContractingAdvanceAccount = new WinControls.WinSelectionTextbox();
            this.stbContractingRetentionAccount = new WinControls.WinSelectionTextbox();
            this.stbDiscountAcc = new WinControls.WinSelectionTextbox();
            this.stbAccountCredit = new WinControls.WinSelectionTextbox();
            this.stbAccountDebit = new WinControls.WinSelectionTextbox();
            this.gcSaleInvoice = new DevExpress.XtraGrid.GridControl();
            this.gvSaleInvoice = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPurchaseInvoice = new DevExpress.XtraGrid.GridControl();
            this.gvPurchaseInvoice = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cbStore = new WinControls.WinLookUpEdit();
            this.stbShippingAddress = new WinControls.WinSelectionTextbox();
            this.dtDueDate = new WinControls.WinDateTime(components);
            this.stbRepresentative = new WinControls.WinSelectionTextbox();
            this.tbInvoiceCode = new WinControls.WinTextBox(components);
            this.stbBranch = new WinControls.WinSelectionTextbox();
            this.tbBookNumber = new WinControls.WinTextBox(components);
            this.stbCostCenter = new WinControls.WinSelectionTextbox();
            this.tbSpecialNumber = new WinControls.WinTextBox(components);
            this.stbCustomer = new WinControls.WinSelectionTextbox();
            this.tbCurrencyEquivalent = new WinControls.WinTextBox(components);
            this.stbFollowUp = new WinControls.WinSelectionTextbox();
            this.tbDocument = new WinControls.WinTextBox(components);
            this.cbType = new WinControls.WinComboBox();
            this.tbNote = new WinControls.WinTextBox(components);
            this.cbCurrency = new WinControls.WinComboBox();
            this.dtInvoiceDate = new WinControls.WinDateTime(components);
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ssManufacturingInvoice = new System.Windows.Forms.StatusStrip();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gFooterInfo)).BeginInit();
            this.gFooterInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gAccounts)).BeginInit();
            this.gAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbContractingVat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSaleInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSaleInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPurchaseInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPurchaseInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // tsManufacturingInvoice
            // 
            this.tsManufacturingInvoice.Location = new System.Drawing.Point(0, 0);
            this.tsManufacturingInvoice.Name = "tsManufacturingInvoice";
            this.tsManufacturingInvoice.Size = new System.Drawing.Size(1084, 38);
            this.tsManufacturingInvoice.TabIndex = 0;
            this.tsManufacturingInvoice.tb_KeyDown = null;
            this.tsManufacturingInvoice.Text = "winToolStripItm1";
            this.tsManufacturingInvoice.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsManufacturingInvoice_ItemClicked);
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.ssManufacturingInvoice);
            this.layoutControlMain.Controls.Add(this.gFooterInfo);
            this.layoutControlMain.Controls.Add(this.gAccounts);
            this.layoutControlMain.Controls.Add(this.gcSaleInvoice);
            this.layoutControlMain.Controls.Add(this.gcPurchaseInvoice);
            this.layoutControlMain.Controls.Add(this.panelControl1);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 38);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.Root;
            this.layoutControlMain.Size = new System.Drawing.Size(1084, 623);
            this.layoutControlMain.TabIndex = 1;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // gFooterInfo
            // 
            this.gFooterInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gFooterInfo.Controls.Add(this.cbIsDiscountInclusiveTax);
            this.gFooterInfo.Controls.Add(this.tbInvoiceTaxTotal);
            this.gFooterInfo.Controls.Add(this.tbInvoiceTotalNet);
            this.gFooterInfo.Controls.Add(this.tbInvoiceDiscount);
            this.gFooterInfo.Controls.Add(this.tbInvoiceTotalGross);
            this.gFooterInfo.Location = new System.Drawing.Point(544, 453);
            this.gFooterInfo.Name = "gFooterInfo";
            this.gFooterInfo.Size = new System.Drawing.Size(538, 143);
            this.gFooterInfo.TabIndex = 475;
            // 
            // cbIsDiscountInclusiveTax
            // 
            this.cbIsDiscountInclusiveTax.AutoSize = true;
            this.cbIsDiscountInclusiveTax.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsDiscountInclusiveTax.IsLabelTop = false;
            this.cbIsDiscountInclusiveTax.Label = "Inclusive Tax";
            this.cbIsDiscountInclusiveTax.LabelArabic = "شامل الضريبه";
            this.cbIsDiscountInclusiveTax.Location = new System.Drawing.Point(74, 36);
            this.cbIsDiscountInclusiveTax.Name = "cbIsDiscountInclusiveTax";
            this.cbIsDiscountInclusiveTax.Size = new System.Drawing.Size(15, 14);
            this.cbIsDiscountInclusiveTax.TabIndex = 315;
            this.cbIsDiscountInclusiveTax.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsDiscountInclusiveTax.UseVisualStyleBackColor = true;
            // 
            // tbInvoiceTaxTotal
            // 
            this.tbInvoiceTaxTotal.DecmailRound = 2;
            this.tbInvoiceTaxTotal.DelayedTextChangedTimeout = 0;
            this.tbInvoiceTaxTotal.IsDecmailRound = false;
            this.tbInvoiceTaxTotal.Label = "Tax Total";
            this.tbInvoiceTaxTotal.LabelArabic = "إجمالي الضريبة";
            this.tbInvoiceTaxTotal.Location = new System.Drawing.Point(166, 56);
            this.tbInvoiceTaxTotal.Multiline = true;
            this.tbInvoiceTaxTotal.Name = "tbInvoiceTaxTotal";
            this.tbInvoiceTaxTotal.ReadOnly = true;
            this.tbInvoiceTaxTotal.Size = new System.Drawing.Size(129, 20);
            this.tbInvoiceTaxTotal.TabIndex = 4;
            // 
            // tbInvoiceTotalNet
            // 
            this.tbInvoiceTotalNet.DecmailRound = 2;
            this.tbInvoiceTotalNet.DelayedTextChangedTimeout = 0;
            this.tbInvoiceTotalNet.IsDecmailRound = false;
            this.tbInvoiceTotalNet.Label = "Total Net";
            this.tbInvoiceTotalNet.LabelArabic = "الصافي";
            this.tbInvoiceTotalNet.Location = new System.Drawing.Point(166, 80);
            this.tbInvoiceTotalNet.Name = "tbInvoiceTotalNet";
            this.tbInvoiceTotalNet.ReadOnly = true;
            this.tbInvoiceTotalNet.Size = new System.Drawing.Size(129, 21);
            this.tbInvoiceTotalNet.TabIndex = 4;
            // 
            // tbInvoiceDiscount
            // 
            this.tbInvoiceDiscount.DecmailRound = 2;
            this.tbInvoiceDiscount.DelayedTextChangedTimeout = 0;
            this.tbInvoiceDiscount.IsDecmailRound = false;
            this.tbInvoiceDiscount.Label = "Discount";
            this.tbInvoiceDiscount.LabelArabic = "الخصم";
            this.tbInvoiceDiscount.Location = new System.Drawing.Point(166, 31);
            this.tbInvoiceDiscount.Name = "tbInvoiceDiscount";
            this.tbInvoiceDiscount.Size = new System.Drawing.Size(129, 21);
            this.tbInvoiceDiscount.TabIndex = 4;
            // 
            // tbInvoiceTotalGross
            // 
            this.tbInvoiceTotalGross.DecmailRound = 2;
            this.tbInvoiceTotalGross.DelayedTextChangedTimeout = 0;
            this.tbInvoiceTotalGross.IsDecmailRound = false;
            this.tbInvoiceTotalGross.Label = "Total Gross";
            this.tbInvoiceTotalGross.LabelArabic = "اجمالي المبلغ";
            this.tbInvoiceTotalGross.Location = new System.Drawing.Point(166, 6);
            this.tbInvoiceTotalGross.Name = "tbInvoiceTotalGross";
            this.tbInvoiceTotalGross.ReadOnly = true;
            this.tbInvoiceTotalGross.Size = new System.Drawing.Size(129, 21);
            this.tbInvoiceTotalGross.TabIndex = 4;
            // 
            // gAccounts
            // 
            this.gAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gAccounts.Controls.Add(this.cbContractingVat);
            this.gAccounts.Controls.Add(this.stbContractingAdvanceAccount);
            this.gAccounts.Controls.Add(this.stbContractingRetentionAccount);
            this.gAccounts.Controls.Add(this.stbDiscountAcc);
            this.gAccounts.Controls.Add(this.stbAccountCredit);
            this.gAccounts.Controls.Add(this.stbAccountDebit);
            this.gAccounts.Location = new System.Drawing.Point(2, 453);
            this.gAccounts.Name = "gAccounts";
            this.gAccounts.Size = new System.Drawing.Size(538, 143);
            this.gAccounts.TabIndex = 23;
            // 
            // cbContractingVat
            // 
            this.cbContractingVat.IsFinancialYear = false;
            this.cbContractingVat.IsTaxPeriod = false;
            this.cbContractingVat.Label = "Vat";
            this.cbContractingVat.LabelArabic = "الضريبة";
            this.cbContractingVat.Location = new System.Drawing.Point(77, 124);
            this.cbContractingVat.Name = "cbContractingVat";
            this.cbContractingVat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cbContractingVat.ShowUnselectedItem = true;
            this.cbContractingVat.Size = new System.Drawing.Size(145, 20);
            this.cbContractingVat.TabIndex = 464;
            this.cbContractingVat.Visible = false;
            // 
            // stbContractingAdvanceAccount
            // 
            this.stbContractingAdvanceAccount.DecmailRound = 2;
            this.stbContractingAdvanceAccount.DelayedTextChangedTimeout = 0;
            this.stbContractingAdvanceAccount.IsDecmailRound = false;
            this.stbContractingAdvanceAccount.Label = "Advance";
            this.stbContractingAdvanceAccount.LabelArabic = "دفعه مقدمه";
            this.stbContractingAdvanceAccount.Location = new System.Drawing.Point(77, 99);
            this.stbContractingAdvanceAccount.Name = "stbContractingAdvanceAccount";
            this.stbContractingAdvanceAccount.Size = new System.Drawing.Size(145, 21);
            this.stbContractingAdvanceAccount.TabIndex = 0;
            this.stbContractingAdvanceAccount.SelectClick += new System.EventHandler(this.stbContractingAdvanceAccount_SelectClick);
            // 
            // stbContractingRetentionAccount
            // 
            this.stbContractingRetentionAccount.DecmailRound = 2;
            this.stbContractingRetentionAccount.DelayedTextChangedTimeout = 0;
            this.stbContractingRetentionAccount.IsDecmailRound = false;
            this.stbContractingRetentionAccount.Label = "Retention";
            this.stbContractingRetentionAccount.LabelArabic = "المحتجزات";
            this.stbContractingRetentionAccount.Location = new System.Drawing.Point(77, 75);
            this.stbContractingRetentionAccount.Name = "stbContractingRetentionAccount";
            this.stbContractingRetentionAccount.Size = new System.Drawing.Size(145, 21);
            this.stbContractingRetentionAccount.TabIndex = 0;
            this.stbContractingRetentionAccount.SelectClick += new System.EventHandler(this.stbContractingRetentionAccount_SelectClick);
            // 
            // stbDiscountAcc
            // 
            this.stbDiscountAcc.DecmailRound = 2;
            this.stbDiscountAcc.DelayedTextChangedTimeout = 0;
            this.stbDiscountAcc.IsDecmailRound = false;
            this.stbDiscountAcc.Label = "Discount Acc.";
            this.stbDiscountAcc.LabelArabic = "حساب الخصم";
            this.stbDiscountAcc.Location = new System.Drawing.Point(77, 51);
            this.stbDiscountAcc.Name = "stbDiscountAcc";
            this.stbDiscountAcc.Size = new System.Drawing.Size(145, 21);
            this.stbDiscountAcc.TabIndex = 0;
            this.stbDiscountAcc.SelectClick += new System.EventHandler(this.stbDiscountAcc_SelectClick);
            // 
            // stbAccountCredit
            // 
            this.stbAccountCredit.DecmailRound = 2;
            this.stbAccountCredit.DelayedTextChangedTimeout = 0;
            this.stbAccountCredit.IsDecmailRound = false;
            this.stbAccountCredit.Label = "Credit";
            this.stbAccountCredit.LabelArabic = "دائن";
            this.stbAccountCredit.Location = new System.Drawing.Point(77, 27);
            this.stbAccountCredit.Name = "stbAccountCredit";
            this.stbAccountCredit.Size = new System.Drawing.Size(145, 21);
            this.stbAccountCredit.TabIndex = 0;
            this.stbAccountCredit.SelectClick += new System.EventHandler(this.stbAccountCredit_SelectClick);
            // 
            // stbAccountDebit
            // 
            this.stbAccountDebit.DecmailRound = 2;
            this.stbAccountDebit.DelayedTextChangedTimeout = 0;
            this.stbAccountDebit.IsDecmailRound = false;
            this.stbAccountDebit.Label = "Debit";
            this.stbAccountDebit.LabelArabic = "مدين";
            this.stbAccountDebit.Location = new System.Drawing.Point(77, 3);
            this.stbAccountDebit.Name = "stbAccountDebit";
            this.stbAccountDebit.Size = new System.Drawing.Size(145, 21);
            this.stbAccountDebit.TabIndex = 0;
            this.stbAccountDebit.SelectClick += new System.EventHandler(this.stbAccountDebit_SelectClick);
            // 
            // gcSaleInvoice
            // 
            this.gcSaleInvoice.Location = new System.Drawing.Point(544, 165);
            this.gcSaleInvoice.MainView = this.gvSaleInvoice;
            this.gcSaleInvoice.Name = "gcSaleInvoice";
            this.gcSaleInvoice.Size = new System.Drawing.Size(538, 284);
            this.gcSaleInvoice.TabIndex = 19;
            this.gcSaleInvoice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSaleInvoice});
            // 
            // gvSaleInvoice
            // 
            this.gvSaleInvoice.GridControl = this.gcSaleInvoice;
            this.gvSaleInvoice.Name = "gvSaleInvoice";
            this.gvSaleInvoice.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvSaleInvoice_RowCellStyle);
            this.gvSaleInvoice.ShownEditor += new System.EventHandler(this.gvPurchaseInvoice_ShownEditor);
            this.gvSaleInvoice.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvSaleInvoice_CellValueChanged);
            this.gvSaleInvoice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvPurchaseInvoice_KeyDown);
            // 
            // gcPurchaseInvoice
            // 
            this.gcPurchaseInvoice.Location = new System.Drawing.Point(2, 165);
            this.gcPurchaseInvoice.MainView = this.gvPurchaseInvoice;
            this.gcPurchaseInvoice.Name = "gcPurchaseInvoice";
            this.gcPurchaseInvoice.Size = new System.Drawing.Size(538, 284);
            this.gcPurchaseInvoice.TabIndex = 18;
            this.gcPurchaseInvoice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPurchaseInvoice});
            // 
            // gvPurchaseInvoice
            // 
            this.gvPurchaseInvoice.GridControl = this.gcPurchaseInvoice;
            this.gvPurchaseInvoice.Name = "gvPurchaseInvoice";
            this.gvPurchaseInvoice.ShownEditor += new System.EventHandler(this.gvPurchaseInvoice_ShownEditor);
            this.gvPurchaseInvoice.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPurchaseInvoice_FocusedRowChanged);
            this.gvPurchaseInvoice.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPurchaseInvoice_CellValueChanged);
            this.gvPurchaseInvoice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvPurchaseInvoice_KeyDown);
            this.gvPurchaseInvoice.Click += new System.EventHandler(this.gvPurchaseInvoice_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.cbStore);
            this.panelControl1.Controls.Add(this.stbShippingAddress);
            this.panelControl1.Controls.Add(this.dtDueDate);
            this.panelControl1.Controls.Add(this.stbRepresentative);
            this.panelControl1.Controls.Add(this.tbInvoiceCode);
            this.panelControl1.Controls.Add(this.stbBranch);
            this.panelControl1.Controls.Add(this.tbBookNumber);
            this.panelControl1.Controls.Add(this.stbCostCenter);
            this.panelControl1.Controls.Add(this.tbSpecialNumber);
            this.panelControl1.Controls.Add(this.stbCustomer);
            this.panelControl1.Controls.Add(this.tbCurrencyEquivalent);
            this.panelControl1.Controls.Add(this.stbFollowUp);
            this.panelControl1.Controls.Add(this.tbDocument);
            this.panelControl1.Controls.Add(this.cbType);
            this.panelControl1.Controls.Add(this.tbNote);
            this.panelControl1.Controls.Add(this.cbCurrency);
            this.panelControl1.Controls.Add(this.dtInvoiceDate);
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1080, 159);
            this.panelControl1.TabIndex = 17;
            // 
            // cbStore
            // 
            this.cbStore.IsFinancialYear = false;
            this.cbStore.IsTaxPeriod = false;
            this.cbStore.Label = "Store";
            this.cbStore.LabelArabic = "المستودع";
            this.cbStore.Location = new System.Drawing.Point(394, 130);
            this.cbStore.Name = "cbStore";
            this.cbStore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cbStore.ShowUnselectedItem = true;
            this.cbStore.Size = new System.Drawing.Size(147, 20);
            this.cbStore.TabIndex = 158;
            this.cbStore.EditValueChanged += new System.EventHandler(this.cbStore_EditValueChanged);
            // 
            // stbShippingAddress
            // 
            this.stbShippingAddress.DecmailRound = 2;
            this.stbShippingAddress.DelayedTextChangedTimeout = 0;
            this.stbShippingAddress.IsDecmailRound = false;
            this.stbShippingAddress.Label = "Shipp Address";
            this.stbShippingAddress.LabelArabic = "عنوان الشحن";
            this.stbShippingAddress.Location = new System.Drawing.Point(699, 107);
            this.stbShippingAddress.Name = "stbShippingAddress";
            this.stbShippingAddress.Size = new System.Drawing.Size(147, 21);
            this.stbShippingAddress.TabIndex = 134;
            this.stbShippingAddress.SelectClick += new System.EventHandler(this.stbShippingAddress_SelectClick);
            // 
            // dtDueDate
            // 
            this.dtDueDate.CustomFormat = "dd/MM/yyyy";
            this.dtDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDueDate.IsNull = false;
            this.dtDueDate.Label = "DueDate";
            this.dtDueDate.LabelArabic = "تاريخ الاستحقاق";
            this.dtDueDate.Location = new System.Drawing.Point(699, 81);
            this.dtDueDate.Name = "dtDueDate";
            this.dtDueDate.Size = new System.Drawing.Size(147, 21);
            this.dtDueDate.TabIndex = 8;
            // 
            // stbRepresentative
            // 
            this.stbRepresentative.DecmailRound = 2;
            this.stbRepresentative.DelayedTextChangedTimeout = 0;
            this.stbRepresentative.IsDecmailRound = false;
            this.stbRepresentative.Label = "Rep";
            this.stbRepresentative.LabelArabic = "مندوب";
            this.stbRepresentative.Location = new System.Drawing.Point(699, 130);
            this.stbRepresentative.Name = "stbRepresentative";
            this.stbRepresentative.Size = new System.Drawing.Size(147, 21);
            this.stbRepresentative.TabIndex = 134;
            this.stbRepresentative.SelectClick += new System.EventHandler(this.stbRepresentative_SelectClick);
            // 
            // tbInvoiceCode
            // 
            this.tbInvoiceCode.DecmailRound = 2;
            this.tbInvoiceCode.DelayedTextChangedTimeout = 0;
            this.tbInvoiceCode.IsDecmailRound = false;
            this.tbInvoiceCode.Label = "Code";
            this.tbInvoiceCode.LabelArabic = "كود";
            this.tbInvoiceCode.Location = new System.Drawing.Point(86, 3);
            this.tbInvoiceCode.Name = "tbInvoiceCode";
            this.tbInvoiceCode.Size = new System.Drawing.Size(147, 21);
            this.tbInvoiceCode.TabIndex = 3;
            // 
            // stbBranch
            // 
            this.stbBranch.DecmailRound = 2;
            this.stbBranch.DelayedTextChangedTimeout = 0;
            this.stbBranch.IsDecmailRound = false;
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(394, 107);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Size = new System.Drawing.Size(147, 21);
            this.stbBranch.TabIndex = 134;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // tbBookNumber
            // 
            this.tbBookNumber.DecmailRound = 2;
            this.tbBookNumber.DelayedTextChangedTimeout = 0;
            this.tbBookNumber.IsDecmailRound = false;
            this.tbBookNumber.Label = "BookNumber";
            this.tbBookNumber.LabelArabic = "الدفتر";
            this.tbBookNumber.Location = new System.Drawing.Point(394, 3);
            this.tbBookNumber.Name = "tbBookNumber";
            this.tbBookNumber.Size = new System.Drawing.Size(147, 21);
            this.tbBookNumber.TabIndex = 1;
            // 
            // stbCostCenter
            // 
            this.stbCostCenter.DecmailRound = 2;
            this.stbCostCenter.DelayedTextChangedTimeout = 0;
            this.stbCostCenter.IsDecmailRound = false;
            this.stbCostCenter.Label = "Cost Center";
            this.stbCostCenter.LabelArabic = "مركز الكلفة";
            this.stbCostCenter.Location = new System.Drawing.Point(86, 107);
            this.stbCostCenter.Name = "stbCostCenter";
            this.stbCostCenter.Size = new System.Drawing.Size(147, 21);
            this.stbCostCenter.TabIndex = 134;
            this.stbCostCenter.SelectClick += new System.EventHandler(this.stbCostCenter_SelectClick);
            // 
            // tbSpecialNumber
            // 
            this.tbSpecialNumber.DecmailRound = 2;
            this.tbSpecialNumber.DelayedTextChangedTimeout = 0;
            this.tbSpecialNumber.IsDecmailRound = false;
            this.tbSpecialNumber.Label = "SpecialNumber";
            this.tbSpecialNumber.LabelArabic = "رقم خاص";
            this.tbSpecialNumber.Location = new System.Drawing.Point(86, 29);
            this.tbSpecialNumber.Name = "tbSpecialNumber";
            this.tbSpecialNumber.Size = new System.Drawing.Size(147, 21);
            this.tbSpecialNumber.TabIndex = 6;
            // 
            // stbCustomer
            // 
            this.stbCustomer.DecmailRound = 2;
            this.stbCustomer.DelayedTextChangedTimeout = 0;
            this.stbCustomer.IsDecmailRound = false;
            this.stbCustomer.Label = "Customer";
            this.stbCustomer.LabelArabic = "الزبون";
            this.stbCustomer.Location = new System.Drawing.Point(86, 81);
            this.stbCustomer.Name = "stbCustomer";
            this.stbCustomer.Size = new System.Drawing.Size(147, 21);
            this.stbCustomer.TabIndex = 134;
            this.stbCustomer.SelectClick += new System.EventHandler(this.stbCustomer_SelectClick);
            // 
            // tbCurrencyEquivalent
            // 
            this.tbCurrencyEquivalent.DecmailRound = 3;
            this.tbCurrencyEquivalent.DelayedTextChangedTimeout = 0;
            this.tbCurrencyEquivalent.IsDecmailRound = false;
            this.tbCurrencyEquivalent.Label = "Equivalent";
            this.tbCurrencyEquivalent.LabelArabic = "التعادل";
            this.tbCurrencyEquivalent.Location = new System.Drawing.Point(699, 29);
            this.tbCurrencyEquivalent.Name = "tbCurrencyEquivalent";
            this.tbCurrencyEquivalent.Size = new System.Drawing.Size(147, 21);
            this.tbCurrencyEquivalent.TabIndex = 5;
            // 
            // stbFollowUp
            // 
            this.stbFollowUp.DecmailRound = 2;
            this.stbFollowUp.DelayedTextChangedTimeout = 0;
            this.stbFollowUp.IsDecmailRound = false;
            this.stbFollowUp.Label = "FollowUp";
            this.stbFollowUp.LabelArabic = "متابعة";
            this.stbFollowUp.Location = new System.Drawing.Point(394, 81);
            this.stbFollowUp.Name = "stbFollowUp";
            this.stbFollowUp.Size = new System.Drawing.Size(147, 21);
            this.stbFollowUp.TabIndex = 134;
            this.stbFollowUp.SelectClick += new System.EventHandler(this.stbFollowUp_SelectClick);
            // 
            // tbDocument
            // 
            this.tbDocument.DecmailRound = 2;
            this.tbDocument.DelayedTextChangedTimeout = 0;
            this.tbDocument.IsDecmailRound = false;
            this.tbDocument.Label = "Document";
            this.tbDocument.LabelArabic = "المستند";
            this.tbDocument.Location = new System.Drawing.Point(394, 29);
            this.tbDocument.Name = "tbDocument";
            this.tbDocument.Size = new System.Drawing.Size(147, 21);
            this.tbDocument.TabIndex = 4;
            // 
            // cbType
            // 
            this.cbType.ChekForItemExists = false;
            this.cbType.DisplayMember = "DisplayMember";
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.ItemsDataSource = null;
            this.cbType.Label = "Type";
            this.cbType.LabelArabic = "النوع";
            this.cbType.Location = new System.Drawing.Point(86, 55);
            this.cbType.Name = "cbType";
            this.cbType.ShowUnselectedItem = false;
            this.cbType.Size = new System.Drawing.Size(147, 21);
            this.cbType.TabIndex = 108;
            this.cbType.ValueMember = "ValueMember";
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(394, 55);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(147, 21);
            this.tbNote.TabIndex = 7;
            // 
            // cbCurrency
            // 
            this.cbCurrency.ChekForItemExists = false;
            this.cbCurrency.DisplayMember = "DisplayMember";
            this.cbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrency.FormattingEnabled = true;
            this.cbCurrency.ItemsDataSource = null;
            this.cbCurrency.Label = "Currency";
            this.cbCurrency.LabelArabic = "العملة";
            this.cbCurrency.Location = new System.Drawing.Point(699, 3);
            this.cbCurrency.Name = "cbCurrency";
            this.cbCurrency.ShowUnselectedItem = false;
            this.cbCurrency.Size = new System.Drawing.Size(147, 21);
            this.cbCurrency.TabIndex = 108;
            this.cbCurrency.ValueMember = "ValueMember";
            // 
            // dtInvoiceDate
            // 
            this.dtInvoiceDate.CustomFormat = "dd/MM/yyyy";
            this.dtInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtInvoiceDate.IsNull = false;
            this.dtInvoiceDate.Label = "Date";
            this.dtInvoiceDate.LabelArabic = "تاريخ";
            this.dtInvoiceDate.Location = new System.Drawing.Point(699, 55);
            this.dtInvoiceDate.Name = "dtInvoiceDate";
            this.dtInvoiceDate.Size = new System.Drawing.Size(147, 21);
            this.dtInvoiceDate.TabIndex = 8;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemHeader,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1084, 623);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemHeader
            // 
            this.layoutControlItemHeader.Control = this.panelControl1;
            this.layoutControlItemHeader.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemHeader.Name = "layoutControlItemHeader";
            this.layoutControlItemHeader.Size = new System.Drawing.Size(1084, 163);
            this.layoutControlItemHeader.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHeader.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gcPurchaseInvoice;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 163);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(542, 288);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gAccounts;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 451);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(542, 147);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gcSaleInvoice;
            this.layoutControlItem3.Location = new System.Drawing.Point(542, 163);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(542, 288);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gFooterInfo;
            this.layoutControlItem5.Location = new System.Drawing.Point(542, 451);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(542, 147);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // ssManufacturingInvoice
            // 
            this.ssManufacturingInvoice.AutoSize = false;
            this.ssManufacturingInvoice.Dock = System.Windows.Forms.DockStyle.None;
            this.ssManufacturingInvoice.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ssManufacturingInvoice.Location = new System.Drawing.Point(2, 600);
            this.ssManufacturingInvoice.Name = "ssManufacturingInvoice";
            this.ssManufacturingInvoice.Size = new System.Drawing.Size(1080, 21);
            this.ssManufacturingInvoice.TabIndex = 476;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ssManufacturingInvoice;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 598);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1084, 25);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // frmManufacturingInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 661);
            this.Controls.Add(this.layoutControlMain);
            this.Controls.Add(this.tsManufacturingInvoice);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmManufacturingInvoice";
            this.Text = "Manufacturing Invoice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmManufacturingInvoice_FormClosing);
            this.Load += new System.EventHandler(this.frmManufacturingInvoice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gFooterInfo)).EndInit();
            this.gFooterInfo.ResumeLayout(false);
            this.gFooterInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gAccounts)).EndInit();
            this.gAccounts.ResumeLayout(false);
            this.gAccounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbContractingVat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSaleInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSaleInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPurchaseInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPurchaseInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripItm tsManufacturingInvoice;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// The sale view is wired to the purchase view's ShownEditor and KeyDown handlers, which is
        /// why those handlers tell the grids apart by view name.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvSaleInvoice;
        private DevExpress.XtraGrid.GridControl gcPurchaseInvoice;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPurchaseInvoice;
        public DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gcSaleInvoice;
        private WinControls.WinSelectionTextbox stbShippingAddress;
        private WinControls.WinDateTime dtDueDate;
        private WinControls.WinSelectionTextbox stbRepresentative;
        private WinControls.WinTextBox tbInvoiceCode;
        private WinControls.WinSelectionTextbox stbBranch;
        private WinControls.WinTextBox tbBookNumber;
        private WinControls.WinSelectionTextbox stbCostCenter;
        private WinControls.WinTextBox tbSpecialNumber;
        private WinControls.WinSelectionTextbox stbCustomer;
        private WinControls.WinTextBox tbCurrencyEquivalent;
        private WinControls.WinSelectionTextbox stbFollowUp;
        private WinControls.WinTextBox tbDocument;
        private WinControls.WinComboBox cbType;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinComboBox cbCurrency;
        private WinControls.WinDateTime dtInvoiceDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PanelControl gAccounts;
        private WinControls.WinSelectionTextbox stbContractingAdvanceAccount;
        private WinControls.WinSelectionTextbox stbContractingRetentionAccount;
        private WinControls.WinSelectionTextbox stbDiscountAcc;
        private WinControls.WinSelectionTextbox stbAccountCredit;
        private WinControls.WinSelectionTextbox stbAccountDebit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.PanelControl gFooterInfo;
        private WinControls.WinCheckBox cbIsDiscountInclusiveTax;
        private WinControls.WinTextBox tbInvoiceTaxTotal;
        private WinControls.WinTextBox tbInvoiceTotalNet;
        private WinControls.WinTextBox tbInvoiceDiscount;
        private WinControls.WinTextBox tbInvoiceTotalGross;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private System.Windows.Forms.StatusStrip ssManufacturingInvoice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        /// <summary>
        /// Its EditValueChanged handler pushes the chosen store onto both invoices and their rows.
        /// </summary>
        private WinControls.WinLookUpEdit cbStore;
        private WinControls.WinLookUpEdit cbContractingVat;
    }
}
