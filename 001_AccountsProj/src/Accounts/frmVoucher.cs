using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.VO.RealEstate;
using Data.VO.School;
using Data.VO.Store;
using Data.VO.Accounts.Representative;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;
using WinControls;

namespace AccountsProj.Accounts
{
    /// <summary>
    /// The receipt and payment voucher: a header (date, cash account, discount account, note,
    /// payment type) and rows of account and amount; cheque and post-dated cheque vouchers take
    /// their cheques in the hosted cheque list (frmVoucherCheque). Every receipt and payment kind opens here through
    /// VoucherShowDialog.
    /// </summary>
    public partial class frmVoucher : AppFormBase
    {
        #region Fields

        /// <summary>
        /// The voucher saved by the last dialog, or null when it was closed without saving. Callers
        /// that keep the voucher themselves (leases, enrolments) read it after the dialog and reset
        /// it to null.
        /// </summary>
        public static VoucherVO Voucher { get; set; }

        private readonly VoucherFDM _fdm = new VoucherFDM();
        private VoucherVO _voucher;
        /// <summary>The cheque list, made when a cheque type is first chosen (it loads on the voucher it is made with).</summary>
        private frmVoucherCheque ucVoucherCheque;
        private VoucherVO.VoucherKinds _kind;
        private InvoiceVO _invoice;
        private LeaseVO _lease;
        private EnrollmentManagementVO _enrollment;
        private RepresentativeVO _representative;
        private IList<InvoiceVoucherVO> _invoiceVouchers;
        private CostCenterVO _costCenter;
        private readonly List<VoucherItemVO> _rows = new List<VoucherItemVO>();

        #endregion

        #region Constructor

        public frmVoucher()
        {
            InitializeComponent();
        }

        #endregion

        #region Show

        /// <summary>
        /// Opens the voucher of the given id, or a new voucher of the kind on the given (or the
        /// kind's default) voucher property, and shows it modally.
        /// </summary>
        public void VoucherShowDialog(VoucherVO.VoucherKinds voucherKind, Guid voucherId = new Guid(), VoucherPropertiesVO voucherProperty = null,
            bool useDefaultProperty = true, bool defaultCbEditTypeEnabled = true, InvoiceVO invoice = null, CustomerSupplierVO customerSupplier = null,
            bool customerSupplierEnabled = true, LeaseVO lease = null, CostCenterVO costCenter = null, AccountVO invoicePaymentAccountFrom = null,
            string comment = null, string note = null, bool productVoucher = false, bool invoiceTypeEnabled = true, IList<VoucherItemVO> voucherItems = null,
            IList<InvoiceVoucherVO> invoiceVouchers = null, decimal remainingBalance = 0, EnrollmentManagementVO enrollment = null,
            RepresentativeVO representative = null, bool add = true, bool crossInvoices = false, CustomerSupplierVO uninsert = null)
        {
            try
            {
                Voucher = null;
                _kind = voucherKind;
                _invoice = invoice;
                _lease = lease;
                _enrollment = enrollment;
                _representative = representative;
                _invoiceVouchers = invoiceVouchers;
                _costCenter = costCenter;

                if (voucherId != Guid.Empty)
                {
                    _voucher = _fdm.GetVoucherById(voucherId);
                    if (_voucher == null)
                    {
                        // A voucher the caller holds in memory only (a lease or enrolment voucher not
                        // yet saved) is not found by id.
                        AppHelper.ShowMessage(this, "The voucher was not found");
                        return;
                    }
                    _kind = _voucher.VoucherKind;
                }
                else
                {
                    if (voucherProperty == null && useDefaultProperty)
                    {
                        voucherProperty = new VoucherPropertiesDAO().GetVoucherPropertyDefault(voucherKind);
                    }
                    if (voucherProperty == null)
                    {
                        voucherProperty = new VoucherPropertiesDAO().GetVoucherPropertyBy(voucherKind);
                    }
                    if (voucherProperty == null)
                    {
                        AppHelper.ShowMessage(this, AppHelper.RightToLeft ? "لا يوجد نوع سند" : "There is no voucher type for this voucher");
                        return;
                    }
                    _voucher = _fdm.GetNew(voucherKind, voucherProperty);
                    // A voucher type without a currency of its own books in the local currency.
                    _voucher.Currency = _voucher.Currency ?? new CurrencyDAO().GetCurrencyBy(CurrencyVO.Types.Local);
                    _voucher.VoucherItems = new List<VoucherItemVO>();
                    _voucher.OppositeAccount = voucherProperty.AccountOpposite ?? AppHelper.Account;
                    _voucher.DiscountAccount = voucherProperty.AccountDiscount;
                    _voucher.Note = comment;
                    _voucher.CommonNote = note;
                    if (voucherItems != null)
                    {
                        foreach (VoucherItemVO item in voucherItems)
                        {
                            _voucher.VoucherItems.Add(item);
                        }
                    }
                }

                fillLookups();
                lkpVoucherProperty.Enabled = defaultCbEditTypeEnabled && voucherId == Guid.Empty;
                lkpCustomerSupplier.Enabled = customerSupplierEnabled;
                // The invoice's customer or supplier account is the row the payment is for.
                lkpAccount.EditValue = invoicePaymentAccountFrom?.Id;
                if (customerSupplier != null)
                {
                    lkpCustomerSupplier.EditValue = customerSupplier.Id;
                }
                if (remainingBalance > 0)
                {
                    txtAmount.Text = remainingBalance.ToString();
                }
                showVoucher();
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
            IList<AccountVO> accounts = new AccountFDM().GetBy(AccountVO.NodeTypes.Sub, "");
            // The rows take receivable and payable accounts too, with their customer or supplier.
            setLookup(lkpAccount, new AccountFDM().GetBy("").Where(o => o.Type == AccountVO.NodeTypes.Sub).ToList(), "CodeName");
            setLookup(lkpOppositeAccount, accounts, "CodeName");
            setLookup(lkpDiscountAccount, accounts, "CodeName");
            setLookup(lkpCostCenter, new AccountFDM().GetCostCenters(""), "Name");
            AccountFDM accountFDM = new AccountFDM();
            setLookup(lkpCustomerSupplier, accountFDM.GetCustomerSuppliersBy("", CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.Sub, Guid.Empty)
                .Concat(accountFDM.GetCustomerSuppliersBy("", CustomerSupplierVO.Kinds.Supplier, CustomerSupplierVO.NodeTypes.Sub, Guid.Empty)).ToList(), "Name");
            setLookup(lkpVoucherProperty, new VoucherPropertiesDAO().GetBy("").Where(o => o.VoucherKind == _kind).ToList(), "Name");
            cbVoucherType.ItemsDataSource = EnumHelper.ToBindingList(VoucherVO.VoucherTypes.Cash, VoucherVO.VoucherTypes.Cheque, VoucherVO.VoucherTypes.PDC);
        }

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
            lkpOppositeAccount.EditValue = _voucher.OppositeAccount?.Id;
            lkpDiscountAccount.EditValue = _voucher.DiscountAccount?.Id;
            cbVoucherType.SelectedValue = _voucher.VoucherType;
            if (ucVoucherCheque != null && ucVoucherCheque.Created)
            {
                ucVoucherCheque.RefreshData_AddRows(ref _voucher);
            }
            _rows.Clear();
            _rows.AddRange(_voucher.VoucherItems.Where(o => o.InputCredit + o.InputDebit > 0));
            refreshRows();
        }

