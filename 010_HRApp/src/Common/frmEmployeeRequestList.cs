/*
 * Lists employee requests in a read-only grid, filtered by the side panel's date range, number
 * range, text fields, status, branch, department and employee, and lets the toolbar add, edit,
 * delete or refresh them. The form works in two modes chosen by ShowForm. Without a request
 * property, the grid is bound to request objects. With a property, extra columns come from that
 * property's details and the grid is bound to a table shaped like the grid. ShowForm must set the
 * property before the form loads, because Load decides on the columns. The search criteria object
 * is shared: the text boxes are copied into it on each search, and the three picker handlers write
 * into it directly.
 */
using AppServer.BaseForm;
using DevExpress.XtraGrid.Columns;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using FDM.HR.HRCommon;
using Data.CommonMethods;
using Data.VO.Commons;
using AppServer.Commons;
using WinControls;

namespace HRApp.Common
{
    public partial class frmEmployeeRequestList : AppFormBase
    {
        /// <summary>
        /// Data access for requests, used to run the search, to reload a request together with its
        /// property, and to delete one.
        /// </summary>
        private EmployeeRequestFDM _fdm = new EmployeeRequestFDM();
        /// <summary>
        /// Kept for the life of the form rather than rebuilt on each search, so the branch,
        /// department and employee picked in the handlers survive until dgSearch clears them.
        /// </summary>
        private EmployeeRequestFDM.Search _search = new EmployeeRequestFDM.Search();
        /// <summary>
        /// A null value means any request kind (object mode). Only ShowForm sets it.
        /// </summary>
        private EmployeeRequestPropertyVO employeeRequestProperty = null;
        /// <summary>
        /// Holds only a column layout, built by AddDynamicColumn in property mode; each search
        /// clones it to get an empty table with the same columns.
        /// </summary>
        DataTable _dataTable;
        /// <summary>
        /// The next VisibleIndex to hand out, shared by createGrid and AddDynamicColumn so the
        /// dynamic columns follow the fixed ones. createGrid uses 1 to 10, so the first dynamic
        /// column gets 11.
        /// </summary>
        int _gridColumnIndex = 1;
        public frmEmployeeRequestList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: createGrid must run before AddDynamicColumn, which copies the grid's
        /// columns into the table layout, and both must run before dgSearch, which clones that
        /// layout.
        /// </summary>
        private void frmEmployeeRequestList_Load(object sender, EventArgs e)
        {
            try
            {
                // Default window: opened on 20 June, the search runs from 20 March (cut to
                // midnight in dgSearch) to 21 June at the current time of day.
                dtFrom.DateTime = DateTime.Now.AddMonths(-3);
                dtToDate.DateTime = DateTime.Now.AddDays(+1);
                // The status list offers every value of the enum; a null EditValue means no status
                // filter.
                cbStatus.Properties.DataSource = Enum.GetValues(typeof(EmployeeRequestVO.Statuses));
                cbStatus.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                cbStatus.EditValue = null;
                createGrid();
                if (employeeRequestProperty != null)
                {
                    AddDynamicColumn();
                }
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Copies every filter box into the shared criteria and rebinds the grid. Any failure is
        /// shown to the user here rather than passed on, for example the error from non-numeric
        /// text in a number box.
        /// </summary>
        void dgSearch()
        {
            try
            {
                // From is cut to midnight, while To keeps its time of day.
                _search.From = dtFrom.DateTime.Date;
                _search.To = dtToDate.DateTime;
                _search.Code = tbCode.Text;
                // An empty box restores the default of a fresh Search, so a number typed earlier
                // does not linger in the shared criteria.
                if (!string.IsNullOrEmpty(tbFromNumber.Text))
                    _search.FromNumber = Convert.ToInt32(tbFromNumber.Text);
                else
                    _search.FromNumber = new EmployeeRequestFDM.Search().FromNumber;
                // An empty box sets int.MaxValue, leaving no upper bound on the number.
                if (!string.IsNullOrEmpty(tbToNumber.Text))
                    _search.ToNumber = Convert.ToInt32(tbToNumber.Text);
                else
                    _search.ToNumber = int.MaxValue;
                _search.SpecialNumber  = tbSpecialNumber.Text;
                _search.Name = tbName.Text;
                _search.Description  = tbDescription.Text ;
                _search.Note  = tbNote.Text ;
                if (cbStatus.EditValue == null)
                    _search.Status = null;
                else
                    _search.Status = (EmployeeRequestVO.Statuses?)cbStatus.EditValue;

                _search.Property = employeeRequestProperty;
                // These filters are only cleared here; picked values come from the select
                // handlers. Emptying a box drops its filter at the next search.
                if (stbDepartment.Text.Equals(""))
                {
                    _search.Department = null;
                }
                if (stbBranch.Text.Equals(""))
                {
                    _search.Branch = null;
                }
                if (stbEmployee.Text.Equals(""))
                {
                    _search.Employee = null;
                }



                if (employeeRequestProperty == null)
                {
                    gcEmployeeRequest.DataSource = _fdm.GetEmployeeRequestBy(_search);
                }
                else
                {
                    // Clone copies the columns but no rows, so each search fills a new table whose
                    // columns match the grid's names.
                    gcEmployeeRequest.DataSource = _fdm.GetEmployeeRequestBy(_search, _dataTable.Clone());
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Adds the ten fixed columns in order, with VisibleIndex 1 to 10. In property mode,
        /// AddDynamicColumn turns their names into table columns.
        /// </summary>
        private void createGrid()
        {
            GridColumn gridColumnCode = new GridColumn();
            gridColumnCode.VisibleIndex = _gridColumnIndex++;
            gridColumnCode.Name = "Code";
            gridColumnCode.FieldName = "Code";
            gridColumnCode.Caption = HelperName .Code;
            gvEmployeeRequest.Columns.Add(gridColumnCode);

            gridColumnCode = new GridColumn();
            gridColumnCode.VisibleIndex = _gridColumnIndex++;
            // Hidden but still added to the grid, so property mode gets an "Id" table column,
            // which delete and edit read with Field<Guid>("Id").
            gridColumnCode.Name = "Id";
            gridColumnCode.FieldName = "Id";
            gridColumnCode.Caption = HelperName.Name;
            gridColumnCode.Visible = false;
            gvEmployeeRequest.Columns.Add(gridColumnCode);

            gridColumnCode = new GridColumn();
            gridColumnCode.VisibleIndex = _gridColumnIndex++;
            gridColumnCode.Name = "Name";
            gridColumnCode.FieldName = "Name";
            gridColumnCode.Caption = HelperName .Name;
            gvEmployeeRequest.Columns.Add(gridColumnCode);

            gridColumnCode = new GridColumn();
            gridColumnCode.VisibleIndex = _gridColumnIndex++;
            gridColumnCode.Name = "Number";
            gridColumnCode.FieldName = "Number";
            gridColumnCode.Caption = HelperName .Number;
            gvEmployeeRequest.Columns.Add(gridColumnCode);

            gridColumnCode = new GridColumn();
            gridColumnCode.VisibleIndex = _gridColumnIndex++;
            gridColumnCode.Name = "SpecialNumber";
            gridColumnCode.FieldName = "SpecialNumber";
            gvEmployeeRequest.Columns.Add(gridColumnCode);

            gridColumnCode = new GridColumn();
            gridColumnCode.VisibleIndex = _gridColumnIndex++;
            gridColumnCode.Name = "Description";
            gridColumnCode.FieldName = "Description";
            gridColumnCode.Caption = HelperName .Description;
            gvEmployeeRequest.Columns.Add(gridColumnCode);

            gridColumnCode = new GridColumn();
            gridColumnCode.VisibleIndex = _gridColumnIndex++;
            gridColumnCode.Name = "Note";
            gridColumnCode.FieldName = "Note";
            gridColumnCode.Caption = HelperName .Note;
            gvEmployeeRequest.Columns.Add(gridColumnCode);

            gridColumnCode = new GridColumn();
            gridColumnCode.VisibleIndex = _gridColumnIndex++;
            gridColumnCode.Name = "RequestDate";
            gridColumnCode.FieldName = "RequestDate";
            gridColumnCode.Caption = HelperName .RequestDate;
            gvEmployeeRequest.Columns.Add(gridColumnCode);

            gridColumnCode = new GridColumn();
            gridColumnCode.VisibleIndex = _gridColumnIndex++;
            gridColumnCode.Name = "Status";
            gridColumnCode.FieldName = "Status";
            gridColumnCode.Caption = HelperName .Status;
            gvEmployeeRequest.Columns.Add(gridColumnCode);

            gridColumnCode = new GridColumn();
            gridColumnCode.VisibleIndex = _gridColumnIndex++;
            gridColumnCode.Name = "EmployeeRequestProperty.Name";
            gridColumnCode.FieldName = "EmployeeRequestProperty.Name";
            gridColumnCode.Caption = HelperName .Requests;
            gvEmployeeRequest.Columns.Add(gridColumnCode);

            // The grid is read-only; changes go through the request form opened from the toolbar.
            gvEmployeeRequest.OptionsBehavior .Editable  = false;
        }
        /// <summary>
        /// Dispatches on the Name of the clicked toolbar item; items with other names do nothing.
        /// </summary>
        private void tsfrmEmployeeRequestList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    return;
                case "btnAdd":
                    try
                    {
                        // In object mode the kind for a new request is taken from the focused row,
                        // reloaded so that its property is filled.
                        if (employeeRequestProperty == null )
                        {
                            var el = (EmployeeRequestVO)gvEmployeeRequest.GetRow(gvEmployeeRequest.FocusedRowHandle);
                            // An empty list has no request to take the kind from.
                            if (el == null)
                                throw new Business.BEException(HelperName.Requests, Business.BEException.MessageNumber.SelectType);
                            el = _fdm.GetEmployeeRequestPropertyBy(el.Id);
                            new frmEmployeeRequest().ShowForm(el.EmployeeRequestProperty,new Guid());
                        }
                        else
                        {
                            new frmEmployeeRequest().ShowForm(employeeRequestProperty, new Guid());
                        }
                        // Runs the search again after the request form call returns, so the grid
                        // shows the current data.
                        dgSearch();

                    }
                    catch (Exception ex)
                    {

                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnDelete":
                    // A negative handle means no data row is focused, so there is nothing to
                    // delete.
                    if (gvEmployeeRequest.FocusedRowHandle < 0)
                        return;
                    string del = "";
                    try
                    {


                        // Object mode reads the bound request with GetRow. Property mode reads the
                        // table row and its Id column. Either way, the request is reloaded before
                        // deletion and the message returned by Delete is shown.
                        if (employeeRequestProperty == null)
                        {
                            var el = (EmployeeRequestVO)gvEmployeeRequest.GetRow(gvEmployeeRequest.FocusedRowHandle);
                            el = _fdm.GetEmployeeRequestPropertyBy(el.Id);
                            del = _fdm.Delete(el);
                            AppHelper.ShowMessage(this, del);
                        }
                        else
                        {
                            var id = gvEmployeeRequest.GetDataRow(gvEmployeeRequest.FocusedRowHandle).Field<Guid>("Id");
                            var el = _fdm.GetEmployeeRequestPropertyBy(id);
                            del = _fdm.Delete(el);
                            AppHelper.ShowMessage(this, del);
                        }
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnEdit":
                    try
                    {
                        // As with delete, edit needs a focused data row.
                        if (gvEmployeeRequest.FocusedRowHandle < 0)
                            return;
                        if (employeeRequestProperty == null)
                        {
                            var el = (EmployeeRequestVO)gvEmployeeRequest.GetRow(gvEmployeeRequest.FocusedRowHandle);
                            
                            el = _fdm.GetEmployeeRequestPropertyBy(el.Id);
                            // Passes the row's own Id along with its property so the request form
                            // opens that request.
                            new frmEmployeeRequest().ShowForm(el.EmployeeRequestProperty, el.Id);
                        }
                        else
                        {
                            var id = gvEmployeeRequest.GetDataRow(gvEmployeeRequest.FocusedRowHandle).Field<Guid>("Id");
                            new frmEmployeeRequest().ShowForm(employeeRequestProperty, id);
                        }
                        dgSearch();

                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the form. A non-null property switches the form to property mode and adds the
        /// property name to the title, e.g. "Employee Request List - Leave". It is assigned before
        /// OpenForm so that Load can see it.
        /// </summary>
        public void ShowForm(EmployeeRequestPropertyVO property)
        {
            if(property != null)
            {
                employeeRequestProperty = property;
                this.Text = this.Text + " - " + property.Name;
            }
            OpenForm(this, false, true);

        }

        /// <summary>
        /// Copies each grid column's Name and ColumnType into a new table. It then adds a grid
        /// column and a table column for each detail that is not static, keyed by ControlName. For
        /// example, two such details give twelve columns with VisibleIndex 11 and 12.
        /// </summary>
        void AddDynamicColumn()
        {
            _dataTable = new DataTable();
            foreach (GridColumn column in gvEmployeeRequest.Columns)
            {
                _dataTable.Columns.Add(column.Name, column.ColumnType);
            }
           

            foreach (var item in employeeRequestProperty.EmployeeRequestPropertyDetails.Where(w => w.isStatic == Data.VO.HR.HRCommon.EmployeeRequestPropertyDetailVO.IsStatic.False))
            {
                GridColumn columnCellType = new GridColumn();
                columnCellType.VisibleIndex = _gridColumnIndex++;
                columnCellType.Name = item.ControlName;
                columnCellType.FieldName = item.ControlName;
                columnCellType.Caption = item.Name;
                // A detail with Show false is hidden in the grid but still has a column in the
                // table.
                if (item.Show == false)
                {
                    columnCellType.Visible = false;
                }

                gvEmployeeRequest.Columns.Add(columnCellType);

                // Only a name is given, so this table column has the default string type.
                _dataTable.Columns.Add(columnCellType.Name);
            }
        }

        /// <summary>
        /// Wired to the box's select button. The picked branch goes straight into the shared
        /// criteria, and a pick that is not a BranchVO becomes null through the as cast.
        /// </summary>
        private void stbBranch_TextChanged(object sender, EventArgs e)
        {
            _search.Branch = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.branch, default(Guid)) as BranchVO;
            if (_search.Branch == null)
                _search.Branch = null;
        }

        private void stbDepartment_TextChanged(object sender, EventArgs e)
        {
            // Same pattern as the branch picker, using the HRDictionary kind and keeping the
            // result only if it is an HRDictionaryVO.
            _search.Department = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.HRDictionary, default(Guid)) as HRDictionaryVO;
            if (_search.Department == null)
                _search.Department = null;
        }

        private void stbEmployee_TextChanged(object sender, EventArgs e)
        {
            // Same pattern for the employee picker; a result that is not an EmployeeVO becomes
            // null.
            _search.Employee = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee, default(Guid)) as  EmployeeVO;
            if (_search.Employee == null)
                _search.Employee = null;
        }
    }
}
