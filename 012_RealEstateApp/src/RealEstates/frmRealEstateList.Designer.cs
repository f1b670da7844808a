namespace RealEstateApp.RealEstates
{
    partial class frmRealEstateList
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRealEstateList));
            this.tsRealEstateIndex = new WinControls.WinToolStripIndex();
            this.tvRealEstateIndex = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.gcRealEstateIndex = new DevExpress.XtraGrid.GridControl();
            this.gvRealEstate = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcRealEstateIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRealEstate)).BeginInit();
            this.SuspendLayout();
            // 
            // tsRealEstateIndex
            // 
            this.tsRealEstateIndex.Location = new System.Drawing.Point(0, 0);
            this.tsRealEstateIndex.Name = "tsRealEstateIndex";
            this.tsRealEstateIndex.Size = new System.Drawing.Size(725, 38);
            this.tsRealEstateIndex.TabIndex = 0;
            this.tsRealEstateIndex.Text = "winToolStripIndex1";
            this.tsRealEstateIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsRealEstateIndex_ItemClicked);
            // 
            // tvRealEstateIndex
            // 
            this.tvRealEstateIndex.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.tvRealEstateIndex.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.tvRealEstateIndex.ImageIndex = 0;
            this.tvRealEstateIndex.ImageList = this.imageList1;
            this.tvRealEstateIndex.Location = new System.Drawing.Point(0, 42);
            this.tvRealEstateIndex.Name = "tvRealEstateIndex";
            this.tvRealEstateIndex.SelectedImageIndex = 0;
            this.tvRealEstateIndex.Size = new System.Drawing.Size(212, 435);
            this.tvRealEstateIndex.TabIndex = 1;
            this.tvRealEstateIndex.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvRealEstateIndex_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Build_32x32.png");
            // 
            // gcRealEstateIndex
            // 
            this.gcRealEstateIndex.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gcRealEstateIndex.Location = new System.Drawing.Point(218, 42);
            this.gcRealEstateIndex.MainView = this.gvRealEstate;
            this.gcRealEstateIndex.Name = "gcRealEstateIndex";
            this.gcRealEstateIndex.Size = new System.Drawing.Size(508, 435);
            this.gcRealEstateIndex.TabIndex = 2;
            this.gcRealEstateIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvRealEstate });
            this.gcRealEstateIndex.DoubleClick += new System.EventHandler(this.gcRealEstateIndex_DoubleClick);
            // 
            // gvRealEstate
            // 
            this.gvRealEstate.GridControl = this.gcRealEstateIndex;
            this.gvRealEstate.Name = "gvRealEstate";
            this.gvRealEstate.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gvRealEstate_CalcRowHeight);
            // 
            // frmRealEstateList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 489);
            this.Controls.Add(this.gcRealEstateIndex);
            this.Controls.Add(this.tvRealEstateIndex);
            this.Controls.Add(this.tsRealEstateIndex);
            this.Name = "frmRealEstateList";
            this.Text = "Real Estate List - Buildings";
            this.Load += new System.EventHandler(this.frmFixedAssetIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcRealEstateIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRealEstate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinToolStripIndex tsRealEstateIndex;
        private System.Windows.Forms.TreeView tvRealEstateIndex;
        private DevExpress.XtraGrid.GridControl gcRealEstateIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRealEstate;
        private System.Windows.Forms.ImageList imageList1;
    }
}
