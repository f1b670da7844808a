/*
 * Shows salary amounts by employee, month and report element kind in a pivot grid, filtered by a
 * side panel of dates, code range, employee, branch, note, users and departments. On load the
 * pivot fields are built and a saved layout is restored, the filter controls are filled, the first
 * query runs and the title is set. dgSearch copies the panel into the shared _search object, asks
 * _fdm for rows and binds them to the grid. The employee and branch pickers write straight into
 * _search. The grid layout is saved again when the form closes.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.XtraGrid;
using Data.CommonMethods;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.Salary;
using AppServer;
using FDM.HR.Salaray;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static AppServer.BaseForm.frmServerSelect;
using Data;
using DevExpress.XtraEditors.Controls;
using static Data.VO.HR.HRDictionaryVO;
using DevExpress.XtraPivotGrid;
using WinControls;
using System.ComponentModel;

namespace HRApp.Salary
{
    public class frmSalaryMonthlyReport : AppFormBase
    {
        /// <summary>
        /// _fdm serves the user list for the filter panel and the report rows.
        /// </summary>
        private FDM.HR.Salaray.SalaryCalculationFDM _fdm = new FDM.HR.Salaray.SalaryCalculationFDM();
        /// <summary>
        /// _search lives for the whole form, so an employee or branch chosen with a picker stays in
        /// force across refreshes until its text box is emptied.
        /// </summary>
        private SalaryCalculationFDM.Search _search = new SalaryCalculationFDM.Search();
        
        /// <summary>
        /// Holds the rows from the last query; they are bound to the grid and handed to currentObj
        /// on print.
        /// </summary>
        private IList<SalaryMonthlyReportVO> salaryCalculatedElementItems;
        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripReportIndex tsSalaryCalculationIndex;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbToCode;
        private WinControls.WinTextBox tbFromCode;
        private System.Windows.Forms.Label lUsers;
        private WinControls.WinSelectionTextbox stbEmployee;
        private WinControls.WinSelectionTextbox stbBranch;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbUsers;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private WinControls.WinCheckedComboBoxEdit cbDepartment;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        public frmSalaryMonthlyReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Order matters: the fields exist before the data is bound, and the date default and user
        /// list are set before dgSearch reads them. A failure in any step is shown instead of being
        /// thrown.
        /// </summary>
        private void frmSalaryCalculationIndex_Load(object sender, EventArgs e)
        {
            try
            {
                pivotGridFields();
                InitializeSearch();
                dgSearch();
                toolStripInitialize();
            }
            catch (Exception ex) { AppHelper.ShowException(ex); }
        }
        private void toolStripInitialize()
        {
            Text = HelperName.SalaryMonthlyReport;
        }
        private void InitializeSearch()
        {
            // Only the start date gets a default here. The end date keeps the value set in
            // InitializeComponent.
            this.dtFrom.DateTime = DateTime.Now.AddMonths(-1);
            cbDepartment.BindHRDictionary(EntityKinds.Department);
            foreach (UserVO usersVO in  _fdm.GetAllUsersForSearch())
            {
                CheckedListBoxItem item = new CheckedListBoxItem();
                item.Description = usersVO.Name;
                // The user Id goes into Tag so dgSearch can cast it back to a Guid for the filter.
                item.Tag = usersVO.Id;
                item.CheckState = CheckState.Unchecked;
                cbUsers.Properties.Items.Add(item);
            }
            // In right-to-left mode the users label is placed by computing its Left, and every
            // other panel control gets the shared left shift.
            if (AppHelper.RightToLeft)
            {
                foreach (Control control in navBarGroupControlContainer1.Controls)
                {
                    if(control.Name.Equals("lUsers"))
                    {
                        // Uses the English text length before the Arabic text replaces it; with
                        // the designer sizes this gives 119 + 41 + 5 = 165.
                        control.Left = cbUsers.Width + control.Width + control.Text .Length;
                        control.Text = "المستخدمين";
                    }
                    else
                    control.Left =  AppHelper.ControlLeftShift;
                }
            }
        }
        private void dgSearch()
        {
            // Both ends are cut to the first day of their month at midnight, so a picked value on
            // day 23 becomes day 1.
            _search.From = new DateTime(dtFrom.DateTime.Year, dtFrom.DateTime.Month, 1);
            _search.To = new DateTime(dtToDate.DateTime.Year, dtToDate.DateTime.Month, 1);
            // An empty box means 0. Text that is not an integer makes Convert.ToInt32 throw, and
            // the calling handler shows the error.
            _search.FromCode = !string.IsNullOrEmpty(tbFromCode.Text) ? Convert.ToInt32(tbFromCode.Text) : 0;
            _search.ToCode = !string.IsNullOrEmpty(tbToCode.Text) ? Convert.ToInt32(tbToCode.Text) : 0;
            // The employee is only cleared here, never parsed from text. A non-empty box keeps
            // whatever the picker stored.
            if (stbEmployee.Text.Equals(""))
            {_search.Employee = null;}
            if (stbBranch.Text.Equals(""))
            {_search.Branch = null;}
            _search.Note = tbNote.Text;
            // The list is reused between runs, so it is emptied first; otherwise unchecked users
            // would stay in the filter.
            _search.UserIds.Clear();
            for (int i = 0; i < cbUsers.Properties.Items.Count; i++)
            {
                if (cbUsers.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    _search.UserIds.Add((Guid)cbUsers.Properties.Items[i].Tag);
                }
            }
            _search.DepartmentIds = ExtensionMethods.GetHRDictionaryIds(ref cbDepartment);
            // The returned rows replace the grid's data source, so each refresh shows only the
            // latest result.
            salaryCalculatedElementItems = _fdm.GetSalaryMonthlyReport(_search);
            pivotGridControl1.DataSource = salaryCalculatedElementItems;
       }
        
        private void pivotGridFields()
        {
            // Field names are dotted paths into nested objects, for example "Employee.Code" reads
            // Code from the row's Employee.
            PivotGridField fEmployeeCode = new PivotGridField(nameof(SalaryMonthlyReportVO.Employee) + "." + nameof(SalaryMonthlyReportVO.Employee.Code), PivotArea.RowArea);
            fEmployeeCode.Caption = HelperName.EmployeeCode;
            fEmployeeCode.Width = 75;
            pivotGridControl1.Fields.Add(fEmployeeCode);
            PivotGridField fEmployeeName = new PivotGridField(nameof(SalaryMonthlyReportVO.Employee) + "." + nameof(SalaryMonthlyReportVO.Employee.Name), PivotArea.RowArea);
            fEmployeeName.Caption = HelperName.Name;
            fEmployeeName.Width = 75;
            pivotGridControl1.Fields.Add(fEmployeeName);
            // Despite its name, fDepartment binds the salary month of the calculation.
            PivotGridField fDepartment = new PivotGridField(nameof(SalaryMonthlyReportVO.SalaryCalculation) + "." + nameof(SalaryMonthlyReportVO.SalaryCalculation.SalaryMonth), PivotArea.RowArea);
            fDepartment.Caption = HelperName.Month ;
            fDepartment.Width = 75;
            // The month field is grouped by month and year, so row headers show one value per
            // month, and months inside a year are shown as separate rows.
            fDepartment.GroupInterval = PivotGroupInterval.DateMonthYear;
            fDepartment.GroupIntervalNumericRange = 1;
            pivotGridControl1.Fields.Add(fDepartment);
            PivotGridField fCode = new PivotGridField(nameof(SalaryMonthlyReportVO.SalaryCalculation) + "." + nameof(SalaryMonthlyReportVO.SalaryCalculation.Code), PivotArea.RowArea);
            fCode.Caption = HelperName.Code ;
            fCode.Width = 75;
            // The code field is added but hidden, so it can only be shown through grid
            // customization.
            fCode.Visible = false;
            pivotGridControl1.Fields.Add(fCode);
            PivotGridField fReportElementKindDescription = new PivotGridField(nameof(SalaryMonthlyReportVO.ReportElementKindDescription), PivotArea.ColumnArea);
            fReportElementKindDescription.Caption = HelperName.Kind;
            fReportElementKindDescription.Width = 75;
            pivotGridControl1.Fields.Add(fReportElementKindDescription);
            PivotGridField fAmount = new PivotGridField(nameof(SalaryMonthlyReportVO.Amount), PivotArea.DataArea);
            fAmount.Caption = HelperName.Amount;
            fAmount.Width = 75;
            fAmount.AddValueFormat_HideZeroShowNegative();
            pivotGridControl1.Fields.Add(fAmount);
            PivotGridField fSalaryElement = new PivotGridField(nameof(SalaryMonthlyReportVO.Element) + "." + nameof(SalaryMonthlyReportVO.Element.Name), PivotArea.FilterArea);
            fSalaryElement.Caption = HelperName.SalaryElement  ;
            fSalaryElement.Width = 75;
            fSalaryElement.SortOrder = PivotSortOrder.Ascending;
            fSalaryElement.AreaIndex = 0;
            fSalaryElement.AreaIndex = 1;
            pivotGridControl1.Fields.Add(fSalaryElement);
            GridHelper.SetPivotGridControlAppearance(ref pivotGridControl1);
            // Restoring runs after every field is added, so the saved layout can refer to them.
            // The form Name is the key, the same one used when saving on close.
            AppHelper.RestorePivotGridControlLayoutFromXml(pivotGridControl1, Name);
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            AppHelper.SavePivotGridControlLayoutToXml(pivotGridControl1, Name);
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, so each toolstrip item's Name must equal the
        /// member name used in nameof.
        /// </summary>
        private void tsSalaryCalculationIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string btnTag = e.ClickedItem.Name;
            switch (btnTag)
            {
                case nameof(tsSalaryCalculationIndex.btnExit):
                    Close();
                    break;
                case nameof(tsSalaryCalculationIndex.btnPrint):
                    // Print only publishes the current rows through currentObj; nothing else
                    // happens in this handler.
                    currentObj = salaryCalculatedElementItems;
                    break;
                case nameof(tsSalaryCalculationIndex.btnPrintDefault):
                    AppHelper.ShowPivotGridPrintDefault(pivotGridControl1);
                    break;
                case nameof(tsSalaryCalculationIndex.btnRefresh):
                    // Refresh errors are shown with this form as owner, and the form stays open
                    // with its previous data.
                    try { dgSearch(); }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    break;
                case nameof(tsSalaryCalculationIndex.btnShowCustomization):
                    AppHelper.ShowCustomizationPivotGridControl(pivotGridControl1, Name);
                    break;
            }
        }
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            // The dialog is modal, and its choice is read afterwards from AppHelper.Obj. If that
            // is not a BranchVO, the branch filter and the text both become null.
            frmServerSelect frm = new frmServerSelect(Kinds.branch);
          frm.ShowDialog();
            _search.Branch = AppHelper.Obj as BranchVO;
            stbBranch.Text = _search.Branch?.Name;
        }

        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // Same pattern as the branch picker: a value that is not an EmployeeVO clears the
            // employee filter.
            frmServerSelect frm = new frmServerSelect(Kinds.Employee);
            frm.ShowDialog();
            _search.Employee = AppHelper.Obj as EmployeeVO;
            stbEmployee.Text = _search.Employee?.Name;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the toolstrip, the filter panel inside the nav bar and the pivot
        /// grid, and wires the toolstrip click, the picker clicks and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsSalaryCalculationIndex = new WinControls.WinToolStripReportIndex(this.components);
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.cbDepartment = new WinControls.WinCheckedComboBoxEdit();
            this.cbUsers = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbToCode = new WinControls.WinTextBox(this.components);
            this.tbFromCode = new WinControls.WinTextBox(this.components);
            this.lUsers = new System.Windows.Forms.Label();
            this.stbEmployee = new WinControls.WinSelectionTextbox();
            this.stbBranch = new WinControls.WinSelectionTextbox();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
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
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.cbDepartment);
            this.navBarGroupControlContainer1.Controls.Add(this.cbUsers);
            this.navBarGroupControlContainer1.Controls.Add(this.tbNote);
            this.navBarGroupControlContainer1.Controls.Add(this.tbToCode);
            this.navBarGroupControlContainer1.Controls.Add(this.tbFromCode);
            this.navBarGroupControlContainer1.Controls.Add(this.lUsers);
            this.navBarGroupControlContainer1.Controls.Add(this.stbEmployee);
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 451);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.MonthYear;
            this.dtToDate.EditValue = new System.DateTime(2024, 2, 23, 7, 34, 12, 863);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(78, 46);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Size = new System.Drawing.Size(118, 20);
            this.dtToDate.TabIndex = 2374;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.MonthYear;
            this.dtFrom.EditValue = new System.DateTime(2024, 2, 23, 7, 34, 12, 879);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(78, 18);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Size = new System.Drawing.Size(120, 20);
            this.dtFrom.TabIndex = 2372;
            // 
            // cbDepartment
            // 
            this.cbDepartment.Label = "Department";
            this.cbDepartment.LabelArabic = "القسم";
            this.cbDepartment.Location = new System.Drawing.Point(78, 242);
            this.cbDepartment.Name = "cbDepartment";
            this.cbDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDepartment.Size = new System.Drawing.Size(118, 20);
            this.cbDepartment.TabIndex = 2361;
            // 
            // cbUsers
            // 
            this.cbUsers.EditValue = "";
            this.cbUsers.Location = new System.Drawing.Point(79, 214);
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
            this.tbNote.Location = new System.Drawing.Point(78, 186);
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
            this.tbToCode.Location = new System.Drawing.Point(78, 102);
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
            this.tbFromCode.Location = new System.Drawing.Point(78, 74);
            this.tbFromCode.Name = "tbFromCode";
            this.tbFromCode.Size = new System.Drawing.Size(120, 20);
            this.tbFromCode.TabIndex = 1827;
            // 
            // lUsers
            // 
            this.lUsers.AutoSize = true;
            this.lUsers.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lUsers.Location = new System.Drawing.Point(3, 224);
            this.lUsers.Name = "lUsers";
            this.lUsers.Size = new System.Drawing.Size(41, 16);
            this.lUsers.TabIndex = 902;
            this.lUsers.Text = "Users";
            // 
            // stbEmployee
            // 
            this.stbEmployee.DecmailRound = 2;
            this.stbEmployee.DelayedTextChangedTimeout = 0;
            this.stbEmployee.IsDecmailRound = false;
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(78, 130);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Size = new System.Drawing.Size(119, 20);
            this.stbEmployee.TabIndex = 422;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.DecmailRound = 2;
            this.stbBranch.DelayedTextChangedTimeout = 0;
            this.stbBranch.IsDecmailRound = false;
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(78, 158);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Size = new System.Drawing.Size(119, 20);
            this.stbBranch.TabIndex = 422;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pivotGridControl1.Location = new System.Drawing.Point(242, 41);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.Size = new System.Drawing.Size(896, 536);
            this.pivotGridControl1.TabIndex = 12;
            // 
            // frmSalaryMonthlyReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1138, 577);
            this.Controls.Add(this.pivotGridControl1);
            this.Controls.Add(this.tsSalaryCalculationIndex);
            this.Controls.Add(this.navBarControl);
            this.Name = "frmSalaryMonthlyReport";
            this.Text = "Salary Detail Report";
            this.Load += new System.EventHandler(this.frmSalaryCalculationIndex_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
