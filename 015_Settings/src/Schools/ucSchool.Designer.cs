namespace Settings.Schools
{
    partial class ucSchool
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.stbInvoiceProperty = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.stbInvoiceProperty.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave.BackgroundImage = global::Settings.Properties.Resources.Save_32x32;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSave.Location = new System.Drawing.Point(624, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(40, 40);
            this.btnSave.TabIndex = 23;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // stbInvoiceProperty
            // 
            this.stbInvoiceProperty.Label = "Sale Invoice";
            this.stbInvoiceProperty.LabelArabic = "فاتورة المبيع";
            this.stbInvoiceProperty.Location = new System.Drawing.Point(142, 49);
            this.stbInvoiceProperty.Name = "stbInvoiceProperty";
            this.stbInvoiceProperty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbInvoiceProperty.Size = new System.Drawing.Size(165, 20);
            this.stbInvoiceProperty.TabIndex = 161;
            this.stbInvoiceProperty.SelectClick += new System.EventHandler(this.stbInvoiceProperty_SelectClick);
            // 
            // ucSchool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stbInvoiceProperty);
            this.Controls.Add(this.btnSave);
            this.Name = "ucSchool";
            this.Size = new System.Drawing.Size(666, 353);
            this.Load += new System.EventHandler(this.ucSchool_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stbInvoiceProperty.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnSave;
        private WinControls.WinButtonEdit stbInvoiceProperty;
    }
}
