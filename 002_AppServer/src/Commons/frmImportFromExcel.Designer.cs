namespace AppServer.Commons
{
    partial class frmImportFromExcel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportFromExcel));
            this.gcEntryVoucherImport = new DevExpress.XtraGrid.GridControl();
            this.gvEntryVoucherImport = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tNavPaneItemCard = new DevExpress.XtraBars.Navigation.TileNavPane();
            this.btnOpenExcel = new DevExpress.XtraBars.Navigation.NavButton();
            this.btnImport = new DevExpress.XtraBars.Navigation.NavButton();
            this.btnUnProcessRecords = new DevExpress.XtraBars.Navigation.NavButton();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gcEntryVoucherImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEntryVoucherImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNavPaneItemCard)).BeginInit();
            this.SuspendLayout();
            // 
            // gcEntryVoucherImport
            // 
            this.gcEntryVoucherImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcEntryVoucherImport.Location = new System.Drawing.Point(-1, 41);
            this.gcEntryVoucherImport.MainView = this.gvEntryVoucherImport;
            this.gcEntryVoucherImport.Name = "gcEntryVoucherImport";
            this.gcEntryVoucherImport.Size = new System.Drawing.Size(798, 410);
            this.gcEntryVoucherImport.TabIndex = 0;
            this.gcEntryVoucherImport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEntryVoucherImport});
            // 
            // gvEntryVoucherImport
            // 
            this.gvEntryVoucherImport.GridControl = this.gcEntryVoucherImport;
            this.gvEntryVoucherImport.Name = "gvEntryVoucherImport";
            // 
            // tNavPaneItemCard
            // 
            this.tNavPaneItemCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tNavPaneItemCard.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.tNavPaneItemCard.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tNavPaneItemCard.Appearance.ForeColor = System.Drawing.Color.Black;
            this.tNavPaneItemCard.Appearance.Options.UseBackColor = true;
            this.tNavPaneItemCard.Appearance.Options.UseFont = true;
            this.tNavPaneItemCard.Appearance.Options.UseForeColor = true;
            this.tNavPaneItemCard.AppearanceHovered.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tNavPaneItemCard.AppearanceHovered.Options.UseBackColor = true;
            this.tNavPaneItemCard.AppearanceSelected.BackColor = System.Drawing.Color.Lime;
            this.tNavPaneItemCard.AppearanceSelected.BackColor2 = System.Drawing.Color.Chartreuse;
            this.tNavPaneItemCard.AppearanceSelected.BorderColor = System.Drawing.Color.Black;
            this.tNavPaneItemCard.AppearanceSelected.Options.UseBackColor = true;
            this.tNavPaneItemCard.AppearanceSelected.Options.UseBorderColor = true;
            this.tNavPaneItemCard.Buttons.Add(this.btnOpenExcel);
            this.tNavPaneItemCard.Buttons.Add(this.btnImport);
            this.tNavPaneItemCard.Buttons.Add(this.btnUnProcessRecords);
            // 
            // tileNavCategory1
            // 
            this.tNavPaneItemCard.DefaultCategory.Name = "tileNavCategory1";
            // 
            // 
            // 
            this.tNavPaneItemCard.DefaultCategory.Tile.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            this.tNavPaneItemCard.Location = new System.Drawing.Point(0, 0);
            this.tNavPaneItemCard.Name = "tNavPaneItemCard";
            this.tNavPaneItemCard.Size = new System.Drawing.Size(800, 45);
            this.tNavPaneItemCard.TabIndex = 4;
            this.tNavPaneItemCard.Text = "tileNavPane1";
            // 
            // btnOpenExcel
            // 
            this.btnOpenExcel.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Left;
            this.btnOpenExcel.Caption = "Open Excel";
            this.btnOpenExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenExcel.ImageOptions.Image")));
            this.btnOpenExcel.Name = "btnOpenExcel";
            this.btnOpenExcel.ElementClick += new DevExpress.XtraBars.Navigation.NavElementClickEventHandler(this.btnOpenExcel_ElementClick);
            // 
            // btnImport
            // 
            this.btnImport.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Left;
            this.btnImport.Caption = "Import";
            this.btnImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.ImageOptions.Image")));
            this.btnImport.Name = "btnImport";
            this.btnImport.ElementClick += new DevExpress.XtraBars.Navigation.NavElementClickEventHandler(this.btnImport_ElementClick);
            // 
            // btnUnProcessRecords
            // 
            this.btnUnProcessRecords.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Right;
            this.btnUnProcessRecords.Caption = "Show Unprocessed Records";
            this.btnUnProcessRecords.ImageOptions.Image = global::AppServer.Properties.Resources.Document_Down;
            this.btnUnProcessRecords.Name = "btnUnProcessRecords";
            this.btnUnProcessRecords.Visible = false;
            this.btnUnProcessRecords.ElementClick += new DevExpress.XtraBars.Navigation.NavElementClickEventHandler(this.btnUnProcessRecords_ElementClick);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.LineAnimationElementType = DevExpress.Utils.Animation.LineAnimationElementType.Triangle;
            this.progressPanel1.Location = new System.Drawing.Point(205, 192);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(390, 66);
            this.progressPanel1.TabIndex = 7;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // frmImportFromExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.tNavPaneItemCard);
            this.Controls.Add(this.gcEntryVoucherImport);
            this.Name = "frmImportFromExcel";
            this.Text = "Entry Voucher Import";
            ((System.ComponentModel.ISupportInitialize)(this.gcEntryVoucherImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEntryVoucherImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNavPaneItemCard)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl gcEntryVoucherImport;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEntryVoucherImport;
        private DevExpress.XtraBars.Navigation.TileNavPane tNavPaneItemCard;
        private DevExpress.XtraBars.Navigation.NavButton btnOpenExcel;
        private DevExpress.XtraBars.Navigation.NavButton btnImport;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraBars.Navigation.NavButton btnUnProcessRecords;
    }
}
