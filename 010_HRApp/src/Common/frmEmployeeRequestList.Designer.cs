namespace HRApp.Common
{
    partial class frmEmployeeRequestList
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
            this.tsfrmEmployeeRequestList = new WinControls.WinToolStripIndex(this.components);
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tbName = new WinControls.WinTextBox(this.components);
            this.tbToNumber = new WinControls.WinTextBox(this.components);
            this.cbStatus = new WinControls.WinLookUpEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbDescription = new WinControls.WinTextBox(this.components);
            this.tbSpecialNumber = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbFromNumber = new WinControls.WinTextBox(this.components);
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.gcEmployeeRequest = new DevExpress.XtraGrid.GridControl();
            this.gvEmployeeRequest = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.stbBranch = new WinControls.WinButtonEdit();
            this.stbDepartment = new WinControls.WinButtonEdit();
            this.stbEmployee = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEmployeeRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmployeeRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsfrmEmployeeRequestList
            // 
            this.tsfrmEmployeeRequestList.Location = new System.Drawing.Point(0, 0);
            this.tsfrmEmployeeRequestList.Name = "tsfrmEmployeeRequestList";
            this.tsfrmEmployeeRequestList.Size = new System.Drawing.Size(1247, 38);
            this.tsfrmEmployeeRequestList.TabIndex = 0;
            this.tsfrmEmployeeRequestList.Text = "winToolStripIndex1";
            this.tsfrmEmployeeRequestList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsfrmEmployeeRequestList_ItemClicked);
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl1.Location = new System.Drawing.Point(0, 38);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 300;
            this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl1.Size = new System.Drawing.Size(300, 532);
            this.navBarControl1.TabIndex = 1;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 295;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.stbEmployee);
            this.navBarGroupControlContainer1.Controls.Add(this.stbDepartment);
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Controls.Add(this.tbName);
            this.navBarGroupControlContainer1.Controls.Add(this.tbToNumber);
            this.navBarGroupControlContainer1.Controls.Add(this.cbStatus);
            this.navBarGroupControlContainer1.Controls.Add(this.tbNote);
            this.navBarGroupControlContainer1.Controls.Add(this.tbDescription);
            this.navBarGroupControlContainer1.Controls.Add(this.tbSpecialNumber);
            this.navBarGroupControlContainer1.Controls.Add(this.tbCode);
            this.navBarGroupControlContainer1.Controls.Add(this.tbFromNumber);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(300, 415);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // tbName
            // 
            this.tbName.DecmailRound = 0;
            this.tbName.DelayedTextChangedTimeout = 0;
            this.tbName.IsDecmailRound = false;
            this.tbName.Label = "Name";
            this.tbName.LabelArabic = "الاسم";
            this.tbName.Location = new System.Drawing.Point(81, 77);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(120, 20);
            this.tbName.TabIndex = 49;
            // 
            // tbToNumber
            // 
            this.tbToNumber.DecmailRound = 0;
            this.tbToNumber.DelayedTextChangedTimeout = 0;
            this.tbToNumber.IsDecmailRound = false;
            this.tbToNumber.Label = "To Number";
            this.tbToNumber.LabelArabic = "الى رقم";
            this.tbToNumber.Location = new System.Drawing.Point(81, 155);
            this.tbToNumber.Name = "tbToNumber";
            this.tbToNumber.Size = new System.Drawing.Size(120, 20);
            this.tbToNumber.TabIndex = 47;
            // 
            // cbStatus
            // 
            this.cbStatus.IsFinancialYear = false;
            this.cbStatus.IsTaxPeriod = false;
            this.cbStatus.Label = "Status";
            this.cbStatus.LabelArabic = "الحالة";
            this.cbStatus.Location = new System.Drawing.Point(81, 259);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbStatus.ShowUnselectedItem = false;
            this.cbStatus.Size = new System.Drawing.Size(120, 20);
            this.cbStatus.TabIndex = 15;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 0;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "ملاحظة";
            this.tbNote.Location = new System.Drawing.Point(81, 233);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(120, 20);
            this.tbNote.TabIndex = 9;
            // 
            // tbDescription
            // 
            this.tbDescription.DecmailRound = 0;
            this.tbDescription.DelayedTextChangedTimeout = 0;
            this.tbDescription.IsDecmailRound = false;
            this.tbDescription.Label = "Description";
            this.tbDescription.LabelArabic = "الوصف";
            this.tbDescription.Location = new System.Drawing.Point(81, 207);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(120, 20);
            this.tbDescription.TabIndex = 8;
            // 
            // tbSpecialNumber
            // 
            this.tbSpecialNumber.DecmailRound = 0;
            this.tbSpecialNumber.DelayedTextChangedTimeout = 0;
            this.tbSpecialNumber.IsDecmailRound = false;
            this.tbSpecialNumber.Label = "Special Number";
            this.tbSpecialNumber.LabelArabic = "رقم خاص";
            this.tbSpecialNumber.Location = new System.Drawing.Point(81, 181);
            this.tbSpecialNumber.Name = "tbSpecialNumber";
            this.tbSpecialNumber.Size = new System.Drawing.Size(120, 20);
            this.tbSpecialNumber.TabIndex = 7;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 0;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(81, 103);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(120, 20);
            this.tbCode.TabIndex = 6;
            // 
            // tbFromNumber
            // 
            this.tbFromNumber.DecmailRound = 0;
            this.tbFromNumber.DelayedTextChangedTimeout = 0;
            this.tbFromNumber.IsDecmailRound = false;
            this.tbFromNumber.Label = "From Number";
            this.tbFromNumber.LabelArabic = "من رقم";
            this.tbFromNumber.Location = new System.Drawing.Point(81, 129);
            this.tbFromNumber.Name = "tbFromNumber";
            this.tbFromNumber.Size = new System.Drawing.Size(120, 20);
            this.tbFromNumber.TabIndex = 4;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtToDate.EditValue = new System.DateTime(2024, 6, 20, 14, 59, 27, 656);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(81, 51);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(120, 20);
            this.dtToDate.TabIndex = 2;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtFrom.EditValue = new System.DateTime(2024, 6, 20, 14, 59, 27, 664);
            this.dtFrom.Label = "Date From";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(81, 25);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(120, 20);
            this.dtFrom.TabIndex = 0;
            // 
            // gcEmployeeRequest
            // 
            this.gcEmployeeRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEmployeeRequest.Location = new System.Drawing.Point(300, 38);
            this.gcEmployeeRequest.MainView = this.gvEmployeeRequest;
            this.gcEmployeeRequest.Name = "gcEmployeeRequest";
            this.gcEmployeeRequest.Size = new System.Drawing.Size(947, 532);
            this.gcEmployeeRequest.TabIndex = 2;
            this.gcEmployeeRequest.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEmployeeRequest});
            // 
            // gvEmployeeRequest
            // 
            this.gvEmployeeRequest.GridControl = this.gcEmployeeRequest;
            this.gvEmployeeRequest.Name = "gvEmployeeRequest";
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(81, 285);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbBranch.Size = new System.Drawing.Size(120, 20);
            this.stbBranch.TabIndex = 66;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_TextChanged);
            // 
            // stbDepartment
            // 
            this.stbDepartment.Label = "Department";
            this.stbDepartment.LabelArabic = "القسم";
            this.stbDepartment.Location = new System.Drawing.Point(81, 311);
            this.stbDepartment.Name = "stbDepartment";
            this.stbDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbDepartment.Size = new System.Drawing.Size(120, 20);
            this.stbDepartment.TabIndex = 67;
            this.stbDepartment.SelectClick += new System.EventHandler(this.stbDepartment_TextChanged);
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(81, 337);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEmployee.Size = new System.Drawing.Size(120, 20);
            this.stbEmployee.TabIndex = 68;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_TextChanged);
            // 
            // frmEmployeeRequestList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1247, 570);
            this.Controls.Add(this.gcEmployeeRequest);
            this.Controls.Add(this.navBarControl1);
            this.Controls.Add(this.tsfrmEmployeeRequestList);
            this.Name = "frmEmployeeRequestList";
            this.Text = "Employee Request List";
            this.Load += new System.EventHandler(this.frmEmployeeRequestList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEmployeeRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmployeeRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinToolStripIndex tsfrmEmployeeRequestList;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbDescription;
        private WinControls.WinTextBox tbSpecialNumber;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbFromNumber;
        private DevExpress.XtraGrid.GridControl gcEmployeeRequest;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEmployeeRequest;
        private WinControls.WinLookUpEdit cbStatus;
        private WinControls.WinTextBox tbToNumber;
        private WinControls.WinTextBox tbName;
        private WinControls.WinButtonEdit stbBranch;
        private WinControls.WinButtonEdit stbDepartment;
        private WinControls.WinButtonEdit stbEmployee;
    }
}
