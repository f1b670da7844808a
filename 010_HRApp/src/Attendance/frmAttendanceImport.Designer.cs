namespace HRApp.Attendance
{
    partial class frmAttendanceImport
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
            this.tsAttendanceImport = new WinControls.WinToolStripItm(this.components);
            this.cbMachine = new WinControls.WinLookUpEdit();
            this.gcAttendanceImport = new DevExpress.XtraGrid.GridControl();
            this.gvAttendanceImport = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMachine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsAttendanceImport
            // 
            this.tsAttendanceImport.Location = new System.Drawing.Point(0, 0);
            this.tsAttendanceImport.Name = "tsAttendanceImport";
            this.tsAttendanceImport.ShowNavigation = false;
            this.tsAttendanceImport.Size = new System.Drawing.Size(800, 38);
            this.tsAttendanceImport.TabIndex = 0;
            this.tsAttendanceImport.tb_KeyDown = null;
            this.tsAttendanceImport.Text = "winToolStripItm1";
            this.tsAttendanceImport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAttendanceImport_ItemClicked);
            // 
            // cbMachine
            // 
            this.cbMachine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMachine.IsFinancialYear = false;
            this.cbMachine.IsTaxPeriod = false;
            this.cbMachine.Label = "Machine";
            this.cbMachine.LabelArabic = "آلة";
            this.cbMachine.Location = new System.Drawing.Point(621, 9);
            this.cbMachine.Name = "cbMachine";
            this.cbMachine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbMachine.ShowUnselectedItem = false;
            this.cbMachine.Size = new System.Drawing.Size(179, 20);
            this.cbMachine.TabIndex = 1;
            // 
            // gcAttendanceImport
            // 
            this.gcAttendanceImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcAttendanceImport.Location = new System.Drawing.Point(0, 67);
            this.gcAttendanceImport.MainView = this.gvAttendanceImport;
            this.gcAttendanceImport.Name = "gcAttendanceImport";
            this.gcAttendanceImport.Size = new System.Drawing.Size(800, 383);
            this.gcAttendanceImport.TabIndex = 10;
            this.gcAttendanceImport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAttendanceImport});
            // 
            // gvAttendanceImport
            // 
            this.gvAttendanceImport.GridControl = this.gcAttendanceImport;
            this.gvAttendanceImport.Name = "gvAttendanceImport";
            this.gvAttendanceImport.DoubleClick += new System.EventHandler(this.gvAttendanceImport_DoubleClick);
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtFrom.EditValue = null;
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(97, 41);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.dtFrom.Size = new System.Drawing.Size(119, 20);
            this.dtFrom.TabIndex = 17;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtToDate.EditValue = null;
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(292, 41);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 18;
            // 
            // frmAttendanceImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.gcAttendanceImport);
            this.Controls.Add(this.cbMachine);
            this.Controls.Add(this.tsAttendanceImport);
            this.Name = "frmAttendanceImport";
            this.Text = "Attendance Import";
            this.Load += new System.EventHandler(this.frmAttendanceImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbMachine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripItm tsAttendanceImport;
        private WinControls.WinLookUpEdit cbMachine;
        private DevExpress.XtraGrid.GridControl gcAttendanceImport;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAttendanceImport;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
    }
}
