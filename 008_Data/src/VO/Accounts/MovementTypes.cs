/*
 * Lists the kinds of accounting movement, covering sale and purchase invoices, vouchers, balances
 * and orders. Each kind is tied to a LocalResources key for its display text. Values 0 through 23
 * are distinct. The members after None are aliases that share an earlier value. For example,
 * ReceiptCash equals Receipt (6), and Entry and Journal_Voucher both equal EntryVoucher (8).
 * Because they share values, aliases compare equal, and a switch cannot use Receipt and
 * ReceiptCash as two case labels. Enum.ToString on a shared value may return either name.
 */
using Data.VO.Resources;

namespace Data.VO.Accounts
{
    [DescriptionResourceClass(typeof(LocalResources))]
    public enum MovementTypes
    {
        [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
        Sale = 0,
        [DescriptionResourceKey("InvoiceVO_Kinds_Purchase")]
        Purchase = 1,
        [DescriptionResourceKey("InvoiceVO_Kinds_ReturnSale")]
        ReturnSale = 2,
        [DescriptionResourceKey("InvoiceVO_Kinds_ReturnPurchase")]
        ReturnPurchase = 3,
        [DescriptionResourceKey("InvoiceVO_Kinds_DeliveryNote")]
        DeliveryNote = 4,
        [DescriptionResourceKey("InvoiceVO_Kinds_GoodsReceiptNote")]
        GoodsReceiptNote = 5,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_Receipt")]
        Receipt = 6,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_Payment")]
        Payment = 7,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_EntryVoucher")]
        EntryVoucher = 8,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_EntryCurrencyDifference")]
        EntryCurrencyDifference = 9,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_EntryCashBox")]
        EntryCashBox = 10,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_PreviousBalance")]
        PreviousBalance = 11,
        /// <summary>
        /// ChequeVoucher (12) carries no description key, unlike its neighbours.
        /// </summary>
        ChequeVoucher=12,
        [DescriptionResourceKey("InvoiceVO_Kinds_ItemOpeningBalance")]
        ItemOpeningBalance=13,
        /// <summary>
        /// InvoiceVoucher (14) also has no description key.
        /// </summary>
        InvoiceVoucher=14,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_DebitBalance")]
        DebitBalance = 15,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_CreditBalance")]
        CreditBalance = 16,    
        [DescriptionResourceKey("VoucherVO_VoucherKinds_TeacherGroupMonthly")]
        TeacherGroupMonthly = 17,
        [DescriptionResourceKey("InvoiceVO_Kinds_ItemConsumption")]
        ItemConsumption=18,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_EntryVoucherCashUp")]
        EntryVoucherCashUp = 19,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_OpeningBalance")]
        OpeningBalance = 20,
        [DescriptionResourceKey("OrderVO_Kinds_Order")]
        Order=21,
        [DescriptionResourceKey("OrderVO_Kinds_Request")]
        Request=22,
        /// <summary>
        /// No movement (23), added at the end.
        /// </summary>
        None = 23,

        // The callers' names for the movements above, sharing their values.
        [DescriptionResourceKey("VoucherVO_VoucherKinds_Receipt")]
        ReceiptCash = Receipt,
        /// <summary>
        /// PaymentCash is 7, the same as Payment, and repeats its description key.
        /// </summary>
        [DescriptionResourceKey("VoucherVO_VoucherKinds_Payment")]
        PaymentCash = Payment,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_EntryVoucher")]
        Entry = EntryVoucher,
        /// <summary>
        /// Parsing "Journal_Voucher" yields 8, the same value as "Entry" and "EntryVoucher".
        /// </summary>
        [DescriptionResourceKey("VoucherVO_VoucherKinds_EntryVoucher")]
        Journal_Voucher = EntryVoucher,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_PreviousBalance")]
        Previous_Balance = PreviousBalance,
        /// <summary>
        /// Opening equals OpeningBalance (20).
        /// </summary>
        [DescriptionResourceKey("VoucherVO_VoucherKinds_OpeningBalance")]
        Opening = OpeningBalance,
        /// <summary>
        /// Teacher_Start_First_Time_Debit is 15, the same as DebitBalance. The credit alias that
        /// follows is 16.
        /// </summary>
        [DescriptionResourceKey("VoucherVO_VoucherKinds_DebitBalance")]
        Teacher_Start_First_Time_Debit = DebitBalance,
        [DescriptionResourceKey("VoucherVO_VoucherKinds_CreditBalance")]
        Teacher_Start_First_Time_Credit = CreditBalance,
        /// <summary>
        /// TeacherJournalEntryGroupDate equals TeacherGroupMonthly (17).
        /// </summary>
        [DescriptionResourceKey("VoucherVO_VoucherKinds_TeacherGroupMonthly")]
        TeacherJournalEntryGroupDate = TeacherGroupMonthly
    }

}
