/*
 * A dialog that takes a discount against an invoice total, shows the resulting net, and hands the
 * outcome back to its caller through public fields. The caller sets InvoiceTotal, TotalGross and
 * IsDiscountInclusiveTax before showing it, and Load displays the total. Each edit of the discount
 * box runs the text-changed handler, which calls DiscountCalc under the user's limit and then
 * under the supervisor's limit, offering a supervisor login in between. Accepting or picking a
 * listed discount keeps the results. Every other close zeroes Discount and NetTotalAfterDiscount
 * in FormClosing.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Store;
using Data.VO.Commons;
using Data.VO.Store;
using FDM.Store;
using System;
using System.Windows.Forms;

namespace AccountsProj.PointOfSale
{
    public partial class frmPOSDiscount : AppFormBase
    {
        /// <summary>
        /// Base for every calculation here, so it must be set before the form loads.
        /// </summary>
        decimal _invoiceTotal;
        public decimal InvoiceTotal
        {
            get { return _invoiceTotal; }
            set { _invoiceTotal = value; }
        }
        public decimal InvoiceTotalNet;
        public decimal TotalGrossPercentage;
        public decimal NetTotalAfterDiscount;
        public decimal Discount;
        public bool IsDiscountInclusiveTax;
        public decimal TotalGross;
        InvoiceFDM _fdm = new InvoiceFDM();
        public DiscountVO discountItem;
        bool _unauthorized = true;
        public string InvoiceDiscountOrginal;
        public decimal MaxDiscount;
        /// <summary>
        /// The discount picked from the discount list (Guid.Empty when typed in); the caller hands
        /// it on with the action code and values to the invoice discount.
        /// </summary>
        public Guid InvoiceDiscountId;
        public string ActionCode;
        public decimal ActionValue;
        public decimal ActionLimitValue;

        public frmPOSDiscount()
        {
            InitializeComponent();
            if (AppHelper.RightToLeft)
            {
                btnCancel.Text = "إلغاء";
                btnDiscount.Text = "خصم";
                this.Text = "خصم";
            }
        }

        /// <summary>
        /// An empty box restores the net to the full total. Otherwise the entry is checked against
        /// the user's limit, and then checked again against the supervisor's limit whether or not
        /// the login was shown.
        /// </summary>
        private void tbDiscount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                errorProvider1.Clear();
                if (tbInvoiceDiscount.Text == "")
                {
                    NetTotalAfterDiscount = _invoiceTotal;
                    tbInvoiceTotalNet.Text = Math.Round(NetTotalAfterDiscount, AppHelper.Fraction).ToString();
                }
                else
                {
                    DiscountCalc(AppHelper.CurrentUser.MaxDiscount);
                    MaxDiscount = AppHelper.CurrentUser.MaxDiscount;

                    // GetDiscount returns -1 when the entry exceeds the given limit. The supervisor
                    // login is offered for each over-limit entry.
                    if (Discount == -1)
                    {
                        _unauthorized = false;
                        frmSupervisourLogin frm = new frmSupervisourLogin();
                        frm.ShowDialog();
                        if (!AppHelper.IsAuthorised)
                        {
                            // Clearing the box drops the refused entry and puts the net back to
                            // the full total.
                            tbInvoiceDiscount.Text = "";
                            Discount = 0;
                            return;
                        }
                    }
                    DiscountCalc(frmSupervisourLogin.MaxDiscount);
                    MaxDiscount = frmSupervisourLogin.MaxDiscount;
                    if (Discount == -1)
                    {
                        tbInvoiceDiscount.Text = "";
                        Discount = 0;
                    }
                    // Resetting the flag means the next over-limit entry needs a fresh login.
                    AppHelper.IsAuthorised = false;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// GetDiscount turns the typed text into an amount against the invoice total, or returns -1
        /// when that amount is over maxDiscount. The net is taken before Discount is replaced by
        /// the FormulaCalculation result. With tax-inclusive discounts that result is scaled to the
        /// gross: a result of 11.5 with InvoiceTotal 115 and TotalGross 100 gives 10.
        /// </summary>
        decimal DiscountCalc(decimal maxDiscount)
        {
            try
            {
                // A lone separator returns early and leaves Discount and the net as they were. A
                // leading separator gets a zero, so ".5" becomes "0.5".
                if (tbInvoiceDiscount.Text.Equals(".") || tbInvoiceDiscount.Text.Equals(","))
                    return 0;
                else if (tbInvoiceDiscount.Text.StartsWith(".") || tbInvoiceDiscount.Text.StartsWith(","))
                    tbInvoiceDiscount.Text = tbInvoiceDiscount.Text.Insert(0, "0");
                Discount =_fdm.GetDiscount(tbInvoiceDiscount.Text, _invoiceTotal, maxDiscount);
                if (Discount == -1)
                {
                    NetTotalAfterDiscount = 0;
                    return Discount;
                }
                NetTotalAfterDiscount = _invoiceTotal - Discount;
                if (IsDiscountInclusiveTax)
                {
                    Discount = (decimal)_fdm.FormulaCalculation(Discount.ToString(), InvoiceTotal, false);
                    Discount *= TotalGross / InvoiceTotal;
                }
                else
                    Discount = (decimal)_fdm.FormulaCalculation(Discount.ToString(), InvoiceTotal, false);
                tbInvoiceTotalNet.Text = Math.Round(NetTotalAfterDiscount, AppHelper.Fraction).ToString();
            }
            catch (Exception e)
            {
                // Any failure, including a zero InvoiceTotal in the scaling step, clears the entry
                // and zeroes the net.
                tbInvoiceDiscount.Clear();
                NetTotalAfterDiscount = 0;
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The text may have been rewritten or cleared above, so the caret goes back to the
            // end.
            tbInvoiceDiscount.SelectionStart = tbInvoiceDiscount.Text.Length;
            return Discount;
        }

        private void btnDiscount_Click(object sender, EventArgs e)
        {
            // NetTotalAfterDiscount starts at 0 and is set to 0 on over-limit entries. This check
            // therefore also refuses when nothing has been typed yet, and when the discount
            // reaches the whole total.
            if (NetTotalAfterDiscount <= 0)
            {
                MessageBox.Show("The  Invoice Total can NOT be less than Zero !!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Keeps FormClosing from zeroing the accepted values.
            _ignoreDiscountClear = true;
            InvoiceDiscountOrginal = tbInvoiceDiscount.Text;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            NetTotalAfterDiscount = 0;
            Discount = 0;
            Close();
        }

        private void frmPOSDiscount_Load(object sender, EventArgs e)
        {
            tbInvoiceTotal.Text = Math.Round(_invoiceTotal, AppHelper.Fraction).ToString();
        }
        bool _ignoreDiscountClear;

        private void frmPOSDiscount_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_ignoreDiscountClear)
            {
                NetTotalAfterDiscount = 0;
                Discount = 0;
            }
        }

        /// <summary>
        /// frm.discount is read as soon as Show returns, and null leaves this dialog open. The
        /// preset's amount or percentage is copied into Discount without going through
        /// DiscountCalc, so NetTotalAfterDiscount is not updated on this path.
        /// </summary>
        private void btnDiscountList_Click(object sender, EventArgs e)
        {
            using (frmAppSelectTile frm = new frmAppSelectTile())
            {
                frm.Show(frmAppSelectTile.EntityKind.Discounts, null);
                discountItem = frm.discount;
                if (discountItem == null)
                    return;
                else
                    this.Text = discountItem.Name;
                InvoiceDiscountId = discountItem.Id;
                if (discountItem.DiscountType == DiscountVO.DiscountTypes.Amount)
                {
                    Discount = discountItem.Amount;
                }
                else
                    Discount = discountItem.Percentage;
            }

            // Set before the zero check, so closing after a zero-valued pick also keeps the
            // values.
            _ignoreDiscountClear = true;
            if (Discount == 0)
            {
                tbInvoiceDiscount.Focus();
                return;
            }
            MaxDiscount = AppHelper.CurrentUser.MaxDiscount;
            Close();
        }
    }
}
