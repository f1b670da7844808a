/*
 * Lists cash-up property records in a read-only grid and runs add, edit, delete, print and refresh
 * from the tool strip. On load the three grid columns are built first, then a search using the
 * text of the strip item "tbSearch" fills _cashUpProperties and binds it to the grid. Add, edit
 * and a successful delete each rerun that search, so the grid and the cached list stay in step.
 * Edit and delete act on the grid's focused row.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FDM.Accounts.Cashup;
using AppServer.AppCode;
using AppServer.BaseForm;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data.VO.Accounts.Cashup;

namespace AccountsProj.PointOfSale
{
    public partial class frmCashUpProperties : AppFormBase
    {

        #region Constructor
        public frmCashUpProperties()
        {
            InitializeComponent();
        }
        #endregion

         /// <summary>
         /// Holds the result of the last search; edit and delete check its Count before acting, and
         /// print passes it to currentObj.
         /// </summary>
         private IList<CashUpPropertyVO> _cashUpProperties = new List<CashUpPropertyVO>();
         private CashUpPropertyFDM _fdm = new CashUpPropertyFDM();
         /// <summary>
         /// Keeps the text returned by the last delete.
         /// </summary>
         string msg = "";

         private void frmCashUpProperties_Load(object sender, EventArgs e)
         {
             // Columns are added before the first search binds data; refreshInvoiceGrid adds
             // columns on every call, so it runs only once, here.
             refreshInvoiceGrid();
             dgSearch();

         }

        #region Methods
        private void dgSearch()
        {

            // The search text is taken as it stands from the strip item named "tbSearch", and the
            // returned list replaces the cached one.
            _cashUpProperties = _fdm.GetCashupPropertiesBy(tsCashUpProperties.Items["tbSearch"].Text);
            gcCashUpProperties.DataSource = _cashUpProperties;
        }

        private void refreshInvoiceGrid()
        {
            GridColumn gColCode = new GridColumn { VisibleIndex = 1, Name = "Code", FieldName = "Code" };
            gvCashUpProperties.Columns.Add(gColCode);

            // "Cashier.Name" binds to the Name of each record's Cashier; the caption lookups below
            // find columns by this field name.
            GridColumn gColInvDate = new GridColumn {VisibleIndex = 2, Name = "Cashier", FieldName = "Cashier.Name" };
            gvCashUpProperties.Columns.Add(gColInvDate);

            GridColumn gColCashierName = new GridColumn { VisibleIndex = 3, Name = "Name", FieldName = "Name"};
            gvCashUpProperties.Columns.Add(gColCashierName);

                // AppHelper.RightToLeft chooses between two caption sets, and each branch sets all
                // three columns.
                if (!AppHelper.RightToLeft)
                {
                    gvCashUpProperties.Columns["Code"].Caption = "Code";
                    gvCashUpProperties.Columns["Cashier.Name"].Caption = "Cashier";
                    gvCashUpProperties.Columns["Name"].Caption = "Invoice Date";

                }
                else
                {
                    gvCashUpProperties.Columns["Code"].Caption = "كود";
                    gvCashUpProperties.Columns["Cashier.Name"].Caption = "دفتر";
                    gvCashUpProperties.Columns["Name"].Caption = "تاريخ الفاتورة";
                }

            // The grid is read-only; records change only through the child form or the delete
            // button.
            gvCashUpProperties.OptionsBehavior.Editable = false;

        }

        #endregion


        private void tsCashUpProperties_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {

                case "btnExit":
                    this.Close();
                    break;

                case "btnAdd":

                    ShowFormChild<frmCashUpProperty>();
                    dgSearch();
                    break;

                case "btnEdit":

                    // With an empty result there is no row to edit, so the click does nothing.
                    if (_cashUpProperties.Count == 0)
                        return;

                    // The focused row is read from the view, so sorting or filtering does not
                    // change which record is edited.
                    CashUpPropertyVO editRow = gvCashUpProperties.GetFocusedRow() as CashUpPropertyVO;
                    if (editRow == null)
                        return;
                    // The Id is stored in AppHelper.Obj and that same value is passed to the child
                    // form.
                    AppHelper.Obj = editRow.Id;

                    ShowFormChild<frmCashUpProperty>(AppHelper.Obj);
                    dgSearch();
                    break;

                case "btnDelete":

                    // Same guard as Edit: with an empty result there is no row to delete.
                    if (_cashUpProperties.Count == 0)
                        return;

                    try
                    {
                        CashUpPropertyVO deleteRow = gvCashUpProperties.GetFocusedRow() as CashUpPropertyVO;
                        if (deleteRow == null)
                            break;
                        // Delete returns the message shown to the user; if either call throws, the
                        // exception is shown and the grid is not reloaded.
                        msg = _fdm.Delete(deleteRow);
                        AppHelper.ShowMessage(this, msg);

                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;

                case "btnPrint":

                    gvCashUpProperties.ShowRibbonPrintPreview();

                    currentObj = _cashUpProperties;
                    break;


                case "btnRefresh":
                    // Reruns the search with whatever text is in "tbSearch" now.
                    dgSearch(); 
                    break;
            }
        }
    }
}
