/*
 * Drives a WinForms screen that creates, calculates, saves, deletes and browses vacation
 * calculation records, each with a per-employee detail grid. On Load the grid columns are built
 * first, and then beginEdit either loads the record whose Guid is in currentObj or asks
 * VacationEmployeeFDM for a new one. The single _vacationEmployee object is shared by every
 * handler: selection buttons write into it, beginCalculataion copies the header fields into it,
 * and the service calls may replace it through ref. The toolbar dispatcher routes each button by
 * name, and the navigation buttons set currentObj before calling beginEdit again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppServer.Commons;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Data.VO.HR.Vacation;
using AppServer.AppCode;
using AppServer.BaseForm;
using DevExpress.XtraLayout;
using Data.CommonMethods;
using Data.VO.HR;
using FDM.HR.Vacation;
using WinControls.DevExpressControls;

namespace HRApp.Vacation
{
    public class frmVacationCalculation : AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripItm tsSalaryCalculationItem;
        private WinControls.WinTextBox tbCode;
        private System.Windows.Forms.GroupBox groupBoxBank;
        private System.Windows.Forms.GroupBox groupBox1;
        private WinControls.WinCheckBox cbAllEmployee;
        private DevExpress.XtraGrid.GridControl gcVacationEmployeeDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVacationEmployeeDetail;
        private DevDateEdit dtCalculateTo;
        private DevDateEdit dtCalcDate;
        private WinControls.WinButtonEdit stbEmployee;
        private WinControls.WinButtonEdit stbDepartment;
        private WinControls.WinButtonEdit stbVacation;
        /// <summary>
        /// Created at construction so the selection and checkbox handlers have an object to write
        /// into before beginEdit replaces it.
        /// </summary>
        private VacationEmployeeVO _vacationEmployee = new VacationEmployeeVO();
        private VacationEmployeeFDM _fdm = new VacationEmployeeFDM();
        private VacationEmployeeFDM.Search _search = new VacationEmployeeFDM.Search();
        /// <summary>
        /// Holds the last message returned by Persist or Delete.
        /// </summary>
        private string msg = "";

        public frmVacationCalculation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns must exist before beginEdit binds the data source, so the grid is built before
        /// the record is loaded.
        /// </summary>
        private void frmSalaryCalculationItem_Load(object sender, EventArgs e)
        {
            toolStripItems();
            createVacationEmployeeDetailsGrid();
            beginEdit();
        }

        /// <summary>
        /// Adds seven read-only columns in order, using the byte counter for VisibleIndex 0 to 6.
        /// The code column gets a count footer and the three day columns get sum footers, so the
        /// footer shows the number of employees and the total days.
        /// </summary>
        private void createVacationEmployeeDetailsGrid()
        {
            byte visIndex = 0;
            GridColumn column = new GridColumn();
            column.VisibleIndex = visIndex++;
            column.Name = "Employee.Code";
            column.FieldName = "Employee.Code";
            column.Caption = HelperName.Code;
            column.AddFooterSummary(SummaryItemType.Count, ref gvVacationEmployeeDetail);
            gvVacationEmployeeDetail.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visIndex++;
            column.Name = "Employee.Name";
            column.FieldName = "Employee.Name";
            column.Caption = HelperName.Name;
            gvVacationEmployeeDetail.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visIndex++;
            column.Name = "CalculateFrom";
            column.FieldName = "CalculateFrom";
            column.Caption = HelperName.FromDate;
            gvVacationEmployeeDetail.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visIndex++;
            column.Name = "CalculateTo";
            column.FieldName = "CalculateTo";
            column.Caption = HelperName.ToDate;
            gvVacationEmployeeDetail.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visIndex++;
            column.Name = "CalculationDays";
            column.FieldName = "CalculationDays";
            column.Caption = HelperName.CalculationDays;
            column.AddDisplayFormat_ShowZeroShowNegative();
            column.AddFooterSummary(SummaryItemType.Sum, ref gvVacationEmployeeDetail);
            gvVacationEmployeeDetail.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visIndex++;
            column.Name = "VacationDaysPerDay";
            column.FieldName = "VacationDaysPerDay";
            column.Caption = HelperName.VacationDaysPerDay;
            column.AddDisplayFormat_ShowZeroShowNegative();
            column.AddFooterSummary(SummaryItemType.Sum, ref gvVacationEmployeeDetail);
            gvVacationEmployeeDetail.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visIndex++;
            column.Name = "VacationDays";
            column.FieldName = "VacationDays";
            column.Caption = HelperName.Days;
            column.AddDisplayFormat_ShowZeroShowNegative();
            column.AddFooterSummary(SummaryItemType.Sum, ref gvVacationEmployeeDetail);
            gvVacationEmployeeDetail.Columns.Add(column);
            
            gvVacationEmployeeDetail.OptionsBehavior.Editable = false;
            gvVacationEmployeeDetail.OptionsView.ShowAutoFilterRow = true;
            // The saved layout is restored only after all columns are added, so it is applied to
            // columns that already exist. It is stored under the form's Name and saved again in
            // OnFormClosing.
            AppHelper.RestoreLayoutFromXml(gvVacationEmployeeDetail, this.Name);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvVacationEmployeeDetail, this.Name);
        }

        /// <summary>
        /// Inserts a Calculate button at index 1 of the toolbar, so it sits after the first
        /// existing item. When RightToLeft is Yes it gets an Arabic caption instead of the English
        /// one.
        /// </summary>
        private void toolStripItems()
        {
            ToolStripButton btnCalculate = new ToolStripButton();
            btnCalculate.Text = "Calculate";
            if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                btnCalculate.Text = "إحتساب";
            btnCalculate.Name = "btnCalculate";
            btnCalculate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnCalculate.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnCalculate.Image = AppServer.Properties.Resources.Wizard_32x32;
            tsSalaryCalculationItem.Items.Insert(1, btnCalculate);
        }

        /// <summary>
        /// A non-empty Guid in currentObj means a stored record: it is loaded by Id and passed
        /// through beginCalculataion, which takes the Id branch. Any other value, including a whole
        /// record object, starts a fresh record from GetNewVacationCalculation.
        /// </summary>
        private void beginEdit()
        {
            if (currentObj is Guid && (Guid)currentObj != Guid.Empty)
            {
                Guid currentId = (Guid)currentObj;
                _vacationEmployee = _fdm.GetById(currentId);
                // The date pickers are set from the loaded record first, so the dates it copies
                // back are the stored ones.
                dtCalcDate.DateTime = _vacationEmployee.CalculationDate;
                dtCalculateTo.DateTime = _vacationEmployee.CalculateTo;
                beginCalculataion();
            }
            else
            {
                _vacationEmployee = _fdm.GetNewVacationCalculation();
            }

            // Both branches end by copying the record into the controls and rebinding the grid.
            // The null-conditional reads leave a text empty when no department, employee or
            // vacation is set.
            tbCode.Text = _vacationEmployee.Code;
            dtCalcDate.DateTime = _vacationEmployee.CalculationDate;
            dtCalculateTo.DateTime = _vacationEmployee.CalculateTo;
            stbDepartment.Text = _vacationEmployee?.Department?.Name;
            stbEmployee.Text = _vacationEmployee?.Employee?.Name;
            cbAllEmployee.Checked = _vacationEmployee.CalcAllEmployees;
            stbVacation.Text = _vacationEmployee.Vacation?.Name;

            gvVacationEmployeeDetail_Refresh();
        }

        /// <summary>
        /// The grid is rebound to the current object's detail collection, because a ref call or
        /// navigation may have replaced _vacationEmployee.
        /// </summary>
        private void gvVacationEmployeeDetail_Refresh()
        {
            gcVacationEmployeeDetail.DataSource = _vacationEmployee.VacationEmployeeDetails;
            gvVacationEmployeeDetail.RefreshData();
        }

        private void setReadOnly()
        {
        }

        /// <summary>
        /// With a stored Id, this step only copies the two picker dates into the record and shows a
        /// message; it does not call the service. With an empty Id, it copies the code and dates,
        /// reconciles the selections, and then asks the service to calculate.
        /// </summary>
        private void beginCalculataion()
        {
            try
            {
                if (_vacationEmployee.Id != Guid.Empty)
                {
                    _vacationEmployee.CalculationDate = dtCalcDate.DateTime;
                    _vacationEmployee.CalculateTo = dtCalculateTo.DateTime;
                    
                    AppHelper.ShowMessage(this, "Salary Calculation is Done");

                    setReadOnly();
                }
                else
                {
                    _vacationEmployee.Code = tbCode.Text;
                    _vacationEmployee.CalculationDate = dtCalcDate.DateTime;
                    _vacationEmployee.CalculateTo = dtCalculateTo.DateTime;

                    // The selection handlers blank the other button's text without always nulling
                    // its reference. For example, choosing a department clears stbEmployee.Text
                    // but keeps Employee set, and this check then drops that employee. Ticking All
                    // Employee blanks both texts, so both references are cleared here.
                    if (string.IsNullOrEmpty(stbDepartment.Text))
                    {
                        _vacationEmployee.Department = null;
                    }
                    if (string.IsNullOrEmpty(stbEmployee.Text))
                    {
                        _vacationEmployee.Employee = null;
                    }
                    // If this changes the box, CheckedChanged writes the same value back, and when
                    // it is true it also clears Department and both texts.
                    cbAllEmployee.Checked = _vacationEmployee.CalcAllEmployees;


                    // The service may replace the record through ref, so the grid is rebound
                    // afterwards.
                    AppHelper.ShowMessage(_fdm.CalculateVacationEmployee(ref _vacationEmployee));

                    gvVacationEmployeeDetail_Refresh();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Toolbar items are dispatched by their Name string; names that are not listed do nothing.
        /// </summary>
        private void tsSalaryCalculationItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnCalculate":
                    beginCalculataion();
                    break;
                case "btnSave":
                    try
                    {
                        // Persist takes the record by ref, and the form closes only when no
                        // exception is thrown. On failure the grid is rebound first, because the
                        // ref call may already have swapped the object.
                        msg = _fdm.Persist(ref _vacationEmployee);
                        AppHelper.ShowMessage(msg);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        gvVacationEmployeeDetail_Refresh();
                        AppHelper.ShowException(this, ex);
                    }

                    break;
                case "btnNew":
                    // Clearing currentObj marks the form as no longer bound to a stored record
                    // before starting a new one.
                    currentObj = Guid.Empty;
                    beginEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // This null guard only leaves the switch; the form stays open.
                        if (_vacationEmployee == null) break;
                        msg = _fdm.Delete(_vacationEmployee);
                        AppHelper.ShowMessage(this, msg);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // This hands the record object itself, not its Guid, through currentObj. A
                    // later beginEdit would therefore treat the value as no stored record.
                    currentObj = _vacationEmployee;
                    break;
                case "btnNext":
                    if (_vacationEmployee == null) break;
                    // Navigation is keyed by Number. A returned record with an empty Id stops here
                    // without refreshing the controls. A null result fails that test (null is not
                    // equal to Guid.Empty), so currentObj becomes Guid.Empty and beginEdit starts
                    // a new record.
                    _vacationEmployee = _fdm.GetNextVacationCalculation(_vacationEmployee.Number);
                    if (_vacationEmployee?.Id == System.Guid.Empty) break;
                    currentObj = _vacationEmployee?.Id ?? Guid.Empty;
                    beginEdit();
                    break;
                case "btnFirst":
                    _vacationEmployee = _fdm.GetFirstVacationCalculation();
                    // If no record exists the result is null, currentObj becomes Guid.Empty, and
                    // beginEdit opens a new record. The Last button follows the same path.
                    currentObj = _vacationEmployee?.Id ?? Guid.Empty;
                    beginEdit();
                    break;
                case "btnPrevious":
                    if (_vacationEmployee == null) break;
                    int prevNo = _vacationEmployee.Number;
                    // A Number of 0 is taken as an unsaved record, so the starting point is parsed
                    // from the code text instead. For example, code "12" gives a previous lookup
                    // from 12.
                    if (prevNo == 0)
                        prevNo = Convert.ToInt16(tbCode.Text);
                    _vacationEmployee = _fdm.GetPreviousVacationCalculation(prevNo);
                    if (_vacationEmployee?.Id == System.Guid.Empty) break;
                    currentObj = _vacationEmployee?.Id ?? Guid.Empty;
                    beginEdit();
                    break;
                case "btnLast":
                    _vacationEmployee = _fdm.GetLastVacationCalculation();
                    currentObj = _vacationEmployee?.Id ?? Guid.Empty;
                    beginEdit();
                    break;
            }
        }

        /// <summary>
        /// Picking an employee narrows the calculation to that employee. It clears the department
        /// and unticks All Employee in both the record and the checkbox.
        /// </summary>
        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            _vacationEmployee.Employee = (sender as WinControls.WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Employee) as EmployeeVO;
            _vacationEmployee.Department = null;
            cbAllEmployee.Checked = _vacationEmployee.CalcAllEmployees = false;
            stbDepartment.Text = "";
        }

        /// <summary>
        /// Picking a department unticks All Employee and blanks the employee text. The Employee
        /// reference itself is dropped later, in beginCalculataion, because that text is now empty.
        /// </summary>
        private void stbDepartment_SelectClick(object sender, EventArgs e)
        {
            _vacationEmployee.Department = (sender as WinControls.WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.HRDictionary) as HRDictionaryVO;
            cbAllEmployee.Checked = _vacationEmployee.CalcAllEmployees = false;
            stbEmployee.Text = "";
        }

        /// <summary>
        /// Ticking the box nulls Department and blanks both selection texts. Unticking leaves the
        /// current selections as they are.
        /// </summary>
        private void cbAllEmployee_CheckedChanged(object sender, EventArgs e)
        {
            _vacationEmployee.CalcAllEmployees = cbAllEmployee.Checked;
            if (_vacationEmployee.CalcAllEmployees)
            {
                _vacationEmployee.Department = null;
                stbDepartment.Text = "";
                stbEmployee.Text = "";
            }
        }

        private void stbVacation_SelectClick(object sender, EventArgs e)
        {
            _vacationEmployee.Vacation = (sender as WinControls.WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Vacation) as VacationVO;
        }


        #region Code generated by the Windows Form Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is set by the designer. cbAllEmployee is set to checked before its CheckedChanged
        /// handler is attached, so the handler does not run during construction. The toolbar, the
        /// three selection buttons and Load are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxBank = new System.Windows.Forms.GroupBox();
            this.gcVacationEmployeeDetail = new DevExpress.XtraGrid.GridControl();
            this.gvVacationEmployeeDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtCalculateTo = new WinControls.DevExpressControls.DevDateEdit();
            this.dtCalcDate = new WinControls.DevExpressControls.DevDateEdit();
            this.cbAllEmployee = new WinControls.WinCheckBox();
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tsSalaryCalculationItem = new WinControls.WinToolStripItm(this.components);
            this.stbEmployee = new WinControls.WinButtonEdit();
            this.stbDepartment = new WinControls.WinButtonEdit();
            this.stbVacation = new WinControls.WinButtonEdit();
            this.groupBoxBank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationEmployeeDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationEmployeeDetail)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtCalculateTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCalculateTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCalcDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCalcDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxBank
            // 
            this.groupBoxBank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBank.Controls.Add(this.gcVacationEmployeeDetail);
            this.groupBoxBank.Location = new System.Drawing.Point(0, 176);
            this.groupBoxBank.Name = "groupBoxBank";
            this.groupBoxBank.Size = new System.Drawing.Size(752, 254);
            this.groupBoxBank.TabIndex = 282;
            this.groupBoxBank.TabStop = false;
            this.groupBoxBank.Text = "Employees";
            // 
            // gcVacationEmployeeDetail
            // 
            this.gcVacationEmployeeDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcVacationEmployeeDetail.Location = new System.Drawing.Point(3, 16);
            this.gcVacationEmployeeDetail.MainView = this.gvVacationEmployeeDetail;
            this.gcVacationEmployeeDetail.Name = "gcVacationEmployeeDetail";
            this.gcVacationEmployeeDetail.Size = new System.Drawing.Size(746, 235);
            this.gcVacationEmployeeDetail.TabIndex = 247;
            this.gcVacationEmployeeDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVacationEmployeeDetail});
            // 
            // gvVacationEmployeeDetail
            // 
            this.gvVacationEmployeeDetail.GridControl = this.gcVacationEmployeeDetail;
            this.gvVacationEmployeeDetail.Name = "gvVacationEmployeeDetail";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.stbVacation);
            this.groupBox1.Controls.Add(this.stbDepartment);
            this.groupBox1.Controls.Add(this.stbEmployee);
            this.groupBox1.Controls.Add(this.dtCalculateTo);
            this.groupBox1.Controls.Add(this.dtCalcDate);
            this.groupBox1.Controls.Add(this.cbAllEmployee);
            this.groupBox1.Controls.Add(this.tbCode);
            this.groupBox1.Location = new System.Drawing.Point(2, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(750, 129);
            this.groupBox1.TabIndex = 282;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Info";
            // 
            // dtCalculateTo
            // 
            this.dtCalculateTo.DateTypes = WinControls.DevExpressControls.DateTypes.DateTime_Date;
            this.dtCalculateTo.EditValue = new System.DateTime(2024, 6, 25, 9, 48, 39, 54);
            this.dtCalculateTo.Label = "Calc To Date";
            this.dtCalculateTo.LabelArabic = "إحتساب الى";
            this.dtCalculateTo.Location = new System.Drawing.Point(107, 42);
            this.dtCalculateTo.Name = "dtCalculateTo";
            this.dtCalculateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dtCalculateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dtCalculateTo.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.dtCalculateTo.Properties.MaskSettings.Set("mask", "d");
            this.dtCalculateTo.Properties.UseMaskAsDisplayFormat = true;
            this.dtCalculateTo.Size = new System.Drawing.Size(165, 20);
            this.dtCalculateTo.TabIndex = 416;
            // 
            // dtCalcDate
            // 
            this.dtCalcDate.DateTypes = WinControls.DevExpressControls.DateTypes.DateTime_Date;
            this.dtCalcDate.EditValue = new System.DateTime(2024, 6, 25, 9, 48, 39, 61);
            this.dtCalcDate.Label = "Calc Date";
            this.dtCalcDate.LabelArabic = "تاريخ الاحتساب";
            this.dtCalcDate.Location = new System.Drawing.Point(420, 16);
            this.dtCalcDate.Name = "dtCalcDate";
            this.dtCalcDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dtCalcDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dtCalcDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.dtCalcDate.Properties.MaskSettings.Set("mask", "d");
            this.dtCalcDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtCalcDate.Size = new System.Drawing.Size(163, 20);
            this.dtCalcDate.TabIndex = 415;
            // 
            // cbAllEmployee
            // 
            this.cbAllEmployee.AutoSize = true;
            this.cbAllEmployee.Checked = true;
            this.cbAllEmployee.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAllEmployee.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAllEmployee.IsLabelTop = false;
            this.cbAllEmployee.Label = "All Employee";
            this.cbAllEmployee.LabelArabic = "كل الموظفين";
            this.cbAllEmployee.Location = new System.Drawing.Point(420, 68);
            this.cbAllEmployee.Name = "cbAllEmployee";
            this.cbAllEmployee.Size = new System.Drawing.Size(15, 14);
            this.cbAllEmployee.TabIndex = 405;
            this.cbAllEmployee.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAllEmployee.UseVisualStyleBackColor = true;
            this.cbAllEmployee.CheckedChanged += new System.EventHandler(this.cbAllEmployee_CheckedChanged);
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(107, 16);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 20;
            // 
            // tsSalaryCalculationItem
            // 
            this.tsSalaryCalculationItem.Location = new System.Drawing.Point(0, 0);
            this.tsSalaryCalculationItem.Name = "tsSalaryCalculationItem";
            this.tsSalaryCalculationItem.Size = new System.Drawing.Size(752, 38);
            this.tsSalaryCalculationItem.TabIndex = 0;
            this.tsSalaryCalculationItem.tb_KeyDown = null;
            this.tsSalaryCalculationItem.Text = "winToolStripItm1";
            this.tsSalaryCalculationItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsSalaryCalculationItem_ItemClicked);
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(420, 42);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEmployee.Size = new System.Drawing.Size(163, 20);
            this.stbEmployee.TabIndex = 427;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbDepartment
            // 
            this.stbDepartment.Label = "Department";
            this.stbDepartment.LabelArabic = "القسم";
            this.stbDepartment.Location = new System.Drawing.Point(107, 68);
            this.stbDepartment.Name = "stbDepartment";
            this.stbDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbDepartment.Size = new System.Drawing.Size(165, 20);
            this.stbDepartment.TabIndex = 428;
            this.stbDepartment.SelectClick += new System.EventHandler(this.stbDepartment_SelectClick);
            // 
            // stbVacation
            // 
            this.stbVacation.Label = "Vacation";
            this.stbVacation.LabelArabic = "العطلة";
            this.stbVacation.Location = new System.Drawing.Point(107, 94);
            this.stbVacation.Name = "stbVacation";
            this.stbVacation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbVacation.Size = new System.Drawing.Size(165, 20);
            this.stbVacation.TabIndex = 429;
            this.stbVacation.SelectClick += new System.EventHandler(this.stbVacation_SelectClick);
            // 
            // frmVacationCalculation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 427);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxBank);
            this.Controls.Add(this.tsSalaryCalculationItem);
            this.Name = "frmVacationCalculation";
            this.Text = "Vacation Calculation";
            this.Load += new System.EventHandler(this.frmSalaryCalculationItem_Load);
            this.groupBoxBank.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationEmployeeDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationEmployeeDetail)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtCalculateTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCalculateTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCalcDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCalcDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacation.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
