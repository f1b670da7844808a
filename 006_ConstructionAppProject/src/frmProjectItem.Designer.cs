namespace ConstructionApp.Project
{
    partial class frmProjectItem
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectItem));
            this.tsProjectItem = new WinControls.WinToolStripItm(this.components);
            this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabGeneral = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.stbParent = new WinControls.WinLookUpEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.tbStreetName = new WinControls.WinTextBox(this.components);
            this.tbEstateNumber = new WinControls.WinTextBox(this.components);
            this.tbPlotNumber = new WinControls.WinTextBox(this.components);
            this.tbSector = new WinControls.WinTextBox(this.components);
            this.tbZone = new WinControls.WinTextBox(this.components);
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.cbKind = new WinControls.WinComboBox();
            this.cbType = new WinControls.WinComboBox();
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tabAccounts = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tabPayments = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tabLinks = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tabLandlordInfo = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tbLandlord = new WinControls.WinTextBox(this.components);
            this.tbWorkAdrees = new WinControls.WinTextBox(this.components);
            this.tbWebSite = new WinControls.WinTextBox(this.components);
            this.tbFax = new WinControls.WinTextBox(this.components);
            this.tbEmail = new WinControls.WinTextBox(this.components);
            this.tbLandPhone = new WinControls.WinTextBox(this.components);
            this.tbHomeAdrees = new WinControls.WinTextBox(this.components);
            this.tbPostCode = new WinControls.WinTextBox(this.components);
            this.tbCellPhone = new WinControls.WinTextBox(this.components);
            this.stbCostCenterMain = new WinControls.WinButtonEdit();
            this.winButtonEdit1 = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).BeginInit();
            this.tabPane1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.tabLandlordInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbCostCenterMain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winButtonEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsProjectItem
            // 
            this.tsProjectItem.Location = new System.Drawing.Point(0, 0);
            this.tsProjectItem.Name = "tsProjectItem";
            this.tsProjectItem.Size = new System.Drawing.Size(744, 38);
            this.tsProjectItem.TabIndex = 0;
            this.tsProjectItem.tb_KeyDown = null;
            this.tsProjectItem.Text = "winToolStripItm1";
            this.tsProjectItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsProjectItem_ItemClicked);
            // 
            // tabPane1
            // 
            this.tabPane1.Controls.Add(this.tabGeneral);
            this.tabPane1.Controls.Add(this.tabAccounts);
            this.tabPane1.Controls.Add(this.tabPayments);
            this.tabPane1.Controls.Add(this.tabLinks);
            this.tabPane1.Controls.Add(this.tabLandlordInfo);
            this.tabPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPane1.Location = new System.Drawing.Point(0, 38);
            this.tabPane1.Name = "tabPane1";
            this.tabPane1.PageProperties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabPane1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabGeneral,
            this.tabLandlordInfo,
            this.tabAccounts,
            this.tabPayments,
            this.tabLinks});
            this.tabPane1.RegularSize = new System.Drawing.Size(744, 377);
            this.tabPane1.SelectedPage = this.tabGeneral;
            this.tabPane1.Size = new System.Drawing.Size(744, 377);
            this.tabPane1.TabIndex = 1;
            this.tabPane1.Text = "tabPane1";
            // 
            // tabGeneral
            // 
            this.tabGeneral.Caption = "General";
            this.tabGeneral.Controls.Add(this.stbCostCenterMain);
            this.tabGeneral.Controls.Add(this.stbParent);
            this.tabGeneral.Controls.Add(this.pictureEdit1);
            this.tabGeneral.Controls.Add(this.tbStreetName);
            this.tabGeneral.Controls.Add(this.tbEstateNumber);
            this.tabGeneral.Controls.Add(this.tbPlotNumber);
            this.tabGeneral.Controls.Add(this.tbSector);
            this.tabGeneral.Controls.Add(this.tbZone);
            this.tabGeneral.Controls.Add(this.tbNote);
            this.tabGeneral.Controls.Add(this.cbKind);
            this.tabGeneral.Controls.Add(this.cbType);
            this.tabGeneral.Controls.Add(this.tbCode);
            this.tabGeneral.Controls.Add(this.tbEnglishName);
            this.tabGeneral.Controls.Add(this.tbLocalName);
            this.tabGeneral.Controls.Add(this.tbNumber);
            this.tabGeneral.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabGeneral.ImageOptions.Image")));
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(744, 344);
            // 
            // stbParent
            // 
            this.stbParent.IsFinancialYear = false;
            this.stbParent.IsTaxPeriod = false;
            this.stbParent.Label = "Parent";
            this.stbParent.LabelArabic = "الاصل";
            this.stbParent.Location = new System.Drawing.Point(97, 67);
            this.stbParent.Name = "stbParent";
            this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.stbParent.ShowUnselectedItem = false;
            this.stbParent.Size = new System.Drawing.Size(165, 20);
            this.stbParent.TabIndex = 344;
            this.stbParent.BeforePopup += new System.EventHandler(this.stbParent1_BeforePopup);
            this.stbParent.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.stbParent1_ButtonPressed);
            this.stbParent.EditValueChanged += new System.EventHandler(this.stbParent1_EditValueChanged);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit1.Location = new System.Drawing.Point(464, 148);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowScrollOnMouseWheel = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit1.Size = new System.Drawing.Size(165, 112);
            this.pictureEdit1.TabIndex = 327;
            this.pictureEdit1.ImageChanged += new System.EventHandler(this.pictureEdit1_ImageChanged);
            this.pictureEdit1.DoubleClick += new System.EventHandler(this.pictureEdit1_DoubleClick);
            // 
            // tbStreetName
            // 
            this.tbStreetName.DecmailRound = 2;
            this.tbStreetName.DelayedTextChangedTimeout = 0;
            this.tbStreetName.IsDecmailRound = false;
            this.tbStreetName.Label = "Street";
            this.tbStreetName.LabelArabic = "الشارع";
            this.tbStreetName.Location = new System.Drawing.Point(97, 150);
            this.tbStreetName.Name = "tbStreetName";
            this.tbStreetName.Size = new System.Drawing.Size(165, 20);
            this.tbStreetName.TabIndex = 315;
            // 
            // tbEstateNumber
            // 
            this.tbEstateNumber.DecmailRound = 2;
            this.tbEstateNumber.DelayedTextChangedTimeout = 0;
            this.tbEstateNumber.IsDecmailRound = false;
            this.tbEstateNumber.Label = "Property No";
            this.tbEstateNumber.LabelArabic = "رقم العقار";
            this.tbEstateNumber.Location = new System.Drawing.Point(97, 199);
            this.tbEstateNumber.Name = "tbEstateNumber";
            this.tbEstateNumber.Size = new System.Drawing.Size(165, 20);
            this.tbEstateNumber.TabIndex = 316;
            // 
            // tbPlotNumber
            // 
            this.tbPlotNumber.DecmailRound = 2;
            this.tbPlotNumber.DelayedTextChangedTimeout = 0;
            this.tbPlotNumber.IsDecmailRound = false;
            this.tbPlotNumber.Label = "Plot Number";
            this.tbPlotNumber.LabelArabic = "رقم القطعة";
            this.tbPlotNumber.Location = new System.Drawing.Point(97, 174);
            this.tbPlotNumber.Name = "tbPlotNumber";
            this.tbPlotNumber.Size = new System.Drawing.Size(165, 20);
            this.tbPlotNumber.TabIndex = 317;
            // 
            // tbSector
            // 
            this.tbSector.DecmailRound = 2;
            this.tbSector.DelayedTextChangedTimeout = 0;
            this.tbSector.IsDecmailRound = false;
            this.tbSector.Label = "Sector";
            this.tbSector.LabelArabic = "الحوض";
            this.tbSector.Location = new System.Drawing.Point(97, 122);
            this.tbSector.Name = "tbSector";
            this.tbSector.Size = new System.Drawing.Size(165, 20);
            this.tbSector.TabIndex = 318;
            // 
            // tbZone
            // 
            this.tbZone.DecmailRound = 2;
            this.tbZone.DelayedTextChangedTimeout = 0;
            this.tbZone.IsDecmailRound = false;
            this.tbZone.Label = "Zone";
            this.tbZone.LabelArabic = "المنطقة";
            this.tbZone.Location = new System.Drawing.Point(97, 96);
            this.tbZone.Name = "tbZone";
            this.tbZone.Size = new System.Drawing.Size(165, 20);
            this.tbZone.TabIndex = 319;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(97, 224);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(165, 20);
            this.tbNote.TabIndex = 320;
            // 
            // cbKind
            // 
            this.cbKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbKind.ChekForItemExists = false;
            this.cbKind.DisplayMember = "DisplayMember";
            this.cbKind.FormattingEnabled = true;
            this.cbKind.ItemsDataSource = null;
            this.cbKind.Label = "Kind";
            this.cbKind.LabelArabic = "الصنف";
            this.cbKind.Location = new System.Drawing.Point(464, 96);
            this.cbKind.Name = "cbKind";
            this.cbKind.ShowUnselectedItem = false;
            this.cbKind.Size = new System.Drawing.Size(165, 21);
            this.cbKind.TabIndex = 325;
            this.cbKind.ValueMember = "ValueMember";
            // 
            // cbType
            // 
            this.cbType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbType.ChekForItemExists = false;
            this.cbType.DisplayMember = "DisplayMember";
            this.cbType.FormattingEnabled = true;
            this.cbType.ItemsDataSource = null;
            this.cbType.Label = "Type";
            this.cbType.LabelArabic = "النوع";
            this.cbType.Location = new System.Drawing.Point(464, 67);
            this.cbType.Name = "cbType";
            this.cbType.ShowUnselectedItem = false;
            this.cbType.Size = new System.Drawing.Size(165, 21);
            this.cbType.TabIndex = 326;
            this.cbType.ValueMember = "ValueMember";
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(97, 9);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 314;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "Eng. Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(464, 38);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 322;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(97, 38);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 321;
            // 
            // tbNumber
            // 
            this.tbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(464, 9);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.ReadOnly = true;
            this.tbNumber.Size = new System.Drawing.Size(165, 20);
            this.tbNumber.TabIndex = 313;
            // 
            // tabAccounts
            // 
            this.tabAccounts.Caption = "Accounts";
            this.tabAccounts.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabAccounts.ImageOptions.Image")));
            this.tabAccounts.Name = "tabAccounts";
            this.tabAccounts.Size = new System.Drawing.Size(744, 344);
            // 
            // tabPayments
            // 
            this.tabPayments.Caption = "Payments";
            this.tabPayments.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPayments.ImageOptions.Image")));
            this.tabPayments.Name = "tabPayments";
            this.tabPayments.Size = new System.Drawing.Size(744, 344);
            // 
            // tabLinks
            // 
            this.tabLinks.Caption = "Attachments";
            this.tabLinks.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabLinks.ImageOptions.Image")));
            this.tabLinks.Name = "tabLinks";
            this.tabLinks.Size = new System.Drawing.Size(744, 344);
            // 
            // tabLandlordInfo
            // 
            this.tabLandlordInfo.Caption = "Landlord";
            this.tabLandlordInfo.Controls.Add(this.winButtonEdit1);
            this.tabLandlordInfo.Controls.Add(this.tbLandlord);
            this.tabLandlordInfo.Controls.Add(this.tbWorkAdrees);
            this.tabLandlordInfo.Controls.Add(this.tbWebSite);
            this.tabLandlordInfo.Controls.Add(this.tbFax);
            this.tabLandlordInfo.Controls.Add(this.tbEmail);
            this.tabLandlordInfo.Controls.Add(this.tbLandPhone);
            this.tabLandlordInfo.Controls.Add(this.tbHomeAdrees);
            this.tabLandlordInfo.Controls.Add(this.tbPostCode);
            this.tabLandlordInfo.Controls.Add(this.tbCellPhone);
            this.tabLandlordInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabLandlordInfo.ImageOptions.Image")));
            this.tabLandlordInfo.Name = "tabLandlordInfo";
            this.tabLandlordInfo.Size = new System.Drawing.Size(744, 344);
            // 
            // tbLandlord
            // 
            this.tbLandlord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLandlord.DecmailRound = 2;
            this.tbLandlord.DelayedTextChangedTimeout = 0;
            this.tbLandlord.IsDecmailRound = false;
            this.tbLandlord.Label = "Landlord";
            this.tbLandlord.LabelArabic = "المالك";
            this.tbLandlord.Location = new System.Drawing.Point(125, 10);
            this.tbLandlord.Name = "tbLandlord";
            this.tbLandlord.Size = new System.Drawing.Size(165, 20);
            this.tbLandlord.TabIndex = 340;
            // 
            // tbWorkAdrees
            // 
            this.tbWorkAdrees.DecmailRound = 2;
            this.tbWorkAdrees.DelayedTextChangedTimeout = 0;
            this.tbWorkAdrees.IsDecmailRound = false;
            this.tbWorkAdrees.Label = "Work Adrees";
            this.tbWorkAdrees.LabelArabic = "عنوان العمل";
            this.tbWorkAdrees.Location = new System.Drawing.Point(125, 114);
            this.tbWorkAdrees.Name = "tbWorkAdrees";
            this.tbWorkAdrees.Size = new System.Drawing.Size(165, 20);
            this.tbWorkAdrees.TabIndex = 338;
            // 
            // tbWebSite
            // 
            this.tbWebSite.DecmailRound = 2;
            this.tbWebSite.DelayedTextChangedTimeout = 0;
            this.tbWebSite.IsDecmailRound = false;
            this.tbWebSite.Label = "WebSite";
            this.tbWebSite.LabelArabic = "الموقع الالكتروني";
            this.tbWebSite.Location = new System.Drawing.Point(125, 88);
            this.tbWebSite.Name = "tbWebSite";
            this.tbWebSite.Size = new System.Drawing.Size(165, 20);
            this.tbWebSite.TabIndex = 336;
            // 
            // tbFax
            // 
            this.tbFax.DecmailRound = 2;
            this.tbFax.DelayedTextChangedTimeout = 0;
            this.tbFax.IsDecmailRound = false;
            this.tbFax.Label = "Fax";
            this.tbFax.LabelArabic = "فاكس";
            this.tbFax.Location = new System.Drawing.Point(125, 62);
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new System.Drawing.Size(165, 20);
            this.tbFax.TabIndex = 334;
            // 
            // tbEmail
            // 
            this.tbEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEmail.DecmailRound = 2;
            this.tbEmail.DelayedTextChangedTimeout = 0;
            this.tbEmail.IsDecmailRound = false;
            this.tbEmail.Label = "Email";
            this.tbEmail.LabelArabic = "البريد الالكتروني";
            this.tbEmail.Location = new System.Drawing.Point(437, 62);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(165, 20);
            this.tbEmail.TabIndex = 335;
            // 
            // tbLandPhone
            // 
            this.tbLandPhone.DecmailRound = 2;
            this.tbLandPhone.DelayedTextChangedTimeout = 0;
            this.tbLandPhone.IsDecmailRound = false;
            this.tbLandPhone.Label = "Land Phone";
            this.tbLandPhone.LabelArabic = "الهاتف الارضي";
            this.tbLandPhone.Location = new System.Drawing.Point(125, 36);
            this.tbLandPhone.Name = "tbLandPhone";
            this.tbLandPhone.Size = new System.Drawing.Size(165, 20);
            this.tbLandPhone.TabIndex = 332;
            // 
            // tbHomeAdrees
            // 
            this.tbHomeAdrees.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbHomeAdrees.DecmailRound = 2;
            this.tbHomeAdrees.DelayedTextChangedTimeout = 0;
            this.tbHomeAdrees.IsDecmailRound = false;
            this.tbHomeAdrees.Label = "Home Adrees";
            this.tbHomeAdrees.LabelArabic = "عنوان البيت";
            this.tbHomeAdrees.Location = new System.Drawing.Point(437, 88);
            this.tbHomeAdrees.Name = "tbHomeAdrees";
            this.tbHomeAdrees.Size = new System.Drawing.Size(165, 20);
            this.tbHomeAdrees.TabIndex = 337;
            // 
            // tbPostCode
            // 
            this.tbPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPostCode.DecmailRound = 2;
            this.tbPostCode.DelayedTextChangedTimeout = 0;
            this.tbPostCode.IsDecmailRound = false;
            this.tbPostCode.Label = "Post Code";
            this.tbPostCode.LabelArabic = "الرقم البريدي";
            this.tbPostCode.Location = new System.Drawing.Point(437, 114);
            this.tbPostCode.Name = "tbPostCode";
            this.tbPostCode.Size = new System.Drawing.Size(165, 20);
            this.tbPostCode.TabIndex = 339;
            // 
            // tbCellPhone
            // 
            this.tbCellPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCellPhone.DecmailRound = 2;
            this.tbCellPhone.DelayedTextChangedTimeout = 0;
            this.tbCellPhone.IsDecmailRound = false;
            this.tbCellPhone.Label = "Cell Phone";
            this.tbCellPhone.LabelArabic = "المحمول";
            this.tbCellPhone.Location = new System.Drawing.Point(437, 36);
            this.tbCellPhone.Name = "tbCellPhone";
            this.tbCellPhone.Size = new System.Drawing.Size(165, 20);
            this.tbCellPhone.TabIndex = 333;
            // 
            // stbCostCenterMain
            // 
            this.stbCostCenterMain.Label = "Cost Center Main";
            this.stbCostCenterMain.LabelArabic = "مركز الكلفة";
            this.stbCostCenterMain.Location = new System.Drawing.Point(464, 122);
            this.stbCostCenterMain.Name = "stbCostCenterMain";
            this.stbCostCenterMain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbCostCenterMain.Size = new System.Drawing.Size(165, 20);
            this.stbCostCenterMain.TabIndex = 360;
            this.stbCostCenterMain.SelectClick += new System.EventHandler(this.stbCostCenterMain_SelectClick);
            // 
            // winButtonEdit1
            // 
            this.winButtonEdit1.Label = "Nationality";
            this.winButtonEdit1.LabelArabic = "الجنسية";
            this.winButtonEdit1.Location = new System.Drawing.Point(437, 10);
            this.winButtonEdit1.Name = "winButtonEdit1";
            this.winButtonEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.winButtonEdit1.Size = new System.Drawing.Size(165, 20);
            this.winButtonEdit1.TabIndex = 353;
            // 
            // frmProjectItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 415);
            this.Controls.Add(this.tabPane1);
            this.Controls.Add(this.tsProjectItem);
            this.Name = "frmProjectItem";
            this.Text = "Project";
            this.Load += new System.EventHandler(this.frmProjectItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).EndInit();
            this.tabPane1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.tabLandlordInfo.ResumeLayout(false);
            this.tabLandlordInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbCostCenterMain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winButtonEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinToolStripItm tsProjectItem;
        private DevExpress.XtraBars.Navigation.TabPane tabPane1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabGeneral;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabAccounts;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private WinControls.WinTextBox tbStreetName;
        private WinControls.WinTextBox tbEstateNumber;
        private WinControls.WinTextBox tbPlotNumber;
        private WinControls.WinTextBox tbSector;
        private WinControls.WinTextBox tbZone;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinComboBox cbKind;
        private WinControls.WinComboBox cbType;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbNumber;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabLinks;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabPayments;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabLandlordInfo;
        private WinControls.WinTextBox tbLandlord;
        private WinControls.WinTextBox tbWorkAdrees;
        private WinControls.WinTextBox tbWebSite;
        private WinControls.WinTextBox tbFax;
        private WinControls.WinTextBox tbEmail;
        private WinControls.WinTextBox tbLandPhone;
        private WinControls.WinTextBox tbHomeAdrees;
        private WinControls.WinTextBox tbPostCode;
        private WinControls.WinTextBox tbCellPhone;
        private WinControls.WinLookUpEdit stbParent;
        private WinControls.WinButtonEdit stbCostCenterMain;
        private WinControls.WinButtonEdit winButtonEdit1;
    }
}
