namespace AppMain.NewDatabase
{
    partial class frmNewCompany
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewCompany));
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.cbLanguage = new WinControls.WinCheckBox();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.wizardPage1 = new DevExpress.XtraWizard.WizardPage();
            this.cbServer = new WinControls.WinComboBox();
            this.pbConnectionCheck = new System.Windows.Forms.PictureBox();
            this.tbPassword = new WinControls.WinTextBox(this.components);
            this.tbUser = new WinControls.WinTextBox(this.components);
            this.tbDataBase = new WinControls.WinTextBox(this.components);
            this.cbDBType = new WinControls.WinComboBox();
            this.MSIntergatedSecurity = new System.Windows.Forms.CheckBox();
            this.gcBackupFiles = new DevExpress.XtraGrid.GridControl();
            this.gvBackupFiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.stbDataBasePath = new WinControls.WinSelectionTextbox();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.wizardPage2 = new DevExpress.XtraWizard.WizardPage();
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbWorkAdrees = new WinControls.WinTextBox(this.components);
            this.tbWebSite = new WinControls.WinTextBox(this.components);
            this.tbFax = new WinControls.WinTextBox(this.components);
            this.tbEmail = new WinControls.WinTextBox(this.components);
            this.tbLandPhone = new WinControls.WinTextBox(this.components);
            this.tbHomeAdrees = new WinControls.WinTextBox(this.components);
            this.tbPostCode = new WinControls.WinTextBox(this.components);
            this.tbCellPhone = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.wizardPage3 = new DevExpress.XtraWizard.WizardPage();
            this.dtEnd = new WinControls.WinDateTime(this.components);
            this.dtStart = new WinControls.WinDateTime(this.components);
            this.wizardPage4 = new DevExpress.XtraWizard.WizardPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbMainPrice = new WinControls.WinTextBox(this.components);
            this.tbMainLocalShortName = new WinControls.WinTextBox(this.components);
            this.tbMainLocalName = new WinControls.WinTextBox(this.components);
            this.tbMainEnglishName = new WinControls.WinTextBox(this.components);
            this.tbMainEnglishShortName = new WinControls.WinTextBox(this.components);
            this.tbMainEnglishSubName = new WinControls.WinTextBox(this.components);
            this.tbLocalSubName = new WinControls.WinTextBox(this.components);
            this.tbLocalNameCurrency = new WinControls.WinTextBox(this.components);
            this.tbLocalCurrencyEnglishName = new WinControls.WinTextBox(this.components);
            this.tbLocalShortName = new WinControls.WinTextBox(this.components);
            this.tbLocalEnglishSubName = new WinControls.WinTextBox(this.components);
            this.pageUserName = new DevExpress.XtraWizard.WizardPage();
            this.tbAdminUserName = new WinControls.WinTextBox(this.components);
            this.tbAdminPassword = new WinControls.WinTextBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbConnectionCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBackupFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBackupFiles)).BeginInit();
            this.wizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.wizardPage3.SuspendLayout();
            this.wizardPage4.SuspendLayout();
            this.pageUserName.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.cbLanguage);
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPage1);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPage2);
            this.wizardControl1.Controls.Add(this.wizardPage3);
            this.wizardControl1.Controls.Add(this.wizardPage4);
            this.wizardControl1.Controls.Add(this.pageUserName);
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3,
            this.wizardPage4,
            this.pageUserName,
            this.completionWizardPage1});
            this.wizardControl1.Size = new System.Drawing.Size(754, 480);
            this.wizardControl1.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_CancelClick);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            this.wizardControl1.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_NextClick);
            // 
            // cbLanguage
            // 
            this.cbLanguage.AutoSize = true;
            this.cbLanguage.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbLanguage.IsLabelTop = false;
            this.cbLanguage.Label = "Language";
            this.cbLanguage.LabelArabic = "اللغة";
            this.cbLanguage.Location = new System.Drawing.Point(94, 443);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(90, 17);
            this.cbLanguage.TabIndex = 13;
            this.cbLanguage.Text = "عربي/ Arabic";
            this.cbLanguage.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbLanguage.UseVisualStyleBackColor = true;
            this.cbLanguage.CheckedChanged += new System.EventHandler(this.cbLanguage_CheckedChanged);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.IntroductionText = "This wizard simplifies the implementation of creating a new company. Kindly follow up the following steps:";
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(537, 347);
            this.welcomeWizardPage1.Text = "Welcome to the wizard of creating a new Company";
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.cbServer);
            this.wizardPage1.Controls.Add(this.pbConnectionCheck);
            this.wizardPage1.Controls.Add(this.tbPassword);
            this.wizardPage1.Controls.Add(this.tbUser);
            this.wizardPage1.Controls.Add(this.tbDataBase);
            this.wizardPage1.Controls.Add(this.cbDBType);
            this.wizardPage1.Controls.Add(this.MSIntergatedSecurity);
            this.wizardPage1.Controls.Add(this.gcBackupFiles);
            this.wizardPage1.Controls.Add(this.stbDataBasePath);
            this.wizardPage1.DescriptionText = "Please select the company kind";
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(722, 335);
            this.wizardPage1.Text = "Company Kind";
            // 
            // cbServer
            // 
            this.cbServer.ChekForItemExists = false;
            this.cbServer.FormattingEnabled = true;
            this.cbServer.Label = "Server";
            this.cbServer.LabelArabic = "المخدم";
            this.cbServer.Location = new System.Drawing.Point(111, 53);
            this.cbServer.Name = "cbServer";
            this.cbServer.ShowUnselectedItem = false;
            this.cbServer.Size = new System.Drawing.Size(150, 21);
            this.cbServer.TabIndex = 28;
            // 
            // pbConnectionCheck
            // 
            this.pbConnectionCheck.BackColor = System.Drawing.Color.Transparent;
            this.pbConnectionCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbConnectionCheck.Image = ((System.Drawing.Image)(resources.GetObject("pbConnectionCheck.Image")));
            this.pbConnectionCheck.Location = new System.Drawing.Point(587, -7);
            this.pbConnectionCheck.Name = "pbConnectionCheck";
            this.pbConnectionCheck.Size = new System.Drawing.Size(41, 42);
            this.pbConnectionCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbConnectionCheck.TabIndex = 22;
            this.pbConnectionCheck.TabStop = false;
            this.pbConnectionCheck.Click += new System.EventHandler(this.pbConnectionCheck_Click);
            // 
            // tbPassword
            // 
            this.tbPassword.DecmailRound = 2;
            this.tbPassword.Label = "Password";
            this.tbPassword.LabelArabic = "الرقم السري";
            this.tbPassword.Location = new System.Drawing.Point(429, 53);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(150, 20);
            this.tbPassword.TabIndex = 4;
            this.tbPassword.Text = "123456";
            // 
            // tbUser
            // 
            this.tbUser.DecmailRound = 2;
            this.tbUser.Label = "User Name";
            this.tbUser.LabelArabic = "المستخدم";
            this.tbUser.Location = new System.Drawing.Point(111, 79);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(150, 20);
            this.tbUser.TabIndex = 3;
            this.tbUser.Text = "sa";
            // 
            // tbDataBase
            // 
            this.tbDataBase.DecmailRound = 2;
            this.tbDataBase.Label = "DataBase";
            this.tbDataBase.LabelArabic = "قاعدة البيانات";
            this.tbDataBase.Location = new System.Drawing.Point(429, 79);
            this.tbDataBase.Name = "tbDataBase";
            this.tbDataBase.Size = new System.Drawing.Size(150, 20);
            this.tbDataBase.TabIndex = 5;
            this.tbDataBase.Text = "myCompany";
            // 
            // cbDBType
            // 
            this.cbDBType.ChekForItemExists = false;
            this.cbDBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDBType.FormattingEnabled = true;
            this.cbDBType.Items.AddRange(new object[] {
            "Oracel",
            "Microsoft SQL Server",
            "PostgreSQL",
            "SQLite",
            "MySQL 5",
            "Firebird",
            "DB2UDB"});
            this.cbDBType.Label = "Server";
            this.cbDBType.LabelArabic = "المخدم";
            this.cbDBType.Location = new System.Drawing.Point(111, 26);
            this.cbDBType.Name = "cbDBType";
            this.cbDBType.ShowUnselectedItem = false;
            this.cbDBType.Size = new System.Drawing.Size(150, 21);
            this.cbDBType.TabIndex = 1;
            // 
            // MSIntergatedSecurity
            // 
            this.MSIntergatedSecurity.AutoSize = true;
            this.MSIntergatedSecurity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MSIntergatedSecurity.Location = new System.Drawing.Point(434, 28);
            this.MSIntergatedSecurity.Name = "MSIntergatedSecurity";
            this.MSIntergatedSecurity.Size = new System.Drawing.Size(51, 17);
            this.MSIntergatedSecurity.TabIndex = 4;
            this.MSIntergatedSecurity.Text = "Auth.";
            this.MSIntergatedSecurity.Visible = false;
            // 
            // gcBackupFiles
            // 
            this.gcBackupFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcBackupFiles.Location = new System.Drawing.Point(4, 105);
            this.gcBackupFiles.MainView = this.gvBackupFiles;
            this.gcBackupFiles.Name = "gcBackupFiles";
            this.gcBackupFiles.Size = new System.Drawing.Size(715, 227);
            this.gcBackupFiles.TabIndex = 6;
            this.gcBackupFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBackupFiles});
            // 
            // gvBackupFiles
            // 
            this.gvBackupFiles.Appearance.FocusedCell.BackColor = System.Drawing.Color.OliveDrab;
            this.gvBackupFiles.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvBackupFiles.Appearance.FocusedRow.BackColor = System.Drawing.Color.OliveDrab;
            this.gvBackupFiles.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvBackupFiles.GridControl = this.gcBackupFiles;
            this.gvBackupFiles.Name = "gvBackupFiles";
            // 
            // stbDataBasePath
            // 
            this.stbDataBasePath.DecmailRound = 2;
            this.stbDataBasePath.Label = "DataBase Path";
            this.stbDataBasePath.LabelArabic = "مسار الملف";
            this.stbDataBasePath.Location = new System.Drawing.Point(111, 3);
            this.stbDataBasePath.Name = "stbDataBasePath";
            this.stbDataBasePath.Size = new System.Drawing.Size(473, 20);
            this.stbDataBasePath.TabIndex = 0;
            this.stbDataBasePath.SelectClick += new System.EventHandler(this.stbDataBasePath_SelectClick);
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.Size = new System.Drawing.Size(537, 347);
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.pictureEdit);
            this.wizardPage2.Controls.Add(this.groupBox1);
            this.wizardPage2.Controls.Add(this.tbLocalName);
            this.wizardPage2.Controls.Add(this.tbEnglishName);
            this.wizardPage2.DescriptionText = "Please enter the Company Information";
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Size = new System.Drawing.Size(722, 335);
            this.wizardPage2.Text = "Company Information";
            // 
            // pictureEdit
            // 
            this.pictureEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(345, 3);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowZoomOnMouseWheel = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit.Size = new System.Drawing.Size(271, 144);
            this.pictureEdit.TabIndex = 2;
            this.pictureEdit.EditValueChanged += new System.EventHandler(this.pictureEdit_EditValueChanged);
            this.pictureEdit.DoubleClick += new System.EventHandler(this.pictureEdit_DoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbWorkAdrees);
            this.groupBox1.Controls.Add(this.tbWebSite);
            this.groupBox1.Controls.Add(this.tbFax);
            this.groupBox1.Controls.Add(this.tbEmail);
            this.groupBox1.Controls.Add(this.tbLandPhone);
            this.groupBox1.Controls.Add(this.tbHomeAdrees);
            this.groupBox1.Controls.Add(this.tbPostCode);
            this.groupBox1.Controls.Add(this.tbCellPhone);
            this.groupBox1.Location = new System.Drawing.Point(13, 153);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(657, 123);
            this.groupBox1.TabIndex = 336;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Address";
            // 
            // tbWorkAdrees
            // 
            this.tbWorkAdrees.DecmailRound = 2;
            this.tbWorkAdrees.Label = "Work Adrees";
            this.tbWorkAdrees.LabelArabic = "عنوان العمل";
            this.tbWorkAdrees.Location = new System.Drawing.Point(77, 91);
            this.tbWorkAdrees.Name = "tbWorkAdrees";
            this.tbWorkAdrees.Size = new System.Drawing.Size(145, 20);
            this.tbWorkAdrees.TabIndex = 3;
            // 
            // tbWebSite
            // 
            this.tbWebSite.DecmailRound = 2;
            this.tbWebSite.Label = "WebSite";
            this.tbWebSite.LabelArabic = "الموقع الالكتروني";
            this.tbWebSite.Location = new System.Drawing.Point(77, 65);
            this.tbWebSite.Name = "tbWebSite";
            this.tbWebSite.Size = new System.Drawing.Size(145, 20);
            this.tbWebSite.TabIndex = 2;
            // 
            // tbFax
            // 
            this.tbFax.DecmailRound = 2;
            this.tbFax.Label = "Fax";
            this.tbFax.LabelArabic = "فاكس";
            this.tbFax.Location = new System.Drawing.Point(77, 39);
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new System.Drawing.Size(145, 20);
            this.tbFax.TabIndex = 1;
            // 
            // tbEmail
            // 
            this.tbEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEmail.DecmailRound = 2;
            this.tbEmail.Label = "Email";
            this.tbEmail.LabelArabic = "البريد الالكتروني";
            this.tbEmail.Location = new System.Drawing.Point(425, 39);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(145, 20);
            this.tbEmail.TabIndex = 5;
            // 
            // tbLandPhone
            // 
            this.tbLandPhone.DecmailRound = 2;
            this.tbLandPhone.Label = "Land Phone";
            this.tbLandPhone.LabelArabic = "الهاتف الارضي";
            this.tbLandPhone.Location = new System.Drawing.Point(77, 13);
            this.tbLandPhone.Name = "tbLandPhone";
            this.tbLandPhone.Size = new System.Drawing.Size(145, 20);
            this.tbLandPhone.TabIndex = 0;
            // 
            // tbHomeAdrees
            // 
            this.tbHomeAdrees.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbHomeAdrees.DecmailRound = 2;
            this.tbHomeAdrees.Label = "Home Adrees";
            this.tbHomeAdrees.LabelArabic = "عنوان البيت";
            this.tbHomeAdrees.Location = new System.Drawing.Point(425, 65);
            this.tbHomeAdrees.Name = "tbHomeAdrees";
            this.tbHomeAdrees.Size = new System.Drawing.Size(145, 20);
            this.tbHomeAdrees.TabIndex = 6;
            // 
            // tbPostCode
            // 
            this.tbPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPostCode.DecmailRound = 2;
            this.tbPostCode.Label = "Post Code";
            this.tbPostCode.LabelArabic = "الرقم البريدي";
            this.tbPostCode.Location = new System.Drawing.Point(425, 91);
            this.tbPostCode.Name = "tbPostCode";
            this.tbPostCode.Size = new System.Drawing.Size(145, 20);
            this.tbPostCode.TabIndex = 7;
            // 
            // tbCellPhone
            // 
            this.tbCellPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCellPhone.DecmailRound = 2;
            this.tbCellPhone.Label = "Cell Phone";
            this.tbCellPhone.LabelArabic = "المحمول";
            this.tbCellPhone.Location = new System.Drawing.Point(425, 13);
            this.tbCellPhone.Name = "tbCellPhone";
            this.tbCellPhone.Size = new System.Drawing.Size(145, 20);
            this.tbCellPhone.TabIndex = 4;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(90, 3);
            this.tbLocalName.Multiline = true;
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 77);
            this.tbLocalName.TabIndex = 0;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(90, 86);
            this.tbEnglishName.Multiline = true;
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 61);
            this.tbEnglishName.TabIndex = 1;
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this.dtEnd);
            this.wizardPage3.Controls.Add(this.dtStart);
            this.wizardPage3.DescriptionText = "Please identify the  financial year";
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.Size = new System.Drawing.Size(722, 335);
            this.wizardPage3.Text = "Financial Year";
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEnd.IsNull = false;
            this.dtEnd.Label = "End";
            this.dtEnd.LabelArabic = "نهاية";
            this.dtEnd.Location = new System.Drawing.Point(157, 42);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(147, 20);
            this.dtEnd.TabIndex = 11;
            // 
            // dtStart
            // 
            this.dtStart.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStart.IsNull = false;
            this.dtStart.Label = "Start";
            this.dtStart.LabelArabic = "بداية";
            this.dtStart.Location = new System.Drawing.Point(157, 16);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(147, 20);
            this.dtStart.TabIndex = 11;
            // 
            // wizardPage4
            // 
            this.wizardPage4.Controls.Add(this.label2);
            this.wizardPage4.Controls.Add(this.label1);
            this.wizardPage4.Controls.Add(this.tbMainPrice);
            this.wizardPage4.Controls.Add(this.tbMainLocalShortName);
            this.wizardPage4.Controls.Add(this.tbMainLocalName);
            this.wizardPage4.Controls.Add(this.tbMainEnglishName);
            this.wizardPage4.Controls.Add(this.tbMainEnglishShortName);
            this.wizardPage4.Controls.Add(this.tbMainEnglishSubName);
            this.wizardPage4.Controls.Add(this.tbLocalSubName);
            this.wizardPage4.Controls.Add(this.tbLocalNameCurrency);
            this.wizardPage4.Controls.Add(this.tbLocalCurrencyEnglishName);
            this.wizardPage4.Controls.Add(this.tbLocalShortName);
            this.wizardPage4.Controls.Add(this.tbLocalEnglishSubName);
            this.wizardPage4.DescriptionText = "Please identify the currency";
            this.wizardPage4.Name = "wizardPage4";
            this.wizardPage4.Size = new System.Drawing.Size(722, 335);
            this.wizardPage4.Text = "Currency Information";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(80, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(340, 13);
            this.label2.TabIndex = 282;
            this.label2.Text = "******************************** Main Currency ******************************** ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(80, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(343, 13);
            this.label1.TabIndex = 282;
            this.label1.Text = "******************************** Local Currency ******************************** ";
            // 
            // tbMainPrice
            // 
            this.tbMainPrice.DecmailRound = 0;
            this.tbMainPrice.Label = "Main Price";
            this.tbMainPrice.LabelArabic = "القيمة رئيسي";
            this.tbMainPrice.Location = new System.Drawing.Point(107, 223);
            this.tbMainPrice.Name = "tbMainPrice";
            this.tbMainPrice.Size = new System.Drawing.Size(165, 20);
            this.tbMainPrice.TabIndex = 9;
            // 
            // tbMainLocalShortName
            // 
            this.tbMainLocalShortName.DecmailRound = 2;
            this.tbMainLocalShortName.Label = "M. SubName";
            this.tbMainLocalShortName.LabelArabic = "اسم الجزءرئيسي";
            this.tbMainLocalShortName.Location = new System.Drawing.Point(107, 196);
            this.tbMainLocalShortName.Name = "tbMainLocalShortName";
            this.tbMainLocalShortName.Size = new System.Drawing.Size(165, 20);
            this.tbMainLocalShortName.TabIndex = 7;
            // 
            // tbMainLocalName
            // 
            this.tbMainLocalName.DecmailRound = 2;
            this.tbMainLocalName.Label = "Main Name";
            this.tbMainLocalName.LabelArabic = "اسم الرئيسية";
            this.tbMainLocalName.Location = new System.Drawing.Point(107, 170);
            this.tbMainLocalName.Name = "tbMainLocalName";
            this.tbMainLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbMainLocalName.TabIndex = 5;
            // 
            // tbMainEnglishName
            // 
            this.tbMainEnglishName.DecmailRound = 2;
            this.tbMainEnglishName.Label = "M. Eng. Name";
            this.tbMainEnglishName.LabelArabic = "الاسم اجنبي";
            this.tbMainEnglishName.Location = new System.Drawing.Point(393, 170);
            this.tbMainEnglishName.Name = "tbMainEnglishName";
            this.tbMainEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbMainEnglishName.TabIndex = 6;
            // 
            // tbMainEnglishShortName
            // 
            this.tbMainEnglishShortName.DecmailRound = 2;
            this.tbMainEnglishShortName.Label = "M.ShortName";
            this.tbMainEnglishShortName.LabelArabic = "مختصررئيسي";
            this.tbMainEnglishShortName.Location = new System.Drawing.Point(393, 222);
            this.tbMainEnglishShortName.Name = "tbMainEnglishShortName";
            this.tbMainEnglishShortName.Size = new System.Drawing.Size(165, 20);
            this.tbMainEnglishShortName.TabIndex = 10;
            // 
            // tbMainEnglishSubName
            // 
            this.tbMainEnglishSubName.DecmailRound = 2;
            this.tbMainEnglishSubName.Label = "M.EnSubName";
            this.tbMainEnglishSubName.LabelArabic = "الجزءرئيسي";
            this.tbMainEnglishSubName.Location = new System.Drawing.Point(393, 195);
            this.tbMainEnglishSubName.Name = "tbMainEnglishSubName";
            this.tbMainEnglishSubName.Size = new System.Drawing.Size(165, 20);
            this.tbMainEnglishSubName.TabIndex = 8;
            // 
            // tbLocalSubName
            // 
            this.tbLocalSubName.DecmailRound = 2;
            this.tbLocalSubName.Label = "SubName";
            this.tbLocalSubName.LabelArabic = "اسم الجزء";
            this.tbLocalSubName.Location = new System.Drawing.Point(107, 73);
            this.tbLocalSubName.Name = "tbLocalSubName";
            this.tbLocalSubName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalSubName.TabIndex = 2;
            // 
            // tbLocalNameCurrency
            // 
            this.tbLocalNameCurrency.DecmailRound = 2;
            this.tbLocalNameCurrency.Label = "Local Name";
            this.tbLocalNameCurrency.LabelArabic = "الاسم";
            this.tbLocalNameCurrency.Location = new System.Drawing.Point(107, 47);
            this.tbLocalNameCurrency.Name = "tbLocalNameCurrency";
            this.tbLocalNameCurrency.Size = new System.Drawing.Size(165, 20);
            this.tbLocalNameCurrency.TabIndex = 0;
            // 
            // tbLocalCurrencyEnglishName
            // 
            this.tbLocalCurrencyEnglishName.DecmailRound = 2;
            this.tbLocalCurrencyEnglishName.Label = "English Name";
            this.tbLocalCurrencyEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbLocalCurrencyEnglishName.Location = new System.Drawing.Point(393, 47);
            this.tbLocalCurrencyEnglishName.Name = "tbLocalCurrencyEnglishName";
            this.tbLocalCurrencyEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalCurrencyEnglishName.TabIndex = 1;
            // 
            // tbLocalShortName
            // 
            this.tbLocalShortName.DecmailRound = 2;
            this.tbLocalShortName.Label = "ShortName";
            this.tbLocalShortName.LabelArabic = "مختصر";
            this.tbLocalShortName.Location = new System.Drawing.Point(393, 99);
            this.tbLocalShortName.Name = "tbLocalShortName";
            this.tbLocalShortName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalShortName.TabIndex = 4;
            // 
            // tbLocalEnglishSubName
            // 
            this.tbLocalEnglishSubName.DecmailRound = 2;
            this.tbLocalEnglishSubName.Label = "EnSubName";
            this.tbLocalEnglishSubName.LabelArabic = "الجزء";
            this.tbLocalEnglishSubName.Location = new System.Drawing.Point(393, 72);
            this.tbLocalEnglishSubName.Name = "tbLocalEnglishSubName";
            this.tbLocalEnglishSubName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalEnglishSubName.TabIndex = 3;
            // 
            // pageUserName
            // 
            this.pageUserName.Controls.Add(this.tbAdminUserName);
            this.pageUserName.Controls.Add(this.tbAdminPassword);
            this.pageUserName.DescriptionText = "Identify the user name and password for Admin";
            this.pageUserName.Name = "pageUserName";
            this.pageUserName.Size = new System.Drawing.Size(722, 335);
            this.pageUserName.Text = "Admin Authority";
            // 
            // tbAdminUserName
            // 
            this.tbAdminUserName.DecmailRound = 2;
            this.tbAdminUserName.Label = "User Name";
            this.tbAdminUserName.LabelArabic = "اسم المستخدم";
            this.tbAdminUserName.Location = new System.Drawing.Point(242, 43);
            this.tbAdminUserName.Name = "tbAdminUserName";
            this.tbAdminUserName.Size = new System.Drawing.Size(165, 20);
            this.tbAdminUserName.TabIndex = 7;
            // 
            // tbAdminPassword
            // 
            this.tbAdminPassword.DecmailRound = 2;
            this.tbAdminPassword.Label = "Password";
            this.tbAdminPassword.LabelArabic = "الرقم السري";
            this.tbAdminPassword.Location = new System.Drawing.Point(242, 69);
            this.tbAdminPassword.Name = "tbAdminPassword";
            this.tbAdminPassword.Size = new System.Drawing.Size(165, 20);
            this.tbAdminPassword.TabIndex = 8;
            // 
            // frmNewCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 480);
            this.Controls.Add(this.wizardControl1);
            this.Name = "frmNewCompany";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Company";
            this.Load += new System.EventHandler(this.frmNewCompany_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.wizardControl1.PerformLayout();
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbConnectionCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBackupFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBackupFiles)).EndInit();
            this.wizardPage2.ResumeLayout(false);
            this.wizardPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.wizardPage3.ResumeLayout(false);
            this.wizardPage4.ResumeLayout(false);
            this.wizardPage4.PerformLayout();
            this.pageUserName.ResumeLayout(false);
            this.pageUserName.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPage2;
        private DevExpress.XtraWizard.WizardPage wizardPage3;
        private DevExpress.XtraWizard.WizardPage wizardPage4;
        private DevExpress.XtraWizard.WizardPage pageUserName;
        private WinControls.WinSelectionTextbox stbDataBasePath;
        private DevExpress.XtraGrid.GridControl gcBackupFiles;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBackupFiles;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private System.Windows.Forms.GroupBox groupBox1;
        private WinControls.WinTextBox tbWorkAdrees;
        private WinControls.WinTextBox tbWebSite;
        private WinControls.WinTextBox tbFax;
        private WinControls.WinTextBox tbEmail;
        private WinControls.WinTextBox tbLandPhone;
        private WinControls.WinTextBox tbHomeAdrees;
        private WinControls.WinTextBox tbPostCode;
        private WinControls.WinTextBox tbCellPhone;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private System.Windows.Forms.CheckBox MSIntergatedSecurity;
        private WinControls.WinComboBox cbDBType;
        private WinControls.WinTextBox tbPassword;
        private WinControls.WinTextBox tbUser;
        private WinControls.WinTextBox tbDataBase;
        private System.Windows.Forms.PictureBox pbConnectionCheck;
        private WinControls.WinDateTime dtStart;
        private WinControls.WinDateTime dtEnd;
        private WinControls.WinTextBox tbLocalSubName;
        private WinControls.WinTextBox tbLocalNameCurrency;
        private WinControls.WinTextBox tbLocalCurrencyEnglishName;
        private WinControls.WinTextBox tbLocalShortName;
        private WinControls.WinTextBox tbLocalEnglishSubName;
        private WinControls.WinTextBox tbMainPrice;
        private WinControls.WinTextBox tbMainLocalShortName;
        private WinControls.WinTextBox tbMainLocalName;
        private WinControls.WinTextBox tbMainEnglishName;
        private WinControls.WinTextBox tbMainEnglishShortName;
        private WinControls.WinTextBox tbMainEnglishSubName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private WinControls.WinTextBox tbAdminUserName;
        private WinControls.WinTextBox tbAdminPassword;
        private WinControls.WinCheckBox cbLanguage;
        private WinControls.WinComboBox cbServer;
    }
}
