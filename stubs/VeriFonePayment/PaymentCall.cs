// Stand-in for the VeriFone card payment terminal library (VeriFonePayment): the call that asks the
// terminal on a serial port to take a card payment, and the terminal's answer. There is no payment
// terminal here, so every payment is declined with "no terminal" and nothing is ever approved.
using Data.CommonMethods;

namespace VeriFonePayment
{
    public class PaymentResponse
    {
        public bool IsSuccessful { get; set; }
        public string ResponseMessage { get; set; }
        public string ApprovalCode { get; set; }
        public string CreditCardNumber { get; set; }
    }

    public class PaymentCall
    {
        /// <summary>The terminal settings last given; the next payment uses them when none are passed.</summary>
        private static PaymentMachine _setting;

        public void setVeriPhoneSetting(PaymentMachine paymentMachine)
        {
            _setting = paymentMachine;
        }

        /// <summary>Asks the terminal to take amount for the invoice: declined, as no terminal answers.</summary>
        public PaymentResponse PaymentResponse(string invoiceCode, decimal amount, PaymentMachine paymentMachine)
        {
            PaymentMachine machine = paymentMachine ?? _setting;
            string port = machine?.PortName ?? "(no port set)";
            string terminal = machine?.TerminalId ?? "";
            return new PaymentResponse
            {
                IsSuccessful = false,
                ResponseMessage = string.Format("Declined: no VeriFone payment terminal {0} answers on {1}; invoice {2} ({3}) was not charged.", terminal, port, invoiceCode, amount),
                ApprovalCode = null,
                CreditCardNumber = null
            };
        }
    }
}
