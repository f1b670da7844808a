/*
 * Lists return-from-vacation records in a read-only grid, filtered by the side panel's date range,
 * number range, employee and vacation. On load it builds the grid columns and restores the saved
 * layout, sets the default dates, then runs the first search. dgSearch copies the filter controls
 * into the shared _search object and rebinds the grid to what _fdm returns. Toolbar clicks all go
 * through one handler; add and edit open frmReturnFromVacation as a dialog and then search again.
 * The grid layout is saved when the form closes.
 */
using Data.CommonMethods;
using Data.VO.HR;
using Data.VO.HR.Vacation;
using FDM.HR.Vacation;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using WinControls;

namespace HRApp.Vacation.Reports
{
    public partial class frmReturnFromVacationReport : AppFormBase
    {
        /// <summary>
        /// Rows last bound to the grid. Each search replaces it; delete checks its count and print
        /// hands it on.
        /// </summary>
        IList<Data.VO.HR.Vacation.ReturnVacationVO> _ReturnVacationList = new List<Data.VO.HR.Vacation.ReturnVacationVO>();
        ReturnVacationFDM _fdm = new ReturnVacationFDM();
        /// <summary>
        /// Search criteria shared by two paths: the pickers set Employee and Vacation when a choice
        /// is made, and dgSearch fills the remaining fields before each query.
        /// </summary>
        ReturnVacationFDM.Search _search = new ReturnVacationFDM.Search();

        string msg = "";
        public frmReturnFromVacationReport()
        {
            InitializeComponent();
        }
        private void frmReturnFromVacationReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters: columns must exist before the layout is restored, and the dates
                // must be set before the first search reads them.
                createReturnVacationGrid();
                InitializeSearch();
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        #region "methods"

        void InitializeSearch()
        {
            // Default window runs from one month back to six months ahead. Opened on the 15th of
            // March, it searches from midnight on the 15th of February to the current time on the
            // 15th of September.
            this.dtFrom.DateTime = DateTime.Now.AddMonths(-1);
            this.dtToDate.DateTime = DateTime.Now.AddMonths(6);

            tsReturnVacationList.AddCustomization();
            ExtensionMethods.AlignControlsInNavGroup(ref gcReturnVacationList, ref navBarGroupControlContainer1, this.Height, this.tsReturnVacationList.Height, 0);

        }
        private void tsReturnVacationList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    // The dialog returns before the search runs again, so a record saved in it
                    // shows up in the grid.
                    ShowFormDialog<frmReturnFromVacation>();
                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    dgSearch();
                    break;
                case "btnDelete":

