namespace FixedAssetApp
{
    partial class frmAmortization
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAmortization));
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
            this.winToolStripItm1 = new WinControls.WinToolStripItm(this.components);
            this.TabFixedAsset = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.stbBranch = new WinControls.WinButtonEdit();
            this.stbParent = new WinControls.WinButtonEdit();
            this.tbDepreciationDays = new WinControls.WinTextBox(this.components);
            this.tbDepreciationPerDay = new WinControls.WinTextBox(this.components);
            this.cbAutoCalculation = new WinControls.WinCheckBox();
            this.cbIsSold = new WinControls.WinCheckBox();
            this.cbType = new WinControls.WinComboBox();
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.dtDepreciateToDate = new WinControls.WinDateTime(this.components);
            this.dtLastDepreciationDate = new WinControls.WinDateTime(this.components);
            this.dtSaleDate = new WinControls.WinDateTime(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.dtStartingDate = new WinControls.WinDateTime(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbSaleAmount = new WinControls.WinTextBox(this.components);
            this.tbPreviousdepreciatedAmount = new WinControls.WinTextBox(this.components);
            this.tbAmount = new WinControls.WinTextBox(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.stbAccountCredit = new WinControls.WinButtonEdit();
            this.stbAccountDebit = new WinControls.WinButtonEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.TabPagePreviousAllocation = new DevExpress.XtraTab.XtraTabPage();
            this.dtToDateDepreciation = new WinControls.WinDateTime(this.components);
            this.gcDepreciation = new DevExpress.XtraGrid.GridControl();
            this.gvDepreciation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.deleteDepreciation = new DevExpress.XtraEditors.SimpleButton();
            this.TabPageRecurringTask = new DevExpress.XtraTab.XtraTabPage();
            this.btnDeleteRecurringTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditRecurringTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddRecurringTask = new DevExpress.XtraEditors.SimpleButton();
            this.gcRecurringTasks = new DevExpress.XtraGrid.GridControl();
            this.gvRecurringTasks = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TabPageLinks = new DevExpress.XtraTab.XtraTabPage();
            this.stbCostCenterDebit = new WinControls.WinButtonEdit();
            this.stbCostCenterCredit = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.TabFixedAsset)).BeginInit();
            this.TabFixedAsset.SuspendLayout();
            this.TabPageGeneral.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountCredit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountDebit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            this.TabPagePreviousAllocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDepreciation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepreciation)).BeginInit();
            this.TabPageRecurringTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRecurringTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecurringTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCostCenterDebit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCostCenterCredit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // winToolStripItm1
            // 
            this.winToolStripItm1.Location = new System.Drawing.Point(0, 0);
            this.winToolStripItm1.Name = "winToolStripItm1";
            this.winToolStripItm1.Size = new System.Drawing.Size(924, 38);
            this.winToolStripItm1.TabIndex = 0;
            this.winToolStripItm1.tb_KeyDown = null;
            this.winToolStripItm1.Text = "winToolStripItm1";
            this.winToolStripItm1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.winToolStripItm1_ItemClicked);
            // 
            // TabFixedAsset
            // 
            this.TabFixedAsset.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabFixedAsset.Location = new System.Drawing.Point(0, 42);
            this.TabFixedAsset.Name = "TabFixedAsset";
            this.TabFixedAsset.SelectedTabPage = this.TabPageGeneral;
            this.TabFixedAsset.Size = new System.Drawing.Size(924, 438);
            this.TabFixedAsset.TabIndex = 52;
            this.TabFixedAsset.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageGeneral,
            this.TabPagePreviousAllocation,
            this.TabPageRecurringTask,
            this.TabPageLinks});
            this.TabFixedAsset.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.TabFixedAsset_SelectedPageChanged);
            // 
            // TabPageGeneral
            // 
            this.TabPageGeneral.Controls.Add(this.panel2);
            this.TabPageGeneral.Controls.Add(this.panel1);
            this.TabPageGeneral.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabPageGeneral.ImageOptions.Image")));
            this.TabPageGeneral.Name = "TabPageGeneral";
            this.TabPageGeneral.Size = new System.Drawing.Size(922, 394);
            this.TabPageGeneral.Text = "General";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.stbBranch);
            this.panel2.Controls.Add(this.stbParent);
            this.panel2.Controls.Add(this.tbDepreciationDays);
            this.panel2.Controls.Add(this.tbDepreciationPerDay);
            this.panel2.Controls.Add(this.cbAutoCalculation);
            this.panel2.Controls.Add(this.cbIsSold);
            this.panel2.Controls.Add(this.cbType);
            this.panel2.Controls.Add(this.tbLocalName);
            this.panel2.Controls.Add(this.dtDepreciateToDate);
            this.panel2.Controls.Add(this.dtLastDepreciationDate);
            this.panel2.Controls.Add(this.dtSaleDate);
            this.panel2.Controls.Add(this.tbEnglishName);
            this.panel2.Controls.Add(this.dtStartingDate);
            this.panel2.Controls.Add(this.tbCode);
            this.panel2.Controls.Add(this.tbNumber);
            this.panel2.Controls.Add(this.tbSaleAmount);
            this.panel2.Controls.Add(this.tbPreviousdepreciatedAmount);
            this.panel2.Controls.Add(this.tbAmount);
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(918, 206);
            this.panel2.TabIndex = 0;
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(670, 12);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.stbBranch.Size = new System.Drawing.Size(164, 20);
            this.stbBranch.TabIndex = 1036;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // stbParent
            // 
            this.stbParent.Label = "Parent";
            this.stbParent.LabelArabic = "الاصل";
            this.stbParent.Location = new System.Drawing.Point(95, 147);
            this.stbParent.Name = "stbParent";
            this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.stbParent.Size = new System.Drawing.Size(164, 20);
            this.stbParent.TabIndex = 193;
            this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
            // 
            // tbDepreciationDays
            // 
            this.tbDepreciationDays.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbDepreciationDays.DecmailRound = 2;
            this.tbDepreciationDays.DelayedTextChangedTimeout = 0;
            this.tbDepreciationDays.IsDecmailRound = false;
            this.tbDepreciationDays.Label = "Depreciation Days";
            this.tbDepreciationDays.LabelArabic = "أيام الإهلاك";
            this.tbDepreciationDays.Location = new System.Drawing.Point(669, 147);
            this.tbDepreciationDays.Name = "tbDepreciationDays";
            this.tbDepreciationDays.ReadOnly = true;
            this.tbDepreciationDays.Size = new System.Drawing.Size(165, 21);
            this.tbDepreciationDays.TabIndex = 1015;
            // 
            // tbDepreciationPerDay
            // 
            this.tbDepreciationPerDay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbDepreciationPerDay.DecmailRound = 2;
            this.tbDepreciationPerDay.DelayedTextChangedTimeout = 0;
            this.tbDepreciationPerDay.IsDecmailRound = false;
            this.tbDepreciationPerDay.Label = "Alloc. Daily";
            this.tbDepreciationPerDay.LabelArabic = "التوزيع اليومي";
            this.tbDepreciationPerDay.Location = new System.Drawing.Point(363, 147);
            this.tbDepreciationPerDay.Name = "tbDepreciationPerDay";
            this.tbDepreciationPerDay.ReadOnly = true;
            this.tbDepreciationPerDay.Size = new System.Drawing.Size(165, 21);
            this.tbDepreciationPerDay.TabIndex = 1015;
            // 
            // cbAutoCalculation
            // 
            this.cbAutoCalculation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbAutoCalculation.AutoSize = true;
            this.cbAutoCalculation.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAutoCalculation.IsLabelTop = false;
            this.cbAutoCalculation.Label = "Auto Calculation";
            this.cbAutoCalculation.LabelArabic = "اهلاك ذاتي";
            this.cbAutoCalculation.Location = new System.Drawing.Point(671, 39);
            this.cbAutoCalculation.Name = "cbAutoCalculation";
            this.cbAutoCalculation.Size = new System.Drawing.Size(15, 14);
            this.cbAutoCalculation.TabIndex = 967;
            this.cbAutoCalculation.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAutoCalculation.UseVisualStyleBackColor = true;
            this.cbAutoCalculation.CheckedChanged += new System.EventHandler(this.cbAutoCalculation_CheckedChanged);
            // 
            // cbIsSold
            // 
            this.cbIsSold.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbIsSold.AutoSize = true;
            this.cbIsSold.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsSold.IsLabelTop = false;
            this.cbIsSold.Label = "Is Stopped";
            this.cbIsSold.LabelArabic = "موقوف";
            this.cbIsSold.Location = new System.Drawing.Point(670, 66);
            this.cbIsSold.Name = "cbIsSold";
            this.cbIsSold.Size = new System.Drawing.Size(15, 14);
            this.cbIsSold.TabIndex = 967;
            this.cbIsSold.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsSold.UseVisualStyleBackColor = true;
            this.cbIsSold.CheckedChanged += new System.EventHandler(this.cbIsSold_CheckedChanged);
            // 
            // cbType
            // 
            this.cbType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbType.ChekForItemExists = false;
            this.cbType.DisplayMember = "DisplayMember";
            this.cbType.FormattingEnabled = true;
            this.cbType.ItemsDataSource = null;
            this.cbType.Label = "Type";
            this.cbType.LabelArabic = "النوع";
            this.cbType.Location = new System.Drawing.Point(94, 120);
            this.cbType.Name = "cbType";
            this.cbType.ShowUnselectedItem = false;
            this.cbType.Size = new System.Drawing.Size(165, 21);
            this.cbType.TabIndex = 143;
            this.cbType.ValueMember = "ValueMember";
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // tbLocalName
            // 
            this.tbLocalName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(94, 66);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 21);
            this.tbLocalName.TabIndex = 54;
            // 
            // dtDepreciateToDate
            // 
            this.dtDepreciateToDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtDepreciateToDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtDepreciateToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDepreciateToDate.IsNull = false;
            this.dtDepreciateToDate.Label = "Depreciate To";
            this.dtDepreciateToDate.LabelArabic = "إهلاك الى";
            this.dtDepreciateToDate.Location = new System.Drawing.Point(363, 120);
            this.dtDepreciateToDate.Name = "dtDepreciateToDate";
            this.dtDepreciateToDate.Size = new System.Drawing.Size(165, 21);
            this.dtDepreciateToDate.TabIndex = 64;
            this.dtDepreciateToDate.ValueChanged += new System.EventHandler(this.dtDepreciateToDate_ValueChanged);
            // 
            // dtLastDepreciationDate
            // 
            this.dtLastDepreciationDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtLastDepreciationDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtLastDepreciationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtLastDepreciationDate.IsNull = false;
            this.dtLastDepreciationDate.Label = "Last Alloc.";
            this.dtLastDepreciationDate.LabelArabic = "اخر توزيع";
            this.dtLastDepreciationDate.Location = new System.Drawing.Point(363, 66);
            this.dtLastDepreciationDate.Name = "dtLastDepreciationDate";
            this.dtLastDepreciationDate.Size = new System.Drawing.Size(165, 21);
            this.dtLastDepreciationDate.TabIndex = 64;
            this.dtLastDepreciationDate.ValueChanged += new System.EventHandler(this.dtLastDepreciationDate_ValueChanged);
            // 
            // dtSaleDate
            // 
            this.dtSaleDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtSaleDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtSaleDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtSaleDate.IsNull = false;
            this.dtSaleDate.Label = "Stopped Date";
            this.dtSaleDate.LabelArabic = "تاريخ الإيقاف";
            this.dtSaleDate.Location = new System.Drawing.Point(669, 93);
            this.dtSaleDate.Name = "dtSaleDate";
            this.dtSaleDate.Size = new System.Drawing.Size(165, 21);
            this.dtSaleDate.TabIndex = 64;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "Eng. Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(94, 93);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 21);
            this.tbEnglishName.TabIndex = 55;
            // 
            // dtStartingDate
            // 
            this.dtStartingDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtStartingDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtStartingDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartingDate.IsNull = false;
            this.dtStartingDate.Label = "Start Date";
            this.dtStartingDate.LabelArabic = "تاريخ البداية";
            this.dtStartingDate.Location = new System.Drawing.Point(363, 12);
            this.dtStartingDate.Name = "dtStartingDate";
            this.dtStartingDate.Size = new System.Drawing.Size(165, 21);
            this.dtStartingDate.TabIndex = 64;
            // 
            // tbCode
            // 
            this.tbCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(94, 39);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 21);
            this.tbCode.TabIndex = 52;
            // 
            // tbNumber
            // 
            this.tbNumber.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "رقم";
            this.tbNumber.Location = new System.Drawing.Point(94, 12);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 21);
            this.tbNumber.TabIndex = 53;
            // 
            // tbSaleAmount
            // 
            this.tbSaleAmount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbSaleAmount.DecmailRound = 2;
            this.tbSaleAmount.DelayedTextChangedTimeout = 0;
            this.tbSaleAmount.IsDecmailRound = false;
            this.tbSaleAmount.Label = "Sale Amount";
            this.tbSaleAmount.LabelArabic = "المبيع";
            this.tbSaleAmount.Location = new System.Drawing.Point(669, 120);
            this.tbSaleAmount.Name = "tbSaleAmount";
            this.tbSaleAmount.Size = new System.Drawing.Size(165, 21);
            this.tbSaleAmount.TabIndex = 53;
            // 
            // tbPreviousdepreciatedAmount
            // 
            this.tbPreviousdepreciatedAmount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbPreviousdepreciatedAmount.DecmailRound = 2;
            this.tbPreviousdepreciatedAmount.DelayedTextChangedTimeout = 0;
            this.tbPreviousdepreciatedAmount.IsDecmailRound = false;
            this.tbPreviousdepreciatedAmount.Label = "Previous Alloc";
            this.tbPreviousdepreciatedAmount.LabelArabic = "التوزيع السابق";
            this.tbPreviousdepreciatedAmount.Location = new System.Drawing.Point(363, 93);
            this.tbPreviousdepreciatedAmount.Name = "tbPreviousdepreciatedAmount";
            this.tbPreviousdepreciatedAmount.Size = new System.Drawing.Size(165, 21);
            this.tbPreviousdepreciatedAmount.TabIndex = 53;
            this.tbPreviousdepreciatedAmount.TextChanged += new System.EventHandler(this.tbAmount_TextChanged);
            // 
            // tbAmount
            // 
            this.tbAmount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbAmount.DecmailRound = 2;
            this.tbAmount.DelayedTextChangedTimeout = 0;
            this.tbAmount.IsDecmailRound = false;
            this.tbAmount.Label = "Value";
            this.tbAmount.LabelArabic = " القيمة";
            this.tbAmount.Location = new System.Drawing.Point(363, 39);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(165, 21);
            this.tbAmount.TabIndex = 53;
            this.tbAmount.TextChanged += new System.EventHandler(this.tbAmount_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.stbCostCenterCredit);
            this.panel1.Controls.Add(this.stbCostCenterDebit);
            this.panel1.Controls.Add(this.stbAccountCredit);
            this.panel1.Controls.Add(this.stbAccountDebit);
            this.panel1.Controls.Add(this.tbNote);
            this.panel1.Controls.Add(this.pictureEdit);
            this.panel1.Location = new System.Drawing.Point(0, 215);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(918, 180);
            this.panel1.TabIndex = 181;
            // 
            // stbAccountCredit
            // 
            this.stbAccountCredit.Label = "Ac\\ Credit";
            this.stbAccountCredit.LabelArabic = "ح/ دائن";
            this.stbAccountCredit.Location = new System.Drawing.Point(94, 29);
            this.stbAccountCredit.Name = "stbAccountCredit";
            this.stbAccountCredit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.stbAccountCredit.Size = new System.Drawing.Size(165, 20);
            this.stbAccountCredit.TabIndex = 195;
            this.stbAccountCredit.SelectClick += new System.EventHandler(this.stbAccountCredit_SelectClick);
            // 
            // stbAccountDebit
            // 
            this.stbAccountDebit.Label = "Ac\\ Debit";
            this.stbAccountDebit.LabelArabic = "ح/ مدين";
            this.stbAccountDebit.Location = new System.Drawing.Point(95, 3);
            this.stbAccountDebit.Name = "stbAccountDebit";
            this.stbAccountDebit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.stbAccountDebit.Size = new System.Drawing.Size(164, 20);
            this.stbAccountDebit.TabIndex = 193;
            this.stbAccountDebit.SelectClick += new System.EventHandler(this.stbAccountDebit_SelectClick);
            // 
            // tbNote
            // 
            this.tbNote.AllowDrop = true;
            this.tbNote.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(95, 52);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(164, 128);
            this.tbNote.TabIndex = 183;
            // 
            // pictureEdit
            // 
            this.pictureEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(670, 3);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit.Size = new System.Drawing.Size(164, 129);
            this.pictureEdit.TabIndex = 56;
            this.pictureEdit.ImageChanged += new System.EventHandler(this.pictureEdit_ImageChanged);
            this.pictureEdit.DoubleClick += new System.EventHandler(this.pictureEdit_DoubleClick);
            // 
            // TabPagePreviousAllocation
            // 
            this.TabPagePreviousAllocation.Controls.Add(this.dtToDateDepreciation);
            this.TabPagePreviousAllocation.Controls.Add(this.gcDepreciation);
            this.TabPagePreviousAllocation.Controls.Add(this.deleteDepreciation);
            this.TabPagePreviousAllocation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabPagePreviousAllocation.ImageOptions.Image")));
            this.TabPagePreviousAllocation.Name = "TabPagePreviousAllocation";
            this.TabPagePreviousAllocation.Size = new System.Drawing.Size(922, 394);
            this.TabPagePreviousAllocation.Text = "Previous Allocation";
            // 
            // dtToDateDepreciation
            // 
            this.dtToDateDepreciation.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtToDateDepreciation.IsNull = false;
            this.dtToDateDepreciation.Label = "to Date";
            this.dtToDateDepreciation.LabelArabic = "الى تاريخ";
            this.dtToDateDepreciation.Location = new System.Drawing.Point(359, 9);
            this.dtToDateDepreciation.Name = "dtToDateDepreciation";
            this.dtToDateDepreciation.Size = new System.Drawing.Size(126, 21);
            this.dtToDateDepreciation.TabIndex = 6;
            this.dtToDateDepreciation.ValueChanged += new System.EventHandler(this.dtToDateDepreciation_ValueChanged);
            // 
            // gcDepreciation
            // 
            this.gcDepreciation.Location = new System.Drawing.Point(-1, 45);
            this.gcDepreciation.MainView = this.gvDepreciation;
            this.gcDepreciation.Name = "gcDepreciation";
            this.gcDepreciation.Size = new System.Drawing.Size(896, 346);
            this.gcDepreciation.TabIndex = 5;
            this.gcDepreciation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDepreciation});
            // 
            // gvDepreciation
            // 
            this.gvDepreciation.GridControl = this.gcDepreciation;
            this.gvDepreciation.Name = "gvDepreciation";
            this.gvDepreciation.CustomDrawRowFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gvDepreciation_CustomDrawRowFooterCell);
            this.gvDepreciation.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gvDepreciation_CustomDrawFooterCell);
            this.gvDepreciation.DoubleClick += new System.EventHandler(this.gvDepreciation_DoubleClick);
            // 
            // deleteDepreciation
            // 
            this.deleteDepreciation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("deleteDepreciation.ImageOptions.Image")));
            this.deleteDepreciation.Location = new System.Drawing.Point(6, 4);
            this.deleteDepreciation.Name = "deleteDepreciation";
            this.deleteDepreciation.Size = new System.Drawing.Size(38, 35);
            this.deleteDepreciation.TabIndex = 2;
            this.deleteDepreciation.Click += new System.EventHandler(this.deleteDepreciation_Click);
            // 
            // TabPageRecurringTask
            // 
            this.TabPageRecurringTask.Controls.Add(this.btnDeleteRecurringTask);
            this.TabPageRecurringTask.Controls.Add(this.btnEditRecurringTask);
            this.TabPageRecurringTask.Controls.Add(this.btnAddRecurringTask);
            this.TabPageRecurringTask.Controls.Add(this.gcRecurringTasks);
            this.TabPageRecurringTask.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabPageRecurringTask.ImageOptions.Image")));
            this.TabPageRecurringTask.Name = "TabPageRecurringTask";
            this.TabPageRecurringTask.Size = new System.Drawing.Size(922, 394);
            this.TabPageRecurringTask.Text = "Recurring Tasks";
            // 
            // btnDeleteRecurringTask
            // 
            this.btnDeleteRecurringTask.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRecurringTask.ImageOptions.Image")));
            this.btnDeleteRecurringTask.Location = new System.Drawing.Point(93, 4);
            this.btnDeleteRecurringTask.Name = "btnDeleteRecurringTask";
            this.btnDeleteRecurringTask.Size = new System.Drawing.Size(38, 35);
            this.btnDeleteRecurringTask.TabIndex = 2;
            this.btnDeleteRecurringTask.Click += new System.EventHandler(this.btnDeleteRecurringTask_Click);
            // 
            // btnEditRecurringTask
            // 
            this.btnEditRecurringTask.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditRecurringTask.ImageOptions.Image")));
            this.btnEditRecurringTask.Location = new System.Drawing.Point(49, 4);
            this.btnEditRecurringTask.Name = "btnEditRecurringTask";
            this.btnEditRecurringTask.Size = new System.Drawing.Size(38, 35);
            this.btnEditRecurringTask.TabIndex = 3;
            this.btnEditRecurringTask.Click += new System.EventHandler(this.btnEditRecurringTask_Click);
            // 
            // btnAddRecurringTask
            // 
            this.btnAddRecurringTask.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRecurringTask.ImageOptions.Image")));
            this.btnAddRecurringTask.Location = new System.Drawing.Point(5, 4);
            this.btnAddRecurringTask.Name = "btnAddRecurringTask";
            this.btnAddRecurringTask.Size = new System.Drawing.Size(38, 35);
            this.btnAddRecurringTask.TabIndex = 4;
            this.btnAddRecurringTask.Click += new System.EventHandler(this.btnAddRecurringTask_Click);
            // 
            // gcRecurringTasks
            // 
            this.gcRecurringTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcRecurringTasks.Location = new System.Drawing.Point(3, 45);
            this.gcRecurringTasks.MainView = this.gvRecurringTasks;
            this.gcRecurringTasks.Name = "gcRecurringTasks";
            this.gcRecurringTasks.Size = new System.Drawing.Size(892, 346);
            this.gcRecurringTasks.TabIndex = 1;
            this.gcRecurringTasks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRecurringTasks});
            // 
            // gvRecurringTasks
            // 
            this.gvRecurringTasks.GridControl = this.gcRecurringTasks;
            this.gvRecurringTasks.Name = "gvRecurringTasks";
            // 
            // TabPageLinks
            // 
            this.TabPageLinks.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabPageLinks.ImageOptions.Image")));
            this.TabPageLinks.Name = "TabPageLinks";
            this.TabPageLinks.Size = new System.Drawing.Size(922, 394);
            this.TabPageLinks.Text = "Attachments";
            // 
            // stbCostCenterDebit
            // 
            this.stbCostCenterDebit.Label = "CostCenter\\ Debit";
            this.stbCostCenterDebit.LabelArabic = "مركز كلفه/ مدين";
            this.stbCostCenterDebit.Location = new System.Drawing.Point(363, 3);
            this.stbCostCenterDebit.Name = "stbCostCenterDebit";
            this.stbCostCenterDebit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbCostCenterDebit.Size = new System.Drawing.Size(165, 20);
            this.stbCostCenterDebit.TabIndex = 203;
            this.stbCostCenterDebit.SelectClick += new System.EventHandler(this.stbCostCenterDebit_SelectClick);
            // 
            // stbCostCenterCredit
            // 
            this.stbCostCenterCredit.Label = "CostCenter\\ Credit";
            this.stbCostCenterCredit.LabelArabic = "مركز كلفه/ دائن";
            this.stbCostCenterCredit.Location = new System.Drawing.Point(363, 29);
            this.stbCostCenterCredit.Name = "stbCostCenterCredit";
            this.stbCostCenterCredit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbCostCenterCredit.Size = new System.Drawing.Size(165, 20);
            this.stbCostCenterCredit.TabIndex = 205;
            this.stbCostCenterCredit.SelectClick += new System.EventHandler(this.stbCostCenterCredit_SelectClick);
            // 
            // frmAmortization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 491);
            this.Controls.Add(this.TabFixedAsset);
            this.Controls.Add(this.winToolStripItm1);
            this.Name = "frmAmortization";
            this.Text = "Expenses and revenue allocation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFixedAsset_FormClosing);
            this.Load += new System.EventHandler(this.frmAmortization_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TabFixedAsset)).EndInit();
            this.TabFixedAsset.ResumeLayout(false);
            this.TabPageGeneral.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountCredit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountDebit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            this.TabPagePreviousAllocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDepreciation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepreciation)).EndInit();
            this.TabPageRecurringTask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRecurringTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecurringTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCostCenterDebit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCostCenterCredit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripItm winToolStripItm1;
        private DevExpress.XtraTab.XtraTabControl TabFixedAsset;
        private DevExpress.XtraTab.XtraTabPage TabPageGeneral;
        private DevExpress.XtraTab.XtraTabPage TabPagePreviousAllocation;
        private DevExpress.XtraTab.XtraTabPage TabPageLinks;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinDateTime dtStartingDate;
        private WinControls.WinDateTime dtLastDepreciationDate;
        private WinControls.WinTextBox tbPreviousdepreciatedAmount;
        private WinControls.WinTextBox tbAmount;
        private WinControls.WinComboBox cbType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private WinControls.WinDateTime dtSaleDate;
        private WinControls.WinTextBox tbSaleAmount;
        private WinControls.WinCheckBox cbAutoCalculation;
        private WinControls.WinCheckBox cbIsSold;
        private DevExpress.XtraGrid.GridControl gcDepreciation;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDepreciation;
        private DevExpress.XtraEditors.SimpleButton deleteDepreciation;
        private WinControls.WinDateTime dtToDateDepreciation;
        private DevExpress.XtraTab.XtraTabPage TabPageRecurringTask;
        private DevExpress.XtraGrid.GridControl gcRecurringTasks;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRecurringTasks;
        private DevExpress.XtraEditors.SimpleButton btnDeleteRecurringTask;
        private DevExpress.XtraEditors.SimpleButton btnEditRecurringTask;
        private DevExpress.XtraEditors.SimpleButton btnAddRecurringTask;
        private WinControls.WinTextBox tbDepreciationPerDay;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinDateTime dtDepreciateToDate;
        private WinControls.WinTextBox tbDepreciationDays;
        private WinControls.WinButtonEdit stbParent;
        private WinControls.WinButtonEdit stbBranch;
        private WinControls.WinButtonEdit stbAccountDebit;
        private WinControls.WinButtonEdit stbAccountCredit;
        private WinControls.WinButtonEdit stbCostCenterDebit;
        private WinControls.WinButtonEdit stbCostCenterCredit;
    }
}
