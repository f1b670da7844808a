namespace AccountsProj.PointOfSale
{
    partial class frmItemFavorite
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemFavorite));
            this.gcItemFavorite = new DevExpress.XtraGrid.GridControl();
            this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.cbFavorite = new WinControls.WinComboBox();
            this.gcItemGroup = new DevExpress.XtraGrid.GridControl();
            this.gvItemGroup = new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcItemFavorite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcItemGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItemGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // gcItemFavorite
            // 
            this.gcItemFavorite.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcItemFavorite.Font = new System.Drawing.Font("Times New Roman", 20.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcItemFavorite.Location = new System.Drawing.Point(0, 182);
            this.gcItemFavorite.MainView = this.cardView1;
            this.gcItemFavorite.Name = "gcItemFavorite";
            this.gcItemFavorite.Size = new System.Drawing.Size(944, 268);
            this.gcItemFavorite.TabIndex = 0;
            this.gcItemFavorite.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardView1});
            this.gcItemFavorite.Click += new System.EventHandler(this.gcItemFavorite_Click);
            // 
            // cardView1
            // 
            this.cardView1.Appearance.Card.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cardView1.Appearance.Card.Options.UseFont = true;
            this.cardView1.Appearance.Card.Options.UseTextOptions = true;
            this.cardView1.Appearance.Card.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cardView1.Appearance.CardCaption.Font = new System.Drawing.Font("Comic Sans MS", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cardView1.Appearance.CardCaption.Options.UseFont = true;
            this.cardView1.Appearance.FieldValue.ForeColor = System.Drawing.Color.Black;
            this.cardView1.Appearance.FieldValue.Options.UseForeColor = true;
            this.cardView1.Appearance.FieldValue.Options.UseTextOptions = true;
            this.cardView1.Appearance.FieldValue.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cardView1.Appearance.FieldValue.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.cardView1.FocusedCardTopFieldIndex = 0;
            this.cardView1.GridControl = this.gcItemFavorite;
            this.cardView1.Name = "cardView1";
            this.cardView1.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.cardView1.CustomCardCaptionImage += new DevExpress.XtraGrid.Views.Card.CardCaptionImageEventHandler(this.cardView1_CustomCardCaptionImage);
            this.cardView1.CustomDrawCardFieldCaption += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.cardView1_CustomDrawCardFieldCaption);
            this.cardView1.CustomDrawCardField += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.cardView1_CustomDrawCardField);
            this.cardView1.CustomDrawCardFieldValue += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.cardView1_CustomDrawCardFieldValue);
            this.cardView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.cardView1_SelectionChanged);
            this.cardView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.cardView1_FocusedRowChanged);
            // 
            // cbFavorite
            // 
            this.cbFavorite.ChekForItemExists = false;
            this.cbFavorite.FormattingEnabled = true;
            this.cbFavorite.Label = "Favorite";
            this.cbFavorite.LabelArabic = "المفظلة ";
            this.cbFavorite.Location = new System.Drawing.Point(84, 2);
            this.cbFavorite.Name = "cbFavorite";
            this.cbFavorite.ShowUnselectedItem = false;
            this.cbFavorite.Size = new System.Drawing.Size(165, 21);
            this.cbFavorite.TabIndex = 17;
            this.cbFavorite.SelectedIndexChanged += new System.EventHandler(this.cbFavorite_SelectedIndexChanged);
            // 
            // gcItemGroup
            // 
            this.gcItemGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcItemGroup.Location = new System.Drawing.Point(0, 27);
            this.gcItemGroup.MainView = this.gvItemGroup;
            this.gcItemGroup.Name = "gcItemGroup";
            this.gcItemGroup.Size = new System.Drawing.Size(804, 149);
            this.gcItemGroup.TabIndex = 19;
            this.gcItemGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItemGroup});
            // 
            // gvItemGroup
            // 
            this.gvItemGroup.GridControl = this.gcItemGroup;
            this.gvItemGroup.Name = "gvItemGroup";
            this.gvItemGroup.ItemClick += new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewItemClickEventHandler(this.gvItemGroup_ItemClick);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnClose.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnClose.Location = new System.Drawing.Point(810, 27);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(134, 149);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "Close";
            this.btnClose.ToolTip = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmItemFavorite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 453);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gcItemGroup);
            this.Controls.Add(this.cbFavorite);
            this.Controls.Add(this.gcItemFavorite);
            this.Name = "frmItemFavorite";
            this.Text = "Item Favorite";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmItemFavorite_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcItemFavorite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcItemGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItemGroup)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl gcItemFavorite;
        private DevExpress.XtraGrid.Views.Card.CardView cardView1;
        private WinControls.WinComboBox cbFavorite;
        private DevExpress.XtraGrid.GridControl gcItemGroup;
        private DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView gvItemGroup;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
