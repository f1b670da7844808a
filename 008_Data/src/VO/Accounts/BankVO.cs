/*
 * Declares the bank entity, audited by NHibernate Envers so that changes are kept as revisions,
 * and maps it with caching, an index on Code, and account and branch references that do not
 * cascade.
 */
namespace Data.VO.Accounts
{
    using Commons;
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// A bank (or a card machine when IsVisaAccount) with the account its cheques and card payments
    /// post to.
    /// </summary>
    [Audited]
    public class BankVO : AppBaseEntity
    {
        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual string Note { get; set; }

        public virtual string BankAccountNumber { get; set; }

        public virtual string BankIBAN { get; set; }

        public virtual bool IsVisaAccount { get; set; }

        public virtual byte[] Photo { get; set; }

        public virtual AccountVO Account { get; set; }

        public virtual BranchVO Branch { get; set; }
    }

    public class BankMap : EntityWithNameMapping<BankVO>
    {
        public BankMap()
        {
            // NonStrictReadWrite caching does not lock cached rows on update, so another session
            // can briefly read a stale bank.
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Index("BankVO_Code");
            Map(e => e.Number);
            Map(e => e.Note).Length(750);
            Map(e => e.BankAccountNumber);
            Map(e => e.BankIBAN);
            Map(e => e.IsVisaAccount);
            // A length of int.MaxValue maps Photo to an unbounded binary column.
            Map(e => e.Photo).Length(int.MaxValue);
            References(x => x.Account, "Account").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None();
        }
    }
}
