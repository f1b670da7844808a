namespace Data.VO.Accounts
{
    using Mapping;

    public class AccountMap : EntityWithNameMapping<AccountVO>
    {
        public AccountMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Index("AccountVO_Code");
            Map(e => e.AccountCode);
            Map(e => e.Type);
            Map(e => e.AccountType);
            Map(e => e.CashFlow);
            Map(e => e.AccountKind);
            Map(e => e.AccountLevel);
            Map(e => e.Budget);
            Map(e => e.Note).Length(750);
            Map(e => e.IsAccountAllocation);
            // The running totals that TeacherVO keeps; 5 decimal places like the voucher rows.
            Map(x => x.LocalDebit).Precision(19).Scale(5);
            Map(x => x.LocalCredit).Precision(19).Scale(5);
            Map(x => x.MainDebit).Precision(19).Scale(5);
            Map(x => x.MainCredit).Precision(19).Scale(5);
            References(x => x.Parent, "Parent").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None();
            References(x => x.AccountFinal, "AccountFinal").Cascade.None();
            // Not inverse: the rows the form adds carry no back reference, so the collection writes
            // the AccountMain column itself.
            HasMany(e => e.AccountSubAllocations).KeyColumn("AccountMain").Cascade.AllDeleteOrphan();
        }
    }

    public class AccountSubMap : EntityWithIdMapping<AccountSubVO>
    {
        public AccountSubMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Percentage).Precision(19).Scale(5);
            References(x => x.Account, "Account").Cascade.None().Not.LazyLoad();
        }
    }
}