        private bool isPayment()
        {
            return _kind == VoucherVO.VoucherKinds.Payment;
        }

        private void refreshRows()
        {
            gcVoucherItems.DataSource = null;
            gcVoucherItems.DataSource = _rows;
            // The hosted cheque list weighs its cheques against the voucher's rows (a saved
            // voucher's mapped list is left to save()).
            if (_voucher.Id == Guid.Empty)
            {
                _voucher.VoucherItems = _rows.ToList();
            }
            gvVoucherItems.RefreshData();
            lblTotal.Text = (AppHelper.RightToLeft ? "الإجمالي = " : "Total = ") + _rows.Sum(o => o.InputCredit + o.InputDebit).ToString("N2");
        }

        /// <summary>
        /// A receipt row's amount is kept as its debit input and a payment row's as its credit input;
        /// VoucherBE.voucherPost credits a receipt's rows and debits its opposite (cash) account, and
        /// the reverse for a payment.
        /// </summary>
        private void addRow()
        {
            AccountVO account = lkpAccount.GetSelectedDataRow() as AccountVO;
            decimal amount;
            decimal.TryParse(txtAmount.Text, out amount);
            VoucherItemVO item = new VoucherItemVO
            {
                Account = account,
                Note = txtRowNote.Text,
                CostCenter = (lkpCostCenter.GetSelectedDataRow() as CostCenterVO) ?? _costCenter,
                CustomerSupplier = lkpCustomerSupplier.GetSelectedDataRow() as CustomerSupplierVO,
                ItemOrder = _rows.Count + 1
            };
            if (isPayment())
            {
                item.InputCredit = amount;
                item.MainCredit = amount;
            }
            else
            {
                item.InputDebit = amount;
                item.MainDebit = amount;
            }
            _rows.Add(item);
            txtAmount.Text = "";
            txtRowNote.Text = "";
            refreshRows();
        }

        private void removeRow()
        {
            if (gvVoucherItems.FocusedRowHandle < 0)
            {
                return;
            }
            _rows.Remove((VoucherItemVO)gvVoucherItems.GetRow(gvVoucherItems.FocusedRowHandle));
            refreshRows();
        }

