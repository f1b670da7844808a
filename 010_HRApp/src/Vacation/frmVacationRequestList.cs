/*
 * Shows vacation requests in a read-only grid, filtered by the search panel on the left. On load
 * the form localizes its title, builds the grid columns, restores the saved layout, sets a default
 * date range and runs the first search. A single search object is shared across the form: the
 * employee and vacation pickers store their selections in it directly, and dgSearch fills in the
 * remaining criteria from the panel before querying. Toolbar actions that open a dialog or delete
 * a row call dgSearch afterwards, so the grid is reloaded from the server.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Windows.Forms;
using AppServer;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.CommonMethods;
using Data.VO.HR.Vacation;
using DevExpress.XtraGrid.Columns;

using AppServer.AppCode;

using FDM.HR;
using FDM.HR.Vacation;

namespace HRApp.Vacation
{
    public partial class frmVacationRequestList : AppFormBase
    {
        /// <summary>
        /// Holds the rows of the most recent search. The grid is bound to this list, the delete
        /// action checks whether it is empty, and the print action passes it on.
        /// </summary>
        private IList<VacationRequestVO> _VacationRequestList = new List<VacationRequestVO>();
        private VacationRequestFDM _fdm = new VacationRequestFDM();
        /// <summary>
        /// Lives as long as the form, so an employee or vacation picked earlier stays in the filter
        /// until its box is emptied.
        /// </summary>
        private VacationRequestFDM.Search _search = new VacationRequestFDM.Search();
        private string msg = "";
        public frmVacationRequestList()
        {
            InitializeComponent();
        }
        private void frmVacationRequestList_Load(object sender, EventArgs e)
        {
            try
            {
                // The order matters: the columns must exist before the search binds rows to the
                // grid.
                tabControlVacationRequestListInitialize();
                createVacationRequestGrid();
                InitializeSearch();
                dgSearch();
            }
            catch (Exception ex)
            {
                // A failure during load is reported, but the form still opens.
                AppHelper.ShowException(ex);
            }
        }
        private void tabControlVacationRequestListInitialize()
        {
            if (AppHelper.RightToLeft)
            {
                // The title is replaced only when the application runs right-to-left; otherwise it
                // keeps the designer text.
                this.Text = HelperName.VacationRequestList;
            }
        }
        private void InitializeSearch()
        {
            // Search Panel
            dtFrom.DateTime = DateTime.Now.AddMonths(-1);
            // The default range runs from one month back to six months ahead. For example, on 25
            // June the range is 25 May to 25 December.
            dtToDate.DateTime = DateTime.Now.AddMonths(6);
            // Registers the grid customization toolbar action, which btnShowCustomization opens
            // below.
            tsVacationRequestList.AddCustomization();
        }
        private void tsVacationRequestList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    ShowFormDialog<frmVacationRequest>();
                    // The search runs again after the dialog closes so that the new request shows
                    // up.
                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    dgSearch();
                    break;
                case "btnDelete":
                    // Does nothing when the last search returned no rows.
                    if (_VacationRequestList.Count == 0)
                    {
                        return;
                    }
                    try
                    {
                        // Looks up the request again by the Id of the focused row, deletes it, and
                        // shows the message the deletion returns.
                        msg = _fdm.Delete(_fdm.GetVacationRequestBy(((VacationRequestVO)gvVacationRequestList.GetRow(gvVacationRequestList.FocusedRowHandle)).Id));
                        AppHelper.ShowMessage(this, msg);
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Passes the current result list to currentObj without changing it.
                    currentObj = _VacationRequestList;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcVacationRequestList);
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvVacationRequestList, Name);
                    break;

            }
        }
        private void createVacationRequestGrid()
        {
            // Columns are numbered in the order they are added: Code is 1, Number is 2, and so on
            // up to Note at 11.
            int visibleIndex = 1;

            GridColumn colCode = new GridColumn();
            colCode.VisibleIndex = visibleIndex++;
            colCode.Name = "Code";
            colCode.FieldName = "Code";
            colCode.Caption = HelperName.Code;
            // The footer under Code shows how many rows are listed.
            colCode.AddFooterSummary(DevExpress.Data.SummaryItemType.Count, ref gvVacationRequestList);
            gvVacationRequestList.Columns.Add(colCode);

            GridColumn colNumber = new GridColumn();
            colNumber.VisibleIndex = visibleIndex++;
            colNumber.Name = "Number";
            colNumber.FieldName = "Number";
            colNumber.Caption = HelperName.Number;
            gvVacationRequestList.Columns.Add(colNumber);

            GridColumn colRequestDate = new GridColumn();
            colRequestDate.VisibleIndex = visibleIndex++;
            colRequestDate.Name = "RequestDate";
            colRequestDate.FieldName = "RequestDate";
            colRequestDate.Caption = HelperName.RequestDate;
            colRequestDate.AddDateFormat();
            gvVacationRequestList.Columns.Add(colRequestDate);

            GridColumn colFromDate = new GridColumn();
            colFromDate.VisibleIndex = visibleIndex++;
            colFromDate.Name = "FromDate";
            colFromDate.FieldName = "FromDate";
            colFromDate.Caption = HelperName.FromDate;
            colFromDate.AddDateFormat();
            gvVacationRequestList.Columns.Add(colFromDate);

            GridColumn colToDate = new GridColumn();
            colToDate.VisibleIndex = visibleIndex++;
            colToDate.Name = "ToDate";
            colToDate.FieldName = "ToDate";
            colToDate.Caption = HelperName.ToDate;
            colToDate.AddDateFormat();
            gvVacationRequestList.Columns.Add(colToDate);

            GridColumn colRequestDays = new GridColumn();
            colRequestDays.VisibleIndex = visibleIndex++;
            colRequestDays.Name = "RequestDays";
            colRequestDays.FieldName = "RequestDays";
            colRequestDays.Caption = HelperName.CalculationDays;
            colRequestDays.AddDisplayFormat_HideZeroShowNegative();
            gvVacationRequestList.Columns.Add(colRequestDays);

            GridColumn colBalance = new GridColumn();
            colBalance.VisibleIndex = visibleIndex++;
            colBalance.Name = "Balance";
            colBalance.FieldName = "Balance";
            colBalance.Caption = HelperName.VacationDaysBalance;
            colBalance.AddDisplayFormat_HideZeroShowNegative();
            gvVacationRequestList.Columns.Add(colBalance);

            GridColumn colEmployeeCode = new GridColumn();
            colEmployeeCode.VisibleIndex = visibleIndex++;
            // The dotted field name binds to the Code property of each row's Employee object, not
            // to a field on the row itself.
            colEmployeeCode.Name = "Employee.Code";
            colEmployeeCode.FieldName = "Employee.Code";
            colEmployeeCode.Caption = HelperName.EmployeeCode;
            gvVacationRequestList.Columns.Add(colEmployeeCode);

            GridColumn colEmployeeName = new GridColumn();
            colEmployeeName.VisibleIndex = visibleIndex++;
            colEmployeeName.Name = "Employee.Name";
            colEmployeeName.FieldName = "Employee.Name";
            colEmployeeName.Caption = HelperName.EmployeeName;
            gvVacationRequestList.Columns.Add(colEmployeeName);

            GridColumn colVacationName = new GridColumn();
            colVacationName.VisibleIndex = visibleIndex++;
            colVacationName.Name = "Vacation.Name";
            colVacationName.FieldName = "Vacation.Name";
            colVacationName.Caption = HelperName.Vacation;
            gvVacationRequestList.Columns.Add(colVacationName);

            GridColumn colNote = new GridColumn();
            colNote.VisibleIndex = visibleIndex++;
            colNote.Name = "Note";
            colNote.FieldName = "Note";
            colNote.Caption = HelperName.Note;
            gvVacationRequestList.Columns.Add(colNote);


            // The grid is read-only, so edits happen only through the request dialog.
            gvVacationRequestList.OptionsBehavior.Editable = false;
            // Runs after all columns are added so that the saved layout can match them by name.
            // The same form Name is used as the key when the layout is saved on closing.
            AppHelper.RestoreLayoutFromXml(gvVacationRequestList, Name);
        }
        private void dgSearch()
        {
            try
            {
                // Drops the time of day, so a start of 25 May 12:04 becomes 25 May 00:00.
                _search.From = new DateTime(dtFrom.DateTime.Year,
                              dtFrom.DateTime.Month,
                              dtFrom.DateTime.Day);
                // The upper bound is the end of the chosen day, so the whole end date is included.
                _search.To = dtToDate.DateTime.Date.AddDays(1).AddTicks(-1);
                // An empty number box gives 0. Text that is not a number makes Convert.ToInt32
                // throw; the catch reports it and the grid keeps its previous rows.
                _search.FromCode = !string.IsNullOrEmpty(tbFromNumber.Text) ? Convert.ToInt32(tbFromNumber.Text) : 0;
                _search.ToCode = !string.IsNullOrEmpty(tbToNumber.Text) ? Convert.ToInt32(tbToNumber.Text) : 0;
                // A selection made through the picker is kept while its box still has text.
                // Clearing the box removes it from the filter.
                if (string.IsNullOrEmpty(stbEmployee.Text) == true)
                { _search.Employee = null; }
                if (string.IsNullOrEmpty(stbVacation.Text) == true)
                { _search.Vacation = null; }
                _search.Note = tbNote.Text;
                _search.FromCode = tbFromNumber.Text.ToInt();
                _search.ToCode = tbToNumber.Text.ToInt();
                // Replaces the list reference and then rebinds the grid, so later actions work on
                // the new result.
                _VacationRequestList = _fdm.GetVacationRequesteBy(_search);
                gcVacationRequestList.DataSource = _VacationRequestList;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
        private void beginEdit()
        {
            // A negative handle, for example when no row is focused, returns without opening the
            // dialog.
            if (gvVacationRequestList.FocusedRowHandle < 0)
            {
                return;
            }
            Guid Id = ((VacationRequestVO)gvVacationRequestList.GetRow(gvVacationRequestList.FocusedRowHandle)).Id;
            ShowFormDialog<frmVacationRequest>(Id, false);
        }
        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // Stores the chosen employee in the shared search. It takes effect the next time
            // dgSearch runs.
            _search.Employee = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee) as Data.VO.HR.EmployeeVO ?? null;
        }
        private void stbVacation_SelectClick(object sender, EventArgs e)
        {
            // Stores the chosen vacation in the shared search, just as the employee picker does.
            _search.Vacation = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Vacation) as VacationVO ?? null;
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Saves the grid layout under the form Name, the same key used to restore it at load.
            AppHelper.SaveLayoutToXml(gvVacationRequestList, this.Name);
        }
    }
}
