namespace HRApp.Salary
{
    partial class frmSalaryCalculationIndex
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
            this.tsSalaryCalculationIndex = new WinControls.WinToolStripIndex(this.components);
            this.gcSalaryCalculationIndex = new DevExpress.XtraGrid.GridControl();
            this.gvSalaryCalculationIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.cbDepartment = new WinControls.WinLookUpEdit();
            this.cbUsers = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbToCode = new WinControls.WinTextBox(this.components);
            this.tbFromCode = new WinControls.WinTextBox(this.components);
            this.lUsers = new System.Windows.Forms.Label();
            this.stbEmployee = new WinControls.WinButtonEdit();
            this.stbBranch = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalaryCalculationIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryCalculationIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsSalaryCalculationIndex
            // 
            this.tsSalaryCalculationIndex.Location = new System.Drawing.Point(0, 0);
            this.tsSalaryCalculationIndex.Name = "tsSalaryCalculationIndex";
            this.tsSalaryCalculationIndex.Size = new System.Drawing.Size(1138, 38);
            this.tsSalaryCalculationIndex.TabIndex = 10;
            this.tsSalaryCalculationIndex.Text = "winToolStripIndex1";
            this.tsSalaryCalculationIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsSalaryCalculationIndex_ItemClicked);
            // 
            // gcSalaryCalculationIndex
            // 
            this.gcSalaryCalculationIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSalaryCalculationIndex.Location = new System.Drawing.Point(240, 41);
            this.gcSalaryCalculationIndex.MainView = this.gvSalaryCalculationIndex;
            this.gcSalaryCalculationIndex.Name = "gcSalaryCalculationIndex";
            this.gcSalaryCalculationIndex.Size = new System.Drawing.Size(898, 536);
            this.gcSalaryCalculationIndex.TabIndex = 9;
            this.gcSalaryCalculationIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSalaryCalculationIndex});
            // 
            // gvSalaryCalculationIndex
            // 
            this.gvSalaryCalculationIndex.GridControl = this.gcSalaryCalculationIndex;
            this.gvSalaryCalculationIndex.Name = "gvSalaryCalculationIndex";
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(4, 41);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 231;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(231, 536);
            this.navBarControl.TabIndex = 11;
            this.navBarControl.Text = "navBarControl1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 451;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Controls.Add(this.stbEmployee);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.cbDepartment);
            this.navBarGroupControlContainer1.Controls.Add(this.cbUsers);
            this.navBarGroupControlContainer1.Controls.Add(this.tbNote);
            this.navBarGroupControlContainer1.Controls.Add(this.tbToCode);
            this.navBarGroupControlContainer1.Controls.Add(this.tbFromCode);
            this.navBarGroupControlContainer1.Controls.Add(this.lUsers);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 451);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtToDate.EditValue = new System.DateTime(2024, 6, 22, 10, 54, 29, 750);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(78, 47);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 2386;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtFrom.EditValue = new System.DateTime(2024, 6, 22, 10, 54, 29, 759);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(78, 19);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(119, 20);
            this.dtFrom.TabIndex = 2384;
            // 
            // cbDepartment
            // 
            this.cbDepartment.IsFinancialYear = false;
            this.cbDepartment.IsTaxPeriod = false;
            this.cbDepartment.Label = "Department";
            this.cbDepartment.LabelArabic = "القسم";
            this.cbDepartment.Location = new System.Drawing.Point(79, 243);
            this.cbDepartment.Name = "cbDepartment";
            this.cbDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDepartment.ShowUnselectedItem = true;
            this.cbDepartment.Size = new System.Drawing.Size(120, 20);
            this.cbDepartment.TabIndex = 2373;
            // 
            // cbUsers
            // 
            this.cbUsers.EditValue = "";
            this.cbUsers.Location = new System.Drawing.Point(79, 215);
            this.cbUsers.Name = "cbUsers";
            this.cbUsers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbUsers.Size = new System.Drawing.Size(119, 20);
            this.cbUsers.TabIndex = 2195;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(78, 187);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(120, 20);
            this.tbNote.TabIndex = 2170;
            // 
            // tbToCode
            // 
            this.tbToCode.DecmailRound = 2;
            this.tbToCode.DelayedTextChangedTimeout = 0;
            this.tbToCode.IsDecmailRound = false;
            this.tbToCode.Label = "To Code";
            this.tbToCode.LabelArabic = "الى رقم";
            this.tbToCode.Location = new System.Drawing.Point(78, 103);
            this.tbToCode.Name = "tbToCode";
            this.tbToCode.Size = new System.Drawing.Size(120, 20);
            this.tbToCode.TabIndex = 1826;
            // 
            // tbFromCode
            // 
            this.tbFromCode.DecmailRound = 2;
            this.tbFromCode.DelayedTextChangedTimeout = 0;
            this.tbFromCode.IsDecmailRound = false;
            this.tbFromCode.Label = "From Code";
            this.tbFromCode.LabelArabic = "من رقم";
            this.tbFromCode.Location = new System.Drawing.Point(78, 75);
            this.tbFromCode.Name = "tbFromCode";
            this.tbFromCode.Size = new System.Drawing.Size(120, 20);
            this.tbFromCode.TabIndex = 1827;
            // 
            // lUsers
            // 
            this.lUsers.AutoSize = true;
            this.lUsers.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lUsers.Location = new System.Drawing.Point(3, 217);
            this.lUsers.Name = "lUsers";
            this.lUsers.Size = new System.Drawing.Size(41, 16);
            this.lUsers.TabIndex = 902;
            this.lUsers.Text = "Users";
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(78, 131);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEmployee.Size = new System.Drawing.Size(119, 20);
            this.stbEmployee.TabIndex = 2397;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(79, 159);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbBranch.Size = new System.Drawing.Size(118, 20);
            this.stbBranch.TabIndex = 2398;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // frmSalaryCalculationIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1138, 577);
            this.Controls.Add(this.tsSalaryCalculationIndex);
            this.Controls.Add(this.gcSalaryCalculationIndex);
            this.Controls.Add(this.navBarControl);
            this.Name = "frmSalaryCalculationIndex";
            this.Text = "Salary Calculation List";
            this.Load += new System.EventHandler(this.frmSalaryCalculationIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcSalaryCalculationIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryCalculationIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private WinControls.WinToolStripIndex tsSalaryCalculationIndex;
        private DevExpress.XtraGrid.GridControl gcSalaryCalculationIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSalaryCalculationIndex;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbToCode;
        private WinControls.WinTextBox tbFromCode;
        private System.Windows.Forms.Label lUsers;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbUsers;
        private WinControls.WinLookUpEdit cbDepartment;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.WinButtonEdit stbEmployee;
        private WinControls.WinButtonEdit stbBranch;
    }
}
