namespace Data.VO.Accounts
{
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// A tax rate (PercentageTax, 0 to 100) of one kind, posted to AccountTax. One tax per kind can
    /// be the default.
    /// </summary>
    [Audited]
    public class TaxVO : AppBaseEntity
    {
        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual string Note { get; set; }

        public virtual decimal PercentageTax { get; set; }

        public virtual bool IsDefault { get; set; }

        public virtual TaxKinds TaxKind { get; set; }

        public virtual AccountVO AccountTax { get; set; }

        /// <summary>
        /// Sale (0), Purchase (1), Salary (2), PropetyRent (3) and Added (4); the other names are
        /// the callers' names for the same kinds and share their values.
        /// </summary>
        public enum TaxKinds
        {
            Sale,
            Purchase,
            Salary,
            PropetyRent,
            Added,
            Sales = Sale,
            SaleTax = Sale,
            SalesTaxOnInvoice = Sale,
            TaxableSale = Sale,
            Purchse = Purchase,
            PurchaseTax = Purchase,
            PurchaseTaxOnInvoice = Purchase,
            TaxablePurchase = Purchase,
            SalaryTax = Salary
        }
    }

    public class TaxMap : EntityWithNameMapping<TaxVO>
    {
        public TaxMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.Note).Length(750);
            Map(e => e.PercentageTax).Precision(19).Scale(5);
            Map(e => e.IsDefault);
            Map(e => e.TaxKind);
            References(x => x.AccountTax, "AccountTax").Cascade.None().Not.LazyLoad();
        }
    }
}
