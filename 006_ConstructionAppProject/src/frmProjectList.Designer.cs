namespace ConstructionApp.Project
{
    partial class frmProjectList
    {
        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripIndex tsProjectList;
        private DevExpress.XtraGrid.GridControl tvProjectList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProjectList;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraTreeList.TreeList tvDepartment;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectList));
            this.tsProjectList = new WinControls.WinToolStripIndex();
            this.tvProjectList = new DevExpress.XtraGrid.GridControl();
            this.gvProjectList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            this.tvDepartment = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.tvProjectList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjectList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvDepartment)).BeginInit();
            this.SuspendLayout();
            // 
            // tsProjectList
            // 
            this.tsProjectList.Location = new System.Drawing.Point(0, 0);
            this.tsProjectList.Name = "tsProjectList";
            this.tsProjectList.Size = new System.Drawing.Size(823, 38);
            this.tsProjectList.TabIndex = 0;
            this.tsProjectList.Text = "winToolStripIndex1";
            this.tsProjectList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsProjectList_ItemClicked);
            // 
            // tvProjectList
            // 
            this.tvProjectList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvProjectList.Location = new System.Drawing.Point(264, 37);
            this.tvProjectList.MainView = this.gvProjectList;
            this.tvProjectList.Name = "tvProjectList";
            this.tvProjectList.Size = new System.Drawing.Size(559, 428);
            this.tvProjectList.TabIndex = 4;
            this.tvProjectList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProjectList});
            this.tvProjectList.DoubleClick += new System.EventHandler(this.gcProjectList_DoubleClick);
            // 
            // gvProjectList
            // 
            this.gvProjectList.GridControl = this.tvProjectList;
            this.gvProjectList.Name = "gvProjectList";
            this.gvProjectList.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gvProjectList_CalcRowHeight);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.InsertGalleryImage("bofolder_32x32.png", "images/business%20objects/bofolder_32x32.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/business%20objects/bofolder_32x32.png"), 0);
            this.imageCollection1.Images.SetKeyName(0, "bofolder_32x32.png");
            this.imageCollection1.InsertGalleryImage("home_32x32.png", "images/navigation/home_32x32.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/navigation/home_32x32.png"), 1);
            this.imageCollection1.Images.SetKeyName(1, "home_32x32.png");
            // 
            // tvDepartment
            // 
            this.tvDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvDepartment.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tvDepartment.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tvDepartment.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.tvDepartment.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.tvDepartment.Appearance.FocusedRow.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvDepartment.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tvDepartment.Appearance.FocusedRow.Options.UseFont = true;
            this.tvDepartment.Appearance.FocusedRow.Options.UseTextOptions = true;
            this.tvDepartment.Appearance.FocusedRow.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.tvDepartment.CaptionHeight = 25;
            this.tvDepartment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvDepartment.Location = new System.Drawing.Point(0, 37);
            this.tvDepartment.Name = "tvDepartment";
            this.tvDepartment.OptionsBehavior.Editable = false;
            this.tvDepartment.RowHeight = 8;
            this.tvDepartment.Size = new System.Drawing.Size(264, 428);
            this.tvDepartment.StateImageList = this.imageCollection1;
            this.tvDepartment.TabIndex = 11;
            this.tvDepartment.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.tvDepartment_GetStateImage);
            this.tvDepartment.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tvDepartment_FocusedNodeChanged);
            // 
            // frmProjectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 461);
            this.Controls.Add(this.tvDepartment);
            this.Controls.Add(this.tvProjectList);
            this.Controls.Add(this.tsProjectList);
            this.Name = "frmProjectList";
            this.Text = "ProjectList";
            this.Load += new System.EventHandler(this.frmProjectList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tvProjectList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjectList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvDepartment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
