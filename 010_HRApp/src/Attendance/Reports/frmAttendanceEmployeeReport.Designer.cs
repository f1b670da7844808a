namespace HRApp.Attendance.Reports
{
    partial class frmAttendanceEmployeeReport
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
            this.tsAttendanceEmployeeReport = new WinControls.WinToolStripReportIndex(this.components);
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.stbEmployee = new WinControls.WinSelectionTextbox();
            this.stbBranch = new WinControls.WinSelectionTextbox();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.gcAttendanceEmployeeReport = new DevExpress.XtraGrid.GridControl();
            this.gvAttendanceEmployeeReport = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceEmployeeReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceEmployeeReport)).BeginInit();
            this.SuspendLayout();
            // 
            // tsAttendanceEmployeeReport
            // 
            this.tsAttendanceEmployeeReport.Location = new System.Drawing.Point(0, 0);
            this.tsAttendanceEmployeeReport.Name = "tsAttendanceEmployeeReport";
            this.tsAttendanceEmployeeReport.Size = new System.Drawing.Size(900, 38);
            this.tsAttendanceEmployeeReport.TabIndex = 0;
            this.tsAttendanceEmployeeReport.Text = "winToolStripReportIndex1";
            this.tsAttendanceEmployeeReport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAttendanceEmployeeReport_ItemClicked);
            // 
            // dtFrom
            // 
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(80, 45);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(119, 20);
            this.dtFrom.TabIndex = 1;
            // 
            // dtToDate
            // 
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(290, 45);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 2;
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(500, 45);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Size = new System.Drawing.Size(119, 20);
            this.stbEmployee.TabIndex = 3;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(80, 75);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Size = new System.Drawing.Size(119, 20);
            this.stbBranch.TabIndex = 4;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // tbNote
            // 
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "ملاحظات";
            this.tbNote.Location = new System.Drawing.Point(290, 75);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(119, 20);
            this.tbNote.TabIndex = 5;
            // 
            // gcAttendanceEmployeeReport
            // 
            this.gcAttendanceEmployeeReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcAttendanceEmployeeReport.Location = new System.Drawing.Point(5, 105);
            this.gcAttendanceEmployeeReport.MainView = this.gvAttendanceEmployeeReport;
            this.gcAttendanceEmployeeReport.Name = "gcAttendanceEmployeeReport";
            this.gcAttendanceEmployeeReport.Size = new System.Drawing.Size(890, 390);
            this.gcAttendanceEmployeeReport.TabIndex = 6;
            this.gcAttendanceEmployeeReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAttendanceEmployeeReport});
            // 
            // gvAttendanceEmployeeReport
            // 
            this.gvAttendanceEmployeeReport.GridControl = this.gcAttendanceEmployeeReport;
            this.gvAttendanceEmployeeReport.Name = "gvAttendanceEmployeeReport";
            // 
            // frmAttendanceEmployeeReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gcAttendanceEmployeeReport);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.stbBranch);
            this.Controls.Add(this.stbEmployee);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.tsAttendanceEmployeeReport);
            this.Name = "frmAttendanceEmployeeReport";
            this.Text = "Attendance Employee Report";
            this.Load += new System.EventHandler(this.frmAttendanceEmployeeReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceEmployeeReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceEmployeeReport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private WinControls.WinToolStripReportIndex tsAttendanceEmployeeReport;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.WinSelectionTextbox stbEmployee;
        private WinControls.WinSelectionTextbox stbBranch;
        private WinControls.WinTextBox tbNote;
        private DevExpress.XtraGrid.GridControl gcAttendanceEmployeeReport;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAttendanceEmployeeReport;
    }
}
