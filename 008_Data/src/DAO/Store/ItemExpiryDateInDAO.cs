/*
 * Reads expiry-date stock batches (ItemExpiryDateInVO rows) with NHibernate HQL and rebuilds them
 * as new value objects from projected columns instead of returning mapped entities. Each query
 * selects a fixed column order, and the loop after it reads the object[] rows by position. A
 * column added to or moved in a SELECT therefore has to be matched in that loop's index reads.
 * Three of the four lookups keep only batches that still have stock, where QuantityIn is greater
 * than QuantitySold. The id-list lookup uses StatelessSession and the others use the inherited
 * Session.
 */
using Data.VO.Store;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO.Store
{
    public class ItemExpiryDateInDAO : RepositoryBase
    {


        /// <summary>
        /// Lists an item's open batches, earliest expiry first, and converts quantities into the
        /// caller's unit by dividing by conversionRate. For example, QuantityIn 24 and QuantitySold
        /// 6 at rate 12 come back as 2 and 0.5. A rate of zero makes the decimal division throw
        /// DivideByZeroException. When expiryDateIn has a value, only batches with exactly that
        /// expiry date are returned.
        /// </summary>
        public IList<ItemExpiryDateInVO> GetItemExpiryDate(Guid itemId, DateTime? expiryDateIn, decimal conversionRate)
        {
            IQuery query;
            // The two branches differ only in the ExpiryDate = :expiryDateIn condition and its
            // parameter, so a change to the shared filters must be made in both query texts.
            if (expiryDateIn.HasValue)
            {
                // The IsDeleted test reads a column reached through the left joins. A batch with
                // no invoice item or invoice gives NULL there and is not returned, so only batches
                // tied to a non-deleted invoice appear. SetCacheable lets the query cache answer
                // repeated calls that use the same parameters.
                query = Session.CreateQuery(@"
			SELECT itemExpiryDateIn.Id,itemExpiryDateIn.ExpiryDate, itemExpiryDateIn.QuantityIn , itemExpiryDateIn.QuantitySold
			FROM ItemExpiryDateInVO as itemExpiryDateIn
            LEFT JOIN  itemExpiryDateIn.InvoiceItem as invoiceItem
            LEFT JOIN  invoiceItem.Invoice as invoice
			WHERE
            itemExpiryDateIn.Item.Id= :itemId
			AND (itemExpiryDateIn.QuantityIn > itemExpiryDateIn.QuantitySold )
            AND (itemExpiryDateIn.ExpiryDate = :expiryDateIn)
            AND invoice.IsDeleted =: isDeleted
			Order BY itemExpiryDateIn.ExpiryDate
			")
                                    .SetParameter("itemId", itemId)
                                    .SetParameter("expiryDateIn", expiryDateIn.Value)
                                    .SetParameter("isDeleted", false)
                                    .SetCacheable(true);
            }
            else
            {
                query = Session.CreateQuery(@"
			SELECT itemExpiryDateIn.Id,itemExpiryDateIn.ExpiryDate, itemExpiryDateIn.QuantityIn , itemExpiryDateIn.QuantitySold
			FROM ItemExpiryDateInVO as itemExpiryDateIn
            LEFT JOIN  itemExpiryDateIn.InvoiceItem as invoiceItem
            LEFT JOIN  invoiceItem.Invoice as invoice
			WHERE
            itemExpiryDateIn.Item.Id= :itemId
			AND (itemExpiryDateIn.QuantityIn > itemExpiryDateIn.QuantitySold )
            AND invoice.IsDeleted =: isDeleted
			Order BY itemExpiryDateIn.ExpiryDate
			")
                                        .SetParameter("itemId", itemId)
                                        .SetParameter("isDeleted", false)
                                        .SetCacheable(true);
            }

            IList result = query.List();

            IList<ItemExpiryDateInVO> ItemExpiryDateInVoList = new List<ItemExpiryDateInVO>();
            ItemExpiryDateInVO itemExpiryDateInVO;
            // Rows arrive as object[] in SELECT order: 0 Id, 1 ExpiryDate, 2 QuantityIn, 3
            // QuantitySold.
            foreach (object[] objArr in result)
            {
                itemExpiryDateInVO = new ItemExpiryDateInVO();
                itemExpiryDateInVO.Id = (Guid)objArr[0];
                itemExpiryDateInVO.ExpiryDate = Convert.ToDateTime(objArr[1]);
                itemExpiryDateInVO.QuantityIn = Convert.ToDecimal(objArr[2]) / conversionRate;
                itemExpiryDateInVO.QuantitySold = Convert.ToDecimal(objArr[3]) / conversionRate;
                ItemExpiryDateInVoList.Add(itemExpiryDateInVO);
            }
            return ItemExpiryDateInVoList;
        }

        /// <summary>
        /// Returns the single open batch of an item for one exact expiry date. No invoice or
        /// deletion filter applies here, and quantities stay in the stored unit with no conversion
        /// rate applied.
        /// </summary>
        public ItemExpiryDateInVO GetItemExpiryDateBy(DateTime expiryDateIn, Guid itemId)
        {
            IList result = Session.CreateQuery(@"
			SELECT itemExpiryDateIn.Id,itemExpiryDateIn.ExpiryDate, itemExpiryDateIn.QuantityIn , itemExpiryDateIn.QuantitySold
			FROM ItemExpiryDateInVO as itemExpiryDateIn

			WHERE
            itemExpiryDateIn.Item.Id= :itemId
			AND (itemExpiryDateIn.QuantityIn > itemExpiryDateIn.QuantitySold )
            AND (itemExpiryDateIn.ExpiryDate = :expiryDateIn)

			")
                                        .SetParameter("itemId", itemId)
                                        .SetParameter("expiryDateIn", expiryDateIn)
                                        .SetReadOnly(true)
                                        .List();

            // More than one match returns null. With no match the method still returns a new
            // ItemExpiryDateInVO whose fields keep their defaults, so a caller has to recognise
            // "not found" by those unset fields rather than by null.
            if (result.Count > 1)
            {
                return null;
            }

            ItemExpiryDateInVO itemExpiryDateInVO = new ItemExpiryDateInVO();
            foreach (Object[] objArr in result)
            {
                itemExpiryDateInVO.Id = (Guid)objArr[0];

                itemExpiryDateInVO.ExpiryDate = Convert.ToDateTime(objArr[1]);
                itemExpiryDateInVO.QuantityIn = Convert.ToDecimal(objArr[2]);
                itemExpiryDateInVO.QuantitySold = Convert.ToDecimal(objArr[3]);

            }
            return itemExpiryDateInVO;
        }

        /// <summary>
        /// Reports every batch whose expiry date lies between fromDate and toDate, both ends
        /// included, whether or not stock remains, along with item, item group and store names. The
        /// note is matched as a substring: a null or empty note becomes "%%", which matches any
        /// non-null note. Rows whose invoice item note is NULL always pass.
        /// </summary>
        public IList<ItemExpiryDateInVO> GetItemExpiryDateInList(DateTime fromDate, DateTime toDate, ItemVO item, string note)
        {
            // A null item binds allItem to 1, so "1= :allItem" is true and every item is kept.
            // When an item is given, allItem is 0 and only rows whose item.Id equals that item's
            // Id remain. The id bound in the null case only gives the parameter a value.
            IList result = Session.CreateQuery(@"
			SELECT itemExpiryDateIn.Id,itemExpiryDateIn.ExpiryDate,itemExpiryDateIn.QuantityIn,itemExpiryDateIn.QuantitySold
            ,item.Code,item.LocalName,item.EnglishName
            ,itemGroup.Code,itemGroup.LocalName,itemGroup.EnglishName
            ,store.LocalName,store.EnglishName

			FROM ItemExpiryDateInVO as itemExpiryDateIn
            LEFT JOIN itemExpiryDateIn.InvoiceItem as invoiceItem
            LEFT JOIN invoiceItem.Item as item
            LEFT JOIN item.ItemGroup as itemGroup
            LEFT JOIN invoiceItem.Store as store
			WHERE
            (itemExpiryDateIn.ExpiryDate BETWEEN :fromDate AND :toDate)
            AND (invoiceItem.Note LIKE :note OR  invoiceItem.Note is NULL)
            AND (item.Id = :itemId OR 1=: allItem)
			Order BY itemExpiryDateIn.ExpiryDate
			")
                                        .SetParameter("fromDate", fromDate)
                                        .SetParameter("toDate", toDate)
                                        .SetParameter("note", "%" + note + "%")
                                        .SetParameter("itemId", item != null ? item.Id : Guid.Empty)
                                        .SetParameter("allItem", item != null ? 0 : 1)
                                        .SetReadOnly(true)
                                        .List();

            IList<ItemExpiryDateInVO> ItemExpiryDateInList = new List<ItemExpiryDateInVO>();
            ItemExpiryDateInVO itemExpiryDateInVO;
            foreach (Object[] objArr in result)
            {
                itemExpiryDateInVO = new ItemExpiryDateInVO();
                itemExpiryDateInVO.Id = (Guid)objArr[0];
                itemExpiryDateInVO.ExpiryDate = Convert.ToDateTime(objArr[1]);
                itemExpiryDateInVO.QuantityIn = Convert.ToDecimal(objArr[2]);
                itemExpiryDateInVO.QuantitySold = Convert.ToDecimal(objArr[3]);

                // Columns 4 to 11 hold the joined names. Each nested object is created here and
                // receives only these display fields, with no Id or other loaded state.
                itemExpiryDateInVO.InvoiceItem = new InvoiceItemVO();
                itemExpiryDateInVO.InvoiceItem.Item = new ItemVO();
                itemExpiryDateInVO.InvoiceItem.Item.Code = Convert.ToString(objArr[4]);
                itemExpiryDateInVO.InvoiceItem.Item.LocalName = Convert.ToString(objArr[5]);
                itemExpiryDateInVO.InvoiceItem.Item.EnglishName = Convert.ToString(objArr[6]);

                itemExpiryDateInVO.InvoiceItem.Item.ItemGroup = new StoreVO();
                itemExpiryDateInVO.InvoiceItem.Item.ItemGroup.Code = Convert.ToString(objArr[7]);
                itemExpiryDateInVO.InvoiceItem.Item.ItemGroup.LocalName = Convert.ToString(objArr[8]);
                itemExpiryDateInVO.InvoiceItem.Item.ItemGroup.EnglishName = Convert.ToString(objArr[9]);

                itemExpiryDateInVO.InvoiceItem.Store = new StoreVO();
                itemExpiryDateInVO.InvoiceItem.Store.LocalName = Convert.ToString(objArr[10]);
                itemExpiryDateInVO.InvoiceItem.Store.EnglishName = Convert.ToString(objArr[11]);


                ItemExpiryDateInList.Add(itemExpiryDateInVO);
            }
            return ItemExpiryDateInList;
        }

        /// <summary>
        /// Loads the still-open batches among the given ids, ordered by expiry date. A null or
        /// empty id list returns an empty list before any query runs, so no IN clause is built from
        /// an empty parameter list. Ids that are unknown or fully sold are absent from the result.
        /// </summary>
        public IList<ItemExpiryDateInVO> GetItemExpiryDateIns(IList<Guid> itemExpiryDateInIds)
        {
            IList<ItemExpiryDateInVO> VoList = new List<ItemExpiryDateInVO>();

            if (itemExpiryDateInIds == null || itemExpiryDateInIds.Count == 0)
            {
                return VoList;
            }

            // The InvoiceItem entity selected as the fifth column is loaded through
            // StatelessSession, which keeps no first-level cache and does not track changes to
            // what it returns.
            IList result = StatelessSession.CreateQuery(@"
			SELECT itemExpiryDateIn.Id,itemExpiryDateIn.ExpiryDate,itemExpiryDateIn.QuantityIn,itemExpiryDateIn.QuantitySold,itemExpiryDateIn.InvoiceItem
			FROM ItemExpiryDateInVO as itemExpiryDateIn

			WHERE
            itemExpiryDateIn.Id IN (:itemExpiryDateInIds)
			AND itemExpiryDateIn.QuantityIn > itemExpiryDateIn.QuantitySold

			Order BY itemExpiryDateIn.ExpiryDate
			")
                                        .SetParameterList("itemExpiryDateInIds", itemExpiryDateInIds)
                                        .SetReadOnly(true)
                                        .List();



            ItemExpiryDateInVO vo;
            foreach (Object[] objArr in result)
            {
                vo = new ItemExpiryDateInVO();
                vo.Id = (Guid)objArr[0];
                vo.ExpiryDate = Convert.ToDateTime(objArr[1]);
                vo.QuantityIn = Convert.ToDecimal(objArr[2]);
                vo.QuantitySold = Convert.ToDecimal(objArr[3]);
                vo.InvoiceItem = (InvoiceItemVO)objArr[4];

                VoList.Add(vo);
            }
            return VoList;
        }
    }
}
