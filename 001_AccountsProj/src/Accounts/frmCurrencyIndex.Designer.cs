namespace AccountsProj.Accounts
{
    partial class frmCurrencyIndex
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
            this.tsCurrency = new WinControls.WinToolStripIndex(this.components);
            this.ssCurrencyIndex = new System.Windows.Forms.StatusStrip();
            this.gcCurrency = new DevExpress.XtraGrid.GridControl();
            this.gvCurrency = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCurrency)).BeginInit();
            this.SuspendLayout();
            // 
            // tsCurrency
            // 
            this.tsCurrency.Location = new System.Drawing.Point(0, 0);
            this.tsCurrency.Name = "tsCurrency";
            this.tsCurrency.Size = new System.Drawing.Size(475, 38);
            this.tsCurrency.TabIndex = 0;
            this.tsCurrency.Text = "winToolStripIndex1";
            this.tsCurrency.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsCurrency_ItemClicked);
            // 
            // ssCurrencyIndex
            // 
            this.ssCurrencyIndex.Location = new System.Drawing.Point(0, 337);
            this.ssCurrencyIndex.Name = "ssCurrencyIndex";
            this.ssCurrencyIndex.Size = new System.Drawing.Size(475, 22);
            this.ssCurrencyIndex.TabIndex = 3;
            this.ssCurrencyIndex.Text = "statusStrip1";
            // 
            // gcCurrency
            // 
            this.gcCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCurrency.Location = new System.Drawing.Point(0, 38);
            this.gcCurrency.MainView = this.gvCurrency;
            this.gcCurrency.Name = "gcCurrency";
            this.gcCurrency.Size = new System.Drawing.Size(475, 299);
            this.gcCurrency.TabIndex = 4;
            this.gcCurrency.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCurrency});
            // 
            // gvCurrency
            // 
            this.gvCurrency.GridControl = this.gcCurrency;
            this.gvCurrency.Name = "gvCurrency";
            this.gvCurrency.DoubleClick += new System.EventHandler(this.gvCurrency_DoubleClick);
            // 
            // frmCurrencyIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 359);
            this.Controls.Add(this.gcCurrency);
            this.Controls.Add(this.ssCurrencyIndex);
            this.Controls.Add(this.tsCurrency);
            this.MinimizeBox = false;
            this.Name = "frmCurrencyIndex";
            this.Text = "Currency List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCurrencyIndex_FormClosing);
            this.Load += new System.EventHandler(this.frmCurrencyIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCurrency)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripIndex tsCurrency;
        private System.Windows.Forms.StatusStrip ssCurrencyIndex;
        private DevExpress.XtraGrid.GridControl gcCurrency;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCurrency;
    }
}
