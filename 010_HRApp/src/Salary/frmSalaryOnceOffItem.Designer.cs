namespace HRApp.Salary
{
    partial class frmSalaryOnceOffItem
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
            this.tabControlEntryVoucher = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageGid = new DevExpress.XtraTab.XtraTabPage();
            this.gcSalaryOnceOff = new DevExpress.XtraGrid.GridControl();
            this.gvSalaryOnceOff = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPageLinks = new DevExpress.XtraTab.XtraTabPage();
            this.gHeader = new WinControls.WinGrouper();
            this.dtEffectiveDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtOnceOffDate = new WinControls.DevExpressControls.DevDateEdit();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tsSalaryElement = new WinControls.WinToolStripItm(this.components);
            this.stbBranch = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEntryVoucher)).BeginInit();
            this.tabControlEntryVoucher.SuspendLayout();
            this.tabPageGid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalaryOnceOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryOnceOff)).BeginInit();
            this.gHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEffectiveDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEffectiveDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOnceOffDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOnceOffDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlEntryVoucher
            // 
            this.tabControlEntryVoucher.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlEntryVoucher.Location = new System.Drawing.Point(6, 169);
            this.tabControlEntryVoucher.Name = "tabControlEntryVoucher";
            this.tabControlEntryVoucher.SelectedTabPage = this.tabPageGid;
            this.tabControlEntryVoucher.Size = new System.Drawing.Size(852, 387);
            this.tabControlEntryVoucher.TabIndex = 2;
            this.tabControlEntryVoucher.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGid,
            this.tabPageLinks});
            // 
            // tabPageGid
            // 
            this.tabPageGid.Controls.Add(this.gcSalaryOnceOff);
            this.tabPageGid.Name = "tabPageGid";
            this.tabPageGid.Size = new System.Drawing.Size(850, 362);
            this.tabPageGid.Text = "Salary Elements";
            // 
            // gcSalaryOnceOff
            // 
            this.gcSalaryOnceOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSalaryOnceOff.Location = new System.Drawing.Point(0, 0);
            this.gcSalaryOnceOff.MainView = this.gvSalaryOnceOff;
            this.gcSalaryOnceOff.Name = "gcSalaryOnceOff";
            this.gcSalaryOnceOff.Size = new System.Drawing.Size(850, 362);
            this.gcSalaryOnceOff.TabIndex = 0;
            this.gcSalaryOnceOff.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSalaryOnceOff});
            // 
            // gvSalaryOnceOff
            // 
            this.gvSalaryOnceOff.Appearance.EvenRow.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.gvSalaryOnceOff.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvSalaryOnceOff.Appearance.OddRow.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gvSalaryOnceOff.Appearance.OddRow.Options.UseBackColor = true;
            this.gvSalaryOnceOff.GridControl = this.gcSalaryOnceOff;
            this.gvSalaryOnceOff.Name = "gvSalaryOnceOff";
            this.gvSalaryOnceOff.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSalaryOnceOff.OptionsView.EnableAppearanceOddRow = true;
            this.gvSalaryOnceOff.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvSalaryOnceOff_ShowingEditor);
            this.gvSalaryOnceOff.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvSalaryElement_CellValueChanged);
            this.gvSalaryOnceOff.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvSalaryElement_KeyDown);
            // 
            // tabPageLinks
            // 
            this.tabPageLinks.Name = "tabPageLinks";
            this.tabPageLinks.Size = new System.Drawing.Size(850, 362);
            this.tabPageLinks.Text = "Attachments";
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
            this.gHeader.Controls.Add(this.dtEffectiveDate);
            this.gHeader.Controls.Add(this.dtOnceOffDate);
            this.gHeader.Controls.Add(this.progressBarControl1);
            this.gHeader.Controls.Add(this.tbNote);
            this.gHeader.Controls.Add(this.tbNumber);
            this.gHeader.Controls.Add(this.tbCode);
            this.gHeader.CustomGroupBoxColor = System.Drawing.Color.White;
            this.gHeader.GroupImage = null;
            this.gHeader.GroupTitle = "Header";
            this.gHeader.Location = new System.Drawing.Point(6, 38);
            this.gHeader.Name = "gHeader";
            this.gHeader.Padding = new System.Windows.Forms.Padding(20);
            this.gHeader.PaintGroupBox = false;
            this.gHeader.RoundCorners = 10;
            this.gHeader.ShadowColor = System.Drawing.Color.DarkGray;
            this.gHeader.ShadowControl = false;
            this.gHeader.ShadowThickness = 3;
            this.gHeader.Size = new System.Drawing.Size(852, 128);
            this.gHeader.TabIndex = 4;
            // 
            // dtEffectiveDate
            // 
            this.dtEffectiveDate.DateTypes = default(WinControls.DevExpressControls.DateTypes);
            this.dtEffectiveDate.EditValue = new System.DateTime(2024, 6, 22, 12, 56, 16, 538);
            this.dtEffectiveDate.Label = "Effective Date";
            this.dtEffectiveDate.LabelArabic = "تاريخ التنفيذ";
            this.dtEffectiveDate.Location = new System.Drawing.Point(107, 78);
            this.dtEffectiveDate.Name = "dtEffectiveDate";
            this.dtEffectiveDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEffectiveDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEffectiveDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtEffectiveDate.Properties.MaskSettings.Set("mask", "d");
            this.dtEffectiveDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtEffectiveDate.Size = new System.Drawing.Size(147, 20);
            this.dtEffectiveDate.TabIndex = 172;
            // 
            // dtOnceOffDate
            // 
            this.dtOnceOffDate.DateTypes = default(WinControls.DevExpressControls.DateTypes);
            this.dtOnceOffDate.EditValue = new System.DateTime(2024, 6, 22, 12, 56, 16, 545);
            this.dtOnceOffDate.Label = "Date";
            this.dtOnceOffDate.LabelArabic = "تاريخ";
            this.dtOnceOffDate.Location = new System.Drawing.Point(107, 52);
            this.dtOnceOffDate.Name = "dtOnceOffDate";
            this.dtOnceOffDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtOnceOffDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtOnceOffDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtOnceOffDate.Properties.MaskSettings.Set("mask", "d");
            this.dtOnceOffDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtOnceOffDate.Size = new System.Drawing.Size(147, 20);
            this.dtOnceOffDate.TabIndex = 171;
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(368, 78);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.ShowTitle = true;
            this.progressBarControl1.Properties.TextOrientation = DevExpress.Utils.Drawing.TextOrientation.Horizontal;
            this.progressBarControl1.ShowProgressInTaskBar = true;
            this.progressBarControl1.Size = new System.Drawing.Size(147, 18);
            this.progressBarControl1.TabIndex = 163;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(107, 105);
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
            this.tbNumber.Location = new System.Drawing.Point(368, 26);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(147, 20);
            this.tbNumber.TabIndex = 1;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(107, 26);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(147, 20);
            this.tbCode.TabIndex = 3;
            // 
            // tsSalaryElement
            // 
            this.tsSalaryElement.Location = new System.Drawing.Point(0, 0);
            this.tsSalaryElement.Name = "tsSalaryElement";
            this.tsSalaryElement.Size = new System.Drawing.Size(858, 38);
            this.tsSalaryElement.TabIndex = 3;
            this.tsSalaryElement.tb_KeyDown = null;
            this.tsSalaryElement.Text = "winToolStripItm1";
            this.tsSalaryElement.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsSalaryElement_ItemClicked);
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(368, 52);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbBranch.Size = new System.Drawing.Size(147, 20);
            this.stbBranch.TabIndex = 180;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick_1);
            // 
            // frmSalaryOnceOffItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(858, 556);
            this.Controls.Add(this.tabControlEntryVoucher);
            this.Controls.Add(this.gHeader);
            this.Controls.Add(this.tsSalaryElement);
            this.Name = "frmSalaryOnceOffItem";
            this.Text = "Once Off";
            this.Load += new System.EventHandler(this.frmSalaryElement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEntryVoucher)).EndInit();
            this.tabControlEntryVoucher.ResumeLayout(false);
            this.tabPageGid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSalaryOnceOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryOnceOff)).EndInit();
            this.gHeader.ResumeLayout(false);
            this.gHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEffectiveDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEffectiveDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOnceOffDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOnceOffDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraTab.XtraTabControl tabControlEntryVoucher;
        private DevExpress.XtraTab.XtraTabPage tabPageGid;
        private DevExpress.XtraGrid.GridControl gcSalaryOnceOff;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSalaryOnceOff;
        private DevExpress.XtraTab.XtraTabPage tabPageLinks;
        private WinControls.WinGrouper gHeader;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinToolStripItm tsSalaryElement;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private WinControls.DevExpressControls.DevDateEdit dtEffectiveDate;
        private WinControls.DevExpressControls.DevDateEdit dtOnceOffDate;
        private WinControls.WinButtonEdit stbBranch;
    }
}
