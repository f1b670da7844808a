namespace FixedAssetApp
{
    partial class frmFixedAssetIndex
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripIndex tsFixedAsset;
        private System.Windows.Forms.Panel pnlFilter;
        private WinControls.WinButtonEdit stbParent;
        private DevExpress.XtraGrid.GridControl gcFixedAsset;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFixedAsset;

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
            this.tsFixedAsset = new WinControls.WinToolStripIndex(this.components);
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.stbParent = new WinControls.WinButtonEdit();
            this.gcFixedAsset = new DevExpress.XtraGrid.GridControl();
            this.gvFixedAsset = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFixedAsset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFixedAsset)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsFixedAsset
            // 
            this.tsFixedAsset.Location = new System.Drawing.Point(0, 0);
            this.tsFixedAsset.Name = "tsFixedAsset";
            this.tsFixedAsset.Size = new System.Drawing.Size(900, 38);
            this.tsFixedAsset.TabIndex = 0;
            this.tsFixedAsset.Text = "winToolStripIndex1";
            this.tsFixedAsset.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsFixedAsset_ItemClicked);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.stbParent);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 38);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(900, 36);
            this.pnlFilter.TabIndex = 1;
            // 
            // stbParent
            // 
            this.stbParent.Label = "Group";
            this.stbParent.LabelArabic = "المجموعة";
            this.stbParent.Location = new System.Drawing.Point(90, 8);
            this.stbParent.Name = "stbParent";
            this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbParent.Size = new System.Drawing.Size(220, 20);
            this.stbParent.TabIndex = 0;
            this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
            // 
            // gcFixedAsset
            // 
            this.gcFixedAsset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFixedAsset.Location = new System.Drawing.Point(0, 74);
            this.gcFixedAsset.MainView = this.gvFixedAsset;
            this.gcFixedAsset.Name = "gcFixedAsset";
            this.gcFixedAsset.Size = new System.Drawing.Size(900, 426);
            this.gcFixedAsset.TabIndex = 2;
            this.gcFixedAsset.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFixedAsset});
            // 
            // gvFixedAsset
            // 
            this.gvFixedAsset.GridControl = this.gcFixedAsset;
            this.gvFixedAsset.Name = "gvFixedAsset";
            this.gvFixedAsset.DoubleClick += new System.EventHandler(this.gvFixedAsset_DoubleClick);
            // 
            // frmFixedAssetIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gcFixedAsset);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.tsFixedAsset);
            this.Name = "frmFixedAssetIndex";
            this.Text = "Fixed Assets";
            this.Load += new System.EventHandler(this.frmFixedAssetIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFixedAsset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFixedAsset)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
