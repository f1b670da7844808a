namespace RealEstateApp.Common
{
    partial class frmLeaseClassification
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLeaseClassification));
            this.cbClassification = new WinControls.WinLookUpEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cbClassification.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbClassification
            // 
            this.cbClassification.IsFinancialYear = false;
            this.cbClassification.IsTaxPeriod = false;
            this.cbClassification.Label = "Classification";
            this.cbClassification.LabelArabic = "تصنيف";
            this.cbClassification.Location = new System.Drawing.Point(109, 62);
            this.cbClassification.Name = "cbClassification";
            this.cbClassification.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbClassification.ShowUnselectedItem = true;
            this.cbClassification.Size = new System.Drawing.Size(147, 20);
            this.cbClassification.TabIndex = 1406;
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(3, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(41, 38);
            this.btnSave.TabIndex = 1407;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmLeaseClassification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 114);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbClassification);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLeaseClassification";
            this.Text = "Classification";
            this.Load += new System.EventHandler(this.frmLeaseClassification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbClassification.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WinControls.WinLookUpEdit cbClassification;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
