using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.VO.Store;
using NHibernate;


namespace Data.DAO.Store
{
    public class ItemPriceChangeDAO : RepositoryBase
    {
        /// <summary>
        /// Get time period of ItemPriceChange
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        public IList GetItemPriceChangesByEffectDate(DateTime fromDate, DateTime toDate,ItemVO item)
        {
            // The start date is moved to the start of its day, so price changes earlier that same
            // day fall inside the range.
            fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, 0, 0, 0);

            // The item filter is added only when the item has a code, and Code is bound below
            // under the same condition; the two checks must stay in step or the query fails on an
            // unbound or unknown parameter.
            String strItemCode3928 = "";
            if (item != null && item.Code != null)
            {
                strItemCode3928 = "AND item.Code = :Code";
            }
            // Starts from detail rows and uses DISTINCT so each price change appears once per
            // match. The subquery counts all its details, not only those matching the item. Rows
            // are object arrays in select order.
            IQuery q =
                Session.CreateQuery(@"
                                SELECT DISTINCT
                                    
                                    itemPrCh.Id,
                                    itemPrCh.Code,
                                    itemPrCh.Number,
                                    itemPrCh.EnglishName,
                                    itemPrCh.LocalName,
                                    itemPrCh.EffectDate,
                                    itemPrCh.ChangedDate,
                                    itemPrCh.Status,
                                    (SELECT COUNT(*) 
                                        from ItemPriceChangeDetailVO detail
                                        WHERE detail.ItemPriceChange.Id = itemPrCh.Id
                                    )
                                    
                                FROM ItemPriceChangeDetailVO itemPrChDetail
                                    LEFT JOIN itemPrChDetail.ItemPriceChange itemPrCh
                                    LEFT JOIN itemPrChDetail.Item item
                                WHERE 
                                    itemPrCh.EffectDate BETWEEN :fromDate AND :toDate
                                    " + strItemCode3928 + @"
            ").SetParameter("fromDate", fromDate)
                  .SetParameter("toDate", toDate)
                  .SetReadOnly(true);
            if (item != null && item.Code != null)
            {
                q.SetParameter("Code", item.Code);
            };
            return q.List();
            
        }

        /// <summary>
        /// Get ItemPriceChange by ID
        /// </summary>
        /// <param name="itemPriceChangeId"></param>
        /// <returns></returns>
        public ItemPriceChangeVO GetItemPriceChangeByID(System.Guid itemPriceChangeId)
        {

            // Fetch-joins the details in one query; returns null when no price change has this id.
            return Session.CreateQuery(
			                    @"FROM ItemPriceChangeVO as itemPrCh
                                    left join fetch itemPrCh.ItemPriceChangeDetails

			                    WHERE
			                        itemPrCh.Id =:  id
			").SetParameter("id", itemPriceChangeId).UniqueResult<ItemPriceChangeVO>();

        }

        /// <summary>
        /// At most one row is returned; the parameter is bound to the code of the object passed in.
        /// </summary>
        public IList GetItemsPriceChangeByCode(ItemPriceChangeVO Code)
        {
            return Session.CreateQuery(@"
                                SELECT 
                                    itemPrCh.Code
                                FROM ItemPriceChangeVO itemPrCh
                                WHERE 
                                    itemPrCh.Code = :Code
            ").SetParameter("Code", Code.Code).SetMaxResults(1).SetReadOnly(true).List();
        }

        /// <summary>
        /// Get Item's info by ID
        /// </summary>
        /// <param name="id">Item's ID</param>
        /// <returns>Item's info by ID</returns>
        public IList GetItemsPriceChangeDetailByEffectDate(Guid id)
        {
            // One row per detail of the given price change, as object arrays in select order.
            return Session.CreateQuery(@"
                                SELECT 
                                    itemPrChDetail.Id,
                                    itemPrChDetail.OldSalePrice,
                                    itemPrChDetail.NewSalePrice,
                                    itemPrChDetail.ItemSequence,
                                    item.Code,
                                    item.EnglishName,
                                    item.LocalName
                                FROM ItemPriceChangeDetailVO itemPrChDetail
                                    LEFT JOIN itemPrChDetail.ItemPriceChange itemPrCh
                                    LEFT JOIN itemPrChDetail.Item item
                                Where
                                    itemPrCh.Id = :id
            ").SetParameter("id", id).SetReadOnly(true).List();
        }
        /// <summary>
        /// آخر كود محدد 
        /// فك قراءة - مستويات
        /// </summary>
        /// <returns></returns>
        public string GetLastItemPriceChangeCode()
        {

            // The longest code, and the highest of those, is the last, so "10" ranks above "9".
            // An empty table gives "1".
            string result = Session.CreateQuery(@"
                                            SELECT 
                                                iItemPriceChange.Code
                                            FROM 
                                                ItemPriceChangeVO as iItemPriceChange
                                            ORDER BY LENGTH(iItemPriceChange.Code) DESC, iItemPriceChange.Code DESC
			").SetMaxResults(1).UniqueResult<string>();
            if (string.IsNullOrEmpty(result))
                return "1";
            return result;


        }
            
        /// <summary>
        /// Check if Code exist
        /// </summary>
        /// <param name="itemPrCh"></param>
        /// <returns>True - Code does exist. False - Code doesn't exist</returns>
        public bool isCodeExist(ItemPriceChangeVO itemPrCh)
        {

            // Exact code match; a null code matches nothing and reports false.
            long count = Session.CreateQuery(@"
                        SELECT COUNT(*) 
                        FROM ItemPriceChangeVO as itemPrCh
                        WHERE 
                            itemPrCh.Code= :code
            ").SetParameter("code", itemPrCh.Code).UniqueResult<long>();
            if (count == 0)
                return false;
            return true; 
    
        }
        

        /// <summary>
        /// It gives all items price change need to change, when time comes.
        /// Also it has all items haven't changed.
        /// We need these items to compare their old price with current sale price value.
        /// </summary>
        /// <returns>all ItemPriceChanges are Scheduled, partially or changed</returns>

        public IList GetItemPriceTimeToChangeIt()
        {
            // Price changes still Scheduled or Partially whose effect date has passed, one row per
            // detail with the item's current sale price for comparison. DateTime.Now means local
            // server time.
            return Session.CreateQuery(@"
                                SELECT DISTINCT
                                    itemPrCh.Id,
                                    itemPrCh.EffectDate,
                                    itemPrCh.ChangedDate,
                                    itemPrCh.Status,
                                    itemPrChDetail.Id,
                                    itemPrChDetail.OldSalePrice,
                                    itemPrChDetail.NewSalePrice,
                                    itemPrChDetail.Status,
                                    item.Id,
                                    item.SalePrice
                                FROM ItemPriceChangeVO itemPrCh  
                                    LEFT JOIN itemPrCh.ItemPriceChangeDetails itemPrChDetail
                                    LEFT JOIN itemPrChDetail.Item item 
                                WHERE 
                                    (itemPrCh.Status = :Scheduled OR itemPrCh.Status = :Partially)
                                    AND 
                                    itemPrCh.EffectDate <= :DateTime
            ").SetParameter("DateTime", DateTime.Now)
              .SetParameter("Scheduled", ItemPriceChangeVO.Statuses.Scheduled)
              .SetParameter("Partially", ItemPriceChangeVO.Statuses.Partially)
              .SetReadOnly(true)
              .List();

        }


    }
}
