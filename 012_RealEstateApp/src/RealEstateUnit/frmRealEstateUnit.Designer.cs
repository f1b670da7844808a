namespace RealEstateApp.RealEstateUnit
{
    partial class frmRealEstateUnit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRealEstateUnit));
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
            this.tsRealEstateUnit = new WinControls.WinToolStripItm(this.components);
            this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabGeneral = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.stbUnitType = new WinControls.WinButtonEdit();
            this.stbCostCenter = new WinControls.WinButtonEdit();
            this.stbParent = new WinControls.WinButtonEdit();
            this.stbClassification = new WinControls.WinButtonEdit();
            this.cbCreateCostCenter = new WinControls.WinCheckBox();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.tbPeopleAllowed = new WinControls.WinTextBox(this.components);
            this.tbElectricityMeterCode = new WinControls.WinTextBox(this.components);
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.cbStatus = new WinControls.WinComboBox();
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbWaterMeterCode = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tabLinks = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tabRentPrice = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gcRentPrice = new DevExpress.XtraGrid.GridControl();
            this.gvRentPrice = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabFeatures = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gcUnitFeatures = new DevExpress.XtraGrid.GridControl();
            this.gvUnitFeatures = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).BeginInit();
            this.tabPane1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbUnitType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCostCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbClassification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.tabRentPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRentPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRentPrice)).BeginInit();
            this.tabFeatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcUnitFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUnitFeatures)).BeginInit();
            this.SuspendLayout();
            // 
            // tsRealEstateUnit
            // 
            this.tsRealEstateUnit.Location = new System.Drawing.Point(0, 0);
            this.tsRealEstateUnit.Name = "tsRealEstateUnit";
            this.tsRealEstateUnit.Size = new System.Drawing.Size(768, 38);
            this.tsRealEstateUnit.TabIndex = 0;
            this.tsRealEstateUnit.tb_KeyDown = null;
            this.tsRealEstateUnit.Text = "winToolStripItm1";
            this.tsRealEstateUnit.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.winToolStripItm1_ItemClicked);
            // 
            // tabPane1
            // 
            this.tabPane1.Controls.Add(this.tabGeneral);
            this.tabPane1.Controls.Add(this.tabLinks);
            this.tabPane1.Controls.Add(this.tabRentPrice);
            this.tabPane1.Controls.Add(this.tabFeatures);
            this.tabPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPane1.Location = new System.Drawing.Point(0, 38);
            this.tabPane1.Name = "tabPane1";
            this.tabPane1.PageProperties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabPane1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabGeneral,
            this.tabLinks,
            this.tabRentPrice,
            this.tabFeatures});
            this.tabPane1.RegularSize = new System.Drawing.Size(768, 355);
            this.tabPane1.SelectedPage = this.tabGeneral;
            this.tabPane1.Size = new System.Drawing.Size(768, 355);
            this.tabPane1.TabIndex = 309;
            this.tabPane1.Text = "tabPane1";
            this.tabPane1.TransitionType = (DevExpress.Utils.Animation.Transitions)3;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Caption = "General";
            this.tabGeneral.Controls.Add(this.stbUnitType);
            this.tabGeneral.Controls.Add(this.stbCostCenter);
            this.tabGeneral.Controls.Add(this.stbParent);
            this.tabGeneral.Controls.Add(this.stbClassification);
            this.tabGeneral.Controls.Add(this.cbCreateCostCenter);
            this.tabGeneral.Controls.Add(this.pictureEdit1);
            this.tabGeneral.Controls.Add(this.tbPeopleAllowed);
            this.tabGeneral.Controls.Add(this.tbElectricityMeterCode);
            this.tabGeneral.Controls.Add(this.tbNote);
            this.tabGeneral.Controls.Add(this.cbStatus);
            this.tabGeneral.Controls.Add(this.tbCode);
            this.tabGeneral.Controls.Add(this.tbWaterMeterCode);
            this.tabGeneral.Controls.Add(this.tbEnglishName);
            this.tabGeneral.Controls.Add(this.tbLocalName);
            this.tabGeneral.Controls.Add(this.tbNumber);
            this.tabGeneral.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabGeneral.ImageOptions.Image")));
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(768, 312);
            // 
            // stbUnitType
            // 
            this.stbUnitType.Label = "Kind";
            this.stbUnitType.LabelArabic = "النوع";
            this.stbUnitType.Location = new System.Drawing.Point(83, 197);
            this.stbUnitType.Name = "stbUnitType";
            this.stbUnitType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)1, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)2)});
            this.stbUnitType.Size = new System.Drawing.Size(165, 20);
            this.stbUnitType.TabIndex = 364;
            this.stbUnitType.SelectClick += new System.EventHandler(this.stbUnitType_SelectClick);
            // 
            // stbCostCenter
            // 
            this.stbCostCenter.Label = "Cost Center";
            this.stbCostCenter.LabelArabic = "مركز الكلفة";
            this.stbCostCenter.Location = new System.Drawing.Point(83, 149);
            this.stbCostCenter.Name = "stbCostCenter";
            this.stbCostCenter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)1, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)2)});
            this.stbCostCenter.Size = new System.Drawing.Size(165, 20);
            this.stbCostCenter.TabIndex = 348;
            this.stbCostCenter.SelectClick += new System.EventHandler(this.stbCostCenter_SelectClick);
            // 
            // stbParent
            // 
            this.stbParent.Label = "Parent";
            this.stbParent.LabelArabic = "الاصل";
            this.stbParent.Location = new System.Drawing.Point(83, 66);
            this.stbParent.Name = "stbParent";
            this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)1, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)2)});
            this.stbParent.Size = new System.Drawing.Size(165, 20);
            this.stbParent.TabIndex = 347;
            this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
            // 
            // stbClassification
            // 
            this.stbClassification.Label = "Classification";
            this.stbClassification.LabelArabic = "التصنيف";
            this.stbClassification.Location = new System.Drawing.Point(83, 223);
            this.stbClassification.Name = "stbClassification";
            this.stbClassification.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)1, "", -1, true, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)2)});
            this.stbClassification.Size = new System.Drawing.Size(165, 20);
            this.stbClassification.TabIndex = 329;
            this.stbClassification.SelectClick += new System.EventHandler(this.stbClassification_SelectClick);
            // 
            // cbCreateCostCenter
            // 
            this.cbCreateCostCenter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbCreateCostCenter.AutoSize = true;
            this.cbCreateCostCenter.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbCreateCostCenter.IsLabelTop = false;
            this.cbCreateCostCenter.Label = "Create Cost Center";
            this.cbCreateCostCenter.LabelArabic = "إضافة مركز كلفة";
            this.cbCreateCostCenter.Location = new System.Drawing.Point(84, 174);
            this.cbCreateCostCenter.Name = "cbCreateCostCenter";
            this.cbCreateCostCenter.Size = new System.Drawing.Size(15, 14);
            this.cbCreateCostCenter.TabIndex = 311;
            this.cbCreateCostCenter.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbCreateCostCenter.UseVisualStyleBackColor = true;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit1.Location = new System.Drawing.Point(434, 150);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowScrollOnMouseWheel = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit1.Size = new System.Drawing.Size(165, 112);
            this.pictureEdit1.TabIndex = 300;
            this.pictureEdit1.ImageChanged += new System.EventHandler(this.pictureEdit1_ImageChanged);
            this.pictureEdit1.DoubleClick += new System.EventHandler(this.pictureEdit1_DoubleClick);
            // 
            // tbPeopleAllowed
            // 
            this.tbPeopleAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbPeopleAllowed.DecmailRound = 2;
            this.tbPeopleAllowed.DelayedTextChangedTimeout = 0;
            this.tbPeopleAllowed.IsDecmailRound = false;
            this.tbPeopleAllowed.Label = "People Allowed";
            this.tbPeopleAllowed.LabelArabic = "عدد الاشخاص";
            this.tbPeopleAllowed.Location = new System.Drawing.Point(83, 96);
            this.tbPeopleAllowed.Name = "tbPeopleAllowed";
            this.tbPeopleAllowed.Size = new System.Drawing.Size(165, 20);
            this.tbPeopleAllowed.TabIndex = 269;
            // 
            // tbElectricityMeterCode
            // 
            this.tbElectricityMeterCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbElectricityMeterCode.DecmailRound = 2;
            this.tbElectricityMeterCode.DelayedTextChangedTimeout = 0;
            this.tbElectricityMeterCode.IsDecmailRound = false;
            this.tbElectricityMeterCode.Label = "Elec.Meter Code";
            this.tbElectricityMeterCode.LabelArabic = "رقم عداد الكهرباء";
            this.tbElectricityMeterCode.Location = new System.Drawing.Point(434, 123);
            this.tbElectricityMeterCode.Name = "tbElectricityMeterCode";
            this.tbElectricityMeterCode.Size = new System.Drawing.Size(165, 20);
            this.tbElectricityMeterCode.TabIndex = 269;
            // 
            // tbNote
            // 
            this.tbNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(83, 123);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(165, 20);
            this.tbNote.TabIndex = 269;
            // 
            // cbStatus
            // 
            this.cbStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbStatus.ChekForItemExists = false;
            this.cbStatus.DisplayMember = "DisplayMember";
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.ItemsDataSource = null;
            this.cbStatus.Label = "Status";
            this.cbStatus.LabelArabic = "الحالة";
            this.cbStatus.Location = new System.Drawing.Point(434, 66);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.ShowUnselectedItem = false;
            this.cbStatus.Size = new System.Drawing.Size(165, 21);
            this.cbStatus.TabIndex = 292;
            this.cbStatus.ValueMember = "ValueMember";
            // 
            // tbCode
            // 
            this.tbCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(83, 11);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 268;
            // 
            // tbWaterMeterCode
            // 
            this.tbWaterMeterCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tbWaterMeterCode.DecmailRound = 2;
            this.tbWaterMeterCode.DelayedTextChangedTimeout = 0;
            this.tbWaterMeterCode.IsDecmailRound = false;
            this.tbWaterMeterCode.Label = "Water Meter Code";
            this.tbWaterMeterCode.LabelArabic = "رقم عداد المياه";
            this.tbWaterMeterCode.Location = new System.Drawing.Point(434, 96);
            this.tbWaterMeterCode.Name = "tbWaterMeterCode";
            this.tbWaterMeterCode.Size = new System.Drawing.Size(165, 20);
            this.tbWaterMeterCode.TabIndex = 276;
            this.tbWaterMeterCode.Leave += new System.EventHandler(this.tbEnglishName_Leave);
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "Eng. Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(434, 40);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 276;
            this.tbEnglishName.Leave += new System.EventHandler(this.tbEnglishName_Leave);
            // 
            // tbLocalName
            // 
            this.tbLocalName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(83, 40);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 275;
            this.tbLocalName.Leave += new System.EventHandler(this.tbLocalName_Leave);
            // 
            // tbNumber
            // 
            this.tbNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(434, 11);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.ReadOnly = true;
            this.tbNumber.Size = new System.Drawing.Size(165, 20);
            this.tbNumber.TabIndex = 267;
            // 
            // tabLinks
            // 
            this.tabLinks.Caption = "Attachments";
            this.tabLinks.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabLinks.ImageOptions.Image")));
            this.tabLinks.Name = "tabLinks";
            this.tabLinks.Size = new System.Drawing.Size(768, 312);
            // 
            // tabRentPrice
            // 
            this.tabRentPrice.Caption = "Rent Price";
            this.tabRentPrice.Controls.Add(this.gcRentPrice);
            this.tabRentPrice.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabRentPrice.ImageOptions.Image")));
            this.tabRentPrice.Name = "tabRentPrice";
            this.tabRentPrice.Size = new System.Drawing.Size(768, 312);
            // 
            // gcRentPrice
            // 
            this.gcRentPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRentPrice.Location = new System.Drawing.Point(0, 0);
            this.gcRentPrice.MainView = this.gvRentPrice;
            this.gcRentPrice.Name = "gcRentPrice";
            this.gcRentPrice.Size = new System.Drawing.Size(768, 312);
            this.gcRentPrice.TabIndex = 0;
            this.gcRentPrice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRentPrice});
            // 
            // gvRentPrice
            // 
            this.gvRentPrice.GridControl = this.gcRentPrice;
            this.gvRentPrice.Name = "gvRentPrice";
            this.gvRentPrice.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvRentPrice_CustomDrawCell);
            // 
            // tabFeatures
            // 
            this.tabFeatures.Caption = "Features";
            this.tabFeatures.Controls.Add(this.gcUnitFeatures);
            this.tabFeatures.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabFeatures.ImageOptions.SvgImage")));
            this.tabFeatures.Name = "tabFeatures";
            this.tabFeatures.Size = new System.Drawing.Size(768, 312);
            // 
            // gcUnitFeatures
            // 
            this.gcUnitFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcUnitFeatures.Location = new System.Drawing.Point(0, 0);
            this.gcUnitFeatures.MainView = this.gvUnitFeatures;
            this.gcUnitFeatures.Name = "gcUnitFeatures";
            this.gcUnitFeatures.Size = new System.Drawing.Size(768, 312);
            this.gcUnitFeatures.TabIndex = 0;
            this.gcUnitFeatures.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUnitFeatures});
            // 
            // gvUnitFeatures
            // 
            this.gvUnitFeatures.GridControl = this.gcUnitFeatures;
            this.gvUnitFeatures.Name = "gvUnitFeatures";
            // 
            // frmRealEstateUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 393);
            this.Controls.Add(this.tabPane1);
            this.Controls.Add(this.tsRealEstateUnit);
            this.Name = "frmRealEstateUnit";
            this.Text = "frmRealEstateUnit";
            this.Load += new System.EventHandler(this.frmRealEstateUnit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).EndInit();
            this.tabPane1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbUnitType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCostCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbClassification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.tabRentPrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRentPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRentPrice)).EndInit();
            this.tabFeatures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcUnitFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUnitFeatures)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripItm tsRealEstateUnit;
        private DevExpress.XtraBars.Navigation.TabPane tabPane1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabGeneral;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinComboBox cbStatus;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbNumber;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabLinks;
        private WinControls.WinTextBox tbPeopleAllowed;
        private WinControls.WinCheckBox cbCreateCostCenter;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabRentPrice;
        private DevExpress.XtraGrid.GridControl gcRentPrice;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRentPrice;
        private WinControls.WinTextBox tbElectricityMeterCode;
        private WinControls.WinTextBox tbWaterMeterCode;
        private WinControls.WinButtonEdit stbClassification;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabFeatures;
        private DevExpress.XtraGrid.GridControl gcUnitFeatures;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUnitFeatures;
        private WinControls.WinButtonEdit stbParent;
        private WinControls.WinButtonEdit stbCostCenter;
        private WinControls.WinButtonEdit stbUnitType;
    }
}
