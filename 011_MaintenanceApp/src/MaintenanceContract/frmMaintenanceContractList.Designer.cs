namespace MaintenanceApp.MaintenanceContract
{
    partial class frmMaintenanceContractList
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
            this.tsMaintenanceContractList = new WinControls.WinToolStripIndex(this.components);
            this.gcMaintenanceContractList = new DevExpress.XtraGrid.GridControl();
            this.gvMaintenanceContractList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.stbProperty = new WinControls.WinButtonEdit();
            this.stbMaintenanceModel = new WinControls.WinButtonEdit();
            this.stbMaintenanceElement = new WinControls.WinButtonEdit();
            this.stbRepresentative = new WinControls.WinButtonEdit();
            this.stbMaintenanceCompany = new WinControls.WinButtonEdit();
            this.stbInsuranceCompany = new WinControls.WinButtonEdit();
            this.stbRealEstateUnit = new WinControls.WinButtonEdit();
            this.stbCustomer = new WinControls.WinButtonEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbToCode = new WinControls.WinTextBox(this.components);
            this.tbFromCode = new WinControls.WinTextBox(this.components);
            this.cbKind = new WinControls.WinComboBox();
            this.cbDateSearch = new WinControls.WinComboBox();
            this.cbStatus = new WinControls.WinComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gcMaintenanceContractList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaintenanceContractList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbProperty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceElement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbRepresentative.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbInsuranceCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbRealEstateUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMaintenanceContractList
            // 
            this.tsMaintenanceContractList.Location = new System.Drawing.Point(0, 0);
            this.tsMaintenanceContractList.Name = "tsMaintenanceContractList";
            this.tsMaintenanceContractList.Size = new System.Drawing.Size(886, 38);
            this.tsMaintenanceContractList.TabIndex = 10;
            this.tsMaintenanceContractList.Text = "winToolStripIndex1";
            this.tsMaintenanceContractList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMaintenanceContractList_ItemClicked);
            // 
            // gcMaintenanceContractList
            // 
            this.gcMaintenanceContractList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcMaintenanceContractList.Location = new System.Drawing.Point(226, 38);
            this.gcMaintenanceContractList.MainView = this.gvMaintenanceContractList;
            this.gcMaintenanceContractList.Name = "gcMaintenanceContractList";
            this.gcMaintenanceContractList.Size = new System.Drawing.Size(648, 585);
            this.gcMaintenanceContractList.TabIndex = 13;
            this.gcMaintenanceContractList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaintenanceContractList});
            // 
            // gvMaintenanceContractList
            // 
            this.gvMaintenanceContractList.GridControl = this.gcMaintenanceContractList;
            this.gvMaintenanceContractList.Name = "gvMaintenanceContractList";
            this.gvMaintenanceContractList.DoubleClick += new System.EventHandler(this.gvMaintenanceContractList_DoubleClick);
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(0, 38);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 226;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(226, 588);
            this.navBarControl.TabIndex = 12;
            this.navBarControl.Text = "navBarControl1";
            this.navBarControl.SizeChanged += new System.EventHandler(this.navBarControl_SizeChanged);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 503;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.stbProperty);
            this.navBarGroupControlContainer1.Controls.Add(this.stbMaintenanceModel);
            this.navBarGroupControlContainer1.Controls.Add(this.stbMaintenanceElement);
            this.navBarGroupControlContainer1.Controls.Add(this.stbRepresentative);
            this.navBarGroupControlContainer1.Controls.Add(this.stbMaintenanceCompany);
            this.navBarGroupControlContainer1.Controls.Add(this.stbInsuranceCompany);
            this.navBarGroupControlContainer1.Controls.Add(this.stbRealEstateUnit);
            this.navBarGroupControlContainer1.Controls.Add(this.stbCustomer);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.tbNote);
            this.navBarGroupControlContainer1.Controls.Add(this.tbToCode);
            this.navBarGroupControlContainer1.Controls.Add(this.tbFromCode);
            this.navBarGroupControlContainer1.Controls.Add(this.cbKind);
            this.navBarGroupControlContainer1.Controls.Add(this.cbDateSearch);
            this.navBarGroupControlContainer1.Controls.Add(this.cbStatus);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(226, 503);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // stbProperty
            // 
            this.stbProperty.Label = "Property";
            this.stbProperty.LabelArabic = "الخاصية";
            this.stbProperty.Location = new System.Drawing.Point(75, 388);
            this.stbProperty.Name = "stbProperty";
            this.stbProperty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbProperty.Size = new System.Drawing.Size(122, 20);
            this.stbProperty.TabIndex = 2291;
            this.stbProperty.SelectClick += new System.EventHandler(this.stbProperty_SelectClick);
            // 
            // stbMaintenanceModel
            // 
            this.stbMaintenanceModel.Label = "Maintenance Model";
            this.stbMaintenanceModel.LabelArabic = "نموذج الصيانة";
            this.stbMaintenanceModel.Location = new System.Drawing.Point(75, 361);
            this.stbMaintenanceModel.Name = "stbMaintenanceModel";
            this.stbMaintenanceModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbMaintenanceModel.Size = new System.Drawing.Size(122, 20);
            this.stbMaintenanceModel.TabIndex = 2289;
            this.stbMaintenanceModel.SelectClick += new System.EventHandler(this.stbMaintenanceModel_SelectClick);
            // 
            // stbMaintenanceElement
            // 
            this.stbMaintenanceElement.Label = "Maintenance  Element";
            this.stbMaintenanceElement.LabelArabic = "عنصر الصيانة";
            this.stbMaintenanceElement.Location = new System.Drawing.Point(75, 334);
            this.stbMaintenanceElement.Name = "stbMaintenanceElement";
            this.stbMaintenanceElement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbMaintenanceElement.Size = new System.Drawing.Size(122, 20);
            this.stbMaintenanceElement.TabIndex = 2287;
            this.stbMaintenanceElement.SelectClick += new System.EventHandler(this.stbMaintenanceElement_SelectClick);
            // 
            // stbRepresentative
            // 
            this.stbRepresentative.Label = "Rep";
            this.stbRepresentative.LabelArabic = "مندوب";
            this.stbRepresentative.Location = new System.Drawing.Point(75, 307);
            this.stbRepresentative.Name = "stbRepresentative";
            this.stbRepresentative.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbRepresentative.Size = new System.Drawing.Size(122, 20);
            this.stbRepresentative.TabIndex = 2286;
            this.stbRepresentative.SelectClick += new System.EventHandler(this.stbRepresentative_SelectClick);
            // 
            // stbMaintenanceCompany
            // 
            this.stbMaintenanceCompany.Label = "Maintenance  Co.";
            this.stbMaintenanceCompany.LabelArabic = "شركة الصيانة";
            this.stbMaintenanceCompany.Location = new System.Drawing.Point(75, 280);
            this.stbMaintenanceCompany.Name = "stbMaintenanceCompany";
            this.stbMaintenanceCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbMaintenanceCompany.Size = new System.Drawing.Size(122, 20);
            this.stbMaintenanceCompany.TabIndex = 2284;
            this.stbMaintenanceCompany.SelectClick += new System.EventHandler(this.stbMaintenanceCompany_SelectClick);
            // 
            // stbInsuranceCompany
            // 
            this.stbInsuranceCompany.Label = "Insurance  Co.";
            this.stbInsuranceCompany.LabelArabic = "شركة التأمين";
            this.stbInsuranceCompany.Location = new System.Drawing.Point(75, 253);
            this.stbInsuranceCompany.Name = "stbInsuranceCompany";
            this.stbInsuranceCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbInsuranceCompany.Size = new System.Drawing.Size(122, 20);
            this.stbInsuranceCompany.TabIndex = 2282;
            this.stbInsuranceCompany.SelectClick += new System.EventHandler(this.stbInsuranceCompany_SelectClick);
            // 
            // stbRealEstateUnit
            // 
            this.stbRealEstateUnit.Label = "Unit";
            this.stbRealEstateUnit.LabelArabic = "الوحدة السكنية";
            this.stbRealEstateUnit.Location = new System.Drawing.Point(75, 226);
            this.stbRealEstateUnit.Name = "stbRealEstateUnit";
            this.stbRealEstateUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbRealEstateUnit.Size = new System.Drawing.Size(122, 20);
            this.stbRealEstateUnit.TabIndex = 2281;
            this.stbRealEstateUnit.SelectClick += new System.EventHandler(this.stbRealEstateUnit_SelectClick);
            // 
            // stbCustomer
            // 
            this.stbCustomer.Label = "Customer";
            this.stbCustomer.LabelArabic = "الزبون";
            this.stbCustomer.Location = new System.Drawing.Point(75, 199);
            this.stbCustomer.Name = "stbCustomer";
            this.stbCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbCustomer.Size = new System.Drawing.Size(122, 20);
            this.stbCustomer.TabIndex = 2257;
            this.stbCustomer.SelectClick += new System.EventHandler(this.stbCustomer_SelectClick);
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtFrom.EditValue = new System.DateTime(2024, 6, 27, 15, 1, 23, 270);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(75, 35);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(122, 20);
            this.dtFrom.TabIndex = 2232;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtToDate.EditValue = new System.DateTime(2024, 6, 27, 15, 1, 23, 279);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(75, 62);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(122, 20);
            this.dtToDate.TabIndex = 2231;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(75, 415);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(122, 20);
            this.tbNote.TabIndex = 2170;
            // 
            // tbToCode
            // 
            this.tbToCode.DecmailRound = 2;
            this.tbToCode.DelayedTextChangedTimeout = 0;
            this.tbToCode.IsDecmailRound = false;
            this.tbToCode.Label = "To Code";
            this.tbToCode.LabelArabic = "الى رقم";
            this.tbToCode.Location = new System.Drawing.Point(75, 172);
            this.tbToCode.Name = "tbToCode";
            this.tbToCode.Size = new System.Drawing.Size(122, 20);
            this.tbToCode.TabIndex = 1826;
            // 
            // tbFromCode
            // 
            this.tbFromCode.DecmailRound = 2;
            this.tbFromCode.DelayedTextChangedTimeout = 0;
            this.tbFromCode.IsDecmailRound = false;
            this.tbFromCode.Label = "From Code";
            this.tbFromCode.LabelArabic = "من رقم";
            this.tbFromCode.Location = new System.Drawing.Point(75, 145);
            this.tbFromCode.Name = "tbFromCode";
            this.tbFromCode.Size = new System.Drawing.Size(122, 20);
            this.tbFromCode.TabIndex = 1827;
            // 
            // cbKind
            // 
            this.cbKind.ChekForItemExists = false;
            this.cbKind.DisplayMember = "DisplayMember";
            this.cbKind.FormattingEnabled = true;
            this.cbKind.ItemsDataSource = null;
            this.cbKind.Label = "Kind";
            this.cbKind.LabelArabic = "النوع";
            this.cbKind.Location = new System.Drawing.Point(75, 117);
            this.cbKind.Name = "cbKind";
            this.cbKind.ShowUnselectedItem = true;
            this.cbKind.Size = new System.Drawing.Size(122, 21);
            this.cbKind.TabIndex = 49;
            this.cbKind.ValueMember = "ValueMember";
            // 
            // cbDateSearch
            // 
            this.cbDateSearch.ChekForItemExists = false;
            this.cbDateSearch.DisplayMember = "DisplayMember";
            this.cbDateSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateSearch.FormattingEnabled = true;
            this.cbDateSearch.ItemsDataSource = null;
            this.cbDateSearch.Label = "Filter By";
            this.cbDateSearch.LabelArabic = "بحث في";
            this.cbDateSearch.Location = new System.Drawing.Point(75, 7);
            this.cbDateSearch.Name = "cbDateSearch";
            this.cbDateSearch.ShowUnselectedItem = false;
            this.cbDateSearch.Size = new System.Drawing.Size(122, 21);
            this.cbDateSearch.TabIndex = 49;
            this.cbDateSearch.ValueMember = "ValueMember";
            // 
            // cbStatus
            // 
            this.cbStatus.ChekForItemExists = false;
            this.cbStatus.DisplayMember = "DisplayMember";
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.ItemsDataSource = null;
            this.cbStatus.Label = "Status";
            this.cbStatus.LabelArabic = "الحالة";
            this.cbStatus.Location = new System.Drawing.Point(75, 89);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.ShowUnselectedItem = true;
            this.cbStatus.Size = new System.Drawing.Size(122, 21);
            this.cbStatus.TabIndex = 49;
            this.cbStatus.ValueMember = "ValueMember";
            // 
            // frmMaintenanceContractList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 638);
            this.Controls.Add(this.gcMaintenanceContractList);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.tsMaintenanceContractList);
            this.Name = "frmMaintenanceContractList";
            this.Text = "Maintenance Contract List";
            this.Load += new System.EventHandler(this.frmMaintenanceContractList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMaintenanceContractList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaintenanceContractList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbProperty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceElement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbRepresentative.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbInsuranceCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbRealEstateUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private WinControls.WinToolStripIndex tsMaintenanceContractList;
        private DevExpress.XtraGrid.GridControl gcMaintenanceContractList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaintenanceContractList;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbToCode;
        private WinControls.WinTextBox tbFromCode;
        private WinControls.WinComboBox cbKind;
        private WinControls.WinComboBox cbDateSearch;
        private WinControls.WinComboBox cbStatus;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.WinButtonEdit stbCustomer;
        private WinControls.WinButtonEdit stbRealEstateUnit;
        private WinControls.WinButtonEdit stbInsuranceCompany;
        private WinControls.WinButtonEdit stbMaintenanceCompany;
        private WinControls.WinButtonEdit stbRepresentative;
        private WinControls.WinButtonEdit stbMaintenanceElement;
        private WinControls.WinButtonEdit stbMaintenanceModel;
        private WinControls.WinButtonEdit stbProperty;
    }
}
