/*
 * Maps the stock transfer header to the database. It stores the numbering, date, note, currency
 * and posting fields, plus references to stores, debit and credit accounts, branch, currency,
 * voucher and properties. Its lines are kept as an inverse one-to-many on the "StockTransfer"
 * column. Cascades control which related rows are written together with the header.
 */
using System;
using System.Linq;
using Data.Mapping;
using Data.VO.Commons;
using FluentNHibernate.Mapping;
using Data.VO.Accounts;

namespace Data.VO.Store.StockTransfer
{
    public class StockTransferMap : EntityWithUserEditedMapping<StockTransferVO>
    {
        public StockTransferMap()
        {
            // Code gets a database index named "ItemTransferVO_Code" for lookups by code.
            Map(e => e.Code).Index("ItemTransferVO_Code");
            Map(e => e.Number);
            Map(e => e.TransferDate);
            Map(e => e.Note);
            Map(e => e.SpecialNumber);
            Map(e => e.BookNumber);
            Map(e => e.Document);
            Map(e => e.CurrencyEquivalent);
            Map(e => e.Total);
            Map(e => e.IsPost);
            Map(e => e.IsWithVoucher);
            // With AllDeleteOrphan, saving or deleting the header saves or deletes its lines, and
            // a line removed from the collection is deleted. Each line's own StockTransfer
            // reference writes the key.
            HasMany(e => e.TransferItems).KeyColumn("StockTransfer").Not.LazyLoad().Cascade.AllDeleteOrphan().Not.KeyNullable().Not.KeyUpdate().Inverse();
            References(x => x.StoreFrom, "StoreFrom").Not.LazyLoad().Cascade.None();
            References(x => x.StoreTo, "StoreTo").Not.LazyLoad().Cascade.None();
            References(e => e.AccountDebit, "AccountDebit").Cascade.None().Not.LazyLoad();
            References(e => e.AccountCredit, "AccountCredit").Cascade.None().Not.LazyLoad();
            References(e => e.Branch, "Branch").Cascade.None().Not.LazyLoad();
            References(e => e.Currency, "Currency").Cascade.None().Not.LazyLoad();
            // Voucher is the only reference here with Cascade.All, so saving or deleting a
            // transfer also saves or deletes its voucher.
            References(e => e.Voucher, "Voucher").Cascade.All().Not.LazyLoad();
            // Each transfer must have a StockTransferProperty, which is never cascaded.
            References(e => e.StockTransferProperty, "StockTransferProperty").Cascade.None().Not.LazyLoad().Not.Nullable();
        }
    }
}
