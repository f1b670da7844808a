/*
 * Builds the lease form: a toolbar over eleven tabbed pages, with controls wired to handlers.
 */
namespace RealEstateApp.Leases
{
    public partial class frmLeaseItem : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Layout stays suspended until every control is added, then resumes once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLeaseItem));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tabPaneLease = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabProperty = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.groupTenant = new DevExpress.XtraEditors.GroupControl();
            this.stbLeaseTenant1 = new WinControls.WinButtonEdit();
            this.tbChildrenNumber = new WinControls.WinTextBox(this.components);
            this.tbAdutNumber = new WinControls.WinTextBox(this.components);
            this.tbTenantWorkAdrees = new WinControls.WinTextBox(this.components);
            this.tbTenantWebSite = new WinControls.WinTextBox(this.components);
            this.tbTenantPostCode = new WinControls.WinTextBox(this.components);
            this.tbTenantFax = new WinControls.WinTextBox(this.components);
            this.stbTenantNationality = new WinControls.WinTextBox(this.components);
            this.tbTenantEmail = new WinControls.WinTextBox(this.components);
            this.tbTenantLandPhone = new WinControls.WinTextBox(this.components);
            this.tbTenantHomeAdrees = new WinControls.WinTextBox(this.components);
            this.tbTenantCellPhone = new WinControls.WinTextBox(this.components);
            this.tbTenantAccountParent = new WinControls.WinTextBox(this.components);
            this.tbTenantAccount = new WinControls.WinTextBox(this.components);
            this.TenantPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.pcUnits = new DevExpress.XtraEditors.PanelControl();
            this.btnUnitsDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnitsAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gcUnits = new DevExpress.XtraGrid.GridControl();
            this.gvUnits = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupRealEstateUnit = new DevExpress.XtraEditors.GroupControl();
            this.stbRealEstateUnit = new WinControls.WinButtonEdit();
            this.cbIsMultiUnits = new WinControls.WinCheckBox();
            this.RealEstatepictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.tbStreetName = new WinControls.WinTextBox(this.components);
            this.tbEstateNumber = new WinControls.WinTextBox(this.components);
            this.tbPlotNumber = new WinControls.WinTextBox(this.components);
            this.tbSector = new WinControls.WinTextBox(this.components);
            this.stbRealEstateBuilding = new WinControls.WinTextBox(this.components);
            this.tbZone = new WinControls.WinTextBox(this.components);
            this.cbRealEstateKind = new WinControls.WinComboBox();
            this.tabLease = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.groupLease = new DevExpress.XtraEditors.GroupControl();
            this.stbManagementTax = new WinControls.WinButtonEdit();
            this.stbPropertyTax = new WinControls.WinButtonEdit();
            this.tbManagementTaxAmount = new WinControls.WinTextBox(this.components);
            this.tbManagementTaxPercentage = new WinControls.WinTextBox(this.components);
            this.tbPropertyTaxAmount = new WinControls.WinTextBox(this.components);
            this.tbPropertyTaxPercentage = new WinControls.WinTextBox(this.components);
            this.tbFinalTotalIncludingTax = new WinControls.WinTextBox(this.components);
            this.tbPaymentTotal1 = new WinControls.WinTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtLeaseEndTime = new WinControls.WinDateTime(this.components);
            this.dtLeaseStartTime = new WinControls.WinDateTime(this.components);
            this.tbActualRentalValue = new WinControls.WinTextBox(this.components);
            this.tbBalanceRemaining = new WinControls.WinTextBox(this.components);
            this.tbManagementRevenueValue = new WinControls.WinTextBox(this.components);
            this.tbLeaseDaysNumber = new WinControls.WinTextBox(this.components);
            this.dtLeaseEndDate = new WinControls.WinDateTime(this.components);
            this.dtContractDate = new WinControls.WinDateTime(this.components);
            this.dtLeaseStartDate = new WinControls.WinDateTime(this.components);
            this.tbLeaseCode = new WinControls.WinTextBox(this.components);
            this.cbLeaseLeaseStatus = new WinControls.WinComboBox();
            this.cbLeaseRentalKind = new WinControls.WinComboBox();
            this.tbFinalTotal = new WinControls.WinTextBox(this.components);
            this.tbOtherFee = new WinControls.WinTextBox(this.components);
            this.tbInsurance = new WinControls.WinTextBox(this.components);
            this.tbLeaseDailyRentalFee = new WinControls.WinTextBox(this.components);
            this.tbLeaseDaysLeft = new WinControls.WinTextBox(this.components);
            this.tbLeaseTotalRentalFee = new WinControls.WinTextBox(this.components);
            this.tbLeaseNumber = new WinControls.WinTextBox(this.components);
            this.tbLeaseNote = new WinControls.WinTextBox(this.components);
            this.tabPayments = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gcVoucherCheque = new DevExpress.XtraGrid.GridControl();
            this.gvVoucherCheque = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btPaymentCashCount = new WinControls.WinTextBox(this.components);
            this.btPaymentChequeCount = new WinControls.WinTextBox(this.components);
            this.tbChequeTotal = new WinControls.WinTextBox(this.components);
            this.tbPaymentTotal = new WinControls.WinTextBox(this.components);
            this.tbCashTotal = new WinControls.WinTextBox(this.components);
            this.tbPaymentCount = new WinControls.WinTextBox(this.components);
            this.btnDeletePayment = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditPayment = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddPayment = new DevExpress.XtraEditors.SimpleButton();
            this.gcPayments = new DevExpress.XtraGrid.GridControl();
            this.gvPayments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabAccounts = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.paneltabAccounts = new DevExpress.XtraEditors.PanelControl();
            this.cbLeaseType = new WinControls.WinLookUpEdit();
            this.lAccounts = new DevExpress.XtraEditors.LabelControl();
            this.stbTenantAccount = new WinControls.WinTextBox(this.components);
            this.lAmounts = new DevExpress.XtraEditors.LabelControl();
            this.tbEntryVoucherNote = new WinControls.WinTextBox(this.components);
            this.stbManagementTaxAccountAmount = new WinControls.WinTextBox(this.components);
            this.stbPropertyTaxAccountAmount = new WinControls.WinTextBox(this.components);
            this.tbOtherRevenueAmount = new WinControls.WinTextBox(this.components);
            this.tbManagementRevenueAmount = new WinControls.WinTextBox(this.components);
            this.tbTenantInsuranceAmount = new WinControls.WinTextBox(this.components);
            this.tbUnearnedRevenueAmount = new WinControls.WinTextBox(this.components);
            this.tbPropertyRevenueAmount = new WinControls.WinTextBox(this.components);
            this.tbPropertyOwnerAmount = new WinControls.WinTextBox(this.components);
            this.tbTenantAccountAmount = new WinControls.WinTextBox(this.components);
            this.lEntryVoucherInfo = new DevExpress.XtraEditors.LabelControl();
            this.tabCkeckOut = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.panelTabCkeckOut = new DevExpress.XtraEditors.PanelControl();
            this.tbBalanceCheckOutNet = new WinControls.WinTextBox(this.components);
            this.tbCheckOutNote = new WinControls.WinTextBox(this.components);
            this.tbManagementTaxInfo = new WinControls.WinTextBox(this.components);
            this.tbManagementRefundedTax = new WinControls.WinTextBox(this.components);
            this.tbPropertyTaxInfo = new WinControls.WinTextBox(this.components);
            this.tbPropertyTaxRefund = new WinControls.WinTextBox(this.components);
            this.tbFinalTotalCheckOut = new WinControls.WinTextBox(this.components);
            this.tbOtherCharge = new WinControls.WinTextBox(this.components);
            this.tbBalanceCheckOut = new WinControls.WinTextBox(this.components);
            this.dtCheckOutDate = new WinControls.WinDateTime(this.components);
            this.cbTaxRefund = new WinControls.WinCheckBox();
            this.cbReturnInsurance = new WinControls.WinCheckBox();
            this.tbDaysNumberActual = new WinControls.WinTextBox(this.components);
            this.tbActualTotalRental = new WinControls.WinTextBox(this.components);
            this.tbDailyFeeCkeckOut = new WinControls.WinTextBox(this.components);
            this.tbDiscount = new WinControls.WinTextBox(this.components);
            this.tbInsuranceReturn = new WinControls.WinTextBox(this.components);
            this.tbSubTotal = new WinControls.WinTextBox(this.components);
            this.lCheckOutNote = new DevExpress.XtraEditors.LabelControl();
            this.tabLinks = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tabConditions = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucCondition = new AppServer.Commons.Controls.ucCondition();
            this.tabItems = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gcRequest = new DevExpress.XtraGrid.GridControl();
            this.gvRequest = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabOrders = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.panelOrders = new System.Windows.Forms.Panel();
            this.gcOrderIndex = new DevExpress.XtraGrid.GridControl();
            this.gvOrderIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAddOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteOrder = new DevExpress.XtraEditors.SimpleButton();
            this.tabInvoice = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gcInvoices = new DevExpress.XtraGrid.GridControl();
            this.gvInvoices = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnInvoiceAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnInvoiceDelete = new DevExpress.XtraEditors.SimpleButton();
            this.tabAdditionalFees = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gcAddationalFees = new DevExpress.XtraGrid.GridControl();
            this.gvAddationalFees = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnDeleteAddationalFees = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddAddationalFees = new DevExpress.XtraEditors.SimpleButton();
            this.tsLeaseItem = new WinControls.WinToolStripItm(this.components);
            this.stbPropertyOwnerAccount = new WinControls.WinButtonEdit();
            this.stbPropertyRevenueAccount = new WinControls.WinButtonEdit();
            this.stbUnearnedRevenueAccount = new WinControls.WinButtonEdit();
            this.stbTenantInsuranceAccount = new WinControls.WinButtonEdit();
            this.stbManagementRevenueAccount = new WinControls.WinButtonEdit();
            this.stbOtherFeeAccount = new WinControls.WinButtonEdit();
            this.stbPropertyTaxAccount = new WinControls.WinButtonEdit();
            this.stbManagementTaxAccount = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPaneLease)).BeginInit();
            this.tabPaneLease.SuspendLayout();
            this.tabProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTenant)).BeginInit();
            this.groupTenant.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbLeaseTenant1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TenantPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcUnits)).BeginInit();
            this.pcUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRealEstateUnit)).BeginInit();
            this.groupRealEstateUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbRealEstateUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealEstatepictureEdit1.Properties)).BeginInit();
            this.tabLease.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupLease)).BeginInit();
            this.groupLease.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbManagementTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPropertyTax.Properties)).BeginInit();
            this.tabPayments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).BeginInit();
            this.tabAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneltabAccounts)).BeginInit();
            this.paneltabAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLeaseType.Properties)).BeginInit();
            this.tabCkeckOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTabCkeckOut)).BeginInit();
            this.panelTabCkeckOut.SuspendLayout();
            this.tabConditions.SuspendLayout();
            this.tabItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRequest)).BeginInit();
            this.tabOrders.SuspendLayout();
            this.panelOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcOrderIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrderIndex)).BeginInit();
            this.tabInvoice.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoices)).BeginInit();
            this.tabAdditionalFees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAddationalFees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAddationalFees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPropertyOwnerAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPropertyRevenueAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbUnearnedRevenueAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbTenantInsuranceAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbManagementRevenueAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbOtherFeeAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPropertyTaxAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbManagementTaxAccount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPaneLease
            // 
            this.tabPaneLease.Controls.Add(this.tabProperty);
            this.tabPaneLease.Controls.Add(this.tabLease);
            this.tabPaneLease.Controls.Add(this.tabPayments);
            this.tabPaneLease.Controls.Add(this.tabAccounts);
            this.tabPaneLease.Controls.Add(this.tabCkeckOut);
            this.tabPaneLease.Controls.Add(this.tabLinks);
            this.tabPaneLease.Controls.Add(this.tabConditions);
            this.tabPaneLease.Controls.Add(this.tabItems);
            this.tabPaneLease.Controls.Add(this.tabOrders);
            this.tabPaneLease.Controls.Add(this.tabInvoice);
            this.tabPaneLease.Controls.Add(this.tabAdditionalFees);
            this.tabPaneLease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPaneLease.Location = new System.Drawing.Point(0, 42);
            this.tabPaneLease.Margin = new System.Windows.Forms.Padding(4);
            this.tabPaneLease.Name = "tabPaneLease";
            this.tabPaneLease.PageProperties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabPaneLease.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabProperty,
            this.tabLease,
            this.tabAdditionalFees,
            this.tabPayments,
            this.tabAccounts,
            this.tabLinks,
            this.tabCkeckOut,
            this.tabConditions,
            this.tabItems,
            this.tabOrders,
            this.tabInvoice});
            this.tabPaneLease.RegularSize = new System.Drawing.Size(1206, 660);
            this.tabPaneLease.SelectedPage = this.tabProperty;
            this.tabPaneLease.Size = new System.Drawing.Size(1206, 660);
            this.tabPaneLease.TabIndex = 1;
            this.tabPaneLease.Text = "tabPane1";
            this.tabPaneLease.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.tabPaneLease_SelectedPageChanged);
            // 
            // tabProperty
            // 
            this.tabProperty.Caption = "Property";
            this.tabProperty.Controls.Add(this.groupTenant);
            this.tabProperty.Controls.Add(this.navBarControl1);
            this.tabProperty.Controls.Add(this.groupRealEstateUnit);
            this.tabProperty.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabProperty.ImageOptions.Image")));
            this.tabProperty.Margin = new System.Windows.Forms.Padding(4);
            this.tabProperty.Name = "tabProperty";
            this.tabProperty.Size = new System.Drawing.Size(1206, 617);
            // 
            // groupTenant
            // 
            this.groupTenant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupTenant.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupTenant.CaptionImageOptions.Image")));
            this.groupTenant.Controls.Add(this.stbLeaseTenant1);
            this.groupTenant.Controls.Add(this.tbChildrenNumber);
            this.groupTenant.Controls.Add(this.tbAdutNumber);
            this.groupTenant.Controls.Add(this.tbTenantWorkAdrees);
            this.groupTenant.Controls.Add(this.tbTenantWebSite);
            this.groupTenant.Controls.Add(this.tbTenantPostCode);
            this.groupTenant.Controls.Add(this.tbTenantFax);
            this.groupTenant.Controls.Add(this.stbTenantNationality);
            this.groupTenant.Controls.Add(this.tbTenantEmail);
            this.groupTenant.Controls.Add(this.tbTenantLandPhone);
            this.groupTenant.Controls.Add(this.tbTenantHomeAdrees);
            this.groupTenant.Controls.Add(this.tbTenantCellPhone);
            this.groupTenant.Controls.Add(this.tbTenantAccountParent);
            this.groupTenant.Controls.Add(this.tbTenantAccount);
            this.groupTenant.Controls.Add(this.TenantPictureEdit);
            this.groupTenant.Location = new System.Drawing.Point(-7, 10);
            this.groupTenant.Margin = new System.Windows.Forms.Padding(4);
            this.groupTenant.Name = "groupTenant";
            this.groupTenant.Size = new System.Drawing.Size(1209, 222);
            this.groupTenant.TabIndex = 379;
            this.groupTenant.Text = "Tenant";
            // 
            // stbLeaseTenant1
            // 
            this.stbLeaseTenant1.Label = "Tenant";
            this.stbLeaseTenant1.LabelArabic = "المستأجر";
            this.stbLeaseTenant1.Location = new System.Drawing.Point(117, 26);
            this.stbLeaseTenant1.Name = "stbLeaseTenant1";
            this.stbLeaseTenant1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.stbLeaseTenant1.Size = new System.Drawing.Size(219, 20);
            this.stbLeaseTenant1.TabIndex = 449;
            this.stbLeaseTenant1.SelectClick += new System.EventHandler(this.stbTenant_SelectClick);
            // 
            // tbChildrenNumber
            // 
            this.tbChildrenNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbChildrenNumber.DecmailRound = 2;
            this.tbChildrenNumber.DelayedTextChangedTimeout = 0;
            this.tbChildrenNumber.IsDecmailRound = false;
            this.tbChildrenNumber.Label = "Children No";
            this.tbChildrenNumber.LabelArabic = "عدد الاطفال";
            this.tbChildrenNumber.Location = new System.Drawing.Point(559, 191);
            this.tbChildrenNumber.Margin = new System.Windows.Forms.Padding(4);
            this.tbChildrenNumber.Name = "tbChildrenNumber";
            this.tbChildrenNumber.Size = new System.Drawing.Size(219, 21);
            this.tbChildrenNumber.TabIndex = 417;
            // 
            // tbAdutNumber
            // 
            this.tbAdutNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbAdutNumber.DecmailRound = 2;
            this.tbAdutNumber.DelayedTextChangedTimeout = 0;
            this.tbAdutNumber.IsDecmailRound = false;
            this.tbAdutNumber.Label = "Adults No";
            this.tbAdutNumber.LabelArabic = "عدد الكبار";
            this.tbAdutNumber.Location = new System.Drawing.Point(117, 191);
            this.tbAdutNumber.Margin = new System.Windows.Forms.Padding(4);
            this.tbAdutNumber.Name = "tbAdutNumber";
            this.tbAdutNumber.Size = new System.Drawing.Size(219, 21);
            this.tbAdutNumber.TabIndex = 417;
            // 
            // tbTenantWorkAdrees
            // 
            this.tbTenantWorkAdrees.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbTenantWorkAdrees.DecmailRound = 2;
            this.tbTenantWorkAdrees.DelayedTextChangedTimeout = 0;
            this.tbTenantWorkAdrees.IsDecmailRound = false;
            this.tbTenantWorkAdrees.Label = "Work Adrees";
            this.tbTenantWorkAdrees.LabelArabic = "عنوان العمل";
            this.tbTenantWorkAdrees.Location = new System.Drawing.Point(117, 164);
            this.tbTenantWorkAdrees.Margin = new System.Windows.Forms.Padding(4);
            this.tbTenantWorkAdrees.Name = "tbTenantWorkAdrees";
            this.tbTenantWorkAdrees.Size = new System.Drawing.Size(219, 21);
            this.tbTenantWorkAdrees.TabIndex = 417;
            // 
            // tbTenantWebSite
            // 
            this.tbTenantWebSite.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbTenantWebSite.DecmailRound = 2;
            this.tbTenantWebSite.DelayedTextChangedTimeout = 0;
            this.tbTenantWebSite.IsDecmailRound = false;
            this.tbTenantWebSite.Label = "WebSite";
            this.tbTenantWebSite.LabelArabic = "الموقع الالكتروني";
            this.tbTenantWebSite.Location = new System.Drawing.Point(117, 137);
            this.tbTenantWebSite.Margin = new System.Windows.Forms.Padding(4);
            this.tbTenantWebSite.Name = "tbTenantWebSite";
            this.tbTenantWebSite.Size = new System.Drawing.Size(219, 21);
            this.tbTenantWebSite.TabIndex = 415;
            // 
            // tbTenantPostCode
            // 
            this.tbTenantPostCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbTenantPostCode.DecmailRound = 2;
            this.tbTenantPostCode.DelayedTextChangedTimeout = 0;
            this.tbTenantPostCode.IsDecmailRound = false;
            this.tbTenantPostCode.Label = "Post Code";
            this.tbTenantPostCode.LabelArabic = "الرقم البريدي";
            this.tbTenantPostCode.Location = new System.Drawing.Point(559, 165);
            this.tbTenantPostCode.Margin = new System.Windows.Forms.Padding(4);
            this.tbTenantPostCode.Name = "tbTenantPostCode";
            this.tbTenantPostCode.Size = new System.Drawing.Size(219, 21);
            this.tbTenantPostCode.TabIndex = 418;
            // 
            // tbTenantFax
            // 
            this.tbTenantFax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbTenantFax.DecmailRound = 2;
            this.tbTenantFax.DelayedTextChangedTimeout = 0;
            this.tbTenantFax.IsDecmailRound = false;
            this.tbTenantFax.Label = "Fax";
            this.tbTenantFax.LabelArabic = "فاكس";
            this.tbTenantFax.Location = new System.Drawing.Point(117, 109);
            this.tbTenantFax.Margin = new System.Windows.Forms.Padding(4);
            this.tbTenantFax.Name = "tbTenantFax";
            this.tbTenantFax.Size = new System.Drawing.Size(219, 21);
            this.tbTenantFax.TabIndex = 413;
            // 
            // stbTenantNationality
            // 
            this.stbTenantNationality.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.stbTenantNationality.DecmailRound = 2;
            this.stbTenantNationality.DelayedTextChangedTimeout = 0;
            this.stbTenantNationality.IsDecmailRound = false;
            this.stbTenantNationality.Label = "Nationality";
            this.stbTenantNationality.LabelArabic = "الجنسية";
            this.stbTenantNationality.Location = new System.Drawing.Point(559, 26);
            this.stbTenantNationality.Margin = new System.Windows.Forms.Padding(4);
            this.stbTenantNationality.Name = "stbTenantNationality";
            this.stbTenantNationality.Size = new System.Drawing.Size(219, 21);
            this.stbTenantNationality.TabIndex = 414;
            // 
            // tbTenantEmail
            // 
            this.tbTenantEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbTenantEmail.DecmailRound = 2;
            this.tbTenantEmail.DelayedTextChangedTimeout = 0;
            this.tbTenantEmail.IsDecmailRound = false;
            this.tbTenantEmail.Label = "Email";
            this.tbTenantEmail.LabelArabic = "البريد الالكتروني";
            this.tbTenantEmail.Location = new System.Drawing.Point(559, 108);
            this.tbTenantEmail.Margin = new System.Windows.Forms.Padding(4);
            this.tbTenantEmail.Name = "tbTenantEmail";
            this.tbTenantEmail.Size = new System.Drawing.Size(219, 21);
            this.tbTenantEmail.TabIndex = 414;
            // 
            // tbTenantLandPhone
            // 
            this.tbTenantLandPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbTenantLandPhone.DecmailRound = 2;
            this.tbTenantLandPhone.DelayedTextChangedTimeout = 0;
            this.tbTenantLandPhone.IsDecmailRound = false;
            this.tbTenantLandPhone.Label = "Land Phone";
            this.tbTenantLandPhone.LabelArabic = "الهاتف الارضي";
            this.tbTenantLandPhone.Location = new System.Drawing.Point(117, 82);
            this.tbTenantLandPhone.Margin = new System.Windows.Forms.Padding(4);
            this.tbTenantLandPhone.Name = "tbTenantLandPhone";
            this.tbTenantLandPhone.Size = new System.Drawing.Size(219, 21);
            this.tbTenantLandPhone.TabIndex = 411;
            // 
            // tbTenantHomeAdrees
            // 
            this.tbTenantHomeAdrees.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbTenantHomeAdrees.DecmailRound = 2;
            this.tbTenantHomeAdrees.DelayedTextChangedTimeout = 0;
            this.tbTenantHomeAdrees.IsDecmailRound = false;
            this.tbTenantHomeAdrees.Label = "Home Adrees";
            this.tbTenantHomeAdrees.LabelArabic = "عنوان البيت";
            this.tbTenantHomeAdrees.Location = new System.Drawing.Point(559, 137);
            this.tbTenantHomeAdrees.Margin = new System.Windows.Forms.Padding(4);
            this.tbTenantHomeAdrees.Name = "tbTenantHomeAdrees";
            this.tbTenantHomeAdrees.Size = new System.Drawing.Size(219, 21);
            this.tbTenantHomeAdrees.TabIndex = 416;
            // 
            // tbTenantCellPhone
            // 
            this.tbTenantCellPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbTenantCellPhone.DecmailRound = 2;
            this.tbTenantCellPhone.DelayedTextChangedTimeout = 0;
            this.tbTenantCellPhone.IsDecmailRound = false;
            this.tbTenantCellPhone.Label = "Cell Phone";
            this.tbTenantCellPhone.LabelArabic = "المحمول";
            this.tbTenantCellPhone.Location = new System.Drawing.Point(559, 79);
            this.tbTenantCellPhone.Margin = new System.Windows.Forms.Padding(4);
            this.tbTenantCellPhone.Name = "tbTenantCellPhone";
            this.tbTenantCellPhone.Size = new System.Drawing.Size(219, 21);
            this.tbTenantCellPhone.TabIndex = 412;
            // 
            // tbTenantAccountParent
            // 
            this.tbTenantAccountParent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbTenantAccountParent.DecmailRound = 2;
            this.tbTenantAccountParent.DelayedTextChangedTimeout = 0;
            this.tbTenantAccountParent.IsDecmailRound = false;
            this.tbTenantAccountParent.Label = "Acc. Parent";
            this.tbTenantAccountParent.LabelArabic = "حساب الاصل";
            this.tbTenantAccountParent.Location = new System.Drawing.Point(558, 53);
            this.tbTenantAccountParent.Margin = new System.Windows.Forms.Padding(4);
            this.tbTenantAccountParent.Name = "tbTenantAccountParent";
            this.tbTenantAccountParent.Size = new System.Drawing.Size(219, 21);
            this.tbTenantAccountParent.TabIndex = 409;
            // 
            // tbTenantAccount
            // 
            this.tbTenantAccount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbTenantAccount.DecmailRound = 2;
            this.tbTenantAccount.DelayedTextChangedTimeout = 0;
            this.tbTenantAccount.IsDecmailRound = false;
            this.tbTenantAccount.Label = "Account";
            this.tbTenantAccount.LabelArabic = "الحساب";
            this.tbTenantAccount.Location = new System.Drawing.Point(117, 53);
            this.tbTenantAccount.Margin = new System.Windows.Forms.Padding(4);
            this.tbTenantAccount.Name = "tbTenantAccount";
            this.tbTenantAccount.Size = new System.Drawing.Size(219, 21);
            this.tbTenantAccount.TabIndex = 410;
            // 
            // TenantPictureEdit
            // 
            this.TenantPictureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TenantPictureEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.TenantPictureEdit.Location = new System.Drawing.Point(979, 35);
            this.TenantPictureEdit.Margin = new System.Windows.Forms.Padding(4);
            this.TenantPictureEdit.Name = "TenantPictureEdit";
            this.TenantPictureEdit.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.True;
            this.TenantPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.TenantPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.TenantPictureEdit.Size = new System.Drawing.Size(223, 178);
            this.TenantPictureEdit.TabIndex = 407;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl1.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInControl;
            this.navBarControl1.Location = new System.Drawing.Point(-1, 407);
            this.navBarControl1.Margin = new System.Windows.Forms.Padding(4);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 1203;
            this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.ExplorerBar;
            this.navBarControl1.Size = new System.Drawing.Size(1203, 210);
            this.navBarControl1.SkinExplorerBarViewScrollStyle = DevExpress.XtraNavBar.SkinExplorerBarViewScrollStyle.ScrollBar;
            this.navBarControl1.TabIndex = 381;
            this.navBarControl1.Text = "navBarControl- Units";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Units";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
            this.navBarGroup1.GroupClientHeight = 229;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarGroup1.ImageOptions.LargeImage")));
            this.navBarGroup1.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarGroup1.ImageOptions.SmallImage")));
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.pcUnits);
            this.navBarGroupControlContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(1203, 229);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // pcUnits
            // 
            this.pcUnits.Controls.Add(this.btnUnitsDelete);
            this.pcUnits.Controls.Add(this.btnUnitsAdd);
            this.pcUnits.Controls.Add(this.gcUnits);
            this.pcUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcUnits.Location = new System.Drawing.Point(0, 0);
            this.pcUnits.Margin = new System.Windows.Forms.Padding(4);
            this.pcUnits.Name = "pcUnits";
            this.pcUnits.Size = new System.Drawing.Size(1203, 229);
            this.pcUnits.TabIndex = 380;
            // 
            // btnUnitsDelete
            // 
            this.btnUnitsDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUnitsDelete.ImageOptions.Image")));
            this.btnUnitsDelete.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnUnitsDelete.Location = new System.Drawing.Point(40, 2);
            this.btnUnitsDelete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUnitsDelete.Name = "btnUnitsDelete";
            this.btnUnitsDelete.Size = new System.Drawing.Size(27, 27);
            this.btnUnitsDelete.TabIndex = 1;
            this.btnUnitsDelete.Click += new System.EventHandler(this.btnUnitsDelete_Click);
            // 
            // btnUnitsAdd
            // 
            this.btnUnitsAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUnitsAdd.ImageOptions.Image")));
            this.btnUnitsAdd.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnUnitsAdd.Location = new System.Drawing.Point(12, 2);
            this.btnUnitsAdd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUnitsAdd.Name = "btnUnitsAdd";
            this.btnUnitsAdd.Size = new System.Drawing.Size(27, 27);
            this.btnUnitsAdd.TabIndex = 1;
            this.btnUnitsAdd.Click += new System.EventHandler(this.btnUnitsAdd_Click);
            // 
            // gcUnits
            // 
            this.gcUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcUnits.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcUnits.Location = new System.Drawing.Point(2, 2);
            this.gcUnits.MainView = this.gvUnits;
            this.gcUnits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcUnits.Name = "gcUnits";
            this.gcUnits.Size = new System.Drawing.Size(1199, 225);
            this.gcUnits.TabIndex = 0;
            this.gcUnits.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUnits});
            // 
            // gvUnits
            // 
            this.gvUnits.DetailHeight = 431;
            this.gvUnits.GridControl = this.gcUnits;
            this.gvUnits.Name = "gvUnits";
            this.gvUnits.OptionsView.ShowGroupPanel = false;
            // 
            // groupRealEstateUnit
            // 
            this.groupRealEstateUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupRealEstateUnit.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupRealEstateUnit.CaptionImageOptions.Image")));
            this.groupRealEstateUnit.Controls.Add(this.stbRealEstateUnit);
            this.groupRealEstateUnit.Controls.Add(this.cbIsMultiUnits);
            this.groupRealEstateUnit.Controls.Add(this.RealEstatepictureEdit1);
            this.groupRealEstateUnit.Controls.Add(this.tbStreetName);
            this.groupRealEstateUnit.Controls.Add(this.tbEstateNumber);
            this.groupRealEstateUnit.Controls.Add(this.tbPlotNumber);
            this.groupRealEstateUnit.Controls.Add(this.tbSector);
            this.groupRealEstateUnit.Controls.Add(this.stbRealEstateBuilding);
            this.groupRealEstateUnit.Controls.Add(this.tbZone);
            this.groupRealEstateUnit.Controls.Add(this.cbRealEstateKind);
            this.groupRealEstateUnit.Location = new System.Drawing.Point(-8, 231);
            this.groupRealEstateUnit.Margin = new System.Windows.Forms.Padding(4);
            this.groupRealEstateUnit.Name = "groupRealEstateUnit";
            this.groupRealEstateUnit.Size = new System.Drawing.Size(1210, 158);
            this.groupRealEstateUnit.TabIndex = 378;
            this.groupRealEstateUnit.Text = "Property Unit";
            // 
            // stbRealEstateUnit
            // 
            this.stbRealEstateUnit.Label = "Property Unit";
            this.stbRealEstateUnit.LabelArabic = "الوحدة";
            this.stbRealEstateUnit.Location = new System.Drawing.Point(118, 29);
            this.stbRealEstateUnit.Name = "stbRealEstateUnit";
            this.stbRealEstateUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.stbRealEstateUnit.Size = new System.Drawing.Size(219, 20);
            this.stbRealEstateUnit.TabIndex = 324;
            this.stbRealEstateUnit.SelectClick += new System.EventHandler(this.stbRealEstateUnit_SelectClick);
            // 
            // cbIsMultiUnits
            // 
            this.cbIsMultiUnits.AutoSize = true;
            this.cbIsMultiUnits.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsMultiUnits.IsLabelTop = false;
            this.cbIsMultiUnits.Label = "Multi Units";
            this.cbIsMultiUnits.LabelArabic = "عدة وحدات";
            this.cbIsMultiUnits.Location = new System.Drawing.Point(118, 139);
            this.cbIsMultiUnits.Margin = new System.Windows.Forms.Padding(4);
            this.cbIsMultiUnits.Name = "cbIsMultiUnits";
            this.cbIsMultiUnits.Size = new System.Drawing.Size(15, 14);
            this.cbIsMultiUnits.TabIndex = 2;
            this.cbIsMultiUnits.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsMultiUnits.UseVisualStyleBackColor = true;
            this.cbIsMultiUnits.CheckedChanged += new System.EventHandler(this.cbIsMultiUnits_CheckedChanged);
            // 
            // RealEstatepictureEdit1
            // 
            this.RealEstatepictureEdit1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.RealEstatepictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
            this.RealEstatepictureEdit1.Location = new System.Drawing.Point(980, 29);
            this.RealEstatepictureEdit1.Margin = new System.Windows.Forms.Padding(4);
            this.RealEstatepictureEdit1.Name = "RealEstatepictureEdit1";
            this.RealEstatepictureEdit1.Properties.AllowScrollOnMouseWheel = DevExpress.Utils.DefaultBoolean.True;
            this.RealEstatepictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.RealEstatepictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.RealEstatepictureEdit1.Size = new System.Drawing.Size(225, 124);
            this.RealEstatepictureEdit1.TabIndex = 313;
            // 
            // tbStreetName
            // 
            this.tbStreetName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbStreetName.DecmailRound = 2;
            this.tbStreetName.DelayedTextChangedTimeout = 0;
            this.tbStreetName.IsDecmailRound = false;
            this.tbStreetName.Label = "Street";
            this.tbStreetName.LabelArabic = "الشارع";
            this.tbStreetName.Location = new System.Drawing.Point(559, 84);
            this.tbStreetName.Margin = new System.Windows.Forms.Padding(4);
            this.tbStreetName.Name = "tbStreetName";
            this.tbStreetName.Size = new System.Drawing.Size(219, 21);
            this.tbStreetName.TabIndex = 306;
            // 
            // tbEstateNumber
            // 
            this.tbEstateNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbEstateNumber.DecmailRound = 2;
            this.tbEstateNumber.DelayedTextChangedTimeout = 0;
            this.tbEstateNumber.IsDecmailRound = false;
            this.tbEstateNumber.Label = "Property No";
            this.tbEstateNumber.LabelArabic = "رقم العقار";
            this.tbEstateNumber.Location = new System.Drawing.Point(559, 111);
            this.tbEstateNumber.Margin = new System.Windows.Forms.Padding(4);
            this.tbEstateNumber.Name = "tbEstateNumber";
            this.tbEstateNumber.Size = new System.Drawing.Size(219, 21);
            this.tbEstateNumber.TabIndex = 307;
            // 
            // tbPlotNumber
            // 
            this.tbPlotNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbPlotNumber.DecmailRound = 2;
            this.tbPlotNumber.DelayedTextChangedTimeout = 0;
            this.tbPlotNumber.IsDecmailRound = false;
            this.tbPlotNumber.Label = "Plot Number";
            this.tbPlotNumber.LabelArabic = "رقم القطعة";
            this.tbPlotNumber.Location = new System.Drawing.Point(118, 111);
            this.tbPlotNumber.Margin = new System.Windows.Forms.Padding(4);
            this.tbPlotNumber.Name = "tbPlotNumber";
            this.tbPlotNumber.Size = new System.Drawing.Size(219, 21);
            this.tbPlotNumber.TabIndex = 308;
            // 
            // tbSector
            // 
            this.tbSector.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbSector.DecmailRound = 2;
            this.tbSector.DelayedTextChangedTimeout = 0;
            this.tbSector.IsDecmailRound = false;
            this.tbSector.Label = "Sector";
            this.tbSector.LabelArabic = "الحوض";
            this.tbSector.Location = new System.Drawing.Point(118, 84);
            this.tbSector.Margin = new System.Windows.Forms.Padding(4);
            this.tbSector.Name = "tbSector";
            this.tbSector.Size = new System.Drawing.Size(219, 21);
            this.tbSector.TabIndex = 309;
            // 
            // stbRealEstateBuilding
            // 
            this.stbRealEstateBuilding.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.stbRealEstateBuilding.DecmailRound = 2;
            this.stbRealEstateBuilding.DelayedTextChangedTimeout = 0;
            this.stbRealEstateBuilding.IsDecmailRound = false;
            this.stbRealEstateBuilding.Label = "Building";
            this.stbRealEstateBuilding.LabelArabic = "بناية";
            this.stbRealEstateBuilding.Location = new System.Drawing.Point(559, 29);
            this.stbRealEstateBuilding.Margin = new System.Windows.Forms.Padding(4);
            this.stbRealEstateBuilding.Name = "stbRealEstateBuilding";
            this.stbRealEstateBuilding.Size = new System.Drawing.Size(219, 21);
            this.stbRealEstateBuilding.TabIndex = 310;
            // 
            // tbZone
            // 
            this.tbZone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbZone.DecmailRound = 2;
            this.tbZone.DelayedTextChangedTimeout = 0;
            this.tbZone.IsDecmailRound = false;
            this.tbZone.Label = "Zone";
            this.tbZone.LabelArabic = "المنطقة";
            this.tbZone.Location = new System.Drawing.Point(118, 56);
            this.tbZone.Margin = new System.Windows.Forms.Padding(4);
            this.tbZone.Name = "tbZone";
            this.tbZone.Size = new System.Drawing.Size(219, 21);
            this.tbZone.TabIndex = 310;
            // 
            // cbRealEstateKind
            // 
            this.cbRealEstateKind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbRealEstateKind.ChekForItemExists = false;
            this.cbRealEstateKind.DisplayMember = "DisplayMember";
            this.cbRealEstateKind.Enabled = false;
            this.cbRealEstateKind.FormattingEnabled = true;
            this.cbRealEstateKind.ItemsDataSource = null;
            this.cbRealEstateKind.Label = "Kind";
            this.cbRealEstateKind.LabelArabic = "الصنف";
            this.cbRealEstateKind.Location = new System.Drawing.Point(559, 56);
            this.cbRealEstateKind.Margin = new System.Windows.Forms.Padding(4);
            this.cbRealEstateKind.Name = "cbRealEstateKind";
            this.cbRealEstateKind.ShowUnselectedItem = false;
            this.cbRealEstateKind.Size = new System.Drawing.Size(219, 21);
            this.cbRealEstateKind.TabIndex = 311;
            this.cbRealEstateKind.ValueMember = "ValueMember";
            // 
            // tabLease
            // 
            this.tabLease.Caption = "Lease";
            this.tabLease.Controls.Add(this.groupLease);
            this.tabLease.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabLease.ImageOptions.Image")));
            this.tabLease.Margin = new System.Windows.Forms.Padding(4);
            this.tabLease.Name = "tabLease";
            this.tabLease.Size = new System.Drawing.Size(1206, 617);
            // 
            // groupLease
            // 
            this.groupLease.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLease.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupLease.CaptionImageOptions.Image = global::RealEstateApp.Properties.Resources.Lease;
            this.groupLease.Controls.Add(this.stbManagementTax);
            this.groupLease.Controls.Add(this.stbPropertyTax);
            this.groupLease.Controls.Add(this.tbManagementTaxAmount);
            this.groupLease.Controls.Add(this.tbManagementTaxPercentage);
            this.groupLease.Controls.Add(this.tbPropertyTaxAmount);
            this.groupLease.Controls.Add(this.tbPropertyTaxPercentage);
            this.groupLease.Controls.Add(this.tbFinalTotalIncludingTax);
            this.groupLease.Controls.Add(this.tbPaymentTotal1);
            this.groupLease.Controls.Add(this.label3);
            this.groupLease.Controls.Add(this.label1);
            this.groupLease.Controls.Add(this.dtLeaseEndTime);
            this.groupLease.Controls.Add(this.dtLeaseStartTime);
            this.groupLease.Controls.Add(this.tbActualRentalValue);
            this.groupLease.Controls.Add(this.tbBalanceRemaining);
            this.groupLease.Controls.Add(this.tbManagementRevenueValue);
            this.groupLease.Controls.Add(this.tbLeaseDaysNumber);
            this.groupLease.Controls.Add(this.dtLeaseEndDate);
            this.groupLease.Controls.Add(this.dtContractDate);
            this.groupLease.Controls.Add(this.dtLeaseStartDate);
            this.groupLease.Controls.Add(this.tbLeaseCode);
            this.groupLease.Controls.Add(this.cbLeaseLeaseStatus);
            this.groupLease.Controls.Add(this.cbLeaseRentalKind);
            this.groupLease.Controls.Add(this.tbFinalTotal);
            this.groupLease.Controls.Add(this.tbOtherFee);
            this.groupLease.Controls.Add(this.tbInsurance);
            this.groupLease.Controls.Add(this.tbLeaseDailyRentalFee);
            this.groupLease.Controls.Add(this.tbLeaseDaysLeft);
            this.groupLease.Controls.Add(this.tbLeaseTotalRentalFee);
            this.groupLease.Controls.Add(this.tbLeaseNumber);
            this.groupLease.Controls.Add(this.tbLeaseNote);
            this.groupLease.Location = new System.Drawing.Point(4, 7);
            this.groupLease.Margin = new System.Windows.Forms.Padding(4);
            this.groupLease.Name = "groupLease";
            this.groupLease.Size = new System.Drawing.Size(1209, 602);
            this.groupLease.TabIndex = 869;
            this.groupLease.Text = "Lease";
            // 
            // stbManagementTax
            // 
            this.stbManagementTax.Label = "Management Tax";
            this.stbManagementTax.LabelArabic = "ضريبة الإدارة";
            this.stbManagementTax.Location = new System.Drawing.Point(655, 416);
            this.stbManagementTax.Name = "stbManagementTax";
            this.stbManagementTax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.stbManagementTax.Size = new System.Drawing.Size(219, 20);
            this.stbManagementTax.TabIndex = 1149;
            this.stbManagementTax.SelectClick += new System.EventHandler(this.stbManagementTax_SelectClick);
            // 
            // stbPropertyTax
            // 
            this.stbPropertyTax.Label = "Property Tax";
            this.stbPropertyTax.LabelArabic = "ضريبة العقار";
            this.stbPropertyTax.Location = new System.Drawing.Point(159, 416);
            this.stbPropertyTax.Name = "stbPropertyTax";
            this.stbPropertyTax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.stbPropertyTax.Size = new System.Drawing.Size(219, 20);
            this.stbPropertyTax.TabIndex = 1147;
            this.stbPropertyTax.SelectClick += new System.EventHandler(this.stbPropertyTax_SelectClick);
            // 
            // tbManagementTaxAmount
            // 
            this.tbManagementTaxAmount.DecmailRound = 2;
            this.tbManagementTaxAmount.DelayedTextChangedTimeout = 0;
            this.tbManagementTaxAmount.IsDecmailRound = false;
            this.tbManagementTaxAmount.Label = "Tax Amount";
            this.tbManagementTaxAmount.LabelArabic = "قيمة الضريبة";
            this.tbManagementTaxAmount.Location = new System.Drawing.Point(655, 485);
            this.tbManagementTaxAmount.Margin = new System.Windows.Forms.Padding(4);
            this.tbManagementTaxAmount.Name = "tbManagementTaxAmount";
            this.tbManagementTaxAmount.Size = new System.Drawing.Size(219, 21);
            this.tbManagementTaxAmount.TabIndex = 1116;
            this.tbManagementTaxAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTax_KeyDown);
            this.tbManagementTaxAmount.Leave += new System.EventHandler(this.tbTax_Leave);
            this.tbManagementTaxAmount.MouseLeave += new System.EventHandler(this.tbTax_Leave);
            // 
            // tbManagementTaxPercentage
            // 
            this.tbManagementTaxPercentage.DecmailRound = 2;
            this.tbManagementTaxPercentage.DelayedTextChangedTimeout = 0;
            this.tbManagementTaxPercentage.IsDecmailRound = false;
            this.tbManagementTaxPercentage.Label = "Tax %";
            this.tbManagementTaxPercentage.LabelArabic = "ضريبة %";
            this.tbManagementTaxPercentage.Location = new System.Drawing.Point(655, 452);
            this.tbManagementTaxPercentage.Margin = new System.Windows.Forms.Padding(4);
            this.tbManagementTaxPercentage.Name = "tbManagementTaxPercentage";
            this.tbManagementTaxPercentage.Size = new System.Drawing.Size(219, 21);
            this.tbManagementTaxPercentage.TabIndex = 1116;
            this.tbManagementTaxPercentage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTax_KeyDown);
            this.tbManagementTaxPercentage.Leave += new System.EventHandler(this.tbTax_Leave);
            this.tbManagementTaxPercentage.MouseLeave += new System.EventHandler(this.tbTax_Leave);
            // 
            // tbPropertyTaxAmount
            // 
            this.tbPropertyTaxAmount.DecmailRound = 2;
            this.tbPropertyTaxAmount.DelayedTextChangedTimeout = 0;
            this.tbPropertyTaxAmount.IsDecmailRound = false;
            this.tbPropertyTaxAmount.Label = "Tax Amount";
            this.tbPropertyTaxAmount.LabelArabic = "قيمة الضريبة";
            this.tbPropertyTaxAmount.Location = new System.Drawing.Point(159, 485);
            this.tbPropertyTaxAmount.Margin = new System.Windows.Forms.Padding(4);
            this.tbPropertyTaxAmount.Name = "tbPropertyTaxAmount";
            this.tbPropertyTaxAmount.Size = new System.Drawing.Size(219, 21);
            this.tbPropertyTaxAmount.TabIndex = 1116;
            this.tbPropertyTaxAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTax_KeyDown);
            this.tbPropertyTaxAmount.Leave += new System.EventHandler(this.tbTax_Leave);
            this.tbPropertyTaxAmount.MouseLeave += new System.EventHandler(this.tbTax_Leave);
            // 
            // tbPropertyTaxPercentage
            // 
            this.tbPropertyTaxPercentage.DecmailRound = 2;
            this.tbPropertyTaxPercentage.DelayedTextChangedTimeout = 0;
            this.tbPropertyTaxPercentage.IsDecmailRound = false;
            this.tbPropertyTaxPercentage.Label = "Tax %";
            this.tbPropertyTaxPercentage.LabelArabic = "ضريبة %";
            this.tbPropertyTaxPercentage.Location = new System.Drawing.Point(159, 452);
            this.tbPropertyTaxPercentage.Margin = new System.Windows.Forms.Padding(4);
            this.tbPropertyTaxPercentage.Name = "tbPropertyTaxPercentage";
            this.tbPropertyTaxPercentage.Size = new System.Drawing.Size(219, 21);
            this.tbPropertyTaxPercentage.TabIndex = 1116;
            this.tbPropertyTaxPercentage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTax_KeyDown);
            this.tbPropertyTaxPercentage.Leave += new System.EventHandler(this.tbTax_Leave);
            this.tbPropertyTaxPercentage.MouseLeave += new System.EventHandler(this.tbTax_Leave);
            // 
            // tbFinalTotalIncludingTax
            // 
            this.tbFinalTotalIncludingTax.DecmailRound = 2;
            this.tbFinalTotalIncludingTax.DelayedTextChangedTimeout = 0;
            this.tbFinalTotalIncludingTax.IsDecmailRound = false;
            this.tbFinalTotalIncludingTax.Label = "Total Inc.Tax";
            this.tbFinalTotalIncludingTax.LabelArabic = "الإجمالي شاملاً الضريبة";
            this.tbFinalTotalIncludingTax.Location = new System.Drawing.Point(159, 337);
            this.tbFinalTotalIncludingTax.Margin = new System.Windows.Forms.Padding(4);
            this.tbFinalTotalIncludingTax.Name = "tbFinalTotalIncludingTax";
            this.tbFinalTotalIncludingTax.ReadOnly = true;
            this.tbFinalTotalIncludingTax.Size = new System.Drawing.Size(219, 21);
            this.tbFinalTotalIncludingTax.TabIndex = 1092;
            // 
            // tbPaymentTotal1
            // 
            this.tbPaymentTotal1.DecmailRound = 2;
            this.tbPaymentTotal1.DelayedTextChangedTimeout = 0;
            this.tbPaymentTotal1.IsDecmailRound = false;
            this.tbPaymentTotal1.Label = "Payment Total";
            this.tbPaymentTotal1.LabelArabic = "إجمالي المدفوع";
            this.tbPaymentTotal1.Location = new System.Drawing.Point(655, 336);
            this.tbPaymentTotal1.Margin = new System.Windows.Forms.Padding(4);
            this.tbPaymentTotal1.Name = "tbPaymentTotal1";
            this.tbPaymentTotal1.ReadOnly = true;
            this.tbPaymentTotal1.Size = new System.Drawing.Size(219, 21);
            this.tbPaymentTotal1.TabIndex = 1092;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(-32, 394);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1197, 13);
            this.label3.TabIndex = 1004;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(-12, 219);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1197, 13);
            this.label1.TabIndex = 1004;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // dtLeaseEndTime
            // 
            this.dtLeaseEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtLeaseEndTime.IsNull = false;
            this.dtLeaseEndTime.Label = "Time Out";
            this.dtLeaseEndTime.LabelArabic = "وقت الخروج";
            this.dtLeaseEndTime.Location = new System.Drawing.Point(655, 132);
            this.dtLeaseEndTime.Margin = new System.Windows.Forms.Padding(4);
            this.dtLeaseEndTime.Name = "dtLeaseEndTime";
            this.dtLeaseEndTime.ShowUpDown = true;
            this.dtLeaseEndTime.Size = new System.Drawing.Size(219, 21);
            this.dtLeaseEndTime.TabIndex = 958;
            // 
            // dtLeaseStartTime
            // 
            this.dtLeaseStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtLeaseStartTime.IsNull = false;
            this.dtLeaseStartTime.Label = "Time In";
            this.dtLeaseStartTime.LabelArabic = "وقت الدخول";
            this.dtLeaseStartTime.Location = new System.Drawing.Point(159, 132);
            this.dtLeaseStartTime.Margin = new System.Windows.Forms.Padding(4);
            this.dtLeaseStartTime.Name = "dtLeaseStartTime";
            this.dtLeaseStartTime.ShowUpDown = true;
            this.dtLeaseStartTime.Size = new System.Drawing.Size(219, 21);
            this.dtLeaseStartTime.TabIndex = 958;
            // 
            // tbActualRentalValue
            // 
            this.tbActualRentalValue.DecmailRound = 0;
            this.tbActualRentalValue.DelayedTextChangedTimeout = 0;
            this.tbActualRentalValue.IsDecmailRound = false;
            this.tbActualRentalValue.Label = "Actual Rental";
            this.tbActualRentalValue.LabelArabic = "الايراد الفعلي";
            this.tbActualRentalValue.Location = new System.Drawing.Point(159, 369);
            this.tbActualRentalValue.Margin = new System.Windows.Forms.Padding(4);
            this.tbActualRentalValue.Name = "tbActualRentalValue";
            this.tbActualRentalValue.ReadOnly = true;
            this.tbActualRentalValue.Size = new System.Drawing.Size(219, 21);
            this.tbActualRentalValue.TabIndex = 305;
            // 
            // tbBalanceRemaining
            // 
            this.tbBalanceRemaining.DecmailRound = 0;
            this.tbBalanceRemaining.DelayedTextChangedTimeout = 0;
            this.tbBalanceRemaining.IsDecmailRound = false;
            this.tbBalanceRemaining.Label = "Remaining Balance";
            this.tbBalanceRemaining.LabelArabic = "الرصيد المتبقي";
            this.tbBalanceRemaining.Location = new System.Drawing.Point(655, 369);
            this.tbBalanceRemaining.Margin = new System.Windows.Forms.Padding(4);
            this.tbBalanceRemaining.Name = "tbBalanceRemaining";
            this.tbBalanceRemaining.ReadOnly = true;
            this.tbBalanceRemaining.Size = new System.Drawing.Size(219, 21);
            this.tbBalanceRemaining.TabIndex = 305;
            // 
            // tbManagementRevenueValue
            // 
            this.tbManagementRevenueValue.DecmailRound = 0;
            this.tbManagementRevenueValue.DelayedTextChangedTimeout = 0;
            this.tbManagementRevenueValue.IsDecmailRound = false;
            this.tbManagementRevenueValue.Label = "Manag.Revenue";
            this.tbManagementRevenueValue.LabelArabic = "إيرادات الإدارة";
            this.tbManagementRevenueValue.Location = new System.Drawing.Point(655, 270);
            this.tbManagementRevenueValue.Margin = new System.Windows.Forms.Padding(4);
            this.tbManagementRevenueValue.Name = "tbManagementRevenueValue";
            this.tbManagementRevenueValue.Size = new System.Drawing.Size(219, 21);
            this.tbManagementRevenueValue.TabIndex = 305;
            this.tbManagementRevenueValue.TextChanged += new System.EventHandler(this.tbManagementRevenueValue_TextChanged);
            // 
            // tbLeaseDaysNumber
            // 
            this.tbLeaseDaysNumber.DecmailRound = 2;
            this.tbLeaseDaysNumber.DelayedTextChangedTimeout = 0;
            this.tbLeaseDaysNumber.IsDecmailRound = false;
            this.tbLeaseDaysNumber.Label = "Days Number";
            this.tbLeaseDaysNumber.LabelArabic = "عدد الايام";
            this.tbLeaseDaysNumber.Location = new System.Drawing.Point(159, 159);
            this.tbLeaseDaysNumber.Margin = new System.Windows.Forms.Padding(4);
            this.tbLeaseDaysNumber.Name = "tbLeaseDaysNumber";
            this.tbLeaseDaysNumber.Size = new System.Drawing.Size(219, 21);
            this.tbLeaseDaysNumber.TabIndex = 272;
            this.tbLeaseDaysNumber.TextChanged += new System.EventHandler(this.tbLeaseDaysNumber_TextChanged);
            // 
            // dtLeaseEndDate
            // 
            this.dtLeaseEndDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtLeaseEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtLeaseEndDate.IsNull = false;
            this.dtLeaseEndDate.Label = "End Date";
            this.dtLeaseEndDate.LabelArabic = "الى تاريخ";
            this.dtLeaseEndDate.Location = new System.Drawing.Point(655, 103);
            this.dtLeaseEndDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtLeaseEndDate.Name = "dtLeaseEndDate";
            this.dtLeaseEndDate.Size = new System.Drawing.Size(219, 21);
            this.dtLeaseEndDate.TabIndex = 279;
            this.dtLeaseEndDate.ValueChanged += new System.EventHandler(this.dtLeaseStartDate_ValueChanged);
            // 
            // dtContractDate
            // 
            this.dtContractDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtContractDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtContractDate.IsNull = false;
            this.dtContractDate.Label = "Contract Date";
            this.dtContractDate.LabelArabic = "تاريخ العقد";
            this.dtContractDate.Location = new System.Drawing.Point(159, 74);
            this.dtContractDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtContractDate.Name = "dtContractDate";
            this.dtContractDate.Size = new System.Drawing.Size(219, 21);
            this.dtContractDate.TabIndex = 279;
            this.dtContractDate.ValueChanged += new System.EventHandler(this.dtLeaseStartDate_ValueChanged);
            // 
            // dtLeaseStartDate
            // 
            this.dtLeaseStartDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtLeaseStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtLeaseStartDate.IsNull = false;
            this.dtLeaseStartDate.Label = "Start Date";
            this.dtLeaseStartDate.LabelArabic = "بداية الإيجار";
            this.dtLeaseStartDate.Location = new System.Drawing.Point(159, 103);
            this.dtLeaseStartDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtLeaseStartDate.Name = "dtLeaseStartDate";
            this.dtLeaseStartDate.Size = new System.Drawing.Size(219, 21);
            this.dtLeaseStartDate.TabIndex = 279;
            this.dtLeaseStartDate.ValueChanged += new System.EventHandler(this.dtLeaseStartDate_ValueChanged);
            // 
            // tbLeaseCode
            // 
            this.tbLeaseCode.DecmailRound = 2;
            this.tbLeaseCode.DelayedTextChangedTimeout = 0;
            this.tbLeaseCode.IsDecmailRound = false;
            this.tbLeaseCode.Label = "Code";
            this.tbLeaseCode.LabelArabic = "كود";
            this.tbLeaseCode.Location = new System.Drawing.Point(159, 44);
            this.tbLeaseCode.Margin = new System.Windows.Forms.Padding(4);
            this.tbLeaseCode.Name = "tbLeaseCode";
            this.tbLeaseCode.Size = new System.Drawing.Size(219, 21);
            this.tbLeaseCode.TabIndex = 270;
            // 
            // cbLeaseLeaseStatus
            // 
            this.cbLeaseLeaseStatus.ChekForItemExists = false;
            this.cbLeaseLeaseStatus.DisplayMember = "DisplayMember";
            this.cbLeaseLeaseStatus.Enabled = false;
            this.cbLeaseLeaseStatus.FormattingEnabled = true;
            this.cbLeaseLeaseStatus.ItemsDataSource = null;
            this.cbLeaseLeaseStatus.Label = "Lease Status";
            this.cbLeaseLeaseStatus.LabelArabic = "حالة العقد";
            this.cbLeaseLeaseStatus.Location = new System.Drawing.Point(159, 187);
            this.cbLeaseLeaseStatus.Margin = new System.Windows.Forms.Padding(4);
            this.cbLeaseLeaseStatus.Name = "cbLeaseLeaseStatus";
            this.cbLeaseLeaseStatus.ShowUnselectedItem = false;
            this.cbLeaseLeaseStatus.Size = new System.Drawing.Size(219, 21);
            this.cbLeaseLeaseStatus.TabIndex = 277;
            this.cbLeaseLeaseStatus.ValueMember = "ValueMember";
            // 
            // cbLeaseRentalKind
            // 
            this.cbLeaseRentalKind.ChekForItemExists = false;
            this.cbLeaseRentalKind.DisplayMember = "DisplayMember";
            this.cbLeaseRentalKind.FormattingEnabled = true;
            this.cbLeaseRentalKind.ItemsDataSource = null;
            this.cbLeaseRentalKind.Label = "Rental Kind";
            this.cbLeaseRentalKind.LabelArabic = "النوع";
            this.cbLeaseRentalKind.Location = new System.Drawing.Point(655, 73);
            this.cbLeaseRentalKind.Margin = new System.Windows.Forms.Padding(4);
            this.cbLeaseRentalKind.Name = "cbLeaseRentalKind";
            this.cbLeaseRentalKind.ShowUnselectedItem = false;
            this.cbLeaseRentalKind.Size = new System.Drawing.Size(219, 21);
            this.cbLeaseRentalKind.TabIndex = 277;
            this.cbLeaseRentalKind.ValueMember = "ValueMember";
            this.cbLeaseRentalKind.SelectedIndexChanged += new System.EventHandler(this.cbLeaseRentalKind_SelectedIndexChanged);
            // 
            // tbFinalTotal
            // 
            this.tbFinalTotal.DecmailRound = 0;
            this.tbFinalTotal.DelayedTextChangedTimeout = 0;
            this.tbFinalTotal.IsDecmailRound = false;
            this.tbFinalTotal.Label = "Final Total";
            this.tbFinalTotal.LabelArabic = "الاجمالي";
            this.tbFinalTotal.Location = new System.Drawing.Point(655, 304);
            this.tbFinalTotal.Margin = new System.Windows.Forms.Padding(4);
            this.tbFinalTotal.Name = "tbFinalTotal";
            this.tbFinalTotal.ReadOnly = true;
            this.tbFinalTotal.Size = new System.Drawing.Size(219, 21);
            this.tbFinalTotal.TabIndex = 270;
            // 
            // tbOtherFee
            // 
            this.tbOtherFee.DecmailRound = 0;
            this.tbOtherFee.DelayedTextChangedTimeout = 0;
            this.tbOtherFee.IsDecmailRound = false;
            this.tbOtherFee.Label = "Other Fee";
            this.tbOtherFee.LabelArabic = "أخرى";
            this.tbOtherFee.Location = new System.Drawing.Point(159, 304);
            this.tbOtherFee.Margin = new System.Windows.Forms.Padding(4);
            this.tbOtherFee.Name = "tbOtherFee";
            this.tbOtherFee.Size = new System.Drawing.Size(219, 21);
            this.tbOtherFee.TabIndex = 270;
            this.tbOtherFee.TextChanged += new System.EventHandler(this.tbOtherFee_TextChanged);
            // 
            // tbInsurance
            // 
            this.tbInsurance.DecmailRound = 0;
            this.tbInsurance.DelayedTextChangedTimeout = 0;
            this.tbInsurance.IsDecmailRound = false;
            this.tbInsurance.Label = "Insurance";
            this.tbInsurance.LabelArabic = "تأمين";
            this.tbInsurance.Location = new System.Drawing.Point(159, 270);
            this.tbInsurance.Margin = new System.Windows.Forms.Padding(4);
            this.tbInsurance.Name = "tbInsurance";
            this.tbInsurance.Size = new System.Drawing.Size(219, 21);
            this.tbInsurance.TabIndex = 270;
            this.tbInsurance.TextChanged += new System.EventHandler(this.tbInsurance_TextChanged);
            // 
            // tbLeaseDailyRentalFee
            // 
            this.tbLeaseDailyRentalFee.DecmailRound = 2;
            this.tbLeaseDailyRentalFee.DelayedTextChangedTimeout = 0;
            this.tbLeaseDailyRentalFee.IsDecmailRound = true;
            this.tbLeaseDailyRentalFee.Label = "Daily Fee";
            this.tbLeaseDailyRentalFee.LabelArabic = "الاجرة اليومية";
            this.tbLeaseDailyRentalFee.Location = new System.Drawing.Point(159, 240);
            this.tbLeaseDailyRentalFee.Margin = new System.Windows.Forms.Padding(4);
            this.tbLeaseDailyRentalFee.Name = "tbLeaseDailyRentalFee";
            this.tbLeaseDailyRentalFee.Size = new System.Drawing.Size(219, 21);
            this.tbLeaseDailyRentalFee.TabIndex = 270;
            this.tbLeaseDailyRentalFee.TextChanged += new System.EventHandler(this.tbLeaseDailyRentalFee_TextChanged);
            // 
            // tbLeaseDaysLeft
            // 
            this.tbLeaseDaysLeft.DecmailRound = 2;
            this.tbLeaseDaysLeft.DelayedTextChangedTimeout = 0;
            this.tbLeaseDaysLeft.IsDecmailRound = false;
            this.tbLeaseDaysLeft.Label = "Days Left";
            this.tbLeaseDaysLeft.LabelArabic = "الايام المتبقية";
            this.tbLeaseDaysLeft.Location = new System.Drawing.Point(655, 160);
            this.tbLeaseDaysLeft.Margin = new System.Windows.Forms.Padding(4);
            this.tbLeaseDaysLeft.Name = "tbLeaseDaysLeft";
            this.tbLeaseDaysLeft.ReadOnly = true;
            this.tbLeaseDaysLeft.Size = new System.Drawing.Size(219, 21);
            this.tbLeaseDaysLeft.TabIndex = 272;
            // 
            // tbLeaseTotalRentalFee
            // 
            this.tbLeaseTotalRentalFee.DecmailRound = 0;
            this.tbLeaseTotalRentalFee.DelayedTextChangedTimeout = 0;
            this.tbLeaseTotalRentalFee.IsDecmailRound = false;
            this.tbLeaseTotalRentalFee.Label = "Rental Value";
            this.tbLeaseTotalRentalFee.LabelArabic = "قيمة العقد";
            this.tbLeaseTotalRentalFee.Location = new System.Drawing.Point(655, 240);
            this.tbLeaseTotalRentalFee.Margin = new System.Windows.Forms.Padding(4);
            this.tbLeaseTotalRentalFee.Name = "tbLeaseTotalRentalFee";
            this.tbLeaseTotalRentalFee.Size = new System.Drawing.Size(219, 21);
            this.tbLeaseTotalRentalFee.TabIndex = 270;
            this.tbLeaseTotalRentalFee.TextChanged += new System.EventHandler(this.tbLeaseTotalRentalFee_TextChanged);
            // 
            // tbLeaseNumber
            // 
            this.tbLeaseNumber.DecmailRound = 2;
            this.tbLeaseNumber.DelayedTextChangedTimeout = 0;
            this.tbLeaseNumber.IsDecmailRound = false;
            this.tbLeaseNumber.Label = "Number";
            this.tbLeaseNumber.LabelArabic = "الرقم";
            this.tbLeaseNumber.Location = new System.Drawing.Point(655, 44);
            this.tbLeaseNumber.Margin = new System.Windows.Forms.Padding(4);
            this.tbLeaseNumber.Name = "tbLeaseNumber";
            this.tbLeaseNumber.ReadOnly = true;
            this.tbLeaseNumber.Size = new System.Drawing.Size(219, 21);
            this.tbLeaseNumber.TabIndex = 272;
            // 
            // tbLeaseNote
            // 
            this.tbLeaseNote.DecmailRound = 2;
            this.tbLeaseNote.DelayedTextChangedTimeout = 0;
            this.tbLeaseNote.IsDecmailRound = false;
            this.tbLeaseNote.Label = "Note";
            this.tbLeaseNote.LabelArabic = "البيان";
            this.tbLeaseNote.Location = new System.Drawing.Point(159, 522);
            this.tbLeaseNote.Margin = new System.Windows.Forms.Padding(4);
            this.tbLeaseNote.Name = "tbLeaseNote";
            this.tbLeaseNote.Size = new System.Drawing.Size(715, 21);
            this.tbLeaseNote.TabIndex = 270;
            // 
            // tabPayments
            // 
            this.tabPayments.Caption = "Payments";
            this.tabPayments.Controls.Add(this.gcVoucherCheque);
            this.tabPayments.Controls.Add(this.btPaymentCashCount);
            this.tabPayments.Controls.Add(this.btPaymentChequeCount);
            this.tabPayments.Controls.Add(this.tbChequeTotal);
            this.tabPayments.Controls.Add(this.tbPaymentTotal);
            this.tabPayments.Controls.Add(this.tbCashTotal);
            this.tabPayments.Controls.Add(this.tbPaymentCount);
            this.tabPayments.Controls.Add(this.btnDeletePayment);
            this.tabPayments.Controls.Add(this.btnEditPayment);
            this.tabPayments.Controls.Add(this.btnAddPayment);
            this.tabPayments.Controls.Add(this.gcPayments);
            this.tabPayments.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPayments.ImageOptions.Image")));
            this.tabPayments.Margin = new System.Windows.Forms.Padding(4);
            this.tabPayments.Name = "tabPayments";
            this.tabPayments.Size = new System.Drawing.Size(1206, 617);
            // 
            // gcVoucherCheque
            // 
            this.gcVoucherCheque.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcVoucherCheque.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gcVoucherCheque.Location = new System.Drawing.Point(7, 338);
            this.gcVoucherCheque.MainView = this.gvVoucherCheque;
            this.gcVoucherCheque.Margin = new System.Windows.Forms.Padding(4);
            this.gcVoucherCheque.Name = "gcVoucherCheque";
            this.gcVoucherCheque.Size = new System.Drawing.Size(1199, 271);
            this.gcVoucherCheque.TabIndex = 1006;
            this.gcVoucherCheque.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVoucherCheque});
            // 
            // gvVoucherCheque
            // 
            this.gvVoucherCheque.DetailHeight = 431;
            this.gvVoucherCheque.GridControl = this.gcVoucherCheque;
            this.gvVoucherCheque.Name = "gvVoucherCheque";
            this.gvVoucherCheque.Click += new System.EventHandler(this.gvVoucherCheque_Click);
            // 
            // btPaymentCashCount
            // 
            this.btPaymentCashCount.DecmailRound = 2;
            this.btPaymentCashCount.DelayedTextChangedTimeout = 0;
            this.btPaymentCashCount.IsDecmailRound = false;
            this.btPaymentCashCount.Label = "Cash Count";
            this.btPaymentCashCount.LabelArabic = "عدد نقدا";
            this.btPaymentCashCount.Location = new System.Drawing.Point(287, 52);
            this.btPaymentCashCount.Margin = new System.Windows.Forms.Padding(4);
            this.btPaymentCashCount.Name = "btPaymentCashCount";
            this.btPaymentCashCount.ReadOnly = true;
            this.btPaymentCashCount.Size = new System.Drawing.Size(135, 20);
            this.btPaymentCashCount.TabIndex = 2;
            // 
            // btPaymentChequeCount
            // 
            this.btPaymentChequeCount.DecmailRound = 2;
            this.btPaymentChequeCount.DelayedTextChangedTimeout = 0;
            this.btPaymentChequeCount.IsDecmailRound = false;
            this.btPaymentChequeCount.Label = "Cheque Count";
            this.btPaymentChequeCount.LabelArabic = "عدد الشيكات";
            this.btPaymentChequeCount.Location = new System.Drawing.Point(287, 76);
            this.btPaymentChequeCount.Margin = new System.Windows.Forms.Padding(4);
            this.btPaymentChequeCount.Name = "btPaymentChequeCount";
            this.btPaymentChequeCount.ReadOnly = true;
            this.btPaymentChequeCount.Size = new System.Drawing.Size(135, 20);
            this.btPaymentChequeCount.TabIndex = 2;
            // 
            // tbChequeTotal
            // 
            this.tbChequeTotal.DecmailRound = 2;
            this.tbChequeTotal.DelayedTextChangedTimeout = 0;
            this.tbChequeTotal.IsDecmailRound = false;
            this.tbChequeTotal.Label = "Cheque Total";
            this.tbChequeTotal.LabelArabic = "إجمالي شيكات";
            this.tbChequeTotal.Location = new System.Drawing.Point(579, 76);
            this.tbChequeTotal.Margin = new System.Windows.Forms.Padding(4);
            this.tbChequeTotal.Name = "tbChequeTotal";
            this.tbChequeTotal.ReadOnly = true;
            this.tbChequeTotal.Size = new System.Drawing.Size(135, 20);
            this.tbChequeTotal.TabIndex = 2;
            // 
            // tbPaymentTotal
            // 
            this.tbPaymentTotal.DecmailRound = 2;
            this.tbPaymentTotal.DelayedTextChangedTimeout = 0;
            this.tbPaymentTotal.IsDecmailRound = false;
            this.tbPaymentTotal.Label = "Payment Total";
            this.tbPaymentTotal.LabelArabic = "إجمالي المدفوع";
            this.tbPaymentTotal.Location = new System.Drawing.Point(579, 25);
            this.tbPaymentTotal.Margin = new System.Windows.Forms.Padding(4);
            this.tbPaymentTotal.Name = "tbPaymentTotal";
            this.tbPaymentTotal.ReadOnly = true;
            this.tbPaymentTotal.Size = new System.Drawing.Size(135, 20);
            this.tbPaymentTotal.TabIndex = 2;
            // 
            // tbCashTotal
            // 
            this.tbCashTotal.DecmailRound = 2;
            this.tbCashTotal.DelayedTextChangedTimeout = 0;
            this.tbCashTotal.IsDecmailRound = false;
            this.tbCashTotal.Label = "Cash Total";
            this.tbCashTotal.LabelArabic = "إجمالي نقدا";
            this.tbCashTotal.Location = new System.Drawing.Point(579, 52);
            this.tbCashTotal.Margin = new System.Windows.Forms.Padding(4);
            this.tbCashTotal.Name = "tbCashTotal";
            this.tbCashTotal.ReadOnly = true;
            this.tbCashTotal.Size = new System.Drawing.Size(135, 20);
            this.tbCashTotal.TabIndex = 2;
            // 
            // tbPaymentCount
            // 
            this.tbPaymentCount.DecmailRound = 2;
            this.tbPaymentCount.DelayedTextChangedTimeout = 0;
            this.tbPaymentCount.IsDecmailRound = false;
            this.tbPaymentCount.Label = "Payment Count";
            this.tbPaymentCount.LabelArabic = "عدد الدفعات";
            this.tbPaymentCount.Location = new System.Drawing.Point(287, 25);
            this.tbPaymentCount.Margin = new System.Windows.Forms.Padding(4);
            this.tbPaymentCount.Name = "tbPaymentCount";
            this.tbPaymentCount.ReadOnly = true;
            this.tbPaymentCount.Size = new System.Drawing.Size(135, 20);
            this.tbPaymentCount.TabIndex = 2;
            // 
            // btnDeletePayment
            // 
            this.btnDeletePayment.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeletePayment.ImageOptions.Image")));
            this.btnDeletePayment.Location = new System.Drawing.Point(103, 4);
            this.btnDeletePayment.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeletePayment.Name = "btnDeletePayment";
            this.btnDeletePayment.Size = new System.Drawing.Size(43, 42);
            this.btnDeletePayment.TabIndex = 1;
            this.btnDeletePayment.Click += new System.EventHandler(this.btnDeletePayment_Click);
            // 
            // btnEditPayment
            // 
            this.btnEditPayment.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditPayment.ImageOptions.Image")));
            this.btnEditPayment.Location = new System.Drawing.Point(53, 4);
            this.btnEditPayment.Margin = new System.Windows.Forms.Padding(4);
            this.btnEditPayment.Name = "btnEditPayment";
            this.btnEditPayment.Size = new System.Drawing.Size(43, 42);
            this.btnEditPayment.TabIndex = 1;
            this.btnEditPayment.Click += new System.EventHandler(this.btnEditPayment_Click);
            // 
            // btnAddPayment
            // 
            this.btnAddPayment.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddPayment.ImageOptions.Image")));
            this.btnAddPayment.Location = new System.Drawing.Point(5, 4);
            this.btnAddPayment.Margin = new System.Windows.Forms.Padding(4);
            this.btnAddPayment.Name = "btnAddPayment";
            this.btnAddPayment.Size = new System.Drawing.Size(43, 42);
            this.btnAddPayment.TabIndex = 1;
            this.btnAddPayment.Click += new System.EventHandler(this.btnAddPayment_Click);
            // 
            // gcPayments
            // 
            this.gcPayments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcPayments.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gcPayments.Location = new System.Drawing.Point(5, 108);
            this.gcPayments.MainView = this.gvPayments;
            this.gcPayments.Margin = new System.Windows.Forms.Padding(4);
            this.gcPayments.Name = "gcPayments";
            this.gcPayments.Size = new System.Drawing.Size(1197, 223);
            this.gcPayments.TabIndex = 0;
            this.gcPayments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPayments});
            // 
            // gvPayments
            // 
            this.gvPayments.DetailHeight = 431;
            this.gvPayments.GridControl = this.gcPayments;
            this.gvPayments.Name = "gvPayments";
            this.gvPayments.Click += new System.EventHandler(this.gvPayments_Click);
            // 
            // tabAccounts
            // 
            this.tabAccounts.Caption = "Accounts";
            this.tabAccounts.Controls.Add(this.paneltabAccounts);
            this.tabAccounts.Controls.Add(this.lEntryVoucherInfo);
            this.tabAccounts.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabAccounts.ImageOptions.Image")));
            this.tabAccounts.Margin = new System.Windows.Forms.Padding(4);
            this.tabAccounts.Name = "tabAccounts";
            this.tabAccounts.Size = new System.Drawing.Size(1206, 617);
            // 
            // paneltabAccounts
            // 
            this.paneltabAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paneltabAccounts.Controls.Add(this.stbManagementTaxAccount);
            this.paneltabAccounts.Controls.Add(this.stbPropertyTaxAccount);
            this.paneltabAccounts.Controls.Add(this.stbOtherFeeAccount);
            this.paneltabAccounts.Controls.Add(this.stbManagementRevenueAccount);
            this.paneltabAccounts.Controls.Add(this.stbTenantInsuranceAccount);
            this.paneltabAccounts.Controls.Add(this.stbUnearnedRevenueAccount);
            this.paneltabAccounts.Controls.Add(this.stbPropertyRevenueAccount);
            this.paneltabAccounts.Controls.Add(this.stbPropertyOwnerAccount);
            this.paneltabAccounts.Controls.Add(this.cbLeaseType);
            this.paneltabAccounts.Controls.Add(this.lAccounts);
            this.paneltabAccounts.Controls.Add(this.stbTenantAccount);
            this.paneltabAccounts.Controls.Add(this.lAmounts);
            this.paneltabAccounts.Controls.Add(this.tbEntryVoucherNote);
            this.paneltabAccounts.Controls.Add(this.stbManagementTaxAccountAmount);
            this.paneltabAccounts.Controls.Add(this.stbPropertyTaxAccountAmount);
            this.paneltabAccounts.Controls.Add(this.tbOtherRevenueAmount);
            this.paneltabAccounts.Controls.Add(this.tbManagementRevenueAmount);
            this.paneltabAccounts.Controls.Add(this.tbTenantInsuranceAmount);
            this.paneltabAccounts.Controls.Add(this.tbUnearnedRevenueAmount);
            this.paneltabAccounts.Controls.Add(this.tbPropertyRevenueAmount);
            this.paneltabAccounts.Controls.Add(this.tbPropertyOwnerAmount);
            this.paneltabAccounts.Controls.Add(this.tbTenantAccountAmount);
            this.paneltabAccounts.Location = new System.Drawing.Point(4, 4);
            this.paneltabAccounts.Margin = new System.Windows.Forms.Padding(4);
            this.paneltabAccounts.Name = "paneltabAccounts";
            this.paneltabAccounts.Size = new System.Drawing.Size(1186, 543);
            this.paneltabAccounts.TabIndex = 436;
            // 
            // cbLeaseType
            // 
            this.cbLeaseType.IsFinancialYear = false;
            this.cbLeaseType.IsTaxPeriod = false;
            this.cbLeaseType.Label = "Lease Type";
            this.cbLeaseType.LabelArabic = "نوع العقد";
            this.cbLeaseType.Location = new System.Drawing.Point(171, 7);
            this.cbLeaseType.Margin = new System.Windows.Forms.Padding(4);
            this.cbLeaseType.Name = "cbLeaseType";
            this.cbLeaseType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLeaseType.ShowUnselectedItem = false;
            this.cbLeaseType.Size = new System.Drawing.Size(219, 20);
            this.cbLeaseType.TabIndex = 457;
            // 
            // lAccounts
            // 
            this.lAccounts.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAccounts.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lAccounts.Appearance.Image")));
            this.lAccounts.Appearance.Options.UseFont = true;
            this.lAccounts.Appearance.Options.UseImage = true;
            this.lAccounts.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lAccounts.LineVisible = true;
            this.lAccounts.Location = new System.Drawing.Point(213, 49);
            this.lAccounts.Margin = new System.Windows.Forms.Padding(4);
            this.lAccounts.Name = "lAccounts";
            this.lAccounts.Size = new System.Drawing.Size(91, 36);
            this.lAccounts.TabIndex = 427;
            this.lAccounts.Text = "Account";
            // 
            // stbTenantAccount
            // 
            this.stbTenantAccount.DecmailRound = 2;
            this.stbTenantAccount.DelayedTextChangedTimeout = 0;
            this.stbTenantAccount.IsDecmailRound = false;
            this.stbTenantAccount.Label = "Ac\\Tenant Account";
            this.stbTenantAccount.LabelArabic = "ح/المستأجر";
            this.stbTenantAccount.Location = new System.Drawing.Point(171, 191);
            this.stbTenantAccount.Margin = new System.Windows.Forms.Padding(4);
            this.stbTenantAccount.Name = "stbTenantAccount";
            this.stbTenantAccount.ReadOnly = true;
            this.stbTenantAccount.Size = new System.Drawing.Size(219, 21);
            this.stbTenantAccount.TabIndex = 412;
            this.stbTenantAccount.SizeChanged += new System.EventHandler(this.stbTenantAccount_SizeChanged);
            // 
            // lAmounts
            // 
            this.lAmounts.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAmounts.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lAmounts.Appearance.Image")));
            this.lAmounts.Appearance.Options.UseFont = true;
            this.lAmounts.Appearance.Options.UseImage = true;
            this.lAmounts.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lAmounts.LineVisible = true;
            this.lAmounts.Location = new System.Drawing.Point(645, 49);
            this.lAmounts.Margin = new System.Windows.Forms.Padding(4);
            this.lAmounts.Name = "lAmounts";
            this.lAmounts.Size = new System.Drawing.Size(88, 36);
            this.lAmounts.TabIndex = 427;
            this.lAmounts.Text = "Amount";
            // 
            // tbEntryVoucherNote
            // 
            this.tbEntryVoucherNote.DecmailRound = 2;
            this.tbEntryVoucherNote.DelayedTextChangedTimeout = 0;
            this.tbEntryVoucherNote.IsDecmailRound = false;
            this.tbEntryVoucherNote.Label = "Note";
            this.tbEntryVoucherNote.LabelArabic = "البيان";
            this.tbEntryVoucherNote.Location = new System.Drawing.Point(171, 421);
            this.tbEntryVoucherNote.Margin = new System.Windows.Forms.Padding(4);
            this.tbEntryVoucherNote.Name = "tbEntryVoucherNote";
            this.tbEntryVoucherNote.Size = new System.Drawing.Size(637, 21);
            this.tbEntryVoucherNote.TabIndex = 423;
            // 
            // stbManagementTaxAccountAmount
            // 
            this.stbManagementTaxAccountAmount.DecmailRound = 2;
            this.stbManagementTaxAccountAmount.DelayedTextChangedTimeout = 0;
            this.stbManagementTaxAccountAmount.IsDecmailRound = false;
            this.stbManagementTaxAccountAmount.Label = null;
            this.stbManagementTaxAccountAmount.LabelArabic = null;
            this.stbManagementTaxAccountAmount.Location = new System.Drawing.Point(589, 357);
            this.stbManagementTaxAccountAmount.Margin = new System.Windows.Forms.Padding(4);
            this.stbManagementTaxAccountAmount.Name = "stbManagementTaxAccountAmount";
            this.stbManagementTaxAccountAmount.ReadOnly = true;
            this.stbManagementTaxAccountAmount.Size = new System.Drawing.Size(219, 21);
            this.stbManagementTaxAccountAmount.TabIndex = 415;
            // 
            // stbPropertyTaxAccountAmount
            // 
            this.stbPropertyTaxAccountAmount.DecmailRound = 2;
            this.stbPropertyTaxAccountAmount.DelayedTextChangedTimeout = 0;
            this.stbPropertyTaxAccountAmount.IsDecmailRound = false;
            this.stbPropertyTaxAccountAmount.Label = null;
            this.stbPropertyTaxAccountAmount.LabelArabic = null;
            this.stbPropertyTaxAccountAmount.Location = new System.Drawing.Point(589, 324);
            this.stbPropertyTaxAccountAmount.Margin = new System.Windows.Forms.Padding(4);
            this.stbPropertyTaxAccountAmount.Name = "stbPropertyTaxAccountAmount";
            this.stbPropertyTaxAccountAmount.ReadOnly = true;
            this.stbPropertyTaxAccountAmount.Size = new System.Drawing.Size(219, 21);
            this.stbPropertyTaxAccountAmount.TabIndex = 415;
            // 
            // tbOtherRevenueAmount
            // 
            this.tbOtherRevenueAmount.DecmailRound = 2;
            this.tbOtherRevenueAmount.DelayedTextChangedTimeout = 0;
            this.tbOtherRevenueAmount.IsDecmailRound = false;
            this.tbOtherRevenueAmount.Label = null;
            this.tbOtherRevenueAmount.LabelArabic = null;
            this.tbOtherRevenueAmount.Location = new System.Drawing.Point(589, 290);
            this.tbOtherRevenueAmount.Margin = new System.Windows.Forms.Padding(4);
            this.tbOtherRevenueAmount.Name = "tbOtherRevenueAmount";
            this.tbOtherRevenueAmount.ReadOnly = true;
            this.tbOtherRevenueAmount.Size = new System.Drawing.Size(219, 21);
            this.tbOtherRevenueAmount.TabIndex = 415;
            // 
            // tbManagementRevenueAmount
            // 
            this.tbManagementRevenueAmount.DecmailRound = 2;
            this.tbManagementRevenueAmount.DelayedTextChangedTimeout = 0;
            this.tbManagementRevenueAmount.IsDecmailRound = false;
            this.tbManagementRevenueAmount.Label = null;
            this.tbManagementRevenueAmount.LabelArabic = null;
            this.tbManagementRevenueAmount.Location = new System.Drawing.Point(589, 255);
            this.tbManagementRevenueAmount.Margin = new System.Windows.Forms.Padding(4);
            this.tbManagementRevenueAmount.Name = "tbManagementRevenueAmount";
            this.tbManagementRevenueAmount.ReadOnly = true;
            this.tbManagementRevenueAmount.Size = new System.Drawing.Size(219, 21);
            this.tbManagementRevenueAmount.TabIndex = 415;
            // 
            // tbTenantInsuranceAmount
            // 
            this.tbTenantInsuranceAmount.DecmailRound = 2;
            this.tbTenantInsuranceAmount.DelayedTextChangedTimeout = 0;
            this.tbTenantInsuranceAmount.IsDecmailRound = false;
            this.tbTenantInsuranceAmount.Label = null;
            this.tbTenantInsuranceAmount.LabelArabic = null;
            this.tbTenantInsuranceAmount.Location = new System.Drawing.Point(589, 223);
            this.tbTenantInsuranceAmount.Margin = new System.Windows.Forms.Padding(4);
            this.tbTenantInsuranceAmount.Name = "tbTenantInsuranceAmount";
            this.tbTenantInsuranceAmount.ReadOnly = true;
            this.tbTenantInsuranceAmount.Size = new System.Drawing.Size(219, 21);
            this.tbTenantInsuranceAmount.TabIndex = 415;
            // 
            // tbUnearnedRevenueAmount
            // 
            this.tbUnearnedRevenueAmount.DecmailRound = 2;
            this.tbUnearnedRevenueAmount.DelayedTextChangedTimeout = 0;
            this.tbUnearnedRevenueAmount.IsDecmailRound = false;
            this.tbUnearnedRevenueAmount.Label = null;
            this.tbUnearnedRevenueAmount.LabelArabic = null;
            this.tbUnearnedRevenueAmount.Location = new System.Drawing.Point(589, 159);
            this.tbUnearnedRevenueAmount.Margin = new System.Windows.Forms.Padding(4);
            this.tbUnearnedRevenueAmount.Name = "tbUnearnedRevenueAmount";
            this.tbUnearnedRevenueAmount.ReadOnly = true;
            this.tbUnearnedRevenueAmount.Size = new System.Drawing.Size(219, 21);
            this.tbUnearnedRevenueAmount.TabIndex = 415;
            // 
            // tbPropertyRevenueAmount
            // 
            this.tbPropertyRevenueAmount.DecmailRound = 2;
            this.tbPropertyRevenueAmount.DelayedTextChangedTimeout = 0;
            this.tbPropertyRevenueAmount.IsDecmailRound = false;
            this.tbPropertyRevenueAmount.Label = null;
            this.tbPropertyRevenueAmount.LabelArabic = null;
            this.tbPropertyRevenueAmount.Location = new System.Drawing.Point(589, 127);
            this.tbPropertyRevenueAmount.Margin = new System.Windows.Forms.Padding(4);
            this.tbPropertyRevenueAmount.Name = "tbPropertyRevenueAmount";
            this.tbPropertyRevenueAmount.ReadOnly = true;
            this.tbPropertyRevenueAmount.Size = new System.Drawing.Size(219, 21);
            this.tbPropertyRevenueAmount.TabIndex = 415;
            // 
            // tbPropertyOwnerAmount
            // 
            this.tbPropertyOwnerAmount.DecmailRound = 2;
            this.tbPropertyOwnerAmount.DelayedTextChangedTimeout = 0;
            this.tbPropertyOwnerAmount.IsDecmailRound = false;
            this.tbPropertyOwnerAmount.Label = null;
            this.tbPropertyOwnerAmount.LabelArabic = null;
            this.tbPropertyOwnerAmount.Location = new System.Drawing.Point(589, 95);
            this.tbPropertyOwnerAmount.Margin = new System.Windows.Forms.Padding(4);
            this.tbPropertyOwnerAmount.Name = "tbPropertyOwnerAmount";
            this.tbPropertyOwnerAmount.ReadOnly = true;
            this.tbPropertyOwnerAmount.Size = new System.Drawing.Size(219, 21);
            this.tbPropertyOwnerAmount.TabIndex = 415;
            // 
            // tbTenantAccountAmount
            // 
            this.tbTenantAccountAmount.DecmailRound = 2;
            this.tbTenantAccountAmount.DelayedTextChangedTimeout = 0;
            this.tbTenantAccountAmount.IsDecmailRound = false;
            this.tbTenantAccountAmount.Label = null;
            this.tbTenantAccountAmount.LabelArabic = null;
            this.tbTenantAccountAmount.Location = new System.Drawing.Point(589, 191);
            this.tbTenantAccountAmount.Margin = new System.Windows.Forms.Padding(4);
            this.tbTenantAccountAmount.Name = "tbTenantAccountAmount";
            this.tbTenantAccountAmount.ReadOnly = true;
            this.tbTenantAccountAmount.Size = new System.Drawing.Size(219, 21);
            this.tbTenantAccountAmount.TabIndex = 415;
            // 
            // lEntryVoucherInfo
            // 
            this.lEntryVoucherInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lEntryVoucherInfo.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lEntryVoucherInfo.Appearance.Image")));
            this.lEntryVoucherInfo.Appearance.Options.UseFont = true;
            this.lEntryVoucherInfo.Appearance.Options.UseImage = true;
            this.lEntryVoucherInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lEntryVoucherInfo.LineVisible = true;
            this.lEntryVoucherInfo.Location = new System.Drawing.Point(215, 558);
            this.lEntryVoucherInfo.Margin = new System.Windows.Forms.Padding(4);
            this.lEntryVoucherInfo.Name = "lEntryVoucherInfo";
            this.lEntryVoucherInfo.Size = new System.Drawing.Size(72, 36);
            this.lEntryVoucherInfo.TabIndex = 427;
            this.lEntryVoucherInfo.Text = "Entry";
            this.lEntryVoucherInfo.Visible = false;
            this.lEntryVoucherInfo.Click += new System.EventHandler(this.lEntryVoucherInfo_DoubleClick);
            this.lEntryVoucherInfo.DoubleClick += new System.EventHandler(this.lEntryVoucherInfo_DoubleClick);
            // 
            // tabCkeckOut
            // 
            this.tabCkeckOut.Caption = "Ckeck Out";
            this.tabCkeckOut.Controls.Add(this.panelTabCkeckOut);
            this.tabCkeckOut.Controls.Add(this.lCheckOutNote);
            this.tabCkeckOut.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabCkeckOut.ImageOptions.Image")));
            this.tabCkeckOut.Margin = new System.Windows.Forms.Padding(4);
            this.tabCkeckOut.Name = "tabCkeckOut";
            this.tabCkeckOut.Size = new System.Drawing.Size(1206, 617);
            // 
            // panelTabCkeckOut
            // 
            this.panelTabCkeckOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTabCkeckOut.Controls.Add(this.tbBalanceCheckOutNet);
            this.panelTabCkeckOut.Controls.Add(this.tbCheckOutNote);
            this.panelTabCkeckOut.Controls.Add(this.tbManagementTaxInfo);
            this.panelTabCkeckOut.Controls.Add(this.tbManagementRefundedTax);
            this.panelTabCkeckOut.Controls.Add(this.tbPropertyTaxInfo);
            this.panelTabCkeckOut.Controls.Add(this.tbPropertyTaxRefund);
            this.panelTabCkeckOut.Controls.Add(this.tbFinalTotalCheckOut);
            this.panelTabCkeckOut.Controls.Add(this.tbOtherCharge);
            this.panelTabCkeckOut.Controls.Add(this.tbBalanceCheckOut);
            this.panelTabCkeckOut.Controls.Add(this.dtCheckOutDate);
            this.panelTabCkeckOut.Controls.Add(this.cbTaxRefund);
            this.panelTabCkeckOut.Controls.Add(this.cbReturnInsurance);
            this.panelTabCkeckOut.Controls.Add(this.tbDaysNumberActual);
            this.panelTabCkeckOut.Controls.Add(this.tbActualTotalRental);
            this.panelTabCkeckOut.Controls.Add(this.tbDailyFeeCkeckOut);
            this.panelTabCkeckOut.Controls.Add(this.tbDiscount);
            this.panelTabCkeckOut.Controls.Add(this.tbInsuranceReturn);
            this.panelTabCkeckOut.Controls.Add(this.tbSubTotal);
            this.panelTabCkeckOut.Location = new System.Drawing.Point(5, 7);
            this.panelTabCkeckOut.Margin = new System.Windows.Forms.Padding(4);
            this.panelTabCkeckOut.Name = "panelTabCkeckOut";
            this.panelTabCkeckOut.Size = new System.Drawing.Size(1497, 517);
            this.panelTabCkeckOut.TabIndex = 1830;
            // 
            // tbBalanceCheckOutNet
            // 
            this.tbBalanceCheckOutNet.DecmailRound = 0;
            this.tbBalanceCheckOutNet.DelayedTextChangedTimeout = 0;
            this.tbBalanceCheckOutNet.IsDecmailRound = false;
            this.tbBalanceCheckOutNet.Label = "Net";
            this.tbBalanceCheckOutNet.LabelArabic = "الصافي";
            this.tbBalanceCheckOutNet.Location = new System.Drawing.Point(160, 315);
            this.tbBalanceCheckOutNet.Margin = new System.Windows.Forms.Padding(4);
            this.tbBalanceCheckOutNet.Name = "tbBalanceCheckOutNet";
            this.tbBalanceCheckOutNet.ReadOnly = true;
            this.tbBalanceCheckOutNet.Size = new System.Drawing.Size(185, 21);
            this.tbBalanceCheckOutNet.TabIndex = 1808;
            // 
            // tbCheckOutNote
            // 
            this.tbCheckOutNote.DecmailRound = 2;
            this.tbCheckOutNote.DelayedTextChangedTimeout = 0;
            this.tbCheckOutNote.IsDecmailRound = false;
            this.tbCheckOutNote.Label = "Note";
            this.tbCheckOutNote.LabelArabic = "البيان";
            this.tbCheckOutNote.Location = new System.Drawing.Point(160, 348);
            this.tbCheckOutNote.Margin = new System.Windows.Forms.Padding(4);
            this.tbCheckOutNote.Name = "tbCheckOutNote";
            this.tbCheckOutNote.Size = new System.Drawing.Size(640, 21);
            this.tbCheckOutNote.TabIndex = 1795;
            // 
            // tbManagementTaxInfo
            // 
            this.tbManagementTaxInfo.DecmailRound = 0;
            this.tbManagementTaxInfo.DelayedTextChangedTimeout = 0;
            this.tbManagementTaxInfo.IsDecmailRound = false;
            this.tbManagementTaxInfo.Label = "Management tax";
            this.tbManagementTaxInfo.LabelArabic = "ضريبه الإدارة";
            this.tbManagementTaxInfo.Location = new System.Drawing.Point(508, 250);
            this.tbManagementTaxInfo.Margin = new System.Windows.Forms.Padding(4);
            this.tbManagementTaxInfo.Name = "tbManagementTaxInfo";
            this.tbManagementTaxInfo.ReadOnly = true;
            this.tbManagementTaxInfo.Size = new System.Drawing.Size(185, 21);
            this.tbManagementTaxInfo.TabIndex = 1774;
            // 
            // tbManagementRefundedTax
            // 
            this.tbManagementRefundedTax.DecmailRound = 0;
            this.tbManagementRefundedTax.DelayedTextChangedTimeout = 0;
            this.tbManagementRefundedTax.IsDecmailRound = false;
            this.tbManagementRefundedTax.Label = "Management Refunded tax";
            this.tbManagementRefundedTax.LabelArabic = "ضريبه الإدارة المسترده";
            this.tbManagementRefundedTax.Location = new System.Drawing.Point(508, 282);
            this.tbManagementRefundedTax.Margin = new System.Windows.Forms.Padding(4);
            this.tbManagementRefundedTax.Name = "tbManagementRefundedTax";
            this.tbManagementRefundedTax.ReadOnly = true;
            this.tbManagementRefundedTax.Size = new System.Drawing.Size(185, 21);
            this.tbManagementRefundedTax.TabIndex = 1774;
            // 
            // tbPropertyTaxInfo
            // 
            this.tbPropertyTaxInfo.DecmailRound = 0;
            this.tbPropertyTaxInfo.DelayedTextChangedTimeout = 0;
            this.tbPropertyTaxInfo.IsDecmailRound = false;
            this.tbPropertyTaxInfo.Label = "Property Tax";
            this.tbPropertyTaxInfo.LabelArabic = "ضريبة العقار";
            this.tbPropertyTaxInfo.Location = new System.Drawing.Point(508, 188);
            this.tbPropertyTaxInfo.Margin = new System.Windows.Forms.Padding(4);
            this.tbPropertyTaxInfo.Name = "tbPropertyTaxInfo";
            this.tbPropertyTaxInfo.ReadOnly = true;
            this.tbPropertyTaxInfo.Size = new System.Drawing.Size(185, 21);
            this.tbPropertyTaxInfo.TabIndex = 1774;
            // 
            // tbPropertyTaxRefund
            // 
            this.tbPropertyTaxRefund.DecmailRound = 0;
            this.tbPropertyTaxRefund.DelayedTextChangedTimeout = 0;
            this.tbPropertyTaxRefund.IsDecmailRound = false;
            this.tbPropertyTaxRefund.Label = "Property Tax Refunded";
            this.tbPropertyTaxRefund.LabelArabic = "ضريبة العقار المسترده";
            this.tbPropertyTaxRefund.Location = new System.Drawing.Point(508, 216);
            this.tbPropertyTaxRefund.Margin = new System.Windows.Forms.Padding(4);
            this.tbPropertyTaxRefund.Name = "tbPropertyTaxRefund";
            this.tbPropertyTaxRefund.ReadOnly = true;
            this.tbPropertyTaxRefund.Size = new System.Drawing.Size(185, 21);
            this.tbPropertyTaxRefund.TabIndex = 1774;
            // 
            // tbFinalTotalCheckOut
            // 
            this.tbFinalTotalCheckOut.DecmailRound = 0;
            this.tbFinalTotalCheckOut.DelayedTextChangedTimeout = 0;
            this.tbFinalTotalCheckOut.IsDecmailRound = false;
            this.tbFinalTotalCheckOut.Label = "Lease Total";
            this.tbFinalTotalCheckOut.LabelArabic = "الاجمالي العقد";
            this.tbFinalTotalCheckOut.Location = new System.Drawing.Point(160, 250);
            this.tbFinalTotalCheckOut.Margin = new System.Windows.Forms.Padding(4);
            this.tbFinalTotalCheckOut.Name = "tbFinalTotalCheckOut";
            this.tbFinalTotalCheckOut.ReadOnly = true;
            this.tbFinalTotalCheckOut.Size = new System.Drawing.Size(185, 21);
            this.tbFinalTotalCheckOut.TabIndex = 1774;
            // 
            // tbOtherCharge
            // 
            this.tbOtherCharge.DecmailRound = 0;
            this.tbOtherCharge.DelayedTextChangedTimeout = 0;
            this.tbOtherCharge.IsDecmailRound = false;
            this.tbOtherCharge.Label = "Other Charges";
            this.tbOtherCharge.LabelArabic = "مصارف أخرى";
            this.tbOtherCharge.Location = new System.Drawing.Point(508, 97);
            this.tbOtherCharge.Margin = new System.Windows.Forms.Padding(4);
            this.tbOtherCharge.Name = "tbOtherCharge";
            this.tbOtherCharge.Size = new System.Drawing.Size(185, 21);
            this.tbOtherCharge.TabIndex = 1700;
            this.tbOtherCharge.TextChanged += new System.EventHandler(this.dtCheckOutDate_ValueChanged);
            // 
            // tbBalanceCheckOut
            // 
            this.tbBalanceCheckOut.DecmailRound = 0;
            this.tbBalanceCheckOut.DelayedTextChangedTimeout = 0;
            this.tbBalanceCheckOut.IsDecmailRound = false;
            this.tbBalanceCheckOut.Label = "Balance";
            this.tbBalanceCheckOut.LabelArabic = "الرصيد";
            this.tbBalanceCheckOut.Location = new System.Drawing.Point(160, 282);
            this.tbBalanceCheckOut.Margin = new System.Windows.Forms.Padding(4);
            this.tbBalanceCheckOut.Name = "tbBalanceCheckOut";
            this.tbBalanceCheckOut.ReadOnly = true;
            this.tbBalanceCheckOut.Size = new System.Drawing.Size(185, 21);
            this.tbBalanceCheckOut.TabIndex = 1699;
            // 
            // dtCheckOutDate
            // 
            this.dtCheckOutDate.CustomFormat = "dd/MM/yyyy";
            this.dtCheckOutDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCheckOutDate.IsNull = false;
            this.dtCheckOutDate.Label = "Check Out";
            this.dtCheckOutDate.LabelArabic = "تاريخ الخروج";
            this.dtCheckOutDate.Location = new System.Drawing.Point(160, 33);
            this.dtCheckOutDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtCheckOutDate.Name = "dtCheckOutDate";
            this.dtCheckOutDate.Size = new System.Drawing.Size(185, 21);
            this.dtCheckOutDate.TabIndex = 1690;
            this.dtCheckOutDate.ValueChanged += new System.EventHandler(this.dtCheckOutDate_ValueChanged);
            // 
            // cbTaxRefund
            // 
            this.cbTaxRefund.AutoSize = true;
            this.cbTaxRefund.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbTaxRefund.IsLabelTop = false;
            this.cbTaxRefund.Label = "Tax Refund";
            this.cbTaxRefund.LabelArabic = "إسترداد الضريبه";
            this.cbTaxRefund.Location = new System.Drawing.Point(508, 133);
            this.cbTaxRefund.Margin = new System.Windows.Forms.Padding(4);
            this.cbTaxRefund.Name = "cbTaxRefund";
            this.cbTaxRefund.Size = new System.Drawing.Size(54, 17);
            this.cbTaxRefund.TabIndex = 1697;
            this.cbTaxRefund.Text = ".......";
            this.cbTaxRefund.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbTaxRefund.UseVisualStyleBackColor = true;
            this.cbTaxRefund.CheckedChanged += new System.EventHandler(this.cbTaxRefund_CheckedChanged);
            // 
            // cbReturnInsurance
            // 
            this.cbReturnInsurance.AutoSize = true;
            this.cbReturnInsurance.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbReturnInsurance.IsLabelTop = false;
            this.cbReturnInsurance.Label = "Return Insurance";
            this.cbReturnInsurance.LabelArabic = "إسترداد التأمين";
            this.cbReturnInsurance.Location = new System.Drawing.Point(160, 220);
            this.cbReturnInsurance.Margin = new System.Windows.Forms.Padding(4);
            this.cbReturnInsurance.Name = "cbReturnInsurance";
            this.cbReturnInsurance.Size = new System.Drawing.Size(54, 17);
            this.cbReturnInsurance.TabIndex = 1697;
            this.cbReturnInsurance.Text = ".......";
            this.cbReturnInsurance.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbReturnInsurance.UseVisualStyleBackColor = true;
            this.cbReturnInsurance.CheckedChanged += new System.EventHandler(this.dtCheckOutDate_ValueChanged);
            // 
            // tbDaysNumberActual
            // 
            this.tbDaysNumberActual.DecmailRound = 0;
            this.tbDaysNumberActual.DelayedTextChangedTimeout = 0;
            this.tbDaysNumberActual.IsDecmailRound = false;
            this.tbDaysNumberActual.Label = "Days No";
            this.tbDaysNumberActual.LabelArabic = "عدد الايام";
            this.tbDaysNumberActual.Location = new System.Drawing.Point(160, 65);
            this.tbDaysNumberActual.Margin = new System.Windows.Forms.Padding(4);
            this.tbDaysNumberActual.Name = "tbDaysNumberActual";
            this.tbDaysNumberActual.ReadOnly = true;
            this.tbDaysNumberActual.Size = new System.Drawing.Size(185, 21);
            this.tbDaysNumberActual.TabIndex = 1691;
            // 
            // tbActualTotalRental
            // 
            this.tbActualTotalRental.DecmailRound = 0;
            this.tbActualTotalRental.DelayedTextChangedTimeout = 0;
            this.tbActualTotalRental.IsDecmailRound = false;
            this.tbActualTotalRental.Label = "Rental Total";
            this.tbActualTotalRental.LabelArabic = "إجمالي الايجار";
            this.tbActualTotalRental.Location = new System.Drawing.Point(508, 65);
            this.tbActualTotalRental.Margin = new System.Windows.Forms.Padding(4);
            this.tbActualTotalRental.Name = "tbActualTotalRental";
            this.tbActualTotalRental.ReadOnly = true;
            this.tbActualTotalRental.Size = new System.Drawing.Size(185, 21);
            this.tbActualTotalRental.TabIndex = 1696;
            // 
            // tbDailyFeeCkeckOut
            // 
            this.tbDailyFeeCkeckOut.DecmailRound = 0;
            this.tbDailyFeeCkeckOut.DelayedTextChangedTimeout = 0;
            this.tbDailyFeeCkeckOut.IsDecmailRound = false;
            this.tbDailyFeeCkeckOut.Label = "Daily Fee";
            this.tbDailyFeeCkeckOut.LabelArabic = "الاجرة اليومية";
            this.tbDailyFeeCkeckOut.Location = new System.Drawing.Point(508, 33);
            this.tbDailyFeeCkeckOut.Margin = new System.Windows.Forms.Padding(4);
            this.tbDailyFeeCkeckOut.Name = "tbDailyFeeCkeckOut";
            this.tbDailyFeeCkeckOut.ReadOnly = true;
            this.tbDailyFeeCkeckOut.Size = new System.Drawing.Size(185, 21);
            this.tbDailyFeeCkeckOut.TabIndex = 1691;
            // 
            // tbDiscount
            // 
            this.tbDiscount.DecmailRound = 0;
            this.tbDiscount.DelayedTextChangedTimeout = 0;
            this.tbDiscount.IsDecmailRound = false;
            this.tbDiscount.Label = "Discount";
            this.tbDiscount.LabelArabic = "الخصم";
            this.tbDiscount.Location = new System.Drawing.Point(160, 97);
            this.tbDiscount.Margin = new System.Windows.Forms.Padding(4);
            this.tbDiscount.Name = "tbDiscount";
            this.tbDiscount.Size = new System.Drawing.Size(185, 21);
            this.tbDiscount.TabIndex = 1693;
            this.tbDiscount.TextChanged += new System.EventHandler(this.dtCheckOutDate_ValueChanged);
            // 
            // tbInsuranceReturn
            // 
            this.tbInsuranceReturn.DecmailRound = 0;
            this.tbInsuranceReturn.DelayedTextChangedTimeout = 0;
            this.tbInsuranceReturn.IsDecmailRound = false;
            this.tbInsuranceReturn.Label = "Insurance";
            this.tbInsuranceReturn.LabelArabic = "التأمين";
            this.tbInsuranceReturn.Location = new System.Drawing.Point(160, 188);
            this.tbInsuranceReturn.Margin = new System.Windows.Forms.Padding(4);
            this.tbInsuranceReturn.Name = "tbInsuranceReturn";
            this.tbInsuranceReturn.Size = new System.Drawing.Size(185, 21);
            this.tbInsuranceReturn.TabIndex = 1695;
            this.tbInsuranceReturn.TextChanged += new System.EventHandler(this.dtCheckOutDate_ValueChanged);
            // 
            // tbSubTotal
            // 
            this.tbSubTotal.DecmailRound = 0;
            this.tbSubTotal.DelayedTextChangedTimeout = 0;
            this.tbSubTotal.IsDecmailRound = false;
            this.tbSubTotal.Label = "Sub Total";
            this.tbSubTotal.LabelArabic = "المجموع";
            this.tbSubTotal.Location = new System.Drawing.Point(160, 129);
            this.tbSubTotal.Margin = new System.Windows.Forms.Padding(4);
            this.tbSubTotal.Name = "tbSubTotal";
            this.tbSubTotal.ReadOnly = true;
            this.tbSubTotal.Size = new System.Drawing.Size(185, 21);
            this.tbSubTotal.TabIndex = 1694;
            // 
            // lCheckOutNote
            // 
            this.lCheckOutNote.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCheckOutNote.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lCheckOutNote.Appearance.Image")));
            this.lCheckOutNote.Appearance.Options.UseFont = true;
            this.lCheckOutNote.Appearance.Options.UseImage = true;
            this.lCheckOutNote.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lCheckOutNote.LineVisible = true;
            this.lCheckOutNote.Location = new System.Drawing.Point(205, 534);
            this.lCheckOutNote.Margin = new System.Windows.Forms.Padding(4);
            this.lCheckOutNote.Name = "lCheckOutNote";
            this.lCheckOutNote.Size = new System.Drawing.Size(72, 36);
            this.lCheckOutNote.TabIndex = 1812;
            this.lCheckOutNote.Text = "Entry";
            this.lCheckOutNote.Visible = false;
            this.lCheckOutNote.Click += new System.EventHandler(this.lCheckOutNote_Click);
            // 
            // tabLinks
            // 
            this.tabLinks.Caption = "Attachments";
            this.tabLinks.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabLinks.ImageOptions.Image")));
            this.tabLinks.Margin = new System.Windows.Forms.Padding(4);
            this.tabLinks.Name = "tabLinks";
            this.tabLinks.Size = new System.Drawing.Size(1206, 617);
            // 
            // tabConditions
            // 
            this.tabConditions.Caption = "Conditions";
            this.tabConditions.Controls.Add(this.ucCondition);
            this.tabConditions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabConditions.ImageOptions.SvgImage")));
            this.tabConditions.Margin = new System.Windows.Forms.Padding(4);
            this.tabConditions.Name = "tabConditions";
            this.tabConditions.Size = new System.Drawing.Size(1206, 617);
            // 
            // ucCondition
            // 
            this.ucCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCondition.Location = new System.Drawing.Point(0, 0);
            this.ucCondition.Margin = new System.Windows.Forms.Padding(5);
            this.ucCondition.Name = "ucCondition";
            this.ucCondition.Size = new System.Drawing.Size(1206, 617);
            this.ucCondition.TabIndex = 0;
            // 
            // tabItems
            // 
            this.tabItems.Caption = "Items";
            this.tabItems.Controls.Add(this.gcRequest);
            this.tabItems.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabItems.ImageOptions.SvgImage")));
            this.tabItems.Margin = new System.Windows.Forms.Padding(4);
            this.tabItems.Name = "tabItems";
            this.tabItems.Size = new System.Drawing.Size(1206, 617);
            // 
            // gcRequest
            // 
            this.gcRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRequest.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gcRequest.Location = new System.Drawing.Point(0, 0);
            this.gcRequest.MainView = this.gvRequest;
            this.gcRequest.Margin = new System.Windows.Forms.Padding(4);
            this.gcRequest.Name = "gcRequest";
            this.gcRequest.Size = new System.Drawing.Size(1206, 617);
            this.gcRequest.TabIndex = 1;
            this.gcRequest.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRequest});
            // 
            // gvRequest
            // 
            this.gvRequest.DetailHeight = 431;
            this.gvRequest.GridControl = this.gcRequest;
            this.gvRequest.Name = "gvRequest";
            // 
            // tabOrders
            // 
            this.tabOrders.Caption = "Orders";
            this.tabOrders.Controls.Add(this.panelOrders);
            this.tabOrders.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabOrders.ImageOptions.SvgImage")));
            this.tabOrders.Margin = new System.Windows.Forms.Padding(4);
            this.tabOrders.Name = "tabOrders";
            this.tabOrders.Size = new System.Drawing.Size(1206, 617);
            // 
            // panelOrders
            // 
            this.panelOrders.Controls.Add(this.gcOrderIndex);
            this.panelOrders.Controls.Add(this.btnAddOrder);
            this.panelOrders.Controls.Add(this.btnDeleteOrder);
            this.panelOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOrders.Location = new System.Drawing.Point(0, 0);
            this.panelOrders.Margin = new System.Windows.Forms.Padding(4);
            this.panelOrders.Name = "panelOrders";
            this.panelOrders.Size = new System.Drawing.Size(1206, 617);
            this.panelOrders.TabIndex = 63;
            // 
            // gcOrderIndex
            // 
            this.gcOrderIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcOrderIndex.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gcOrderIndex.Location = new System.Drawing.Point(4, 42);
            this.gcOrderIndex.MainView = this.gvOrderIndex;
            this.gcOrderIndex.Margin = new System.Windows.Forms.Padding(4);
            this.gcOrderIndex.Name = "gcOrderIndex";
            this.gcOrderIndex.Size = new System.Drawing.Size(1198, 571);
            this.gcOrderIndex.TabIndex = 9;
            this.gcOrderIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOrderIndex});
            this.gcOrderIndex.DoubleClick += new System.EventHandler(this.GvOrderIndex_DoubleClick);
            // 
            // gvOrderIndex
            // 
            this.gvOrderIndex.DetailHeight = 431;
            this.gvOrderIndex.GridControl = this.gcOrderIndex;
            this.gvOrderIndex.Name = "gvOrderIndex";
            // 
            // btnAddOrder
            // 
            this.btnAddOrder.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnAddOrder.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddOrder.ImageOptions.SvgImage")));
            this.btnAddOrder.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnAddOrder.Location = new System.Drawing.Point(4, 2);
            this.btnAddOrder.Margin = new System.Windows.Forms.Padding(4);
            this.btnAddOrder.Name = "btnAddOrder";
            this.btnAddOrder.Size = new System.Drawing.Size(40, 37);
            this.btnAddOrder.TabIndex = 7;
            this.btnAddOrder.Click += new System.EventHandler(this.BtnAddOrder_Click);
            // 
            // btnDeleteOrder
            // 
            this.btnDeleteOrder.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnDeleteOrder.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDeleteOrder.ImageOptions.SvgImage")));
            this.btnDeleteOrder.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnDeleteOrder.Location = new System.Drawing.Point(48, 2);
            this.btnDeleteOrder.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeleteOrder.Name = "btnDeleteOrder";
            this.btnDeleteOrder.Size = new System.Drawing.Size(40, 37);
            this.btnDeleteOrder.TabIndex = 8;
            this.btnDeleteOrder.Click += new System.EventHandler(this.BtnDeleteOrder_Click);
            // 
            // tabInvoice
            // 
            this.tabInvoice.Caption = "Invoices";
            this.tabInvoice.Controls.Add(this.panel1);
            this.tabInvoice.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabInvoice.ImageOptions.SvgImage")));
            this.tabInvoice.Margin = new System.Windows.Forms.Padding(4);
            this.tabInvoice.Name = "tabInvoice";
            this.tabInvoice.Size = new System.Drawing.Size(1206, 617);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gcInvoices);
            this.panel1.Controls.Add(this.btnInvoiceAdd);
            this.panel1.Controls.Add(this.btnInvoiceDelete);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1206, 617);
            this.panel1.TabIndex = 64;
            // 
            // gcInvoices
            // 
            this.gcInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcInvoices.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gcInvoices.Location = new System.Drawing.Point(4, 42);
            this.gcInvoices.MainView = this.gvInvoices;
            this.gcInvoices.Margin = new System.Windows.Forms.Padding(4);
            this.gcInvoices.Name = "gcInvoices";
            this.gcInvoices.Size = new System.Drawing.Size(1198, 571);
            this.gcInvoices.TabIndex = 9;
            this.gcInvoices.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInvoices});
            // 
            // gvInvoices
            // 
            this.gvInvoices.DetailHeight = 431;
            this.gvInvoices.GridControl = this.gcInvoices;
            this.gvInvoices.Name = "gvInvoices";
            this.gvInvoices.DoubleClick += new System.EventHandler(this.gvInvoices_DoubleClick);
            // 
            // btnInvoiceAdd
            // 
            this.btnInvoiceAdd.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnInvoiceAdd.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnInvoiceAdd.ImageOptions.SvgImage")));
            this.btnInvoiceAdd.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnInvoiceAdd.Location = new System.Drawing.Point(4, 2);
            this.btnInvoiceAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnInvoiceAdd.Name = "btnInvoiceAdd";
            this.btnInvoiceAdd.Size = new System.Drawing.Size(40, 37);
            this.btnInvoiceAdd.TabIndex = 7;
            this.btnInvoiceAdd.Click += new System.EventHandler(this.BtnInvoiceAdd_Click);
            // 
            // btnInvoiceDelete
            // 
            this.btnInvoiceDelete.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnInvoiceDelete.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnInvoiceDelete.ImageOptions.SvgImage")));
            this.btnInvoiceDelete.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnInvoiceDelete.Location = new System.Drawing.Point(48, 2);
            this.btnInvoiceDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnInvoiceDelete.Name = "btnInvoiceDelete";
            this.btnInvoiceDelete.Size = new System.Drawing.Size(40, 37);
            this.btnInvoiceDelete.TabIndex = 8;
            this.btnInvoiceDelete.Click += new System.EventHandler(this.BtnInvoiceDelete_Click);
            // 
            // tabAdditionalFees
            // 
            this.tabAdditionalFees.Caption = "Additional Fees";
            this.tabAdditionalFees.Controls.Add(this.gcAddationalFees);
            this.tabAdditionalFees.Controls.Add(this.btnDeleteAddationalFees);
            this.tabAdditionalFees.Controls.Add(this.btnAddAddationalFees);
            this.tabAdditionalFees.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabAdditionalFees.ImageOptions.Image")));
            this.tabAdditionalFees.Name = "tabAdditionalFees";
            this.tabAdditionalFees.Size = new System.Drawing.Size(1206, 617);
            // 
            // gcAddationalFees
            // 
            this.gcAddationalFees.Location = new System.Drawing.Point(12, 72);
            this.gcAddationalFees.MainView = this.gvAddationalFees;
            this.gcAddationalFees.Name = "gcAddationalFees";
            this.gcAddationalFees.Size = new System.Drawing.Size(1182, 533);
            this.gcAddationalFees.TabIndex = 4;
            this.gcAddationalFees.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAddationalFees});
            // 
            // gvAddationalFees
            // 
            this.gvAddationalFees.GridControl = this.gcAddationalFees;
            this.gvAddationalFees.Name = "gvAddationalFees";
            // 
            // btnDeleteAddationalFees
            // 
            this.btnDeleteAddationalFees.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAddationalFees.ImageOptions.Image")));
            this.btnDeleteAddationalFees.Location = new System.Drawing.Point(68, 23);
            this.btnDeleteAddationalFees.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeleteAddationalFees.Name = "btnDeleteAddationalFees";
            this.btnDeleteAddationalFees.Size = new System.Drawing.Size(43, 42);
            this.btnDeleteAddationalFees.TabIndex = 2;
            this.btnDeleteAddationalFees.Click += new System.EventHandler(this.btnDeleteAddationalFees_Click);
            // 
            // btnAddAddationalFees
            // 
            this.btnAddAddationalFees.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAddationalFees.ImageOptions.Image")));
            this.btnAddAddationalFees.Location = new System.Drawing.Point(17, 23);
            this.btnAddAddationalFees.Margin = new System.Windows.Forms.Padding(4);
            this.btnAddAddationalFees.Name = "btnAddAddationalFees";
            this.btnAddAddationalFees.Size = new System.Drawing.Size(43, 42);
            this.btnAddAddationalFees.TabIndex = 3;
            this.btnAddAddationalFees.Click += new System.EventHandler(this.btnAddAddationalFees_Click);
            // 
            // tsLeaseItem
            // 
            this.tsLeaseItem.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsLeaseItem.Location = new System.Drawing.Point(0, 0);
            this.tsLeaseItem.Name = "tsLeaseItem";
            this.tsLeaseItem.Size = new System.Drawing.Size(1206, 42);
            this.tsLeaseItem.TabIndex = 0;
            this.tsLeaseItem.tb_KeyDown = null;
            this.tsLeaseItem.Text = "winToolStripItm1";
            this.tsLeaseItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsLeaseItem_ItemClicked);
            // 
            // stbPropertyOwnerAccount
            // 
            this.stbPropertyOwnerAccount.Label = "Ac\\ Owner";
            this.stbPropertyOwnerAccount.LabelArabic = "ح/مالك العقار";
            this.stbPropertyOwnerAccount.Location = new System.Drawing.Point(171, 95);
            this.stbPropertyOwnerAccount.Name = "stbPropertyOwnerAccount";
            this.stbPropertyOwnerAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbPropertyOwnerAccount.Size = new System.Drawing.Size(219, 20);
            this.stbPropertyOwnerAccount.TabIndex = 477;
            this.stbPropertyOwnerAccount.SelectClick += new System.EventHandler(this.stbLeaseAccount_SelectClick);
            // 
            // stbPropertyRevenueAccount
            // 
            this.stbPropertyRevenueAccount.Label = "Ac\\Revenue";
            this.stbPropertyRevenueAccount.LabelArabic = "ح/ايرادات العقار";
            this.stbPropertyRevenueAccount.Location = new System.Drawing.Point(171, 127);
            this.stbPropertyRevenueAccount.Name = "stbPropertyRevenueAccount";
            this.stbPropertyRevenueAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbPropertyRevenueAccount.Size = new System.Drawing.Size(219, 20);
            this.stbPropertyRevenueAccount.TabIndex = 479;
            this.stbPropertyRevenueAccount.SelectClick += new System.EventHandler(this.stbLeaseAccount_SelectClick);
            // 
            // stbUnearnedRevenueAccount
            // 
            this.stbUnearnedRevenueAccount.Label = "Ac\\Unearned Revenue";
            this.stbUnearnedRevenueAccount.LabelArabic = "ح/ايرادات مقدمة";
            this.stbUnearnedRevenueAccount.Location = new System.Drawing.Point(171, 159);
            this.stbUnearnedRevenueAccount.Name = "stbUnearnedRevenueAccount";
            this.stbUnearnedRevenueAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbUnearnedRevenueAccount.Size = new System.Drawing.Size(219, 20);
            this.stbUnearnedRevenueAccount.TabIndex = 480;
            this.stbUnearnedRevenueAccount.SelectClick += new System.EventHandler(this.stbLeaseAccount_SelectClick);
            // 
            // stbTenantInsuranceAccount
            // 
            this.stbTenantInsuranceAccount.Label = "Ac\\ Insurance";
            this.stbTenantInsuranceAccount.LabelArabic = "ح/تامينات";
            this.stbTenantInsuranceAccount.Location = new System.Drawing.Point(171, 223);
            this.stbTenantInsuranceAccount.Name = "stbTenantInsuranceAccount";
            this.stbTenantInsuranceAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbTenantInsuranceAccount.Size = new System.Drawing.Size(219, 20);
            this.stbTenantInsuranceAccount.TabIndex = 482;
            this.stbTenantInsuranceAccount.SelectClick += new System.EventHandler(this.stbLeaseAccount_SelectClick);
            // 
            // stbManagementRevenueAccount
            // 
            this.stbManagementRevenueAccount.Label = "Ac\\Management Revenue";
            this.stbManagementRevenueAccount.LabelArabic = "ح/ايرادات إيدارية";
            this.stbManagementRevenueAccount.Location = new System.Drawing.Point(171, 255);
            this.stbManagementRevenueAccount.Name = "stbManagementRevenueAccount";
            this.stbManagementRevenueAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbManagementRevenueAccount.Size = new System.Drawing.Size(219, 20);
            this.stbManagementRevenueAccount.TabIndex = 484;
            this.stbManagementRevenueAccount.SelectClick += new System.EventHandler(this.stbLeaseAccount_SelectClick);
            // 
            // stbOtherFeeAccount
            // 
            this.stbOtherFeeAccount.Label = "Ac\\Other Revenue";
            this.stbOtherFeeAccount.LabelArabic = "ح/ايرادات أخرى";
            this.stbOtherFeeAccount.Location = new System.Drawing.Point(171, 290);
            this.stbOtherFeeAccount.Name = "stbOtherFeeAccount";
            this.stbOtherFeeAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbOtherFeeAccount.Size = new System.Drawing.Size(219, 20);
            this.stbOtherFeeAccount.TabIndex = 486;
            this.stbOtherFeeAccount.SelectClick += new System.EventHandler(this.stbLeaseAccount_SelectClick);
            // 
            // stbPropertyTaxAccount
            // 
            this.stbPropertyTaxAccount.Label = "Ac\\Property Tax";
            this.stbPropertyTaxAccount.LabelArabic = "ضريبة العقار";
            this.stbPropertyTaxAccount.Location = new System.Drawing.Point(171, 324);
            this.stbPropertyTaxAccount.Name = "stbPropertyTaxAccount";
            this.stbPropertyTaxAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbPropertyTaxAccount.Size = new System.Drawing.Size(219, 20);
            this.stbPropertyTaxAccount.TabIndex = 488;
            this.stbPropertyTaxAccount.SelectClick += new System.EventHandler(this.stbLeaseAccount_SelectClick);
            // 
            // stbManagementTaxAccount
            // 
            this.stbManagementTaxAccount.Label = "AC\\Management Tax";
            this.stbManagementTaxAccount.LabelArabic = "ضريبة الإدارة";
            this.stbManagementTaxAccount.Location = new System.Drawing.Point(171, 357);
            this.stbManagementTaxAccount.Name = "stbManagementTaxAccount";
            this.stbManagementTaxAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbManagementTaxAccount.Size = new System.Drawing.Size(219, 20);
            this.stbManagementTaxAccount.TabIndex = 490;
            this.stbManagementTaxAccount.SelectClick += new System.EventHandler(this.stbLeaseAccount_SelectClick);
            // 
            // frmLeaseItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1206, 702);
            this.Controls.Add(this.tabPaneLease);
            this.Controls.Add(this.tsLeaseItem);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmLeaseItem";
            this.Text = "LeaseItem";
            this.Load += new System.EventHandler(this.frmLeaseItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabPaneLease)).EndInit();
            this.tabPaneLease.ResumeLayout(false);
            this.tabProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTenant)).EndInit();
            this.groupTenant.ResumeLayout(false);
            this.groupTenant.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbLeaseTenant1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TenantPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcUnits)).EndInit();
            this.pcUnits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRealEstateUnit)).EndInit();
            this.groupRealEstateUnit.ResumeLayout(false);
            this.groupRealEstateUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbRealEstateUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealEstatepictureEdit1.Properties)).EndInit();
            this.tabLease.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupLease)).EndInit();
            this.groupLease.ResumeLayout(false);
            this.groupLease.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbManagementTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPropertyTax.Properties)).EndInit();
            this.tabPayments.ResumeLayout(false);
            this.tabPayments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).EndInit();
            this.tabAccounts.ResumeLayout(false);
            this.tabAccounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneltabAccounts)).EndInit();
            this.paneltabAccounts.ResumeLayout(false);
            this.paneltabAccounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLeaseType.Properties)).EndInit();
            this.tabCkeckOut.ResumeLayout(false);
            this.tabCkeckOut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTabCkeckOut)).EndInit();
            this.panelTabCkeckOut.ResumeLayout(false);
            this.panelTabCkeckOut.PerformLayout();
            this.tabConditions.ResumeLayout(false);
            this.tabItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRequest)).EndInit();
            this.tabOrders.ResumeLayout(false);
            this.panelOrders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcOrderIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrderIndex)).EndInit();
            this.tabInvoice.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoices)).EndInit();
            this.tabAdditionalFees.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcAddationalFees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAddationalFees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPropertyOwnerAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPropertyRevenueAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbUnearnedRevenueAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbTenantInsuranceAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbManagementRevenueAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbOtherFeeAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPropertyTaxAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbManagementTaxAccount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
