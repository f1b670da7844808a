namespace AppServer.AppCode
{
    /// <summary>
    /// Message numbers that the business layer puts in an exception's HResult and that screens
    /// handle themselves instead of only showing the error.
    /// </summary>
    public enum AppExceptionHandling
    {
        /// <summary>
        /// The invoice's voucher does not balance by a fraction amount (message 28);
        /// AppInvoiceHelper.FractionSettlement can settle it.
        /// </summary>
        CheckFractionAmountValidation = 28
    }
}
