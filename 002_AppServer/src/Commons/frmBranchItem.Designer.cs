namespace AppServer.Commons
{
    partial class frmBranchItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinToolStripItm tsBranchItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private WinControls.WinTextBox tbWorkAdrees;
        private WinControls.WinTextBox tbWebSite;
        private WinControls.WinTextBox tbFax;
        private WinControls.WinTextBox tbEmail;
        private WinControls.WinTextBox tbLandPhone;
        private WinControls.WinTextBox tbHomeAdrees;
        private WinControls.WinTextBox tbPostCode;
        private WinControls.WinTextBox tbCellPhone;
        private WinControls.WinComboBox cbType;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private WinControls.WinTextBox tbTaxAgent;
        private WinControls.WinTextBox tbTaxNumber;
        private WinControls.WinTextBox tbTaxAgentNumber;
        private WinControls.WinCheckBox cbHeaderFull;
        private DevExpress.XtraEditors.GroupControl gRSD;
        private WinControls.WinCheckBox cbPharmacyIntegrationEnable;
        private WinControls.WinTextBox tbUserName;
        private WinControls.WinTextBox tbPassword;
        private WinControls.WinTextBox tbGLN;
        private WinControls.WinCheckBox cbAutoPost;
        private WinControls.WinTextBox tbPharamcyCodeReadFrom;
        private DevExpress.XtraTab.XtraTabControl tabBranch;
        private DevExpress.XtraTab.XtraTabPage tabPageInfo;
        private DevExpress.XtraTab.XtraTabPage tabPageVATInfo;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private WinControls.WinTextBox tbZatcaLink;
        private WinControls.WinTextBox tbPrivateKey;
        private WinControls.WinCheckBox cbZatcaEnable;
        private WinControls.WinTextBox tbBinarySecurityToken;
        private WinControls.WinTextBox tbCertificateContent;
        private WinControls.WinTextBox tbSecret;
        private WinControls.WinButtonEdit btnEInvoicePath;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBranchItem));
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tsBranchItem = new WinControls.WinToolStripItm(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbWorkAdrees = new WinControls.WinTextBox(this.components);
            this.tbWebSite = new WinControls.WinTextBox(this.components);
            this.tbFax = new WinControls.WinTextBox(this.components);
            this.tbEmail = new WinControls.WinTextBox(this.components);
            this.tbLandPhone = new WinControls.WinTextBox(this.components);
            this.tbHomeAdrees = new WinControls.WinTextBox(this.components);
            this.tbPostCode = new WinControls.WinTextBox(this.components);
            this.tbCellPhone = new WinControls.WinTextBox(this.components);
            this.cbType = new WinControls.WinComboBox();
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.tbTaxAgent = new WinControls.WinTextBox(this.components);
            this.tbTaxNumber = new WinControls.WinTextBox(this.components);
            this.tbTaxAgentNumber = new WinControls.WinTextBox(this.components);
            this.cbHeaderFull = new WinControls.WinCheckBox();
            this.gRSD = new DevExpress.XtraEditors.GroupControl();
            this.cbAutoPost = new WinControls.WinCheckBox();
            this.tbGLN = new WinControls.WinTextBox(this.components);
            this.tbPassword = new WinControls.WinTextBox(this.components);
            this.cbPharmacyIntegrationEnable = new WinControls.WinCheckBox();
            this.tbPharamcyCodeReadFrom = new WinControls.WinTextBox(this.components);
            this.tbUserName = new WinControls.WinTextBox(this.components);
            this.tabBranch = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageVATInfo = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tbSecret = new WinControls.WinTextBox(this.components);
            this.tbZatcaLink = new WinControls.WinTextBox(this.components);
            this.tbPrivateKey = new WinControls.WinTextBox(this.components);
            this.cbZatcaEnable = new WinControls.WinCheckBox();
            this.tbBinarySecurityToken = new WinControls.WinTextBox(this.components);
            this.tbCertificateContent = new WinControls.WinTextBox(this.components);
            this.btnEInvoicePath = new WinControls.WinButtonEdit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gRSD)).BeginInit();
            this.gRSD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabBranch)).BeginInit();
            this.tabBranch.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.tabPageVATInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEInvoicePath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.Enabled = false;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(87, 21);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 21);
            this.tbNumber.TabIndex = 0;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(87, 46);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 21);
            this.tbCode.TabIndex = 1;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(87, 96);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 21);
            this.tbLocalName.TabIndex = 2;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(87, 121);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 21);
            this.tbEnglishName.TabIndex = 3;
            // 
            // tsBranchItem
            // 
            this.tsBranchItem.Location = new System.Drawing.Point(0, 0);
            this.tsBranchItem.Name = "tsBranchItem";
            this.tsBranchItem.Size = new System.Drawing.Size(759, 38);
            this.tsBranchItem.TabIndex = 248;
            this.tsBranchItem.tb_KeyDown = null;
            this.tsBranchItem.Text = "winToolStripItm1";
            this.tsBranchItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsBranchItem_ItemClicked);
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
            this.groupBox1.Location = new System.Drawing.Point(2, 162);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(684, 123);
            this.groupBox1.TabIndex = 282;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Address";
            // 
            // tbWorkAdrees
            // 
            this.tbWorkAdrees.DecmailRound = 2;
            this.tbWorkAdrees.DelayedTextChangedTimeout = 0;
            this.tbWorkAdrees.IsDecmailRound = false;
            this.tbWorkAdrees.Label = "Work Adrees";
            this.tbWorkAdrees.LabelArabic = "عنوان العمل";
            this.tbWorkAdrees.Location = new System.Drawing.Point(85, 91);
            this.tbWorkAdrees.Name = "tbWorkAdrees";
            this.tbWorkAdrees.Size = new System.Drawing.Size(165, 21);
            this.tbWorkAdrees.TabIndex = 243;
            // 
            // tbWebSite
            // 
            this.tbWebSite.DecmailRound = 2;
            this.tbWebSite.DelayedTextChangedTimeout = 0;
            this.tbWebSite.IsDecmailRound = false;
            this.tbWebSite.Label = "WebSite";
            this.tbWebSite.LabelArabic = "الموقع الالكتروني";
            this.tbWebSite.Location = new System.Drawing.Point(85, 65);
            this.tbWebSite.Name = "tbWebSite";
            this.tbWebSite.Size = new System.Drawing.Size(165, 21);
            this.tbWebSite.TabIndex = 241;
            // 
            // tbFax
            // 
            this.tbFax.DecmailRound = 2;
            this.tbFax.DelayedTextChangedTimeout = 0;
            this.tbFax.IsDecmailRound = false;
            this.tbFax.Label = "Fax";
            this.tbFax.LabelArabic = "فاكس";
            this.tbFax.Location = new System.Drawing.Point(85, 39);
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new System.Drawing.Size(165, 21);
            this.tbFax.TabIndex = 239;
            // 
            // tbEmail
            // 
            this.tbEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEmail.DecmailRound = 2;
            this.tbEmail.DelayedTextChangedTimeout = 0;
            this.tbEmail.IsDecmailRound = false;
            this.tbEmail.Label = "Email";
            this.tbEmail.LabelArabic = "البريد الالكتروني";
            this.tbEmail.Location = new System.Drawing.Point(410, 39);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(165, 21);
            this.tbEmail.TabIndex = 240;
            // 
            // tbLandPhone
            // 
            this.tbLandPhone.DecmailRound = 2;
            this.tbLandPhone.DelayedTextChangedTimeout = 0;
            this.tbLandPhone.IsDecmailRound = false;
            this.tbLandPhone.Label = "Land Phone";
            this.tbLandPhone.LabelArabic = "الهاتف الارضي";
            this.tbLandPhone.Location = new System.Drawing.Point(85, 13);
            this.tbLandPhone.Name = "tbLandPhone";
            this.tbLandPhone.Size = new System.Drawing.Size(165, 21);
            this.tbLandPhone.TabIndex = 237;
            // 
            // tbHomeAdrees
            // 
            this.tbHomeAdrees.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbHomeAdrees.DecmailRound = 2;
            this.tbHomeAdrees.DelayedTextChangedTimeout = 0;
            this.tbHomeAdrees.IsDecmailRound = false;
            this.tbHomeAdrees.Label = "Home Adrees";
            this.tbHomeAdrees.LabelArabic = "عنوان البيت";
            this.tbHomeAdrees.Location = new System.Drawing.Point(410, 65);
            this.tbHomeAdrees.Name = "tbHomeAdrees";
            this.tbHomeAdrees.Size = new System.Drawing.Size(165, 21);
            this.tbHomeAdrees.TabIndex = 242;
            // 
            // tbPostCode
            // 
            this.tbPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPostCode.DecmailRound = 2;
            this.tbPostCode.DelayedTextChangedTimeout = 0;
            this.tbPostCode.IsDecmailRound = false;
            this.tbPostCode.Label = "Post Code";
            this.tbPostCode.LabelArabic = "الرقم البريدي";
            this.tbPostCode.Location = new System.Drawing.Point(410, 91);
            this.tbPostCode.Name = "tbPostCode";
            this.tbPostCode.Size = new System.Drawing.Size(165, 21);
            this.tbPostCode.TabIndex = 244;
            // 
            // tbCellPhone
            // 
            this.tbCellPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCellPhone.DecmailRound = 2;
            this.tbCellPhone.DelayedTextChangedTimeout = 0;
            this.tbCellPhone.IsDecmailRound = false;
            this.tbCellPhone.Label = "Cell Phone";
            this.tbCellPhone.LabelArabic = "المحمول";
            this.tbCellPhone.Location = new System.Drawing.Point(410, 13);
            this.tbCellPhone.Name = "tbCellPhone";
            this.tbCellPhone.Size = new System.Drawing.Size(165, 21);
            this.tbCellPhone.TabIndex = 238;
            // 
            // cbType
            // 
            this.cbType.ChekForItemExists = false;
            this.cbType.DisplayMember = "DisplayMember";
            this.cbType.FormattingEnabled = true;
            this.cbType.ItemsDataSource = null;
            this.cbType.Label = "Type";
            this.cbType.LabelArabic = "النوع";
            this.cbType.Location = new System.Drawing.Point(87, 70);
            this.cbType.Name = "cbType";
            this.cbType.ShowUnselectedItem = false;
            this.cbType.Size = new System.Drawing.Size(165, 21);
            this.cbType.TabIndex = 287;
            this.cbType.ValueMember = "ValueMember";
            // 
            // pictureEdit
            // 
            this.pictureEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(412, 12);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.False;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Disabled;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit.Size = new System.Drawing.Size(277, 144);
            this.pictureEdit.TabIndex = 327;
            this.pictureEdit.EditValueChanged += new System.EventHandler(this.pictureEdit_EditValueChanged);
            this.pictureEdit.DoubleClick += new System.EventHandler(this.pictureEdit_DoubleClick);
            // 
            // tbTaxAgent
            // 
            this.tbTaxAgent.DecmailRound = 2;
            this.tbTaxAgent.DelayedTextChangedTimeout = 0;
            this.tbTaxAgent.IsDecmailRound = false;
            this.tbTaxAgent.Label = "Tax Agent";
            this.tbTaxAgent.LabelArabic = "العميل الضريبي";
            this.tbTaxAgent.Location = new System.Drawing.Point(87, 285);
            this.tbTaxAgent.Name = "tbTaxAgent";
            this.tbTaxAgent.Size = new System.Drawing.Size(165, 21);
            this.tbTaxAgent.TabIndex = 237;
            // 
            // tbTaxNumber
            // 
            this.tbTaxNumber.DecmailRound = 2;
            this.tbTaxNumber.DelayedTextChangedTimeout = 0;
            this.tbTaxNumber.IsDecmailRound = false;
            this.tbTaxNumber.Label = "Tax Number";
            this.tbTaxNumber.LabelArabic = "الرقم الضريبي";
            this.tbTaxNumber.Location = new System.Drawing.Point(412, 291);
            this.tbTaxNumber.Name = "tbTaxNumber";
            this.tbTaxNumber.Size = new System.Drawing.Size(165, 21);
            this.tbTaxNumber.TabIndex = 237;
            // 
            // tbTaxAgentNumber
            // 
            this.tbTaxAgentNumber.DecmailRound = 2;
            this.tbTaxAgentNumber.DelayedTextChangedTimeout = 0;
            this.tbTaxAgentNumber.IsDecmailRound = false;
            this.tbTaxAgentNumber.Label = "Tax Agent No";
            this.tbTaxAgentNumber.LabelArabic = "رقم العميل الضريبي";
            this.tbTaxAgentNumber.Location = new System.Drawing.Point(87, 311);
            this.tbTaxAgentNumber.Name = "tbTaxAgentNumber";
            this.tbTaxAgentNumber.Size = new System.Drawing.Size(165, 21);
            this.tbTaxAgentNumber.TabIndex = 237;
            // 
            // cbHeaderFull
            // 
            this.cbHeaderFull.AutoSize = true;
            this.cbHeaderFull.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbHeaderFull.IsLabelTop = false;
            this.cbHeaderFull.Label = "Header Full";
            this.cbHeaderFull.LabelArabic = "كامل الشعار";
            this.cbHeaderFull.Location = new System.Drawing.Point(87, 147);
            this.cbHeaderFull.Name = "cbHeaderFull";
            this.cbHeaderFull.Size = new System.Drawing.Size(15, 14);
            this.cbHeaderFull.TabIndex = 336;
            this.cbHeaderFull.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbHeaderFull.UseVisualStyleBackColor = true;
            // 
            // gRSD
            // 
            this.gRSD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gRSD.Controls.Add(this.cbAutoPost);
            this.gRSD.Controls.Add(this.tbGLN);
            this.gRSD.Controls.Add(this.tbPassword);
            this.gRSD.Controls.Add(this.cbPharmacyIntegrationEnable);
            this.gRSD.Controls.Add(this.tbPharamcyCodeReadFrom);
            this.gRSD.Controls.Add(this.tbUserName);
            this.gRSD.Location = new System.Drawing.Point(3, 19);
            this.gRSD.Name = "gRSD";
            this.gRSD.Size = new System.Drawing.Size(751, 129);
            this.gRSD.TabIndex = 346;
            this.gRSD.Text = "RSD";
            // 
            // cbAutoPost
            // 
            this.cbAutoPost.AutoSize = true;
            this.cbAutoPost.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAutoPost.IsLabelTop = false;
            this.cbAutoPost.Label = "Auto Post";
            this.cbAutoPost.LabelArabic = "ترحيل فوري";
            this.cbAutoPost.Location = new System.Drawing.Point(410, 30);
            this.cbAutoPost.Name = "cbAutoPost";
            this.cbAutoPost.Size = new System.Drawing.Size(15, 14);
            this.cbAutoPost.TabIndex = 164;
            this.cbAutoPost.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAutoPost.UseVisualStyleBackColor = true;
            // 
            // tbGLN
            // 
            this.tbGLN.DecmailRound = 2;
            this.tbGLN.DelayedTextChangedTimeout = 0;
            this.tbGLN.IsDecmailRound = false;
            this.tbGLN.Label = "GLN";
            this.tbGLN.LabelArabic = "GLN";
            this.tbGLN.Location = new System.Drawing.Point(85, 103);
            this.tbGLN.Name = "tbGLN";
            this.tbGLN.Size = new System.Drawing.Size(165, 21);
            this.tbGLN.TabIndex = 162;
            // 
            // tbPassword
            // 
            this.tbPassword.DecmailRound = 2;
            this.tbPassword.DelayedTextChangedTimeout = 0;
            this.tbPassword.IsDecmailRound = false;
            this.tbPassword.Label = "Password";
            this.tbPassword.LabelArabic = "كلمة المرور";
            this.tbPassword.Location = new System.Drawing.Point(85, 77);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(165, 21);
            this.tbPassword.TabIndex = 160;
            // 
            // cbPharmacyIntegrationEnable
            // 
            this.cbPharmacyIntegrationEnable.AutoSize = true;
            this.cbPharmacyIntegrationEnable.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbPharmacyIntegrationEnable.IsLabelTop = false;
            this.cbPharmacyIntegrationEnable.Label = "Integration Enable";
            this.cbPharmacyIntegrationEnable.LabelArabic = "تفعيل الصيدليات";
            this.cbPharmacyIntegrationEnable.Location = new System.Drawing.Point(85, 30);
            this.cbPharmacyIntegrationEnable.Name = "cbPharmacyIntegrationEnable";
            this.cbPharmacyIntegrationEnable.Size = new System.Drawing.Size(15, 14);
            this.cbPharmacyIntegrationEnable.TabIndex = 157;
            this.cbPharmacyIntegrationEnable.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbPharmacyIntegrationEnable.UseVisualStyleBackColor = true;
            // 
            // tbPharamcyCodeReadFrom
            // 
            this.tbPharamcyCodeReadFrom.DecmailRound = 2;
            this.tbPharamcyCodeReadFrom.DelayedTextChangedTimeout = 0;
            this.tbPharamcyCodeReadFrom.IsDecmailRound = false;
            this.tbPharamcyCodeReadFrom.Label = "Code Read From";
            this.tbPharamcyCodeReadFrom.LabelArabic = "قراءة الكود من";
            this.tbPharamcyCodeReadFrom.Location = new System.Drawing.Point(410, 50);
            this.tbPharamcyCodeReadFrom.Name = "tbPharamcyCodeReadFrom";
            this.tbPharamcyCodeReadFrom.Size = new System.Drawing.Size(165, 21);
            this.tbPharamcyCodeReadFrom.TabIndex = 156;
            // 
            // tbUserName
            // 
            this.tbUserName.DecmailRound = 2;
            this.tbUserName.DelayedTextChangedTimeout = 0;
            this.tbUserName.IsDecmailRound = false;
            this.tbUserName.Label = "User Name";
            this.tbUserName.LabelArabic = "اسم االمستخدم";
            this.tbUserName.Location = new System.Drawing.Point(85, 50);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(165, 21);
            this.tbUserName.TabIndex = 156;
            // 
            // tabBranch
            // 
            this.tabBranch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBranch.Location = new System.Drawing.Point(0, 38);
            this.tabBranch.Name = "tabBranch";
            this.tabBranch.SelectedTabPage = this.tabPageInfo;
            this.tabBranch.Size = new System.Drawing.Size(759, 520);
            this.tabBranch.TabIndex = 356;
            this.tabBranch.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageInfo,
            this.tabPageVATInfo});
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.cbType);
            this.tabPageInfo.Controls.Add(this.tbEnglishName);
            this.tabPageInfo.Controls.Add(this.cbHeaderFull);
            this.tabPageInfo.Controls.Add(this.tbLocalName);
            this.tabPageInfo.Controls.Add(this.pictureEdit);
            this.tabPageInfo.Controls.Add(this.tbCode);
            this.tabPageInfo.Controls.Add(this.tbTaxAgent);
            this.tabPageInfo.Controls.Add(this.groupBox1);
            this.tabPageInfo.Controls.Add(this.tbTaxNumber);
            this.tabPageInfo.Controls.Add(this.tbNumber);
            this.tabPageInfo.Controls.Add(this.tbTaxAgentNumber);
            this.tabPageInfo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabPageInfo.ImageOptions.SvgImage")));
            this.tabPageInfo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Size = new System.Drawing.Size(757, 492);
            this.tabPageInfo.Text = "Info";
            // 
            // tabPageVATInfo
            // 
            this.tabPageVATInfo.Controls.Add(this.groupControl1);
            this.tabPageVATInfo.Controls.Add(this.gRSD);
            this.tabPageVATInfo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabPageVATInfo.ImageOptions.SvgImage")));
            this.tabPageVATInfo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabPageVATInfo.Name = "tabPageVATInfo";
            this.tabPageVATInfo.Size = new System.Drawing.Size(757, 492);
            this.tabPageVATInfo.Text = "VAT Info";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.btnEInvoicePath);
            this.groupControl1.Controls.Add(this.tbSecret);
            this.groupControl1.Controls.Add(this.tbZatcaLink);
            this.groupControl1.Controls.Add(this.tbPrivateKey);
            this.groupControl1.Controls.Add(this.cbZatcaEnable);
            this.groupControl1.Controls.Add(this.tbBinarySecurityToken);
            this.groupControl1.Controls.Add(this.tbCertificateContent);
            this.groupControl1.Location = new System.Drawing.Point(3, 154);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(751, 190);
            this.groupControl1.TabIndex = 346;
            this.groupControl1.Text = "ZATCA";
            // 
            // tbSecret
            // 
            this.tbSecret.DecmailRound = 2;
            this.tbSecret.DelayedTextChangedTimeout = 0;
            this.tbSecret.IsDecmailRound = false;
            this.tbSecret.Label = "Secret";
            this.tbSecret.LabelArabic = "سر";
            this.tbSecret.Location = new System.Drawing.Point(410, 77);
            this.tbSecret.Name = "tbSecret";
            this.tbSecret.Size = new System.Drawing.Size(165, 21);
            this.tbSecret.TabIndex = 162;
            // 
            // tbZatcaLink
            // 
            this.tbZatcaLink.DecmailRound = 2;
            this.tbZatcaLink.DelayedTextChangedTimeout = 0;
            this.tbZatcaLink.IsDecmailRound = false;
            this.tbZatcaLink.Label = "Zatca Link";
            this.tbZatcaLink.LabelArabic = "رابط الموقع";
            this.tbZatcaLink.Location = new System.Drawing.Point(85, 103);
            this.tbZatcaLink.Name = "tbZatcaLink";
            this.tbZatcaLink.Size = new System.Drawing.Size(165, 21);
            this.tbZatcaLink.TabIndex = 162;
            // 
            // tbPrivateKey
            // 
            this.tbPrivateKey.DecmailRound = 2;
            this.tbPrivateKey.DelayedTextChangedTimeout = 0;
            this.tbPrivateKey.IsDecmailRound = false;
            this.tbPrivateKey.Label = "Private Key";
            this.tbPrivateKey.LabelArabic = "مفتاح سري";
            this.tbPrivateKey.Location = new System.Drawing.Point(85, 77);
            this.tbPrivateKey.Name = "tbPrivateKey";
            this.tbPrivateKey.Size = new System.Drawing.Size(165, 21);
            this.tbPrivateKey.TabIndex = 160;
            // 
            // cbZatcaEnable
            // 
            this.cbZatcaEnable.AutoSize = true;
            this.cbZatcaEnable.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbZatcaEnable.IsLabelTop = false;
            this.cbZatcaEnable.Label = "Zatca Enable";
            this.cbZatcaEnable.LabelArabic = "تفعيل";
            this.cbZatcaEnable.Location = new System.Drawing.Point(85, 30);
            this.cbZatcaEnable.Name = "cbZatcaEnable";
            this.cbZatcaEnable.Size = new System.Drawing.Size(15, 14);
            this.cbZatcaEnable.TabIndex = 157;
            this.cbZatcaEnable.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbZatcaEnable.UseVisualStyleBackColor = true;
            // 
            // tbBinarySecurityToken
            // 
            this.tbBinarySecurityToken.DecmailRound = 2;
            this.tbBinarySecurityToken.DelayedTextChangedTimeout = 0;
            this.tbBinarySecurityToken.IsDecmailRound = false;
            this.tbBinarySecurityToken.Label = "Binary Security Token";
            this.tbBinarySecurityToken.LabelArabic = "رمز الأمان الثنائي";
            this.tbBinarySecurityToken.Location = new System.Drawing.Point(410, 50);
            this.tbBinarySecurityToken.Name = "tbBinarySecurityToken";
            this.tbBinarySecurityToken.Size = new System.Drawing.Size(165, 21);
            this.tbBinarySecurityToken.TabIndex = 156;
            // 
            // tbCertificateContent
            // 
            this.tbCertificateContent.DecmailRound = 2;
            this.tbCertificateContent.DelayedTextChangedTimeout = 0;
            this.tbCertificateContent.IsDecmailRound = false;
            this.tbCertificateContent.Label = "Certificate Content";
            this.tbCertificateContent.LabelArabic = "محتوى الشهادة";
            this.tbCertificateContent.Location = new System.Drawing.Point(85, 50);
            this.tbCertificateContent.Name = "tbCertificateContent";
            this.tbCertificateContent.Size = new System.Drawing.Size(165, 21);
            this.tbCertificateContent.TabIndex = 156;
            // 
            // btnEInvoicePath
            // 
            this.btnEInvoicePath.Label = "EInvoice Path";
            this.btnEInvoicePath.LabelArabic = "مسار الفواتير";
            this.btnEInvoicePath.Location = new System.Drawing.Point(410, 103);
            this.btnEInvoicePath.Name = "btnEInvoicePath";
            this.btnEInvoicePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEInvoicePath.Size = new System.Drawing.Size(165, 20);
            this.btnEInvoicePath.TabIndex = 170;
            this.btnEInvoicePath.SelectClick += new System.EventHandler(this.btnEInvoicePath_SelectClick);
            // 
            // frmBranchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 558);
            this.Controls.Add(this.tabBranch);
            this.Controls.Add(this.tsBranchItem);
            this.Name = "frmBranchItem";
            this.Text = "Branch Item";
            this.Load += new System.EventHandler(this.frmBranchItem_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gRSD)).EndInit();
            this.gRSD.ResumeLayout(false);
            this.gRSD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabBranch)).EndInit();
            this.tabBranch.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            this.tabPageVATInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEInvoicePath.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
