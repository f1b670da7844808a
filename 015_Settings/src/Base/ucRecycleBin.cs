/*
 * Shows deleted transactions in a grid where the user ticks rows to restore or delete for good.
 * The host calls refreshGrid with a search, which loads a TransactionVO list through _fdm and
 * binds it. The Load handler only builds the columns, so refreshGrid must run before any rows
 * appear. The restore and delete methods read the ticked rows, dispatch on each row's ItemType to
 * the matching _fdm call, and return the text of the last call made.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

using Data.VO.Maintenance;
using Data.VO.Settings;
using Data.VO.Store;

namespace Settings.Base
{
    public partial class ucRecycleBin : UserControl
    {
        /// <summary>
        /// Bound directly as the grid's DataSource, so ticking a row changes IsSelected on these
        /// same objects.
        /// </summary>
        private IList<TransactionVO> _list = new List<TransactionVO>();
        private FDM.Settings.SettingsFDM _fdm = new FDM.Settings.SettingsFDM();
        /// <summary>
        /// Kept so restoreSelectedRows can run the last search again.
        /// </summary>
        private FDM.Settings.SettingsFDM.Search _search = new FDM.Settings.SettingsFDM.Search();
        /// <summary>
        /// Holds the result of the most recent _fdm call. It is not reset per call, so if nothing
        /// is ticked, the previous call's message is returned again.
        /// </summary>
        private string msg = "";

        #region Constructor

        public ucRecycleBin()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Events

        private void ucRecycleBin_Load(object sender, EventArgs e)
        {
            createGrid();
        }

        #endregion

        #region HelperMethods

        /// <summary>
        /// Nine columns get VisibleIndex 1 through 9 in order. Only IsSelected is editable, so the
        /// tick box is the only input. "UserEdited.Name" is a nested property path, so it shows the
        /// editing user's name. MovementType is added but hidden.
        /// </summary>
        private void createGrid()
        {
            byte visibleIndex = 1;
            GridColumn gc = new GridColumn();
            gc.VisibleIndex = visibleIndex++;
            gc.Name = "IsSelected";
            gc.FieldName = "IsSelected";
            gc.Caption = Data.CommonMethods.HelperName.Select;
            gc.OptionsColumn.AllowEdit = true;
            gvRecycleBin.Columns.Add(gc);

            gc = new GridColumn();
            gc.VisibleIndex = visibleIndex++;
            gc.Name = "Code";
            gc.FieldName = "Code";
            gc.Caption = Data.CommonMethods.HelperName.Code;
            gc.OptionsColumn.AllowEdit = false;
            gvRecycleBin.Columns.Add(gc);

            gc = new GridColumn();
            gc.VisibleIndex = visibleIndex++;
            gc.Name = "Number";
            gc.FieldName = "Number";
            gc.Caption = Data.CommonMethods.HelperName.Number;
            gc.OptionsColumn.AllowEdit = false;
            gvRecycleBin.Columns.Add(gc);

            gc = new GridColumn();
            gc.VisibleIndex = visibleIndex++;
            gc.Name = "ItemKind";
            gc.FieldName = "ItemKind";
            gc.Caption = Data.CommonMethods.HelperName.Kind;
            gc.OptionsColumn.AllowEdit = false;
            gvRecycleBin.Columns.Add(gc);

            gc = new GridColumn();
            gc.VisibleIndex = visibleIndex++;
            gc.Name = "MovementType";
            gc.FieldName = "MovementType";
            gc.Caption = Data.CommonMethods.HelperName.MovementType;
            gc.Visible = false;
            gc.OptionsColumn.AllowEdit = false;
            gvRecycleBin.Columns.Add(gc);

            gc = new GridColumn();
            gc.VisibleIndex = visibleIndex++;
            gc.Name = "ItemDate";
            gc.FieldName = "ItemDate";
            gc.Caption = Data.CommonMethods.HelperName.Date;
            gc.OptionsColumn.AllowEdit = false;
            gvRecycleBin.Columns.Add(gc);

            gc = new GridColumn();
            gc.VisibleIndex = visibleIndex++;
            gc.Name = "LocalTotal";
            gc.FieldName = "LocalTotal";
            gc.Caption = Data.CommonMethods.HelperName.Total;
            gc.OptionsColumn.AllowEdit = false;
            gvRecycleBin.Columns.Add(gc);

            gc = new GridColumn();
            gc.VisibleIndex = visibleIndex++;
            gc.Name = "DeletedReason";
            gc.FieldName = "DeletedReason";
            gc.Caption = Data.CommonMethods.HelperName.DeletedReason;
            gc.OptionsColumn.AllowEdit = false;
            gvRecycleBin.Columns.Add(gc);

            gc = new GridColumn();
            gc.VisibleIndex = visibleIndex++;
            gc.Name = "UserEdited.Name";
            gc.FieldName = "UserEdited.Name";
            gc.Caption = Data.CommonMethods.HelperName.Name;
            gc.OptionsColumn.AllowEdit = false;
            gvRecycleBin.Columns.Add(gc);
        }

        /// <summary>
        /// Replaces the bound list with the result of GetBy, so any ticks on the old rows are lost.
        /// </summary>
        public void refreshGrid(FDM.Settings.SettingsFDM.Search search)
        {
            _search = search;
            _list = _fdm.GetBy(search);
            gcRecycleBin.DataSource = _list;
        }

        /// <summary>
        /// Works on the bound objects, not on cells. RefreshData is needed so the grid redraws the
        /// changed tick boxes. Only rows the view currently has (RowCount) are ticked.
        /// </summary>
        public void selectAllRows()
        {
            for (int i = 0; i < gvRecycleBin.RowCount; i++)
            {
                var item = (TransactionVO)gvRecycleBin.GetRow(i);
                item.IsSelected = true;
            }
            gvRecycleBin.RefreshData();
        }
      
        /// <summary>
        /// CloseEditor commits a tick box that is still in edit mode. Without it, the last clicked
        /// row could still read its old IsSelected value. The Invoke path runs it on the UI thread
        /// when called from another thread.
        /// </summary>
        private IList<TransactionVO> getSelectedItems()
        {
            IList<TransactionVO> list = new List<TransactionVO>();
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(() => gvRecycleBin.CloseEditor()));
            else
                gvRecycleBin.CloseEditor();

            gvRecycleBin.CloseEditor();

            for (int i = 0; i < gvRecycleBin.RowCount; i++)
            {
                if (((TransactionVO)gvRecycleBin.GetRow(i)).IsSelected)
                {
                    list.Add((TransactionVO)gvRecycleBin.GetRow(i));
                }
            }

            return list;
        }

        /// <summary>
        /// A single InvoiceVO is passed by ref to every invoice restore, so it carries whatever the
        /// previous invoice call left in it. Items whose ItemType matches no case are skipped.
        /// </summary>
        public string restoreSelectedRows()
        {
            var invoice = new InvoiceVO();

            foreach (var item in getSelectedItems())
            {
                switch (item.ItemType)
                {
                    case TransactionVO.ItemTypes.Voucher:
                        msg = _fdm.VoucherPostById(item.Id);
                        break;

                    case TransactionVO.ItemTypes.Invoice:
                        msg = _fdm.InvoicePost(item.Id, ref invoice, isRestore:true);
                        break;

                    case TransactionVO.ItemTypes.Order:
                        msg = _fdm.OrderPost(item.Id);
                        break;

                    case TransactionVO.ItemTypes.Maintenance:
                        msg = _fdm.MaintenancePost(item.Id);
                        break;
                }
            }
            // The grid is re-queried with the stored search, so restored rows drop out of the
            // list.
            refreshGrid(_search);
            return msg;
        }

        /// <summary>
        /// Each invoice is loaded in full and confirmed on its own. A declined invoice is skipped
        /// and leaves msg as it was. The grid is not re-queried here, so deleted rows stay listed
        /// until refreshGrid is called.
        /// </summary>
        public string deleteSelectedRows()
        {
            foreach (var item in getSelectedItems())
            {
                switch (item.ItemType)
                {
                    case TransactionVO.ItemTypes.Voucher:
                        msg = _fdm.VoucherDeleteById(item.Id);
                        break;

                    case TransactionVO.ItemTypes.Invoice:
                        var invoiceVO = _fdm.GetInvoiceById(item.Id, null, null);
                        if (AppServer.AppCode.AppHelper.ConfirmBeforeDeleted_InvoiceVouchers(invoiceVO) == DialogResult.Yes)
                        {
                            msg = _fdm.InvoiceDelete(invoiceVO);
                        }
                        break;

                    case TransactionVO.ItemTypes.Order:
                        msg = _fdm.OrderDelete(item.Id);
                        break;

                    case TransactionVO.ItemTypes.Maintenance:
                        msg = _fdm.MaintenanceDelete(item.Id);
                        break;
                }
            }
            return msg;
        }
        #endregion
        
       
    }
}
