/*
 * Reads manufacturing raw-material rows and the items that use them, as flat projections for
 * search and lookup screens. GetItemRawsBySearch applies optional filters on parent item, raw
 * item, stage and parent group, plus a code substring. GetItemRawBy looks up raw items by group
 * and by a text that is either a substring or a comma-separated list of exact codes. Each optional
 * filter is paired with a 0/1 flag, and a flag of 1 makes its OR branch true so that filter is
 * switched off. Both methods return untyped lists of object arrays in SELECT column order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.VO.Store;
using NHibernate.Transform;
using Data.VO.Store.Manufacturing;
using NHibernate;
using System.Threading.Tasks;

namespace Data.DAO.Store.Manufacturing
{
    public class ItemRawDAO : RepositoryBase
    {
        /// <summary>
        /// Passing null for item or itemRaw, or no value for itemGroup or stageId, sets that
        /// filter's flag to 1 and matches every row. A null code becomes "%%", which matches any
        /// non-null code. Rows whose parent item is missing have a null parent code and so never
        /// satisfy the LIKE condition.
        /// </summary>
        public async Task<IList> GetItemRawsBySearch(String code, ItemVO item, ItemVO itemRaw, Guid? itemGroup, Guid? stageId)
        {
            // The parent item is joined twice: once for its own columns and once to reach its item
            // group, which the group filter tests.
            return await Session.CreateQuery(@"
            SELECT itemRaw.Quantity ,itemRaw.ItemPrice ,itemRaw.PricePolicy ,itemRaw.Note
            ,item.Id,item.Code,item.Number,item.LocalName,item.EnglishName
            ,item.ManufacturingPrice,item.SpecialPrice,item.PurchasePrice,item.SalePrice,item.AveragePrice,item.CostPrice
            ,item.LastEntryPrice,item.WholesalePrice,item.WholesalePriceHalf
            ,itemParent.Id,itemParent.Code,itemParent.Number,itemParent.LocalName,itemParent.EnglishName
            ,itemParentGroup.Code,itemParentGroup.LocalName,itemParentGroup.EnglishName
            ,unit.Code,unit.LocalName,unit.EnglishName
            ,stage.Code,stage.LocalName,stage.EnglishName
            ,itemColor.Code,itemColor.LocalName,itemColor.EnglishName
            ,itemSize.Code,itemSize.LocalName,itemSize.EnglishName
            ,store.Code,store.LocalName,store.EnglishName

			FROM ItemRawVO as itemRaw
            LEFT JOIN itemRaw.Item as item
            LEFT JOIN itemRaw.ItemParent as itemParent
            LEFT OUTER JOIN itemRaw.ItemParent as itemRawParent
            LEFT OUTER JOIN itemRawParent.ItemGroup as itemParentGroup
            LEFT OUTER JOIN itemRaw.Unit as unit
            LEFT OUTER JOIN itemRaw.Stage as stage
            LEFT OUTER JOIN itemRaw.ItemColor as itemColor
            LEFT OUTER JOIN itemRaw.ItemSize as itemSize
            LEFT OUTER JOIN itemRaw.Store as store
			WHERE
            (itemParent.Id = :itemId OR 1=: allParentItem)
            AND (item.Id = :itemRawId OR 1=: allItemRawItem)
            AND (stage.Id = :stageId OR 1=: allstage)
            AND (itemParentGroup.Id = :groupId OR 1=: allGroup)
			AND itemParent.Code LIKE :code
			")
            .SetParameter("itemId", item != null ? item.Id : Guid.Empty)
            .SetParameter("allParentItem", item != null ? 0 : 1)
            .SetParameter("itemRawId", itemRaw != null ? itemRaw.Id : Guid.Empty)
            .SetParameter("allItemRawItem", itemRaw != null ? 0 : 1)
            .SetParameter("stageId", stageId.HasValue ? stageId : Guid.Empty)
            .SetParameter("allstage", stageId.HasValue ? 0 : 1)
            .SetParameter("groupId", itemGroup.HasValue ? itemGroup : Guid.Empty)
            .SetParameter("allGroup", itemGroup.HasValue ? 0 : 1)
            .SetParameter("code", "%" + code + "%")
            .SetReadOnly(true)
            .ListAsync();
        }

        /// <summary>
        /// code must not be null because Contains is called on it. The group filter is switched off
        /// when groupId is Guid.Empty.
        /// </summary>
        public IList GetItemRawBy(Guid groupId, String code)
        {
            // A single empty string keeps the IN list non-empty when no comma is present; the LIKE
            // branches then do the matching.
            String[] codes = new String[] { "" };
            if (code.Contains(","))
            {
                // For example "A1,B2" splits into { "A1", "B2" }, each matched exactly against
                // item.Code; the whole text is still tried as a substring too.
                codes = code.Split(new Char[] { ',' });
            }

            return Session.CreateQuery(@"
			SELECT item.Id,item.Code,item.LocalName,item.EnglishName

            FROM ItemRawVO as itemRaw
            LEFT JOIN itemRaw.Item as item
            LEFT JOIN item.ItemGroup as itemGroup
			WHERE
			( itemGroup.Id =:  groupId OR 1=: allItem)
			AND
			(
			item.LocalName LIKE :code
			OR item.EnglishName LIKE :code
			OR item.Code LIKE :code
            OR item.Code IN (:codes)
            OR item.Number LIKE :code
			)
			Order BY item.Code ASC
			")
                    .SetParameter("code", "%" + code + "%")
                    .SetParameter("groupId", groupId != Guid.Empty ? groupId : Guid.Empty)
                    .SetParameter("allItem", groupId != Guid.Empty ? 0 : 1)
                    .SetParameterList("codes", codes)
                    .SetCacheable(true)
                    .List();
        }
    }
}
