namespace AppServer.BaseForm
{
    partial class frmTranslat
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbTranslat = new WinControls.WinToolStripItm(this.components);
            this.gcTranslat = new DevExpress.XtraGrid.GridControl();
            this.gvTranslat = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcTranslat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTranslat)).BeginInit();
            this.SuspendLayout();
            // 
            // tbTranslat
            // 
            this.tbTranslat.Location = new System.Drawing.Point(0, 0);
            this.tbTranslat.Name = "tbTranslat";
            this.tbTranslat.Size = new System.Drawing.Size(682, 38);
            this.tbTranslat.TabIndex = 0;
            this.tbTranslat.tb_KeyDown = null;
            this.tbTranslat.Text = "winToolStripItm1";
            this.tbTranslat.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tbTranslat_ItemClicked);
            // 
            // gcTranslat
            // 
            this.gcTranslat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTranslat.Location = new System.Drawing.Point(0, 38);
            this.gcTranslat.MainView = this.gvTranslat;
            this.gcTranslat.Name = "gcTranslat";
            this.gcTranslat.Size = new System.Drawing.Size(682, 354);
            this.gcTranslat.TabIndex = 1;
            this.gcTranslat.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTranslat});
            // 
            // gvTranslat
            // 
            this.gvTranslat.GridControl = this.gcTranslat;
            this.gvTranslat.Name = "gvTranslat";
            // 
            // frmTranslat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 392);
            this.Controls.Add(this.gcTranslat);
            this.Controls.Add(this.tbTranslat);
            this.Name = "frmTranslat";
            this.Text = "Translat";
            this.Load += new System.EventHandler(this.frmTranslat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcTranslat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTranslat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripItm tbTranslat;
        private DevExpress.XtraGrid.GridControl gcTranslat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTranslat;
    }
}
