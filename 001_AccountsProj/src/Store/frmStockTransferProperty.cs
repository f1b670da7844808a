/*
 * Loads one stock transfer property into the edit controls, lets the user change it, and saves,
 * deletes or reloads it from the toolbar. Load fills both store lookups from one shared list of
 * sub stores, then fetches the record or starts a new one and calls beginEdit. endEdit copies the
 * controls back into _property before Persist. The two account pickers write straight into
 * _property, not through endEdit. Every toolbar action works on the single _property instance the
 * form holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.VO.Accounts;
using Data.DAO.Store;
using Data.VO.Store;
using Data.VO.Store.StockTransfer;
using FDM.Store;

namespace AccountsProj.Store
{
    /// <summary>
    /// One stock transfer property (transfer type). frmStockTransferPropertyIndex opens it through
    /// ShowFormDialog: currentObj holds the Id to edit, or nothing for a new property.
    /// </summary>
    public partial class frmStockTransferProperty : AppFormBase
    {
        StockTransferFDM _fdm = new StockTransferFDM();
        StockTransferPropertyVO _property;
        IList<StoreVO> _stores = new List<StoreVO>();

        public frmStockTransferProperty()
        {
            InitializeComponent();
        }

        private void frmStockTransferProperty_Load(object sender, EventArgs e)
        {
            try
            {
                tsProperty.ShowNavigation = false;
                // Only sub-node stores of kind Store are offered, and _stores is kept so that
                // selectedStore can map a chosen Id back to its StoreVO.
                _stores = new StoreDAO().GetStoreBy("", StoreVO.Kinds.Store, StoreVO.NodeTypes.Sub);
                // Both lookups share one data source and show Name while storing Id, so EditValue
                // is a Guid or null.
                foreach (var lookUp in new[] { lueStoreFrom, lueStoreTo })
                {
                    lookUp.Properties.DisplayMember = "Name";
                    lookUp.Properties.ValueMember = "Id";
                    lookUp.Properties.DataSource = _stores;
                }
                // A missing Id, a non-Guid value or Guid.Empty means a new property; if GetBy
                // returns null, a new one is made as well.
                if (currentObj is Guid && (Guid)currentObj != Guid.Empty)
                    _property = _fdm.GetBy((Guid)currentObj);
                if (_property == null)
                    _property = _fdm.GetNew();
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        void beginEdit()
        {
            // The title is set only here, so it shows the name as last loaded, not edits made
            // since.
            this.Text = _property.Name;
            tbCode.Text = _property.Code;
            tbLocalName.Text = _property.LocalName;
            tbEnglishName.Text = _property.EnglishName;
            tbBookNumber.Text = _property.BookNumber;
            // A property without stores leaves the lookups empty (null EditValue).
            lueStoreFrom.EditValue = _property.StoreFrom?.Id;
            lueStoreTo.EditValue = _property.StoreTo?.Id;
            tbNote.Text = _property.Note;
            // IsDefault is stored as an int, and the box is ticked only when it equals
            // Business.IsDefault.Yes.
            chkIsDefault.Checked = _property.IsDefault == (int)Business.IsDefault.Yes;
            chkIsWithVoucher.Checked = _property.IsWithVoucher;
            chkPrintAfterSave.Checked = _property.PrintAfterSave;
            stbAccountDebit.Text = _property.AccountDebit?.Name;
            stbAccountCredit.Text = _property.AccountCredit?.Name;
        }

        private void stbAccountDebit_SelectClick(object sender, EventArgs e)
        {
            // The result is set on _property at once; anything that is not an AccountVO is stored
            // as null by the as cast.
            _property.AccountDebit = stbAccountDebit.ShowEntitySelect(frmServerSelect.Kinds.Account) as AccountVO;
        }

        private void stbAccountCredit_SelectClick(object sender, EventArgs e)
        {
            _property.AccountCredit = stbAccountCredit.ShowEntitySelect(frmServerSelect.Kinds.Account) as AccountVO;
        }

        /// <summary>
        /// Returns null when nothing is chosen (EditValue is not a Guid) or the Id is not in
        /// _stores; otherwise returns the same StoreVO instance from _stores.
        /// </summary>
        StoreVO selectedStore(DevExpress.XtraEditors.LookUpEdit lookUp)
        {
            if (!(lookUp.EditValue is Guid)) return null;
            Guid id = (Guid)lookUp.EditValue;
            return _stores.FirstOrDefault(o => o.Id == id);
        }

        void endEdit()
        {
            _property.Code = tbCode.Text;
            _property.LocalName = tbLocalName.Text;
            _property.EnglishName = tbEnglishName.Text;
            _property.BookNumber = tbBookNumber.Text;
            _property.StoreFrom = selectedStore(lueStoreFrom);
            _property.StoreTo = selectedStore(lueStoreTo);
            _property.Note = tbNote.Text;
            // Written back as 1 or 0.
            _property.IsDefault = chkIsDefault.Checked ? 1 : 0;
            _property.IsWithVoucher = chkIsWithVoucher.Checked;
            _property.PrintAfterSave = chkPrintAfterSave.Checked;
        }

        private void tsProperty_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnSave":
                        // endEdit must run first so Persist receives the values now in the
                        // controls.
                        endEdit();
                        AppHelper.ShowMessage(this, _fdm.Persist(_property));
                        break;
                    case "btnDelete":
                        // A property never saved has an empty Id, so Delete does nothing for it.
                        if (_property.Id == Guid.Empty) return;
                        if (AppHelper.ConfirmBeforeDeleted() != DialogResult.Yes) return;
                        AppHelper.ShowMessage(this, _fdm.Delete(_property));
                        Close();
                        break;
                    case "btnRefresh":
                        // Re-reading replaces _property and discards unsaved edits; a new, unsaved
                        // property is only redrawn from its current values.
                        if (_property.Id != Guid.Empty) _property = _fdm.GetBy(_property.Id);
                        beginEdit();
                        break;
                    case "btnPrint":
                        // This is the same static slot Load reads the Id from; here it carries the
                        // whole property for printing.
                        AppFormBase.currentObj = _property;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
    }
}
