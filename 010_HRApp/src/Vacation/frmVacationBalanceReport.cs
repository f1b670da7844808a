/*
 * Shows a filterable grid of vacation balance movements per employee and lets the user open, add
 * or delete the records behind them. On load, the grid columns are built and the saved layout is
 * restored. Filter defaults are then set and a first search runs. Each search copies the filter
 * controls into one shared Search object, fetches a list through VacationOrderFDM and binds it to
 * the grid. The employee, branch and vacation select buttons write directly into that Search
 * object, and the search clears those parts again when their box text is empty. The fetched list
 * also feeds custom summaries that show due minus collected days per employee group and overall.
 */
namespace HRApp.Vacation
{
    #region  usings

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using AppServer.AppCode;
    using AppServer.BaseForm;
    using AppServer.Commons;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraLayout;

    using FDM;
    using FDM.HR.Vacation;

    using Data;
    using Data.CommonMethods;
    using Data.VO.Commons;
    using Data.VO.HR;
    using Data.VO.HR.Vacation;
    using Data.VO.Settings;

    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Controls;

    #endregion

    /// <summary>
    /// Form based on AppFormBase; the constructor only builds controls, while data setup waits for
    /// the Load event.
    /// </summary>
    public class frmVacationBalanceReport : AppFormBase
    {
        #region Constructores

        public frmVacationBalanceReport()
        {
            InitializeComponent();
        }

        #endregion

        #region  Fields

        /// <summary>
        /// Rows from the last search, bound to the grid and also read by the custom summaries,
        /// delete and print. Starting as an empty list lets the delete check on Count work before
        /// any search has run.
        /// </summary>
        private IList<VacationBalanceReportVO> _vacationBalanceList = new List<VacationBalanceReportVO>();

        /// <summary>
        /// Data access used for searching, loading an order by id, deleting it, and filling the
        /// user list.
        /// </summary>
        private readonly VacationOrderFDM _fdm = new VacationOrderFDM();
        /// <summary>
        /// One Search object kept for the form's life: the select-click handlers set employee,
        /// branch and vacation, and dgSearch sets the rest before each query.
        /// </summary>
        private readonly VacationOrderFDM.Search _search = new VacationOrderFDM.Search();
        /// <summary>
        /// Holds the text returned by the last delete, which is shown to the user.
        /// </summary>
        private string msg = "";

        #endregion

        #region  Designer Fields

        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripIndex tsVacationOrderList;
        private DevExpress.XtraGrid.GridControl gcVacationOrderList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVacationOrderList;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbToNumber;
        private WinControls.WinTextBox tbFromNumber;
        private System.Windows.Forms.Label lUsers;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbUsers;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.WinButtonEdit stbEmployee;
        private WinControls.WinButtonEdit stbBranch;
        private WinControls.WinButtonEdit stbVacation;

        #endregion

        #region  EventHandlers

