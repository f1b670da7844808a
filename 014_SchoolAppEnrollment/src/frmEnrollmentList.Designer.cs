namespace SchoolApp.Enrollment
{
    partial class frmEnrollmentList
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripIndex tsEnrollment;
        private System.Windows.Forms.Panel pnlFilter;
        private WinControls.WinDateTime dtFrom;
        private WinControls.WinDateTime dtTo;
        private DevExpress.XtraGrid.GridControl gcEnrollment;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEnrollment;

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
            this.tsEnrollment = new WinControls.WinToolStripIndex(this.components);
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.dtFrom = new WinControls.WinDateTime();
            this.dtTo = new WinControls.WinDateTime();
            this.gcEnrollment = new DevExpress.XtraGrid.GridControl();
            this.gvEnrollment = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcEnrollment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEnrollment)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsEnrollment
            // 
            this.tsEnrollment.Location = new System.Drawing.Point(0, 0);
            this.tsEnrollment.Name = "tsEnrollment";
            this.tsEnrollment.Size = new System.Drawing.Size(900, 38);
            this.tsEnrollment.TabIndex = 0;
            this.tsEnrollment.Text = "winToolStripIndex1";
            this.tsEnrollment.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsEnrollment_ItemClicked);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.dtTo);
            this.pnlFilter.Controls.Add(this.dtFrom);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 38);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(900, 36);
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
            // gcEnrollment
            // 
            this.gcEnrollment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEnrollment.Location = new System.Drawing.Point(0, 74);
            this.gcEnrollment.MainView = this.gvEnrollment;
            this.gcEnrollment.Name = "gcEnrollment";
            this.gcEnrollment.Size = new System.Drawing.Size(900, 426);
            this.gcEnrollment.TabIndex = 2;
            this.gcEnrollment.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEnrollment});
            // 
            // gvEnrollment
            // 
            this.gvEnrollment.GridControl = this.gcEnrollment;
            this.gvEnrollment.Name = "gvEnrollment";
            this.gvEnrollment.DoubleClick += new System.EventHandler(this.gvEnrollment_DoubleClick);
            // 
            // frmEnrollmentList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gcEnrollment);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.tsEnrollment);
            this.Name = "frmEnrollmentList";
            this.Text = "Enrollments";
            this.Load += new System.EventHandler(this.frmEnrollmentList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcEnrollment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEnrollment)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
