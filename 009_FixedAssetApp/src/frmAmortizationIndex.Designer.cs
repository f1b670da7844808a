namespace FixedAssetApp
{
    partial class frmAmortizationIndex
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripIndex tsAmortization;
        private System.Windows.Forms.Panel pnlFilter;
        private WinControls.WinButtonEdit stbParent;
        private DevExpress.XtraGrid.GridControl gcAmortization;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAmortization;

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
            this.tsAmortization = new WinControls.WinToolStripIndex(this.components);
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.stbParent = new WinControls.WinButtonEdit();
            this.gcAmortization = new DevExpress.XtraGrid.GridControl();
            this.gvAmortization = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAmortization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAmortization)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsAmortization
            // 
            this.tsAmortization.Location = new System.Drawing.Point(0, 0);
            this.tsAmortization.Name = "tsAmortization";
            this.tsAmortization.Size = new System.Drawing.Size(900, 38);
            this.tsAmortization.TabIndex = 0;
            this.tsAmortization.Text = "winToolStripIndex1";
            this.tsAmortization.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAmortization_ItemClicked);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.stbParent);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 38);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(900, 36);
            this.pnlFilter.TabIndex = 1;
            // 
            // stbParent
            // 
            this.stbParent.Label = "Group";
            this.stbParent.LabelArabic = "المجموعة";
            this.stbParent.Location = new System.Drawing.Point(90, 8);
            this.stbParent.Name = "stbParent";
            this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbParent.Size = new System.Drawing.Size(220, 20);
            this.stbParent.TabIndex = 0;
            this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
            // 
            // gcAmortization
            // 
            this.gcAmortization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAmortization.Location = new System.Drawing.Point(0, 74);
            this.gcAmortization.MainView = this.gvAmortization;
            this.gcAmortization.Name = "gcAmortization";
            this.gcAmortization.Size = new System.Drawing.Size(900, 426);
            this.gcAmortization.TabIndex = 2;
            this.gcAmortization.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAmortization});
            // 
            // gvAmortization
            // 
            this.gvAmortization.GridControl = this.gcAmortization;
            this.gvAmortization.Name = "gvAmortization";
            this.gvAmortization.DoubleClick += new System.EventHandler(this.gvAmortization_DoubleClick);
            // 
            // frmAmortizationIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gcAmortization);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.tsAmortization);
            this.Name = "frmAmortizationIndex";
            this.Text = "Amortizations";
            this.Load += new System.EventHandler(this.frmAmortizationIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAmortization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAmortization)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
