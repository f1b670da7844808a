namespace AccountsProj.Store
{
    partial class frmInvoicePropertyIndex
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsInvoicePropertyIndex = new WinControls.WinToolStripIndex(this.components);
            this.ssInvoiceProperty = new System.Windows.Forms.StatusStrip();
            this.gcInvoicePropertyIndex = new DevExpress.XtraGrid.GridControl();
            this.gvInvoicePropertyIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoicePropertyIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoicePropertyIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // tsInvoicePropertyIndex
            // 
            this.tsInvoicePropertyIndex.Location = new System.Drawing.Point(0, 0);
            this.tsInvoicePropertyIndex.Name = "tsInvoicePropertyIndex";
            this.tsInvoicePropertyIndex.Size = new System.Drawing.Size(684, 38);
            this.tsInvoicePropertyIndex.TabIndex = 2;
            this.tsInvoicePropertyIndex.Text = "winToolStripIndex1";
            this.tsInvoicePropertyIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsInvoicePropertyIndex_ItemClicked);
            // 
            // ssInvoiceProperty
            // 
            this.ssInvoiceProperty.Location = new System.Drawing.Point(0, 387);
            this.ssInvoiceProperty.Name = "ssInvoiceProperty";
            this.ssInvoiceProperty.Size = new System.Drawing.Size(684, 22);
            this.ssInvoiceProperty.TabIndex = 4;
            this.ssInvoiceProperty.Text = "statusStrip1";
            // 
            // gcInvoicePropertyIndex
            // 
            this.gcInvoicePropertyIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcInvoicePropertyIndex.Location = new System.Drawing.Point(0, 38);
            this.gcInvoicePropertyIndex.MainView = this.gvInvoicePropertyIndex;
            this.gcInvoicePropertyIndex.Name = "gcInvoicePropertyIndex";
            this.gcInvoicePropertyIndex.Size = new System.Drawing.Size(684, 349);
            this.gcInvoicePropertyIndex.TabIndex = 5;
            this.gcInvoicePropertyIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInvoicePropertyIndex});
            // 
            // gvInvoicePropertyIndex
            // 
            this.gvInvoicePropertyIndex.GridControl = this.gcInvoicePropertyIndex;
            this.gvInvoicePropertyIndex.Name = "gvInvoicePropertyIndex";
            this.gvInvoicePropertyIndex.DoubleClick += new System.EventHandler(this.gvInvoicePropertyIndex_DoubleClick);
            // 
            // frmInvoicePropertyIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 409);
            this.Controls.Add(this.gcInvoicePropertyIndex);
            this.Controls.Add(this.ssInvoiceProperty);
            this.Controls.Add(this.tsInvoicePropertyIndex);
            this.Name = "frmInvoicePropertyIndex";
            this.Text = "Invoice Property List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInvoicePropertyIndex_FormClosing);
            this.Load += new System.EventHandler(this.frmInvoicePropertyIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoicePropertyIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoicePropertyIndex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinToolStripIndex tsInvoicePropertyIndex;
        private System.Windows.Forms.StatusStrip ssInvoiceProperty;
        private DevExpress.XtraGrid.GridControl gcInvoicePropertyIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInvoicePropertyIndex;
    }
}
