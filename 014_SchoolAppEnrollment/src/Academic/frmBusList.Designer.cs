namespace SchoolApp.Academic
{
    partial class frmBusList
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripIndex tsBus;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.Panel pnlFilter;
        private WinControls.WinDateTime dtFrom;
        private WinControls.WinDateTime dtTo;
        private DevExpress.XtraGrid.GridControl gcBus;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBus;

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
            this.tsBus = new WinControls.WinToolStripIndex(this.components);
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.dtFrom = new WinControls.WinDateTime();
            this.dtTo = new WinControls.WinDateTime();
            this.gcBus = new DevExpress.XtraGrid.GridControl();
            this.gvBus = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcBus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBus)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsBus
            // 
            this.tsBus.Items.Insert(1, this.btnSave);
            this.tsBus.Location = new System.Drawing.Point(0, 0);
            this.tsBus.Name = "tsBus";
            this.tsBus.Size = new System.Drawing.Size(960, 38);
            this.tsBus.TabIndex = 0;
            this.tsBus.Text = "winToolStripIndex1";
            this.tsBus.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsBus_ItemClicked);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.dtTo);
            this.pnlFilter.Controls.Add(this.dtFrom);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 38);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(960, 36);
            this.pnlFilter.TabIndex = 1;
            // 
            // dtFrom
            // 
            this.dtFrom.Label = "From";
            this.dtFrom.LabelArabic = "من";
            this.dtFrom.Location = new System.Drawing.Point(90, 8);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(130, 20);
            this.dtFrom.TabIndex = 0;
            // 
            // dtTo
            // 
            this.dtTo.Label = "To";
            this.dtTo.LabelArabic = "إلى";
            this.dtTo.Location = new System.Drawing.Point(290, 8);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(130, 20);
            this.dtTo.TabIndex = 1;
            // 
            // gcBus
            // 
            this.gcBus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcBus.Location = new System.Drawing.Point(0, 74);
            this.gcBus.MainView = this.gvBus;
            this.gcBus.Name = "gcBus";
            this.gcBus.Size = new System.Drawing.Size(960, 426);
            this.gcBus.TabIndex = 2;
            this.gcBus.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBus});
            // 
            // gvBus
            // 
            this.gvBus.GridControl = this.gcBus;
            this.gvBus.Name = "gvBus";
            // 
            // frmBusList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 500);
            this.Controls.Add(this.gcBus);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.tsBus);
            this.Name = "frmBusList";
            this.Text = "Buses";
            this.Load += new System.EventHandler(this.frmBusList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcBus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBus)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
