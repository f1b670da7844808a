/*
 * Shows and books the collection of a post-dated cheque as a voucher whose lines move the
 * collected amount and an optional discount between the cheque's opposite account and the bank.
 * ChequeOpen loads or builds the voucher through VoucherFDM, fills the fields with showCollection
 * and opens the form modally. The save button then runs save, which writes the typed amounts onto
 * the voucher lines through setItem, links the voucher to the cheque and hands both to Persist.
 * The _cheque and _voucher fields are shared by all of these steps and are set only in ChequeOpen,
 * so it must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using FDM.Accounts;

namespace AccountsProj.Accounts.cheques
{
    /// <summary>
    /// The collection of a post-dated cheque: a cheque voucher that moves the collected amount from
    /// the cheque's opposite account to the bank's account, with an optional discount line
    /// (VoucherChequeBE.GetNewVoucherCheque builds its three lines). Opened with the cheque for a
    /// new collection, or with an existing cheque voucher.
    /// </summary>
    public partial class frmChequeCollection : AppFormBase
    {
        #region Fields

        private readonly VoucherFDM _fdm = new VoucherFDM();
        /// <summary>
        /// The cheque being collected; its VoucherMain decides in isReceipt which side each voucher
        /// line takes.
        /// </summary>
        private VoucherChequeVO _cheque;
        /// <summary>
        /// The collection voucher shown and saved; showCollection tells a new one by its empty Id.
        /// </summary>
        private VoucherVO _voucher;

        #endregion

        #region Constructor

        public frmChequeCollection()
        {
            InitializeComponent();
        }

        #endregion

        #region Show

        /// <summary>
        /// Opens a new collection of the cheque, or the collection voucher given. With book false
        /// the collection is only shown and cannot be saved.
        /// </summary>
        public void ChequeOpen(VoucherChequeVO cheque, VoucherVO voucher, bool book = false)
        {
            try
            {
                if (voucher != null)
                {
                    // An existing voucher is read again by its Id so its lines come from the
                    // store; if that lookup returns null, the voucher passed in is used as it is.
                    _voucher = _fdm.GetVoucherForChequeById(voucher.Id) ?? voucher;
                    _cheque = cheque ?? _voucher.Cheque;
                }
                else
                {
                    _cheque = cheque;
                    // With no voucher given, a new collection voucher is built from the cheque.
                    _voucher = _fdm.GetNewVoucherCheque(_cheque);
                }
                // Without a cheque there is nothing to show, so only the message appears and the
                // form is never opened.
                if (_cheque == null)
                {
                    AppHelper.ShowMessage(this, AppHelper.RightToLeft ? "لا يوجد شيك" : "There is no cheque");
                    return;
                }
                // Save stays disabled unless book is true, so a collection that is only viewed
                // can't be changed.
                tsChequeCollection.Items["btnSave"].Enabled = book;
                showCollection();
                ShowDialog();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        #endregion

        #region Functions

        private bool isReceipt()
        {
            // A cheque with no main voucher is treated as a received one.
            return _cheque.VoucherMain == null || _cheque.VoucherMain.VoucherKind == VoucherVO.VoucherKinds.Receipt;
        }

        private void showCollection()
        {
            txtChequeNumber.Text = _cheque.ChequeNumber;
            txtBank.Text = _cheque.Bank?.Name ?? _cheque.BankName;
            txtChequeAmount.Text = _cheque.LocalAmount.ToString("N2");
            txtChequeDate.Text = _cheque.ChequeDate.ToShortDateString();
            dtVoucherDate.DateTime = _voucher.VoucherDate;
            txtNote.Text = _voucher.Note;
            if (_voucher.Id == Guid.Empty)
            {
                // A new collection offers the unpaid remainder: a cheque of 1000 with 400 already
                // paid shows 600.
                txtAmount.Text = (_cheque.LocalAmount - _cheque.AmountPaid).ToString();
                txtDiscount.Text = "0";
            }
            else
            {
                txtAmount.Text = (_voucher.VoucherItems.Count > 1 ? _voucher.VoucherItems[1].InputCredit + _voucher.VoucherItems[1].InputDebit : 0).ToString();
                txtDiscount.Text = (_voucher.VoucherItems.Count > 2 ? _voucher.VoucherItems[2].InputCredit + _voucher.VoucherItems[2].InputDebit : 0).ToString();
            }
        }

        /// <summary>
        /// A received cheque is collected by debiting the bank and the discount and crediting the
        /// opposite account with both; a paid cheque the other way round.
        /// </summary>
        private void save()
        {
            decimal amount;
            decimal discount;
            // Text that doesn't parse leaves the value at 0.
            decimal.TryParse(txtAmount.Text, out amount);
            decimal.TryParse(txtDiscount.Text, out discount);
            _voucher.VoucherDate = dtVoucherDate.DateTime;
            _voucher.Note = txtNote.Text;
            IList<VoucherItemVO> items = _voucher.VoucherItems;
            setItem(items[0], amount + discount, !isReceipt());
            setItem(items[1], amount, isReceipt());
            if (items.Count > 2)
            {
                setItem(items[2], discount, isReceipt());
            }
            // Every line is tied to this voucher, and a line without its own note takes the
            // voucher's note.
            foreach (VoucherItemVO item in items)
            {
                item.VoucherMain = _voucher;
                if (string.IsNullOrEmpty(item.Note))
                {
                    item.Note = _voucher.Note;
                }
            }
            if (_cheque.Vouchers == null)
            {
                _cheque.Vouchers = new List<VoucherVO>();
            }
            // Saving the same voucher again doesn't add it to the cheque a second time.
            if (!_cheque.Vouchers.Contains(_voucher))
            {
                _cheque.Vouchers.Add(_voucher);
            }
            // The result of Persist is shown as a message before the form closes.
            AppHelper.ShowMessage(this, _fdm.Persist(_cheque, _voucher));
            Close();
        }

        private static void setItem(VoucherItemVO item, decimal value, bool debit)
        {
            // The input and main columns get the same value, and the unused side is set to 0 so no
            // value is left over from an earlier direction.
            item.InputDebit = debit ? value : 0;
            item.MainDebit = debit ? value : 0;
            item.InputCredit = debit ? 0 : value;
            item.MainCredit = debit ? 0 : value;
        }

        #endregion

        #region EventHandlers

        private void tsChequeCollection_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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
                    case "btnPrint":
                    case "btnPrintDefault":
                        // The print buttons only set currentObj to the voucher here.
                        currentObj = _voucher;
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
