namespace AccountsProj.Store.Reports
{
    partial class frmItemBalanceMini
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcBalance;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBalance;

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
            this.gcBalance = new DevExpress.XtraGrid.GridControl();
            this.gvBalance = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBalance)).BeginInit();
            this.SuspendLayout();
            // 
            // gcBalance
            // 
            this.gcBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcBalance.Location = new System.Drawing.Point(0, 0);
            this.gcBalance.MainView = this.gvBalance;
            this.gcBalance.Name = "gcBalance";
            this.gcBalance.Size = new System.Drawing.Size(500, 250);
            this.gcBalance.TabIndex = 0;
            this.gcBalance.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBalance});
            // 
            // gvBalance
            // 
            this.gvBalance.GridControl = this.gcBalance;
            this.gvBalance.Name = "gvBalance";
            this.gvBalance.OptionsBehavior.Editable = false;
            this.gvBalance.DoubleClick += new System.EventHandler(this.gvBalance_DoubleClick);
            // 
            // frmItemBalanceMini
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 250);
            this.Controls.Add(this.gcBalance);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmItemBalanceMini";
            this.Text = "Item Balance";
            this.Load += new System.EventHandler(this.frmItemBalanceMini_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBalance)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
