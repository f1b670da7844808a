/*
 * Maps StockTransferPropertyVO with FluentNHibernate under a non-strict read-write second-level
 * cache. Store, account and currency references load eagerly and branch loads lazily. None of
 * these references cascade, so saving a property does not save those records. Both child
 * collections are keyed by the children's StockTransferProperty column and cascade
 * all-delete-orphan, so removing an item from either list deletes its row.
 */
using System;
using System.Linq;
using FluentNHibernate.Mapping;
using Data.VO.Accounts;
using Data.VO.Store;
using Data.VO.Commons;
using Data.VO.UserAccess;
using NHibernate.Envers.Configuration.Attributes;
using Data.Mapping;

namespace Data.VO.Store.StockTransfer
{
    public class StockTransferPropertyMap : EntityWithNameMapping<StockTransferPropertyVO>
    {
        public StockTransferPropertyMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Index("StockTransferProperty_Code");
            Map(e => e.AutoNumber);
            Map(e => e.BookNumber);
            Map(e => e.SpecialNumber);
            Map(e => e.Document);
            Map(e => e.FormWidth);
            Map(e => e.FormHeight);
            Map(e => e.Note);

            Map(e => e.IsDefault);
            Map(e => e.IdNumber);
            // Maximum length keeps the stored icon bytes from being held to a default column size.
            Map(e => e.ImageIco).Length(int.MaxValue);
            Map(e => e.PrintAfterSave);
            Map(e => e.IsWithVoucher);
            Map(e => e.PricePolicy);
            Map(e => e.AccountCreditHide);
            Map(e => e.AccountCreditLock);
            Map(e => e.AccountDebitHide);
            Map(e => e.AccountDebitLock);


            References(x => x.StoreFrom, "StoreFrom").Not.LazyLoad().Cascade.None();
            References(x => x.StoreTo, "StoreTo").Not.LazyLoad().Cascade.None();
            References(e => e.AccountDebit, "AccountDebit").Cascade.None().Not.LazyLoad();
            References(e => e.AccountCredit, "AccountCredit").Cascade.None().Not.LazyLoad();
            References(e => e.Currency, "Currency").Cascade.None().Not.LazyLoad();
            References(e => e.Branch, "Branch").Cascade.None();
            // PropertyUsers is extra-lazy and is fetched by separate selects in batches of 25, so
            // a count or a contains check need not load the whole list.
            HasMany(e => e.PropertyUsers)
               .BatchSize(25).KeyColumn("StockTransferProperty").Inverse().Cascade.AllDeleteOrphan()
               .Not.KeyNullable()
               .Not.KeyUpdate()
               .ExtraLazyLoad()
               .Fetch.Select();
            // Grid rows are not lazy and are fetched with an outer join, so they arrive with the
            // property instead of through a later select.
            HasMany(e => e.StockTransferPropertyGrids).KeyColumn("StockTransferProperty").Inverse().Cascade.AllDeleteOrphan().Not.KeyNullable().Not.KeyUpdate().Not.LazyLoad().Fetch.Join();
        }
    }
}
