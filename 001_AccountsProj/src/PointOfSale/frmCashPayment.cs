/*
 * Takes the cash for a sale and works out the change. The results live in static fields, so they
 * are shared by every instance and outlast the dialog. Load resets them, Pay fills them only when
 * the cash covers the total, and Cancel or closing the window leaves isPaid false.
 */
using System;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;

namespace AccountsProj.PointOfSale
{
    /// <summary>
    /// Cash payment of a point-of-sale invoice. The caller sets NetTotal before showing the
    /// dialog and reads isPaid, CustomerCashTaken and CustomerCashChange after it closes.
    /// </summary>
    public partial class frmCashPayment : AppFormBase
    {
        public static decimal NetTotal;
        public static bool isPaid;
        public static decimal CustomerCashTaken;
        public static decimal CustomerCashChange;

        public frmCashPayment()
        {
            InitializeComponent();
        }

        private void frmCashPayment_Load(object sender, EventArgs e)
        {
            isPaid = false;
            CustomerCashTaken = 0;
            CustomerCashChange = 0;
            lblNetTotalValue.Text = decimal.Round(NetTotal, AppHelper.Fraction).ToString();
            // The cash box starts at the net total, clamped to the control's range so that setting
            // Value does not throw. For example, a total of 125.50 starts the box at 125.50 and
            // the change at 0, while a negative total starts it at the minimum.
            numCashTaken.Value = Math.Max(numCashTaken.Minimum, Math.Min(numCashTaken.Maximum, NetTotal));
            numCashTaken.Select(0, numCashTaken.Text.Length);
            showChange();
        }

        void showChange()
        {
            // The change shows negative while the cash is short, and Pay refuses that case.
            lblChangeValue.Text = decimal.Round(numCashTaken.Value - NetTotal, AppHelper.Fraction).ToString();
        }

        private void numCashTaken_ValueChanged(object sender, EventArgs e)
        {
            showChange();
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            // The cash taken must cover the net total.
            if (numCashTaken.Value < NetTotal)
            {
                AppHelper.ShowMessage(this, AppHelper.RightToLeft ? "المبلغ المدفوع أقل من الإجمالي" : "The cash taken is less than the net total");
                return;
            }
            CustomerCashTaken = numCashTaken.Value;
            // The stored change is not rounded; only the labels round to AppHelper.Fraction.
            CustomerCashChange = numCashTaken.Value - NetTotal;
            isPaid = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            isPaid = false;
            Close();
        }
    }
}
