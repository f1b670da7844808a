/*
 * Maps the voucher settings record (VoucherPropertiesVO): form and header sizes, print and footer
 * options, default accounts and currency, and the per-user, per-type and grid child rows. The
 * child collections are inverse, so each child must have its VoucherProperty set before saving or
 * its key column stays empty.
 */
namespace Data.VO.Accounts
{
    using System;
    using Mapping;

    public class VoucherPropertiesMap : EntityWithNameMapping<VoucherPropertiesVO>
    {
        public VoucherPropertiesMap()
        {
            // Cached in the second-level cache without locking, so settings changed in another
            // session can be served stale for a short time.
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.IdNumber);
            Map(e => e.SpecialNumber);
            Map(e => e.FormWidth);
            Map(e => e.FormHeight);
            Map(e => e.BookNumber);
            Map(e => e.Document);
            Map(e => e.Note).Length(750);
            Map(e => e.IsPost);
            Map(e => e.VoucherKind);
            Map(e => e.IsDefault);
            // A length of Int32.MaxValue gives a column large enough for a whole icon image.
            Map(e => e.ImageIco).Length(Int32.MaxValue);
            Map(e => e.PrintAfterSaveOnly);
            Map(e => e.PrintAfterSave);
            Map(e => e.BalancingEntryVoucher);
            Map(e => e.LockFooterAccounts);
            Map(e => e.HideFooterAccounts);
            Map(e => e.CostCenterKind);
            Map(e => e.HeaderWidth);
            Map(e => e.HeaderHeight);
            Map(e => e.HeaderTop);
            Map(e => e.IgnoreLayoutDesign);
            Map(e => e.AutoFollowup);
            Map(e => e.VoucherDate);
            References(x => x.UserFollowup, "UserFollowup").Cascade.None();
            References(x => x.FormControl, "FormControl").Cascade.None();
            // Only Currency is fetched eagerly; the account, branch and cost center references
            // stay lazy proxies until read.
            References(x => x.Currency, "Currency").Cascade.None().Not.LazyLoad();
            References(x => x.AccountOpposite, "AccountOpposite").Cascade.None();
            References(x => x.AccountBank, "AccountBank").Cascade.None();
            References(x => x.AccountPDC, "AccountPDC").Cascade.None();
            References(x => x.AccountDiscount, "AccountDiscount").Cascade.None();
            References(x => x.CostCenter, "CostCenter").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None();
            // Each user, type and grid row holds its own VoucherProperty link and is saved and
            // deleted with the settings.
            HasMany(e => e.PropertyUsers).KeyColumn("VoucherProperty").Inverse().Cascade.AllDeleteOrphan();
            // Removing a type row from the list deletes it on flush.
            HasMany(e => e.VoucherPropertyTypes).KeyColumn("VoucherProperty").Inverse().Cascade.AllDeleteOrphan();
            HasMany(e => e.VoucherPropertyGrid).KeyColumn("VoucherProperty").Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
