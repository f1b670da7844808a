namespace AccountsProj.Store
{
    partial class frmStoreIndex
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripIndex tsIndex;
        private DevExpress.XtraGrid.GridControl gcIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvIndex;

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
            this.tsIndex = new WinControls.WinToolStripIndex(this.components);
            this.gcIndex = new DevExpress.XtraGrid.GridControl();
            this.gvIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // tsIndex
            // 
            this.tsIndex.Location = new System.Drawing.Point(0, 0);
            this.tsIndex.Name = "tsIndex";
            this.tsIndex.Size = new System.Drawing.Size(700, 38);
            this.tsIndex.TabIndex = 0;
            this.tsIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsIndex_ItemClicked);
            // 
            // gcIndex
            // 
            this.gcIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcIndex.Location = new System.Drawing.Point(0, 38);
            this.gcIndex.MainView = this.gvIndex;
            this.gcIndex.Name = "gcIndex";
            this.gcIndex.Size = new System.Drawing.Size(700, 412);
            this.gcIndex.TabIndex = 1;
            this.gcIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvIndex});
            // 
            // gvIndex
            // 
            this.gvIndex.GridControl = this.gcIndex;
            this.gvIndex.Name = "gvIndex";
            this.gvIndex.OptionsBehavior.Editable = false;
            this.gvIndex.DoubleClick += new System.EventHandler(this.gvIndex_DoubleClick);
            // 
            // frmStoreIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.gcIndex);
            this.Controls.Add(this.tsIndex);
            this.Name = "frmStoreIndex";
            this.Text = "Stores";
            this.Load += new System.EventHandler(this.frmStoreIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIndex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
