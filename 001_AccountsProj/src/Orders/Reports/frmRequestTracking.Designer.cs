namespace AccountsProj.Orders.Reports
{
    partial class frmRequestTracking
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
            this.tsRequestTrackingReport = new WinControls.WinToolStripReportIndex(this.components);
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.cbRequestType = new WinControls.WinLookUpEdit();
            this.stbItem = new WinControls.WinSelectionTextbox();
            this.gcSelectedItems = new DevExpress.XtraGrid.GridControl();
            this.gvSelectedItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.stbBranch = new WinControls.WinSelectionTextbox();
            this.stbOrderId = new WinControls.WinSelectionTextbox();
            this.stbItemTransferId = new WinControls.WinSelectionTextbox();
            this.stbRequestId = new WinControls.WinSelectionTextbox();
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRequestType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelectedItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelectedItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsRequestTrackingReport
            // 
            this.tsRequestTrackingReport.Location = new System.Drawing.Point(0, 0);
            this.tsRequestTrackingReport.Name = "tsRequestTrackingReport";
            this.tsRequestTrackingReport.Size = new System.Drawing.Size(800, 38);
            this.tsRequestTrackingReport.TabIndex = 19;
            this.tsRequestTrackingReport.Text = "winToolStripReportIndex1";
            this.tsRequestTrackingReport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsRequestTrackingReport_ItemClicked);
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(0, 38);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 226;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(226, 534);
            this.navBarControl.TabIndex = 21;
            this.navBarControl.Text = "navBarControl1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 449;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.cbRequestType);
            this.navBarGroupControlContainer1.Controls.Add(this.stbItem);
            this.navBarGroupControlContainer1.Controls.Add(this.gcSelectedItems);
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Controls.Add(this.stbOrderId);
            this.navBarGroupControlContainer1.Controls.Add(this.stbItemTransferId);
            this.navBarGroupControlContainer1.Controls.Add(this.stbRequestId);
            this.navBarGroupControlContainer1.Controls.Add(this.tbCode);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(226, 449);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // cbRequestType
            // 
            this.cbRequestType.IsFinancialYear = false;
            this.cbRequestType.IsTaxPeriod = false;
            this.cbRequestType.Label = "Type";
            this.cbRequestType.LabelArabic = "النوع";
            this.cbRequestType.Location = new System.Drawing.Point(76, 85);
            this.cbRequestType.Name = "cbRequestType";
            this.cbRequestType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbRequestType.ShowUnselectedItem = false;
            this.cbRequestType.Size = new System.Drawing.Size(120, 20);
            this.cbRequestType.TabIndex = 2246;
            // 
            // stbItem
            // 
            this.stbItem.DecmailRound = 2;
            this.stbItem.DelayedTextChangedTimeout = 0;
            this.stbItem.IsDecmailRound = false;
            this.stbItem.Label = "Item";
            this.stbItem.LabelArabic = "المادة";
            this.stbItem.Location = new System.Drawing.Point(76, 209);
            this.stbItem.Name = "stbItem";
            this.stbItem.Size = new System.Drawing.Size(120, 20);
            this.stbItem.TabIndex = 2228;
            this.stbItem.SelectClick += new System.EventHandler(this.stbItem_SelectClick);
            // 
            // gcSelectedItems
            // 
            this.gcSelectedItems.Location = new System.Drawing.Point(11, 234);
            this.gcSelectedItems.MainView = this.gvSelectedItems;
            this.gcSelectedItems.Name = "gcSelectedItems";
            this.gcSelectedItems.Size = new System.Drawing.Size(210, 136);
            this.gcSelectedItems.TabIndex = 2227;
            this.gcSelectedItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelectedItems});
            // 
            // gvSelectedItems
            // 
            this.gvSelectedItems.GridControl = this.gcSelectedItems;
            this.gvSelectedItems.Name = "gvSelectedItems";
            this.gvSelectedItems.OptionsView.ShowGroupPanel = false;
            // 
            // stbBranch
            // 
            this.stbBranch.DecmailRound = 2;
            this.stbBranch.DelayedTextChangedTimeout = 0;
            this.stbBranch.IsDecmailRound = false;
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(76, 184);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Size = new System.Drawing.Size(120, 20);
            this.stbBranch.TabIndex = 2224;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // stbOrderId
            // 
            this.stbOrderId.DecmailRound = 2;
            this.stbOrderId.DelayedTextChangedTimeout = 0;
            this.stbOrderId.IsDecmailRound = false;
            this.stbOrderId.Label = "Order Id";
            this.stbOrderId.LabelArabic = "المادة";
            this.stbOrderId.Location = new System.Drawing.Point(76, 160);
            this.stbOrderId.Name = "stbOrderId";
            this.stbOrderId.Size = new System.Drawing.Size(120, 20);
            this.stbOrderId.TabIndex = 2220;
            this.stbOrderId.Visible = false;
            this.stbOrderId.SelectClick += new System.EventHandler(this.stbOrderId_SelectClick);
            // 
            // stbItemTransferId
            // 
            this.stbItemTransferId.DecmailRound = 2;
            this.stbItemTransferId.DelayedTextChangedTimeout = 0;
            this.stbItemTransferId.IsDecmailRound = false;
            this.stbItemTransferId.Label = "Item Transfer Id";
            this.stbItemTransferId.LabelArabic = "المادة";
            this.stbItemTransferId.Location = new System.Drawing.Point(76, 136);
            this.stbItemTransferId.Name = "stbItemTransferId";
            this.stbItemTransferId.Size = new System.Drawing.Size(120, 20);
            this.stbItemTransferId.TabIndex = 2218;
            this.stbItemTransferId.Visible = false;
            this.stbItemTransferId.SelectClick += new System.EventHandler(this.stbItemTransferId_SelectClick);
            // 
            // stbRequestId
            // 
            this.stbRequestId.DecmailRound = 2;
            this.stbRequestId.DelayedTextChangedTimeout = 0;
            this.stbRequestId.IsDecmailRound = false;
            this.stbRequestId.Label = "Request Id";
            this.stbRequestId.LabelArabic = "المادة";
            this.stbRequestId.Location = new System.Drawing.Point(76, 111);
            this.stbRequestId.Name = "stbRequestId";
            this.stbRequestId.Size = new System.Drawing.Size(120, 20);
            this.stbRequestId.TabIndex = 2211;
            this.stbRequestId.Visible = false;
            this.stbRequestId.SelectClick += new System.EventHandler(this.stbRequestId_SelectClick);
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(76, 7);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(120, 20);
            this.tbCode.TabIndex = 2170;
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivotGridControl1.Location = new System.Drawing.Point(226, 38);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.Size = new System.Drawing.Size(574, 534);
            this.pivotGridControl1.TabIndex = 22;
            this.pivotGridControl1.CustomAppearance += new DevExpress.XtraPivotGrid.PivotCustomAppearanceEventHandler(this.PivotGridControl1_CustomAppearance);
            // 
            // dtFrom
            // 
            this.dtFrom.EditValue = null;
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(76, 33);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Size = new System.Drawing.Size(120, 20);
            this.dtFrom.TabIndex = 2261;
            // 
            // dtToDate
            // 
            this.dtToDate.EditValue = null;
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(76, 59);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Size = new System.Drawing.Size(120, 20);
            this.dtToDate.TabIndex = 2263;
            // 
            // frmRequestTracking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 572);
            this.Controls.Add(this.pivotGridControl1);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.tsRequestTrackingReport);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmRequestTracking";
            this.Text = "Request Tracking";
            this.Load += new System.EventHandler(this.frmRequestTracking_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRequestType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelectedItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelectedItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripReportIndex tsRequestTrackingReport;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinSelectionTextbox stbRequestId;
        private WinControls.WinTextBox tbCode;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private WinControls.WinSelectionTextbox stbOrderId;
        private WinControls.WinSelectionTextbox stbItemTransferId;
        private WinControls.WinSelectionTextbox stbBranch;
        private WinControls.WinSelectionTextbox stbItem;
        private DevExpress.XtraGrid.GridControl gcSelectedItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSelectedItems;
        private WinControls.WinLookUpEdit cbRequestType;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
    }
}
