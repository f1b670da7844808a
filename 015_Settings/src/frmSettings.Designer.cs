namespace Settings
{
    partial class frmSettings
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lbPages;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lbPages = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lbPages
            // 
            this.lbPages.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbPages.IntegralHeight = false;
            this.lbPages.ItemHeight = 16;
            this.lbPages.Location = new System.Drawing.Point(0, 0);
            this.lbPages.Name = "lbPages";
            this.lbPages.Size = new System.Drawing.Size(200, 650);
            this.lbPages.TabIndex = 0;
            this.lbPages.SelectedIndexChanged += new System.EventHandler(this.lbPages_SelectedIndexChanged);
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.lbPages);
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
