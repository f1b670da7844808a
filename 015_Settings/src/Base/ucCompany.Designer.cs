namespace Settings.Base
{
    partial class ucCompany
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCompany));
            this.btnSave = new System.Windows.Forms.Button();
            this.cbSewing = new WinControls.WinCheckBox();
            this.cbAutoTranslater = new WinControls.WinCheckBox();
            this.cbAutoPost = new WinControls.WinCheckBox();
            this.cbDeleteTemplateAfterOpenning = new WinControls.WinCheckBox();
            this.winSimpleButton1 = new WinControls.WinSimpleButton();
            this.cbNewGlNumberIfDoublicated = new WinControls.WinCheckBox();
            this.stbBackgroundImagePath = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBackgroundImagePath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackgroundImage = global::Settings.Properties.Resources.Save_32x32;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSave.Location = new System.Drawing.Point(481, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(38, 34);
            this.btnSave.TabIndex = 19;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbSewing
            // 
            this.cbSewing.AutoSize = true;
            this.cbSewing.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbSewing.IsLabelTop = false;
            this.cbSewing.Label = "Sewing";
            this.cbSewing.LabelArabic = "خياطة";
            this.cbSewing.Location = new System.Drawing.Point(129, 96);
            this.cbSewing.Name = "cbSewing";
            this.cbSewing.Size = new System.Drawing.Size(15, 14);
            this.cbSewing.TabIndex = 0;
            this.cbSewing.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbSewing.UseVisualStyleBackColor = true;
            this.cbSewing.Visible = false;
            // 
            // cbAutoTranslater
            // 
            this.cbAutoTranslater.AutoSize = true;
            this.cbAutoTranslater.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAutoTranslater.IsLabelTop = false;
            this.cbAutoTranslater.Label = "Auto Translater";
            this.cbAutoTranslater.LabelArabic = "الترجمة التلقائية";
            this.cbAutoTranslater.Location = new System.Drawing.Point(129, 45);
            this.cbAutoTranslater.Name = "cbAutoTranslater";
            this.cbAutoTranslater.Size = new System.Drawing.Size(15, 14);
            this.cbAutoTranslater.TabIndex = 0;
            this.cbAutoTranslater.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAutoTranslater.UseVisualStyleBackColor = true;
            // 
            // cbAutoPost
            // 
            this.cbAutoPost.AutoSize = true;
            this.cbAutoPost.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAutoPost.IsLabelTop = false;
            this.cbAutoPost.Label = "Voucher Auto Post";
            this.cbAutoPost.LabelArabic = "ترحيل فوري للسندات";
            this.cbAutoPost.Location = new System.Drawing.Point(129, 124);
            this.cbAutoPost.Name = "cbAutoPost";
            this.cbAutoPost.Size = new System.Drawing.Size(15, 14);
            this.cbAutoPost.TabIndex = 27;
            this.cbAutoPost.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAutoPost.UseVisualStyleBackColor = true;
            // 
            // cbDeleteTemplateAfterOpenning
            // 
            this.cbDeleteTemplateAfterOpenning.AutoSize = true;
            this.cbDeleteTemplateAfterOpenning.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbDeleteTemplateAfterOpenning.IsLabelTop = false;
            this.cbDeleteTemplateAfterOpenning.Label = "Delete Opened Temp.";
            this.cbDeleteTemplateAfterOpenning.LabelArabic = "حذف ملفات الموقته";
            this.cbDeleteTemplateAfterOpenning.Location = new System.Drawing.Point(129, 149);
            this.cbDeleteTemplateAfterOpenning.Name = "cbDeleteTemplateAfterOpenning";
            this.cbDeleteTemplateAfterOpenning.Size = new System.Drawing.Size(15, 14);
            this.cbDeleteTemplateAfterOpenning.TabIndex = 27;
            this.cbDeleteTemplateAfterOpenning.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbDeleteTemplateAfterOpenning.UseVisualStyleBackColor = true;
            // 
            // winSimpleButton1
            // 
            this.winSimpleButton1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("winSimpleButton1.ImageOptions.SvgImage")));
            this.winSimpleButton1.Location = new System.Drawing.Point(125, 217);
            this.winSimpleButton1.Name = "winSimpleButton1";
            this.winSimpleButton1.Size = new System.Drawing.Size(194, 34);
            this.winSimpleButton1.TabIndex = 35;
            this.winSimpleButton1.Text = "Database Cleanup";
            this.winSimpleButton1.TextArabic = "حذف البيانات";
            this.winSimpleButton1.Click += new System.EventHandler(this.winSimpleButton1_Click);
            // 
            // cbNewGlNumberIfDoublicated
            // 
            this.cbNewGlNumberIfDoublicated.AutoSize = true;
            this.cbNewGlNumberIfDoublicated.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbNewGlNumberIfDoublicated.IsLabelTop = false;
            this.cbNewGlNumberIfDoublicated.Label = "New Gl No If Doublicated";
            this.cbNewGlNumberIfDoublicated.LabelArabic = "إنشاء رقم يومية/التكرار";
            this.cbNewGlNumberIfDoublicated.Location = new System.Drawing.Point(129, 75);
            this.cbNewGlNumberIfDoublicated.Name = "cbNewGlNumberIfDoublicated";
            this.cbNewGlNumberIfDoublicated.Size = new System.Drawing.Size(15, 14);
            this.cbNewGlNumberIfDoublicated.TabIndex = 0;
            this.cbNewGlNumberIfDoublicated.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbNewGlNumberIfDoublicated.UseVisualStyleBackColor = true;
            // 
            // stbBackgroundImagePath
            // 
            this.stbBackgroundImagePath.Label = "Background Image";
            this.stbBackgroundImagePath.LabelArabic = "الخلفية";
            this.stbBackgroundImagePath.Location = new System.Drawing.Point(125, 191);
            this.stbBackgroundImagePath.Name = "stbBackgroundImagePath";
            this.stbBackgroundImagePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbBackgroundImagePath.Size = new System.Drawing.Size(194, 20);
            this.stbBackgroundImagePath.TabIndex = 43;
            this.stbBackgroundImagePath.SelectClick += new System.EventHandler(this.stbBackgroundImagePath_SelectClick);
            // 
            // ucCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stbBackgroundImagePath);
            this.Controls.Add(this.winSimpleButton1);
            this.Controls.Add(this.cbDeleteTemplateAfterOpenning);
            this.Controls.Add(this.cbAutoPost);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbNewGlNumberIfDoublicated);
            this.Controls.Add(this.cbAutoTranslater);
            this.Controls.Add(this.cbSewing);
            this.Name = "ucCompany";
            this.Size = new System.Drawing.Size(522, 359);
            this.Load += new System.EventHandler(this.ucCompany_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stbBackgroundImagePath.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinCheckBox cbSewing;
        private System.Windows.Forms.Button btnSave;
        private WinControls.WinCheckBox cbAutoTranslater;
        private WinControls.WinCheckBox cbAutoPost;
        private WinControls.WinCheckBox cbDeleteTemplateAfterOpenning;
        private WinControls.WinSimpleButton winSimpleButton1;
        private WinControls.WinCheckBox cbNewGlNumberIfDoublicated;
        private WinControls.WinButtonEdit stbBackgroundImagePath;
    }
}
