/*
 * Reads stock items and their QR field settings through the NHibernate session from
 * RepositoryBase, using HQL, LINQ and one join-fetch fragment shared by several queries. The
 * search methods GetBy(Guid, string, bool) and GetItemListBy select plain columns and pass the
 * rows to itemLinsBind, which builds lightweight ItemVO objects from fixed column positions. Those
 * searches and GetItemsBy(Guid) add the string from UserGroupClause. That string depends on the
 * static ItemGroupIds list, which is loaded once for the current user's group when the type is
 * first used and then shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.DAO.Commons;
using Data.VO;
using Data.VO.Store;
using Data.DAO.Settings;
using System.Windows;
using NHibernate.Transform;

namespace Data.DAO.Store
{
    public class ItemDAO : RepositoryBase
    {
        /// <summary>
        /// Filled from the database by the static initializer on first use of the type, so the
        /// current user must already be set by then; holds null if that load threw.
        /// </summary>
        public static IList<Guid> ItemGroupIds = GetItemGroupIds();
        /// <summary>
        /// Searches items by name, code or number, optionally within one group, and returns at most
        /// the configured show limit unless getAll is true. Example: code "A1,B2" matches codes A1
        /// or B2 exactly, plus any name, code or number containing the whole text "A1,B2".
        /// </summary>
        public IList<ItemVO> GetBy(Guid groupId, string code ,bool getAll = false)
        {
            // Int32.MaxValue makes SetMaxResults effectively unlimited when getAll is true.
            int limit = Int32.MaxValue;
            if(getAll == false)
            {
                limit = new ItemSettingDAO().getItemShowLimit();
            }
            // With no comma the list holds one empty string, which keeps the IN list from being
            // empty while the LIKE on code does the matching.
            string[] codes = new string[] { "" };
            if (code.Contains(","))
            {
                codes = code.Split(',');
            }
            // The column order here must match the indexes read in itemLinsBind. An empty groupId
            // sends allItem = 1, so "1 = 1" holds and the group filter is ignored.
            IList resultList = Session.CreateQuery(@"
			SELECT item.Id,item.Code,item.LocalName,item.EnglishName
            ,item.CostPrice,item.AveragePrice,item.LastEntryPrice,item.SalePrice
            ,item.SpecialPrice,item.PurchasePrice,item.WholesalePrice,item.WholesalePriceHalf
            ,item.ExportPrice ,item.CommissionPrice ,item.ManufacturingPrice
			,item.ItemGroup.Id,item.Photo, item.ItemGroup.ArgbColor,item.TotalBalance
			FROM ItemVO as item

			WHERE
			( item.ItemGroup.Id =:  groupId OR 1=: allItem)
            " + UserGroupClause() + @"
			AND
			(
			item.LocalName LIKE :code
			OR item.EnglishName LIKE :code
			OR item.Code LIKE :code
            OR item.Code IN (:codes)
            OR item.Number LIKE :code
			)
			Order BY item.ItemGroup.Code,item.Code ASC
			")
            .SetParameter("code", "%" + code + "%")
            .SetParameter("groupId", groupId != Guid.Empty ? groupId : Guid.Empty)
            .SetParameter("allItem", groupId != Guid.Empty ? 0 : 1)
            .SetParameterList("codes", codes)
            .SetMaxResults(limit)
            .SetCacheable(true)
            .List();
            return itemLinsBind(resultList);
          
         
        }

        /// <summary>
        /// Turns projected rows into ItemVO objects by position. A four-column row, from
        /// GetItemListBy, stops after Id, Code and the two names. A nineteen-column row, from
        /// GetBy, also fills the prices, group, photo, colour and balance.
        /// </summary>
        private IList<Data.VO.Store.ItemVO> itemLinsBind(IList resultList)
        {
            IList<ItemVO> result = new List<ItemVO>();

            int i = 0;

            foreach (var resultRow in resultList)
            {

                // The column index restarts for each row; every column read moves it forward by
                // one.
                i = 0;
                Data.VO.Store.ItemVO item = new Data.VO.Store.ItemVO();
                object[] row = (object[])resultRow;

                item.Id = (Guid)row[i++]; //pk
                item.Code = Convert.ToString(row[i++]);
                item.LocalName = Convert.ToString(row[i++]);
                item.EnglishName = Convert.ToString(row[i++]);

                // Row length alone tells the two projections apart, so adding columns to either
                // query means changing this check.
                if (row.Length == 4)
                {
                    result.Add(item);
                    continue;
                }
    
                // Convert.ToDecimal yields 0 for a null column, so missing prices come back as
                // zero rather than failing.
                item.CostPrice = Convert.ToDecimal(row[i++]);
                item.AveragePrice = Convert.ToDecimal(row[i++]);
                item.LastEntryPrice = Convert.ToDecimal(row[i++]);
                item.SalePrice = Convert.ToDecimal(row[i++]);
                item.SpecialPrice = Convert.ToDecimal(row[i++]);
                item.PurchasePrice = Convert.ToDecimal(row[i++]);
                item.WholesalePrice = Convert.ToDecimal(row[i++]);
                item.WholesalePriceHalf = Convert.ToDecimal(row[i++]);
                item.ExportPrice = Convert.ToDecimal(row[i++]);
                item.CommissionPrice = Convert.ToDecimal(row[i++]);
                item.ManufacturingPrice = Convert.ToDecimal(row[i++]);
                // Only the group Id is set on a new StoreVO; no other group data is loaded.
                item.ItemGroup = new StoreVO();
                item.ItemGroup.Id = (Guid)row[i++];
                // Photo sits at index 16. A null photo leaves the property unset, but the index
                // must still advance so colour (17) and balance (18) are read from the right
                // columns.
                if (row[i] != null)
                {
                    item.Photo = (byte[])row[i++];
                }
                else
                {
                    i++;
                }
                item.ItemGroupArgbColor = Convert.ToInt32(row[i++]);
                item.TotalBalance = Convert.ToDecimal(row[i++]);


                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Returns every QR field setting in display order, read-only.
        /// </summary>
        public IList<ItemQRVO> GetItemQR()
        {
            return Session.CreateQuery(@"
			FROM ItemQRVO as itemQR
            ORDER BY itemQR.SequenceOrder
			")
            .SetReadOnly(true)
            .List<ItemQRVO>();
        }
        
	    /// <summary>
	    /// Same ordering as GetItemQR, limited to settings whose IsShow equals the argument.
	    /// </summary>
	    public IList<ItemQRVO> GetItemQRBy(bool isShow)
        {
            return Session.CreateQuery(@"
			FROM ItemQRVO as itemQR
            WHERE
            itemQR.IsShow =:isShow
            ORDER BY itemQR.SequenceOrder
			")
            .SetParameter("isShow", isShow)
            .SetCacheable(true)
            .List<ItemQRVO>();
        }

        /// <summary>
        /// Returns only the FieldId values of the matching settings, in SequenceOrder, as an
        /// untyped list.
        /// </summary>
        public IList GetItemQRFileds(bool isShow)
        {
            return Session.CreateQuery(@"
            SELECT itemQR.FieldId
			FROM ItemQRVO as itemQR
            WHERE
            itemQR.IsShow =:isShow
            ORDER BY itemQR.SequenceOrder
			")
            .SetParameter("isShow", isShow)
            .SetCacheable(true)
            .List();
        }

        /// <summary>
        /// Loads full ItemVO entities for one group, or for all groups when groupId is Guid.Empty,
        /// through the same allItem switch as GetBy.
        /// </summary>
        public IList<ItemVO> GetItemsBy(Guid groupId)
        {
            return Session.CreateQuery(@"
			FROM ItemVO as item

			WHERE
			( item.ItemGroup.Id =:  groupId OR 1=: allItem)
            " + UserGroupClause() + @"

			Order BY item.ItemGroup.Code,item.Code ASC
			")
            .SetParameter("groupId", groupId != Guid.Empty ? groupId : Guid.Empty)
            .SetParameter("allItem", groupId != Guid.Empty ? 0 : 1)
            .SetReadOnly(true)
            .List<ItemVO>();
        }

        /// <summary>
        /// Returns sale, purchase, last entry and cost price plus total balance, in that order, for
        /// one item, or null when no item has that Id.
        /// </summary>
        public Tuple<decimal,decimal , decimal,decimal,decimal> getItemPrices(Guid itemId)
        {
            foreach (object[] row in Session.CreateQuery(@"
			SELECT item.SalePrice,item.PurchasePrice,item.LastEntryPrice,item.CostPrice,item.TotalBalance
			FROM ItemVO as item
			WHERE
			item.Id = :itemId
			")
            .SetParameter("itemId", itemId)
            .SetMaxResults(1)
            .SetCacheable(true)
            .List())
            {
                // The loop body runs at most once because of SetMaxResults(1), so the first row is
                // returned directly.
                return Tuple.Create((decimal)row[0], (decimal)row[1], (decimal)row[2], (decimal)row[3], (decimal)row[4]);
            }

            return null;
        }

        /// <summary>
        /// Returns the Number of the group's item with the highest ItemSequence, or null when the
        /// group has no items.
        /// </summary>
        public string GetLastNumberByGroup(Guid groupId)
        {
            return Session.CreateQuery(
                @"
			SELECT item.Number FROM ItemVO as item
			WHERE
            item.ItemGroup.Id = :groupId
            ORDER BY item.ItemSequence DESC
			"
                
                )
                .SetParameter("groupId", groupId)
                .SetMaxResults(1)
                .UniqueResult<string>();
        }

        /// <summary>
        /// True only when the group has no items at all.
        /// </summary>
        public bool isFirstItemInGroup(Guid groupId)
        {
            if (Session.CreateQuery(
                @"
			SELECT COUNT (*) FROM ItemVO as item
			WHERE item.ItemGroup.Id = :groupId
			"
                
                )
                .SetParameter("groupId", groupId)
                .UniqueResult<long>() == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike GetLastNumberByGroup, this returns the Code of the group's highest-sequence item,
        /// and an empty string when the group is empty.
        /// </summary>
        public string GetLastItemNumberByGroup(StoreVO group)
        {
            var Item = Session.CreateQuery(@"
			FROM ItemVO as item
			LEFT JOIN FETCH item.ItemGroup as grop
			WHERE
			grop.Id =:  groupId
			Order BY item.ItemSequence DESC
			")
            .SetMaxResults(1)
            .SetParameter("groupId", group.Id)
            .UniqueResult<ItemVO>();
            if (Item == null)
                return "";
            else
                return Item.Code;
        }

        /// <summary>
        /// Loads fully fetched items whose code is in the list. The collection fetch on
        /// ItemBalances repeats each root once per balance row, so DistinctRootEntity collapses
        /// them back to one object per item.
        /// </summary>
        public IList<ItemVO> GetItemsBy(List<string> itemCodes)
        {
            return Session.CreateQuery(@"
			FROM ItemVO as item

            left join fetch item.Store
            left join fetch item.ItemGroup
            left join fetch item.Color
            left join fetch item.Size
            left join fetch item.PurchaseAccount
            left join fetch item.PurchaseReturnAccount
            left join fetch item.SaleAccount
            left join fetch item.SaleReturnAccount
            left join fetch item.CostAccount
            left join fetch item.StockAccount
            left join fetch item.PurchaseTax
            left join fetch item.SaleTax

            left join fetch item.ItemBalances

			WHERE
			item.Code IN (:itemCodes)
			")
            .SetParameterList("itemCodes", itemCodes)
            .SetResultTransformer(Transformers.DistinctRootEntity)
            .List<ItemVO>();
        }
        
        /// <summary>
        /// Loads one item by Id with the same set of fetched associations as
        /// GetItemsBy(List&lt;string&gt;), or returns null when no item has that Id.
        /// </summary>
        public ItemVO GetBy(Guid id)
        {
            return Session.CreateQuery(@"
			FROM ItemVO as item

            left join fetch item.Store
            left join fetch item.ItemGroup
            left join fetch item.Color
            left join fetch item.Size
            left join fetch item.PurchaseAccount
            left join fetch item.PurchaseReturnAccount
            left join fetch item.SaleAccount
            left join fetch item.SaleReturnAccount
            left join fetch item.CostAccount
            left join fetch item.StockAccount
            left join fetch item.PurchaseTax
            left join fetch item.SaleTax

            left join fetch item.ItemBalances

			WHERE
			item.Id =:  id
			")
            .SetParameter("id", id)
            .UniqueResult<ItemVO>();
        }
        
        /// <summary>
        /// Returns the highest ItemSequence plus one.
        /// </summary>
        public int GetLastItemSequence()
        {
            // The query takes the single highest ItemSequence; the + 1 is applied in memory, so
            // the next item gets, for example, 41 after 40.
            return Session.CreateQuery(@"
			Select ItemSequence FROM ItemVO as item

			Order BY item.ItemSequence DESC
			")
            .SetMaxResults(1)
            .UniqueResult<int>() + 1;

        }


	    /// <summary>
	    /// Searches by the same text rules as GetBy but returns full entities with units fetched,
	    /// ordered by code only.
	    /// </summary>
	    public IList<ItemVO> GetItemsByCode(string code, Guid groupId)
        {
            string[] codes = new string[] { "" };
            if (code.Contains(","))
            {
                codes = code.Split(',');
            }
            return Session.CreateQuery(@"
			FROM ItemVO as item
            LEFT JOIN FETCH item.Units as units
			WHERE
			(item.ItemGroup.Id = :groupId OR 1=: AllGroup)
            " + UserGroupClause() + @"
			AND
            (
            item.LocalName LIKE :code
			OR item.EnglishName LIKE :code
            OR item.Number LIKE :code
            OR item.Code LIKE :code
            OR item.Code IN (:codes)
            )

			Order BY item.Code ASC
			")
            .SetParameter("code", "%" + code + "%")
            .SetParameter("groupId", groupId != Guid.Empty ? groupId : Guid.Empty)
            .SetParameter("AllGroup", groupId != Guid.Empty ? 0 : 1)
            .SetResultTransformer(Transformers.DistinctRootEntity)
            .SetParameterList("codes", codes)
            .SetReadOnly(true)
            .SetCacheable(true)
            .List<ItemVO>().Take(150).ToList();
        }

        

        /// <summary>
        /// Returns the cached list when it already has entries, so only an empty or null cache
        /// queries again.
        /// </summary>
        static IList<Guid> GetItemGroupIds() 
        {
            try
            {
                if (ItemGroupIds != null && ItemGroupIds.Count > 0)
                {
                    return ItemGroupIds;
                }
                // Uses the Id of the user in AppBaseEntity.UserCurrentStatic, so the list is tied
                // to whoever was current when it was loaded.
                ItemGroupIds = Session.CreateQuery(@"SELECT userItemGroup.ItemGroup.Id
            FROM UserItemGroupVO as userItemGroup
            WHERE
            userItemGroup.UserGroup.Id = :userGroupId")
            .SetParameter("userGroupId", AppBaseEntity.UserCurrentStatic.Id)
            .SetReadOnly(true)
            .List<Guid>();

                return ItemGroupIds;
            }
            catch (Exception)
            {
                // Any failure, such as no current user yet, leaves the result null instead of
                // failing type initialization.
                return null; 
            }
        }

        /// <summary>
        /// Returns an extra AND condition for the item queries, or an empty string when the user's
        /// group has no item groups assigned.
        /// </summary>
        private string UserGroupClause() 
        {
            if(ItemGroupIds == null)
                ItemGroupIds = GetItemGroupIds();
    
                

            // The cached list only decides whether to restrict. The restriction itself is a
            // subquery with the current user's Id placed in the text, so it reflects the database
            // at query time.
            if (ItemGroupIds.Count == 0)
                return ""; 

            else
                return @"AND item.ItemGroup.Id IN (SELECT userItemGroup.ItemGroup.Id FROM UserItemGroupVO as userItemGroup WHERE
            userItemGroup.UserGroup.Id = '" + AppBaseEntity.UserCurrentStatic.Id.ToString() + @"')";

           
           
        }

        /// <summary>
        /// An item has movement when any invoice line or order line refers to it. The order lines
        /// are counted only when no invoice line was found.
        /// </summary>
        public bool ItemHasMovement(Guid itemId)
        {
            if (Session.CreateQuery(@"
			SELECT COUNT(*)
            FROM InvoiceItemVO as invoiceItem
            WHERE
            invoiceItem.Item.Id = :itemId
			")
            .SetParameter("itemId", itemId)
            .UniqueResult<long>() == 0)
            {
                if (Session.CreateQuery(@"
            SELECT COUNT(*)
            FROM OrderItemVO as orderItem
            WHERE
            orderItem.Item.Id = :itemId
			")
            .SetParameter("itemId", itemId)
            .UniqueResult<long>() == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Returns the item with the highest ItemSequence, or null when there are no items.
        /// </summary>
        public ItemVO GetLastItem()
        {
            return (from a in Session.Query<ItemVO>()
                    orderby a.ItemSequence descending
                    select a).FirstOrDefault();
           
        }

        /// <summary>
        /// Matches on ItemSequence, not on the Number property.
        /// </summary>
        public ItemVO GetItemByNumber(int number)
        {
            return (from a in Session.Query<ItemVO>()
                    where a.ItemSequence == number
                    select a).FirstOrDefault();

        }

        /// <summary>
        /// Counterpart of GetLastItem: the lowest ItemSequence, or null when there are no items.
        /// </summary>
        public ItemVO GetFirstItem()
        {
            return (from a in Session.Query<ItemVO>()
                    orderby a.ItemSequence 
                    select a).FirstOrDefault();

        }

        /// <summary>
        /// Looks the text up as an exact Code first and, only when that finds nothing, as an exact
        /// Number. A code match always wins over a number match.
        /// </summary>
        public ItemVO GetItemByCode(string code)
        {
            var item = Session.CreateQuery(@"
			FROM ItemVO as item
            " + ItemFetch() + @"
			WHERE
			item.Code = :code
			")
            .SetParameter("code", code)
            .SetMaxResults(1)
            .UniqueResult<ItemVO>();

            if (item == null)
            {
                item = Session.CreateQuery(@"
			FROM ItemVO as item
            " + ItemFetch() + @"
			WHERE
            item.Number = :number
			")
                .SetParameter("number", code)
                .SetMaxResults(1)
                .UniqueResult<ItemVO>();
            }
            return item;
        }
           
        /// <summary>
        /// Returns at most 50 items with the given favourite value, ordered by code.
        /// </summary>
        public IList<ItemVO> GetFavoriteItemBy(ItemVO.Favorites favorite)
        {
            return Session.CreateQuery(@"
			FROM ItemVO as item
			WHERE

			item.Favorite =: favorite

			Order BY item.Code ASC
			")
            .SetParameter("favorite", favorite)
            .SetMaxResults(50)
            .List<ItemVO>();

        }

       

        /// <summary>
        /// True when another item, with a different Id, already uses this code. Passing the edited
        /// item's own Id keeps it from matching itself.
        /// </summary>
        public Boolean checkCode(Guid itemId, string itemCode)
        {
            var result = Session.CreateQuery(@"
			SELECT COUNT(*) FROM ItemVO as item

            WHERE item.Code= :code
            AND item.Id <> :itemId
			")
            .SetParameter("code", itemCode)
            .SetParameter("itemId", itemId)
            .UniqueResult<long>();
            if (result == 0) return false;
            else return true;

        }

        /// <summary>
        /// Same duplicate test as checkCode, applied to Number.
        /// </summary>
        public Boolean CheckNumber(Guid itemId, string itemNumber)
        {
            var result = Session.CreateQuery(@"
			SELECT COUNT(*) FROM ItemVO as item

            WHERE item.Number= :itemNumber
            AND item.Id <> :itemId
			")
            .SetParameter("itemNumber", itemNumber)
            .SetParameter("itemId", itemId)
            .UniqueResult<long>();
            if (result == 0) return false;
            else return true;

        }

        /// <summary>
        /// Returns items whose item class has StockEffect set. Because the WHERE tests the
        /// left-joined class, items without a class drop out, and DistinctRootEntity removes the
        /// duplicates created by fetching Units.
        /// </summary>
        public IList<ItemVO> getAllStockItems()
        { 
            return Session.CreateQuery(@"
			FROM ItemVO as item
            LEFT JOIN FETCH item.Units
            LEFT JOIN FETCH item.StockAccount
            LEFT JOIN FETCH item.CostAccount
            LEFT JOIN FETCH item.Color
            LEFT JOIN FETCH item.Size
			LEFT JOIN FETCH item.ItemClass as itemClass
			WHERE

			itemClass.StockEffect = :stockEffect

			")
            .SetParameter("stockEffect", true)
            .SetResultTransformer(Transformers.DistinctRootEntity)
            .List<ItemVO>();

                    
        }

        /// <summary>
        /// Shared join-fetch fragment. It only works in queries that alias the item entity as
        /// "item" and place the fragment before WHERE.
        /// </summary>
        public string ItemFetch()
        {
            return @"
            LEFT JOIN FETCH item.Units
            LEFT JOIN FETCH item.StockAccount
            LEFT JOIN FETCH item.CostAccount
            LEFT JOIN FETCH item.SaleAccount
            LEFT JOIN FETCH item.Color
            LEFT JOIN FETCH item.Size
            LEFT JOIN FETCH item.ItemClass

            LEFT JOIN FETCH item.Store
            LEFT JOIN FETCH item.ItemGroup

            LEFT JOIN FETCH item.PurchaseTax
            LEFT JOIN FETCH item.SaleTax
            ";
        }

        /// <summary>
        /// Returns null for input shorter than DataHelper.BarcodeFormatLength. Otherwise it matches
        /// the leading part of that length against the Code of items that have barcode format
        /// enabled. Example: if that length were 6, "1234567890" would be looked up as code
        /// "123456".
        /// </summary>
        public ItemVO GetItemBybarcodeFormat(string barCodeFormat)
        {

            if (barCodeFormat.Length < DataHelper.BarcodeFormatLength)
                return null;
            else
            {
                barCodeFormat = barCodeFormat.Substring(0, (int)DataHelper.BarcodeFormatLength);

                return Session.CreateQuery(@"
			FROM ItemVO as item
            " + ItemFetch() + @"
			WHERE

			item.EnableBarcodeFormat =:enableBarcodeFormat
            AND
            (
            item.Code = :code1
            )
			")
            .SetParameter("code1", barCodeFormat)
            .SetParameter("enableBarcodeFormat", true)
            .SetCacheable(true)
            .SetMaxResults(1)
            .UniqueResult<ItemVO>();
            }
         
        }

        /// <summary>
        /// Searches within several groups and returns only Id, code and names per item. An empty
        /// ids list, or one holding only Guid.Empty, means all groups.
        /// </summary>
        public  IList<ItemVO> GetItemListBy(IList<Guid> ids,string code){

            if (ids.Count == 1 && ids[0] == Guid.Empty)
            {
                // This clears the caller's list in place, so after the call that list is empty.
                ids.Clear();
            }

            string[] codes = new string[] { "" };
            if (code.Contains(","))
            {
                codes = code.Split(',');
            }

            IList resultList =  Session.CreateQuery(@"
			SELECT item.Id,item.Code,item.LocalName,item.EnglishName

			FROM ItemVO as item

			WHERE
			( item.ItemGroup.Id IN (:ids) OR 1=: allItem)
            " + UserGroupClause() + @"
			AND
			(
			item.LocalName LIKE :code
			OR item.EnglishName LIKE :code
			OR item.Code LIKE :code
            OR item.Code IN (:codes)
            OR item.Number LIKE :code
			)
			Order BY item.ItemGroup.Code,item.Code ASC
			")
			.SetParameter("code", "%" + code + "%")
            .SetParameterList("ids", (ids.Count == 0) ? new List<Guid>() { Guid.Empty } : ids)
            .SetParameter("allItem", ids.Count != 0 ? 0 : 1)
            .SetParameterList("codes", codes)
            .SetCacheable(true)
            .List();

            return itemLinsBind(resultList);

        }

       
    }
}
