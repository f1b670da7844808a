namespace FixedAssetApp.Reports
{
    partial class frmDepreciationReport
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripReportIndex tsDepreciationReport;
        private System.Windows.Forms.Panel pnlFilter;
        private WinControls.WinDateTime dtFrom;
        private WinControls.WinDateTime dtTo;
        private WinControls.WinComboBox cbObjectKind;
        private WinControls.WinComboBox cbAssetStatus;
        private WinControls.WinComboBox cbDateSearch;
        private DevExpress.XtraGrid.GridControl gcDepreciationReport;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDepreciationReport;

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
            this.tsDepreciationReport = new WinControls.WinToolStripReportIndex(this.components);
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.dtFrom = new WinControls.WinDateTime();
            this.dtTo = new WinControls.WinDateTime();
            this.cbObjectKind = new WinControls.WinComboBox(this.components);
            this.cbAssetStatus = new WinControls.WinComboBox(this.components);
            this.cbDateSearch = new WinControls.WinComboBox(this.components);
            this.gcDepreciationReport = new DevExpress.XtraGrid.GridControl();
            this.gvDepreciationReport = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcDepreciationReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepreciationReport)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsDepreciationReport
            // 
            this.tsDepreciationReport.Location = new System.Drawing.Point(0, 0);
            this.tsDepreciationReport.Name = "tsDepreciationReport";
            this.tsDepreciationReport.Size = new System.Drawing.Size(960, 38);
            this.tsDepreciationReport.TabIndex = 0;
            this.tsDepreciationReport.Text = "winToolStripReportIndex1";
            this.tsDepreciationReport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsDepreciationReport_ItemClicked);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.cbDateSearch);
            this.pnlFilter.Controls.Add(this.cbAssetStatus);
            this.pnlFilter.Controls.Add(this.cbObjectKind);
            this.pnlFilter.Controls.Add(this.dtTo);
            this.pnlFilter.Controls.Add(this.dtFrom);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 38);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(960, 64);
            this.pnlFilter.TabIndex = 1;
            // 
            // dtFrom
            // 
            this.dtFrom.Label = "From";
            this.dtFrom.LabelArabic = "من";
            this.dtFrom.Location = new System.Drawing.Point(90, 8);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(130, 20);
            this.dtFrom.TabIndex = 0;
            // 
            // dtTo
            // 
            this.dtTo.Label = "To";
            this.dtTo.LabelArabic = "إلى";
            this.dtTo.Location = new System.Drawing.Point(290, 8);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(130, 20);
            this.dtTo.TabIndex = 1;
            // 
            // cbDateSearch
            // 
            this.cbDateSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateSearch.Label = "Date Of";
            this.cbDateSearch.LabelArabic = "حسب تاريخ";
            this.cbDateSearch.Location = new System.Drawing.Point(510, 8);
            this.cbDateSearch.Name = "cbDateSearch";
            this.cbDateSearch.Size = new System.Drawing.Size(150, 21);
            this.cbDateSearch.TabIndex = 2;
            // 
            // cbObjectKind
            // 
            this.cbObjectKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbObjectKind.Label = "Kind";
            this.cbObjectKind.LabelArabic = "النوع";
            this.cbObjectKind.Location = new System.Drawing.Point(90, 36);
            this.cbObjectKind.Name = "cbObjectKind";
            this.cbObjectKind.Size = new System.Drawing.Size(150, 21);
            this.cbObjectKind.TabIndex = 3;
            // 
            // cbAssetStatus
            // 
            this.cbAssetStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAssetStatus.Label = "Status";
            this.cbAssetStatus.LabelArabic = "الحالة";
            this.cbAssetStatus.Location = new System.Drawing.Point(330, 36);
            this.cbAssetStatus.Name = "cbAssetStatus";
            this.cbAssetStatus.Size = new System.Drawing.Size(150, 21);
            this.cbAssetStatus.TabIndex = 4;
            // 
            // gcDepreciationReport
            // 
            this.gcDepreciationReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDepreciationReport.Location = new System.Drawing.Point(0, 102);
            this.gcDepreciationReport.MainView = this.gvDepreciationReport;
            this.gcDepreciationReport.Name = "gcDepreciationReport";
            this.gcDepreciationReport.Size = new System.Drawing.Size(960, 398);
            this.gcDepreciationReport.TabIndex = 2;
            this.gcDepreciationReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDepreciationReport});
            // 
            // gvDepreciationReport
            // 
            this.gvDepreciationReport.GridControl = this.gcDepreciationReport;
            this.gvDepreciationReport.Name = "gvDepreciationReport";
            // 
            // frmDepreciationReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 500);
            this.Controls.Add(this.gcDepreciationReport);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.tsDepreciationReport);
            this.Name = "frmDepreciationReport";
            this.Text = "Depreciation Report";
            this.Load += new System.EventHandler(this.frmDepreciationReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcDepreciationReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepreciationReport)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
