namespace AccountsProj.PointOfSale
{
    partial class frmCashUpProperties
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
            this.tsCashUpProperties = new WinControls.WinToolStripIndex(this.components);
            this.gcCashUpProperties = new DevExpress.XtraGrid.GridControl();
            this.gvCashUpProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcCashUpProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCashUpProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsCashUpProperties
            // 
            this.tsCashUpProperties.Location = new System.Drawing.Point(0, 0);
            this.tsCashUpProperties.Name = "tsCashUpProperties";
            this.tsCashUpProperties.Size = new System.Drawing.Size(703, 38);
            this.tsCashUpProperties.TabIndex = 0;
            this.tsCashUpProperties.Text = "winToolStripIndex1";
            this.tsCashUpProperties.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsCashUpProperties_ItemClicked);
            // 
            // gcCashUpProperties
            // 
            this.gcCashUpProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCashUpProperties.Location = new System.Drawing.Point(0, 38);
            this.gcCashUpProperties.MainView = this.gvCashUpProperties;
            this.gcCashUpProperties.Name = "gcCashUpProperties";
            this.gcCashUpProperties.Size = new System.Drawing.Size(703, 410);
            this.gcCashUpProperties.TabIndex = 1;
            this.gcCashUpProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCashUpProperties});
            // 
            // gvCashUpProperties
            // 
            this.gvCashUpProperties.GridControl = this.gcCashUpProperties;
            this.gvCashUpProperties.Name = "gvCashUpProperties";
            // 
            // frmCashUpProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 448);
            this.Controls.Add(this.gcCashUpProperties);
            this.Controls.Add(this.tsCashUpProperties);
            this.Name = "frmCashUpProperties";
            this.Text = "CashUp Properties";
            this.Load += new System.EventHandler(this.frmCashUpProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcCashUpProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCashUpProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripIndex tsCashUpProperties;
        private DevExpress.XtraGrid.GridControl gcCashUpProperties;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCashUpProperties;
    }
}
