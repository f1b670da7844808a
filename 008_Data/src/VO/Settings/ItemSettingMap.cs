/*
 * Maps the item settings entity with Fluent NHibernate. Its display flags, price policies and
 * limits become columns, and the purchase and sale invoice links become many-to-one references.
 */
using Data.VO.Settings;
using System.Linq;
using Data.Mapping;
using Data.VO.Store;

namespace Data.VO.Settings
{
    public class ItemSettingMap : EntityWithNameMapping<ItemSettingVO>
    {
        public ItemSettingMap()
        {
            // Uses the second-level cache without locking, so a concurrent update can leave a
            // cached copy briefly stale.
            Cache.NonStrictReadWrite();
            Map(e => e.ShowItemBalance);
            Map(e => e.ShowSalePrice);
            Map(e => e.ShowItemPrices);
            Map(e => e.SalePricePolicy);
            Map(e => e.PurchasePricePolicy);
            Map(e => e.ItemShowLimit);
            Map(e => e.EnforceSalePriceMoreCost);
            Map(e => e.NoDuplicateItemName);
            Map(e => e.NoSaleZeroBalance);

            // Fetch.Join loads the invoice in the same select through an outer join, and
            // Cascade.None keeps saves and deletes from reaching it.
            this.References(x => x.InvoicePurchase, "InvoicePurchase").Cascade.None().Fetch.Join();
            this.References(x => x.InvoiceSale, "InvoiceSale").Cascade.None().Fetch.Join();
        }
    }
}
