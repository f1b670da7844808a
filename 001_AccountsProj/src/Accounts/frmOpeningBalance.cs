/*
 * Edits the opening balance voucher of one financial year through a read-only grid backed by the
 * in-memory row list `_rows`. Picking a year runs `loadYear`, which fetches that year's voucher or
 * builds a new one dated at the year start. `showVoucher` then copies the voucher into the header
 * fields and the row list. `addRow` and `removeRow` change only that list, and the grid and its
 * totals always follow it. `save` writes the list and header fields back onto `_voucher`, persists
 * it through `VoucherFDM` and reloads the year.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.DAO.Settings;
using Data.VO.Settings;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;

namespace AccountsProj.Accounts
{
    /// <summary>
    /// The opening balance of a financial year: one voucher of kind OpeningBalance per year, with
    /// rows of account, debit and credit. Choosing a year loads its opening balance voucher or a
    /// new one.
    /// </summary>
    public partial class frmOpeningBalance : AppFormBase
    {
        #region Fields

        private readonly VoucherFDM _fdm = new VoucherFDM();
        /// <summary>
        /// The voucher of the chosen year; it stays null until a year loads, and save throws while
        /// it is null.
        /// </summary>
        private VoucherVO _voucher;
        /// <summary>
        /// The grid is rebound to this same list object on every refresh, and save hands a copy of
        /// it to the voucher.
        /// </summary>
        private readonly List<VoucherItemVO> _rows = new List<VoucherItemVO>();

        #endregion

        #region Constructor

        public frmOpeningBalance()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions of the year

        /// <summary>
        /// Loads the opening balance voucher of the chosen financial year, or a new one on the
        /// default opening balance property when the year has none yet.
        /// </summary>
        private void loadYear()
        {
            // A cleared year choice returns at once and keeps whatever voucher was loaded before.
            FinancialYearVO year = lkpFinancialYear.GetSelectedDataRow() as FinancialYearVO;
            if (year == null)
            {
                return;
            }
            _voucher = _fdm.GetOpeningBalance(year.Id);
            if (_voucher == null)
            {
                // The default property of the opening balance kind is tried first, then the DAO's
                // property of that kind; the form stops with a message only when both give null.
                VoucherPropertiesVO property = _fdm.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.OpeningBalance)
                    ?? new VoucherPropertiesDAO().GetVoucherPropertyBy(VoucherVO.VoucherKinds.OpeningBalance);
                if (property == null)
                {
                    AppHelper.ShowMessage(this, AppHelper.RightToLeft ? "لا يوجد نوع سند" : "There is no voucher type for this voucher");
                    return;
                }
                _voucher = _fdm.GetNew(VoucherVO.VoucherKinds.OpeningBalance, property);
                // A voucher type without a currency of its own books in the local currency.
                _voucher.Currency = _voucher.Currency ?? new CurrencyDAO().GetCurrencyBy(CurrencyVO.Types.Local);
                // A new voucher is tied to the chosen year and dated at its first day, and
                // showVoucher puts that date in the date editor that save reads back.
                _voucher.FinancialYear = year;
                _voucher.VoucherDate = year.FinancialYearStart;
            }
            showVoucher();
        }

        #endregion

        #region Functions

        private void fillLookups()
        {
            AccountFDM accountFDM = new AccountFDM();
            // Only accounts of node type Sub are offered; customers and suppliers share one
            // lookup, built by joining the two kinds' lists.
            setLookup(lkpAccount, accountFDM.GetBy(AccountVO.NodeTypes.Sub, ""), "CodeName");
            setLookup(lkpCostCenter, accountFDM.GetCostCenters(""), "Name");
            setLookup(lkpCustomerSupplier, accountFDM.GetCustomerSuppliersBy("", CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.Sub, Guid.Empty)
                .Concat(accountFDM.GetCustomerSuppliersBy("", CustomerSupplierVO.Kinds.Supplier, CustomerSupplierVO.NodeTypes.Sub, Guid.Empty)).ToList(), "Name");
            setLookup(lkpFinancialYear, new FinancialYearDAO().GetAll(FinancialYearVO.Kinds.FinancialYear), "Code");
        }

        private static void setLookup(DevExpress.XtraEditors.LookUpEdit lookUp, object dataSource, string displayMember)
        {
            // Every lookup takes Id as its value, so EditValue holds a Guid and GetSelectedDataRow
            // returns the bound VO.
            lookUp.Properties.DataSource = dataSource;
            lookUp.Properties.DisplayMember = displayMember;
            lookUp.Properties.ValueMember = "Id";
        }

        private void showVoucher()
        {
            txtCode.Text = _voucher.Code.ToString();
            dtVoucherDate.DateTime = _voucher.VoucherDate;
            txtNote.Text = _voucher.Note;
            _rows.Clear();
            // Items whose input debit plus input credit is zero are left out, and since save
            // writes back only _rows, such items of a loaded voucher are not passed on when it is
            // saved.
            _rows.AddRange(_voucher.VoucherItems.Where(o => o.InputCredit + o.InputDebit > 0));
            refreshRows();
        }

        private void refreshRows()
        {
            // Clearing the data source first makes the grid bind anew to the same list, whose
            // contents changed in place.
            gcVoucherItems.DataSource = null;
            gcVoucherItems.DataSource = _rows;
            gvVoucherItems.RefreshData();
            // For rows with debits of 1,000 and 250 and no credit, the label reads "Debit =
            // 1,250.00   Credit = 0.00".
            lblTotal.Text = (AppHelper.RightToLeft ? "مدين = " : "Debit = ") + _rows.Sum(o => o.InputDebit).ToString("N2")
                + (AppHelper.RightToLeft ? "   دائن = " : "   Credit = ") + _rows.Sum(o => o.InputCredit).ToString("N2");
        }

        private void addRow()
        {
            decimal debit;
            decimal credit;
            // Text that doesn't parse, empty text included, leaves the amount at zero, so a row
            // with neither amount can be added; showVoucher leaves it out after the next reload.
            decimal.TryParse(txtDebit.Text, out debit);
            decimal.TryParse(txtCredit.Text, out credit);
            // Main amounts equal the input amounts, and ItemOrder counts from 1 by the list size,
            // so a third row added to an empty list gets 3.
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
            if (gvVoucherItems.FocusedRowHandle < 0)
            {
                return;
            }
            // The focused grid row is the VoucherItemVO object itself, so removing it by reference
            // takes the same entry out of _rows.
            _rows.Remove((VoucherItemVO)gvVoucherItems.GetRow(gvVoucherItems.FocusedRowHandle));
            refreshRows();
        }

        private void save()
        {
            if (_voucher == null)
            {
                throw new Exception(AppHelper.RightToLeft ? "اختر السنة المالية" : "Select the financial year");
            }
            _voucher.VoucherDate = dtVoucherDate.DateTime;
            _voucher.Note = txtNote.Text;
            // The voucher gets a copy of the list, so later edits to _rows don't change its items;
            // each item then points back to the voucher as its main record.
            _voucher.VoucherItems = _rows.ToList();
            foreach (VoucherItemVO item in _voucher.VoucherItems)
            {
                item.VoucherMain = _voucher;
            }
            // Persist's result is shown, then the year is reloaded so the form shows the stored
            // voucher with its code and Id.
            AppHelper.ShowMessage(this, _fdm.Persist(_voucher));
            loadYear();
        }

        private void delete()
        {
            // An Id of Guid.Empty marks a voucher built by loadYear and never saved, so there is
            // nothing to remove.
            if (_voucher == null || _voucher.Id == Guid.Empty)
            {
                return;
            }
            // The removal goes ahead only when the delete dialog helper returns false.
            if (AppHelper.GetResultDialogResultDelete(_voucher.Code.ToString()))
            {
                return;
            }
            AppHelper.ShowMessage(this, _fdm.RemoveToRecycle(_voucher));
            loadYear();
        }

        private void createGrid()
        {
            // Columns take positions 0 to 5 in the order added; dotted field names bind to
            // properties of the row's Account, CustomerSupplier and CostCenter.
            byte visibleIndex = 0;
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Account.CodeName", FieldName = "Account.CodeName", Caption = AppHelper.RightToLeft ? "الحساب" : "Account" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "InputDebit", FieldName = "InputDebit", Caption = AppHelper.RightToLeft ? "مدين" : "Debit" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "InputCredit", FieldName = "InputCredit", Caption = AppHelper.RightToLeft ? "دائن" : "Credit" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "CustomerSupplier.Name", FieldName = "CustomerSupplier.Name", Caption = AppHelper.RightToLeft ? "العميل / المورد" : "Customer / Supplier" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "CostCenter.Name", FieldName = "CostCenter.Name", Caption = AppHelper.RightToLeft ? "مركز التكلفة" : "Cost Center" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = AppHelper.RightToLeft ? "البيان" : "Note" });
            gvVoucherItems.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmOpeningBalance_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                fillLookups();
                // The cast requires the year lookup's data source from fillLookups to be a list of
                // FinancialYearVO; with no year marked IsCurrent, none is chosen and loadYear
                // returns at once.
                FinancialYearVO current = ((IList<FinancialYearVO>)lkpFinancialYear.Properties.DataSource).FirstOrDefault(o => o.IsCurrent);
                if (current != null)
                {
                    lkpFinancialYear.EditValue = current.Id;
                }
                loadYear();
                // This binds the grid and shows zero totals even when loadYear returned early with
                // no year or no voucher type.
                refreshRows();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void lkpFinancialYear_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                loadYear();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsVoucher_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Exceptions from every action, save's missing-year message among them, are shown
                // by the catch below.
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
                        loadYear();
                        break;
                    case "btnPrint":
                        currentObj = _voucher;
                        break;
                }
            }
            catch (Exception ex)
            {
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
