/*
 * Reads item units of measure (ItemUnitVO rows, each linking an item to a unit attribute with a
 * ConversionRate and a BarCode) with HQL on the inherited Session. The unit with ConversionRate 1
 * is treated as the item's main unit. Lookups return the units of one or more items, the unit
 * attributes themselves, or the item behind a barcode. Two methods check that a barcode is unique,
 * and GetNextBarCode proposes a new numeric barcode. Most queries are cacheable, so repeated calls
 * with the same parameters can be answered from the query cache.
 */
using System;
using System.Collections.Generic;
using Data.VO.Store;
using NHibernate;

namespace Data.DAO.Store
{
    public class ItemUnitDAO : RepositoryBase
    {


        /// <summary>
        /// Returns the units of one item ordered by ConversionRate from largest to smallest, for
        /// example rates 12, 6, 1.
        /// </summary>
        public IList<ItemUnitVO> GetBy(Guid itemId)
        {
            return Session.CreateQuery(@"
			FROM ItemUnitVO as itemUnit
			WHERE
			itemUnit.Item.Id =: itemId
            ORDER BY itemUnit.ConversionRate DESC
			")
                                        .SetParameter("itemId", itemId)
                                        .SetCacheable(true)
                                        .List<ItemUnitVO>();
        }

        /// <summary>
        /// Runs the same query as GetBy, with the single id passed as itemIds.
        /// </summary>
        public IList<ItemUnitVO> GetByItemIds(Guid itemIds)
        {
            return Session.CreateQuery(@"
			FROM ItemUnitVO as itemUnit
			WHERE
			itemUnit.Item.Id =: itemId
            ORDER BY itemUnit.ConversionRate DESC
			")
                                       .SetParameter("itemId", itemIds)
                                       .SetCacheable(true)
                                       .List<ItemUnitVO>();
        }

        /// <summary>
        /// Returns true when another unit already uses this unit's barcode. The unit's own row is
        /// excluded by Id, so re-saving an unchanged unit does not match itself.
        /// </summary>
        public bool IsExistCode(ItemUnitVO unit)
        {
            if (Session.CreateQuery(@"
			SELECT COUNT (*) FROM ItemUnitVO as itemUnit
			WHERE
			itemUnit.BarCode =:code
			AND itemUnit.Id <> :id

			")
                                        .SetParameter("code", unit.BarCode)
                                        .SetParameter("id", unit.Id)
                                        .UniqueResult<long>() == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the unit attributes referenced by the item's units, selected through a subquery
        /// on ItemUnitVO.Unit. A null item gives null rather than an empty list.
        /// </summary>
        public IList<ItemAttributeVO> GetItemUnits(ItemVO item)
        {
            if (item == null)
            {
                return null;
            }
            return Session.CreateQuery(@"
			FROM ItemAttributeVO as att
			WHERE
			att.Id IN
			(
			SELECT Unit FROM ItemUnitVO as itemUnit
			WHERE
			itemUnit.Item.Id = :id

			)

			")
                                         .SetParameter("id", item.Id)
                                         .SetCacheable(true)
                                         .List<ItemAttributeVO>();
        }

        /// <summary>
        /// The main unit is the one with ConversionRate 1. If several units match, SetMaxResults(1)
        /// keeps one, so UniqueResult does not throw. A null item throws NullReferenceException
        /// when item.Id is read.
        /// </summary>
        public ItemAttributeVO GetMainUnit(ItemVO item)
        {
            var itemUnit = Session.CreateQuery(@"
			FROM ItemUnitVO as itemUnit
			LEFT JOIN FETCH itemUnit.Item as item
			LEFT JOIN FETCH itemUnit.Unit as unit
			WHERE item.Id =:itemId
			AND itemUnit.ConversionRate = :conversionRate
			")
                                         .SetParameter("itemId", item.Id)
                                         .SetParameter("conversionRate", 1)
                                         .SetMaxResults(1)
                                         .SetCacheable(true)
                                         .UniqueResult<ItemUnitVO>();
            if (itemUnit != null)
            {
                return itemUnit.Unit;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Resolves a unit attribute from an item code and a unit code, both matched exactly.
        /// Returns null when that item has no such unit.
        /// </summary>
        public ItemAttributeVO GetUnitBy(string itemCode, string unitCode)
        {
            var itemUnit = Session.CreateQuery(@"
			FROM ItemUnitVO as itemUnit
			LEFT JOIN FETCH itemUnit.Item as item
			LEFT JOIN FETCH itemUnit.Unit as unit
			WHERE
            item.Code =:itemCode
			AND unit.Code=:unitCode
			")
                                        .SetParameter("itemCode", itemCode)
                                        .SetParameter("unitCode", unitCode)
                                        .SetMaxResults(1)
                                        .SetCacheable(true)
                                        .UniqueResult<ItemUnitVO>();
            if (itemUnit != null)
            {
                return itemUnit.Unit;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Barcodes are compared as numbers, so "10" ranks above "9", and non-numeric ones are
        /// skipped; unitsCount plus 1 is added to the largest, for example max "1005" with 2 units
        /// gives "1008".
        /// </summary>
        public string GetNextBarCode(ItemUnitVO itemUnit, int unitsCount)
        {
            // Loads the BarCode of every unit in the table, not only this item's units.
            IQuery query = Session.CreateQuery(@"
			SELECT BarCode FROM ItemUnitVO

			");
            try
            {
                // Codes that fail long.TryParse, such as null or "A1", are skipped. With no
                // numeric barcode at all, maxBarCode stays 0, so unitsCount 3 gives "4".
                long maxBarCode = 0;
                foreach (string code in query.List<string>())
                {
                    long value;
                    if (long.TryParse(code, out value) && value > maxBarCode)
                    {
                        maxBarCode = value;
                    }
                }
                long barCode = maxBarCode + unitsCount;
                barCode++;
                return barCode.ToString();
            }
            catch (Exception)
            {
                // If loading or parsing throws, the result is the item code followed by "1"; for
                // example, "A12" becomes "A121".
                return itemUnit.Item.Code + "1";
            }
        }

        /// <summary>
        /// Returns the item that owns the unit with this exact barcode. Returns null for a null or
        /// empty barcode, or when no unit matches.
        /// </summary>
        public ItemVO GetByItemUnitBarCode(string barCode)
        {
            if (string.IsNullOrEmpty(barCode))
            {
                return null;
            }

            // The text returned by ItemDAO.ItemFetch is inserted between the unit joins and WHERE,
            // so it has to be join text that is valid in that position.
            var result = Session.CreateQuery(@"
			FROM ItemUnitVO as itemUnit
			LEFT JOIN FETCH itemUnit.Item as item
			LEFT JOIN FETCH itemUnit.Unit as unit
            " + new ItemDAO().ItemFetch() + @"
			WHERE
			itemUnit.BarCode = :barCode
			")
                                    .SetParameter("barCode", barCode)
                                    .SetMaxResults(1)
                                    .UniqueResult<ItemUnitVO>();
            if (result != null)
            {
                return result.Item;
            }
            else
            {
                return null;
            }
        }

        public IList<ItemUnitVO> GetUnits(ItemVO item)
        {
            return Session.CreateQuery(@"
			FROM ItemUnitVO as itemUnit
			LEFT JOIN FETCH itemUnit.Item as item
			LEFT JOIN FETCH itemUnit.Unit as unit
			WHERE
			item.Id = :itemId
			")
                                        .SetParameter("itemId", item.Id)
                                        .SetCacheable(true)
                                        .List<ItemUnitVO>();
        }
        /// <summary>
        /// Loads units for several items at once. A null or empty list returns an empty list before
        /// querying. readOnly defaults to false, so loaded units are change-tracked unless the
        /// caller passes true.
        /// </summary>
        public IList<ItemUnitVO> GetUnits(IList<Guid> itemIds, bool readOnly = false)
        {
            if (itemIds == null || itemIds.Count == 0)
            {
                return new List<ItemUnitVO>();
            }
            return Session.CreateQuery(@"
			FROM ItemUnitVO as itemUnit
			LEFT JOIN FETCH itemUnit.Item as item
			LEFT JOIN FETCH itemUnit.Unit as unit
			WHERE
			item.Id IN (:itemId)
			")
                                        .SetParameterList("itemId", itemIds)
                                        .SetCacheable(true)
                                        .SetReadOnly(readOnly)
                                        .List<ItemUnitVO>();
        }

        /// <summary>
        /// Loads one unit attribute by id, or null when no row has that id.
        /// </summary>
        public ItemAttributeVO GetUnitById(Guid id)
        {
            return Session.CreateQuery(@"
			FROM ItemAttributeVO as att
			WHERE
			att.Id =:id
			")
                                        .SetParameter("id", id)
                                        .SetCacheable(true)
                                        .UniqueResult<ItemAttributeVO>();
        }

        /// <summary>
        /// Runs the same duplicate-barcode count as IsExistCode, but as a read-only query. For
        /// example, two units sharing barcode "1005" make either one report true.
        /// </summary>
        public bool isCodeExist(ItemUnitVO itemUnit)
        {
            long count = Session.CreateQuery(@"
			SELECT COUNT(*)
            FROM ItemUnitVO as itemUnit

            WHERE
            itemUnit.BarCode= :barCode
            AND itemUnit.Id <> :id
			")
                                   .SetParameter("barCode", itemUnit.BarCode)
                                   .SetParameter("id", itemUnit.Id)
                                   .SetReadOnly(true)
                                   .UniqueResult<long>();
            if (count == 0)
            {
                return false;
            }
            else
                return true;
        }
    }
}
