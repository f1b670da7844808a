namespace AppServer.License
{
    partial class frmLicenseSuspend
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnSuspended;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private DevExpress.XtraBars.Navigation.TileNavPane tileNavPane1;
        private DevExpress.XtraBars.Navigation.NavButton btnWebSite;
        private DevExpress.XtraBars.Navigation.NavButton btnYoutube;
        private DevExpress.XtraBars.Navigation.NavButton btnFaceBook;
        private DevExpress.XtraBars.Navigation.NavButton btnTwitter;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private DevExpress.XtraEditors.SimpleButton btnRenew;
        private DevExpress.XtraEditors.SimpleButton btnClose;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicenseSuspend));
            this.btnSuspended = new DevExpress.XtraEditors.SimpleButton();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tileNavPane1 = new DevExpress.XtraBars.Navigation.TileNavPane();
            this.btnWebSite = new DevExpress.XtraBars.Navigation.NavButton();
            this.btnYoutube = new DevExpress.XtraBars.Navigation.NavButton();
            this.btnFaceBook = new DevExpress.XtraBars.Navigation.NavButton();
            this.btnTwitter = new DevExpress.XtraBars.Navigation.NavButton();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.btnRenew = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tileNavPane1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSuspended
            // 
            this.btnSuspended.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSuspended.Appearance.BackColor = System.Drawing.Color.Red;
            this.btnSuspended.Appearance.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSuspended.Appearance.Options.UseBackColor = true;
            this.btnSuspended.Appearance.Options.UseFont = true;
            this.btnSuspended.BackgroundImage = global::AppServer.Properties.Resources.Remembers;
            this.btnSuspended.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSuspended.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSuspended.ImageOptions.Image")));
            this.btnSuspended.Location = new System.Drawing.Point(3, 4);
            this.btnSuspended.Name = "btnSuspended";
            this.btnSuspended.Size = new System.Drawing.Size(797, 67);
            this.btnSuspended.TabIndex = 0;
            this.btnSuspended.Text = "Suspended";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(0, 46);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(800, 404);
            this.richTextBox1.TabIndex = 9;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // tileNavPane1
            // 
            this.tileNavPane1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.tileNavPane1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileNavPane1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.tileNavPane1.Appearance.Options.UseBackColor = true;
            this.tileNavPane1.Appearance.Options.UseFont = true;
            this.tileNavPane1.Appearance.Options.UseForeColor = true;
            this.tileNavPane1.AppearanceHovered.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tileNavPane1.AppearanceHovered.Options.UseBackColor = true;
            this.tileNavPane1.AppearanceSelected.BackColor = System.Drawing.Color.Lime;
            this.tileNavPane1.AppearanceSelected.BackColor2 = System.Drawing.Color.Chartreuse;
            this.tileNavPane1.AppearanceSelected.BorderColor = System.Drawing.Color.Black;
            this.tileNavPane1.AppearanceSelected.Options.UseBackColor = true;
            this.tileNavPane1.AppearanceSelected.Options.UseBorderColor = true;
            this.tileNavPane1.Buttons.Add(this.btnWebSite);
            this.tileNavPane1.Buttons.Add(this.btnYoutube);
            this.tileNavPane1.Buttons.Add(this.btnFaceBook);
            this.tileNavPane1.Buttons.Add(this.btnTwitter);
            this.tileNavPane1.DefaultCategory.Name = "tileNavCategory1";
            this.tileNavPane1.DefaultCategory.Tile.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            this.tileNavPane1.Location = new System.Drawing.Point(0, 0);
            this.tileNavPane1.Name = "tileNavPane1";
            this.tileNavPane1.Size = new System.Drawing.Size(500, 40);
            this.tileNavPane1.TabIndex = 0;
            // 
            // btnWebSite
            // 
            this.btnWebSite.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Right;
            this.btnWebSite.Caption = "WebSite";
            this.btnWebSite.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWebSite.ImageOptions.Image")));
            this.btnWebSite.Name = "btnWebSite";
            // 
            // btnYoutube
            // 
            this.btnYoutube.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Right;
            this.btnYoutube.Caption = "Youtube";
            this.btnYoutube.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnYoutube.ImageOptions.Image")));
            this.btnYoutube.Name = "btnYoutube";
            // 
            // btnFaceBook
            // 
            this.btnFaceBook.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Right;
            this.btnFaceBook.Caption = "FaceBook";
            this.btnFaceBook.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFaceBook.ImageOptions.Image")));
            this.btnFaceBook.Name = "btnFaceBook";
            // 
            // btnTwitter
            // 
            this.btnTwitter.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Right;
            this.btnTwitter.Caption = null;
            this.btnTwitter.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btnTwitter.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTwitter.ImageOptions.Image")));
            this.btnTwitter.Name = "btnTwitter";
            // 
            // richTextBox2
            // 
            this.richTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox2.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox2.Location = new System.Drawing.Point(8, 129);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(792, 485);
            this.richTextBox2.TabIndex = 8;
            this.richTextBox2.Text = resources.GetString("richTextBox2.Text");
            // 
            // btnRenew
            // 
            this.btnRenew.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnRenew.Appearance.Options.UseBackColor = true;
            this.btnRenew.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRenew.ImageOptions.SvgImage")));
            this.btnRenew.Location = new System.Drawing.Point(73, 77);
            this.btnRenew.Name = "btnRenew";
            this.btnRenew.Size = new System.Drawing.Size(321, 46);
            this.btnRenew.TabIndex = 9;
            this.btnRenew.Text = "Renew";
            this.btnRenew.Click += new System.EventHandler(this.btnRenew_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnClose.ImageOptions.SvgImage")));
            this.btnClose.Location = new System.Drawing.Point(400, 77);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(321, 46);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmLicenseSuspend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 614);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRenew);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.btnSuspended);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmLicenseSuspend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License Suspend";
            this.Load += new System.EventHandler(this.frmLicenseSuspend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tileNavPane1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
