namespace AppMain.Admin
{
    partial class frmUserItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserItem));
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject33 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject34 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject35 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject36 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tbPassword = new WinControls.WinTextBox(this.components);
            this.tbUserName = new WinControls.WinTextBox(this.components);
            this.tsUserItem = new WinControls.WinToolStripItm(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbMaxDiscount = new WinControls.WinTextBox(this.components);
            this.tbEmail = new WinControls.WinTextBox(this.components);
            this.tbCellPhone = new WinControls.WinTextBox(this.components);
            this.cbUserType = new WinControls.WinComboBox();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneralInfo = new DevExpress.XtraTab.XtraTabPage();
            this.stbScannerPath = new WinControls.WinButtonEdit();
            this.stbTemplateFilePath = new WinControls.WinButtonEdit();
            this.stbRepresentative = new WinControls.WinButtonEdit();
            this.stbBranch = new WinControls.WinButtonEdit();
            this.stbFolderPath = new WinControls.WinButtonEdit();
            this.cbUnlockCustomerLimit = new WinControls.WinCheckBox();
            this.cbReportDesignLock = new WinControls.WinCheckBox();
            this.cbQuantityLock = new WinControls.WinCheckBox();
            this.cbItemPriceLock = new WinControls.WinCheckBox();
            this.cbTouchUIMode = new WinControls.WinCheckBox();
            this.cbPrintDesignLock = new WinControls.WinCheckBox();
            this.cbTemplateDirectPath = new WinControls.WinCheckBox();
            this.tabAccounts = new DevExpress.XtraTab.XtraTabPage();
            this.stbAccountReceiptCashBox = new WinControls.WinButtonEdit();
            this.stbCashShortage = new WinControls.WinButtonEdit();
            this.stbAccountPaymentCashBox = new WinControls.WinButtonEdit();
            this.stbCashSale = new WinControls.WinButtonEdit();
            this.panelUserAccounts = new DevExpress.XtraEditors.PanelControl();
            this.gcUserAccounts = new DevExpress.XtraGrid.GridControl();
            this.gvUserAccounts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnDelete = new WinControls.WinSimpleButton();
            this.btnAddAccount = new WinControls.WinSimpleButton();
            this.tabUserAccess = new DevExpress.XtraTab.XtraTabPage();
            this.treeListMenu = new DevExpress.XtraTreeList.TreeList();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.tabFollowupUsers = new DevExpress.XtraTab.XtraTabPage();
            this.gcFollowupUsers = new DevExpress.XtraGrid.GridControl();
            this.gvFollowupUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnDeleteFollowupUser = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddFollowupUser = new DevExpress.XtraEditors.SimpleButton();
            this.tabItemGroup = new DevExpress.XtraTab.XtraTabPage();
            this.tcStoresLevel = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tvStore = new DevExpress.XtraTreeList.TreeList();
            this.tabRealEstate = new DevExpress.XtraTab.XtraTabPage();
            this.realEstateLevel = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.tvRealEstate = new DevExpress.XtraTreeList.TreeList();
            this.tabFormTabs = new DevExpress.XtraTab.XtraTabPage();
            this.treeListFormTab = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabGeneralInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbScannerPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbTemplateFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbRepresentative.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbFolderPath.Properties)).BeginInit();
            this.tabAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountReceiptCashBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCashShortage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountPaymentCashBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCashSale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUserAccounts)).BeginInit();
            this.panelUserAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcUserAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUserAccounts)).BeginInit();
            this.tabUserAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.tabFollowupUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcFollowupUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFollowupUsers)).BeginInit();
            this.tabItemGroup.SuspendLayout();
            this.tcStoresLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvStore)).BeginInit();
            this.tabRealEstate.SuspendLayout();
            this.realEstateLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvRealEstate)).BeginInit();
            this.tabFormTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListFormTab)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPassword
            // 
            this.tbPassword.DecmailRound = 2;
            this.tbPassword.DelayedTextChangedTimeout = 0;
            this.tbPassword.IsDecmailRound = false;
            this.tbPassword.Label = "Password";
            this.tbPassword.LabelArabic = "الرقم السري";
            this.tbPassword.Location = new System.Drawing.Point(350, 66);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(165, 21);
            this.tbPassword.TabIndex = 5;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // tbUserName
            // 
            this.tbUserName.DecmailRound = 2;
            this.tbUserName.DelayedTextChangedTimeout = 0;
            this.tbUserName.IsDecmailRound = false;
            this.tbUserName.Label = "User Name";
            this.tbUserName.LabelArabic = "اسم المستخدم";
            this.tbUserName.Location = new System.Drawing.Point(83, 66);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(165, 21);
            this.tbUserName.TabIndex = 4;
            // 
            // tsUserItem
            // 
            this.tsUserItem.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsUserItem.Location = new System.Drawing.Point(0, 0);
            this.tsUserItem.Name = "tsUserItem";
            this.tsUserItem.Size = new System.Drawing.Size(746, 42);
            this.tsUserItem.TabIndex = 0;
            this.tsUserItem.tb_KeyDown = null;
            this.tsUserItem.Text = "winToolStripItm1";
            this.tsUserItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsUserItem_ItemClicked);
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(350, 41);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 21);
            this.tbEnglishName.TabIndex = 3;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(83, 41);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 21);
            this.tbLocalName.TabIndex = 2;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(350, 15);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 21);
            this.tbCode.TabIndex = 1;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.Enabled = false;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(83, 15);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 21);
            this.tbNumber.TabIndex = 0;
            // 
            // tbMaxDiscount
            // 
            this.tbMaxDiscount.DecmailRound = 2;
            this.tbMaxDiscount.DelayedTextChangedTimeout = 0;
            this.tbMaxDiscount.IsDecmailRound = false;
            this.tbMaxDiscount.Label = "Max Dis %";
            this.tbMaxDiscount.LabelArabic = "نسبة الخصم";
            this.tbMaxDiscount.Location = new System.Drawing.Point(79, 34);
            this.tbMaxDiscount.Name = "tbMaxDiscount";
            this.tbMaxDiscount.Size = new System.Drawing.Size(165, 21);
            this.tbMaxDiscount.TabIndex = 4;
            // 
            // tbEmail
            // 
            this.tbEmail.DecmailRound = 2;
            this.tbEmail.DelayedTextChangedTimeout = 0;
            this.tbEmail.IsDecmailRound = false;
            this.tbEmail.Label = "Email";
            this.tbEmail.LabelArabic = "البريد الالكتروني";
            this.tbEmail.Location = new System.Drawing.Point(83, 121);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(165, 21);
            this.tbEmail.TabIndex = 30;
            // 
            // tbCellPhone
            // 
            this.tbCellPhone.DecmailRound = 2;
            this.tbCellPhone.DelayedTextChangedTimeout = 0;
            this.tbCellPhone.IsDecmailRound = false;
            this.tbCellPhone.Label = "Cell Phone";
            this.tbCellPhone.LabelArabic = "المحمول";
            this.tbCellPhone.Location = new System.Drawing.Point(350, 148);
            this.tbCellPhone.Name = "tbCellPhone";
            this.tbCellPhone.Size = new System.Drawing.Size(165, 21);
            this.tbCellPhone.TabIndex = 32;
            // 
            // cbUserType
            // 
            this.cbUserType.ChekForItemExists = false;
            this.cbUserType.DisplayMember = "DisplayMember";
            this.cbUserType.FormattingEnabled = true;
            this.cbUserType.ItemsDataSource = null;
            this.cbUserType.Label = "User Type";
            this.cbUserType.LabelArabic = "النوع";
            this.cbUserType.Location = new System.Drawing.Point(83, 94);
            this.cbUserType.Name = "cbUserType";
            this.cbUserType.ShowUnselectedItem = false;
            this.cbUserType.Size = new System.Drawing.Size(165, 21);
            this.cbUserType.TabIndex = 12;
            this.cbUserType.ValueMember = "ValueMember";
            this.cbUserType.SelectedIndexChanged += new System.EventHandler(this.cbUserType_SelectedIndexChanged);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 42);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabGeneralInfo;
            this.xtraTabControl1.Size = new System.Drawing.Size(746, 439);
            this.xtraTabControl1.TabIndex = 12;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneralInfo,
            this.tabAccounts,
            this.tabUserAccess,
            this.tabFollowupUsers,
            this.tabItemGroup,
            this.tabRealEstate,
            this.tabFormTabs});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.xtraTabControl1.TabIndexChanged += new System.EventHandler(this.xtraTabControl1_TabIndexChanged);
            // 
            // tabGeneralInfo
            // 
            this.tabGeneralInfo.Controls.Add(this.stbScannerPath);
            this.tabGeneralInfo.Controls.Add(this.stbTemplateFilePath);
            this.tabGeneralInfo.Controls.Add(this.stbRepresentative);
            this.tabGeneralInfo.Controls.Add(this.stbBranch);
            this.tabGeneralInfo.Controls.Add(this.stbFolderPath);
            this.tabGeneralInfo.Controls.Add(this.cbUnlockCustomerLimit);
            this.tabGeneralInfo.Controls.Add(this.cbReportDesignLock);
            this.tabGeneralInfo.Controls.Add(this.cbQuantityLock);
            this.tabGeneralInfo.Controls.Add(this.cbItemPriceLock);
            this.tabGeneralInfo.Controls.Add(this.cbTouchUIMode);
            this.tabGeneralInfo.Controls.Add(this.cbPrintDesignLock);
            this.tabGeneralInfo.Controls.Add(this.cbTemplateDirectPath);
            this.tabGeneralInfo.Controls.Add(this.tbCellPhone);
            this.tabGeneralInfo.Controls.Add(this.tbEmail);
            this.tabGeneralInfo.Controls.Add(this.cbUserType);
            this.tabGeneralInfo.Controls.Add(this.tbNumber);
            this.tabGeneralInfo.Controls.Add(this.tbLocalName);
            this.tabGeneralInfo.Controls.Add(this.tbCode);
            this.tabGeneralInfo.Controls.Add(this.tbEnglishName);
            this.tabGeneralInfo.Controls.Add(this.tbUserName);
            this.tabGeneralInfo.Controls.Add(this.tbPassword);
            this.tabGeneralInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabGeneralInfo.ImageOptions.Image")));
            this.tabGeneralInfo.Name = "tabGeneralInfo";
            this.tabGeneralInfo.Size = new System.Drawing.Size(744, 411);
            this.tabGeneralInfo.Text = "General Info";
            // 
            // stbScannerPath
            // 
            this.stbScannerPath.Label = "Scanner Path";
            this.stbScannerPath.LabelArabic = "مسار الماسح";
            this.stbScannerPath.Location = new System.Drawing.Point(350, 121);
            this.stbScannerPath.Name = "stbScannerPath";
            this.stbScannerPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbScannerPath.Size = new System.Drawing.Size(165, 20);
            this.stbScannerPath.TabIndex = 268;
            this.stbScannerPath.SelectClick += new System.EventHandler(this.stbScannerPath_SelectClick);
            // 
            // stbTemplateFilePath
            // 
            this.stbTemplateFilePath.Label = "Temp Path";
            this.stbTemplateFilePath.LabelArabic = "مسار النماذج";
            this.stbTemplateFilePath.Location = new System.Drawing.Point(83, 175);
            this.stbTemplateFilePath.Name = "stbTemplateFilePath";
            this.stbTemplateFilePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbTemplateFilePath.Size = new System.Drawing.Size(165, 20);
            this.stbTemplateFilePath.TabIndex = 267;
            this.stbTemplateFilePath.SelectClick += new System.EventHandler(this.stbFolderPath_SelectClick);
            // 
            // stbRepresentative
            // 
            this.stbRepresentative.Label = "Rep";
            this.stbRepresentative.LabelArabic = "مندوب";
            this.stbRepresentative.Location = new System.Drawing.Point(83, 148);
            this.stbRepresentative.Name = "stbRepresentative";
            this.stbRepresentative.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbRepresentative.Size = new System.Drawing.Size(165, 20);
            this.stbRepresentative.TabIndex = 266;
            this.stbRepresentative.SelectClick += new System.EventHandler(this.stbRepresentative_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(350, 175);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbBranch.Size = new System.Drawing.Size(165, 20);
            this.stbBranch.TabIndex = 265;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // stbFolderPath
            // 
            this.stbFolderPath.Label = "Folder Path";
            this.stbFolderPath.LabelArabic = "مسار الملفات";
            this.stbFolderPath.Location = new System.Drawing.Point(350, 94);
            this.stbFolderPath.Name = "stbFolderPath";
            this.stbFolderPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbFolderPath.Size = new System.Drawing.Size(165, 20);
            this.stbFolderPath.TabIndex = 239;
            this.stbFolderPath.SelectClick += new System.EventHandler(this.stbFolderPath_SelectClick);
            // 
            // cbUnlockCustomerLimit
            // 
            this.cbUnlockCustomerLimit.AutoSize = true;
            this.cbUnlockCustomerLimit.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbUnlockCustomerLimit.IsLabelTop = false;
            this.cbUnlockCustomerLimit.Label = "Unlock Customer Limit";
            this.cbUnlockCustomerLimit.LabelArabic = "تعديل حد الدين";
            this.cbUnlockCustomerLimit.Location = new System.Drawing.Point(233, 267);
            this.cbUnlockCustomerLimit.Name = "cbUnlockCustomerLimit";
            this.cbUnlockCustomerLimit.Size = new System.Drawing.Size(15, 14);
            this.cbUnlockCustomerLimit.TabIndex = 211;
            this.cbUnlockCustomerLimit.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbUnlockCustomerLimit.UseVisualStyleBackColor = true;
            // 
            // cbReportDesignLock
            // 
            this.cbReportDesignLock.AutoSize = true;
            this.cbReportDesignLock.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbReportDesignLock.IsLabelTop = false;
            this.cbReportDesignLock.Label = "Report customization Lock";
            this.cbReportDesignLock.LabelArabic = "قفل تخصيص التقرير";
            this.cbReportDesignLock.Location = new System.Drawing.Point(233, 244);
            this.cbReportDesignLock.Name = "cbReportDesignLock";
            this.cbReportDesignLock.Size = new System.Drawing.Size(15, 14);
            this.cbReportDesignLock.TabIndex = 211;
            this.cbReportDesignLock.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbReportDesignLock.UseVisualStyleBackColor = true;
            // 
            // cbQuantityLock
            // 
            this.cbQuantityLock.AutoSize = true;
            this.cbQuantityLock.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbQuantityLock.IsLabelTop = false;
            this.cbQuantityLock.Label = "Quantity Lock";
            this.cbQuantityLock.LabelArabic = "قفل الكمية";
            this.cbQuantityLock.Location = new System.Drawing.Point(233, 222);
            this.cbQuantityLock.Name = "cbQuantityLock";
            this.cbQuantityLock.Size = new System.Drawing.Size(15, 14);
            this.cbQuantityLock.TabIndex = 211;
            this.cbQuantityLock.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbQuantityLock.UseVisualStyleBackColor = true;
            // 
            // cbItemPriceLock
            // 
            this.cbItemPriceLock.AutoSize = true;
            this.cbItemPriceLock.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbItemPriceLock.IsLabelTop = false;
            this.cbItemPriceLock.Label = "Price Lock";
            this.cbItemPriceLock.LabelArabic = "قفل السعر";
            this.cbItemPriceLock.Location = new System.Drawing.Point(350, 244);
            this.cbItemPriceLock.Name = "cbItemPriceLock";
            this.cbItemPriceLock.Size = new System.Drawing.Size(15, 14);
            this.cbItemPriceLock.TabIndex = 212;
            this.cbItemPriceLock.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbItemPriceLock.UseVisualStyleBackColor = true;
            // 
            // cbTouchUIMode
            // 
            this.cbTouchUIMode.AutoSize = true;
            this.cbTouchUIMode.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbTouchUIMode.IsLabelTop = false;
            this.cbTouchUIMode.Label = "Touch Mode";
            this.cbTouchUIMode.LabelArabic = "شاشة لمس";
            this.cbTouchUIMode.Location = new System.Drawing.Point(350, 224);
            this.cbTouchUIMode.Name = "cbTouchUIMode";
            this.cbTouchUIMode.Size = new System.Drawing.Size(15, 14);
            this.cbTouchUIMode.TabIndex = 190;
            this.cbTouchUIMode.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbTouchUIMode.UseVisualStyleBackColor = true;
            // 
            // cbPrintDesignLock
            // 
            this.cbPrintDesignLock.AutoSize = true;
            this.cbPrintDesignLock.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbPrintDesignLock.IsLabelTop = false;
            this.cbPrintDesignLock.Label = "Print Design Lock";
            this.cbPrintDesignLock.LabelArabic = "قفل تصميم الطباعة";
            this.cbPrintDesignLock.Location = new System.Drawing.Point(233, 202);
            this.cbPrintDesignLock.Name = "cbPrintDesignLock";
            this.cbPrintDesignLock.Size = new System.Drawing.Size(15, 14);
            this.cbPrintDesignLock.TabIndex = 170;
            this.cbPrintDesignLock.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbPrintDesignLock.UseVisualStyleBackColor = true;
            // 
            // cbTemplateDirectPath
            // 
            this.cbTemplateDirectPath.AutoSize = true;
            this.cbTemplateDirectPath.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbTemplateDirectPath.IsLabelTop = false;
            this.cbTemplateDirectPath.Label = "Direct Path";
            this.cbTemplateDirectPath.LabelArabic = "مسار إفتراضي";
            this.cbTemplateDirectPath.Location = new System.Drawing.Point(350, 200);
            this.cbTemplateDirectPath.Name = "cbTemplateDirectPath";
            this.cbTemplateDirectPath.Size = new System.Drawing.Size(15, 14);
            this.cbTemplateDirectPath.TabIndex = 170;
            this.cbTemplateDirectPath.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbTemplateDirectPath.UseVisualStyleBackColor = true;
            // 
            // tabAccounts
            // 
            this.tabAccounts.Controls.Add(this.stbAccountReceiptCashBox);
            this.tabAccounts.Controls.Add(this.stbCashShortage);
            this.tabAccounts.Controls.Add(this.stbAccountPaymentCashBox);
            this.tabAccounts.Controls.Add(this.stbCashSale);
            this.tabAccounts.Controls.Add(this.panelUserAccounts);
            this.tabAccounts.Controls.Add(this.tbMaxDiscount);
            this.tabAccounts.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabAccounts.ImageOptions.Image")));
            this.tabAccounts.Name = "tabAccounts";
            this.tabAccounts.Size = new System.Drawing.Size(744, 411);
            this.tabAccounts.Text = "Accounts";
            // 
            // stbAccountReceiptCashBox
            // 
            this.stbAccountReceiptCashBox.Label = "Receipt CashBox";
            this.stbAccountReceiptCashBox.LabelArabic = "حساب الاستلام";
            this.stbAccountReceiptCashBox.Location = new System.Drawing.Point(352, 34);
            this.stbAccountReceiptCashBox.Name = "stbAccountReceiptCashBox";
            this.stbAccountReceiptCashBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbAccountReceiptCashBox.Size = new System.Drawing.Size(165, 20);
            this.stbAccountReceiptCashBox.TabIndex = 44;
            this.stbAccountReceiptCashBox.SelectClick += new System.EventHandler(this.stbAccountReceiptCashBox_SelectClick);
            // 
            // stbCashShortage
            // 
            this.stbCashShortage.Label = "Cash Shortage";
            this.stbCashShortage.LabelArabic = "النقص اليومي";
            this.stbCashShortage.Location = new System.Drawing.Point(352, 8);
            this.stbCashShortage.Name = "stbCashShortage";
            this.stbCashShortage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbCashShortage.Size = new System.Drawing.Size(165, 20);
            this.stbCashShortage.TabIndex = 42;
            this.stbCashShortage.SelectClick += new System.EventHandler(this.stbCashShortage_SelectClick);
            // 
            // stbAccountPaymentCashBox
            // 
            this.stbAccountPaymentCashBox.Label = "Payment CashBox";
            this.stbAccountPaymentCashBox.LabelArabic = "حساب الدفع";
            this.stbAccountPaymentCashBox.Location = new System.Drawing.Point(79, 61);
            this.stbAccountPaymentCashBox.Name = "stbAccountPaymentCashBox";
            this.stbAccountPaymentCashBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbAccountPaymentCashBox.Size = new System.Drawing.Size(165, 20);
            this.stbAccountPaymentCashBox.TabIndex = 34;
            this.stbAccountPaymentCashBox.SelectClick += new System.EventHandler(this.stbAccountPaymentCashBox_SelectClick);
            // 
            // stbCashSale
            // 
            this.stbCashSale.Label = "Cash Sale";
            this.stbCashSale.LabelArabic = "الصندوق";
            this.stbCashSale.Location = new System.Drawing.Point(79, 8);
            this.stbCashSale.Name = "stbCashSale";
            this.stbCashSale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject33, serializableAppearanceObject34, serializableAppearanceObject35, serializableAppearanceObject36, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbCashSale.Size = new System.Drawing.Size(165, 20);
            this.stbCashSale.TabIndex = 32;
            this.stbCashSale.SelectClick += new System.EventHandler(this.stbCashSale_SelectClick);
            // 
            // panelUserAccounts
            // 
            this.panelUserAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelUserAccounts.Controls.Add(this.gcUserAccounts);
            this.panelUserAccounts.Controls.Add(this.btnDelete);
            this.panelUserAccounts.Controls.Add(this.btnAddAccount);
            this.panelUserAccounts.Location = new System.Drawing.Point(3, 116);
            this.panelUserAccounts.Name = "panelUserAccounts";
            this.panelUserAccounts.Size = new System.Drawing.Size(738, 292);
            this.panelUserAccounts.TabIndex = 11;
            // 
            // gcUserAccounts
            // 
            this.gcUserAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcUserAccounts.Location = new System.Drawing.Point(2, 29);
            this.gcUserAccounts.MainView = this.gvUserAccounts;
            this.gcUserAccounts.Name = "gcUserAccounts";
            this.gcUserAccounts.Size = new System.Drawing.Size(734, 261);
            this.gcUserAccounts.TabIndex = 10;
            this.gcUserAccounts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUserAccounts});
            // 
            // gvUserAccounts
            // 
            this.gvUserAccounts.GridControl = this.gcUserAccounts;
            this.gvUserAccounts.Name = "gvUserAccounts";
            // 
            // btnDelete
            // 
            this.btnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageOptions.Image")));
            this.btnDelete.Location = new System.Drawing.Point(66, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(58, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextArabic = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAddAccount
            // 
            this.btnAddAccount.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAccount.ImageOptions.Image")));
            this.btnAddAccount.Location = new System.Drawing.Point(6, 0);
            this.btnAddAccount.Name = "btnAddAccount";
            this.btnAddAccount.Size = new System.Drawing.Size(54, 23);
            this.btnAddAccount.TabIndex = 12;
            this.btnAddAccount.Text = "Add";
            this.btnAddAccount.TextArabic = "اضافة";
            this.btnAddAccount.Click += new System.EventHandler(this.btnAddAccount_Click);
            // 
            // tabUserAccess
            // 
            this.tabUserAccess.Controls.Add(this.treeListMenu);
            this.tabUserAccess.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabUserAccess.ImageOptions.Image")));
            this.tabUserAccess.Name = "tabUserAccess";
            this.tabUserAccess.Size = new System.Drawing.Size(744, 411);
            this.tabUserAccess.Text = "User Access";
            // 
            // treeListMenu
            // 
            this.treeListMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListMenu.Location = new System.Drawing.Point(0, 0);
            this.treeListMenu.Name = "treeListMenu";
            this.treeListMenu.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListMenu.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListMenu.Size = new System.Drawing.Size(744, 411);
            this.treeListMenu.StateImageList = this.imageCollection1;
            this.treeListMenu.TabIndex = 0;
            this.treeListMenu.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeListMenu_GetStateImage_1);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.InsertGalleryImage("Page.png", "images/alignment/contentarrangeincolums_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/alignment/contentarrangeincolums_16x16.png"), 0);
            this.imageCollection1.Images.SetKeyName(0, "Page.png");
            this.imageCollection1.InsertGalleryImage("Group.png", "images/grid/cards_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/grid/cards_16x16.png"), 1);
            this.imageCollection1.Images.SetKeyName(1, "Group.png");
            this.imageCollection1.InsertGalleryImage("barItem.png", "office2013/actions/squeeze_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("office2013/actions/squeeze_16x16.png"), 2);
            this.imageCollection1.Images.SetKeyName(2, "barItem.png");
            // 
            // tabFollowupUsers
            // 
            this.tabFollowupUsers.Controls.Add(this.gcFollowupUsers);
            this.tabFollowupUsers.Controls.Add(this.btnDeleteFollowupUser);
            this.tabFollowupUsers.Controls.Add(this.btnAddFollowupUser);
            this.tabFollowupUsers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabFollowupUsers.ImageOptions.Image")));
            this.tabFollowupUsers.Name = "tabFollowupUsers";
            this.tabFollowupUsers.Size = new System.Drawing.Size(744, 411);
            this.tabFollowupUsers.Text = "Followup Users";
            // 
            // gcFollowupUsers
            // 
            this.gcFollowupUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcFollowupUsers.Location = new System.Drawing.Point(11, 43);
            this.gcFollowupUsers.MainView = this.gvFollowupUsers;
            this.gcFollowupUsers.Name = "gcFollowupUsers";
            this.gcFollowupUsers.Size = new System.Drawing.Size(722, 357);
            this.gcFollowupUsers.TabIndex = 8;
            this.gcFollowupUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFollowupUsers});
            // 
            // gvFollowupUsers
            // 
            this.gvFollowupUsers.GridControl = this.gcFollowupUsers;
            this.gvFollowupUsers.Name = "gvFollowupUsers";
            // 
            // btnDeleteFollowupUser
            // 
            this.btnDeleteFollowupUser.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteFollowupUser.ImageOptions.Image")));
            this.btnDeleteFollowupUser.Location = new System.Drawing.Point(53, 2);
            this.btnDeleteFollowupUser.Name = "btnDeleteFollowupUser";
            this.btnDeleteFollowupUser.Size = new System.Drawing.Size(35, 35);
            this.btnDeleteFollowupUser.TabIndex = 6;
            this.btnDeleteFollowupUser.Text = "simpleButton1";
            this.btnDeleteFollowupUser.Click += new System.EventHandler(this.btnDeleteFollowupUser_Click);
            // 
            // btnAddFollowupUser
            // 
            this.btnAddFollowupUser.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFollowupUser.ImageOptions.Image")));
            this.btnAddFollowupUser.Location = new System.Drawing.Point(11, 2);
            this.btnAddFollowupUser.Name = "btnAddFollowupUser";
            this.btnAddFollowupUser.Size = new System.Drawing.Size(35, 35);
            this.btnAddFollowupUser.TabIndex = 7;
            this.btnAddFollowupUser.Text = "simpleButton1";
            this.btnAddFollowupUser.Click += new System.EventHandler(this.btnAddFollowupUser_Click);
            // 
            // tabItemGroup
            // 
            this.tabItemGroup.Controls.Add(this.tcStoresLevel);
            this.tabItemGroup.Controls.Add(this.tvStore);
            this.tabItemGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabItemGroup.ImageOptions.Image")));
            this.tabItemGroup.Name = "tabItemGroup";
            this.tabItemGroup.Size = new System.Drawing.Size(744, 411);
            this.tabItemGroup.Text = "Items Group";
            // 
            // tcStoresLevel
            // 
            this.tcStoresLevel.Controls.Add(this.tabPage1);
            this.tcStoresLevel.Controls.Add(this.tabPage2);
            this.tcStoresLevel.Controls.Add(this.tabPage3);
            this.tcStoresLevel.Controls.Add(this.tabPage4);
            this.tcStoresLevel.Controls.Add(this.tabPage5);
            this.tcStoresLevel.Controls.Add(this.tabPage6);
            this.tcStoresLevel.Controls.Add(this.tabPage7);
            this.tcStoresLevel.Controls.Add(this.tabPage8);
            this.tcStoresLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcStoresLevel.Location = new System.Drawing.Point(0, 0);
            this.tcStoresLevel.Multiline = true;
            this.tcStoresLevel.Name = "tcStoresLevel";
            this.tcStoresLevel.SelectedIndex = 0;
            this.tcStoresLevel.Size = new System.Drawing.Size(744, 27);
            this.tcStoresLevel.TabIndex = 5;
            this.tcStoresLevel.SelectedIndexChanged += new System.EventHandler(this.tcStoresLevel_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPage1.Font = new System.Drawing.Font("Segoe Script", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.ImageIndex = 4;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(736, 1);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(736, 1);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(736, 1);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(736, 1);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(736, 1);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(736, 1);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(736, 1);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(736, 1);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "...";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tvStore
            // 
            this.tvStore.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tvStore.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.tvStore.Appearance.FocusedRow.BorderColor = System.Drawing.Color.Black;
            this.tvStore.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvStore.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tvStore.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.tvStore.Appearance.FocusedRow.Options.UseFont = true;
            this.tvStore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvStore.Location = new System.Drawing.Point(0, 0);
            this.tvStore.Name = "tvStore";
            this.tvStore.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.tvStore.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.tvStore.SelectImageList = this.imageCollection1;
            this.tvStore.Size = new System.Drawing.Size(744, 411);
            this.tvStore.StateImageList = this.imageCollection1;
            this.tvStore.TabIndex = 6;
            // 
            // tabRealEstate
            // 
            this.tabRealEstate.Controls.Add(this.realEstateLevel);
            this.tabRealEstate.Controls.Add(this.tvRealEstate);
            this.tabRealEstate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabRealEstate.ImageOptions.Image")));
            this.tabRealEstate.Name = "tabRealEstate";
            this.tabRealEstate.Size = new System.Drawing.Size(744, 411);
            this.tabRealEstate.Text = "Real Estate";
            // 
            // realEstateLevel
            // 
            this.realEstateLevel.Controls.Add(this.tabPage9);
            this.realEstateLevel.Controls.Add(this.tabPage10);
            this.realEstateLevel.Controls.Add(this.tabPage11);
            this.realEstateLevel.Controls.Add(this.tabPage12);
            this.realEstateLevel.Controls.Add(this.tabPage13);
            this.realEstateLevel.Controls.Add(this.tabPage14);
            this.realEstateLevel.Controls.Add(this.tabPage15);
            this.realEstateLevel.Controls.Add(this.tabPage16);
            this.realEstateLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.realEstateLevel.Location = new System.Drawing.Point(0, 0);
            this.realEstateLevel.Multiline = true;
            this.realEstateLevel.Name = "realEstateLevel";
            this.realEstateLevel.SelectedIndex = 0;
            this.realEstateLevel.Size = new System.Drawing.Size(744, 27);
            this.realEstateLevel.TabIndex = 7;
            this.realEstateLevel.SelectedIndexChanged += new System.EventHandler(this.realEstateLevel_SelectedIndexChanged);
            // 
            // tabPage9
            // 
            this.tabPage9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPage9.Font = new System.Drawing.Font("Segoe Script", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage9.ImageIndex = 4;
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(736, 1);
            this.tabPage9.TabIndex = 0;
            this.tabPage9.Text = "1";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage10
            // 
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(736, 1);
            this.tabPage10.TabIndex = 1;
            this.tabPage10.Text = "2";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(736, 1);
            this.tabPage11.TabIndex = 2;
            this.tabPage11.Text = "3";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // tabPage12
            // 
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(736, 1);
            this.tabPage12.TabIndex = 3;
            this.tabPage12.Text = "4";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // tabPage13
            // 
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Size = new System.Drawing.Size(736, 1);
            this.tabPage13.TabIndex = 4;
            this.tabPage13.Text = "5";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // tabPage14
            // 
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Size = new System.Drawing.Size(736, 1);
            this.tabPage14.TabIndex = 5;
            this.tabPage14.Text = "6";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // tabPage15
            // 
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Size = new System.Drawing.Size(736, 1);
            this.tabPage15.TabIndex = 6;
            this.tabPage15.Text = "7";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // tabPage16
            // 
            this.tabPage16.Location = new System.Drawing.Point(4, 22);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Size = new System.Drawing.Size(736, 1);
            this.tabPage16.TabIndex = 7;
            this.tabPage16.Text = "...";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // tvRealEstate
            // 
            this.tvRealEstate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvRealEstate.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tvRealEstate.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.tvRealEstate.Appearance.FocusedRow.BorderColor = System.Drawing.Color.Black;
            this.tvRealEstate.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvRealEstate.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tvRealEstate.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.tvRealEstate.Appearance.FocusedRow.Options.UseFont = true;
            this.tvRealEstate.Location = new System.Drawing.Point(0, 28);
            this.tvRealEstate.Name = "tvRealEstate";
            this.tvRealEstate.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.tvRealEstate.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.tvRealEstate.Size = new System.Drawing.Size(740, 380);
            this.tvRealEstate.StateImageList = this.imageCollection1;
            this.tvRealEstate.TabIndex = 8;
            this.tvRealEstate.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.tvRealEstate_GetStateImage);
            this.tvRealEstate.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tvRealEstate_CellValueChanging);
            // 
            // tabFormTabs
            // 
            this.tabFormTabs.Controls.Add(this.treeListFormTab);
            this.tabFormTabs.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabFormTabs.ImageOptions.Image")));
            this.tabFormTabs.Name = "tabFormTabs";
            this.tabFormTabs.Size = new System.Drawing.Size(744, 411);
            this.tabFormTabs.Text = "Tabs";
            // 
            // treeListFormTab
            // 
            this.treeListFormTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListFormTab.Location = new System.Drawing.Point(0, 0);
            this.treeListFormTab.Name = "treeListFormTab";
            this.treeListFormTab.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListFormTab.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListFormTab.SelectImageList = this.imageCollection1;
            this.treeListFormTab.Size = new System.Drawing.Size(744, 411);
            this.treeListFormTab.StateImageList = this.imageCollection1;
            this.treeListFormTab.TabIndex = 1;
            // 
            // frmUserItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(746, 481);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.tsUserItem);
            this.Name = "frmUserItem";
            this.Text = "User Item";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUserItem_FormClosed);
            this.Load += new System.EventHandler(this.frmUserItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabGeneralInfo.ResumeLayout(false);
            this.tabGeneralInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbScannerPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbTemplateFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbRepresentative.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbFolderPath.Properties)).EndInit();
            this.tabAccounts.ResumeLayout(false);
            this.tabAccounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountReceiptCashBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCashShortage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountPaymentCashBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCashSale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUserAccounts)).EndInit();
            this.panelUserAccounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcUserAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUserAccounts)).EndInit();
            this.tabUserAccess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.tabFollowupUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcFollowupUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFollowupUsers)).EndInit();
            this.tabItemGroup.ResumeLayout(false);
            this.tcStoresLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvStore)).EndInit();
            this.tabRealEstate.ResumeLayout(false);
            this.realEstateLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvRealEstate)).EndInit();
            this.tabFormTabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListFormTab)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripItm tsUserItem;
        private WinControls.WinTextBox tbUserName;
        private WinControls.WinTextBox tbPassword;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbNumber;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabGeneralInfo;
        private DevExpress.XtraTab.XtraTabPage tabAccounts;
        private WinControls.WinComboBox cbUserType;
        private DevExpress.XtraTab.XtraTabPage tabUserAccess;
        private DevExpress.XtraTreeList.TreeList treeListMenu;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private WinControls.WinTextBox tbMaxDiscount;
        private DevExpress.XtraTab.XtraTabPage tabFollowupUsers;
        private DevExpress.XtraGrid.GridControl gcFollowupUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFollowupUsers;
        private DevExpress.XtraEditors.SimpleButton btnDeleteFollowupUser;
        private DevExpress.XtraEditors.SimpleButton btnAddFollowupUser;
        private DevExpress.XtraTab.XtraTabPage tabItemGroup;
        private System.Windows.Forms.TabControl tcStoresLevel;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private DevExpress.XtraTreeList.TreeList tvStore;
        private WinControls.WinTextBox tbEmail;
        private WinControls.WinTextBox tbCellPhone;
        private DevExpress.XtraTab.XtraTabPage tabFormTabs;
        private DevExpress.XtraTreeList.TreeList treeListFormTab;
        private WinControls.WinCheckBox cbTemplateDirectPath;
        private DevExpress.XtraEditors.PanelControl panelUserAccounts;
        private DevExpress.XtraGrid.GridControl gcUserAccounts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUserAccounts;
        private WinControls.WinSimpleButton btnDelete;
        private WinControls.WinSimpleButton btnAddAccount;
        private WinControls.WinCheckBox cbPrintDesignLock;
        private WinControls.WinCheckBox cbTouchUIMode;
        private WinControls.WinCheckBox cbQuantityLock;
        private WinControls.WinCheckBox cbItemPriceLock;
        private DevExpress.XtraTab.XtraTabPage tabRealEstate;
        private System.Windows.Forms.TabControl realEstateLevel;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.TabPage tabPage16;
        private DevExpress.XtraTreeList.TreeList tvRealEstate;
        private WinControls.WinCheckBox cbReportDesignLock;
        private WinControls.WinCheckBox cbUnlockCustomerLimit;
        private WinControls.WinButtonEdit stbFolderPath;
        private WinControls.WinButtonEdit stbScannerPath;
        private WinControls.WinButtonEdit stbTemplateFilePath;
        private WinControls.WinButtonEdit stbRepresentative;
        private WinControls.WinButtonEdit stbBranch;
        private WinControls.WinButtonEdit stbCashSale;
        private WinControls.WinButtonEdit stbAccountPaymentCashBox;
        private WinControls.WinButtonEdit stbCashShortage;
        private WinControls.WinButtonEdit stbAccountReceiptCashBox;
    }
}