        /// <summary>
        /// Order matters: columns must exist before the layout and alignment steps, and the search
        /// needs the default dates and user items. Any failure is shown and the grid stays unbound.
        /// </summary>
        private void frmVacationOrderList_Load(object sender, EventArgs e)
        {
            try
            {
                this.createVacationOrderGrid();
                this.InitializeSearch();
                this.dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Sets the default range from one month back to six months ahead; opened on 15 May, that
        /// gives 15 April to 15 November.
        /// </summary>
        private void InitializeSearch()
        {
            this.dtFrom.DateTime = DateTime.Now.AddMonths(-1);
            this.dtToDate.DateTime = DateTime.Now.AddMonths(6);

            this.tsVacationOrderList.AddCustomization();
            // Sizes and places the grid and filter controls from the form height, toolstrip height
            // and user box width.
            AppServer.AppCode.ExtensionMethods.AlignControlsInNavGroup(ref this.gcVacationOrderList, ref this.navBarGroupControlContainer1, this.Height, this.tsVacationOrderList.Height, this.cbUsers.Width);
            // Fills cbUsers with items whose Tag dgSearch later casts to Guid.
            AppServer.AppCode.ExtensionMethods.BindUsersForCheckedListBoxItem(ref this.cbUsers, this._fdm);
        }

        /// <summary>
        /// Columns are built in code with visibleIndex counting up from 1. Each FieldName must
        /// match a VacationBalanceReportVO property, and dotted names such as Employee.Code read
        /// through the nested object.
        /// </summary>
        private void createVacationOrderGrid()
        {
            int visibleIndex = 1;
            GridColumn col = new GridColumn();

            col.VisibleIndex = visibleIndex++;
            col.Name = "Code";
            col.FieldName = "Code";
            col.Caption = HelperName.Code;
            // The count footer on Code shows how many rows the search returned.
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Count, ref gvVacationOrderList);
            this.gvVacationOrderList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Number";
            col.FieldName = "Number";
            col.Caption = HelperName.Number;
            this.gvVacationOrderList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "MovmenetKindDescription";
            col.FieldName = "MovmenetKindDescription";
            col.Caption = HelperName.Type;
            col.AddDateFormat();
            this.gvVacationOrderList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "MovementDate";
            col.FieldName = "MovementDate";
            col.Caption = HelperName.MovementDate;
            col.AddDateFormat();
            this.gvVacationOrderList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "FromDate";
            col.FieldName = "FromDate";
            col.Caption = HelperName.FromDate;
            col.AddDateFormat();
            this.gvVacationOrderList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "ToDate";
            col.FieldName = "ToDate";
            col.Caption = HelperName.ToDate;
            col.AddDateFormat();
            this.gvVacationOrderList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Note";
            col.FieldName = "Note";
            col.Caption = HelperName.Note;
            this.gvVacationOrderList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "VacationDaysDue";
            col.FieldName = "VacationDaysDue";
            col.Caption = HelperName.VacationDaysDue;
            // Due and collected days get sums per group and in the footer, with the display format
            // set by AddDisplayFormat_HideZeroShowNegative.
            col.AddDisplayFormat_HideZeroShowNegative();
            col.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gvVacationOrderList);
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvVacationOrderList);
            this.gvVacationOrderList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "VacationDaysCollected";
            col.FieldName = "VacationDaysCollected";
            col.Caption = HelperName.VacationDaysCollected;
            col.AddDisplayFormat_HideZeroShowNegative();
            col.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gvVacationOrderList);
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvVacationOrderList);
            this.gvVacationOrderList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Employee.Code";
            col.FieldName = "Employee.Code";
            col.Caption = HelperName.EmployeeCode;
            this.gvVacationOrderList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Employee.Name";
            col.FieldName = "Employee.Name";
            col.Caption = HelperName.EmployeeName;
            // Employee.Name summaries are Custom, so their values come from
            // GvVacationOrderList_CustomSummaryCalculate, registered on the next line.
            col.AddGroupSummary(DevExpress.Data.SummaryItemType.Custom, ref gvVacationOrderList);
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Custom, ref gvVacationOrderList);
            this.gvVacationOrderList.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.GvVacationOrderList_CustomSummaryCalculate);
            this.gvVacationOrderList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Vacation.Code";
            col.FieldName = "Vacation.Code";
            col.Caption = HelperName.VacationCode;
            this.gvVacationOrderList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Vacation.Name";
            col.FieldName = "Vacation.Name";
            col.Caption = HelperName.Vacation;
            this.gvVacationOrderList.Columns.Add(col);

            // The grid is read-only; changes go through the dialogs opened from the toolstrip.
            this.gvVacationOrderList.OptionsBehavior.Editable = false;

            // Restoring after all columns are added lets the saved layout, keyed by the form Name,
            // override column order and visibility; OnFormClosing saves it under the same key.
            AppHelper.RestoreLayoutFromXml(gvVacationOrderList, Name);
        }

        /// <summary>
        /// Saves the grid layout on closing so the next open restores the same arrangement.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvVacationOrderList, Name);
        }

        /// <summary>
        /// Sets values only in the Finalize stage. The total is due minus collected summed over the
        /// whole fetched list; for rows (10 due, 0 collected) and (0 due, 4 collected) it is 6. Any
        /// exception leaves the summary without a value.
        /// </summary>
        private void GvVacationOrderList_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            try
            {
                string fieldName = (e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName;

                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                {
                    if (e.IsTotalSummary)
                    {
                        if (fieldName == "Employee.Name")
                        {
                            e.TotalValue = _vacationBalanceList.Sum(o => o.VacationDaysDue - o.VacationDaysCollected);
                        }
                    }
                    else if (e.IsGroupSummary && fieldName == "Employee.Name")
                    {
                        // Reads the employee code at the summary's row handle, then sums the
                        // balance of every fetched row with that code.
                        string employeeCode = Convert.ToString(gvVacationOrderList.GetRowCellValue(e.RowHandle, gvVacationOrderList.Columns["Employee.Code"]));
                        e.TotalValue = _vacationBalanceList.Where(o => o.Employee.Code.Equals(employeeCode)).Sum(o => o.VacationDaysDue - o.VacationDaysCollected);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds the query from the filter panel and rebinds the grid; any error, such as a
        /// non-numeric number box, is shown in a message.
        /// </summary>
        private void dgSearch()
        {
            try
            {
                // Drops the time of day, so 14 April 09:30 becomes 14 April 00:00.
                this._search.From = new DateTime(this.dtFrom.DateTime.Year, this.dtFrom.DateTime.Month, this.dtFrom.DateTime.Day);
                // The upper bound is the end of the chosen day, so movements later on that day are
                // still matched. For example, choosing 10 March searches up to the end of 10 March.
                this._search.To = this.dtToDate.DateTime.Date.AddDays(1).AddTicks(-1);
                // An empty number box gives 0.
                this._search.FromCode = !string.IsNullOrEmpty(this.tbFromNumber.Text) ? Convert.ToInt32(this.tbFromNumber.Text) : 0;
                this._search.ToCode = !string.IsNullOrEmpty(this.tbToNumber.Text) ? Convert.ToInt32(this.tbToNumber.Text) : 0;

                // The employee select handler only sets ids when clicked, so an emptied box must
                // clear ids chosen earlier.
                if (string.IsNullOrEmpty(this.stbEmployee.Text))
                {
                    this._search.EmployeeIds.Clear();
                }

                // Emptied branch and vacation boxes likewise drop earlier selections.
                if (string.IsNullOrEmpty(this.stbBranch.Text))
                {
                    this._search.Branch = null;
                }
                if (string.IsNullOrEmpty(this.stbVacation.Text))
                {
                    this._search.Vacation = null;
                }
                this._search.Note = this.tbNote.Text;
                this._search.FromCode = this.tbFromNumber.Text.ToInt();
                this._search.ToCode = this.tbToNumber.Text.ToInt();
                // User ids are rebuilt from the checked items on every search; if none are
                // checked, the list is empty.
                this._search.UserIds.Clear();
                for (int i = 0; i < this.cbUsers.Properties.Items.Count; i++)
                {
                    // the check is chekced
                    if (this.cbUsers.Properties.Items[i].CheckState == CheckState.Checked)
                    {
                        // add the id into the list
                        this._search.UserIds.Add((Guid)this.cbUsers.Properties.Items[i].Tag);
                    }
                }

                if (string.IsNullOrEmpty(this.stbEmployee.Text))
                {
                    this._search.EmployeeIds.Clear();
                }

                // Replaces the list and the data source together so the summaries and delete work
                // on the rows the grid shows.
                this._vacationBalanceList = this._fdm.GetVacationBalanceBy(_search);
                gcVacationOrderList.DataSource = _vacationBalanceList;
            }
            catch (Exception exp)
            {
                AppHelper.ShowException(exp);
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's Name; names not listed do nothing.
        /// </summary>
        private void tsVacationOrderList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    // Runs the search again after the add dialog returns.
                    this.ShowFormDialog<frmVacationOrder>();
                    this.dgSearch();
                    break;
                case "btnEdit":
                    this.beginEdit();
                    this.dgSearch();
                    break;
                case "btnDelete":
                    // With no rows loaded there is nothing to delete.
                    if (_vacationBalanceList.Count == 0)
                    {
                        return;
                    }

                    try
                    {
                        var selectedRow = (VacationBalanceReportVO)gvVacationOrderList.GetRow(gvVacationOrderList.FocusedRowHandle);
                        // Only order rows are deleted here; other movement kinds hold ids of other records.
                        if (selectedRow.MovmenetKind != VacationBalanceReportVO.MovmenetKinds.Order)
                        {
                            return;
                        }
                        // Loads the full order by the row Id and deletes it. The returned message
                        // is shown, then the grid is refreshed.
                        var vacationOrder = _fdm.GetById(selectedRow.Id);
                        this.msg = this._fdm.Delete(vacationOrder);
                        AppHelper.ShowMessage(this, this.msg);
                        this.dgSearch();
                    }
                    catch (Exception exp)
                    {
                        AppHelper.ShowException(this, exp);
                    }
                    break;
                case "btnPrint":
                    // Only stores the current list in the inherited currentObj.
                    currentObj = this._vacationBalanceList;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcVacationOrderList);
                    break;
                case "btnRefresh":
                    this.dgSearch();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvVacationOrderList, this.Name);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A negative handle means no data row is focused, so nothing opens. Otherwise the editor
        /// is chosen by movement kind and given the row Id; kinds not listed open nothing.
        /// </summary>
        private void beginEdit()
        {
            if (gvVacationOrderList.FocusedRowHandle < 0)
            {
                return;
            }

            VacationBalanceReportVO selectedVacationOrder = (VacationBalanceReportVO)gvVacationOrderList.GetRow(gvVacationOrderList.FocusedRowHandle);
            switch (selectedVacationOrder.MovmenetKind)
            {
                case VacationBalanceReportVO.MovmenetKinds.Calculation:
                    ShowFormDialog<frmVacationCalculation>(selectedVacationOrder.Id, false);
                    break;
                case VacationBalanceReportVO.MovmenetKinds.Order:
                    ShowFormDialog<frmVacationOrder>(selectedVacationOrder.Id, false);
                    break;
                case VacationBalanceReportVO.MovmenetKinds.Redemption:
                    // Redemptions open through Show with the id rather than ShowFormDialog.
                    new frmVacationRedemption().Show(selectedVacationOrder.Id);
                    break;
            }
        }

        /// <summary>
        /// Stores the chosen branch; a result that is not a BranchVO becomes null through the as
        /// cast.
        /// </summary>
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            this._search.Branch = this.stbBranch.ShowEntitySelect(frmServerSelect.Kinds.branch) as BranchVO;
        }

        /// <summary>
        /// Clearing first keeps at most one employee id; a result that is not an EmployeeVO leaves
        /// the list empty.
        /// </summary>
        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            this._search.EmployeeIds.Clear();
            var employee = this.stbEmployee.ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO;

            if (employee != null)
            {
                this._search.EmployeeIds.Add(employee.Id);
            }
        }

        /// <summary>
        /// Stores the chosen vacation, or null if the result is not a VacationVO.
        /// </summary>
        private void stbVacation_SelectClick(object sender, EventArgs e)
        {
            this._search.Vacation = this.stbVacation.ShowEntitySelect(frmServerSelect.Kinds.Vacation) as VacationVO;
        }

        /// <summary>
        /// Disposes the components container that the toolstrip and text boxes were created with.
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
        /// Creates and places the controls and wires the toolstrip click, the three select clicks
        /// and Load. The date values set here are replaced by InitializeSearch when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsVacationOrderList = new WinControls.WinToolStripIndex(this.components);
            this.gcVacationOrderList = new DevExpress.XtraGrid.GridControl();
            this.gvVacationOrderList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.cbUsers = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbToNumber = new WinControls.WinTextBox(this.components);
            this.tbFromNumber = new WinControls.WinTextBox(this.components);
            this.lUsers = new System.Windows.Forms.Label();
            this.stbEmployee = new WinControls.WinButtonEdit();
            this.stbBranch = new WinControls.WinButtonEdit();
            this.stbVacation = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationOrderList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationOrderList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsVacationOrderList
            // 
            this.tsVacationOrderList.Location = new System.Drawing.Point(0, 0);
            this.tsVacationOrderList.Name = "tsVacationOrderList";
            this.tsVacationOrderList.Size = new System.Drawing.Size(1138, 38);
            this.tsVacationOrderList.TabIndex = 10;
            this.tsVacationOrderList.Text = "winToolStripIndex1";
            this.tsVacationOrderList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsVacationOrderList_ItemClicked);
            // 
            // gcVacationOrderList
            // 
            this.gcVacationOrderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcVacationOrderList.Location = new System.Drawing.Point(240, 41);
            this.gcVacationOrderList.MainView = this.gvVacationOrderList;
            this.gcVacationOrderList.Name = "gcVacationOrderList";
            this.gcVacationOrderList.Size = new System.Drawing.Size(898, 536);
            this.gcVacationOrderList.TabIndex = 9;
            this.gcVacationOrderList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVacationOrderList});
            // 
            // gvVacationOrderList
            // 
            this.gvVacationOrderList.GridControl = this.gcVacationOrderList;
            this.gvVacationOrderList.Name = "gvVacationOrderList";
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
            this.navBarGroupControlContainer1.Controls.Add(this.stbVacation);
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Controls.Add(this.stbEmployee);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.cbUsers);
            this.navBarGroupControlContainer1.Controls.Add(this.tbNote);
            this.navBarGroupControlContainer1.Controls.Add(this.tbToNumber);
            this.navBarGroupControlContainer1.Controls.Add(this.tbFromNumber);
            this.navBarGroupControlContainer1.Controls.Add(this.lUsers);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 451);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = default(WinControls.DevExpressControls.DateTypes);
            this.dtToDate.EditValue = new System.DateTime(2024, 6, 25, 8, 21, 55, 582);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(79, 47);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(118, 20);
            this.dtToDate.TabIndex = 2220;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = default(WinControls.DevExpressControls.DateTypes);
            this.dtFrom.EditValue = new System.DateTime(2024, 6, 25, 8, 21, 55, 597);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(77, 18);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(120, 20);
            this.dtFrom.TabIndex = 2218;
            // 
            // cbUsers
            // 
            this.cbUsers.EditValue = "";
            this.cbUsers.Location = new System.Drawing.Point(79, 221);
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
            this.tbNote.Location = new System.Drawing.Point(78, 192);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(120, 20);
            this.tbNote.TabIndex = 2170;
            // 
            // tbToNumber
            // 
            this.tbToNumber.DecmailRound = 2;
            this.tbToNumber.DelayedTextChangedTimeout = 0;
            this.tbToNumber.IsDecmailRound = false;
            this.tbToNumber.Label = "To No";
            this.tbToNumber.LabelArabic = "الى رقم";
            this.tbToNumber.Location = new System.Drawing.Point(78, 105);
            this.tbToNumber.Name = "tbToNumber";
            this.tbToNumber.Size = new System.Drawing.Size(120, 20);
            this.tbToNumber.TabIndex = 1826;
            // 
            // tbFromNumber
            // 
            this.tbFromNumber.DecmailRound = 2;
            this.tbFromNumber.DelayedTextChangedTimeout = 0;
            this.tbFromNumber.IsDecmailRound = false;
            this.tbFromNumber.Label = "From No";
            this.tbFromNumber.LabelArabic = "من رقم";
            this.tbFromNumber.Location = new System.Drawing.Point(78, 76);
            this.tbFromNumber.Name = "tbFromNumber";
            this.tbFromNumber.Size = new System.Drawing.Size(120, 20);
            this.tbFromNumber.TabIndex = 1827;
            // 
            // lUsers
            // 
            this.lUsers.AutoSize = true;
            this.lUsers.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lUsers.Location = new System.Drawing.Point(3, 225);
            this.lUsers.Name = "lUsers";
            this.lUsers.Size = new System.Drawing.Size(41, 16);
            this.lUsers.TabIndex = 902;
            this.lUsers.Text = "Users";
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(79, 134);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEmployee.Size = new System.Drawing.Size(119, 20);
            this.stbEmployee.TabIndex = 2232;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(77, 163);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbBranch.Size = new System.Drawing.Size(120, 20);
            this.stbBranch.TabIndex = 2233;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // stbVacation
            // 
            this.stbVacation.Label = "Vacation";
            this.stbVacation.LabelArabic = "إجازة";
            this.stbVacation.Location = new System.Drawing.Point(79, 250);
            this.stbVacation.Name = "stbVacation";
            this.stbVacation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbVacation.Size = new System.Drawing.Size(120, 20);
            this.stbVacation.TabIndex = 2234;
            this.stbVacation.SelectClick += new System.EventHandler(this.stbVacation_SelectClick);
            // 
            // frmVacationBalanceReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1138, 577);
            this.Controls.Add(this.tsVacationOrderList);
            this.Controls.Add(this.gcVacationOrderList);
            this.Controls.Add(this.navBarControl);
            this.Name = "frmVacationBalanceReport";
            this.Text = "Vacation Balance Report";
            this.Load += new System.EventHandler(this.frmVacationOrderList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationOrderList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationOrderList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacation.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
