namespace AccountsProj.Accounts.BankReconciliation
{
    partial class frmReconciliationIndex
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
            this.tsReconciliation = new WinControls.WinToolStripIndex(this.components);
            this.lblFromDate = new DevExpress.XtraEditors.LabelControl();
            this.dtFromDate = new DevExpress.XtraEditors.DateEdit();
            this.lblToDate = new DevExpress.XtraEditors.LabelControl();
            this.dtToDate = new DevExpress.XtraEditors.DateEdit();
            this.gcReconciliation = new DevExpress.XtraGrid.GridControl();
            this.gvReconciliation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcReconciliation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReconciliation)).BeginInit();
            this.SuspendLayout();
            // 
            // tsReconciliation
            // 
            this.tsReconciliation.Location = new System.Drawing.Point(0, 0);
            this.tsReconciliation.Name = "tsReconciliation";
            this.tsReconciliation.Size = new System.Drawing.Size(900, 38);
            this.tsReconciliation.TabIndex = 0;
            this.tsReconciliation.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsReconciliation_ItemClicked);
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
            // gcReconciliation
            // 
            this.gcReconciliation.Location = new System.Drawing.Point(12, 76);
            this.gcReconciliation.Name = "gcReconciliation";
            this.gcReconciliation.Size = new System.Drawing.Size(876, 484);
            this.gcReconciliation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcReconciliation.TabIndex = 5;
            this.gcReconciliation.MainView = this.gvReconciliation;
            this.gcReconciliation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReconciliation});
            // 
            // gvReconciliation
            // 
            this.gvReconciliation.GridControl = this.gcReconciliation;
            this.gvReconciliation.Name = "gvReconciliation";
            this.gvReconciliation.DoubleClick += new System.EventHandler(this.gvReconciliation_DoubleClick);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 570);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(600, 20);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.TabIndex = 6;
            this.lblTotal.Text = "";
            // 
            // frmReconciliationIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tsReconciliation);
            this.Controls.Add(this.lblFromDate);
            this.Controls.Add(this.dtFromDate);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.gcReconciliation);
            this.Controls.Add(this.lblTotal);
            this.Name = "frmReconciliationIndex";
            this.Text = "Bank Reconciliations";
            this.Load += new System.EventHandler(this.frmReconciliationIndex_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReconciliationIndex_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcReconciliation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReconciliation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripIndex tsReconciliation;
        private DevExpress.XtraEditors.LabelControl lblFromDate;
        private DevExpress.XtraEditors.DateEdit dtFromDate;
        private DevExpress.XtraEditors.LabelControl lblToDate;
        private DevExpress.XtraEditors.DateEdit dtToDate;
        private DevExpress.XtraGrid.GridControl gcReconciliation;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReconciliation;
        private DevExpress.XtraEditors.LabelControl lblTotal;
    }
}
