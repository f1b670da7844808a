namespace HRApp.Common
{
    partial class frmEmployeeRequestProperty
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeeRequestProperty));
            this.tsEmployeeRequestPropertyDetails1 = new WinControls.WinToolStripItm(this.components);
            this.tabEmployeeRequestProperty = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.cbAutoSize = new WinControls.WinCheckBox();
            this.tbStartCode = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbFormWidth = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbStartNumber = new WinControls.WinTextBox(this.components);
            this.tbFormHeight = new WinControls.WinTextBox(this.components);
            this.TabControls = new DevExpress.XtraTab.XtraTabPage();
            this.designPanel = new DevExpress.XtraEditors.XtraScrollableControl();
            this.winLookUpEdit1 = new WinControls.WinLookUpEdit();
            this.cbDateTime = new WinControls.WinLookUpEdit();
            this.btnSameWidth = new DevExpress.XtraEditors.SimpleButton();
            this.btnVerticalSpace = new DevExpress.XtraEditors.SimpleButton();
            this.btnAlignLeft = new DevExpress.XtraEditors.SimpleButton();
            this.cbDropDown = new WinControls.WinLookUpEdit();
            this.btnControlDelete = new WinControls.WinSimpleButton();
            this.btnAddTextBox = new WinControls.WinSimpleButton();
            this.gcControls = new DevExpress.XtraGrid.GridControl();
            this.gvControls = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.tabEmployeeRequestProperty)).BeginInit();
            this.tabEmployeeRequestProperty.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            this.TabControls.SuspendLayout();
            this.designPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.winLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDropDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcControls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvControls)).BeginInit();
            this.SuspendLayout();
            // 
            // tsEmployeeRequestPropertyDetails1
            // 
            this.tsEmployeeRequestPropertyDetails1.Location = new System.Drawing.Point(0, 0);
            this.tsEmployeeRequestPropertyDetails1.Name = "tsEmployeeRequestPropertyDetails1";
            this.tsEmployeeRequestPropertyDetails1.Size = new System.Drawing.Size(834, 38);
            this.tsEmployeeRequestPropertyDetails1.TabIndex = 0;
            this.tsEmployeeRequestPropertyDetails1.tb_KeyDown = null;
            this.tsEmployeeRequestPropertyDetails1.Text = "winToolStripItm1";
            this.tsEmployeeRequestPropertyDetails1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsEmployeeRequestPropertyDetails_ItemClicked);
            // 
            // tabEmployeeRequestProperty
            // 
            this.tabEmployeeRequestProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabEmployeeRequestProperty.Location = new System.Drawing.Point(0, 38);
            this.tabEmployeeRequestProperty.Name = "tabEmployeeRequestProperty";
            this.tabEmployeeRequestProperty.SelectedTabPage = this.tabGeneral;
            this.tabEmployeeRequestProperty.Size = new System.Drawing.Size(834, 623);
            this.tabEmployeeRequestProperty.TabIndex = 395;
            this.tabEmployeeRequestProperty.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.TabControls});
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.cbAutoSize);
            this.tabGeneral.Controls.Add(this.tbStartCode);
            this.tabGeneral.Controls.Add(this.tbNumber);
            this.tabGeneral.Controls.Add(this.pictureEdit);
            this.tabGeneral.Controls.Add(this.tbNote);
            this.tabGeneral.Controls.Add(this.tbEnglishName);
            this.tabGeneral.Controls.Add(this.tbLocalName);
            this.tabGeneral.Controls.Add(this.tbFormWidth);
            this.tabGeneral.Controls.Add(this.tbCode);
            this.tabGeneral.Controls.Add(this.tbStartNumber);
            this.tabGeneral.Controls.Add(this.tbFormHeight);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(832, 595);
            this.tabGeneral.Text = "General";
            // 
            // cbAutoSize
            // 
            this.cbAutoSize.AutoSize = true;
            this.cbAutoSize.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAutoSize.IsLabelTop = false;
            this.cbAutoSize.Label = "Auto Size";
            this.cbAutoSize.LabelArabic = "الحجم التلقائي";
            this.cbAutoSize.Location = new System.Drawing.Point(81, 219);
            this.cbAutoSize.Name = "cbAutoSize";
            this.cbAutoSize.Size = new System.Drawing.Size(15, 14);
            this.cbAutoSize.TabIndex = 350;
            this.cbAutoSize.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAutoSize.UseVisualStyleBackColor = true;
            this.cbAutoSize.CheckedChanged += new System.EventHandler(this.cbAutoSize_CheckedChanged);
            // 
            // tbStartCode
            // 
            this.tbStartCode.DecmailRound = 2;
            this.tbStartCode.DelayedTextChangedTimeout = 0;
            this.tbStartCode.IsDecmailRound = false;
            this.tbStartCode.Label = "Start Code";
            this.tbStartCode.LabelArabic = "كود البداية";
            this.tbStartCode.Location = new System.Drawing.Point(360, 134);
            this.tbStartCode.Name = "tbStartCode";
            this.tbStartCode.Size = new System.Drawing.Size(165, 21);
            this.tbStartCode.TabIndex = 340;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "رقم";
            this.tbNumber.Location = new System.Drawing.Point(360, 74);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 21);
            this.tbNumber.TabIndex = 338;
            // 
            // pictureEdit
            // 
            this.pictureEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(81, 12);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit.Size = new System.Drawing.Size(56, 47);
            this.pictureEdit.TabIndex = 327;
            this.pictureEdit.EditValueChanged += new System.EventHandler(this.pictureEdit_EditValueChanged);
            this.pictureEdit.Click += new System.EventHandler(this.pictureEdit_Click);
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(81, 191);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(450, 21);
            this.tbNote.TabIndex = 13;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(360, 104);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 21);
            this.tbEnglishName.TabIndex = 4;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(81, 104);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 21);
            this.tbLocalName.TabIndex = 2;
            // 
            // tbFormWidth
            // 
            this.tbFormWidth.DecmailRound = 2;
            this.tbFormWidth.DelayedTextChangedTimeout = 0;
            this.tbFormWidth.IsDecmailRound = false;
            this.tbFormWidth.Label = "Form Width";
            this.tbFormWidth.LabelArabic = "عرض النافذه";
            this.tbFormWidth.Location = new System.Drawing.Point(81, 134);
            this.tbFormWidth.Name = "tbFormWidth";
            this.tbFormWidth.Size = new System.Drawing.Size(165, 21);
            this.tbFormWidth.TabIndex = 10;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(81, 74);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 21);
            this.tbCode.TabIndex = 0;
            // 
            // tbStartNumber
            // 
            this.tbStartNumber.DecmailRound = 2;
            this.tbStartNumber.DelayedTextChangedTimeout = 0;
            this.tbStartNumber.IsDecmailRound = false;
            this.tbStartNumber.Label = "Start Number";
            this.tbStartNumber.LabelArabic = "رقم البداية";
            this.tbStartNumber.Location = new System.Drawing.Point(360, 164);
            this.tbStartNumber.Name = "tbStartNumber";
            this.tbStartNumber.Size = new System.Drawing.Size(165, 21);
            this.tbStartNumber.TabIndex = 1;
            // 
            // tbFormHeight
            // 
            this.tbFormHeight.DecmailRound = 2;
            this.tbFormHeight.DelayedTextChangedTimeout = 0;
            this.tbFormHeight.IsDecmailRound = false;
            this.tbFormHeight.Label = "Form Height";
            this.tbFormHeight.LabelArabic = "ارتفاع النافذه";
            this.tbFormHeight.Location = new System.Drawing.Point(81, 164);
            this.tbFormHeight.Name = "tbFormHeight";
            this.tbFormHeight.Size = new System.Drawing.Size(165, 21);
            this.tbFormHeight.TabIndex = 11;
            // 
            // TabControls
            // 
            this.TabControls.Controls.Add(this.designPanel);
            this.TabControls.Controls.Add(this.cbDateTime);
            this.TabControls.Controls.Add(this.btnSameWidth);
            this.TabControls.Controls.Add(this.btnVerticalSpace);
            this.TabControls.Controls.Add(this.btnAlignLeft);
            this.TabControls.Controls.Add(this.cbDropDown);
            this.TabControls.Controls.Add(this.btnControlDelete);
            this.TabControls.Controls.Add(this.btnAddTextBox);
            this.TabControls.Controls.Add(this.gcControls);
            this.TabControls.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabControls.ImageOptions.Image")));
            this.TabControls.Name = "TabControls";
            this.TabControls.Size = new System.Drawing.Size(832, 595);
            this.TabControls.Text = "Controls";
            // 
            // designPanel
            // 
            this.designPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.designPanel.Appearance.BorderColor = System.Drawing.Color.Black;
            this.designPanel.Appearance.Options.UseBorderColor = true;
            this.designPanel.Controls.Add(this.winLookUpEdit1);
            this.designPanel.Location = new System.Drawing.Point(-1, 47);
            this.designPanel.Name = "designPanel";
            this.designPanel.Size = new System.Drawing.Size(834, 369);
            this.designPanel.TabIndex = 3;
            this.designPanel.SizeChanged += new System.EventHandler(this.xtraScrollableControl1_SizeChanged);
            // 
            // winLookUpEdit1
            // 
            this.winLookUpEdit1.IsFinancialYear = false;
            this.winLookUpEdit1.IsTaxPeriod = false;
            this.winLookUpEdit1.Label = null;
            this.winLookUpEdit1.LabelArabic = null;
            this.winLookUpEdit1.Location = new System.Drawing.Point(140, 121);
            this.winLookUpEdit1.Name = "winLookUpEdit1";
            this.winLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.winLookUpEdit1.ShowUnselectedItem = false;
            this.winLookUpEdit1.Size = new System.Drawing.Size(100, 20);
            this.winLookUpEdit1.TabIndex = 0;
            // 
            // cbDateTime
            // 
            this.cbDateTime.IsFinancialYear = false;
            this.cbDateTime.IsTaxPeriod = false;
            this.cbDateTime.Label = null;
            this.cbDateTime.LabelArabic = null;
            this.cbDateTime.Location = new System.Drawing.Point(201, 11);
            this.cbDateTime.Name = "cbDateTime";
            this.cbDateTime.Properties.AutoHeight = false;
            this.cbDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDateTime.ShowUnselectedItem = false;
            this.cbDateTime.Size = new System.Drawing.Size(90, 30);
            this.cbDateTime.TabIndex = 10;
            // 
            // btnSameWidth
            // 
            this.btnSameWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSameWidth.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSameWidth.ImageOptions.Image")));
            this.btnSameWidth.Location = new System.Drawing.Point(680, 3);
            this.btnSameWidth.Name = "btnSameWidth";
            this.btnSameWidth.Size = new System.Drawing.Size(100, 38);
            this.btnSameWidth.TabIndex = 9;
            this.btnSameWidth.Text = "Same Width";
            // 
            // btnVerticalSpace
            // 
            this.btnVerticalSpace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVerticalSpace.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnVerticalSpace.ImageOptions.Image")));
            this.btnVerticalSpace.Location = new System.Drawing.Point(563, 3);
            this.btnVerticalSpace.Name = "btnVerticalSpace";
            this.btnVerticalSpace.Size = new System.Drawing.Size(111, 38);
            this.btnVerticalSpace.TabIndex = 8;
            this.btnVerticalSpace.Text = "Vertical Space";
            // 
            // btnAlignLeft
            // 
            this.btnAlignLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAlignLeft.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignLeft.ImageOptions.Image")));
            this.btnAlignLeft.Location = new System.Drawing.Point(468, 3);
            this.btnAlignLeft.Name = "btnAlignLeft";
            this.btnAlignLeft.Size = new System.Drawing.Size(89, 38);
            this.btnAlignLeft.TabIndex = 7;
            this.btnAlignLeft.Text = "Align Left";
            // 
            // cbDropDown
            // 
            this.cbDropDown.IsFinancialYear = false;
            this.cbDropDown.IsTaxPeriod = false;
            this.cbDropDown.Label = null;
            this.cbDropDown.LabelArabic = null;
            this.cbDropDown.Location = new System.Drawing.Point(105, 11);
            this.cbDropDown.Name = "cbDropDown";
            this.cbDropDown.Properties.AutoHeight = false;
            this.cbDropDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDropDown.ShowUnselectedItem = false;
            this.cbDropDown.Size = new System.Drawing.Size(90, 30);
            this.cbDropDown.TabIndex = 6;
            // 
            // btnControlDelete
            // 
            this.btnControlDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnControlDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnControlDelete.ImageOptions.Image")));
            this.btnControlDelete.Location = new System.Drawing.Point(786, 3);
            this.btnControlDelete.Name = "btnControlDelete";
            this.btnControlDelete.Size = new System.Drawing.Size(37, 38);
            this.btnControlDelete.TabIndex = 5;
            this.btnControlDelete.TextArabic = null;
            // 
            // btnAddTextBox
            // 
            this.btnAddTextBox.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTextBox.ImageOptions.Image")));
            this.btnAddTextBox.Location = new System.Drawing.Point(11, 11);
            this.btnAddTextBox.Name = "btnAddTextBox";
            this.btnAddTextBox.Size = new System.Drawing.Size(88, 30);
            this.btnAddTextBox.TabIndex = 4;
            this.btnAddTextBox.Text = "Text Box";
            this.btnAddTextBox.TextArabic = null;
            // 
            // gcControls
            // 
            this.gcControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gcControls.Location = new System.Drawing.Point(0, 422);
            this.gcControls.MainView = this.gvControls;
            this.gcControls.Name = "gcControls";
            this.gcControls.Size = new System.Drawing.Size(832, 173);
            this.gcControls.TabIndex = 2;
            this.gcControls.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvControls});
            // 
            // gvControls
            // 
            this.gvControls.GridControl = this.gcControls;
            this.gvControls.Name = "gvControls";
            this.gvControls.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvControls.OptionsView.ShowGroupPanel = false;
            // 
            // frmEmployeeRequestProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 661);
            this.Controls.Add(this.tabEmployeeRequestProperty);
            this.Controls.Add(this.tsEmployeeRequestPropertyDetails1);
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "frmEmployeeRequestProperty";
            this.Text = "Employee Request Property Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEmployeeRequestProperty_FormClosing);
            this.Load += new System.EventHandler(this.frmEmployeeRequestProperty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabEmployeeRequestProperty)).EndInit();
            this.tabEmployeeRequestProperty.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            this.TabControls.ResumeLayout(false);
            this.designPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.winLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDropDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcControls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvControls)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private WinControls.WinToolStripItm tsEmployeeRequestPropertyDetails1;
        private DevExpress.XtraTab.XtraTabControl tabEmployeeRequestProperty;
        private DevExpress.XtraTab.XtraTabPage TabControls;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbFormWidth;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbStartNumber;
        private WinControls.WinTextBox tbFormHeight;
        private DevExpress.XtraGrid.GridControl gcControls;
        public DevExpress.XtraGrid.Views.Grid.GridView gvControls;
        private WinControls.WinSimpleButton btnAddTextBox;
        private WinControls.WinSimpleButton btnControlDelete;
        private WinControls.WinLookUpEdit winLookUpEdit1;
        private WinControls.WinLookUpEdit cbDropDown;
        private DevExpress.XtraEditors.SimpleButton btnSameWidth;
        private DevExpress.XtraEditors.SimpleButton btnVerticalSpace;
        private DevExpress.XtraEditors.SimpleButton btnAlignLeft;
        private WinControls.WinLookUpEdit cbDateTime;
        private WinControls.WinTextBox tbStartCode;
        private WinControls.WinTextBox tbNumber;
        private DevExpress.XtraEditors.XtraScrollableControl designPanel;
        private WinControls.WinCheckBox cbAutoSize;
    }
}
