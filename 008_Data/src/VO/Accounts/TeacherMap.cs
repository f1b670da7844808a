/*
 * Maps TeacherVO as a movement row. The row holds posted and deleted flags, the date, type and
 * number of the movement, debit and credit pairs in local, main and other amounts, and references
 * to the account, voucher, invoice, customer and related rows. None of these references cascades.
 */
namespace Data.VO.Accounts
{
    using Mapping;

    public class TeacherMap : EntityWithIdMapping<TeacherVO>
    {
        public TeacherMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.IsPost);
            Map(e => e.IsDeleted);
            // MovementDate, Account, Voucher, Invoice and Customer have named indexes, so queries
            // that filter on these columns can use an index.
            Map(e => e.MovementDate).Index("TeacherVO_MovementDate");
            Map(e => e.MovementType);
            Map(e => e.MovementNumber);
            // Each amount column keeps 19 digits, 5 of them after the point, so 1250.5 is stored
            // as 1250.50000.
            Map(x => x.LocalDebit).Precision(19).Scale(5);
            Map(x => x.LocalCredit).Precision(19).Scale(5);
            Map(x => x.MainDebit).Precision(19).Scale(5);
            Map(x => x.MainCredit).Precision(19).Scale(5);
            Map(x => x.OtherDebit).Precision(19).Scale(5);
            Map(x => x.OtherCredit).Precision(19).Scale(5);
            // Note is limited to 255 characters, while Reference allows 750.
            Map(e => e.Note).Length(255);
            Map(e => e.Reference).Length(750);
            Map(e => e.ItemOrder);
            Map(e => e.BookNumber);
            Map(e => e.Document);
            Map(e => e.VoucherType);
            Map(e => e.InvoiceType);
            References(x => x.Account, "Account").Cascade.None().Index("TeacherVO_Account");
            References(x => x.Voucher, "Voucher").Cascade.None().Index("TeacherVO_Voucher");
            References(x => x.Invoice, "Invoice").Cascade.None().Index("TeacherVO_Invoice");
            References(x => x.CostCenter, "CostCenter").Cascade.None();
            References(x => x.Customer, "Customer").Cascade.None().Index("TeacherVO_Customer");
            References(x => x.CustomerSupplier, "CustomerSupplier").Cascade.None();
            References(x => x.Representative, "Representative").Cascade.None();
            References(x => x.Currency, "Currency").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None();
        }
    }
}
