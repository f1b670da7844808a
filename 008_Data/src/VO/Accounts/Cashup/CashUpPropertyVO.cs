/*
 * Declares the audited settings entity of a till and its mapping. Boolean flags choose what a
 * cash-up shows, prints and emails. References name the cashier, the supervisor, the branch and
 * six accounts that cash-ups post to. None of these references cascades, so the users, the branch
 * and the accounts must already exist before a till is saved, and saving or deleting a till never
 * writes them.
 */
namespace Data.VO.Accounts.Cashup
{
    using Commons;
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// The settings of one till: who works it, which accounts its cash-ups post to, and what a
    /// cash-up shows and prints.
    /// </summary>
    [Audited]
    public class CashUpPropertyVO : AppBaseEntity
    {
        public virtual string Code { get; set; }

        public virtual int IdNumber { get; set; }

        public virtual string Note { get; set; }

        public virtual byte[] ImageIco { get; set; }

        /// <summary>
        /// IsDefault is an int rather than a bool, so it is stored as a plain integer column.
        /// </summary>
        public virtual int IsDefault { get; set; }

        public virtual bool PrintCashUpAfterSave { get; set; }

        public virtual bool PrintItemsAfterSave { get; set; }

        public virtual bool EmailAfterSave { get; set; }

        public virtual bool ShowPaymentVouchers { get; set; }

        public virtual bool ShowReceiptVouchers { get; set; }

        public virtual bool ShowInvoices { get; set; }

        public virtual bool ShowSaleReturn { get; set; }

        public virtual bool IncludePrintItems { get; set; }

        /// <summary>
        /// When set, a cash-up covers movements up to the time it is made, not only whole days.
        /// </summary>
        public virtual bool CashUpToDateTime { get; set; }

        public virtual bool FullScreen { get; set; }

        public virtual UserVO Cashier { get; set; }

        public virtual UserVO Supervisor { get; set; }

        public virtual BranchVO Branch { get; set; }

        public virtual AccountVO AccountCash { get; set; }

        public virtual AccountVO AccountShortage { get; set; }

        public virtual AccountVO AccountSurplus { get; set; }

        public virtual AccountVO AccountPaymentCashBox { get; set; }

        public virtual AccountVO AccountReceiptCashBox { get; set; }

        public virtual AccountVO SaleReturnCashBox { get; set; }
    }

    public class CashUpPropertyMap : EntityWithNameMapping<CashUpPropertyVO>
    {
        public CashUpPropertyMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            // Here the index is on IdNumber, not on Code, so lookups by IdNumber are the ones the
            // index serves.
            Map(e => e.IdNumber).Index("CashUpPropertyVO_IdNumber");
            Map(e => e.Note).Length(750);
            // A length of int.MaxValue maps the icon to an unbounded binary column.
            Map(e => e.ImageIco).Length(int.MaxValue);
            Map(e => e.IsDefault);
            Map(e => e.PrintCashUpAfterSave);
            Map(e => e.PrintItemsAfterSave);
            Map(e => e.EmailAfterSave);
            Map(e => e.ShowPaymentVouchers);
            Map(e => e.ShowReceiptVouchers);
            Map(e => e.ShowInvoices);
            Map(e => e.ShowSaleReturn);
            Map(e => e.IncludePrintItems);
            Map(e => e.CashUpToDateTime);
            Map(e => e.FullScreen);
            // Cashier and Supervisor both reference UserVO but in separate columns. Cascade None
            // means saving a till never saves or changes either user.
            References(x => x.Cashier, "Cashier").Cascade.None();
            References(x => x.Supervisor, "Supervisor").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None();
            // Each of the six account references has its own column. Because none of them
            // cascades, deleting a till leaves every account untouched.
            References(x => x.AccountCash, "AccountCash").Cascade.None();
            References(x => x.AccountShortage, "AccountShortage").Cascade.None();
            References(x => x.AccountSurplus, "AccountSurplus").Cascade.None();
            References(x => x.AccountPaymentCashBox, "AccountPaymentCashBox").Cascade.None();
            References(x => x.AccountReceiptCashBox, "AccountReceiptCashBox").Cascade.None();
            References(x => x.SaleReturnCashBox, "SaleReturnCashBox").Cascade.None();
        }
    }
}
