/*
 * Reads item display settings from the first ItemSettingVO row, either as the whole entity or as
 * single flags. The one exception reads a pharmacy flag from the first BranchVO row. Every query
 * is limited to one row and marked cacheable.
 */
using Data.VO.Settings;

namespace Data.DAO.Settings
{
    public class ItemSettingDAO : RepositoryBase
    {
        /// <summary>
        /// Returns a new default ItemSettingVO when no row exists, so the result is never null.
        /// </summary>
        public ItemSettingVO GetItemSetting()
        {
            var result = Session.CreateQuery(@"
			FROM ItemSettingVO as itemSetting
			").SetMaxResults(1).SetCacheable(true).UniqueResult<ItemSettingVO>();

            return result == null ? new ItemSettingVO() : result;
        }


        public bool ShowItemPrices()
        {
            return Session.CreateQuery(@"
            SELECT itemSetting.ShowItemPrices
			FROM ItemSettingVO as itemSetting
			").SetMaxResults(1).SetCacheable(true).UniqueResult<bool>();
        }
        public bool ShowSalePrice()
        {
            return Session.CreateQuery(@"
            SELECT itemSetting.ShowSalePrice
			FROM ItemSettingVO as itemSetting
			").SetMaxResults(1).SetCacheable(true).UniqueResult<bool>();
        }

        /// <summary>
        /// Like the customer and supplier limit, a stored 0 becomes int.MaxValue, meaning no limit.
        /// </summary>
        public int getItemShowLimit()
        {
            var Count = Session.CreateQuery(@"
            SELECT itemSetting.ItemShowLimit
			FROM ItemSettingVO as itemSetting
			").SetMaxResults(1).SetCacheable(true).UniqueResult<int>();

            if (Count == 0)
                Count = int.MaxValue;

            return Count;
        }


        public bool ShowItemBalance()
        {
            return Session.CreateQuery(@"
            SELECT itemSetting.ShowItemBalance
			FROM ItemSettingVO as itemSetting
			").SetMaxResults(1).SetCacheable(true).UniqueResult<bool>();
        }

        /// <summary>
        /// Reads the flag from the first branch row, not from the item settings.
        /// </summary>
        public bool IsPharmacyIntegrationEnable()
        {
            return Session.CreateQuery(@"
            SELECT branch.PharmacyIntegrationEnable
			FROM BranchVO as branch
			").SetMaxResults(1).SetCacheable(true).UniqueResult<bool>();
        }
    }
}
