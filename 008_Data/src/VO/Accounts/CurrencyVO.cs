namespace Data.VO.Accounts
{
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// A currency with its rate against the local one (Price) and the number of fraction digits
    /// amounts are shown with.
    /// </summary>
    [Audited]
    public class CurrencyVO : AppBaseEntity
    {
        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual string CurrencyCode { get; set; }

        public virtual string ShortName { get; set; }

        public virtual string LocalSubName { get; set; }

        public virtual string EnglishSubName { get; set; }

        public virtual decimal Price { get; set; }

        public virtual int Fraction { get; set; }

        public virtual string Note { get; set; }

        public virtual Types Type { get; set; }

        /// <summary>
        /// Local (0), Main (1) and Other (2) match the Local, Main and Other amounts of the voucher
        /// rows. Default, LocalCurrency and Original name the local currency; Primary names
        /// Main (the ledger reports tell Primary apart from Local); Foreign names Other.
        /// UNITED_STATES_TEST is the rate the report engine asks for, stored as Main.
        /// </summary>
        public enum Types
        {
            Local,
            Main,
            Other,
            Default = Local,
            LocalCurrency = Local,
            Primary = Main,
            Original = Local,
            original = Local,
            Foreign = Other,
            UNITED_STATES_TEST = Main
        }
    }

    public class CurrencyMap : EntityWithNameMapping<CurrencyVO>
    {
        public CurrencyMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.CurrencyCode);
            Map(e => e.ShortName);
            Map(e => e.LocalSubName);
            Map(e => e.EnglishSubName);
            Map(e => e.Price).Precision(19).Scale(5);
            Map(e => e.Fraction);
            Map(e => e.Note).Length(750);
            Map(e => e.Type);
        }
    }
}
