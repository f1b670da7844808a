namespace AppServer.DashBoard
{
    partial class ucDashBoardCompany
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TileItemElement tileItemElement9 = new DevExpress.XtraEditors.TileItemElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDashBoardCompany));
            DevExpress.XtraEditors.TileItemFrame tileItemFrame15 = new DevExpress.XtraEditors.TileItemFrame();
            DevExpress.XtraEditors.TileItemElement tileItemElement10 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemFrame tileItemFrame16 = new DevExpress.XtraEditors.TileItemFrame();
            DevExpress.XtraEditors.TileItemElement tileItemElement11 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroupIxnono = new DevExpress.XtraEditors.TileGroup();
            this.tileItem1 = new DevExpress.XtraEditors.TileItem();
            this.tileGroupCompany = new DevExpress.XtraEditors.TileGroup();
            this.SuspendLayout();
            // 
            // tileControl1
            // 
            this.tileControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tileControl1.Groups.Add(this.tileGroupIxnono);
            this.tileControl1.Groups.Add(this.tileGroupCompany);
            this.tileControl1.ItemTextShowMode = DevExpress.XtraEditors.TileItemContentShowMode.Always;
            this.tileControl1.Location = new System.Drawing.Point(4, 4);
            this.tileControl1.MaxId = 2;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Padding = new System.Windows.Forms.Padding(0);
            this.tileControl1.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollButtons;
            this.tileControl1.SelectedItem = this.tileItem1;
            this.tileControl1.SelectionColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tileControl1.Size = new System.Drawing.Size(1030, 462);
            this.tileControl1.TabIndex = 0;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroupIxnono
            // 
            this.tileGroupIxnono.Items.Add(this.tileItem1);
            this.tileGroupIxnono.Name = "tileGroupIxnono";
            // 
            // tileItem1
            // 
            this.tileItem1.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tileItem1.AppearanceItem.Normal.ForeColor = System.Drawing.Color.Purple;
            this.tileItem1.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileItem1.AppearanceItem.Normal.Options.UseForeColor = true;
            this.tileItem1.Checked = true;
            this.tileItem1.ContentAnimation = DevExpress.XtraEditors.TileItemContentAnimationType.ScrollDown;
            this.tileItem1.CurrentFrameIndex = 1;
            tileItemElement9.AnimateTransition = DevExpress.Utils.DefaultBoolean.True;
            tileItemElement9.Appearance.Hovered.FontSizeDelta = 2;
            tileItemElement9.Appearance.Hovered.ForeColor = System.Drawing.Color.Purple;
            tileItemElement9.Appearance.Hovered.Options.UseFont = true;
            tileItemElement9.Appearance.Hovered.Options.UseForeColor = true;
            tileItemElement9.Appearance.Normal.BorderColor = System.Drawing.Color.Fuchsia;
            tileItemElement9.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tileItemElement9.Appearance.Normal.FontSizeDelta = 2;
            tileItemElement9.Appearance.Normal.ForeColor = System.Drawing.Color.DarkViolet;
            tileItemElement9.Appearance.Normal.Options.UseBorderColor = true;
            tileItemElement9.Appearance.Normal.Options.UseFont = true;
            tileItemElement9.Appearance.Normal.Options.UseForeColor = true;
            tileItemElement9.Appearance.Pressed.BorderColor = System.Drawing.Color.Purple;
            tileItemElement9.Appearance.Pressed.FontSizeDelta = 2;
            tileItemElement9.Appearance.Pressed.FontStyleDelta = System.Drawing.FontStyle.Bold;
            tileItemElement9.Appearance.Pressed.Options.UseBackColor = true;
            tileItemElement9.Appearance.Pressed.Options.UseBorderColor = true;
            tileItemElement9.Appearance.Pressed.Options.UseFont = true;
            tileItemElement9.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            tileItemElement9.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
            tileItemElement9.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Above;
            tileItemElement9.Text = "It is Ixnono";
            tileItemElement9.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
            this.tileItem1.Elements.Add(tileItemElement9);
            tileItemFrame15.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            tileItemFrame15.Appearance.BackColor2 = System.Drawing.Color.MistyRose;
            tileItemFrame15.Appearance.ForeColor = System.Drawing.Color.Black;
            tileItemFrame15.Appearance.Options.UseBackColor = true;
            tileItemFrame15.Appearance.Options.UseForeColor = true;
            tileItemElement10.AnimateTransition = DevExpress.Utils.DefaultBoolean.True;
            tileItemElement10.Appearance.Hovered.FontSizeDelta = 2;
            tileItemElement10.Appearance.Hovered.ForeColor = System.Drawing.Color.Purple;
            tileItemElement10.Appearance.Hovered.Options.UseFont = true;
            tileItemElement10.Appearance.Hovered.Options.UseForeColor = true;
            tileItemElement10.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tileItemElement10.Appearance.Normal.FontSizeDelta = 2;
            tileItemElement10.Appearance.Normal.ForeColor = System.Drawing.Color.DarkOrchid;
            tileItemElement10.Appearance.Normal.Options.UseFont = true;
            tileItemElement10.Appearance.Normal.Options.UseForeColor = true;
            tileItemElement10.Appearance.Pressed.BorderColor = System.Drawing.Color.Purple;
            tileItemElement10.Appearance.Pressed.FontSizeDelta = 2;
            tileItemElement10.Appearance.Pressed.FontStyleDelta = System.Drawing.FontStyle.Bold;
            tileItemElement10.Appearance.Pressed.Options.UseBackColor = true;
            tileItemElement10.Appearance.Pressed.Options.UseBorderColor = true;
            tileItemElement10.Appearance.Pressed.Options.UseFont = true;
            tileItemElement10.ImageOptions.Image = global::AppServer.Properties.Resources.Ixnono;
            tileItemElement10.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
            tileItemElement10.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Above;
            tileItemElement10.Text = "Ixnono ERP Software";
            tileItemElement10.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
            tileItemFrame15.Elements.Add(tileItemElement10);
            tileItemFrame15.Image = global::AppServer.Properties.Resources.Ixnono;
            tileItemFrame16.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            tileItemFrame16.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            tileItemFrame16.Appearance.Options.UseBackColor = true;
            tileItemFrame16.Appearance.Options.UseBorderColor = true;
            tileItemElement11.AnimateTransition = DevExpress.Utils.DefaultBoolean.True;
            tileItemElement11.Appearance.Hovered.FontSizeDelta = 2;
            tileItemElement11.Appearance.Hovered.ForeColor = System.Drawing.Color.Purple;
            tileItemElement11.Appearance.Hovered.Options.UseFont = true;
            tileItemElement11.Appearance.Hovered.Options.UseForeColor = true;
            tileItemElement11.Appearance.Normal.BorderColor = System.Drawing.Color.Fuchsia;
            tileItemElement11.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tileItemElement11.Appearance.Normal.FontSizeDelta = 2;
            tileItemElement11.Appearance.Normal.ForeColor = System.Drawing.Color.DarkViolet;
            tileItemElement11.Appearance.Normal.Options.UseBorderColor = true;
            tileItemElement11.Appearance.Normal.Options.UseFont = true;
            tileItemElement11.Appearance.Normal.Options.UseForeColor = true;
            tileItemElement11.Appearance.Pressed.BorderColor = System.Drawing.Color.Purple;
            tileItemElement11.Appearance.Pressed.FontSizeDelta = 2;
            tileItemElement11.Appearance.Pressed.FontStyleDelta = System.Drawing.FontStyle.Bold;
            tileItemElement11.Appearance.Pressed.Options.UseBackColor = true;
            tileItemElement11.Appearance.Pressed.Options.UseBorderColor = true;
            tileItemElement11.Appearance.Pressed.Options.UseFont = true;
            tileItemElement11.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            tileItemElement11.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
            tileItemElement11.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Above;
            tileItemElement11.Text = "It is Ixnono";
            tileItemElement11.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
            tileItemFrame16.Elements.Add(tileItemElement11);
            tileItemFrame16.Image = ((System.Drawing.Image)(resources.GetObject("tileItemFrame16.Image")));
            this.tileItem1.Frames.Add(tileItemFrame15);
            this.tileItem1.Frames.Add(tileItemFrame16);
            this.tileItem1.Id = 0;
            this.tileItem1.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItem1.Name = "tileItem1";
            superToolTip3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
            toolTipTitleItem5.Text = "Ixnono";
            toolTipItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage1")));
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "ERP";
            toolTipTitleItem6.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage2")));
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "Software";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.tileItem1.SuperTip = superToolTip3;
            this.tileItem1.TextShowMode = DevExpress.XtraEditors.TileItemContentShowMode.Always;
            // 
            // tileGroupCompany
            // 
            this.tileGroupCompany.Name = "tileGroupCompany";
            // 
            // ucDashBoardCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tileControl1);
            this.Name = "ucDashBoardCompany";
            this.Size = new System.Drawing.Size(1056, 493);
            this.Load += new System.EventHandler(this.ucDashBoardCompany_LoadAsync);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroupIxnono;
        private DevExpress.XtraEditors.TileItem tileItem1;
        private DevExpress.XtraEditors.TileGroup tileGroupCompany;
        private DevExpress.XtraEditors.TileItemElement tileItemElement1;
        private DevExpress.XtraEditors.TileItemElement tileItemElement3;
        private DevExpress.XtraEditors.TileItemElement tileItemElement2;
        private DevExpress.XtraEditors.TileItemElement tileItemElement4;
        private DevExpress.XtraEditors.TileItemFrame tileItemFrame1;
        private DevExpress.XtraEditors.TileItemFrame tileItemFrame2;
    }
}
