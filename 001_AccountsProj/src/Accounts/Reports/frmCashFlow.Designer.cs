namespace AccountsProj.Accounts.Reports
{
    partial class frmCashFlow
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
            this.tsReport = new WinControls.WinToolStripReportIndex(this.components);
            this.lblFromDate = new DevExpress.XtraEditors.LabelControl();
            this.dtFromDate = new DevExpress.XtraEditors.DateEdit();
            this.lblToDate = new DevExpress.XtraEditors.LabelControl();
            this.dtToDate = new DevExpress.XtraEditors.DateEdit();
            this.chkShowOpeningBalanceAccounts = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowPeriodBalances = new DevExpress.XtraEditors.CheckEdit();
            this.gcReport = new DevExpress.XtraGrid.GridControl();
            this.gvReport = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReport)).BeginInit();
            this.SuspendLayout();
            // 
            // tsReport
            // 
            this.tsReport.Location = new System.Drawing.Point(0, 0);
            this.tsReport.Name = "tsReport";
            this.tsReport.Size = new System.Drawing.Size(900, 38);
            this.tsReport.TabIndex = 0;
            this.tsReport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsReport_ItemClicked);
            // 
            // lblFromDate
            // 
            this.lblFromDate.Location = new System.Drawing.Point(12, 48);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(80, 20);
            this.lblFromDate.TabIndex = 1;
            this.lblFromDate.Text = "From Date";
            // 
            // dtFromDate
            // 
            this.dtFromDate.Location = new System.Drawing.Point(95, 45);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Size = new System.Drawing.Size(120, 20);
            this.dtFromDate.TabIndex = 2;
            // 
            // lblToDate
            // 
            this.lblToDate.Location = new System.Drawing.Point(230, 48);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(70, 20);
            this.lblToDate.TabIndex = 3;
            this.lblToDate.Text = "To Date";
            // 
            // dtToDate
            // 
            this.dtToDate.Location = new System.Drawing.Point(305, 45);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(120, 20);
            this.dtToDate.TabIndex = 4;
            // 
            // chkShowOpeningBalanceAccounts
            // 
            this.chkShowOpeningBalanceAccounts.Location = new System.Drawing.Point(440, 45);
            this.chkShowOpeningBalanceAccounts.Name = "chkShowOpeningBalanceAccounts";
            this.chkShowOpeningBalanceAccounts.Size = new System.Drawing.Size(200, 20);
            this.chkShowOpeningBalanceAccounts.TabIndex = 5;
            this.chkShowOpeningBalanceAccounts.Text = "Show Opening Balance Accounts";
            // 
            // chkShowPeriodBalances
            // 
            this.chkShowPeriodBalances.Location = new System.Drawing.Point(650, 45);
            this.chkShowPeriodBalances.Name = "chkShowPeriodBalances";
            this.chkShowPeriodBalances.Size = new System.Drawing.Size(180, 20);
            this.chkShowPeriodBalances.TabIndex = 6;
            this.chkShowPeriodBalances.Text = "Show Period Balances";
            // 
            // gcReport
            // 
            this.gcReport.Location = new System.Drawing.Point(12, 80);
            this.gcReport.Name = "gcReport";
            this.gcReport.Size = new System.Drawing.Size(876, 480);
            this.gcReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcReport.TabIndex = 7;
            this.gcReport.MainView = this.gvReport;
            this.gcReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReport});
            // 
            // gvReport
            // 
            this.gvReport.GridControl = this.gcReport;
            this.gvReport.Name = "gvReport";
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 570);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(600, 20);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.TabIndex = 8;
            this.lblTotal.Text = "";
            // 
            // frmCashFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tsReport);
            this.Controls.Add(this.lblFromDate);
            this.Controls.Add(this.dtFromDate);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.chkShowOpeningBalanceAccounts);
            this.Controls.Add(this.chkShowPeriodBalances);
            this.Controls.Add(this.gcReport);
            this.Controls.Add(this.lblTotal);
            this.Name = "frmCashFlow";
            this.Text = "Cash Flow";
            this.Load += new System.EventHandler(this.frmCashFlow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCashFlow_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripReportIndex tsReport;
        private DevExpress.XtraEditors.LabelControl lblFromDate;
        private DevExpress.XtraEditors.DateEdit dtFromDate;
        private DevExpress.XtraEditors.LabelControl lblToDate;
        private DevExpress.XtraEditors.DateEdit dtToDate;
        private DevExpress.XtraEditors.CheckEdit chkShowOpeningBalanceAccounts;
        private DevExpress.XtraEditors.CheckEdit chkShowPeriodBalances;
        private DevExpress.XtraGrid.GridControl gcReport;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReport;
        private DevExpress.XtraEditors.LabelControl lblTotal;
    }
}
