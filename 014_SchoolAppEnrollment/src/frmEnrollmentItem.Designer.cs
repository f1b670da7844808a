namespace SchoolApp.Enrollment {
    partial class frmEnrollmentItem {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnrollmentItem));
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
            this.tabControlEnrollment = new DevExpress.XtraTab.XtraTabControl();
            this.tabRegistration = new DevExpress.XtraTab.XtraTabPage();
            this.gBus = new DevExpress.XtraEditors.GroupControl();
            this.stbBus = new WinControls.WinButtonEdit();
            this.cbBusSubscription = new WinControls.WinLookUpEdit();
            this.tbBusDrivingWay = new WinControls.WinTextBox(this.components);
            this.tbBusSupervisorPhone = new WinControls.WinTextBox(this.components);
            this.tbBusSupervisor = new WinControls.WinTextBox(this.components);
            this.tbBusDriverPhone = new WinControls.WinTextBox(this.components);
            this.tbBusDriver = new WinControls.WinTextBox(this.components);
            this.tbDroppingLeft = new WinControls.WinTextBox(this.components);
            this.tbFetchingLeft = new WinControls.WinTextBox(this.components);
            this.tbCapacityDropping = new WinControls.WinTextBox(this.components);
            this.tbCapacityFetching = new WinControls.WinTextBox(this.components);
            this.tbBusPlateNumber = new WinControls.WinTextBox(this.components);
            this.gStudent = new DevExpress.XtraEditors.GroupControl();
            this.stbStudentNationality = new WinControls.WinButtonEdit();
            this.stbStudentDivision = new WinControls.WinButtonEdit();
            this.stbStudentGrade = new WinControls.WinButtonEdit();
            this.stbStudent = new WinControls.WinButtonEdit();
            this.dtStudentDateOfBirth = new WinControls.DevExpressControls.DevDateEdit();
            this.pictureEditStudent = new DevExpress.XtraEditors.PictureEdit();
            this.tbStudentWebSite = new WinControls.WinTextBox(this.components);
            this.tbStudentEmail = new WinControls.WinTextBox(this.components);
            this.tbStudentLandPhone = new WinControls.WinTextBox(this.components);
            this.tbStudentCellPhone = new WinControls.WinTextBox(this.components);
            this.tbStudentAge = new WinControls.WinTextBox(this.components);
            this.cbGender = new WinControls.WinComboBox();
            this.gGuardian = new DevExpress.XtraEditors.GroupControl();
            this.stbGuardian = new WinControls.WinButtonEdit();
            this.pictureEditGurdian = new DevExpress.XtraEditors.PictureEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbWorkAdrees = new WinControls.WinTextBox(this.components);
            this.tbWebSite = new WinControls.WinTextBox(this.components);
            this.tbFax = new WinControls.WinTextBox(this.components);
            this.tbEmail = new WinControls.WinTextBox(this.components);
            this.tbLandPhone = new WinControls.WinTextBox(this.components);
            this.tbHomeAdrees = new WinControls.WinTextBox(this.components);
            this.tbPostCode = new WinControls.WinTextBox(this.components);
            this.tbCellPhone = new WinControls.WinTextBox(this.components);
            this.tbStudentNumber = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tabFee = new DevExpress.XtraTab.XtraTabPage();
            this.gFooterInfo = new DevExpress.XtraEditors.PanelControl();
            this.cbIsDiscountInclusiveTax = new WinControls.WinCheckBox();
            this.tbInvoiceTaxTotal = new WinControls.WinTextBox(this.components);
            this.tbInvoiceTotalNet = new WinControls.WinTextBox(this.components);
            this.tbInvoiceDiscount = new WinControls.WinTextBox(this.components);
            this.tbInvoiceTotalGross = new WinControls.WinTextBox(this.components);
            this.gcEnrollmentFee = new DevExpress.XtraGrid.GridControl();
            this.gvEnrollmentFee = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPayments = new DevExpress.XtraTab.XtraTabPage();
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
            this.tabLinks = new DevExpress.XtraTab.XtraTabPage();
            this.tabConditions = new DevExpress.XtraTab.XtraTabPage();
            this.ucCondition = new AppServer.Commons.Controls.ucCondition();
            this.tsEnrollmentItem = new WinControls.WinToolStripItm(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEnrollment)).BeginInit();
            this.tabControlEnrollment.SuspendLayout();
            this.tabRegistration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBus)).BeginInit();
            this.gBus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbBus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBusSubscription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gStudent)).BeginInit();
            this.gStudent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbStudentNationality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbStudentDivision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbStudentGrade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbStudent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStudentDateOfBirth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStudentDateOfBirth.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditStudent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gGuardian)).BeginInit();
            this.gGuardian.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbGuardian.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditGurdian.Properties)).BeginInit();
            this.tabFee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gFooterInfo)).BeginInit();
            this.gFooterInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEnrollmentFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEnrollmentFee)).BeginInit();
            this.tabPayments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).BeginInit();
            this.tabConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlEnrollment
            // 
            this.tabControlEnrollment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlEnrollment.Location = new System.Drawing.Point(0, 41);
            this.tabControlEnrollment.Name = "tabControlEnrollment";
            this.tabControlEnrollment.SelectedTabPage = this.tabRegistration;
            this.tabControlEnrollment.Size = new System.Drawing.Size(1115, 479);
            this.tabControlEnrollment.TabIndex = 0;
            this.tabControlEnrollment.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabRegistration,
            this.tabFee,
            this.tabPayments,
            this.tabLinks,
            this.tabConditions});
            // 
            // tabRegistration
            // 
            this.tabRegistration.Controls.Add(this.gBus);
            this.tabRegistration.Controls.Add(this.gStudent);
            this.tabRegistration.Controls.Add(this.gGuardian);
            this.tabRegistration.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabRegistration.ImageOptions.Image")));
            this.tabRegistration.Name = "tabRegistration";
            this.tabRegistration.Size = new System.Drawing.Size(1113, 451);
            this.tabRegistration.Text = "Registration";
            // 
            // gBus
            // 
            this.gBus.Controls.Add(this.stbBus);
            this.gBus.Controls.Add(this.cbBusSubscription);
            this.gBus.Controls.Add(this.tbBusDrivingWay);
            this.gBus.Controls.Add(this.tbBusSupervisorPhone);
            this.gBus.Controls.Add(this.tbBusSupervisor);
            this.gBus.Controls.Add(this.tbBusDriverPhone);
            this.gBus.Controls.Add(this.tbBusDriver);
            this.gBus.Controls.Add(this.tbDroppingLeft);
            this.gBus.Controls.Add(this.tbFetchingLeft);
            this.gBus.Controls.Add(this.tbCapacityDropping);
            this.gBus.Controls.Add(this.tbCapacityFetching);
            this.gBus.Controls.Add(this.tbBusPlateNumber);
            this.gBus.Location = new System.Drawing.Point(3, 313);
            this.gBus.Name = "gBus";
            this.gBus.Size = new System.Drawing.Size(1106, 158);
            this.gBus.TabIndex = 0;
            this.gBus.Text = "Bus";
            // 
            // stbBus
            // 
            this.stbBus.Label = "Bus";
            this.stbBus.LabelArabic = "الحافلة";
            this.stbBus.Location = new System.Drawing.Point(87, 27);
            this.stbBus.Name = "stbBus";
            this.stbBus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbBus.Size = new System.Drawing.Size(166, 20);
            this.stbBus.TabIndex = 160;
            this.stbBus.SelectClick += new System.EventHandler(this.stbBus_SelectClick);
            // 
            // cbBusSubscription
            // 
            this.cbBusSubscription.IsFinancialYear = false;
            this.cbBusSubscription.IsTaxPeriod = false;
            this.cbBusSubscription.Label = "Bus Subscription";
            this.cbBusSubscription.LabelArabic = "اشتراك الحافله";
            this.cbBusSubscription.Location = new System.Drawing.Point(687, 27);
            this.cbBusSubscription.Name = "cbBusSubscription";
            this.cbBusSubscription.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbBusSubscription.ShowUnselectedItem = false;
            this.cbBusSubscription.Size = new System.Drawing.Size(164, 20);
            this.cbBusSubscription.TabIndex = 146;
            this.cbBusSubscription.EditValueChanged += new System.EventHandler(this.cbBusSubscription_EditValueChanged);
            // 
            // tbBusDrivingWay
            // 
            this.tbBusDrivingWay.DecmailRound = 2;
            this.tbBusDrivingWay.DelayedTextChangedTimeout = 0;
            this.tbBusDrivingWay.IsDecmailRound = false;
            this.tbBusDrivingWay.Label = "Driving Way";
            this.tbBusDrivingWay.LabelArabic = "المسار";
            this.tbBusDrivingWay.Location = new System.Drawing.Point(389, 80);
            this.tbBusDrivingWay.Name = "tbBusDrivingWay";
            this.tbBusDrivingWay.Size = new System.Drawing.Size(165, 21);
            this.tbBusDrivingWay.TabIndex = 6;
            // 
            // tbBusSupervisorPhone
            // 
            this.tbBusSupervisorPhone.DecmailRound = 2;
            this.tbBusSupervisorPhone.DelayedTextChangedTimeout = 0;
            this.tbBusSupervisorPhone.IsDecmailRound = false;
            this.tbBusSupervisorPhone.Label = "Supervisor Phone";
            this.tbBusSupervisorPhone.LabelArabic = "هاتف المشرف";
            this.tbBusSupervisorPhone.Location = new System.Drawing.Point(389, 53);
            this.tbBusSupervisorPhone.Name = "tbBusSupervisorPhone";
            this.tbBusSupervisorPhone.Size = new System.Drawing.Size(165, 21);
            this.tbBusSupervisorPhone.TabIndex = 7;
            // 
            // tbBusSupervisor
            // 
            this.tbBusSupervisor.DecmailRound = 2;
            this.tbBusSupervisor.DelayedTextChangedTimeout = 0;
            this.tbBusSupervisor.IsDecmailRound = false;
            this.tbBusSupervisor.Label = "Supervisor";
            this.tbBusSupervisor.LabelArabic = "مشرف";
            this.tbBusSupervisor.Location = new System.Drawing.Point(389, 26);
            this.tbBusSupervisor.Name = "tbBusSupervisor";
            this.tbBusSupervisor.Size = new System.Drawing.Size(165, 21);
            this.tbBusSupervisor.TabIndex = 8;
            // 
            // tbBusDriverPhone
            // 
            this.tbBusDriverPhone.DecmailRound = 2;
            this.tbBusDriverPhone.DelayedTextChangedTimeout = 0;
            this.tbBusDriverPhone.IsDecmailRound = false;
            this.tbBusDriverPhone.Label = "Driver Phone";
            this.tbBusDriverPhone.LabelArabic = "هاتف السائق";
            this.tbBusDriverPhone.Location = new System.Drawing.Point(87, 107);
            this.tbBusDriverPhone.Name = "tbBusDriverPhone";
            this.tbBusDriverPhone.Size = new System.Drawing.Size(166, 21);
            this.tbBusDriverPhone.TabIndex = 9;
            // 
            // tbBusDriver
            // 
            this.tbBusDriver.DecmailRound = 2;
            this.tbBusDriver.DelayedTextChangedTimeout = 0;
            this.tbBusDriver.IsDecmailRound = false;
            this.tbBusDriver.Label = "Driver";
            this.tbBusDriver.LabelArabic = "سائق";
            this.tbBusDriver.Location = new System.Drawing.Point(87, 80);
            this.tbBusDriver.Name = "tbBusDriver";
            this.tbBusDriver.Size = new System.Drawing.Size(166, 21);
            this.tbBusDriver.TabIndex = 10;
            // 
            // tbDroppingLeft
            // 
            this.tbDroppingLeft.DecmailRound = 2;
            this.tbDroppingLeft.DelayedTextChangedTimeout = 0;
            this.tbDroppingLeft.IsDecmailRound = false;
            this.tbDroppingLeft.Label = "Dropping Left";
            this.tbDroppingLeft.LabelArabic = "المتبقي إذهاب";
            this.tbDroppingLeft.Location = new System.Drawing.Point(686, 107);
            this.tbDroppingLeft.Name = "tbDroppingLeft";
            this.tbDroppingLeft.Size = new System.Drawing.Size(164, 21);
            this.tbDroppingLeft.TabIndex = 11;
            // 
            // tbFetchingLeft
            // 
            this.tbFetchingLeft.DecmailRound = 2;
            this.tbFetchingLeft.DelayedTextChangedTimeout = 0;
            this.tbFetchingLeft.IsDecmailRound = false;
            this.tbFetchingLeft.Label = "Fetching Left";
            this.tbFetchingLeft.LabelArabic = "المتبقي إياب";
            this.tbFetchingLeft.Location = new System.Drawing.Point(686, 53);
            this.tbFetchingLeft.Name = "tbFetchingLeft";
            this.tbFetchingLeft.Size = new System.Drawing.Size(164, 21);
            this.tbFetchingLeft.TabIndex = 11;
            // 
            // tbCapacityDropping
            // 
            this.tbCapacityDropping.DecmailRound = 2;
            this.tbCapacityDropping.DelayedTextChangedTimeout = 0;
            this.tbCapacityDropping.IsDecmailRound = false;
            this.tbCapacityDropping.Label = "Capacity Dropping";
            this.tbCapacityDropping.LabelArabic = "ذهاب";
            this.tbCapacityDropping.Location = new System.Drawing.Point(686, 80);
            this.tbCapacityDropping.Name = "tbCapacityDropping";
            this.tbCapacityDropping.Size = new System.Drawing.Size(164, 21);
            this.tbCapacityDropping.TabIndex = 11;
            // 
            // tbCapacityFetching
            // 
            this.tbCapacityFetching.DecmailRound = 2;
            this.tbCapacityFetching.DelayedTextChangedTimeout = 0;
            this.tbCapacityFetching.IsDecmailRound = false;
            this.tbCapacityFetching.Label = "Capacity";
            this.tbCapacityFetching.LabelArabic = "سعة";
            this.tbCapacityFetching.Location = new System.Drawing.Point(389, 107);
            this.tbCapacityFetching.Name = "tbCapacityFetching";
            this.tbCapacityFetching.Size = new System.Drawing.Size(165, 21);
            this.tbCapacityFetching.TabIndex = 11;
            // 
            // tbBusPlateNumber
            // 
            this.tbBusPlateNumber.DecmailRound = 2;
            this.tbBusPlateNumber.DelayedTextChangedTimeout = 0;
            this.tbBusPlateNumber.IsDecmailRound = false;
            this.tbBusPlateNumber.Label = "Plate No";
            this.tbBusPlateNumber.LabelArabic = "رقم لوحة";
            this.tbBusPlateNumber.Location = new System.Drawing.Point(87, 53);
            this.tbBusPlateNumber.Name = "tbBusPlateNumber";
            this.tbBusPlateNumber.Size = new System.Drawing.Size(166, 21);
            this.tbBusPlateNumber.TabIndex = 12;
            // 
            // gStudent
            // 
            this.gStudent.Controls.Add(this.stbStudentNationality);
            this.gStudent.Controls.Add(this.stbStudentDivision);
            this.gStudent.Controls.Add(this.stbStudentGrade);
            this.gStudent.Controls.Add(this.stbStudent);
            this.gStudent.Controls.Add(this.dtStudentDateOfBirth);
            this.gStudent.Controls.Add(this.pictureEditStudent);
            this.gStudent.Controls.Add(this.tbStudentWebSite);
            this.gStudent.Controls.Add(this.tbStudentEmail);
            this.gStudent.Controls.Add(this.tbStudentLandPhone);
            this.gStudent.Controls.Add(this.tbStudentCellPhone);
            this.gStudent.Controls.Add(this.tbStudentAge);
            this.gStudent.Controls.Add(this.cbGender);
            this.gStudent.Location = new System.Drawing.Point(0, 167);
            this.gStudent.Name = "gStudent";
            this.gStudent.Size = new System.Drawing.Size(1106, 140);
            this.gStudent.TabIndex = 0;
            this.gStudent.Text = "Student";
            // 
            // stbStudentNationality
            // 
            this.stbStudentNationality.Label = "Nationality";
            this.stbStudentNationality.LabelArabic = "الجنسية";
            this.stbStudentNationality.Location = new System.Drawing.Point(392, 29);
            this.stbStudentNationality.Name = "stbStudentNationality";
            this.stbStudentNationality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbStudentNationality.Properties.ReadOnly = true;
            this.stbStudentNationality.Size = new System.Drawing.Size(165, 20);
            this.stbStudentNationality.TabIndex = 434;
            // 
            // stbStudentDivision
            // 
            this.stbStudentDivision.Label = "Division";
            this.stbStudentDivision.LabelArabic = "الشعبه";
            this.stbStudentDivision.Location = new System.Drawing.Point(90, 110);
            this.stbStudentDivision.Name = "stbStudentDivision";
            this.stbStudentDivision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbStudentDivision.Size = new System.Drawing.Size(166, 20);
            this.stbStudentDivision.TabIndex = 433;
            this.stbStudentDivision.SelectClick += new System.EventHandler(this.stbStudentDivision_SelectClick);
            // 
            // stbStudentGrade
            // 
            this.stbStudentGrade.Label = "Grade";
            this.stbStudentGrade.LabelArabic = "الصف";
            this.stbStudentGrade.Location = new System.Drawing.Point(90, 82);
            this.stbStudentGrade.Name = "stbStudentGrade";
            this.stbStudentGrade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbStudentGrade.Size = new System.Drawing.Size(166, 20);
            this.stbStudentGrade.TabIndex = 432;
            this.stbStudentGrade.SelectClick += new System.EventHandler(this.stbGrade_SelectClick);
            // 
            // stbStudent
            // 
            this.stbStudent.Label = "Student";
            this.stbStudent.LabelArabic = "الطالب";
            this.stbStudent.Location = new System.Drawing.Point(90, 26);
            this.stbStudent.Name = "stbStudent";
            this.stbStudent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbStudent.Size = new System.Drawing.Size(166, 20);
            this.stbStudent.TabIndex = 431;
            this.stbStudent.SelectClick += new System.EventHandler(this.stbStudent_SelectClick);
            // 
            // dtStudentDateOfBirth
            // 
            this.dtStudentDateOfBirth.DateTypes = default(WinControls.DevExpressControls.DateTypes);
            this.dtStudentDateOfBirth.EditValue = new System.DateTime(2024, 7, 16, 10, 6, 59, 136);
            this.dtStudentDateOfBirth.Label = "Date of Birth";
            this.dtStudentDateOfBirth.LabelArabic = "تاريخ الميلاد";
            this.dtStudentDateOfBirth.Location = new System.Drawing.Point(392, 54);
            this.dtStudentDateOfBirth.Name = "dtStudentDateOfBirth";
            this.dtStudentDateOfBirth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtStudentDateOfBirth.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtStudentDateOfBirth.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.dtStudentDateOfBirth.Properties.MaskSettings.Set("mask", "d");
            this.dtStudentDateOfBirth.Properties.ReadOnly = true;
            this.dtStudentDateOfBirth.Properties.UseMaskAsDisplayFormat = true;
            this.dtStudentDateOfBirth.Size = new System.Drawing.Size(165, 20);
            this.dtStudentDateOfBirth.TabIndex = 415;
            // 
            // pictureEditStudent
            // 
            this.pictureEditStudent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEditStudent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEditStudent.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditStudent.Location = new System.Drawing.Point(939, 26);
            this.pictureEditStudent.Name = "pictureEditStudent";
            this.pictureEditStudent.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEditStudent.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditStudent.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEditStudent.Size = new System.Drawing.Size(165, 114);
            this.pictureEditStudent.TabIndex = 267;
            this.pictureEditStudent.ImageChanged += new System.EventHandler(this.pictureEditStudent_ImageChanged);
            this.pictureEditStudent.DoubleClick += new System.EventHandler(this.pictureEditStudent_DoubleClick);
            // 
            // tbStudentWebSite
            // 
            this.tbStudentWebSite.DecmailRound = 2;
            this.tbStudentWebSite.DelayedTextChangedTimeout = 0;
            this.tbStudentWebSite.IsDecmailRound = false;
            this.tbStudentWebSite.Label = "WebSite";
            this.tbStudentWebSite.LabelArabic = "الموقع الالكتروني";
            this.tbStudentWebSite.Location = new System.Drawing.Point(690, 54);
            this.tbStudentWebSite.Name = "tbStudentWebSite";
            this.tbStudentWebSite.ReadOnly = true;
            this.tbStudentWebSite.Size = new System.Drawing.Size(164, 21);
            this.tbStudentWebSite.TabIndex = 399;
            // 
            // tbStudentEmail
            // 
            this.tbStudentEmail.DecmailRound = 2;
            this.tbStudentEmail.DelayedTextChangedTimeout = 0;
            this.tbStudentEmail.IsDecmailRound = false;
            this.tbStudentEmail.Label = "Email";
            this.tbStudentEmail.LabelArabic = "البريد الالكتروني";
            this.tbStudentEmail.Location = new System.Drawing.Point(690, 26);
            this.tbStudentEmail.Name = "tbStudentEmail";
            this.tbStudentEmail.ReadOnly = true;
            this.tbStudentEmail.Size = new System.Drawing.Size(165, 21);
            this.tbStudentEmail.TabIndex = 398;
            // 
            // tbStudentLandPhone
            // 
            this.tbStudentLandPhone.DecmailRound = 2;
            this.tbStudentLandPhone.DelayedTextChangedTimeout = 0;
            this.tbStudentLandPhone.IsDecmailRound = false;
            this.tbStudentLandPhone.Label = "Land Phone";
            this.tbStudentLandPhone.LabelArabic = "الهاتف الارضي";
            this.tbStudentLandPhone.Location = new System.Drawing.Point(690, 110);
            this.tbStudentLandPhone.Name = "tbStudentLandPhone";
            this.tbStudentLandPhone.ReadOnly = true;
            this.tbStudentLandPhone.Size = new System.Drawing.Size(166, 21);
            this.tbStudentLandPhone.TabIndex = 396;
            // 
            // tbStudentCellPhone
            // 
            this.tbStudentCellPhone.DecmailRound = 2;
            this.tbStudentCellPhone.DelayedTextChangedTimeout = 0;
            this.tbStudentCellPhone.IsDecmailRound = false;
            this.tbStudentCellPhone.Label = "Cell Phone";
            this.tbStudentCellPhone.LabelArabic = "المحمول";
            this.tbStudentCellPhone.Location = new System.Drawing.Point(690, 82);
            this.tbStudentCellPhone.Name = "tbStudentCellPhone";
            this.tbStudentCellPhone.ReadOnly = true;
            this.tbStudentCellPhone.Size = new System.Drawing.Size(166, 21);
            this.tbStudentCellPhone.TabIndex = 397;
            // 
            // tbStudentAge
            // 
            this.tbStudentAge.DecmailRound = 2;
            this.tbStudentAge.DelayedTextChangedTimeout = 0;
            this.tbStudentAge.IsDecmailRound = false;
            this.tbStudentAge.Label = "Age";
            this.tbStudentAge.LabelArabic = "العمر";
            this.tbStudentAge.Location = new System.Drawing.Point(392, 82);
            this.tbStudentAge.Name = "tbStudentAge";
            this.tbStudentAge.ReadOnly = true;
            this.tbStudentAge.Size = new System.Drawing.Size(165, 21);
            this.tbStudentAge.TabIndex = 392;
            // 
            // cbGender
            // 
            this.cbGender.ChekForItemExists = false;
            this.cbGender.DisplayMember = "DisplayMember";
            this.cbGender.Enabled = false;
            this.cbGender.FormattingEnabled = true;
            this.cbGender.ItemsDataSource = null;
            this.cbGender.Label = "Gender";
            this.cbGender.LabelArabic = "جنس";
            this.cbGender.Location = new System.Drawing.Point(90, 54);
            this.cbGender.Name = "cbGender";
            this.cbGender.ShowUnselectedItem = false;
            this.cbGender.Size = new System.Drawing.Size(166, 21);
            this.cbGender.TabIndex = 389;
            this.cbGender.ValueMember = "ValueMember";
            // 
            // gGuardian
            // 
            this.gGuardian.Controls.Add(this.stbGuardian);
            this.gGuardian.Controls.Add(this.pictureEditGurdian);
            this.gGuardian.Controls.Add(this.tbNote);
            this.gGuardian.Controls.Add(this.tbWorkAdrees);
            this.gGuardian.Controls.Add(this.tbWebSite);
            this.gGuardian.Controls.Add(this.tbFax);
            this.gGuardian.Controls.Add(this.tbEmail);
            this.gGuardian.Controls.Add(this.tbLandPhone);
            this.gGuardian.Controls.Add(this.tbHomeAdrees);
            this.gGuardian.Controls.Add(this.tbPostCode);
            this.gGuardian.Controls.Add(this.tbCellPhone);
            this.gGuardian.Controls.Add(this.tbStudentNumber);
            this.gGuardian.Controls.Add(this.tbNumber);
            this.gGuardian.Controls.Add(this.tbCode);
            this.gGuardian.Location = new System.Drawing.Point(3, 3);
            this.gGuardian.Name = "gGuardian";
            this.gGuardian.Size = new System.Drawing.Size(1106, 159);
            this.gGuardian.TabIndex = 0;
            this.gGuardian.Text = "Guardian";
            // 
            // stbGuardian
            // 
            this.stbGuardian.Label = "Guardian";
            this.stbGuardian.LabelArabic = "ولي الأمر";
            this.stbGuardian.Location = new System.Drawing.Point(87, 53);
            this.stbGuardian.Name = "stbGuardian";
            this.stbGuardian.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbGuardian.Size = new System.Drawing.Size(166, 20);
            this.stbGuardian.TabIndex = 282;
            this.stbGuardian.SelectClick += new System.EventHandler(this.stbGuardian_SelectClick);
            // 
            // pictureEditGurdian
            // 
            this.pictureEditGurdian.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEditGurdian.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEditGurdian.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditGurdian.Location = new System.Drawing.Point(936, 27);
            this.pictureEditGurdian.Name = "pictureEditGurdian";
            this.pictureEditGurdian.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEditGurdian.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditGurdian.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEditGurdian.Size = new System.Drawing.Size(165, 132);
            this.pictureEditGurdian.TabIndex = 267;
            this.pictureEditGurdian.ImageChanged += new System.EventHandler(this.pictureEditGurdian_ImageChanged);
            this.pictureEditGurdian.DoubleClick += new System.EventHandler(this.pictureEditGurdian_DoubleClick);
            // 
            // tbNote
            // 
            this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(87, 134);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(764, 21);
            this.tbNote.TabIndex = 251;
            // 
            // tbWorkAdrees
            // 
            this.tbWorkAdrees.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbWorkAdrees.DecmailRound = 2;
            this.tbWorkAdrees.DelayedTextChangedTimeout = 0;
            this.tbWorkAdrees.IsDecmailRound = false;
            this.tbWorkAdrees.Label = "Work Adrees";
            this.tbWorkAdrees.LabelArabic = "عنوان العمل";
            this.tbWorkAdrees.Location = new System.Drawing.Point(686, 107);
            this.tbWorkAdrees.Name = "tbWorkAdrees";
            this.tbWorkAdrees.Size = new System.Drawing.Size(165, 21);
            this.tbWorkAdrees.TabIndex = 251;
            // 
            // tbWebSite
            // 
            this.tbWebSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbWebSite.DecmailRound = 2;
            this.tbWebSite.DelayedTextChangedTimeout = 0;
            this.tbWebSite.IsDecmailRound = false;
            this.tbWebSite.Label = "WebSite";
            this.tbWebSite.LabelArabic = "الموقع الالكتروني";
            this.tbWebSite.Location = new System.Drawing.Point(686, 80);
            this.tbWebSite.Name = "tbWebSite";
            this.tbWebSite.Size = new System.Drawing.Size(165, 21);
            this.tbWebSite.TabIndex = 249;
            // 
            // tbFax
            // 
            this.tbFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFax.DecmailRound = 2;
            this.tbFax.DelayedTextChangedTimeout = 0;
            this.tbFax.IsDecmailRound = false;
            this.tbFax.Label = "Fax";
            this.tbFax.LabelArabic = "فاكس";
            this.tbFax.Location = new System.Drawing.Point(87, 107);
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new System.Drawing.Size(166, 21);
            this.tbFax.TabIndex = 247;
            // 
            // tbEmail
            // 
            this.tbEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEmail.DecmailRound = 2;
            this.tbEmail.DelayedTextChangedTimeout = 0;
            this.tbEmail.IsDecmailRound = false;
            this.tbEmail.Label = "Email";
            this.tbEmail.LabelArabic = "البريد الالكتروني";
            this.tbEmail.Location = new System.Drawing.Point(389, 107);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(165, 21);
            this.tbEmail.TabIndex = 248;
            // 
            // tbLandPhone
            // 
            this.tbLandPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLandPhone.DecmailRound = 2;
            this.tbLandPhone.DelayedTextChangedTimeout = 0;
            this.tbLandPhone.IsDecmailRound = false;
            this.tbLandPhone.Label = "Land Phone";
            this.tbLandPhone.LabelArabic = "الهاتف الارضي";
            this.tbLandPhone.Location = new System.Drawing.Point(87, 80);
            this.tbLandPhone.Name = "tbLandPhone";
            this.tbLandPhone.Size = new System.Drawing.Size(166, 21);
            this.tbLandPhone.TabIndex = 245;
            // 
            // tbHomeAdrees
            // 
            this.tbHomeAdrees.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbHomeAdrees.DecmailRound = 2;
            this.tbHomeAdrees.DelayedTextChangedTimeout = 0;
            this.tbHomeAdrees.IsDecmailRound = false;
            this.tbHomeAdrees.Label = "Home Adrees";
            this.tbHomeAdrees.LabelArabic = "عنوان البيت";
            this.tbHomeAdrees.Location = new System.Drawing.Point(686, 26);
            this.tbHomeAdrees.Name = "tbHomeAdrees";
            this.tbHomeAdrees.Size = new System.Drawing.Size(165, 21);
            this.tbHomeAdrees.TabIndex = 250;
            // 
            // tbPostCode
            // 
            this.tbPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPostCode.DecmailRound = 2;
            this.tbPostCode.DelayedTextChangedTimeout = 0;
            this.tbPostCode.IsDecmailRound = false;
            this.tbPostCode.Label = "Post Code";
            this.tbPostCode.LabelArabic = "الرقم البريدي";
            this.tbPostCode.Location = new System.Drawing.Point(686, 53);
            this.tbPostCode.Name = "tbPostCode";
            this.tbPostCode.Size = new System.Drawing.Size(165, 21);
            this.tbPostCode.TabIndex = 252;
            // 
            // tbCellPhone
            // 
            this.tbCellPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCellPhone.DecmailRound = 2;
            this.tbCellPhone.DelayedTextChangedTimeout = 0;
            this.tbCellPhone.IsDecmailRound = false;
            this.tbCellPhone.Label = "Cell Phone";
            this.tbCellPhone.LabelArabic = "المحمول";
            this.tbCellPhone.Location = new System.Drawing.Point(389, 80);
            this.tbCellPhone.Name = "tbCellPhone";
            this.tbCellPhone.Size = new System.Drawing.Size(165, 21);
            this.tbCellPhone.TabIndex = 246;
            // 
            // tbStudentNumber
            // 
            this.tbStudentNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbStudentNumber.DecmailRound = 2;
            this.tbStudentNumber.DelayedTextChangedTimeout = 0;
            this.tbStudentNumber.IsDecmailRound = false;
            this.tbStudentNumber.Label = "Student No";
            this.tbStudentNumber.LabelArabic = "عدد الابناء";
            this.tbStudentNumber.Location = new System.Drawing.Point(389, 53);
            this.tbStudentNumber.Name = "tbStudentNumber";
            this.tbStudentNumber.Size = new System.Drawing.Size(165, 21);
            this.tbStudentNumber.TabIndex = 6;
            // 
            // tbNumber
            // 
            this.tbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(389, 26);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 21);
            this.tbNumber.TabIndex = 6;
            // 
            // tbCode
            // 
            this.tbCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(87, 26);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(166, 21);
            this.tbCode.TabIndex = 7;
            // 
            // tabFee
            // 
            this.tabFee.Controls.Add(this.gFooterInfo);
            this.tabFee.Controls.Add(this.gcEnrollmentFee);
            this.tabFee.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabFee.ImageOptions.SvgImage")));
            this.tabFee.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabFee.Name = "tabFee";
            this.tabFee.Size = new System.Drawing.Size(1113, 451);
            this.tabFee.Text = "Fee";
            // 
            // gFooterInfo
            // 
            this.gFooterInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gFooterInfo.Controls.Add(this.cbIsDiscountInclusiveTax);
            this.gFooterInfo.Controls.Add(this.tbInvoiceTaxTotal);
            this.gFooterInfo.Controls.Add(this.tbInvoiceTotalNet);
            this.gFooterInfo.Controls.Add(this.tbInvoiceDiscount);
            this.gFooterInfo.Controls.Add(this.tbInvoiceTotalGross);
            this.gFooterInfo.Location = new System.Drawing.Point(725, 326);
            this.gFooterInfo.Name = "gFooterInfo";
            this.gFooterInfo.Size = new System.Drawing.Size(388, 113);
            this.gFooterInfo.TabIndex = 27;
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
            this.cbIsDiscountInclusiveTax.Location = new System.Drawing.Point(74, 37);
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
            this.tbInvoiceTaxTotal.Location = new System.Drawing.Point(166, 57);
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
            this.tbInvoiceTotalNet.Location = new System.Drawing.Point(166, 81);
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
            this.tbInvoiceDiscount.Location = new System.Drawing.Point(166, 32);
            this.tbInvoiceDiscount.Name = "tbInvoiceDiscount";
            this.tbInvoiceDiscount.Size = new System.Drawing.Size(129, 21);
            this.tbInvoiceDiscount.TabIndex = 4;
            this.tbInvoiceDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbInvoiceDiscount_KeyDown);
            this.tbInvoiceDiscount.Leave += new System.EventHandler(this.tbInvoiceDiscount_Leave);
            // 
            // tbInvoiceTotalGross
            // 
            this.tbInvoiceTotalGross.DecmailRound = 2;
            this.tbInvoiceTotalGross.DelayedTextChangedTimeout = 0;
            this.tbInvoiceTotalGross.IsDecmailRound = false;
            this.tbInvoiceTotalGross.Label = "Total Gross";
            this.tbInvoiceTotalGross.LabelArabic = "اجمالي المبلغ";
            this.tbInvoiceTotalGross.Location = new System.Drawing.Point(166, 7);
            this.tbInvoiceTotalGross.Name = "tbInvoiceTotalGross";
            this.tbInvoiceTotalGross.ReadOnly = true;
            this.tbInvoiceTotalGross.Size = new System.Drawing.Size(129, 21);
            this.tbInvoiceTotalGross.TabIndex = 4;
            // 
            // gcEnrollmentFee
            // 
            this.gcEnrollmentFee.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcEnrollmentFee.Location = new System.Drawing.Point(3, 21);
            this.gcEnrollmentFee.MainView = this.gvEnrollmentFee;
            this.gcEnrollmentFee.Name = "gcEnrollmentFee";
            this.gcEnrollmentFee.Size = new System.Drawing.Size(1107, 299);
            this.gcEnrollmentFee.TabIndex = 26;
            this.gcEnrollmentFee.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEnrollmentFee});
            // 
            // gvEnrollmentFee
            // 
            this.gvEnrollmentFee.GridControl = this.gcEnrollmentFee;
            this.gvEnrollmentFee.Name = "gvEnrollmentFee";
            this.gvEnrollmentFee.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvEnrollmentFee_RowStyle);
            this.gvEnrollmentFee.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvEnrollmentFee_ShowingEditor);
            this.gvEnrollmentFee.ShownEditor += new System.EventHandler(this.gvEnrollmentFee_ShownEditor);
            this.gvEnrollmentFee.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvEnrollmentFee_CellValueChanged_1);
            this.gvEnrollmentFee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GvEnrollmentFee_KeyDown);
            // 
            // tabPayments
            // 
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
            this.tabPayments.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabPayments.ImageOptions.SvgImage")));
            this.tabPayments.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabPayments.Name = "tabPayments";
            this.tabPayments.Size = new System.Drawing.Size(1113, 451);
            this.tabPayments.Text = "Payments";
            // 
            // gcVoucherCheque
            // 
            this.gcVoucherCheque.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcVoucherCheque.Location = new System.Drawing.Point(12, 346);
            this.gcVoucherCheque.MainView = this.gvVoucherCheque;
            this.gcVoucherCheque.Name = "gcVoucherCheque";
            this.gcVoucherCheque.Size = new System.Drawing.Size(1098, 231);
            this.gcVoucherCheque.TabIndex = 1017;
            this.gcVoucherCheque.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVoucherCheque});
            // 
            // gvVoucherCheque
            // 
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
            this.btPaymentCashCount.Location = new System.Drawing.Point(276, 52);
            this.btPaymentCashCount.Name = "btPaymentCashCount";
            this.btPaymentCashCount.ReadOnly = true;
            this.btPaymentCashCount.Size = new System.Drawing.Size(127, 21);
            this.btPaymentCashCount.TabIndex = 1011;
            // 
            // btPaymentChequeCount
            // 
            this.btPaymentChequeCount.DecmailRound = 2;
            this.btPaymentChequeCount.DelayedTextChangedTimeout = 0;
            this.btPaymentChequeCount.IsDecmailRound = false;
            this.btPaymentChequeCount.Label = "Cheque Count";
            this.btPaymentChequeCount.LabelArabic = "عدد الشيكات";
            this.btPaymentChequeCount.Location = new System.Drawing.Point(276, 77);
            this.btPaymentChequeCount.Name = "btPaymentChequeCount";
            this.btPaymentChequeCount.ReadOnly = true;
            this.btPaymentChequeCount.Size = new System.Drawing.Size(127, 21);
            this.btPaymentChequeCount.TabIndex = 1012;
            // 
            // tbChequeTotal
            // 
            this.tbChequeTotal.DecmailRound = 2;
            this.tbChequeTotal.DelayedTextChangedTimeout = 0;
            this.tbChequeTotal.IsDecmailRound = false;
            this.tbChequeTotal.Label = "Cheque Total";
            this.tbChequeTotal.LabelArabic = "إجمالي شيكات";
            this.tbChequeTotal.Location = new System.Drawing.Point(550, 77);
            this.tbChequeTotal.Name = "tbChequeTotal";
            this.tbChequeTotal.ReadOnly = true;
            this.tbChequeTotal.Size = new System.Drawing.Size(127, 21);
            this.tbChequeTotal.TabIndex = 1013;
            // 
            // tbPaymentTotal
            // 
            this.tbPaymentTotal.DecmailRound = 2;
            this.tbPaymentTotal.DelayedTextChangedTimeout = 0;
            this.tbPaymentTotal.IsDecmailRound = false;
            this.tbPaymentTotal.Label = "Payment Total";
            this.tbPaymentTotal.LabelArabic = "إجمالي المدفوع";
            this.tbPaymentTotal.Location = new System.Drawing.Point(550, 25);
            this.tbPaymentTotal.Name = "tbPaymentTotal";
            this.tbPaymentTotal.ReadOnly = true;
            this.tbPaymentTotal.Size = new System.Drawing.Size(127, 21);
            this.tbPaymentTotal.TabIndex = 1014;
            // 
            // tbCashTotal
            // 
            this.tbCashTotal.DecmailRound = 2;
            this.tbCashTotal.DelayedTextChangedTimeout = 0;
            this.tbCashTotal.IsDecmailRound = false;
            this.tbCashTotal.Label = "Cash Total";
            this.tbCashTotal.LabelArabic = "إجمالي نقدا";
            this.tbCashTotal.Location = new System.Drawing.Point(550, 52);
            this.tbCashTotal.Name = "tbCashTotal";
            this.tbCashTotal.ReadOnly = true;
            this.tbCashTotal.Size = new System.Drawing.Size(127, 21);
            this.tbCashTotal.TabIndex = 1015;
            // 
            // tbPaymentCount
            // 
            this.tbPaymentCount.DecmailRound = 2;
            this.tbPaymentCount.DelayedTextChangedTimeout = 0;
            this.tbPaymentCount.IsDecmailRound = false;
            this.tbPaymentCount.Label = "Payment Count";
            this.tbPaymentCount.LabelArabic = "عدد الدفعات";
            this.tbPaymentCount.Location = new System.Drawing.Point(276, 25);
            this.tbPaymentCount.Name = "tbPaymentCount";
            this.tbPaymentCount.ReadOnly = true;
            this.tbPaymentCount.Size = new System.Drawing.Size(127, 21);
            this.tbPaymentCount.TabIndex = 1016;
            // 
            // btnDeletePayment
            // 
            this.btnDeletePayment.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeletePayment.ImageOptions.Image")));
            this.btnDeletePayment.Location = new System.Drawing.Point(104, 3);
            this.btnDeletePayment.Name = "btnDeletePayment";
            this.btnDeletePayment.Size = new System.Drawing.Size(40, 42);
            this.btnDeletePayment.TabIndex = 1008;
            this.btnDeletePayment.Click += new System.EventHandler(this.btnDeletePayment_Click);
            // 
            // btnEditPayment
            // 
            this.btnEditPayment.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditPayment.ImageOptions.Image")));
            this.btnEditPayment.Location = new System.Drawing.Point(58, 3);
            this.btnEditPayment.Name = "btnEditPayment";
            this.btnEditPayment.Size = new System.Drawing.Size(40, 42);
            this.btnEditPayment.TabIndex = 1009;
            this.btnEditPayment.Click += new System.EventHandler(this.btnEditPayment_Click);
            // 
            // btnAddPayment
            // 
            this.btnAddPayment.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddPayment.ImageOptions.Image")));
            this.btnAddPayment.Location = new System.Drawing.Point(12, 3);
            this.btnAddPayment.Name = "btnAddPayment";
            this.btnAddPayment.Size = new System.Drawing.Size(40, 42);
            this.btnAddPayment.TabIndex = 1010;
            this.btnAddPayment.Click += new System.EventHandler(this.btnAddPayment_Click);
            // 
            // gcPayments
            // 
            this.gcPayments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcPayments.Location = new System.Drawing.Point(11, 122);
            this.gcPayments.MainView = this.gvPayments;
            this.gcPayments.Name = "gcPayments";
            this.gcPayments.Size = new System.Drawing.Size(1099, 218);
            this.gcPayments.TabIndex = 1007;
            this.gcPayments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPayments});
            // 
            // gvPayments
            // 
            this.gvPayments.GridControl = this.gcPayments;
            this.gvPayments.Name = "gvPayments";
            this.gvPayments.Click += new System.EventHandler(this.gvPayments_Click);
            // 
            // tabLinks
            // 
            this.tabLinks.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabLinks.ImageOptions.SvgImage")));
            this.tabLinks.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabLinks.Name = "tabLinks";
            this.tabLinks.Size = new System.Drawing.Size(1113, 451);
            this.tabLinks.Text = "Attachments";
            // 
            // tabConditions
            // 
            this.tabConditions.Controls.Add(this.ucCondition);
            this.tabConditions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabConditions.ImageOptions.SvgImage")));
            this.tabConditions.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabConditions.Name = "tabConditions";
            this.tabConditions.Size = new System.Drawing.Size(1113, 451);
            this.tabConditions.Text = "Conditions";
            // 
            // ucCondition
            // 
            this.ucCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCondition.Location = new System.Drawing.Point(0, 0);
            this.ucCondition.Name = "ucCondition";
            this.ucCondition.Size = new System.Drawing.Size(1113, 451);
            this.ucCondition.TabIndex = 5;
            // 
            // tsEnrollmentItem
            // 
            this.tsEnrollmentItem.Location = new System.Drawing.Point(0, 0);
            this.tsEnrollmentItem.Name = "tsEnrollmentItem";
            this.tsEnrollmentItem.ShowNavigation = false;
            this.tsEnrollmentItem.Size = new System.Drawing.Size(1127, 38);
            this.tsEnrollmentItem.TabIndex = 1;
            this.tsEnrollmentItem.tb_KeyDown = null;
            this.tsEnrollmentItem.Text = "winToolStripItm1";
            this.tsEnrollmentItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsEnrollmentItem_ItemClicked);
            // 
            // frmEnrollmentItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1127, 532);
            this.Controls.Add(this.tsEnrollmentItem);
            this.Controls.Add(this.tabControlEnrollment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmEnrollmentItem";
            this.Text = "Enrollment Management";
            this.Load += new System.EventHandler(this.frmEnrollmentItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEnrollment)).EndInit();
            this.tabControlEnrollment.ResumeLayout(false);
            this.tabRegistration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gBus)).EndInit();
            this.gBus.ResumeLayout(false);
            this.gBus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbBus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBusSubscription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gStudent)).EndInit();
            this.gStudent.ResumeLayout(false);
            this.gStudent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbStudentNationality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbStudentDivision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbStudentGrade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbStudent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStudentDateOfBirth.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStudentDateOfBirth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditStudent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gGuardian)).EndInit();
            this.gGuardian.ResumeLayout(false);
            this.gGuardian.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbGuardian.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditGurdian.Properties)).EndInit();
            this.tabFee.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gFooterInfo)).EndInit();
            this.gFooterInfo.ResumeLayout(false);
            this.gFooterInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEnrollmentFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEnrollmentFee)).EndInit();
            this.tabPayments.ResumeLayout(false);
            this.tabPayments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).EndInit();
            this.tabConditions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabControlEnrollment;
        private DevExpress.XtraTab.XtraTabPage tabRegistration;
        private DevExpress.XtraTab.XtraTabPage tabFee;
        private WinControls.WinToolStripItm tsEnrollmentItem;
        private DevExpress.XtraEditors.GroupControl gGuardian;
        private DevExpress.XtraEditors.GroupControl gBus;
        private DevExpress.XtraEditors.GroupControl gStudent;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbWorkAdrees;
        private WinControls.WinTextBox tbWebSite;
        private WinControls.WinTextBox tbFax;
        private WinControls.WinTextBox tbEmail;
        private WinControls.WinTextBox tbLandPhone;
        private WinControls.WinTextBox tbHomeAdrees;
        private WinControls.WinTextBox tbPostCode;
        private WinControls.WinTextBox tbCellPhone;
        private WinControls.WinTextBox tbStudentNumber;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinComboBox cbGender;
        private WinControls.WinTextBox tbStudentAge;
        private WinControls.WinTextBox tbStudentWebSite;
        private WinControls.WinTextBox tbStudentEmail;
        private WinControls.WinTextBox tbStudentLandPhone;
        private WinControls.WinTextBox tbStudentCellPhone;
        private WinControls.WinTextBox tbBusDrivingWay;
        private WinControls.WinTextBox tbBusSupervisorPhone;
        private WinControls.WinTextBox tbBusSupervisor;
        private WinControls.WinTextBox tbBusDriverPhone;
        private WinControls.WinTextBox tbBusDriver;
        private WinControls.WinTextBox tbCapacityFetching;
        private WinControls.WinTextBox tbBusPlateNumber;
        private DevExpress.XtraEditors.PictureEdit pictureEditGurdian;
        private DevExpress.XtraEditors.PictureEdit pictureEditStudent;
        private WinControls.WinLookUpEdit cbBusSubscription;
        private WinControls.WinTextBox tbFetchingLeft;
        private WinControls.WinTextBox tbCapacityDropping;
        private WinControls.WinTextBox tbDroppingLeft;
        private DevExpress.XtraGrid.GridControl gcEnrollmentFee;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEnrollmentFee;
        private DevExpress.XtraEditors.PanelControl gFooterInfo;
        private WinControls.WinCheckBox cbIsDiscountInclusiveTax;
        private WinControls.WinTextBox tbInvoiceTaxTotal;
        private WinControls.WinTextBox tbInvoiceTotalNet;
        private WinControls.WinTextBox tbInvoiceDiscount;
        private WinControls.WinTextBox tbInvoiceTotalGross;
        private DevExpress.XtraTab.XtraTabPage tabPayments;
        private DevExpress.XtraGrid.GridControl gcVoucherCheque;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVoucherCheque;
        private WinControls.WinTextBox btPaymentCashCount;
        private WinControls.WinTextBox btPaymentChequeCount;
        private WinControls.WinTextBox tbChequeTotal;
        private WinControls.WinTextBox tbPaymentTotal;
        private WinControls.WinTextBox tbCashTotal;
        private WinControls.WinTextBox tbPaymentCount;
        private DevExpress.XtraEditors.SimpleButton btnDeletePayment;
        private DevExpress.XtraEditors.SimpleButton btnEditPayment;
        private DevExpress.XtraEditors.SimpleButton btnAddPayment;
        private DevExpress.XtraGrid.GridControl gcPayments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPayments;
        private DevExpress.XtraTab.XtraTabPage tabLinks;
        private DevExpress.XtraTab.XtraTabPage tabConditions;
        private AppServer.Commons.Controls.ucCondition ucCondition;
        private WinControls.DevExpressControls.DevDateEdit dtStudentDateOfBirth;
        private WinControls.WinButtonEdit stbGuardian;
        private WinControls.WinButtonEdit stbStudent;
        private WinControls.WinButtonEdit stbStudentGrade;
        private WinControls.WinButtonEdit stbStudentDivision;
        private WinControls.WinButtonEdit stbStudentNationality;
        private WinControls.WinButtonEdit stbBus;
    }
}
