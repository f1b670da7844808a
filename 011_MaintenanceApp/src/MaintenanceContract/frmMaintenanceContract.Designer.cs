namespace MaintenanceApp.MaintenanceContract
{
    partial class frmMaintenanceContract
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaintenanceContract));
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbCustomerPercentage = new WinControls.WinTextBox(this.components);
            this.tbContractValue = new WinControls.WinTextBox(this.components);
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tsMaintenanceContract = new WinControls.WinToolStripItm(this.components);
            this.cbLevel = new WinControls.WinComboBox();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.dtLeaseEndDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtCanceledDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtLeaseStartDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtContractDate = new WinControls.DevExpressControls.DevDateEdit();
            this.ratingControl1 = new DevExpress.XtraEditors.RatingControl();
            this.cbstatus = new WinControls.WinComboBox();
            this.cbRentalKind = new WinControls.WinComboBox();
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tbInsuranceCompanyPercentage = new WinControls.WinTextBox(this.components);
            this.tbMaintenancePercentage = new WinControls.WinTextBox(this.components);
            this.TabPageMaintenanceKind = new DevExpress.XtraTab.XtraTabPage();
            this.panelMaintenanceKind = new System.Windows.Forms.Panel();
            this.gcModuleKind = new DevExpress.XtraGrid.GridControl();
            this.gvModuleKind = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAddContractKind = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteContractKind = new DevExpress.XtraEditors.SimpleButton();
            this.TabPageCondition = new DevExpress.XtraTab.XtraTabPage();
            this.panelConditions = new System.Windows.Forms.Panel();
            this.gcCondition = new DevExpress.XtraGrid.GridControl();
            this.gvCondition = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAddCondition = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteCondition = new DevExpress.XtraEditors.SimpleButton();
            this.tabPageLinks = new DevExpress.XtraTab.XtraTabPage();
            this.tabItems = new DevExpress.XtraTab.XtraTabPage();
            this.gcRequest = new DevExpress.XtraGrid.GridControl();
            this.gvRequest = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabOrders = new DevExpress.XtraTab.XtraTabPage();
            this.panelOrders = new System.Windows.Forms.Panel();
            this.gcOrderIndex = new DevExpress.XtraGrid.GridControl();
            this.gvOrderIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAddOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteOrder = new DevExpress.XtraEditors.SimpleButton();
            this.tabInvoice = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gcInvoices = new DevExpress.XtraGrid.GridControl();
            this.gvInvoices = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnInvoiceAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnInvoiceDelete = new DevExpress.XtraEditors.SimpleButton();
            this.tabVoucher = new DevExpress.XtraTab.XtraTabPage();
            this.panelVouchers = new System.Windows.Forms.Panel();
            this.gcVouchers = new DevExpress.XtraGrid.GridControl();
            this.gvVouchers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnVoucherAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnVoucherDelete = new DevExpress.XtraEditors.SimpleButton();
            this.stbMaintenanceElement = new WinControls.WinButtonEdit();
            this.stbUnit = new WinControls.WinButtonEdit();
            this.stbMaintenanceModel = new WinControls.WinButtonEdit();
            this.stbCostCenter = new WinControls.WinButtonEdit();
            this.stbBranch = new WinControls.WinButtonEdit();
            this.stbCustomer = new WinControls.WinButtonEdit();
            this.stbInsuranceCompany = new WinControls.WinButtonEdit();
            this.stbMaintenanceCompany = new WinControls.WinButtonEdit();
            this.stbRepresentative = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.TabPageInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtLeaseEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLeaseEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCanceledDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCanceledDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLeaseStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLeaseStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtContractDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtContractDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ratingControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.TabPageMaintenanceKind.SuspendLayout();
            this.panelMaintenanceKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcModuleKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvModuleKind)).BeginInit();
            this.TabPageCondition.SuspendLayout();
            this.panelConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCondition)).BeginInit();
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
            this.tabVoucher.SuspendLayout();
            this.panelVouchers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVouchers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVouchers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceElement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCostCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbInsuranceCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbRepresentative.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(367, 25);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(145, 21);
            this.tbNumber.TabIndex = 14;
            // 
            // tbCustomerPercentage
            // 
            this.tbCustomerPercentage.DecmailRound = 2;
            this.tbCustomerPercentage.DelayedTextChangedTimeout = 0;
            this.tbCustomerPercentage.IsDecmailRound = false;
            this.tbCustomerPercentage.Label = "Customer %";
            this.tbCustomerPercentage.LabelArabic = "نسبة العميل";
            this.tbCustomerPercentage.Location = new System.Drawing.Point(367, 27);
            this.tbCustomerPercentage.Name = "tbCustomerPercentage";
            this.tbCustomerPercentage.Size = new System.Drawing.Size(145, 21);
            this.tbCustomerPercentage.TabIndex = 12;
            // 
            // tbContractValue
            // 
            this.tbContractValue.DecmailRound = 2;
            this.tbContractValue.DelayedTextChangedTimeout = 0;
            this.tbContractValue.IsDecmailRound = false;
            this.tbContractValue.Label = "Contract Value";
            this.tbContractValue.LabelArabic = "قيمة العقد";
            this.tbContractValue.Location = new System.Drawing.Point(101, 50);
            this.tbContractValue.Name = "tbContractValue";
            this.tbContractValue.Size = new System.Drawing.Size(145, 21);
            this.tbContractValue.TabIndex = 11;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(101, 132);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(411, 38);
            this.tbNote.TabIndex = 15;
            // 
            // tsMaintenanceContract
            // 
            this.tsMaintenanceContract.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsMaintenanceContract.Location = new System.Drawing.Point(0, 0);
            this.tsMaintenanceContract.Name = "tsMaintenanceContract";
            this.tsMaintenanceContract.Size = new System.Drawing.Size(746, 42);
            this.tsMaintenanceContract.TabIndex = 13;
            this.tsMaintenanceContract.tb_KeyDown = null;
            this.tsMaintenanceContract.Text = "winToolStripItm1";
            this.tsMaintenanceContract.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMaintenanceContract_ItemClicked);
            // 
            // cbLevel
            // 
            this.cbLevel.ChekForItemExists = false;
            this.cbLevel.DisplayMember = "DisplayMember";
            this.cbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLevel.FormattingEnabled = true;
            this.cbLevel.ItemsDataSource = null;
            this.cbLevel.Label = "Level";
            this.cbLevel.LabelArabic = "الأهمية";
            this.cbLevel.Location = new System.Drawing.Point(367, 50);
            this.cbLevel.Name = "cbLevel";
            this.cbLevel.ShowUnselectedItem = false;
            this.cbLevel.Size = new System.Drawing.Size(145, 21);
            this.cbLevel.TabIndex = 16;
            this.cbLevel.ValueMember = "ValueMember";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 42);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.TabPageInfo;
            this.xtraTabControl1.Size = new System.Drawing.Size(746, 475);
            this.xtraTabControl1.TabIndex = 18;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageInfo,
            this.TabPageMaintenanceKind,
            this.TabPageCondition,
            this.tabPageLinks,
            this.tabItems,
            this.tabOrders,
            this.tabInvoice,
            this.tabVoucher});
            // 
            // TabPageInfo
            // 
            this.TabPageInfo.Controls.Add(this.groupControl2);
            this.TabPageInfo.Controls.Add(this.groupControl1);
            this.TabPageInfo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("TabPageInfo.ImageOptions.SvgImage")));
            this.TabPageInfo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.TabPageInfo.Name = "TabPageInfo";
            this.TabPageInfo.Size = new System.Drawing.Size(744, 447);
            this.TabPageInfo.Text = "Info";
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl2.CaptionImageOptions.Image")));
            this.groupControl2.Controls.Add(this.stbBranch);
            this.groupControl2.Controls.Add(this.stbCostCenter);
            this.groupControl2.Controls.Add(this.stbMaintenanceModel);
            this.groupControl2.Controls.Add(this.stbUnit);
            this.groupControl2.Controls.Add(this.stbMaintenanceElement);
            this.groupControl2.Controls.Add(this.dtLeaseEndDate);
            this.groupControl2.Controls.Add(this.dtCanceledDate);
            this.groupControl2.Controls.Add(this.dtLeaseStartDate);
            this.groupControl2.Controls.Add(this.dtContractDate);
            this.groupControl2.Controls.Add(this.ratingControl1);
            this.groupControl2.Controls.Add(this.cbLevel);
            this.groupControl2.Controls.Add(this.tbContractValue);
            this.groupControl2.Controls.Add(this.tbNumber);
            this.groupControl2.Controls.Add(this.cbstatus);
            this.groupControl2.Controls.Add(this.cbRentalKind);
            this.groupControl2.Controls.Add(this.tbCode);
            this.groupControl2.Location = new System.Drawing.Point(3, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(738, 238);
            this.groupControl2.TabIndex = 359;
            // 
            // dtLeaseEndDate
            // 
            this.dtLeaseEndDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtLeaseEndDate.EditValue = new System.DateTime(2024, 6, 27, 12, 11, 48, 438);
            this.dtLeaseEndDate.Label = "Expiry Date";
            this.dtLeaseEndDate.LabelArabic = "تاريخ النهاية";
            this.dtLeaseEndDate.Location = new System.Drawing.Point(367, 101);
            this.dtLeaseEndDate.Name = "dtLeaseEndDate";
            this.dtLeaseEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtLeaseEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtLeaseEndDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.dtLeaseEndDate.Properties.MaskSettings.Set("mask", "d");
            this.dtLeaseEndDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtLeaseEndDate.Size = new System.Drawing.Size(145, 20);
            this.dtLeaseEndDate.TabIndex = 390;
            // 
            // dtCanceledDate
            // 
            this.dtCanceledDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtCanceledDate.EditValue = new System.DateTime(2024, 6, 27, 12, 11, 48, 445);
            this.dtCanceledDate.Label = "Canceled Date";
            this.dtCanceledDate.LabelArabic = "تاريخ الالغاء";
            this.dtCanceledDate.Location = new System.Drawing.Point(101, 205);
            this.dtCanceledDate.Name = "dtCanceledDate";
            this.dtCanceledDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCanceledDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCanceledDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.dtCanceledDate.Properties.MaskSettings.Set("mask", "d");
            this.dtCanceledDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtCanceledDate.Size = new System.Drawing.Size(145, 20);
            this.dtCanceledDate.TabIndex = 389;
            // 
            // dtLeaseStartDate
            // 
            this.dtLeaseStartDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtLeaseStartDate.EditValue = new System.DateTime(2024, 6, 27, 12, 11, 48, 452);
            this.dtLeaseStartDate.Label = "Start Date";
            this.dtLeaseStartDate.LabelArabic = "تاريخ البداية";
            this.dtLeaseStartDate.Location = new System.Drawing.Point(101, 101);
            this.dtLeaseStartDate.Name = "dtLeaseStartDate";
            this.dtLeaseStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtLeaseStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtLeaseStartDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.dtLeaseStartDate.Properties.MaskSettings.Set("mask", "d");
            this.dtLeaseStartDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtLeaseStartDate.Size = new System.Drawing.Size(145, 20);
            this.dtLeaseStartDate.TabIndex = 388;
            // 
            // dtContractDate
            // 
            this.dtContractDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtContractDate.EditValue = new System.DateTime(2024, 6, 27, 12, 11, 48, 459);
            this.dtContractDate.Label = "Contract Date";
            this.dtContractDate.LabelArabic = "تاريخ العقد";
            this.dtContractDate.Location = new System.Drawing.Point(101, 75);
            this.dtContractDate.Name = "dtContractDate";
            this.dtContractDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtContractDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtContractDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.dtContractDate.Properties.MaskSettings.Set("mask", "d");
            this.dtContractDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtContractDate.Size = new System.Drawing.Size(145, 20);
            this.dtContractDate.TabIndex = 387;
            // 
            // ratingControl1
            // 
            this.ratingControl1.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.ratingControl1.Location = new System.Drawing.Point(130, 3);
            this.ratingControl1.Name = "ratingControl1";
            this.ratingControl1.Rating = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.ratingControl1.Size = new System.Drawing.Size(92, 16);
            this.ratingControl1.TabIndex = 329;
            this.ratingControl1.Text = "ratingControl1";
            // 
            // cbstatus
            // 
            this.cbstatus.ChekForItemExists = false;
            this.cbstatus.DisplayMember = "DisplayMember";
            this.cbstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbstatus.FormattingEnabled = true;
            this.cbstatus.ItemsDataSource = null;
            this.cbstatus.Label = "Status";
            this.cbstatus.LabelArabic = "الحالة";
            this.cbstatus.Location = new System.Drawing.Point(367, 176);
            this.cbstatus.Name = "cbstatus";
            this.cbstatus.ShowUnselectedItem = false;
            this.cbstatus.Size = new System.Drawing.Size(145, 21);
            this.cbstatus.TabIndex = 316;
            this.cbstatus.ValueMember = "ValueMember";
            this.cbstatus.SelectedValueChanged += new System.EventHandler(this.cbstatus_SelectedValueChanged);
            // 
            // cbRentalKind
            // 
            this.cbRentalKind.ChekForItemExists = false;
            this.cbRentalKind.DisplayMember = "DisplayMember";
            this.cbRentalKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRentalKind.FormattingEnabled = true;
            this.cbRentalKind.ItemsDataSource = null;
            this.cbRentalKind.Label = "Kind";
            this.cbRentalKind.LabelArabic = "النوع";
            this.cbRentalKind.Location = new System.Drawing.Point(367, 75);
            this.cbRentalKind.Name = "cbRentalKind";
            this.cbRentalKind.ShowUnselectedItem = false;
            this.cbRentalKind.Size = new System.Drawing.Size(145, 21);
            this.cbRentalKind.TabIndex = 316;
            this.cbRentalKind.ValueMember = "ValueMember";
            this.cbRentalKind.SelectedValueChanged += new System.EventHandler(this.cbRentalKind_SelectedValueChanged);
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(101, 25);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(145, 21);
            this.tbCode.TabIndex = 287;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.Controls.Add(this.stbRepresentative);
            this.groupControl1.Controls.Add(this.stbMaintenanceCompany);
            this.groupControl1.Controls.Add(this.stbInsuranceCompany);
            this.groupControl1.Controls.Add(this.stbCustomer);
            this.groupControl1.Controls.Add(this.tbNote);
            this.groupControl1.Controls.Add(this.tbCustomerPercentage);
            this.groupControl1.Controls.Add(this.tbInsuranceCompanyPercentage);
            this.groupControl1.Controls.Add(this.tbMaintenancePercentage);
            this.groupControl1.Location = new System.Drawing.Point(3, 247);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(738, 194);
            this.groupControl1.TabIndex = 343;
            // 
            // tbInsuranceCompanyPercentage
            // 
            this.tbInsuranceCompanyPercentage.DecmailRound = 2;
            this.tbInsuranceCompanyPercentage.DelayedTextChangedTimeout = 0;
            this.tbInsuranceCompanyPercentage.IsDecmailRound = false;
            this.tbInsuranceCompanyPercentage.Label = "Insurance %";
            this.tbInsuranceCompanyPercentage.LabelArabic = "نسبة التأمين";
            this.tbInsuranceCompanyPercentage.Location = new System.Drawing.Point(367, 54);
            this.tbInsuranceCompanyPercentage.Name = "tbInsuranceCompanyPercentage";
            this.tbInsuranceCompanyPercentage.Size = new System.Drawing.Size(145, 21);
            this.tbInsuranceCompanyPercentage.TabIndex = 12;
            // 
            // tbMaintenancePercentage
            // 
            this.tbMaintenancePercentage.DecmailRound = 2;
            this.tbMaintenancePercentage.DelayedTextChangedTimeout = 0;
            this.tbMaintenancePercentage.IsDecmailRound = false;
            this.tbMaintenancePercentage.Label = "Maintenance %";
            this.tbMaintenancePercentage.LabelArabic = "نسبة الصيانة";
            this.tbMaintenancePercentage.Location = new System.Drawing.Point(367, 78);
            this.tbMaintenancePercentage.Name = "tbMaintenancePercentage";
            this.tbMaintenancePercentage.Size = new System.Drawing.Size(145, 21);
            this.tbMaintenancePercentage.TabIndex = 12;
            // 
            // TabPageMaintenanceKind
            // 
            this.TabPageMaintenanceKind.Controls.Add(this.panelMaintenanceKind);
            this.TabPageMaintenanceKind.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("TabPageMaintenanceKind.ImageOptions.SvgImage")));
            this.TabPageMaintenanceKind.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.TabPageMaintenanceKind.Name = "TabPageMaintenanceKind";
            this.TabPageMaintenanceKind.Size = new System.Drawing.Size(744, 447);
            this.TabPageMaintenanceKind.Text = "Maintenance Kind";
            // 
            // panelMaintenanceKind
            // 
            this.panelMaintenanceKind.Controls.Add(this.gcModuleKind);
            this.panelMaintenanceKind.Controls.Add(this.btnAddContractKind);
            this.panelMaintenanceKind.Controls.Add(this.btnDeleteContractKind);
            this.panelMaintenanceKind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMaintenanceKind.Location = new System.Drawing.Point(0, 0);
            this.panelMaintenanceKind.Name = "panelMaintenanceKind";
            this.panelMaintenanceKind.Size = new System.Drawing.Size(744, 447);
            this.panelMaintenanceKind.TabIndex = 60;
            // 
            // gcModuleKind
            // 
            this.gcModuleKind.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcModuleKind.Location = new System.Drawing.Point(3, 43);
            this.gcModuleKind.MainView = this.gvModuleKind;
            this.gcModuleKind.Name = "gcModuleKind";
            this.gcModuleKind.Size = new System.Drawing.Size(738, 400);
            this.gcModuleKind.TabIndex = 9;
            this.gcModuleKind.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvModuleKind});
            // 
            // gvModuleKind
            // 
            this.gvModuleKind.GridControl = this.gcModuleKind;
            this.gvModuleKind.Name = "gvModuleKind";
            this.gvModuleKind.OptionsEditForm.PopupEditFormWidth = 600;
            // 
            // btnAddContractKind
            // 
            this.btnAddContractKind.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddContractKind.ImageOptions.Image")));
            this.btnAddContractKind.Location = new System.Drawing.Point(3, 2);
            this.btnAddContractKind.Name = "btnAddContractKind";
            this.btnAddContractKind.Size = new System.Drawing.Size(35, 35);
            this.btnAddContractKind.TabIndex = 7;
            this.btnAddContractKind.Text = "simpleButton1";
            this.btnAddContractKind.Click += new System.EventHandler(this.btnAddContractKind_Click);
            // 
            // btnDeleteContractKind
            // 
            this.btnDeleteContractKind.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteContractKind.ImageOptions.Image")));
            this.btnDeleteContractKind.Location = new System.Drawing.Point(45, 2);
            this.btnDeleteContractKind.Name = "btnDeleteContractKind";
            this.btnDeleteContractKind.Size = new System.Drawing.Size(35, 35);
            this.btnDeleteContractKind.TabIndex = 8;
            this.btnDeleteContractKind.Text = "simpleButton1";
            this.btnDeleteContractKind.Click += new System.EventHandler(this.btnDeleteContractKind_Click);
            // 
            // TabPageCondition
            // 
            this.TabPageCondition.Controls.Add(this.panelConditions);
            this.TabPageCondition.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("TabPageCondition.ImageOptions.SvgImage")));
            this.TabPageCondition.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.TabPageCondition.Name = "TabPageCondition";
            this.TabPageCondition.Size = new System.Drawing.Size(744, 447);
            this.TabPageCondition.Text = "Conditions";
            // 
            // panelConditions
            // 
            this.panelConditions.Controls.Add(this.gcCondition);
            this.panelConditions.Controls.Add(this.btnAddCondition);
            this.panelConditions.Controls.Add(this.btnDeleteCondition);
            this.panelConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelConditions.Location = new System.Drawing.Point(0, 0);
            this.panelConditions.Name = "panelConditions";
            this.panelConditions.Size = new System.Drawing.Size(744, 447);
            this.panelConditions.TabIndex = 61;
            // 
            // gcCondition
            // 
            this.gcCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcCondition.Location = new System.Drawing.Point(3, 43);
            this.gcCondition.MainView = this.gvCondition;
            this.gcCondition.Name = "gcCondition";
            this.gcCondition.Size = new System.Drawing.Size(738, 400);
            this.gcCondition.TabIndex = 9;
            this.gcCondition.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCondition});
            // 
            // gvCondition
            // 
            this.gvCondition.GridControl = this.gcCondition;
            this.gvCondition.Name = "gvCondition";
            this.gvCondition.OptionsEditForm.PopupEditFormWidth = 600;
            // 
            // btnAddCondition
            // 
            this.btnAddCondition.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCondition.ImageOptions.Image")));
            this.btnAddCondition.Location = new System.Drawing.Point(3, 2);
            this.btnAddCondition.Name = "btnAddCondition";
            this.btnAddCondition.Size = new System.Drawing.Size(35, 35);
            this.btnAddCondition.TabIndex = 7;
            this.btnAddCondition.Text = "simpleButton1";
            this.btnAddCondition.Click += new System.EventHandler(this.btnAddCondition_Click);
            // 
            // btnDeleteCondition
            // 
            this.btnDeleteCondition.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteCondition.ImageOptions.Image")));
            this.btnDeleteCondition.Location = new System.Drawing.Point(45, 2);
            this.btnDeleteCondition.Name = "btnDeleteCondition";
            this.btnDeleteCondition.Size = new System.Drawing.Size(35, 35);
            this.btnDeleteCondition.TabIndex = 8;
            this.btnDeleteCondition.Text = "simpleButton1";
            this.btnDeleteCondition.Click += new System.EventHandler(this.btnDeleteCondition_Click);
            // 
            // tabPageLinks
            // 
            this.tabPageLinks.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageLinks.ImageOptions.Image")));
            this.tabPageLinks.Name = "tabPageLinks";
            this.tabPageLinks.Size = new System.Drawing.Size(744, 447);
            this.tabPageLinks.Text = "Attachments";
            // 
            // tabItems
            // 
            this.tabItems.Controls.Add(this.gcRequest);
            this.tabItems.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabItems.ImageOptions.SvgImage")));
            this.tabItems.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabItems.Name = "tabItems";
            this.tabItems.Size = new System.Drawing.Size(744, 447);
            this.tabItems.Text = "Items";
            // 
            // gcRequest
            // 
            this.gcRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRequest.Location = new System.Drawing.Point(0, 0);
            this.gcRequest.MainView = this.gvRequest;
            this.gcRequest.Name = "gcRequest";
            this.gcRequest.Size = new System.Drawing.Size(744, 447);
            this.gcRequest.TabIndex = 0;
            this.gcRequest.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRequest});
            // 
            // gvRequest
            // 
            this.gvRequest.GridControl = this.gcRequest;
            this.gvRequest.Name = "gvRequest";
            this.gvRequest.OptionsEditForm.PopupEditFormWidth = 600;
            this.gvRequest.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvOrder_CellValueChanged);
            this.gvRequest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvRequest_KeyDown);
            // 
            // tabOrders
            // 
            this.tabOrders.Controls.Add(this.panelOrders);
            this.tabOrders.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabOrders.ImageOptions.SvgImage")));
            this.tabOrders.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabOrders.Name = "tabOrders";
            this.tabOrders.Size = new System.Drawing.Size(744, 447);
            this.tabOrders.Text = "Orders";
            // 
            // panelOrders
            // 
            this.panelOrders.Controls.Add(this.gcOrderIndex);
            this.panelOrders.Controls.Add(this.btnAddOrder);
            this.panelOrders.Controls.Add(this.btnDeleteOrder);
            this.panelOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOrders.Location = new System.Drawing.Point(0, 0);
            this.panelOrders.Name = "panelOrders";
            this.panelOrders.Size = new System.Drawing.Size(744, 447);
            this.panelOrders.TabIndex = 62;
            // 
            // gcOrderIndex
            // 
            this.gcOrderIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcOrderIndex.Location = new System.Drawing.Point(3, 34);
            this.gcOrderIndex.MainView = this.gvOrderIndex;
            this.gcOrderIndex.Name = "gcOrderIndex";
            this.gcOrderIndex.Size = new System.Drawing.Size(738, 410);
            this.gcOrderIndex.TabIndex = 9;
            this.gcOrderIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOrderIndex});
            // 
            // gvOrderIndex
            // 
            this.gvOrderIndex.GridControl = this.gcOrderIndex;
            this.gvOrderIndex.Name = "gvOrderIndex";
            this.gvOrderIndex.OptionsEditForm.PopupEditFormWidth = 600;
            this.gvOrderIndex.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvOrderIndex_RowStyle);
            this.gvOrderIndex.DoubleClick += new System.EventHandler(this.gvOrderIndex_DoubleClick);
            // 
            // btnAddOrder
            // 
            this.btnAddOrder.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnAddOrder.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddOrder.ImageOptions.SvgImage")));
            this.btnAddOrder.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnAddOrder.Location = new System.Drawing.Point(3, 2);
            this.btnAddOrder.Name = "btnAddOrder";
            this.btnAddOrder.Size = new System.Drawing.Size(30, 30);
            this.btnAddOrder.TabIndex = 7;
            this.btnAddOrder.Click += new System.EventHandler(this.btnAddOrder_Click);
            // 
            // btnDeleteOrder
            // 
            this.btnDeleteOrder.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnDeleteOrder.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDeleteOrder.ImageOptions.SvgImage")));
            this.btnDeleteOrder.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnDeleteOrder.Location = new System.Drawing.Point(36, 2);
            this.btnDeleteOrder.Name = "btnDeleteOrder";
            this.btnDeleteOrder.Size = new System.Drawing.Size(30, 30);
            this.btnDeleteOrder.TabIndex = 8;
            this.btnDeleteOrder.Click += new System.EventHandler(this.btnDeleteOrder_Click);
            // 
            // tabInvoice
            // 
            this.tabInvoice.Controls.Add(this.panel1);
            this.tabInvoice.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabInvoice.ImageOptions.SvgImage")));
            this.tabInvoice.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabInvoice.Name = "tabInvoice";
            this.tabInvoice.Size = new System.Drawing.Size(744, 447);
            this.tabInvoice.Text = "Invoices";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gcInvoices);
            this.panel1.Controls.Add(this.btnInvoiceAdd);
            this.panel1.Controls.Add(this.btnInvoiceDelete);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 447);
            this.panel1.TabIndex = 63;
            // 
            // gcInvoices
            // 
            this.gcInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcInvoices.Location = new System.Drawing.Point(3, 34);
            this.gcInvoices.MainView = this.gvInvoices;
            this.gcInvoices.Name = "gcInvoices";
            this.gcInvoices.Size = new System.Drawing.Size(738, 410);
            this.gcInvoices.TabIndex = 9;
            this.gcInvoices.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInvoices});
            // 
            // gvInvoices
            // 
            this.gvInvoices.GridControl = this.gcInvoices;
            this.gvInvoices.Name = "gvInvoices";
            this.gvInvoices.OptionsEditForm.PopupEditFormWidth = 600;
            this.gvInvoices.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvInvoices_RowStyle);
            this.gvInvoices.DoubleClick += new System.EventHandler(this.gvInvoices_DoubleClick);
            // 
            // btnInvoiceAdd
            // 
            this.btnInvoiceAdd.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnInvoiceAdd.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnInvoiceAdd.ImageOptions.SvgImage")));
            this.btnInvoiceAdd.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnInvoiceAdd.Location = new System.Drawing.Point(3, 2);
            this.btnInvoiceAdd.Name = "btnInvoiceAdd";
            this.btnInvoiceAdd.Size = new System.Drawing.Size(30, 30);
            this.btnInvoiceAdd.TabIndex = 7;
            this.btnInvoiceAdd.Click += new System.EventHandler(this.btnInvoiceAdd_Click);
            // 
            // btnInvoiceDelete
            // 
            this.btnInvoiceDelete.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnInvoiceDelete.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnInvoiceDelete.ImageOptions.SvgImage")));
            this.btnInvoiceDelete.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnInvoiceDelete.Location = new System.Drawing.Point(36, 2);
            this.btnInvoiceDelete.Name = "btnInvoiceDelete";
            this.btnInvoiceDelete.Size = new System.Drawing.Size(30, 30);
            this.btnInvoiceDelete.TabIndex = 8;
            this.btnInvoiceDelete.Click += new System.EventHandler(this.btnInvoiceDelete_Click);
            // 
            // tabVoucher
            // 
            this.tabVoucher.Controls.Add(this.panelVouchers);
            this.tabVoucher.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabVoucher.ImageOptions.SvgImage")));
            this.tabVoucher.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabVoucher.Name = "tabVoucher";
            this.tabVoucher.Size = new System.Drawing.Size(744, 447);
            this.tabVoucher.Text = "Vouchers";
            // 
            // panelVouchers
            // 
            this.panelVouchers.Controls.Add(this.gcVouchers);
            this.panelVouchers.Controls.Add(this.btnVoucherAdd);
            this.panelVouchers.Controls.Add(this.btnVoucherDelete);
            this.panelVouchers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVouchers.Location = new System.Drawing.Point(0, 0);
            this.panelVouchers.Name = "panelVouchers";
            this.panelVouchers.Size = new System.Drawing.Size(744, 447);
            this.panelVouchers.TabIndex = 64;
            // 
            // gcVouchers
            // 
            this.gcVouchers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcVouchers.Location = new System.Drawing.Point(3, 34);
            this.gcVouchers.MainView = this.gvVouchers;
            this.gcVouchers.Name = "gcVouchers";
            this.gcVouchers.Size = new System.Drawing.Size(738, 410);
            this.gcVouchers.TabIndex = 9;
            this.gcVouchers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVouchers});
            // 
            // gvVouchers
            // 
            this.gvVouchers.GridControl = this.gcVouchers;
            this.gvVouchers.Name = "gvVouchers";
            this.gvVouchers.OptionsEditForm.PopupEditFormWidth = 600;
            this.gvVouchers.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvVouchers_RowStyle);
            this.gvVouchers.DoubleClick += new System.EventHandler(this.gvVouchers_DoubleClick);
            // 
            // btnVoucherAdd
            // 
            this.btnVoucherAdd.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnVoucherAdd.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnVoucherAdd.ImageOptions.SvgImage")));
            this.btnVoucherAdd.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnVoucherAdd.Location = new System.Drawing.Point(3, 2);
            this.btnVoucherAdd.Name = "btnVoucherAdd";
            this.btnVoucherAdd.Size = new System.Drawing.Size(30, 30);
            this.btnVoucherAdd.TabIndex = 7;
            this.btnVoucherAdd.Click += new System.EventHandler(this.btnVoucherAdd_Click);
            // 
            // btnVoucherDelete
            // 
            this.btnVoucherDelete.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnVoucherDelete.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnVoucherDelete.ImageOptions.SvgImage")));
            this.btnVoucherDelete.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnVoucherDelete.Location = new System.Drawing.Point(36, 2);
            this.btnVoucherDelete.Name = "btnVoucherDelete";
            this.btnVoucherDelete.Size = new System.Drawing.Size(30, 30);
            this.btnVoucherDelete.TabIndex = 8;
            this.btnVoucherDelete.Click += new System.EventHandler(this.btnVoucherDelete_Click);
            // 
            // stbMaintenanceElement
            // 
            this.stbMaintenanceElement.Label = "Maintenance  Element";
            this.stbMaintenanceElement.LabelArabic = "عنصر الصيانة";
            this.stbMaintenanceElement.Location = new System.Drawing.Point(101, 126);
            this.stbMaintenanceElement.Name = "stbMaintenanceElement";
            this.stbMaintenanceElement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbMaintenanceElement.Size = new System.Drawing.Size(145, 20);
            this.stbMaintenanceElement.TabIndex = 411;
            this.stbMaintenanceElement.SelectClick += new System.EventHandler(this.stbMaintenanceElement_SelectClick);
            // 
            // stbUnit
            // 
            this.stbUnit.Label = "Unit";
            this.stbUnit.LabelArabic = "الوحدة";
            this.stbUnit.Location = new System.Drawing.Point(101, 151);
            this.stbUnit.Name = "stbUnit";
            this.stbUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbUnit.Size = new System.Drawing.Size(145, 20);
            this.stbUnit.TabIndex = 413;
            this.stbUnit.SelectClick += new System.EventHandler(this.stbUnit_SelectClick);
            // 
            // stbMaintenanceModel
            // 
            this.stbMaintenanceModel.Label = "Maintenance Model";
            this.stbMaintenanceModel.LabelArabic = "الموديل";
            this.stbMaintenanceModel.Location = new System.Drawing.Point(367, 126);
            this.stbMaintenanceModel.Name = "stbMaintenanceModel";
            this.stbMaintenanceModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbMaintenanceModel.Size = new System.Drawing.Size(145, 20);
            this.stbMaintenanceModel.TabIndex = 414;
            this.stbMaintenanceModel.SelectClick += new System.EventHandler(this.stbMaintenanceModel_SelectClick);
            // 
            // stbCostCenter
            // 
            this.stbCostCenter.Label = "Cost Center";
            this.stbCostCenter.LabelArabic = "مركز الكلفة";
            this.stbCostCenter.Location = new System.Drawing.Point(367, 151);
            this.stbCostCenter.Name = "stbCostCenter";
            this.stbCostCenter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbCostCenter.Size = new System.Drawing.Size(145, 20);
            this.stbCostCenter.TabIndex = 416;
            this.stbCostCenter.SelectClick += new System.EventHandler(this.stbCostCenter_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(101, 176);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbBranch.Size = new System.Drawing.Size(145, 20);
            this.stbBranch.TabIndex = 418;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // stbCustomer
            // 
            this.stbCustomer.Label = "Customer";
            this.stbCustomer.LabelArabic = "الزبون";
            this.stbCustomer.Location = new System.Drawing.Point(101, 27);
            this.stbCustomer.Name = "stbCustomer";
            this.stbCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbCustomer.Size = new System.Drawing.Size(145, 20);
            this.stbCustomer.TabIndex = 304;
            this.stbCustomer.SelectClick += new System.EventHandler(this.stbCustomer_SelectClick);
            // 
            // stbInsuranceCompany
            // 
            this.stbInsuranceCompany.Label = "Insurance  Co.";
            this.stbInsuranceCompany.LabelArabic = "شركة التأمين";
            this.stbInsuranceCompany.Location = new System.Drawing.Point(101, 54);
            this.stbInsuranceCompany.Name = "stbInsuranceCompany";
            this.stbInsuranceCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbInsuranceCompany.Size = new System.Drawing.Size(145, 20);
            this.stbInsuranceCompany.TabIndex = 305;
            this.stbInsuranceCompany.SelectClick += new System.EventHandler(this.stbInsuranceCompany_SelectClick);
            // 
            // stbMaintenanceCompany
            // 
            this.stbMaintenanceCompany.Label = "Maintenance  Co.";
            this.stbMaintenanceCompany.LabelArabic = "شركة الصيانة";
            this.stbMaintenanceCompany.Location = new System.Drawing.Point(101, 78);
            this.stbMaintenanceCompany.Name = "stbMaintenanceCompany";
            this.stbMaintenanceCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbMaintenanceCompany.Size = new System.Drawing.Size(145, 20);
            this.stbMaintenanceCompany.TabIndex = 307;
            this.stbMaintenanceCompany.SelectClick += new System.EventHandler(this.stbMaintenanceCompany_SelectClick);
            // 
            // stbRepresentative
            // 
            this.stbRepresentative.Label = "Rep";
            this.stbRepresentative.LabelArabic = "مندوب";
            this.stbRepresentative.Location = new System.Drawing.Point(101, 105);
            this.stbRepresentative.Name = "stbRepresentative";
            this.stbRepresentative.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbRepresentative.Size = new System.Drawing.Size(145, 20);
            this.stbRepresentative.TabIndex = 309;
            this.stbRepresentative.SelectClick += new System.EventHandler(this.stbRepresentative_SelectClick);
            // 
            // frmMaintenanceContract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 517);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.tsMaintenanceContract);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmMaintenanceContract";
            this.Text = "Maintenance Contract";
            this.Load += new System.EventHandler(this.frmMaintenanceContract_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.TabPageInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtLeaseEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLeaseEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCanceledDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCanceledDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLeaseStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLeaseStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtContractDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtContractDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ratingControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.TabPageMaintenanceKind.ResumeLayout(false);
            this.panelMaintenanceKind.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcModuleKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvModuleKind)).EndInit();
            this.TabPageCondition.ResumeLayout(false);
            this.panelConditions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCondition)).EndInit();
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
            this.tabVoucher.ResumeLayout(false);
            this.panelVouchers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcVouchers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVouchers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceElement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCostCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbInsuranceCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbRepresentative.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbCustomerPercentage;
        private WinControls.WinTextBox tbContractValue;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinToolStripItm tsMaintenanceContract;
        private WinControls.WinComboBox cbLevel;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage TabPageInfo;
        private DevExpress.XtraTab.XtraTabPage TabPageMaintenanceKind;
        private DevExpress.XtraTab.XtraTabPage TabPageCondition;
        private System.Windows.Forms.Panel panelMaintenanceKind;
        private DevExpress.XtraGrid.GridControl gcModuleKind;
        private DevExpress.XtraGrid.Views.Grid.GridView gvModuleKind;
        private DevExpress.XtraEditors.SimpleButton btnAddContractKind;
        private DevExpress.XtraEditors.SimpleButton btnDeleteContractKind;
        private System.Windows.Forms.Panel panelConditions;
        private DevExpress.XtraGrid.GridControl gcCondition;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCondition;
        private DevExpress.XtraEditors.SimpleButton btnAddCondition;
        private DevExpress.XtraEditors.SimpleButton btnDeleteCondition;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbMaintenancePercentage;
        private WinControls.WinTextBox tbInsuranceCompanyPercentage;
        private WinControls.WinComboBox cbRentalKind;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraTab.XtraTabPage tabPageLinks;
        private WinControls.WinComboBox cbstatus;
        private DevExpress.XtraEditors.RatingControl ratingControl1;
        private DevExpress.XtraTab.XtraTabPage tabItems;
        private DevExpress.XtraGrid.GridControl gcRequest;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRequest;
        private DevExpress.XtraTab.XtraTabPage tabOrders;
        private System.Windows.Forms.Panel panelOrders;
        private DevExpress.XtraGrid.GridControl gcOrderIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrderIndex;
        private DevExpress.XtraEditors.SimpleButton btnAddOrder;
        private DevExpress.XtraEditors.SimpleButton btnDeleteOrder;
        private DevExpress.XtraTab.XtraTabPage tabInvoice;
        private DevExpress.XtraTab.XtraTabPage tabVoucher;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl gcInvoices;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInvoices;
        private DevExpress.XtraEditors.SimpleButton btnInvoiceAdd;
        private DevExpress.XtraEditors.SimpleButton btnInvoiceDelete;
        private System.Windows.Forms.Panel panelVouchers;
        private DevExpress.XtraGrid.GridControl gcVouchers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVouchers;
        private DevExpress.XtraEditors.SimpleButton btnVoucherAdd;
        private DevExpress.XtraEditors.SimpleButton btnVoucherDelete;
        private WinControls.DevExpressControls.DevDateEdit dtContractDate;
        private WinControls.DevExpressControls.DevDateEdit dtCanceledDate;
        private WinControls.DevExpressControls.DevDateEdit dtLeaseStartDate;
        private WinControls.DevExpressControls.DevDateEdit dtLeaseEndDate;
        private WinControls.WinButtonEdit stbMaintenanceElement;
        private WinControls.WinButtonEdit stbUnit;
        private WinControls.WinButtonEdit stbMaintenanceModel;
        private WinControls.WinButtonEdit stbCostCenter;
        private WinControls.WinButtonEdit stbBranch;
        private WinControls.WinButtonEdit stbCustomer;
        private WinControls.WinButtonEdit stbInsuranceCompany;
        private WinControls.WinButtonEdit stbMaintenanceCompany;
        private WinControls.WinButtonEdit stbRepresentative;
    }
}
