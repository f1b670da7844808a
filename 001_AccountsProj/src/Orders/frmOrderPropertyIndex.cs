/*
 * Lists order property records in a read-only grid, filtered by the toolbar's search box, and
 * routes toolbar buttons to add, edit, delete, print and refresh actions. On load, the grid
 * columns are built first and then rows are fetched through the OrderFDM instance into _list,
 * which is bound as the grid's data source. Each refresh replaces _list, so row positions read
 * from the grid index into the list currently shown. Edit and delete map the focused view row back
 * to a _list index before acting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using AppServer.AppCode;
using FDM.Store;
using Data.VO.Store;
using Data;

namespace AccountsProj.Orders
{
    public partial class frmOrderPropertyIndex : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Holds the rows currently bound to the grid; refreshGrid replaces it rather than changing
        /// it in place.
        /// </summary>
        IList<OrderPropertiesVO> _list = new List<OrderPropertiesVO>();
        OrderFDM _fdm = new OrderFDM();

        public frmOrderPropertyIndex()
        {
            InitializeComponent();
        }


        #region FormEvents

        private void frmOrderPropertyIndex_Load(object sender, EventArgs e)
        {
            // Any failure while building columns or fetching rows is reported to the user instead
            // of ending the load.
            try
            {
                GridCreate();
                refreshGrid();

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion

        #region new

        private void tsOrderPropertyIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Buttons are recognised by item Name, so renaming a toolbar item silently drops its
            // action.
            string btnName = e.ClickedItem.Name;
            switch (btnName)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    ShowFormDialog<frmOrderProperty>();
                    // Reloads after the add form returns so a newly added record appears.
                    refreshGrid();
                    break;
                case "btnEdit":
                    // The view's row handle is converted to a data source index because sorting or
                    // filtering can make view order differ from _list order; a result outside the
                    // list, such as a negative index when no row is focused, leaves the method.
                    int editIndex = gvOrderPropertyIndex.GetDataSourceRowIndex(gvOrderPropertyIndex.FocusedRowHandle);
                    if (editIndex < 0 || editIndex >= _list.Count)
                    {
                        return;
                    }
                    ShowFormChild<frmOrderProperty>(@_list[editIndex].Id);
                    break;
                case "btnDelete":

                    if (_list.Count == 0)
                    {
                        return;
                    }

                    string result = "";
                    try
                    {
                        OrderPropertiesVO propVO = _list[gvOrderPropertyIndex.GetDataSourceRowIndex(gvOrderPropertyIndex.FocusedRowHandle)];
                        // Delete returns a message string, which is shown after the grid has been
                        // reloaded.
                        result = _fdm.Delete(propVO);
                        refreshGrid();
                        AppHelper.ShowMessage(this, result);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Only stores the current list in a static field shared through the base form
                    // class; nothing is printed here.
                    AppServer.BaseForm.AppFormBase.currentObj = _list;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcOrderPropertyIndex);
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
            }

        }

        private void refreshGrid()
        {
            // Reads the toolbar item named tbSearch on each call, so the filter follows whatever
            // text is in the search box when the refresh runs.
            _list = _fdm.GetProbertyBy(tsOrderPropertyIndex.Items["tbSearch"].Text);
            gcOrderPropertyIndex.DataSource = _list;
        }

        #endregion

        private void GridCreate()
        {

            // Columns are added only while the view holds at most two columns, so repeated calls
            // do not add duplicates.
            if (gvOrderPropertyIndex.Columns.Count <= 2)
            {
                gvOrderPropertyIndex.Columns.Add(new GridColumn { VisibleIndex = 1, Name = "Code", FieldName = "Code" });
                gvOrderPropertyIndex.Columns.Add(new GridColumn { VisibleIndex = 2, Name = "Name", FieldName = "Name" });
                gvOrderPropertyIndex.Columns.Add(new GridColumn { VisibleIndex = 3, Name = "BookNumber", FieldName = "BookNumber" });
                gvOrderPropertyIndex.Columns.Add(new GridColumn { VisibleIndex = 4, Name = "OrderType", FieldName = "OrderType" });
                // The field name is a nested path, so this column shows the Name of each record's
                // OrderUser; the caption lines below look it up by that path.
                gvOrderPropertyIndex.Columns.Add(new GridColumn { VisibleIndex = 5, Name = "OrderUser", FieldName = "OrderUser.Name" });
                // Captions switch between English and right-to-left text according to the
                // application's RightToLeft flag.
                if (!AppHelper.RightToLeft)
                {
                    gvOrderPropertyIndex.Columns["Code"].Caption = "Code";
                    gvOrderPropertyIndex.Columns["BookNumber"].Caption = "BookNumber";
                    gvOrderPropertyIndex.Columns["Name"].Caption = "Name";
                    gvOrderPropertyIndex.Columns["OrderType"].Caption = "Order Type";
                    gvOrderPropertyIndex.Columns["OrderUser.Name"].Caption = "User";
                }
                else
                {
                    gvOrderPropertyIndex.Columns["Code"].Caption = "كود";
                    gvOrderPropertyIndex.Columns["BookNumber"].Caption = "دفتر";
                    gvOrderPropertyIndex.Columns["Name"].Caption = "الاسم";
                    gvOrderPropertyIndex.Columns["OrderUser.Name"].Caption = "المستخدم";
                    gvOrderPropertyIndex.Columns["OrderType"].Caption = "نوع";
                }
                // A read-only view means records change only through the add and edit forms.
                gvOrderPropertyIndex.OptionsBehavior.Editable = false;
            }
        }

        private void gvOrderPropertyIndex_KeyDown(object sender, KeyEventArgs e)
        {

        }

    }
}
