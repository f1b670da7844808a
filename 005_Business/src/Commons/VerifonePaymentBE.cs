/*
 * Sends an invoice's code and its net total, rounded to Fraction decimal places, to the given
 * payment machine and returns the machine's response.
 */
using Data.CommonMethods;
using Data.VO.Store;
using System;
using VeriFonePayment;
using static Data.AppBaseEntity;

namespace Business.Commons
{
    public class VerifonePaymentBE
    {
        public PaymentResponse Pay(ref InvoiceVO invoice, PaymentMachine paymentMachine)
        {
            // Decimal.Round with no mode rounds half to even, so 10.125 becomes 10.12 when
            // Fraction is 2.
            return new VeriFonePayment.PaymentCall().PaymentResponse(invoice.Code,Decimal.Round(invoice.InvoiceTotalNet,Data.AppBaseEntity.Fraction),paymentMachine);
        }
    }
}
