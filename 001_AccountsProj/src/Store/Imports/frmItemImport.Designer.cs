namespace AccountsProj.Store.Imports
{
    partial class frmItemImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Navigation.TileNavPane tNavPaneItemCard;
        private DevExpress.XtraBars.Navigation.NavButton btnOpenExcel;
        private DevExpress.XtraBars.Navigation.NavButton btnImport;
        private DevExpress.XtraGrid.GridControl gcItemImport;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItemImport;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tNavPaneItemCard = new DevExpress.XtraBars.Navigation.TileNavPane();
            this.btnOpenExcel = new DevExpress.XtraBars.Navigation.NavButton();
            this.btnImport = new DevExpress.XtraBars.Navigation.NavButton();
            this.gcItemImport = new DevExpress.XtraGrid.GridControl();
            this.gvItemImport = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.tNavPaneItemCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcItemImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItemImport)).BeginInit();
            this.SuspendLayout();
            // 
            // tNavPaneItemCard
            // 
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
            this.tNavPaneItemCard.DefaultCategory.Name = "tileNavCategory1";
            this.tNavPaneItemCard.DefaultCategory.OwnerCollection = null;
            this.tNavPaneItemCard.DefaultCategory.Tile.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            this.tNavPaneItemCard.Dock = System.Windows.Forms.DockStyle.Top;
            this.tNavPaneItemCard.Location = new System.Drawing.Point(0, 0);
            this.tNavPaneItemCard.Name = "tNavPaneItemCard";
            this.tNavPaneItemCard.Size = new System.Drawing.Size(890, 45);
            this.tNavPaneItemCard.TabIndex = 3;
            this.tNavPaneItemCard.Text = "tileNavPane1";
            // 
            // btnOpenExcel
            // 
            this.btnOpenExcel.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Left;
            this.btnOpenExcel.Caption = "Open Excel";
            this.btnOpenExcel.Glyph = global::AccountsProj.Properties.Resources.Receive_Cash_32;
            this.btnOpenExcel.Name = "btnOpenExcel";
            this.btnOpenExcel.ElementClick += new DevExpress.XtraBars.Navigation.NavElementClickEventHandler(this.btnOpenExcel_ElementClick);
            // 
            // btnImport
            // 
            this.btnImport.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Left;
            this.btnImport.Caption = "Import";
            this.btnImport.Glyph = global::AccountsProj.Properties.Resources.Card_in_Use_32;
            this.btnImport.Name = "btnImport";
            this.btnImport.ElementClick += new DevExpress.XtraBars.Navigation.NavElementClickEventHandler(this.btnImport_ElementClick);
            // 
            // gcItemImport
            // 
            this.gcItemImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcItemImport.Location = new System.Drawing.Point(0, 45);
            this.gcItemImport.MainView = this.gvItemImport;
            this.gcItemImport.Name = "gcItemImport";
            this.gcItemImport.Size = new System.Drawing.Size(890, 515);
            this.gcItemImport.TabIndex = 4;
            this.gcItemImport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItemImport});
            // 
            // gvItemImport
            // 
            this.gvItemImport.GridControl = this.gcItemImport;
            this.gvItemImport.Name = "gvItemImport";
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.BarAnimationElementThickness = 2;
            this.progressPanel1.LineAnimationElementType = DevExpress.Utils.Animation.LineAnimationElementType.Triangle;
            this.progressPanel1.Location = new System.Drawing.Point(213, 187);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(390, 66);
            this.progressPanel1.TabIndex = 6;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // frmItemImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 560);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.gcItemImport);
            this.Controls.Add(this.tNavPaneItemCard);
            this.Name = "frmItemImport";
            this.Text = "Item Import";
            ((System.ComponentModel.ISupportInitialize)(this.tNavPaneItemCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcItemImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItemImport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
