namespace AccountsProj.Accounts.Allocation
{
    partial class frmAccountAllocationItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountAllocationItem));
            this.gHeader = new WinControls.WinGrouper();
            this.dtVoucherDate = new WinControls.DevExpressControls.DevDateEdit();
            this.cbKind = new WinControls.WinComboBox();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tsAccountAllocation = new WinControls.WinToolStripItm(this.components);
            this.tabControlEntryVoucher = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageGid = new DevExpress.XtraTab.XtraTabPage();
            this.gcAccountAllocation = new DevExpress.XtraGrid.GridControl();
            this.gvAccountAllocation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPageLinks = new DevExpress.XtraTab.XtraTabPage();
            this.ssAccountAllocation = new System.Windows.Forms.StatusStrip();
            this.slVoucherNumber = new System.Windows.Forms.ToolStripStatusLabel();
            this.slPost = new System.Windows.Forms.ToolStripStatusLabel();
            this.slUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.slCreatedDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.slItemsNumber = new System.Windows.Forms.ToolStripStatusLabel();
            this.stbAccountAllocation = new WinControls.WinButtonEdit();
            this.stbBranch = new WinControls.WinButtonEdit();
            this.gHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtVoucherDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtVoucherDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEntryVoucher)).BeginInit();
            this.tabControlEntryVoucher.SuspendLayout();
            this.tabPageGid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAccountAllocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAccountAllocation)).BeginInit();
            this.ssAccountAllocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountAllocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gHeader
            // 
            this.gHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gHeader.BackgroundColor = System.Drawing.Color.White;
            this.gHeader.BackgroundGradientColor = System.Drawing.Color.White;
            this.gHeader.BackgroundGradientMode = WinControls.WinGrouper.GroupBoxGradientMode.None;
            this.gHeader.BorderColor = System.Drawing.Color.Black;
            this.gHeader.BorderThickness = 1F;
            this.gHeader.Controls.Add(this.stbBranch);
            this.gHeader.Controls.Add(this.stbAccountAllocation);
            this.gHeader.Controls.Add(this.dtVoucherDate);
            this.gHeader.Controls.Add(this.cbKind);
            this.gHeader.Controls.Add(this.tbNote);
            this.gHeader.Controls.Add(this.tbNumber);
            this.gHeader.Controls.Add(this.tbCode);
            this.gHeader.CustomGroupBoxColor = System.Drawing.Color.White;
            this.gHeader.GroupImage = null;
            this.gHeader.GroupTitle = "Header";
            this.gHeader.Location = new System.Drawing.Point(4, 36);
            this.gHeader.Name = "gHeader";
            this.gHeader.Padding = new System.Windows.Forms.Padding(20);
            this.gHeader.PaintGroupBox = false;
            this.gHeader.RoundCorners = 10;
            this.gHeader.ShadowColor = System.Drawing.Color.DarkGray;
            this.gHeader.ShadowControl = false;
            this.gHeader.ShadowThickness = 3;
            this.gHeader.Size = new System.Drawing.Size(918, 128);
            this.gHeader.TabIndex = 3;
            // 
            // dtVoucherDate
            // 
            this.dtVoucherDate.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtVoucherDate.EditValue = new System.DateTime(2024, 7, 25, 12, 28, 3, 460);
            this.dtVoucherDate.Label = "Date";
            this.dtVoucherDate.LabelArabic = "تاريخ";
            this.dtVoucherDate.Location = new System.Drawing.Point(360, 55);
            this.dtVoucherDate.Name = "dtVoucherDate";
            this.dtVoucherDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtVoucherDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtVoucherDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtVoucherDate.Properties.MaskSettings.Set("mask", "d");
            this.dtVoucherDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtVoucherDate.Size = new System.Drawing.Size(147, 20);
            this.dtVoucherDate.TabIndex = 184;
            // 
            // cbKind
            // 
            this.cbKind.ChekForItemExists = false;
            this.cbKind.DisplayMember = "DisplayMember";
            this.cbKind.FormattingEnabled = true;
            this.cbKind.ItemsDataSource = null;
            this.cbKind.Label = "Kind";
            this.cbKind.LabelArabic = "النوع";
            this.cbKind.Location = new System.Drawing.Point(91, 78);
            this.cbKind.Name = "cbKind";
            this.cbKind.ShowUnselectedItem = false;
            this.cbKind.Size = new System.Drawing.Size(147, 21);
            this.cbKind.TabIndex = 174;
            this.cbKind.ValueMember = "ValueMember";
            this.cbKind.SelectedIndexChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
            this.cbKind.SelectedValueChanged += new System.EventHandler(this.cbKind_SelectedValueChanged);
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(93, 105);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(666, 20);
            this.tbNote.TabIndex = 7;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(360, 81);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.ReadOnly = true;
            this.tbNumber.Size = new System.Drawing.Size(147, 20);
            this.tbNumber.TabIndex = 4;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(360, 29);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(147, 20);
            this.tbCode.TabIndex = 3;
            // 
            // tsAccountAllocation
            // 
            this.tsAccountAllocation.Location = new System.Drawing.Point(0, 0);
            this.tsAccountAllocation.Name = "tsAccountAllocation";
            this.tsAccountAllocation.Size = new System.Drawing.Size(922, 38);
            this.tsAccountAllocation.TabIndex = 2;
            this.tsAccountAllocation.tb_KeyDown = null;
            this.tsAccountAllocation.Text = "winToolStripItm1";
            this.tsAccountAllocation.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAccountAllocation_ItemClicked);
            // 
            // tabControlEntryVoucher
            // 
            this.tabControlEntryVoucher.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlEntryVoucher.Location = new System.Drawing.Point(4, 167);
            this.tabControlEntryVoucher.Name = "tabControlEntryVoucher";
            this.tabControlEntryVoucher.SelectedTabPage = this.tabPageGid;
            this.tabControlEntryVoucher.Size = new System.Drawing.Size(918, 357);
            this.tabControlEntryVoucher.TabIndex = 4;
            this.tabControlEntryVoucher.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGid,
            this.tabPageLinks});
            // 
            // tabPageGid
            // 
            this.tabPageGid.Controls.Add(this.gcAccountAllocation);
            this.tabPageGid.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageGid.ImageOptions.Image")));
            this.tabPageGid.Name = "tabPageGid";
            this.tabPageGid.Size = new System.Drawing.Size(916, 329);
            this.tabPageGid.Text = "Entry Voucher";
            // 
            // gcAccountAllocation
            // 
            this.gcAccountAllocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAccountAllocation.Location = new System.Drawing.Point(0, 0);
            this.gcAccountAllocation.MainView = this.gvAccountAllocation;
            this.gcAccountAllocation.Name = "gcAccountAllocation";
            this.gcAccountAllocation.Size = new System.Drawing.Size(916, 329);
            this.gcAccountAllocation.TabIndex = 0;
            this.gcAccountAllocation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAccountAllocation});
            // 
            // gvAccountAllocation
            // 
            this.gvAccountAllocation.Appearance.EvenRow.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.gvAccountAllocation.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvAccountAllocation.Appearance.OddRow.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gvAccountAllocation.Appearance.OddRow.Options.UseBackColor = true;
            this.gvAccountAllocation.GridControl = this.gcAccountAllocation;
            this.gvAccountAllocation.Name = "gvAccountAllocation";
            this.gvAccountAllocation.OptionsView.EnableAppearanceEvenRow = true;
            this.gvAccountAllocation.OptionsView.EnableAppearanceOddRow = true;
            this.gvAccountAllocation.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvAccountAllocation_RowStyle);
            this.gvAccountAllocation.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvAccountAllocation_CustomSummaryCalculate);
            this.gvAccountAllocation.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvAccountAllocation_ShowingEditor);
            this.gvAccountAllocation.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvAccountAllocation_CellValueChanged);
            this.gvAccountAllocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvAccountAllocation_KeyDown);
            // 
            // tabPageLinks
            // 
            this.tabPageLinks.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageLinks.ImageOptions.Image")));
            this.tabPageLinks.Name = "tabPageLinks";
            this.tabPageLinks.Size = new System.Drawing.Size(916, 329);
            this.tabPageLinks.Text = "Attachments";
            // 
            // ssAccountAllocation
            // 
            this.ssAccountAllocation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slVoucherNumber,
            this.slPost,
            this.slUser,
            this.slCreatedDate,
            this.slItemsNumber});
            this.ssAccountAllocation.Location = new System.Drawing.Point(0, 527);
            this.ssAccountAllocation.Name = "ssAccountAllocation";
            this.ssAccountAllocation.Size = new System.Drawing.Size(922, 22);
            this.ssAccountAllocation.TabIndex = 5;
            this.ssAccountAllocation.Text = "statusStrip1";
            this.ssAccountAllocation.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ssAccountAllocation_ItemClicked);
            // 
            // slVoucherNumber
            // 
            this.slVoucherNumber.Name = "slVoucherNumber";
            this.slVoucherNumber.Size = new System.Drawing.Size(0, 17);
            // 
            // slPost
            // 
            this.slPost.Name = "slPost";
            this.slPost.Size = new System.Drawing.Size(0, 17);
            // 
            // slUser
            // 
            this.slUser.Name = "slUser";
            this.slUser.Size = new System.Drawing.Size(0, 17);
            // 
            // slCreatedDate
            // 
            this.slCreatedDate.Name = "slCreatedDate";
            this.slCreatedDate.Size = new System.Drawing.Size(0, 17);
            // 
            // slItemsNumber
            // 
            this.slItemsNumber.Name = "slItemsNumber";
            this.slItemsNumber.Size = new System.Drawing.Size(0, 17);
            // 
            // stbAccountAllocation
            // 
            this.stbAccountAllocation.Label = "Account Allocater";
            this.stbAccountAllocation.LabelArabic = "الحساب الموزع";
            this.stbAccountAllocation.Location = new System.Drawing.Point(91, 29);
            this.stbAccountAllocation.Name = "stbAccountAllocation";
            this.stbAccountAllocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbAccountAllocation.Size = new System.Drawing.Size(147, 20);
            this.stbAccountAllocation.TabIndex = 194;
            this.stbAccountAllocation.SelectClick += new System.EventHandler(this.stAccountAllocation_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(91, 52);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbBranch.Size = new System.Drawing.Size(147, 20);
            this.stbBranch.TabIndex = 196;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // frmAccountAllocationItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 549);
            this.Controls.Add(this.ssAccountAllocation);
            this.Controls.Add(this.tabControlEntryVoucher);
            this.Controls.Add(this.gHeader);
            this.Controls.Add(this.tsAccountAllocation);
            this.Name = "frmAccountAllocationItem";
            this.Text = "Account Allocation";
            this.Load += new System.EventHandler(this.frmAccountAllocationItem_Load);
            this.gHeader.ResumeLayout(false);
            this.gHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtVoucherDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtVoucherDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEntryVoucher)).EndInit();
            this.tabControlEntryVoucher.ResumeLayout(false);
            this.tabPageGid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcAccountAllocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAccountAllocation)).EndInit();
            this.ssAccountAllocation.ResumeLayout(false);
            this.ssAccountAllocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountAllocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinGrouper gHeader;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinToolStripItm tsAccountAllocation;
        private DevExpress.XtraTab.XtraTabControl tabControlEntryVoucher;
        private DevExpress.XtraTab.XtraTabPage tabPageGid;
        private DevExpress.XtraGrid.GridControl gcAccountAllocation;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAccountAllocation;
        private DevExpress.XtraTab.XtraTabPage tabPageLinks;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinComboBox cbKind;
        private System.Windows.Forms.StatusStrip ssAccountAllocation;
        private System.Windows.Forms.ToolStripStatusLabel slVoucherNumber;
        private System.Windows.Forms.ToolStripStatusLabel slPost;
        private System.Windows.Forms.ToolStripStatusLabel slUser;
        private System.Windows.Forms.ToolStripStatusLabel slCreatedDate;
        private System.Windows.Forms.ToolStripStatusLabel slItemsNumber;
        private WinControls.DevExpressControls.DevDateEdit dtVoucherDate;
        private WinControls.WinButtonEdit stbAccountAllocation;
        private WinControls.WinButtonEdit stbBranch;
    }
}
