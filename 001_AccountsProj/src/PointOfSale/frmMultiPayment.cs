/*
 * Runs a point-of-sale payment dialog that splits an invoice total across a card amount, cash,
 * loyalty points and a remaining credit amount. MultiPaymentShow stores the total, the customer
 * and two mode flags, then opens the form; Load lays out the panels, loads loyalty data and
 * attaches an on-screen keypad. Each edit to the card amount, cash due or points runs
 * paymentCalculation, which re-derives the credit, points value and change from the text boxes
 * into shared fields. The keypad types into whichever box tbfocusedLast holds, and btnPay_Click
 * checks the split before setting isPaid and closing.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using Data;
using Data.CommonMethods;
using Data.DAO.Settings;
using Data.VO.Accounts;
using Data.VO.Settings;
using Data.VO.Store;
using DevExpress.LookAndFeel;
using Microsoft.Win32;
using NumericKeyPad;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinControls;
using FDM.Store;
using System.IO;

namespace AccountsProj.PointOfSale
{
    public partial class frmMultiPayment : AppFormBase
    {

        /// <summary>
        /// Set true only by btnPay_Click after the checks pass; beginEdit, cancel and every failed
        /// check set it back to false.
        /// </summary>
        public bool isPaid;
        public decimal CustomerCashChange;
        public decimal CashPaid;
        public string CreditCardNumber;
        public string ApprovalCode;
        /// <summary>
        /// Points available to this customer, loaded at form load; paymentCalculation rejects any
        /// points entry above it.
        /// </summary>
        private int LoyaltyPointsBalance = 0;
        public decimal CashCardTotalPaid;
        decimal _invoiceTotal;
        public int LoyaltyPointPaid = 0;
        public decimal RedeemRate = 0;
        /// <summary>
        /// When true, btnPay_Click skips the check that all parts add up to the invoice total.
        /// </summary>
        bool _autoSettlement;
        decimal _customerCashTaken;
        decimal _amountCardPaid;
        decimal _amountCreditPaid;
        public BankVO Bank;
        /// <summary>
        /// When true, Cash Due is read-only and recomputed as total minus card amount, so the
        /// derived credit amount comes out as zero.
        /// </summary>
        bool _noCreditMultiWindows;
        public decimal InvoiceTotal
        {
            get
            {
                return _invoiceTotal;
            }
            set
            {
                _invoiceTotal = value;
            }
        }
        /// <summary>
        /// Amount of the invoice settled in cash, parsed from the "Cash Due" box; tbCashPaid holds
        /// what the customer actually hands over, and change is the excess.
        /// </summary>
        public decimal CustomerCashTaken
        {
            get
            {
                return _customerCashTaken;
            }
            set
            {
                _customerCashTaken = value;
            }
        }
        public decimal AmountCardPaid
        {
            get
            {
                return _amountCardPaid;
            }
            set
            {
                _amountCardPaid = value;
            }
        }
        public decimal AmountCreditPaid
        {
            get
            {
                return _amountCreditPaid;
            }
            set
            {
                _amountCreditPaid = value;
            }
        }
        /// <summary>
        /// Customer whose loyalty balance is loaded; MultiPaymentShow defaults it to Guid.Empty.
        /// </summary>
        public Guid CustomerId { get; set; }
        public frmMultiPayment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout runs first, so the read-only state and loyalty figures are in place before
        /// beginEdit fills the boxes and attaches the keypad.
        /// </summary>
        private void frmMultiPayment_Load(object sender, EventArgs e)
        {
            frmMultiPayment_layout();

            beginEdit();
        }

        private void frmMultiPayment_layout()
        {
            if (_noCreditMultiWindows)
            {
                tbCustomerCashPaid.ReadOnly = true;
            }

            // Each shift is a fraction of the control's own left edge: tbCustomerCashPaid at 351
            // moves by Convert.ToInt32(175.5) = 176 to 175, and tbCardAmount at 108 moves by 6 to
            // 102. Loyalty controls go to the panel's left edge.
            if (AppHelper.RightToLeft == true)
            {
                foreach (Control ctrl in panelLoyaltyPoint.Controls)
                {
                    ctrl.Left = 0;
                }

                tbCustomerCashPaid.Left -= Convert.ToInt32(tbCustomerCashPaid.Left * 0.5);
                tbCashPaid.Left -= Convert.ToInt32(tbCashPaid.Left * 0.5);
                tbChange.Left -= Convert.ToInt32(tbChange.Left * 0.5);

                tbCardAmount.Left -= Convert.ToInt32(tbCardAmount.Left * 0.06);
                tbCreditCardNumber.Left -= Convert.ToInt32(tbCreditCardNumber.Left * 0.06);
                tbApprovalCode.Left -= Convert.ToInt32(tbApprovalCode.Left * 0.06);

                tbInvoiceNetTotal.Left -= Convert.ToInt32(tbInvoiceNetTotal.Left * 0.15);
                tbCreditAmount.Left -= Convert.ToInt32(tbCreditAmount.Left * 0.15);
                btnCancel.Left -= Convert.ToInt32(btnCancel.Left * 0.15);

                btnPay.Left -= Convert.ToInt32(btnPay.Left * 0.25);

            }
            // With loyalty off, the 240-pixel loyalty panel is hidden, the form narrows by that
            // width, and the main panel moves left and fills the rest minus the keypad width and a
            // 1% margin.
            InvoiceSettingsVO invoiceSettings = new InvoiceSettingsDAO().GetInvoiceSettings();
            //Loyalty Point
            if (invoiceSettings.IsLoyaltyPointsEnabled == false)
            {
                panelLoyaltyPoint.Visible = false;
                this.Width -= panelLoyaltyPoint.Width;
                panelMain.Width = this.Width - panelToucheKeyBoard.Width - Convert.ToInt32(this.Width * 0.01);
                panelMain.Left = 0;
            }
            else
            {
                // The lookup yields balance, its money value and the redeem rate; balance and rate
                // are kept for paymentCalculation and cbUseAllPoints_CheckedChanged.
                var tuple = new InvoiceFDM().GetCustomerLoyaltyPoint_Value(CustomerId);
                LoyaltyPointsBalance = tuple.Item1;
                tbPointsBalance.Text = AppHelper.ConvertToString(tuple.Item1);
                tbPointsValue.Text = AppHelper.ConvertToString(tuple.Item2);
                RedeemRate = tuple.Item3;
                tbRedeemRate.Text = AppHelper.ConvertToString(tuple.Item3);
            }
        }

        private void beginEdit()
        {
            isPaid = false;
            tbInvoiceNetTotal.Text = Decimal.Round(_invoiceTotal, AppHelper.Fraction).ToString();

            // The keypad's Enter button is hidden; every other button press goes through
            // touchScreen1_OnUserControlButtonClicked.
            ucTouchScreen UcTouchScreen = new ucTouchScreen();
            UcTouchScreen.btnEnter.Visible = false;
            UcTouchScreen.Dock = DockStyle.Fill;
            UcTouchScreen.OnUserControlButtonClicked += new ucTouchScreen.ButtonClickedEventHandler(touchScreen1_OnUserControlButtonClicked);

            panelToucheKeyBoard.Controls.Add(UcTouchScreen);

            // tbfocusedLast is assigned after the other steps, so keypad input starts in Cash Due
            // until another box takes over.
            tbCardAmount.Text = "";
            tbCustomerCashPaid.Focus();
            tbfocusedLast = tbCustomerCashPaid;
        }

        /// <summary>
        /// Edits the text of tbfocusedLast, which fires that box's TextChanged handler and so
        /// reruns the calculation. "Back" drops the last character, but leaves "0" instead of an
        /// empty box when one or no character remains; "C" resets to "0"; any other button's
        /// caption is appended, so pressing "1" then "2" on "5" gives "512".
        /// </summary>
        protected void touchScreen1_OnUserControlButtonClicked(object sender, EventArgs e)
        {

            Button button = (Button)sender;
            if (button.Text == "Back")
            {
                if (tbfocusedLast.Text.Length > 1)
                {
                    tbfocusedLast.Text = tbfocusedLast.Text.Substring(0, tbfocusedLast.Text.Length - 1);
                }
                else
                {
                    tbfocusedLast.Text = "0";
                }
                return;
            }
            if (button.Text == "C")
            {
                tbfocusedLast.Text = "0";
                return;
            }
            tbfocusedLast.Text = tbfocusedLast.Text + button.Text;

        }

        /// <summary>
        /// Typing a card amount makes the card box the keypad target and recomputes the split.
        /// </summary>
        private void tbCardAmount_TextChanged(object sender, EventArgs e)
        {
            tbfocusedLast = (TextBox)sender;
            paymentCalculation();
        }

        /// <summary>
        /// Empty Cash Due counts as zero. After recomputing, non-empty text is mirrored into Cash
        /// Paid, whose own handler refreshes the change.
        /// </summary>
        private void tbCustomerCashPaid_TextChanged(object sender, EventArgs e)
        {
            try
            {
                tbfocusedLast = (TextBox)sender;
                if (String.IsNullOrEmpty(tbCustomerCashPaid.Text))
                    _customerCashTaken = 0;
                else
                    _customerCashTaken = Convert.ToDecimal(tbCustomerCashPaid.Text);
                paymentCalculation();

                if (!String.IsNullOrEmpty(tbCustomerCashPaid.Text) || tbCustomerCashPaid.Text == "0")
                {
                    tbCashPaid.Text = tbCustomerCashPaid.Text;

                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }



        /// <summary>
        /// Reads the card, cash and points boxes into fields, then writes back the points value,
        /// credit amount, card amount and change.
        /// </summary>
        private void paymentCalculation()
        {
            try
            {

                // A trailing dot, as in "12.", marks a decimal still being typed; returning here
                // keeps the rounding write below from reformatting it.
                if (!String.IsNullOrEmpty(tbCardAmount.Text) && tbCardAmount.Text.EndsWith("."))
                {
                    return;
                }
                if (!String.IsNullOrEmpty(tbCardAmount.Text))
                    _amountCardPaid = Convert.ToDecimal(tbCardAmount.Text);
                else
                    _amountCardPaid = 0;


                // Writing Cash Due fires its TextChanged, which retargets the keypad to that box;
                // the saved target is restored so typing stays in the card box.
                if (_noCreditMultiWindows)
                {
                    TextBox focusedBefore = tbfocusedLast;
                    tbCustomerCashPaid.Text = AppHelper.ConvertToString(_invoiceTotal - _amountCardPaid);
                    tbfocusedLast = focusedBefore;
                }

                if (tbCashPaid.Text == "")

                    CashPaid = 0;
                else
                    CashPaid = Convert.ToDecimal(tbCashPaid.Text);



                if (!amountValidation())
                    return;

                if (String.IsNullOrEmpty(tbUsePoints.Text))
                    LoyaltyPointPaid = 0;
                else
                {
                    // Points are whole numbers: anything after the dot is cut, so "12.7" counts as
                    // 12. An entry above the balance is reset to "0", which reruns this
                    // calculation through tbUsePoints_TextChanged.
                    if (tbUsePoints.Text.Contains("."))
                        LoyaltyPointPaid = Convert.ToInt32(tbUsePoints.Text.Substring(0, tbUsePoints.Text.IndexOf(".")));
                    else
                        LoyaltyPointPaid = Convert.ToInt32(tbUsePoints.Text);

                    if (LoyaltyPointPaid > LoyaltyPointsBalance)
                    {
                        LoyaltyPointPaid = 0;
                        tbUsePoints.Text = "0";
                        MessageBox.Show(string.Format("The Loyalty Point used can NOT be more than the LoyaltyPointsBalance : {0} ", LoyaltyPointsBalance), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                tbUsePointsValue.Text = AppHelper.ConvertToString(RedeemRate * LoyaltyPointPaid);

                // Credit is what the card, cash due and points value leave unpaid. Example: total
                // 100, card 30, cash due 50 and 10 points at rate 0.5 (value 5) leave credit 15.
                _amountCreditPaid = _invoiceTotal - (_amountCardPaid + _customerCashTaken + (RedeemRate * LoyaltyPointPaid));

                if (_amountCardPaid != 0)
                    tbCardAmount.Text = Decimal.Round(_amountCardPaid, AppHelper.Fraction).ToString();

                // Overpayment, or cash due covering the whole total, forces the credit to 0.
                if (_amountCreditPaid < 0 || _customerCashTaken >= _invoiceTotal)
                {
                    _amountCreditPaid = 0;
                    tbCreditAmount.Text = "0";
                }

                else if (_amountCreditPaid >= 0)
                    tbCreditAmount.Text = Decimal.Round(_amountCreditPaid, AppHelper.Fraction).ToString();

                // Change shows only when Cash Paid exceeds Cash Due; due 50 and paid 60 shows 10.
                if (CashPaid > _customerCashTaken)
                    tbChange.Text = Decimal.Round((CashPaid - _customerCashTaken), AppHelper.Fraction).ToString();
                else
                    tbChange.Text = "";


            }
            catch (Exception ex)
            {
                // A non-numeric entry makes a conversion throw; the message appears and the fields
                // keep the values set before the failing step.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Refreshes change without a full recalculation; unlike paymentCalculation, it writes the
        /// difference even when Cash Paid is below Cash Due.
        /// </summary>
        private void tbCashPaid_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(tbCashPaid.Text))
                {
                    tbChange.Text = "";
                    CashPaid = 0;
                }
                else
                {
                    CashPaid = Convert.ToDecimal(tbCashPaid.Text);
                    tbChange.Text = AppHelper.ConvertToString(CashPaid - (String.IsNullOrEmpty(tbCustomerCashPaid.Text) ? 0 : Convert.ToDecimal(tbCustomerCashPaid.Text)));

                }

                this.AcceptButton = btnPay;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The sum check fails, for example, when credit was clamped to 0 after overpayment: total
        /// 100 with cash due 120 sums to 120. Then the cash handed over must cover Cash Due before
        /// the card number and approval code are copied to public fields and the form closes.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            if (amountValidation() == false)
                return;
            if ((_amountCardPaid) + _customerCashTaken + _amountCreditPaid + (RedeemRate * LoyaltyPointPaid) != _invoiceTotal && _autoSettlement == false)
            {
                isPaid = false;
                MessageBox.Show("The Amount has to be = " + Decimal.Round(_invoiceTotal, AppHelper.Fraction).ToString());
                tbCashPaid.Focus();
            }
            else if (CashPaid >= _customerCashTaken)
            {
                isPaid = true;
                CreditCardNumber = tbCreditCardNumber.Text;
                ApprovalCode = tbApprovalCode.Text;
                Close();
            }
            else
            {
                isPaid = false;
                MessageBox.Show("The Amount is less than " + Decimal.Round(_customerCashTaken, AppHelper.Fraction).ToString());
                tbCashPaid.Focus();
            }
        }
        /// <summary>
        /// Only checks that the card amount does not exceed the invoice total; on failure it clears
        /// isPaid, warns and focuses the card box.
        /// </summary>
        bool amountValidation()
        {
            if (_amountCardPaid > _invoiceTotal)
            {
                isPaid = false;
                MessageBox.Show("The amount Card Paid can NOT be more than the Invoice Total : " + _invoiceTotal, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbCardAmount.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Enter moves on to the card number and rewrites the card amount from the last parsed
        /// value, rounded to AppHelper.Fraction places, so an entry like "12." left by the
        /// trailing-dot return becomes the stored amount.
        /// </summary>
        private void tbCardAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tbCreditCardNumber.Focus();
                tbCardAmount.Text = Decimal.Round(_amountCardPaid, AppHelper.Fraction).ToString();
            }

        }

        /// <summary>
        /// Enter chains focus from card number to approval code, then from approval code to Cash
        /// Paid.
        /// </summary>
        private void tbCreditCardNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tbApprovalCode.Focus();
            }
        }

        private void tbApprovalCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tbCashPaid.Focus();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            isPaid = false;
            this.Close();
        }
        /// <summary>
        /// Target of keypad input; TextChanged, MouseClick and Leave handlers reassign it, so it is
        /// the box last typed in, clicked or left.
        /// </summary>
        TextBox tbfocusedLast;
        /// <summary>
        /// Also wired to the Leave events of the approval code and Cash Paid boxes, so keypad input
        /// goes to whichever of these three the user just left.
        /// </summary>
        private void tbCreditCardNumber_Leave(object sender, EventArgs e)
        {
            tbfocusedLast = (TextBox)sender;

        }

        private void tbCreditAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tbCreditAmount.Focus();
                tbCardAmount.Text = AppHelper.ConvertToString(_amountCreditPaid);
            }

        }

        private void tbCardAmount_MouseHover(object sender, EventArgs e)
        {


        }

        private void tbCardAmount_MouseEnter(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Clicking makes the box both focused and the keypad target.
        /// </summary>
        private void tbCardAmount_MouseClick(object sender, MouseEventArgs e)
        {
            tbCardAmount.Focus();
            tbfocusedLast = (TextBox)sender;
        }

        private void tbCustomerCashPaid_MouseClick(object sender, MouseEventArgs e)
        {
            tbCustomerCashPaid.Focus();
            tbfocusedLast = (TextBox)sender;
        }

        private void frmMultiPayment_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The fields are set before OpenForm because Load reads the total, customer and both
        /// flags.
        /// </summary>
        public void MultiPaymentShow(decimal invoiceTotal, Guid customerId = new Guid(), bool autoSettlement = false, bool NoCreditMultiWindows = false)
        {
            this.InvoiceTotal = invoiceTotal;
            this.CustomerId = customerId;
            _autoSettlement = autoSettlement;
            _noCreditMultiWindows = NoCreditMultiWindows;
            OpenForm(this, true);
        }

        private void tbUsePoints_TextChanged(object sender, EventArgs e)
        {
            paymentCalculation();
        }

        /// <summary>
        /// Checking uses the whole balance when its value is below the total, otherwise just enough
        /// points to cover it. Example: total 25, balance 100, rate 0.5: value 50 is not below 25,
        /// so 25 / 0.5 = 50 points. Each write to tbUsePoints reruns paymentCalculation.
        /// </summary>
        private void cbUseAllPoints_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUseAllPoints.Checked)
            {
                if (_invoiceTotal > LoyaltyPointsBalance * RedeemRate)
                {
                    tbUsePoints.Text = LoyaltyPointsBalance.ToString();
                }
                else
                {
                    tbUsePoints.Text = AppHelper.ConvertToString(Convert.ToInt32(_invoiceTotal / RedeemRate));

                }

            }
            else
            {
                tbUsePoints.Text = "0";
            }
        }
        private string _previousUsePointsValue = "";

        decimal _usePointsValue = 0;

        /// <summary>
        /// Converts a typed money value into points by dividing by the redeem rate.
        /// </summary>
        private void tbUsePointsValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Reacts only to user typing: empty text, an unfocused box, or text equal to the
                // Tag value already handled are ignored.
                if (String.IsNullOrEmpty(tbUsePointsValue.Text) || !tbUsePointsValue.Focused || tbUsePointsValue.Text.Equals(tbUsePointsValue.Tag?.ToString()))
                {
                    return;
                }

                // paymentCalculation writes back rate times whole points, which can differ from
                // what was typed; a change within 0.4 is taken as that echo. Example: rate 0.3 and
                // typed 10 gives about 33.3 points, cut to 33, so 9.9 comes back and the 0.1 gap
                // is ignored.
                if (_usePointsValue > 0 && Math.Abs(_usePointsValue - Convert.ToDecimal(tbUsePointsValue.Text)) <= 0.4m)
                {
                    return;
                }
                // Tag keeps the handled text for the equality check above.
                tbUsePointsValue.Tag = tbUsePointsValue.Text;
                _usePointsValue = Convert.ToDecimal(tbUsePointsValue.Text);
                tbUsePoints.Text = AppHelper.ConvertToString(_usePointsValue / RedeemRate);


            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user pick a bank account from a tile selector; no selection leaves the form
        /// unchanged.
        /// </summary>
        private void btnVisaAccountSwitch_Click(object sender, EventArgs e)
        {

            using (var frm = new frmAppSelectTile())
            {
                frm.Show(frmAppSelectTile.EntityKind.BankAccount);
                Bank = frm.bank;
                if (Bank == null) return;
                // The caption shows the account name, the card number box gets the bank account
                // number, and the button shows the bank's photo when one is stored.
                Bank.Account = Bank.Account.Unproxy<AccountVO>();
                Text = Bank.Account.Name;
                tbCreditCardNumber.Text = Bank.BankAccountNumber;
                if (Bank.Photo != null)
                {
                    MemoryStream ms = new MemoryStream(Bank.Photo);
                    btnVisaAccountSwitch.ImageOptions.Image = Image.FromStream(ms);
                }
            }


        }
    }
}
