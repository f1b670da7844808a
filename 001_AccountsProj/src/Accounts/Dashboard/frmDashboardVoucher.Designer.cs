namespace AccountsProj.Accounts.Dashboard
{
    partial class frmDashboardVoucher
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
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.gcDashboard = new DevExpress.XtraGrid.GridControl();
            this.gvDashboard = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcDashboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDashboard)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(12, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 24);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // gcDashboard
            // 
            this.gcDashboard.Location = new System.Drawing.Point(12, 40);
            this.gcDashboard.Name = "gcDashboard";
            this.gcDashboard.Size = new System.Drawing.Size(876, 548);
            this.gcDashboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcDashboard.TabIndex = 1;
            this.gcDashboard.MainView = this.gvDashboard;
            this.gcDashboard.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDashboard});
            // 
            // gvDashboard
            // 
            this.gvDashboard.GridControl = this.gcDashboard;
            this.gvDashboard.Name = "gvDashboard";
            // 
            // frmDashboardVoucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.gcDashboard);
            this.Name = "frmDashboardVoucher";
            this.Text = "Vouchers Dashboard";
            this.Load += new System.EventHandler(this.frmDashboardVoucher_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDashboard)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraGrid.GridControl gcDashboard;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDashboard;
    }
}
