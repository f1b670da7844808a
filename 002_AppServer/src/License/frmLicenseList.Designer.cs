namespace AppServer.License
{
    partial class frmLicenseList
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
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.cbStatus = new WinControls.WinLookUpEdit();
            this.tbDeviceId = new WinControls.WinTextBox(this.components);
            this.stbBranch = new WinControls.WinSelectionTextbox();
            this.gcSalaryElementIndex = new DevExpress.XtraGrid.GridControl();
            this.gvSalaryElementIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tsLicenseList = new WinControls.WinToolStripIndex(this.components);
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalaryElementIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryElementIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(0, 41);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 231;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(231, 486);
            this.navBarControl.TabIndex = 11;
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
            this.navBarGroup1.GroupClientHeight = 401;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.cbStatus);
            this.navBarGroupControlContainer1.Controls.Add(this.tbDeviceId);
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 401);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // cbStatus
            // 
            this.cbStatus.IsFinancialYear = false;
            this.cbStatus.IsTaxPeriod = false;
            this.cbStatus.Label = "Status";
            this.cbStatus.LabelArabic = "الحالة";
            this.cbStatus.Location = new System.Drawing.Point(77, 126);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbStatus.ShowUnselectedItem = false;
            this.cbStatus.Size = new System.Drawing.Size(120, 20);
            this.cbStatus.TabIndex = 2179;
            // 
            // tbDeviceId
            // 
            this.tbDeviceId.DecmailRound = 2;
            this.tbDeviceId.DelayedTextChangedTimeout = 0;
            this.tbDeviceId.IsDecmailRound = false;
            this.tbDeviceId.Label = "Device";
            this.tbDeviceId.LabelArabic = "جهاز";
            this.tbDeviceId.Location = new System.Drawing.Point(77, 74);
            this.tbDeviceId.Name = "tbDeviceId";
            this.tbDeviceId.Size = new System.Drawing.Size(120, 20);
            this.tbDeviceId.TabIndex = 2170;
            this.tbDeviceId.Text = "Device Id";
            // 
            // stbBranch
            // 
            this.stbBranch.DecmailRound = 2;
            this.stbBranch.DelayedTextChangedTimeout = 0;
            this.stbBranch.IsDecmailRound = false;
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(77, 100);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Size = new System.Drawing.Size(119, 20);
            this.stbBranch.TabIndex = 422;
            // 
            // gcSalaryElementIndex
            // 
            this.gcSalaryElementIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSalaryElementIndex.Location = new System.Drawing.Point(236, 41);
            this.gcSalaryElementIndex.MainView = this.gvSalaryElementIndex;
            this.gcSalaryElementIndex.Name = "gcSalaryElementIndex";
            this.gcSalaryElementIndex.Size = new System.Drawing.Size(815, 486);
            this.gcSalaryElementIndex.TabIndex = 9;
            this.gcSalaryElementIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSalaryElementIndex});
            // 
            // gvSalaryElementIndex
            // 
            this.gvSalaryElementIndex.GridControl = this.gcSalaryElementIndex;
            this.gvSalaryElementIndex.Name = "gvSalaryElementIndex";
            // 
            // tsLicenseList
            // 
            this.tsLicenseList.Location = new System.Drawing.Point(0, 0);
            this.tsLicenseList.Name = "tsLicenseList";
            this.tsLicenseList.Size = new System.Drawing.Size(1051, 38);
            this.tsLicenseList.TabIndex = 12;
            this.tsLicenseList.Text = "winToolStripIndex1";
            this.tsLicenseList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsSalaryElementIndex_ItemClicked);
            // 
            // dtFrom
            // 
            this.dtFrom.EditValue = null;
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(77, 22);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Size = new System.Drawing.Size(119, 20);
            this.dtFrom.TabIndex = 2186;
            // 
            // dtToDate
            // 
            this.dtToDate.EditValue = null;
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(77, 48);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 2188;
            // 
            // frmLicenseList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1051, 539);
            this.Controls.Add(this.tsLicenseList);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.gcSalaryElementIndex);
            this.Name = "frmLicenseList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License List";
            this.Load += new System.EventHandler(this.frmLicenseList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalaryElementIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryElementIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinLookUpEdit cbStatus;
        private WinControls.WinTextBox tbDeviceId;
        private WinControls.WinSelectionTextbox stbBranch;
        private DevExpress.XtraGrid.GridControl gcSalaryElementIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSalaryElementIndex;
        private WinControls.WinToolStripIndex tsLicenseList;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
    }
}
