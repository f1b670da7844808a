/*
 * Builds a request-tracking report as a pivot grid. Filter values are kept in one OrderFDM.Search
 * object: code, dates and request type are copied from the panel on every refresh, while request,
 * order, branch and item filters are set only by their selection dialogs and stay until picked
 * again. On load the panel is laid out, every pivot field is created and the saved layout
 * restored, and then defaults are set and the first refresh runs. Each refresh shows either the
 * order columns or the stock-transfer columns, depending on the request type, before it fetches
 * and binds the tracking rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.XtraGrid;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPivotGrid;

using Data.VO.Store;
using Data;

using FDM.Store;

using DevExpress.XtraBars;

namespace AccountsProj.Orders.Reports
{
    public partial class frmRequestTracking : AppFormBase
    {
        #region Fields

        /// <summary>
        /// Data-access object whose GetRequestTracking supplies every row the grid shows.
        /// </summary>
        OrderFDM _fdm = new OrderFDM();
        /// <summary>
        /// Filter state shared by refreshGrid and the selection handlers; it lives as long as the
        /// form, so picked ids carry over between refreshes.
        /// </summary>
        OrderFDM.Search _search = new OrderFDM.Search();

        /// <summary>
        /// Last list bound to the pivot grid, kept so the print button can hand the same rows on.
        /// </summary>
        IList<Data.VO.Store.StockTransfer.RequestTrackingVO> _requestTrackings;

        #endregion

        #region Constructor

        public frmRequestTracking()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs the setup steps in order and reports any exception through AppHelper.ShowException
        /// instead of letting the load fail.
        /// </summary>
        private void frmRequestTracking_Load(object sender, EventArgs e)
        {
            try
            {
                layOutControls();
                // createGrid must run before beginEdit, because the refresh inside beginEdit calls
                // showFields, which looks up pivot fields by name.
                createGrid();
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the filter defaults and loads the first data set.
        /// </summary>
        private void beginEdit()
        {
            // Only the From date gets a default here, a window starting seven days back; dtToDate
            // keeps its current value.
            this.dtFrom.DateTime = DateTime.Now.AddDays(-7);

            //bind enums
            cbRequestType.DataSourceEnum(typeof(OrderPropertiesVO.RequestTypes));
            // Choosing Original also means the first showFields call displays the order columns
            // and hides the transfer columns.
            cbRequestType.EditValue = OrderPropertiesVO.RequestTypes.Original;

            refreshGrid();
        }

        private void layOutControls()
        {
            // Fits the filter controls into the navigation group container, using the form height
            // minus the toolstrip height.
            AppServer.AppCode.ExtensionMethods.AlignControlsInNavGroup(ref navBarGroupControlContainer1, base.Height, tsRequestTrackingReport.Height, 0);
        }

        /// <summary>
        /// Each field starts in the row area, and its field name is a dotted property path into the
        /// tracking row, such as RequestItemSource.Item.Code. showFields later looks fields up by
        /// these same strings, so a renamed path here must be renamed there too.
        /// </summary>
        private PivotGridField newField(string fieldName, string caption)
        {
            PivotGridField field = new PivotGridField(fieldName, PivotArea.RowArea);
            field.Caption = caption;
            return field;
        }

        private void createGrid()
        {
            #region All Fields

            // Reused for each field that needs formatting or colours set before it is added.
            PivotGridField field;

            //request
            pivotGridControl1.Fields.Add(newField("RequestItemSource.OrderParent.Code", Data.CommonMethods.HelperName.Code));
            pivotGridControl1.Fields.Add(newField("RequestItemSource.OrderParent.OrderDate", Data.CommonMethods.HelperName.RequestDate));
            pivotGridControl1.Fields.Add(newField("RequestItemSource.OrderParent.Kind", Data.CommonMethods.HelperName.Kind));
            pivotGridControl1.Fields.Add(newField("RequestItemSource.OrderParent.Status", Data.CommonMethods.HelperName.Status));

            // Numeric fields get the hide-zero, show-negative value format, so zero amounts show
            // as blank cells.
            field = newField("RequestItemSource.OrderParent.OrderTotalNet", Data.CommonMethods.HelperName.TotalNetLabel);
            AppServer.AppCode.ExtensionMethods.AddValueFormat_HideZeroShowNegative(field);
            pivotGridControl1.Fields.Add(field);

            field = newField("RequestItemSource.Quantity", Data.CommonMethods.HelperName.Quantity);
            AppServer.AppCode.ExtensionMethods.AddValueFormat_HideZeroShowNegative(field);
            pivotGridControl1.Fields.Add(field);

            pivotGridControl1.Fields.Add(newField("RequestItemSource.Item.Code", Data.CommonMethods.HelperName.ItemCode));
            pivotGridControl1.Fields.Add(newField("RequestItemSource.Item.Name", Data.CommonMethods.HelperName.ItemName));

            field = newField("RequestItemSource.ItemPrice", Data.CommonMethods.HelperName.RequestItemPrice);
            AppServer.AppCode.ExtensionMethods.AddValueFormat_HideZeroShowNegative(field);
            pivotGridControl1.Fields.Add(field);

            field = newField("RequestItemSource.Total", Data.CommonMethods.HelperName.Total);
            AppServer.AppCode.ExtensionMethods.AddValueFormat_HideZeroShowNegative(field);
            pivotGridControl1.Fields.Add(field);

            pivotGridControl1.Fields.Add(newField("RequestItemSource.Unit.Name", Data.CommonMethods.HelperName.Client));
            pivotGridControl1.Fields.Add(newField("RequestItemSource.Store.Name", Data.CommonMethods.HelperName.Store));
            pivotGridControl1.Fields.Add(newField("RequestItemSource.ItemColor.Name", Data.CommonMethods.HelperName.ItemColorName));
            pivotGridControl1.Fields.Add(newField("RequestItemSource.ItemSize.Name", Data.CommonMethods.HelperName.ItemSizeName));
            pivotGridControl1.Fields.Add(newField("RequestItemSource.CostCenter.Name", Data.CommonMethods.HelperName.CostCenter));
            pivotGridControl1.Fields.Add(newField("RequestItemSource.Tax.Name", Data.CommonMethods.HelperName.Tax));
            pivotGridControl1.Fields.Add(newField("RequestItemSource.Note", Data.CommonMethods.HelperName.Note));

            pivotGridControl1.Fields.Add(newField("RequestItemSource.OrderParent.ClientName", Data.CommonMethods.HelperName.Client));
            pivotGridControl1.Fields.Add(newField("RequestItemSource.OrderParent.Branch.Name", Data.CommonMethods.HelperName.Branch));


            //order
            field = newField("OrderItem.OrderParent.Code",
                string.Concat(Data.CommonMethods.HelperName.Order, " ", Data.CommonMethods.HelperName.Code));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            pivotGridControl1.Fields.Add(field);

            field = newField("OrderItem.OrderParent.OrderDate",
                string.Concat(Data.CommonMethods.HelperName.Order, " ", Data.CommonMethods.HelperName.Date));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            AppServer.AppCode.ExtensionMethods.AddDateFormat(field);
            pivotGridControl1.Fields.Add(field);

            field = newField("OrderItem.Quantity",
                string.Concat(Data.CommonMethods.HelperName.Order, " ", Data.CommonMethods.HelperName.Quantity));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            AppServer.AppCode.ExtensionMethods.AddValueFormat_HideZeroShowNegative(field);
            pivotGridControl1.Fields.Add(field);

            field = newField("OrderItem.QuantityDelivered",
                string.Concat(Data.CommonMethods.HelperName.Order, " ", Data.CommonMethods.HelperName.QuantityDelivered));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            AppServer.AppCode.ExtensionMethods.AddValueFormat_HideZeroShowNegative(field);
            pivotGridControl1.Fields.Add(field);

            field = newField("OrderItem.QuantityLeft",
                string.Concat(Data.CommonMethods.HelperName.Order, " ", Data.CommonMethods.HelperName.QuantityLeft));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            AppServer.AppCode.ExtensionMethods.AddValueFormat_HideZeroShowNegative(field);
            pivotGridControl1.Fields.Add(field);

            field = newField("OrderItem.OrderParent.SpecialNumber",
                string.Concat(Data.CommonMethods.HelperName.Order, " ", Data.CommonMethods.HelperName.SpecialNumber));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            pivotGridControl1.Fields.Add(field);

            field = newField("OrderItem.OrderParent.Status",
                string.Concat(Data.CommonMethods.HelperName.Order, " ", Data.CommonMethods.HelperName.Status));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            pivotGridControl1.Fields.Add(field);

            field = newField("OrderItem.OrderParent.OrderTotalNet",
                string.Concat(Data.CommonMethods.HelperName.Order, " ", Data.CommonMethods.HelperName.TotalNetCaption));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            // The order net total also gets a LightGreen cell colour so the money column stands
            // out within its group.
            field.Appearance.Cell.BackColor = Color.LightGreen;
            AppServer.AppCode.ExtensionMethods.AddValueFormat_HideZeroShowNegative(field);
            pivotGridControl1.Fields.Add(field);


            //transfer
            field = newField("StockTransferItem.StockTransfer.Code",
                string.Concat(Data.CommonMethods.HelperName.Transfer, "/ ", Data.CommonMethods.HelperName.Code));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            pivotGridControl1.Fields.Add(field);

            field = newField("StockTransferItem.StockTransfer.TransferDate",
                string.Concat(Data.CommonMethods.HelperName.Transfer, "/ ", Data.CommonMethods.HelperName.Date));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            AppServer.AppCode.ExtensionMethods.AddDateFormat(field);
            pivotGridControl1.Fields.Add(field);

            field = newField("StockTransferItem.Quantity",
                string.Concat(Data.CommonMethods.HelperName.Transfer, "/ ", Data.CommonMethods.HelperName.Quantity));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            AppServer.AppCode.ExtensionMethods.AddValueFormat_HideZeroShowNegative(field);
            pivotGridControl1.Fields.Add(field);

            field = newField("StockTransferItem.StockTransfer.SpecialNumber",
                string.Concat(Data.CommonMethods.HelperName.Transfer, "/ ", Data.CommonMethods.HelperName.SpecialNumber));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            pivotGridControl1.Fields.Add(field);

            field = newField("StockTransferItem.StockTransfer.Total",
                string.Concat(Data.CommonMethods.HelperName.Transfer, "/ ", Data.CommonMethods.HelperName.TotalNetCaption));
            field.Appearance.Header.BackColor = Color.YellowGreen;
            field.Appearance.Cell.BackColor = Color.LightGreen;
            AppServer.AppCode.ExtensionMethods.AddValueFormat_HideZeroShowNegative(field);
            pivotGridControl1.Fields.Add(field);


            #endregion

            // The shared appearance is applied first and the saved layout is restored after it,
            // keyed by the form's Name, so a user's saved arrangement replaces the default
            // placement set above.
            GridHelper.SetPivotGridControlAppearance(ref pivotGridControl1);
            AppHelper.RestorePivotGridControlLayoutFromXml(pivotGridControl1, Name);

            // Aligns the pivot grid against the navigation container now that the grid has its
            // fields.
            AppServer.AppCode.ExtensionMethods.AlignControlsInNavGroup(ref pivotGridControl1, ref navBarGroupControlContainer1, base.Height, tsRequestTrackingReport.Height, 0);
        }

        /// <summary>
        /// Saves the pivot layout under the same form Name used by the restore in createGrid, so
        /// field arrangement and visibility carry over to the next opening.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            AppHelper.SavePivotGridControlLayoutToXml(pivotGridControl1, Name);

            base.OnFormClosing(e);
        }

        /// <summary>
        /// Keeps the order and transfer column groups mutually exclusive. Original shows the eight
        /// order fields and hides the five transfer fields; every other RequestTypes value does the
        /// reverse.
        /// </summary>
        private void showFields()
        {
            if (_search.RequestType == OrderPropertiesVO.RequestTypes.Original)
            {
                pivotGridControl1.Fields["OrderItem.OrderParent.Code"].Visible = true;
                pivotGridControl1.Fields["OrderItem.OrderParent.OrderDate"].Visible = true;
                pivotGridControl1.Fields["OrderItem.Quantity"].Visible = true;
                pivotGridControl1.Fields["OrderItem.QuantityDelivered"].Visible = true;
                pivotGridControl1.Fields["OrderItem.QuantityLeft"].Visible = true;
                pivotGridControl1.Fields["OrderItem.OrderParent.SpecialNumber"].Visible = true;
                pivotGridControl1.Fields["OrderItem.OrderParent.Status"].Visible = true;
                pivotGridControl1.Fields["OrderItem.OrderParent.OrderTotalNet"].Visible = true;


                pivotGridControl1.Fields["StockTransferItem.StockTransfer.Code"].Visible = false;
                pivotGridControl1.Fields["StockTransferItem.StockTransfer.TransferDate"].Visible = false;
                pivotGridControl1.Fields["StockTransferItem.Quantity"].Visible = false;
                pivotGridControl1.Fields["StockTransferItem.StockTransfer.SpecialNumber"].Visible = false;
                pivotGridControl1.Fields["StockTransferItem.StockTransfer.Total"].Visible = false;
            }
            else
            {
                pivotGridControl1.Fields["OrderItem.OrderParent.Code"].Visible = false;
                pivotGridControl1.Fields["OrderItem.OrderParent.OrderDate"].Visible = false;
                pivotGridControl1.Fields["OrderItem.Quantity"].Visible = false;
                pivotGridControl1.Fields["OrderItem.QuantityDelivered"].Visible = false;
                pivotGridControl1.Fields["OrderItem.QuantityLeft"].Visible = false;
                pivotGridControl1.Fields["OrderItem.OrderParent.SpecialNumber"].Visible = false;
                pivotGridControl1.Fields["OrderItem.OrderParent.Status"].Visible = false;
                pivotGridControl1.Fields["OrderItem.OrderParent.OrderTotalNet"].Visible = false;


                pivotGridControl1.Fields["StockTransferItem.StockTransfer.Code"].Visible = true;
                pivotGridControl1.Fields["StockTransferItem.StockTransfer.TransferDate"].Visible = true;
                pivotGridControl1.Fields["StockTransferItem.Quantity"].Visible = true;
                pivotGridControl1.Fields["StockTransferItem.StockTransfer.SpecialNumber"].Visible = true;
                pivotGridControl1.Fields["StockTransferItem.StockTransfer.Total"].Visible = true;
            }
        }

        #endregion

        #region Grid Events

        private void PivotGridControl1_CustomAppearance(object sender, PivotCustomAppearanceEventArgs e)
        {
        }

        #endregion

        #region Toolstrip Events

        /// <summary>
        /// Dispatches on the clicked item's Name; a name not listed falls through and nothing
        /// happens.
        /// </summary>
        private void tsRequestTrackingReport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string itemName = e.ClickedItem.Name;

            switch (itemName)
            {
                case "btnExit":
                    this.Close();
                    break;

                case "btnPrint":
                    // Passes the last loaded tracking list to other code through the static
                    // AppFormBase.currentObj.
                    AppFormBase.currentObj = _requestTrackings;
                    break;

                case "btnPrintDefault":
                    // Prints the pivot grid as it is currently shown.
                    AppHelper.ShowPivotGridPrintDefault(pivotGridControl1);
                    break;

                case "btnRefresh":
                    refreshGrid();
                    break;

                case "btnShowCustomization":
                    // Opens the field customization window for the grid, passing the form Name.
                    AppHelper.ShowCustomizationPivotGridControl(pivotGridControl1, base.Name);
                    break;
            };
        }

        #endregion

        #region Selection Events

        /// <summary>
        /// Copies the panel values into _search, updates column visibility for the chosen type,
        /// then fetches and binds. Any exception is shown to the user, and the grid keeps whatever
        /// it last displayed.
        /// </summary>
        private void refreshGrid()
        {
            try
            {
                // Code and the dates are read from the panel on every refresh; request, order,
                // branch and item filters are not touched here and keep their last picked values.
                _search.Code = tbCode.Text;
                _search.From = dtFrom.DateTime;
                _search.To = dtToDate.DateTime;
                // The cast needs the combo to hold a RequestTypes value. That is why beginEdit
                // binds the enum and selects Original before its first refreshGrid.
                _search.RequestType = (OrderPropertiesVO.RequestTypes)cbRequestType.EditValue;

                // Runs before binding, so the new rows show with the right column group.
                showFields();

                // The list is stored as well as bound so btnPrint can pass on exactly what is
                // displayed.
                _requestTrackings = _fdm.GetRequestTracking(_search);
                pivotGridControl1.DataSource = _requestTrackings;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Opens the order picker for request-kind orders and reads the result from the shared
        /// AppHelper.Orders list.
        /// </summary>
        private void stbRequestId_SelectClick(object sender, EventArgs e)
        {
            frmOrderSelect _orderSelect = new frmOrderSelect();

            _orderSelect.OrderSelectShow(OrderVO.OrderTypes.ItemInvoice, OrderVO.Kinds.Request, OrderPropertiesVO.RequestTypes.Original, null);

            // Only the first selected order is used. An empty or null result leaves the earlier
            // RequestId and text as they were.
            if (AppHelper.Orders != null && AppHelper.Orders.Count != 0)
            {
                _search.RequestId = AppHelper.Orders[0].Id;
                stbRequestId.Text = AppHelper.Orders[0].Name;
            }
        }

        private void stbItemTransferId_SelectClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same flow as the request picker but for data-kind orders, and it fills OrderId instead.
        /// </summary>
        private void stbOrderId_SelectClick(object sender, EventArgs e)
        {
            frmOrderSelect _orderSelect = new frmOrderSelect();

            _orderSelect.OrderSelectShow(OrderVO.OrderTypes.ItemInvoice, OrderVO.Kinds.Data, OrderPropertiesVO.RequestTypes.Original, null);

            if (AppHelper.Orders != null && AppHelper.Orders.Count != 0)
            {
                _search.OrderId = AppHelper.Orders[0].Id;
                stbOrderId.Text = AppHelper.Orders[0].Name;
            }
        }

        /// <summary>
        /// Opens the branch picker modally and reads the choice from AppHelper.Obj once the dialog
        /// closes.
        /// </summary>
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            AppServer.BaseForm.frmServerSelect _frmServerSelect = new AppServer.BaseForm.frmServerSelect(AppServer.BaseForm.frmServerSelect.Kinds.BranchAll);
            _frmServerSelect.ShowDialog();

            // If AppHelper.Obj is not a BranchVO the cast yields null, which clears the branch
            // filter; the null-conditional then sets the text to null rather than throwing.
            _search.Branch = AppHelper.Obj as Data.VO.Commons.BranchVO;
            stbBranch.Text = _search.Branch?.Name;
        }

        /// <summary>
        /// Opens the multi-select item picker and turns the chosen items into an id filter.
        /// </summary>
        private void stbItem_SelectClick(object sender, EventArgs e)
        {
            // Passes the text typed in the box to the picker through AppHelper.Code.
            AppHelper.Code = stbItem.Text;
            AppServer.BaseForm.frmServerSelect selectForm = new AppServer.BaseForm.frmServerSelect(AppServer.BaseForm.frmServerSelect.Kinds.ItemsAll);

            // MultiSelect is a static flag, so it has to be set before ShowDialog for this dialog
            // to allow several picks.
            AppServer.BaseForm.frmServerSelect.MultiSelect = true;
            selectForm.ShowDialog();

            // An empty selection returns early, leaving the earlier ItemIds and the selected-items
            // grid unchanged.
            if (AppHelper.ObjectList.Count == 0)
                return;

            // Each selected object is cast to ItemVO and only its Id is kept; for example, picking
            // two items with ids 5 and 9 makes ItemIds [5, 9].
            _search.ItemIds = AppHelper.ObjectList.Select(o => o as Data.VO.Store.ItemVO).ToList().Select(o => o.Id).ToList();
            // The small grid lists the picked objects themselves so the user can see the active
            // item filter.
            gcSelectedItems.DataSource = AppHelper.ObjectList;
        }

        #endregion
    }
}
