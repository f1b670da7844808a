namespace AccountsProj.Accounts
{
    partial class frmVoucherPropertyIndex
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
            this.tsVoucherPropertyIndex = new WinControls.WinToolStripIndex(this.components);
            this.ssVoucherPropertyIndex = new System.Windows.Forms.StatusStrip();
            this.gcVoucherPropertyIndex = new DevExpress.XtraGrid.GridControl();
            this.gvVoucherPropertyIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherPropertyIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherPropertyIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // tsVoucherPropertyIndex
            // 
            this.tsVoucherPropertyIndex.Location = new System.Drawing.Point(0, 0);
            this.tsVoucherPropertyIndex.Name = "tsVoucherPropertyIndex";
            this.tsVoucherPropertyIndex.Size = new System.Drawing.Size(706, 38);
            this.tsVoucherPropertyIndex.TabIndex = 1;
            this.tsVoucherPropertyIndex.Text = "winToolStripIndex1";
            this.tsVoucherPropertyIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsVoucherPropertyIndex_ItemClicked);
            // 
            // ssVoucherPropertyIndex
            // 
            this.ssVoucherPropertyIndex.Location = new System.Drawing.Point(0, 471);
            this.ssVoucherPropertyIndex.Name = "ssVoucherPropertyIndex";
            this.ssVoucherPropertyIndex.Size = new System.Drawing.Size(706, 22);
            this.ssVoucherPropertyIndex.TabIndex = 4;
            this.ssVoucherPropertyIndex.Text = "statusStrip1";
            // 
            // gcVoucherPropertyIndex
            // 
            this.gcVoucherPropertyIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcVoucherPropertyIndex.Location = new System.Drawing.Point(0, 38);
            this.gcVoucherPropertyIndex.MainView = this.gvVoucherPropertyIndex;
            this.gcVoucherPropertyIndex.Name = "gcVoucherPropertyIndex";
            this.gcVoucherPropertyIndex.Size = new System.Drawing.Size(706, 433);
            this.gcVoucherPropertyIndex.TabIndex = 5;
            this.gcVoucherPropertyIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVoucherPropertyIndex});
            // 
            // gvVoucherPropertyIndex
            // 
            this.gvVoucherPropertyIndex.GridControl = this.gcVoucherPropertyIndex;
            this.gvVoucherPropertyIndex.Name = "gvVoucherPropertyIndex";
            this.gvVoucherPropertyIndex.DoubleClick += new System.EventHandler(this.gvVoucherPropertyIndex_DoubleClick);
            // 
            // frmVoucherPropertyIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 493);
            this.Controls.Add(this.gcVoucherPropertyIndex);
            this.Controls.Add(this.ssVoucherPropertyIndex);
            this.Controls.Add(this.tsVoucherPropertyIndex);
            this.Name = "frmVoucherPropertyIndex";
            this.Text = "Voucher Property Index";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVoucherPropertyIndex_FormClosing);
            this.Load += new System.EventHandler(this.frmVoucherPropertyIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherPropertyIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherPropertyIndex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripIndex tsVoucherPropertyIndex;
        private System.Windows.Forms.StatusStrip ssVoucherPropertyIndex;
        private DevExpress.XtraGrid.GridControl gcVoucherPropertyIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVoucherPropertyIndex;
    }
}
