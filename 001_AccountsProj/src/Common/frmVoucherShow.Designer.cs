namespace AccountsProj.Common
{
    partial class frmVoucherShow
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
            this.tsVoucherShow = new WinControls.WinToolStripReportIndex(this.components);
            this.gcVoucherShow = new DevExpress.XtraGrid.GridControl();
            this.gvVoucherShow = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherShow)).BeginInit();
            this.SuspendLayout();
            // 
            // tsVoucherShow
            // 
            this.tsVoucherShow.Location = new System.Drawing.Point(0, 0);
            this.tsVoucherShow.Name = "tsVoucherShow";
            this.tsVoucherShow.Size = new System.Drawing.Size(800, 38);
            this.tsVoucherShow.TabIndex = 0;
            this.tsVoucherShow.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsVoucherShow_ItemClicked);
            // 
            // gcVoucherShow
            // 
            this.gcVoucherShow.Location = new System.Drawing.Point(12, 44);
            this.gcVoucherShow.Name = "gcVoucherShow";
            this.gcVoucherShow.Size = new System.Drawing.Size(776, 370);
            this.gcVoucherShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcVoucherShow.TabIndex = 1;
            this.gcVoucherShow.MainView = this.gvVoucherShow;
            this.gcVoucherShow.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVoucherShow});
            // 
            // gvVoucherShow
            // 
            this.gvVoucherShow.GridControl = this.gcVoucherShow;
            this.gvVoucherShow.Name = "gvVoucherShow";
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 420);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(500, 20);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.TabIndex = 2;
            this.lblTotal.Text = "";
            // 
            // frmVoucherShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tsVoucherShow);
            this.Controls.Add(this.gcVoucherShow);
            this.Controls.Add(this.lblTotal);
            this.Name = "frmVoucherShow";
            this.Text = "Voucher";
            this.Load += new System.EventHandler(this.frmVoucherShow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherShow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripReportIndex tsVoucherShow;
        private DevExpress.XtraGrid.GridControl gcVoucherShow;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVoucherShow;
        private DevExpress.XtraEditors.LabelControl lblTotal;
    }
}