        private void save()
        {
            _voucher.VoucherDate = dtVoucherDate.DateTime;
            _voucher.Note = txtNote.Text;
            VoucherPropertiesVO property = lkpVoucherProperty.GetSelectedDataRow() as VoucherPropertiesVO;
            if (property != null && _voucher.Id == Guid.Empty)
            {
                _voucher.VoucherProperty = property;
            }
            _voucher.OppositeAccount = lkpOppositeAccount.GetSelectedDataRow() as AccountVO;
            _voucher.DiscountAccount = lkpDiscountAccount.GetSelectedDataRow() as AccountVO;
            _voucher.Representative = _representative ?? _voucher.Representative;
            _voucher.Lease = _lease ?? _voucher.Lease;
            _voucher.EnrollmentManagement = _enrollment ?? _voucher.EnrollmentManagement;
            _voucher.VoucherItems = _rows.ToList();
            foreach (VoucherItemVO item in _voucher.VoucherItems)
            {
                item.VoucherMain = _voucher;
            }
            if (cbVoucherType.SelectedValue is VoucherVO.VoucherTypes type)
            {
                // Types the list does not offer (a lease's advance ...) stay as they are.
                _voucher.VoucherType = type;
            }
            if (ucVoucherCheque != null)
            {
                // The cheque list takes its last edit, and its blank rows are dropped.
                ucVoucherCheque.endEdit(0, 0);
                ucVoucherCheque.ChequeBalancing(ref _voucher);
                ucVoucherCheque.FormClose(0, 0);
            }
            if (_invoice != null && _voucher.Id == Guid.Empty && _voucher.InvoiceVouchers.Count == 0)
            {
                _voucher.Invoice = _invoice;
                _voucher.InvoiceVouchers.Add(new InvoiceVoucherVO { Invoice = _invoice, Voucher = _voucher, AmountPaid = _rows.Sum(o => o.InputCredit + o.InputDebit) });
            }
            else if (_invoiceVouchers != null && _voucher.Id == Guid.Empty && _voucher.InvoiceVouchers.Count == 0)
            {
                foreach (InvoiceVoucherVO invoiceVoucher in _invoiceVouchers)
                {
                    invoiceVoucher.Voucher = _voucher;
                    _voucher.InvoiceVouchers.Add(invoiceVoucher);
                }
            }

            if (_lease != null || _enrollment != null)
            {
                // The lease and the enrolment save their vouchers with themselves, so the voucher
                // is only checked here and handed back through Voucher.
                _fdm.voucherValidation(_voucher);
                Voucher = _voucher;
                Close();
                return;
            }
            AppHelper.ShowMessage(this, _fdm.Persist(_voucher));
            Voucher = _voucher;
            Close();
        }

        private void delete()
        {
            if (_voucher.Id == Guid.Empty)
            {
                return;
            }
            if (AppHelper.GetResultDialogResultDelete(_voucher.Code.ToString()))
            {
                return;
            }
            AppHelper.ShowMessage(this, _fdm.RemoveToRecycle(_voucher));
            Voucher = _voucher;
            Close();
        }

        private void createGrid()
        {
            byte visibleIndex = 0;
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Account.CodeName", FieldName = "Account.CodeName", Caption = AppHelper.RightToLeft ? "الحساب" : "Account" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = isPayment() ? "InputCredit" : "InputDebit", FieldName = isPayment() ? "InputCredit" : "InputDebit", Caption = AppHelper.RightToLeft ? "المبلغ" : "Amount" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "CustomerSupplier.Name", FieldName = "CustomerSupplier.Name", Caption = AppHelper.RightToLeft ? "العميل / المورد" : "Customer / Supplier" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "CostCenter.Name", FieldName = "CostCenter.Name", Caption = AppHelper.RightToLeft ? "مركز التكلفة" : "Cost Center" });
            gvVoucherItems.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = AppHelper.RightToLeft ? "البيان" : "Note" });
            gvVoucherItems.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Takes the opposite account that the cheque list (frmVoucherCheque) chose from the
        /// cheque's bank.
        /// </summary>
        public void ReceiveData(object sender, VoucherVO data)
        {
            if (data?.OppositeAccount != null)
            {
                lkpOppositeAccount.EditValue = data.OppositeAccount.Id;
            }
        }

        private void frmVoucher_Load(object sender, EventArgs e)
        {
            createGrid();
            refreshRows();
            cbVoucherType_SelectedValueChanged(sender, e);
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
                        if (_voucher.Id != Guid.Empty)
                        {
                            _voucher = _fdm.GetVoucherById(_voucher.Id);
                            showVoucher();
                        }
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
            try
            {
                addRow();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// The cheque list shows only for cheque and post-dated cheque vouchers.
        /// </summary>
        private void cbVoucherType_SelectedValueChanged(object sender, EventArgs e)
        {
            bool cheques = cbVoucherType.SelectedValue is VoucherVO.VoucherTypes type && type != VoucherVO.VoucherTypes.Cash;
            // Made once the form is open (from its Load for a saved voucher): the list looks for
            // its frmVoucher among the open forms when it loads.
            if (cheques && ucVoucherCheque == null && IsHandleCreated)
            {
                ucVoucherCheque = new frmVoucherCheque(ref _voucher) { Location = new System.Drawing.Point(12, 595), Size = new System.Drawing.Size(876, 195),
                    Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
                Controls.Add(ucVoucherCheque);
            }
            if (ucVoucherCheque != null)
            {
                ucVoucherCheque.Visible = cheques;
            }
        }

        private void btnRemoveRow_Click(object sender, EventArgs e)
        {
            removeRow();
        }

        #endregion
    }
}
