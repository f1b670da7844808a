using WinControls.DevExpressControls;
namespace HRApp.Attendance
{
    partial class frmMultipleAttendancy
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultipleAttendancy));
            this.dtCapturingDate = new WinControls.DevExpressControls.DevDateEdit();
            this.gcTimeSheetEmployee = new DevExpress.XtraGrid.GridControl();
            this.gvTimeSheetEmployee = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tsMultipleAttendancy = new WinControls.WinToolStripItm(this.components);
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tbDaysCount = new WinControls.WinTextBox(this.components);
            this.btnCheckAll = new WinControls.WinSimpleButton();
            this.stbEmployee = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCapturingDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCapturingDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTimeSheetEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimeSheetEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dtCapturingDate
            // 
            this.dtCapturingDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtCapturingDate.EditValue = new System.DateTime(2024, 6, 18, 15, 19, 27, 0);
            this.dtCapturingDate.Label = "Capturing Date";
            this.dtCapturingDate.LabelArabic = "تاريخ الادخال";
            this.dtCapturingDate.Location = new System.Drawing.Point(333, 62);
            this.dtCapturingDate.Name = "dtCapturingDate";
            this.dtCapturingDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCapturingDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCapturingDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtCapturingDate.Properties.MaskSettings.Set("mask", "d");
            this.dtCapturingDate.Properties.ReadOnly = true;
            this.dtCapturingDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtCapturingDate.ShowToolTips = false;
            this.dtCapturingDate.Size = new System.Drawing.Size(130, 20);
            this.dtCapturingDate.TabIndex = 1;
            // 
            // gcTimeSheetEmployee
            // 
            this.gcTimeSheetEmployee.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gcTimeSheetEmployee.Location = new System.Drawing.Point(0, 164);
            this.gcTimeSheetEmployee.MainView = this.gvTimeSheetEmployee;
            this.gcTimeSheetEmployee.Name = "gcTimeSheetEmployee";
            this.gcTimeSheetEmployee.Size = new System.Drawing.Size(800, 316);
            this.gcTimeSheetEmployee.TabIndex = 9;
            this.gcTimeSheetEmployee.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTimeSheetEmployee});
            // 
            // gvTimeSheetEmployee
            // 
            this.gvTimeSheetEmployee.GridControl = this.gcTimeSheetEmployee;
            this.gvTimeSheetEmployee.Name = "gvTimeSheetEmployee";
            this.gvTimeSheetEmployee.ShownEditor += new System.EventHandler(this.gvTimeSheetEmployee_ShownEditor);
            // 
            // tsMultipleAttendancy
            // 
            this.tsMultipleAttendancy.Location = new System.Drawing.Point(0, 0);
            this.tsMultipleAttendancy.Name = "tsMultipleAttendancy";
            this.tsMultipleAttendancy.Size = new System.Drawing.Size(800, 38);
            this.tsMultipleAttendancy.TabIndex = 341;
            this.tsMultipleAttendancy.tb_KeyDown = null;
            this.tsMultipleAttendancy.Text = "winToolStripItm1";
            this.tsMultipleAttendancy.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.winToolStripItm1_ItemClicked);
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtToDate.EditValue = new System.DateTime(2024, 6, 18, 15, 19, 27, 58);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(81, 91);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 2183;
            this.dtToDate.EditValueChanged += new System.EventHandler(this.dtFrom_EditValueChanged);
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtFrom.EditValue = new System.DateTime(2024, 6, 18, 15, 19, 27, 66);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(81, 62);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(120, 20);
            this.dtFrom.TabIndex = 2182;
            this.dtFrom.EditValueChanged += new System.EventHandler(this.dtFrom_EditValueChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tbDaysCount);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 480);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(800, 42);
            this.panelControl1.TabIndex = 2189;
            // 
            // tbDaysCount
            // 
            this.tbDaysCount.DecmailRound = 0;
            this.tbDaysCount.DelayedTextChangedTimeout = 0;
            this.tbDaysCount.IsDecmailRound = false;
            this.tbDaysCount.Label = "Days count";
            this.tbDaysCount.LabelArabic = "عدد الأيام";
            this.tbDaysCount.Location = new System.Drawing.Point(81, 9);
            this.tbDaysCount.Name = "tbDaysCount";
            this.tbDaysCount.ReadOnly = true;
            this.tbDaysCount.Size = new System.Drawing.Size(119, 21);
            this.tbDaysCount.TabIndex = 0;
            this.tbDaysCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckAll.ImageOptions.Image")));
            this.btnCheckAll.Location = new System.Drawing.Point(12, 117);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(38, 41);
            this.btnCheckAll.TabIndex = 2194;
            this.btnCheckAll.TextArabic = null;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(333, 91);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEmployee.Size = new System.Drawing.Size(130, 20);
            this.stbEmployee.TabIndex = 2200;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // frmMultipleAttendancy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 522);
            this.Controls.Add(this.stbEmployee);
            this.Controls.Add(this.btnCheckAll);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.tsMultipleAttendancy);
            this.Controls.Add(this.gcTimeSheetEmployee);
            this.Controls.Add(this.dtCapturingDate);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmMultipleAttendancy";
            this.Text = "Multiple Attendancy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMultipleAttendancy_FormClosing);
            this.Load += new System.EventHandler(this.frmMultipleAttendancy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtCapturingDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCapturingDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTimeSheetEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimeSheetEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevDateEdit dtCapturingDate;
        private DevExpress.XtraGrid.GridControl gcTimeSheetEmployee;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTimeSheetEmployee;
        private WinControls.WinToolStripItm tsMultipleAttendancy;
        private DevDateEdit dtToDate;
        private DevDateEdit dtFrom;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private WinControls.WinTextBox tbDaysCount;
        private WinControls.WinSimpleButton btnCheckAll;
        private WinControls.WinButtonEdit stbEmployee;
    }
}
