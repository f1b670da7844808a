/*
 * Edits one journal voucher. VoucherShowDialog loads an existing voucher or builds a new one from
 * a voucher property, fills the lookups, copies the voucher into the controls and then opens the
 * form modally. The entry rows live in _rows, the list the grid is bound to: addRow and removeRow
 * change that list, and refreshRows rebinds it and recomputes the totals. save copies the header
 * and rows back onto _voucher and passes it to Persist, and delete passes it to RemoveToRecycle.
 * The grid's columns are only created in the Load handler, which runs inside ShowDialog after the
 * voucher has been shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;

namespace AccountsProj.Accounts
{
    /// <summary>
    /// The journal (entry) voucher: a header (date, type, note) and balanced rows of account,
    /// debit and credit. Opened through VoucherShowDialog by the menu, the voucher list and the
    /// documents that generate entry vouchers.
    /// </summary>
    public partial class frmEntryVoucher : AppFormBase
    {
        #region Fields

        private readonly VoucherFDM _fdm = new VoucherFDM();
        /// <summary>
        /// Null until VoucherShowDialog succeeds; every toolbar handler assumes it is set.
        /// </summary>
        private VoucherVO _voucher;
        /// <summary>
        /// The single list instance bound to the grid; save copies it into VoucherItems, replacing
        /// the voucher's previous items.
        /// </summary>
        private readonly List<VoucherItemVO> _rows = new List<VoucherItemVO>();

        #endregion

        #region Constructor

        public frmEntryVoucher()
        {
            InitializeComponent();
        }

        #endregion

        #region Show

        /// <summary>
        /// Opens the voucher of the given id, or a new entry voucher on the given (or the default)
        /// entry voucher property, and shows it modally.
        /// </summary>
        public void VoucherShowDialog(Guid voucherId = new Guid(), VoucherPropertiesVO property = null, bool useDefaultProperty = true,
            bool cbVoucherTypeEnabled = true, bool productVoucher = false)
        {
            try
            {
                // An empty Guid, the parameter's default, means a new voucher is created instead
                // of one being loaded.
                if (voucherId != Guid.Empty)
                {
                    _voucher = _fdm.GetVoucherById(voucherId);
                    if (_voucher == null)
                    {
                        AppHelper.ShowMessage(this, "The voucher was not found");
                        return;
                    }
                }
                else
                {
                    // Property fallback order: the one passed in, then the default entry-voucher
                    // property (only when useDefaultProperty is set), then any entry-voucher
                    // property.
                    if (property == null && useDefaultProperty)
                    {
                        property = new VoucherPropertiesDAO().GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher);
                    }
                    if (property == null)
                    {
                        property = new VoucherPropertiesDAO().GetVoucherPropertyBy(VoucherVO.VoucherKinds.EntryVoucher);
                    }
                    if (property == null)
                    {
                        AppHelper.ShowMessage(this, AppHelper.RightToLeft ? "لا يوجد نوع سند" : "There is no voucher type for this voucher");
                        return;
                    }
                    _voucher = _fdm.GetNew(VoucherVO.VoucherKinds.EntryVoucher, property);
                    // A voucher type without a currency of its own books in the local currency.
                    _voucher.Currency = _voucher.Currency ?? new CurrencyDAO().GetCurrencyBy(CurrencyVO.Types.Local);
                }
                fillLookups();
                // The type can be changed only on a new voucher, which matches save assigning the
                // property only while Id is empty.
                lkpVoucherProperty.Enabled = cbVoucherTypeEnabled && voucherId == Guid.Empty;
                showVoucher();
                // Blocks until the form closes; the early returns above mean the form is never
                // shown.
                ShowDialog();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        #endregion

        #region Functions

        private void fillLookups()
        {
            AccountFDM accountFDM = new AccountFDM();
            // Only Sub accounts can be picked.
            setLookup(lkpAccount, accountFDM.GetBy(AccountVO.NodeTypes.Sub, ""), "CodeName");
            setLookup(lkpCostCenter, accountFDM.GetCostCenters(""), "Name");
            // Customers and suppliers are merged into one list so a row can reference either kind.
            setLookup(lkpCustomerSupplier, accountFDM.GetCustomerSuppliersBy("", CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.Sub, Guid.Empty)
                .Concat(accountFDM.GetCustomerSuppliersBy("", CustomerSupplierVO.Kinds.Supplier, CustomerSupplierVO.NodeTypes.Sub, Guid.Empty)).ToList(), "Name");
            setLookup(lkpVoucherProperty, new VoucherPropertiesDAO().GetBy("").Where(o => o.VoucherKind == VoucherVO.VoucherKinds.EntryVoucher).ToList(), "Name");
        }

        /// <summary>
        /// ValueMember is always "Id", so each data source's items need an Id property; showVoucher
        /// sets EditValue to a property Id on that basis.
        /// </summary>
        private static void setLookup(DevExpress.XtraEditors.LookUpEdit lookUp, object dataSource, string displayMember)
        {
            lookUp.Properties.DataSource = dataSource;
            lookUp.Properties.DisplayMember = displayMember;
            lookUp.Properties.ValueMember = "Id";
        }

        private void showVoucher()
        {
            Text = _voucher.VoucherKindDescription;
            txtCode.Text = _voucher.Code.ToString();
            dtVoucherDate.DateTime = _voucher.VoucherDate;
            txtNote.Text = _voucher.Note;
            lkpVoucherProperty.EditValue = _voucher.VoucherProperty?.Id;
            _rows.Clear();
            // Rows whose debit plus credit is zero are hidden, and because save replaces
            // VoucherItems with _rows, they are not kept once the voucher is saved again.
            _rows.AddRange(_voucher.VoucherItems.Where(o => o.InputCredit + o.InputDebit > 0));
            refreshRows();
        }

        private void refreshRows()
        {
            // Clearing DataSource first makes the grid rebind the same List instance, which raises
            // no change notifications of its own.
            gcVoucherItems.DataSource = null;
            gcVoucherItems.DataSource = _rows;
            gvVoucherItems.RefreshData();
            // Both totals are summed over all rows in N2 format; rows with debits 100 and 50.5
            // show "Debit = 150.50".
            lblTotal.Text = (AppHelper.RightToLeft ? "مدين = " : "Debit = ") + _rows.Sum(o => o.InputDebit).ToString("N2")
                + (AppHelper.RightToLeft ? "   دائن = " : "   Credit = ") + _rows.Sum(o => o.InputCredit).ToString("N2");
        }

        private void addRow()
        {
            decimal debit;
            decimal credit;
            // A failed parse leaves 0, so an empty or invalid box adds a zero amount rather than
            // throwing.
            decimal.TryParse(txtDebit.Text, out debit);
            decimal.TryParse(txtCredit.Text, out credit);
            // The main amounts are set equal to the input amounts, and ItemOrder follows the
            // current row count, so with two rows present the new row gets 3.
            VoucherItemVO item = new VoucherItemVO
            {
                Account = lkpAccount.GetSelectedDataRow() as AccountVO,
                InputDebit = debit,
                MainDebit = debit,
                InputCredit = credit,
                MainCredit = credit,
                Note = txtRowNote.Text,
                CostCenter = lkpCostCenter.GetSelectedDataRow() as CostCenterVO,
                CustomerSupplier = lkpCustomerSupplier.GetSelectedDataRow() as CustomerSupplierVO,
                ItemOrder = _rows.Count + 1
            };
            _rows.Add(item);
            txtDebit.Text = "";
            txtCredit.Text = "";
            txtRowNote.Text = "";
            refreshRows();
        }

        private void removeRow()
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (gvVoucherItems.FocusedRowHandle < 0)
            {
                return;
            }
            // Removal is by reference; the grid returns the same object that is held in _rows
            // because it is bound to that list.
            _rows.Remove((VoucherItemVO)gvVoucherItems.GetRow(gvVoucherItems.FocusedRowHandle));
            refreshRows();
        }

        private void save()
        {
            _voucher.VoucherDate = dtVoucherDate.DateTime;
            _voucher.Note = txtNote.Text;
            VoucherPropertiesVO property = lkpVoucherProperty.GetSelectedDataRow() as VoucherPropertiesVO;
            // Only a new voucher takes the selected type; an existing voucher keeps its own.
            if (property != null && _voucher.Id == Guid.Empty)
            {
                _voucher.VoucherProperty = property;
            }
            _voucher.VoucherItems = _rows.ToList();
            // Each item gets a back-reference to its voucher before the whole graph is persisted.
            foreach (VoucherItemVO item in _voucher.VoucherItems)
            {
                item.VoucherMain = _voucher;
            }
            // Persist's return value is shown to the user as the message, and the form then
            // closes.
            AppHelper.ShowMessage(this, _fdm.Persist(_voucher));
            Close();
        }

        private void delete()
        {
            if (_voucher.Id == Guid.Empty)
            {
                return;
            }
            // Deletion goes ahead only when GetResultDialogResultDelete returns false.
            if (AppHelper.GetResultDialogResultDelete(_voucher.Code.ToString()))
            {
                return;
            }
            AppHelper.ShowMessage(this, _fdm.RemoveToRecycle(_voucher));
            Close();
        }

        private void createGrid()
        {
            // The post-increment gives the columns visible indexes 0 to 5 in the order they are
            // added, and the dotted field names bind nested properties of each row.
            byte visibleIndex = 0;
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Account.CodeName", FieldName = "Account.CodeName", Caption = AppHelper.RightToLeft ? "الحساب" : "Account" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "InputDebit", FieldName = "InputDebit", Caption = AppHelper.RightToLeft ? "مدين" : "Debit" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "InputCredit", FieldName = "InputCredit", Caption = AppHelper.RightToLeft ? "دائن" : "Credit" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "CustomerSupplier.Name", FieldName = "CustomerSupplier.Name", Caption = AppHelper.RightToLeft ? "العميل / المورد" : "Customer / Supplier" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "CostCenter.Name", FieldName = "CostCenter.Name", Caption = AppHelper.RightToLeft ? "مركز التكلفة" : "Cost Center" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = AppHelper.RightToLeft ? "البيان" : "Note" });
            // The grid is read-only, so rows change only through the Add and Remove buttons.
            gvVoucherItems.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Load fires inside ShowDialog after showVoucher has already bound the rows, so the grid
        /// is bound again once the columns exist.
        /// </summary>
        private void frmEntryVoucher_Load(object sender, EventArgs e)
        {
            createGrid();
            refreshRows();
        }

        private void tsVoucher_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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
                        // Only a saved voucher can be reloaded, and reloading discards unsaved row
                        // changes because showVoucher rebuilds _rows.
                        if (_voucher.Id != Guid.Empty)
                        {
                            _voucher = _fdm.GetVoucherById(_voucher.Id);
                            showVoucher();
                        }
                        break;
                    case "btnPrint":
                        // Print only hands the current voucher to the base form's currentObj.
                        currentObj = _voucher;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure in a toolbar action is reported and the form stays open.
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnAddRow_Click(object sender, EventArgs e)
        {
            addRow();
        }

        private void btnRemoveRow_Click(object sender, EventArgs e)
        {
            removeRow();
        }

        #endregion
    }
}
