/*
 * Edits one voucher type record. Load fills the kind list and the currency, account and
 * cost-center lookups, then loads the record named by the caller, or a new one, into _entity and
 * copies it to the editors. Save copies the editors back into _entity, persists it through
 * VoucherPropertiesFDM and closes, and Delete removes a saved record the same way. The kind combo
 * holds VoucherVO.VoucherKinds names in Enum.GetValues order, and showEntity and save both convert
 * between that order's index and the enum value, so the three places must use the same array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using FDM.Accounts;

namespace AccountsProj.Accounts
{
    /// <summary>
    /// A voucher type (voucher property): its kind, book, currency, the date and the default cash
    /// and discount accounts its vouchers start with. Opened by frmVoucherPropertyIndex with the id in
    /// currentObj, or for a new voucher type.
    /// </summary>
    public partial class frmVoucherPropertyItem : AppFormBase
    {
        #region Fields

        private readonly VoucherPropertiesFDM _fdm = new VoucherPropertiesFDM();
        /// <summary>
        /// This is null until Load runs. From then on it is the record shown, which save and delete
        /// act on.
        /// </summary>
        private VoucherPropertiesVO _entity;

        #endregion

        #region Constructor

        public frmVoucherPropertyItem()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private void fillLookups()
        {
            // Names are added in Enum.GetValues order, and it is the combo index, not the text,
            // that showEntity and save map back to the enum.
            foreach (object value in Enum.GetValues(typeof(VoucherVO.VoucherKinds)))
            {
                cmbVoucherKind.Properties.Items.Add(value.ToString());
            }
            lkpCurrency.Properties.DataSource = new AccountFDM().GetCurrencies("");
            lkpCurrency.Properties.DisplayMember = "Name";
            lkpCurrency.Properties.ValueMember = "Id";
            // Both account lookups list the same Sub-node accounts, each from its own query.
            lkpAccountOpposite.Properties.DataSource = new AccountFDM().GetBy(AccountVO.NodeTypes.Sub, "");
            lkpAccountOpposite.Properties.DisplayMember = "CodeName";
            lkpAccountOpposite.Properties.ValueMember = "Id";
            lkpAccountDiscount.Properties.DataSource = new AccountFDM().GetBy(AccountVO.NodeTypes.Sub, "");
            lkpAccountDiscount.Properties.DisplayMember = "CodeName";
            lkpAccountDiscount.Properties.ValueMember = "Id";
            lkpCostCenter.Properties.DataSource = new AccountFDM().GetCostCenters("");
            lkpCostCenter.Properties.DisplayMember = "Name";
            lkpCostCenter.Properties.ValueMember = "Id";
        }

        private void beginEdit(Guid id)
        {
            // An empty id, or one that GetById doesn't find, falls through to a new record from
            // GetNew.
            _entity = id == Guid.Empty ? null : _fdm.GetById(id);
            if (_entity == null)
            {
                _entity = _fdm.GetNew();
            }
            showEntity();
        }

        private void showEntity()
        {
            txtCode.Text = _entity.Code;
            txtName.Text = _entity.LocalName;
            txtEnglishName.Text = _entity.EnglishName;
            // A kind missing from the enum gives IndexOf -1, which leaves the combo with no
            // selection.
            cmbVoucherKind.SelectedIndex = Array.IndexOf(Enum.GetValues(typeof(VoucherVO.VoucherKinds)), _entity.VoucherKind);
            txtBookNumber.Text = _entity.BookNumber;
            // A null reference leaves the lookup empty.
            lkpCurrency.EditValue = _entity.Currency?.Id;
            lkpAccountOpposite.EditValue = _entity.AccountOpposite?.Id;
            lkpAccountDiscount.EditValue = _entity.AccountDiscount?.Id;
            lkpCostCenter.EditValue = _entity.CostCenter?.Id;
            chkIsPost.Checked = _entity.IsPost;
            txtNote.Text = _entity.Note;
            dtVoucherDate.DateTime = _entity.VoucherDate;
        }

        private void save()
        {
            _entity.Code = txtCode.Text;
            _entity.LocalName = txtName.Text;
            _entity.EnglishName = txtEnglishName.Text;
            // With no selection, the kind keeps its previous value.
            if (cmbVoucherKind.SelectedIndex >= 0)
            {
                _entity.VoucherKind = (VoucherVO.VoucherKinds)Enum.GetValues(typeof(VoucherVO.VoucherKinds)).GetValue(cmbVoucherKind.SelectedIndex);
            }
            _entity.BookNumber = txtBookNumber.Text;
            // An empty lookup, or a row of another type, sets the reference to null.
            _entity.Currency = lkpCurrency.GetSelectedDataRow() as CurrencyVO;
            _entity.AccountOpposite = lkpAccountOpposite.GetSelectedDataRow() as AccountVO;
            _entity.AccountDiscount = lkpAccountDiscount.GetSelectedDataRow() as AccountVO;
            _entity.CostCenter = lkpCostCenter.GetSelectedDataRow() as CostCenterVO;
            _entity.IsPost = chkIsPost.Checked;
            _entity.Note = txtNote.Text;
            // Only the date part is kept.
            _entity.VoucherDate = dtVoucherDate.DateTime.Date;
            AppHelper.ShowMessage(this, _fdm.Persist(_entity));
            Close();
        }

        private void delete()
        {
            // A record that was never saved (empty Id) is never deleted, and a true result from
            // GetResultDialogResultDelete also returns without deleting.
            if (_entity.Id == Guid.Empty || AppHelper.GetResultDialogResultDelete(_entity.Name))
            {
                return;
            }
            AppHelper.ShowMessage(this, _fdm.Delete(_entity));
            Close();
        }

        #endregion

        #region EventHandlers

        private void frmVoucherPropertyItem_Load(object sender, EventArgs e)
        {
            try
            {
                // The lookups are filled before any record is shown, since showEntity sets combo
                // indexes and lookup values against these lists.
                fillLookups();
                if (_entity == null)
                {
                    // The index passes the record to edit through currentObj (ShowFormDialog) or
                    // AppHelper.Id; both are cleared so that the next add starts a new record.
                    Guid id = currentObj is Guid ? (Guid)currentObj : AppHelper.Id;
                    currentObj = null;
                    AppHelper.Id = Guid.Empty;
                    beginEdit(id);
                }
                else
                {
                    // _entity is already set, so it is shown again without reloading.
                    showEntity();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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
                        delete();
                        break;
                    case "btnRefresh":
                        // This reloads from the store and drops unsaved edits. For a record with
                        // an empty Id it gives a fresh GetNew record.
                        beginEdit(_entity.Id);
                        break;
                    case "btnPrint":
                    case "btnPrintDefault":
                        currentObj = _entity;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion
    }
}
