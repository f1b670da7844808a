namespace RealEstateApp.Reports
{
    partial class frmLeaseVoucherReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            this.tsMain = new WinControls.WinToolStripReportIndex(this.components);
            this.panelEdit = new System.Windows.Forms.Panel();
            this.dtFrom = new WinControls.WinDateTime();
            this.lbldtFrom = new System.Windows.Forms.Label();
            this.dtTo = new WinControls.WinDateTime();
            this.lbldtTo = new System.Windows.Forms.Label();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(800, 38);
            this.tsMain.TabIndex = 0;
            this.tsMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMain_ItemClicked);
            // 
            // panelEdit
            // 
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEdit.Location = new System.Drawing.Point(0, 38);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(800, 40);
            this.panelEdit.TabIndex = 1;
            // 
            // lbldtFrom
            // 
            this.lbldtFrom.Location = new System.Drawing.Point(10, 13);
            this.lbldtFrom.Name = "lbldtFrom";
            this.lbldtFrom.Size = new System.Drawing.Size(120, 22);
            this.lbldtFrom.Text = "From";
            this.panelEdit.Controls.Add(this.lbldtFrom);
            // 
            // dtFrom
            // 
            this.dtFrom.Location = new System.Drawing.Point(135, 10);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(240, 22);
            this.dtFrom.TabIndex = 1;
            this.panelEdit.Controls.Add(this.dtFrom);
            // 
            // lbldtTo
            // 
            this.lbldtTo.Location = new System.Drawing.Point(400, 13);
            this.lbldtTo.Name = "lbldtTo";
            this.lbldtTo.Size = new System.Drawing.Size(120, 22);
            this.lbldtTo.Text = "To";
            this.panelEdit.Controls.Add(this.lbldtTo);
            // 
            // dtTo
            // 
            this.dtTo.Location = new System.Drawing.Point(525, 10);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(240, 22);
            this.dtTo.TabIndex = 2;
            this.panelEdit.Controls.Add(this.dtTo);
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.MainView = this.gvMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(800, 400);
            this.gcMain.TabIndex = 2;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // gvMain
            // 
            this.gvMain.GridControl = this.gcMain;
            this.gvMain.Name = "gvMain";
            // 
            // frmLeaseVoucherReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.tsMain);
            this.Name = "frmLeaseVoucherReport";
            this.Text = "Lease vouchers";
            this.Load += new System.EventHandler(this.frmLeaseVoucherReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripReportIndex tsMain;
        private System.Windows.Forms.Panel panelEdit;
        private WinControls.WinDateTime dtFrom;
        private System.Windows.Forms.Label lbldtFrom;
        private WinControls.WinDateTime dtTo;
        private System.Windows.Forms.Label lbldtTo;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
    }
}
