/*
 * Builds, shows, saves, deletes and prints one cash up for the current user. Opening goes through
 * CashUpShow, which sets the property and Id that Load reads. A non-empty Id loads a stored cash
 * up, and an empty one starts a new form dated now. calculate asks CashUpFDM for a cash up up to
 * the chosen time and fills it from the property, and beginEdit copies whatever _cashUp holds into
 * the header controls and a one-row grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts.Cashup;
using FDM.Accounts.Cashup;

namespace AccountsProj.PointOfSale
{
    /// <summary>
    /// Cash up of the current cashier: Calculate gathers the point-of-sale invoices and vouchers
    /// up to the chosen time (CashUpBE.CashUpFor), the amount received is entered, and Save
    /// stores the cash up with its voucher.
    /// </summary>
    public partial class frmCashUp : AppFormBase
    {
        CashUpFDM _fdm = new CashUpFDM();
        /// <summary>
        /// Property of the cash up; calculate copies its cash, shortage and surplus accounts onto
        /// each new cash up.
        /// </summary>
        CashUpPropertyVO _property;
        /// <summary>
        /// Cash up on screen. It is null before the first load or calculate and again after a
        /// delete, and beginEdit does nothing while it is null.
        /// </summary>
        CashUpVO _cashUp;
        Guid _cashUpId;

        public frmCashUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the cash up with the given Id, or a new one of the given property when the Id is
        /// empty.
        /// </summary>
        public void CashUpShow(CashUpPropertyVO cashUpProperty, Guid cashUpId = new Guid(), bool isDialog = false)
        {
            _property = cashUpProperty ?? _fdm.GetVoucherPropertyDefault();
            _cashUpId = cashUpId;
            OpenForm(this, isDialog);
        }

        private async void frmCashUp_Load(object sender, EventArgs e)
        {
            try
            {
                tsCashUp.ShowNavigation = false;
                tbNumber.ReadOnly = true;
                // Guid.Empty, which is also the default of the cashUpId parameter, means a new
                // cash up.
                if (_cashUpId != Guid.Empty)
                {
                    _cashUp = await _fdm.GetCashupById(_cashUpId);
                    beginEdit();
                }
                else
                {
                    dtCashUpTo.DateTime = DateTime.Now;
                    this.Text = _property?.Name;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        void beginEdit()
        {
            if (_cashUp == null) return;
            this.Text = _cashUp.CashUpProperty?.Name ?? _property?.Name;
            tbNumber.Text = _cashUp.Number.ToString();
            dtCashUpTo.DateTime = _cashUp.CashUpTo;
            numAmountReceived.Value = _cashUp.AmountReceived;
            tbNote.Text = _cashUp.Note;
            // The single cash up is wrapped in a list so the grid shows it as one row.
            gcItems.DataSource = new List<CashUpVO> { _cashUp };
            gvItems.PopulateColumns();
            gvItems.BestFitColumns();
        }

        void calculate()
        {
            var cashier = AppHelper.CurrentUser;
            // Every call replaces _cashUp with the object CashUpFor returns, and beginEdit then
            // shows that object's values in the header, including its amount received.
            _cashUp = _fdm.CashUpFor(cashier, _property, dtCashUpTo.DateTime, cashier?.Branch);
            _cashUp.CashUpProperty = _property;
            // The voucher of the cash up books the amount received to the till's accounts.
            _cashUp.AccountCash = _property.AccountCash;
            _cashUp.AccountShortage = _property.AccountShortage;
            _cashUp.AccountSurplus = _property.AccountSurplus;
            _cashUp.CashUpTo = dtCashUpTo.DateTime;
            // The cash up and its voucher are of the cashier's branch, whose invoices it counts.
            _cashUp.Branch = cashier?.Branch;
            beginEdit();
        }

        async void save()
        {
            try
            {
                // Saving without a prior Calculate builds the cash up first, so the amount and
                // note are never written to a null object.
                if (_cashUp == null) calculate();
                // The amount and note are read from the controls only here; editing them does not
                // change _cashUp before a save.
                _cashUp.AmountReceived = numAmountReceived.Value;
                _cashUp.Note = tbNote.Text;
                string msg = await _fdm.Persist(_cashUp, false);
                AppHelper.ShowMessage(this, msg);
                // The form is refilled from _cashUp as it stands after Persist.
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                calculate();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsCashUp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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
                        // Delete needs a stored cash up, so one that has only been calculated and
                        // still has an empty Id is never sent to the FDM.
                        if (_cashUp == null || _cashUp.Id == Guid.Empty) return;
                        if (AppHelper.ConfirmBeforeDeleted() != DialogResult.Yes) return;
                        AppHelper.ShowMessage(this, _fdm.Delete(_cashUp));
                        // With no cash up left, a later Save calculates a fresh one.
                        _cashUp = null;
                        gcItems.DataSource = null;
                        break;
                    case "btnRefresh":
                        calculate();
                        break;
                    case "btnPrint":
                        if (_cashUp == null) return;
                        // FetchInvoicesForPrint takes _cashUp by ref and may replace it, so
                        // currentObj gets whatever object that call leaves in the field.
                        _fdm.FetchInvoicesForPrint(ref _cashUp);
                        AppFormBase.currentObj = _cashUp;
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
