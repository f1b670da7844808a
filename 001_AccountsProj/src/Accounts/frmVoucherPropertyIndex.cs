/*
 * Lists voucher property records in a grid, filtered by the text in the toolbar's tbSearch box,
 * and lets the user add, edit, delete, refresh or customize them from toolbar buttons. On load the
 * columns are built, the saved layout is restored, the list is fetched, and default vouchers are
 * created when fewer than three rows came back. Each add, edit or delete is followed by
 * refreshGrid, which fetches _list again and rebinds it. The grid layout is saved when the form
 * closes, under the form's Name.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.XtraGrid;
using Data;
using Data.VO.Accounts;
using DevExpress.XtraGrid.Columns;
using FDM;
using WinControls;
using Data.CommonMethods;
using FDM.Accounts;

#endregion

namespace AccountsProj.Accounts
{
    public partial class frmVoucherPropertyIndex : AppFormBase
    {
        /// <summary>
        /// Rows currently bound to the grid; replaced on every refreshGrid call.
        /// </summary>
        private IList<VoucherPropertiesVO> _list = new List<VoucherPropertiesVO>();
        private VoucherPropertiesFDM _fdm = new VoucherPropertiesFDM();
        /// <summary>
        /// Reused search criteria; only Code is set here, from the toolbar search box.
        /// </summary>
        private VoucherPropertiesFDM.Search _search = new VoucherPropertiesFDM.Search();
        private string msg = "";

        public frmVoucherPropertyIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: columns must exist before the saved layout is restored, and _list must be
        /// filled before createDefualtVouchers checks its count.
        /// </summary>
        private void frmVoucherPropertyIndex_Load(object sender, EventArgs e)
        {
            try
            {
                tsVoucherPropertyIndex.AddCustomization();
                createGrid();
                refreshGrid();
                createDefualtVouchers();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void createGrid()
        {
            // Running visible index, so the columns appear as Code, Name and kind description at
            // indexes 1, 2 and 3.
            byte i = 1;
            var colCode = new GridColumn
            {
                VisibleIndex = i++,
                Name = "Code",
                FieldName = "Code",
                Caption = HelperName.Code
            };
            gvVoucherPropertyIndex.Columns.Add(colCode);

            var colName = new GridColumn
            {
                VisibleIndex = i++,
                Name = "Name",
                FieldName = "Name",
                Caption = HelperName.Name
            };
            gvVoucherPropertyIndex.Columns.Add(colName);


            var colType = new GridColumn
            {
                VisibleIndex = i++,
                Name = "VoucherKindDescription",
                FieldName = "VoucherKindDescription",
                Caption = HelperName.InvoiceKind
            };
            gvVoucherPropertyIndex.Columns.Add(colType);

            GridHelper.ReportSetting(gvVoucherPropertyIndex, true, false);
            // Restored after the columns are added so the stored layout can apply to them.
            AppHelper.RestoreLayoutFromXml(gvVoucherPropertyIndex, base.Name);
        }

        private void createDefualtVouchers()
        {
            // The count is of the filtered list from refreshGrid, so a non-empty search text can
            // make it smaller than the full set of records.
            if (_list.Count < 3)
            {
                _fdm.CreateDefualtVouchers();
            }
        }

        private void tsVoucherPropertyIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    this.ShowFormDialog<frmVoucherPropertyItem>();
                    refreshGrid();
                    break;
                case "btnEdit":
                    itemEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // An empty grid has no focused row to cast, so this case is reported as an
                        // error instead.
                        if (gvVoucherPropertyIndex.RowCount == 0)
                        {
                            throw new Exception("There is no data in the grid");
                        }

                        var Id = ((VoucherPropertiesVO)gvVoucherPropertyIndex.GetRow(gvVoucherPropertyIndex.FocusedRowHandle)).Id;
                        // The record is fetched again by Id rather than passing the grid row
                        // object, and the message returned by Delete is shown as is.
                        var vo = _fdm.GetById(Id);
                        msg = _fdm.Delete(vo);
                        AppHelper.ShowMessage(this, msg);
                        refreshGrid();
                    }
                    catch (Exception ee)
                    {
                        AppHelper.ShowException(this, ee);
                    }

                    break;
                case "btnPrint":
                    // Hands the rows now loaded, as filtered by the search text, to currentObj.
                    currentObj = _list;
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvVoucherPropertyIndex, base.Name);
                    break;
            }
        }

        /// <summary>
        /// Shows an error message when the grid is empty. Called from the toolbar switch and from
        /// the double-click handler.
        /// </summary>
        private void itemEdit()
        {
            try
            {
                if (gvVoucherPropertyIndex.RowCount == 0)
                {
                    throw new Exception("There is no data in the grid");
                }

                // Same focused-row lookup as delete; the Id is passed to the item dialog, and the
                // grid is fetched again after the dialog closes.
                var Id = ((VoucherPropertiesVO)gvVoucherPropertyIndex.GetRow(gvVoucherPropertyIndex.FocusedRowHandle)).Id;
                this.ShowFormDialog<frmVoucherPropertyItem>(Id, false);
                refreshGrid();
            }
            catch (Exception ee)
            {
                AppHelper.ShowException(this, ee);
            }
        }

        private void refreshGrid()
        {
            // An empty search box gives an empty Code, which is passed to GetBy like any other
            // value.
            _search.Code = tsVoucherPropertyIndex.Items["tbSearch"].Text;
            _list = _fdm.GetBy(_search);
            gcVoucherPropertyIndex.DataSource = _list;
            // Shows the fetched row count, for example "Item Total = 5" for five rows.
            ssVoucherPropertyIndex.Text = "Item Total = " + _list.Count.ToString();
        }

        private void gvVoucherPropertyIndex_DoubleClick(object sender, EventArgs e)
        {
            itemEdit();
        }

        private void frmVoucherPropertyIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pairs with RestoreLayoutFromXml in createGrid, using the same form Name as key.
            AppHelper.SaveLayoutToXml(gvVoucherPropertyIndex, base.Name);
        }
    }
}
