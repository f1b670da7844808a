/*
 * Shows employee request property records in a read-only grid and runs add, edit, delete, refresh
 * and close from toolstrip buttons. On load, the six grid columns are built in code. The grid is
 * then filled by passing the toolstrip search box text to the FDM object's GetPropertyBy, keeping
 * the result in _list and binding it as the grid's data source. Add and edit open
 * frmEmployeeRequestProperty, with Guid.Empty for a new record or the focused row's Id. Delete
 * looks the record up by Id and deletes it. Every reload goes through refreshGrid, so the current
 * search text always filters the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using AppServer.AppCode;
using Data.CommonMethods;
using  Data.VO.HR.HRCommon;


namespace HRApp.Common
{
    public partial class frmEmployeeRequestPropertyList : AppServer.BaseForm.AppFormBase
    {
        #region class properties

        /// <summary>
        /// Holds the rows from the latest fetch. refreshGrid replaces it on each reload and binds
        /// the new list to the grid.
        /// </summary>
        IList<EmployeeRequestPropertyVO> _list = new List<EmployeeRequestPropertyVO>();
        /// <summary>
        /// Data-access object used here for three things: searching by text, fetching one record by
        /// Id, and deleting.
        /// </summary>
        FDM.HR.HRCommon.EmployeeRequestPropertyFDM fdm = new FDM.HR.HRCommon.EmployeeRequestPropertyFDM();

        #endregion

        public frmEmployeeRequestPropertyList()
        {
            InitializeComponent();
        }

        private void frmEmployeeRequestPropertyList_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns must exist before data is bound, so GridCreate runs ahead of
                // refreshGrid. An exception from either is shown on this form rather than escaping
                // the Load handler.
                GridCreate();
                refreshGrid();


            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);

            }

        }

        private void GridCreate()
        {
            // The counter gives each added column the next visible position, from 1 for Code up to
            // 6 for CreatedDate. The grid's column order therefore follows the order of the Add
            // calls below.
            int i = 1;


            GridColumn gridColumn1 = new GridColumn();
            gridColumn1.VisibleIndex = i++;
            gridColumn1.Name = "Code";
            gridColumn1.FieldName = "Code";
            gridColumn1.Caption = HelperName.Code;
            this.gvEmployeeRequestPropertyList.Columns.Add(gridColumn1);

            gridColumn1 = new GridColumn();
            gridColumn1.VisibleIndex = i++;
            gridColumn1.Name = "Number";
            gridColumn1.FieldName = "Number";
            gridColumn1.Caption = HelperName.Name;
            this.gvEmployeeRequestPropertyList.Columns.Add(gridColumn1);

            gridColumn1 = new GridColumn();
            gridColumn1.VisibleIndex = i++;
            gridColumn1.Name = "Name";
            gridColumn1.FieldName = "Name";
            gridColumn1.Caption = HelperName.Name;
            this.gvEmployeeRequestPropertyList.Columns.Add(gridColumn1);


            gridColumn1 = new GridColumn();
            gridColumn1.VisibleIndex = i++;
            gridColumn1.Name = "StatusesDescription";
            gridColumn1.FieldName = "StatusesDescription";
            gridColumn1.Caption = HelperName.Status;
            this.gvEmployeeRequestPropertyList.Columns.Add(gridColumn1);

            gridColumn1 = new GridColumn();
            gridColumn1.VisibleIndex = i++;
            gridColumn1.Name = "Note";
            gridColumn1.FieldName = "Note";
            gridColumn1.Caption = HelperName.Note;
            this.gvEmployeeRequestPropertyList.Columns.Add(gridColumn1);
            
            gridColumn1 = new GridColumn();
            gridColumn1.VisibleIndex = i++;
            gridColumn1.Name = "CreatedDate";
            gridColumn1.FieldName = "CreatedDate";
            gridColumn1.Caption = HelperName.CreatedDate;
            this.gvEmployeeRequestPropertyList.Columns.Add(gridColumn1);


            // Rows cannot be edited in place. Changes go through the detail form opened by the add
            // and edit buttons.
            this.gvEmployeeRequestPropertyList.OptionsBehavior.Editable = false;

        }

        private void refreshGrid()
        {
            // The toolstrip must contain an item named tbSearch. Its text is passed unchanged as
            // the filter.
            _list = fdm.GetPropertyBy(tsEmployeeRequestPropertyList.Items["tbSearch"].Text);
            this.gcEmployeeRequestPropertyList.DataSource = _list;
        

        }

        private void tsEmployeeRequestPropertyList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnAdd":
                    try
                    {
                        frmEmployeeRequestProperty frm = new frmEmployeeRequestProperty();
                        // Guid.Empty asks the detail form for a new record. The grid is reloaded
                        // after ShowForm returns.
                        frm.ShowForm(Guid.Empty);
                        refreshGrid();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(ex);
                    }
                    break;
                case "btnEdit":
                    // A negative handle means no data row is focused, so there is nothing to edit.
                    if (this.gvEmployeeRequestPropertyList.FocusedRowHandle < 0)
                        return;

                    // The cast assumes the bound list holds EmployeeRequestPropertyVO objects. A
                    // null row also ends the handler.
                    EmployeeRequestPropertyVO vo = (EmployeeRequestPropertyVO)this.gvEmployeeRequestPropertyList.GetRow(this.gvEmployeeRequestPropertyList.FocusedRowHandle);
                    if (vo == null)
                        return;

                    frmEmployeeRequestProperty form = new frmEmployeeRequestProperty();
                    form.ShowForm(vo.Id);
                    refreshGrid();
                    break;
                case "btnDelete":
                    if (this.gvEmployeeRequestPropertyList.FocusedRowHandle < 0)
                        return;
                    string ret = "";
                    try
                    {
                        // The record is fetched again by Id before being passed to Delete. The
                        // string that Delete returns is shown after the grid reloads.
                        Guid _id = ((EmployeeRequestPropertyVO)this.gvEmployeeRequestPropertyList.GetRow(this.gvEmployeeRequestPropertyList.FocusedRowHandle)).Id;
                        ret = fdm.Delete(fdm.GetEmployeeRequestPropertyByID(_id));
                        refreshGrid();
                        AppHelper.ShowMessage(this, ret);
                    }
                    catch (Exception ex)
                    {

                        AppServer.AppCode.AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                   
                    break;
                case "btnPrintDefault":
                   
                    break;
                case "btnRefresh":
                    // Reloads with whatever text is currently in the search box.
                    refreshGrid();
                    break;
                case "btnExit":
                    this.Close();
                    break;

            }
        }
    }
}
