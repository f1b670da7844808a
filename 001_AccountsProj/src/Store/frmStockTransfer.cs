/*
 * Edits one stock transfer record: its header fields and its item lines. StockTransferShow stores
 * the property and, for a non-empty Id, loads the record before the form opens. On load, both
 * store look-ups are filled from the sub stores, then either a new transfer is created or the
 * loaded one is shown. beginEdit copies the record into the controls and binds its line list to
 * the grid. endEdit copies the controls back and updates every line. save runs endEdit, persists
 * and reloads. Navigation results pass through show, which ignores null, so the record field stays
 * set once the form has loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.DAO.Store;
using Data.VO.Store;
using Data.VO.Store.StockTransfer;
using FDM.Store;

namespace AccountsProj.Store
{
    /// <summary>
    /// One stock transfer: the header (code, date, stores from and to, note) and its item lines.
    /// Saving moves the quantities from the source store to the target store (StockTransferBE).
    /// </summary>
    public partial class frmStockTransfer : AppFormBase
    {
        StockTransferFDM _fdm = new StockTransferFDM();
        /// <summary>
        /// The record being edited, null before load only when no Id was given; the grid edits its
        /// TransferItems list in place.
        /// </summary>
        StockTransferVO _stockTransfer;
        /// <summary>
        /// newTransfer replaces this with the property of the record it creates, so the caption and
        /// item prices follow that property.
        /// </summary>
        StockTransferPropertyVO _property;
        /// <summary>
        /// selectedStore resolves look-up Ids against this list, so the stores written into the
        /// record are these instances.
        /// </summary>
        IList<StoreVO> _stores = new List<StoreVO>();

        public frmStockTransfer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the transfer with the given Id, or a new one of the given property when the Id is
        /// empty.
        /// </summary>
        public void StockTransferShow(StockTransferPropertyVO stockTransferProperty, Guid stockTransferId = new Guid(), bool isDialog = false)
        {
            _property = stockTransferProperty;
            // The default new Guid() equals Guid.Empty, so calling without an Id starts a new
            // transfer; the record is fetched before OpenForm so the Load handler finds it.
            if (stockTransferId != Guid.Empty)
                _stockTransfer = _fdm.GetById(stockTransferId);
            OpenForm(this, isDialog);
        }

        private void frmStockTransfer_Load(object sender, EventArgs e)
        {
            try
            {
                // Only stores of kind Store and node type Sub can be chosen as source or target.
                _stores = new StoreDAO().GetStoreBy("", StoreVO.Kinds.Store, StoreVO.NodeTypes.Sub);
                foreach (var lookUp in new[] { lueStoreFrom, lueStoreTo })
                {
                    // With Id as the value member, EditValue holds the store's Guid, which is what
                    // beginEdit writes and selectedStore reads.
                    lookUp.Properties.DisplayMember = "Name";
                    lookUp.Properties.ValueMember = "Id";
                    lookUp.Properties.DataSource = _stores;
                }
                if (_stockTransfer == null)
                    newTransfer();
                else
                    beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        void newTransfer()
        {
            // Any unsaved edits to the current record are dropped, and no confirmation is asked.
            _stockTransfer = _fdm.GetNewStockTransfer(null, _property);
            _property = _stockTransfer.StockTransferProperty;
            beginEdit();
        }

        void beginEdit()
        {
            // A null list becomes empty so that the filter here, the Sum in endEdit and the Add in
            // addItems all work.
            if (_stockTransfer.TransferItems == null)
                _stockTransfer.TransferItems = new List<StockTransferItemVO>();
            // The blank lines the new transfer comes with are left out; lines are added through
            // the item selection.
            _stockTransfer.TransferItems = _stockTransfer.TransferItems.Where(o => o.Item != null).ToList();
            // Falls back to the fixed caption when the property or its Name is null.
            this.Text = _property?.Name ?? "Stock Transfer";
            tbCode.Text = _stockTransfer.Code;
            dtTransferDate.DateTime = _stockTransfer.TransferDate;
            // A record without a store gives a null EditValue, which clears the look-up.
            lueStoreFrom.EditValue = _stockTransfer.StoreFrom?.Id;
            lueStoreTo.EditValue = _stockTransfer.StoreTo?.Id;
            tbNote.Text = _stockTransfer.Note;
            // The grid is bound to the record's own list, so cell edits change the line objects
            // directly.
            gcItems.DataSource = _stockTransfer.TransferItems;
            gvItems.RefreshData();
        }

        StoreVO selectedStore(DevExpress.XtraEditors.LookUpEdit lookUp)
        {
            // A cleared look-up has no Guid value, so the store becomes null rather than throwing.
            if (!(lookUp.EditValue is Guid)) return null;
            Guid id = (Guid)lookUp.EditValue;
            // An Id that is not among the loaded stores also yields null.
            return _stores.FirstOrDefault(o => o.Id == id);
        }

        void endEdit()
        {
            // Commits the cell being edited, so its value is counted in the total below.
            gvItems.CloseEditor();
            _stockTransfer.Code = tbCode.Text;
            _stockTransfer.TransferDate = dtTransferDate.DateTime;
            _stockTransfer.StoreFrom = selectedStore(lueStoreFrom);
            _stockTransfer.StoreTo = selectedStore(lueStoreTo);
            _stockTransfer.Note = tbNote.Text;
            // Stored as text (as the invoice screens do): the transfer list matches Document LIKE.
            _stockTransfer.Document = _stockTransfer.Document ?? "";
            // For example, lines totalling 30 and 20 give 50, and an empty line list gives 0.
            _stockTransfer.Total = _stockTransfer.TransferItems.Sum(o => o.Total);
            foreach (var line in _stockTransfer.TransferItems)
            {
                // Every line takes the header's stores, so changing a store in the header before
                // saving moves all lines with it.
                line.StockTransfer = _stockTransfer;
                line.StoreFrom = _stockTransfer.StoreFrom;
                line.StoreTo = _stockTransfer.StoreTo;
            }
        }

        void save()
        {
            endEdit();
            string msg = _fdm.Persist(_stockTransfer);
            AppHelper.ShowMessage(this, msg);
            // The record is reloaded so the screen shows what was stored; if the reload returns
            // null, the in-memory record stays.
            _stockTransfer = _fdm.GetById(_stockTransfer.Id) ?? _stockTransfer;
            beginEdit();
        }

        /// <summary>
        /// Adds a line for each item picked, in the item's main unit (conversion rate 1) and at
        /// the price the transfer property gives.
        /// </summary>
        void addItems()
        {
            // The static MultiSelect is set only for this dialog and reset afterwards, so other
            // selections stay single.
            frmServerSelect.MultiSelect = true;
            new frmServerSelect(frmServerSelect.Kinds.Item).ShowDialog();
            frmServerSelect.MultiSelect = false;
            // The picked objects come back in AppHelper.ObjectList; null counts as no selection,
            // and non-item entries are dropped.
            var items = (AppHelper.ObjectList ?? new List<object>()).OfType<ItemVO>().ToList();
            if (items.Count == 0) return;
            // The units of all picked items are fetched in one call rather than once per line.
            var units = new ItemUnitDAO().GetUnits(items.Select(o => o.Id).ToList(), false);
            foreach (var item in items)
            {
                var line = new StockTransferItemVO();
                line.Item = item;
                // If an item has no unit with conversion rate 1, the line's Unit is null.
                line.Unit = units.FirstOrDefault(o => o.Item.Id == item.Id && o.ConversionRate == 1)?.Unit;
                line.Quantity = 1;
                line.ItemPrice = _fdm.GetItemPrice(_stockTransfer.StockTransferProperty, item);
                // Numbering continues the list: with 3 lines present, two picked items get
                // sequences 4 and 5.
                line.ItemSequence = _stockTransfer.TransferItems.Count + 1;
                _stockTransfer.TransferItems.Add(line);
            }
            // Rebinding through null makes the grid re-read the same list instance with its new
            // rows.
            gcItems.DataSource = null;
            gcItems.DataSource = _stockTransfer.TransferItems;
            gvItems.RefreshData();
        }

        void show(StockTransferVO stockTransfer)
        {
            // A navigation that finds nothing returns null, which leaves the current transfer on
            // screen.
            if (stockTransfer == null) return;
            _stockTransfer = stockTransfer;
            beginEdit();
        }

        private void tsTransfer_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnSave":
                        save();
                        break;
                    case "btnDelete":
                        // A transfer that was never saved has an empty Id and is not deleted;
                        // after a delete, a fresh transfer takes its place.
                        if (_stockTransfer.Id == Guid.Empty) return;
                        if (AppHelper.ConfirmBeforeDeleted() != DialogResult.Yes) return;
                        AppHelper.ShowMessage(this, _fdm.Delete(_stockTransfer));
                        newTransfer();
                        break;
                    case "btnRefresh":
                        // Reloading drops unsaved edits, and an unsaved transfer has nothing to
                        // reload.
                        if (_stockTransfer.Id != Guid.Empty) show(_fdm.GetById(_stockTransfer.Id));
                        break;
                    case "btnFirst":
                        // Navigation is relative to the record in memory, and unsaved edits are
                        // not kept.
                        show(_fdm.GetFirst(_stockTransfer));
                        break;
                    case "btnPrevious":
                        show(_fdm.GetPrevious(_stockTransfer));
                        break;
                    case "btnNext":
                        show(_fdm.GetNext(_stockTransfer));
                        break;
                    case "btnLast":
                        show(_fdm.GetLast(_stockTransfer));
                        break;
                    case "btnPrint":
                        // Print receives the whole record, header and lines together.
                        AppFormBase.currentObj = _stockTransfer;
                        break;
                    case "btnPrintDefault":
                        AppHelper.ShowPrintDefault(gcItems);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                newTransfer();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnAddItems_Click(object sender, EventArgs e)
        {
            try
            {
                addItems();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
    }
}