                    // With no rows loaded there is nothing to delete. Otherwise the focused row's
                    // record is loaded again by Id and passed to Delete, and the text Delete
                    // returns is shown as the outcome.
                    if (_ReturnVacationList.Count == 0) return;
                    try
                    { 
                        this.msg = _fdm.Delete(_fdm.GetReturnVacationBy(((ReturnVacationVO)gvReturnVacationList.GetRow(gvReturnVacationList.FocusedRowHandle)).Id));
                        AppHelper.ShowMessage(this, msg);
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Only hands the current list to the inherited currentObj; this handler prints
                    // nothing itself.
                    currentObj = _ReturnVacationList;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcReturnVacationList);
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnShowCustomization":
                    // Keyed by the form Name, the same key used to restore and save the layout.
                    AppHelper.ShowCustomizationGridForm(gvReturnVacationList, Name);
                    break;
            }
        }
        void createReturnVacationGrid()
        {
            // VisibleIndex starts at 1 and goes up by one, so the columns show in the order they
            // are added.
            int i = 1;

            var colcode = new DevExpress.XtraGrid.Columns.GridColumn();

            colcode.VisibleIndex = i++;
            colcode.Name = "Code";
            colcode.FieldName = "Code";
            colcode.Caption = HelperName.Code;
            this.gvReturnVacationList.Columns.Add(colcode);

            var colnumber = new DevExpress.XtraGrid.Columns.GridColumn();

            colnumber.VisibleIndex = i++;
            colnumber.Name = "Number";
            colnumber.FieldName = "Number";
            colnumber.Caption = HelperName.Number;
            this.gvReturnVacationList.Columns.Add(colnumber);

            var colreturndate = new DevExpress.XtraGrid.Columns.GridColumn();

            colreturndate.VisibleIndex = i++;
            colreturndate.Name = "ReturnDate";
            colreturndate.FieldName = "ReturnDate";
            colreturndate.Caption = HelperName.ReturnDate;
            colreturndate.AddDateFormat();
            this.gvReturnVacationList.Columns.Add(colreturndate);

            var colemployee_Name = new DevExpress.XtraGrid.Columns.GridColumn();

            colemployee_Name.VisibleIndex = i++;
            colemployee_Name.Name = "Employee.Name";
            // A dotted field name binds to a nested property of each row, here the employee's
            // Name.
            colemployee_Name.FieldName = "Employee.Name";
            colemployee_Name.Caption = HelperName.EmployeeName;
            this.gvReturnVacationList.Columns.Add(colemployee_Name);

            var colvacationOrder_Vacation_EnglishName = new DevExpress.XtraGrid.Columns.GridColumn();

            colvacationOrder_Vacation_EnglishName.VisibleIndex = i++;
            colvacationOrder_Vacation_EnglishName.Name = "VacationOrder.Vacation.EnglishName";
            colvacationOrder_Vacation_EnglishName.FieldName = "VacationOrder.Vacation.EnglishName";
            colvacationOrder_Vacation_EnglishName.Caption = HelperName.Vacation;
            this.gvReturnVacationList.Columns.Add(colvacationOrder_Vacation_EnglishName);


            var colnote = new DevExpress.XtraGrid.Columns.GridColumn();

            colnote.VisibleIndex = i++;
            colnote.Name = "Note";
            colnote.FieldName = "Note";
            colnote.Caption = HelperName.Note;
            this.gvReturnVacationList.Columns.Add(colnote);


            gvReturnVacationList.OptionsBehavior.Editable = false;


            // Runs after the columns are added so the saved layout can apply to them.
            AppHelper.RestoreLayoutFromXml(this.gvReturnVacationList, Name);
        }
        void beginEdit()
        {
            // A negative handle means no data row is focused, for example in an empty grid, so
            // edit does nothing.
            if (gvReturnVacationList.FocusedRowHandle < 0) return;
            var id = ((ReturnVacationVO)gvReturnVacationList.GetRow(gvReturnVacationList.FocusedRowHandle)).Id;
            ShowFormDialog<frmReturnFromVacation>(id, false);

        }
        void dgSearch()
        {
            try
            {
                // Drops the time from the start date so that whole day is included. A From value
                // of 10:30 on the 5th becomes midnight on the 5th. The end date keeps its time of
                // day.
                _search.From = new DateTime(dtFrom.DateTime.Year, dtFrom.DateTime.Month, dtFrom.DateTime.Day);
                _search.To = dtToDate.DateTime;

                // Blank text gives 0. The ToInt calls below overwrite both values, but
                // Convert.ToInt32 still throws on non-numeric text; the catch reports it and the
                // grid keeps its previous data.
                _search.FromCode = !string.IsNullOrEmpty(this.tbFromNumber.Text) ? Convert.ToInt32(this.tbFromNumber.Text) : 0;
                _search.ToCode = !string.IsNullOrEmpty(this.tbToNumber.Text) ? Convert.ToInt32(this.tbToNumber.Text) : 0;
                // Clearing the text clears that filter. Text that is not empty keeps whatever the
                // picker last set.
                if (string.IsNullOrEmpty(stbEmployee.Text)) _search.Employee = null;

                if (string.IsNullOrEmpty(stbVacation.Text)) _search.Vacation = null;

                _search.FromCode = tbFromNumber.Text.ToInt();
                _search.ToCode = tbToNumber.Text.ToInt();
                _ReturnVacationList = _fdm.GetReturnVacationBy(this._search);
                gcReturnVacationList.DataSource = _ReturnVacationList;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
        #endregion

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Uses the same key as RestoreLayoutFromXml, so the layout comes back the next time
            // the form opens.
            AppHelper.SaveLayoutToXml(gvReturnVacationList, this.Name);
        }
        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // The as cast leaves Employee null for any result that is not an EmployeeVO. The grid
            // only updates at the next search.
            this._search.Employee = (sender as WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Employee) as EmployeeVO;
        }

        private void stbVacation_SelectClick(object sender, EventArgs e)
        {
            this._search.Vacation = (sender as WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Vacation) as VacationVO;
        }
    }
}
