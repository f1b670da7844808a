/*
 * Reads and numbers stock transfer documents, each belonging to a StockTransferPropertyVO that
 * acts as its numbering series. Number is a per-property sequence. getLastNumber gives the next
 * free number, and getNext, GetPrevious, GetFirst and GetLast step through documents by that
 * number inside the same property. isCodeExist and GetByCode check and find codes within a
 * property. GetBySearch runs a filtered search and rebuilds lightweight StockTransferVO objects
 * from the projected columns. Every lookup is scoped by the property's Id, so callers must pass an
 * object whose StockTransferProperty is set.
 */
using Data.VO.Store.StockTransfer;
using Data.VO.Commons;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using NHibernate.Transform;
using Data.VO;
using Data.VO.Store;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;

namespace Data.DAO.Store.StockTransfer
{
    public class StockTransferDAO : RepositoryBase
    {

        /// <summary>
        /// Proposes the next document number for a property. A maximum of 41 gives 42, and a
        /// maximum of 0 gives 1, the same as a property with no documents.
        /// </summary>
        public int getLastNumber(StockTransferPropertyVO stockTransferProperty)
        {
            var lastNumber = Session.CreateQuery(@"
			 SELECT MAX  (Number)
            FROM StockTransferVO stockTransfer
            WHERE
            stockTransfer.StockTransferProperty.Id =:propertyId
			")
                                                                             .SetParameter("propertyId", stockTransferProperty.Id)
                                                                             .UniqueResult<int>();

            if (lastNumber == 0)
            {
                return 1;
            }
            else
            {
                return lastNumber = lastNumber + 1;
            }
        }

        /// <summary>
        /// Takes the rows holding the highest Number for the property and returns the greatest Code
        /// among them. Because that MAX compares strings, "9" sorts after "10". A null or empty
        /// result is returned as "0".
        /// </summary>
        public string GetLastCode(StockTransferPropertyVO ordProperty)
        {

            var code = Session.CreateQuery(@"
			SELECT MAX (stockTransfer.Code)
            FROM StockTransferVO stockTransfer
			WHERE
            stockTransfer.StockTransferProperty.Id =:propertyId
			AND stockTransfer.Number = (SELECT MAX ( stockTransfer2.Number ) FROM StockTransferVO stockTransfer2 WHERE stockTransfer2.StockTransferProperty.Id = :propertyId)
			")
                                                       .SetParameter("propertyId", ordProperty.Id)
                                                       .SetMaxResults(1)
                                                       .UniqueResult<string>();

            if (String.IsNullOrEmpty(code))
            {
                return "0";
            }

            return code;
        }

        /// <summary>
        /// Finds only the document numbered exactly one higher. If that number is missing, the
        /// result is null even when higher numbers exist.
        /// </summary>
        public StockTransferVO getNext(StockTransferVO stockTransfer)
        {
            int number = stockTransfer.Number + 1;
            return Session.CreateQuery(@"
			FROM StockTransferVO as stockTransfer
			WHERE
            stockTransfer.Number = :number
            AND stockTransfer.StockTransferProperty.Id =:propertyId
			")
                      .SetMaxResults(1)
                      .SetParameter("number", number)
                      .SetParameter("propertyId", stockTransfer.StockTransferProperty.Id)
                      .UniqueResult<StockTransferVO>();
        }

        /// <summary>
        /// The subquery yields the smallest Number in the property, and the outer query loads that
        /// document with UserEdited fetched in the same query. FutureValue().Value runs the query
        /// at once and yields null when the property has no documents.
        /// </summary>
        public StockTransferVO GetFirst(StockTransferVO stockTransfer)
        {
            var min = QueryOver.Of<StockTransferVO>()
                       .Where(o => o.StockTransferProperty.Id == stockTransfer.StockTransferProperty.Id)
                       .Select(Projections.Min("Number"));

            return Session.QueryOver<StockTransferVO>()
                .WithSubquery.Where(o => o.Number == min.As<int>())
                .And(o => o.StockTransferProperty.Id == stockTransfer.StockTransferProperty.Id)
                .Fetch(SelectMode.Fetch, o => o.UserEdited)
                .Take(1)
                .Cacheable()
                .FutureValue()
                .Value;

        }

        /// <summary>
        /// Same as GetFirst but selects the largest Number, so it returns the most recent document
        /// in the series.
        /// </summary>
        public StockTransferVO GetLast(StockTransferVO stockTransfer)
        {
            var max = QueryOver.Of<StockTransferVO>()
                       .Where(o => o.StockTransferProperty.Id == stockTransfer.StockTransferProperty.Id)
                       .Select(Projections.Max("Number"));

            return Session.QueryOver<StockTransferVO>()
                .WithSubquery.Where(o => o.Number == max.As<int>())

                .And(o => o.StockTransferProperty.Id == stockTransfer.StockTransferProperty.Id)
                .Fetch(SelectMode.Fetch, o => o.UserEdited)
                .Take(1)
                .Cacheable()
                .FutureValue()
                .Value;
        }

        /// <summary>
        /// Mirrors getNext: it looks for Number minus one in the same property and returns null
        /// when that exact number is absent, for example before the first document.
        /// </summary>
        public StockTransferVO GetPrevious(StockTransferVO stockTransfer)
        {
            int number = stockTransfer.Number - 1;
            return Session.Query<StockTransferVO>()
                .Where(o => o.Number == number
               && o.StockTransferProperty.Id == stockTransfer.StockTransferProperty.Id)
               .FirstOrDefault();
        }


        /// <summary>
        /// Counts other documents in the same property with the same code. The document's own Id is
        /// excluded, so re-saving an unchanged document does not report a clash.
        /// </summary>
        public bool isCodeExist(StockTransferVO stockTransfer)
        {
            long wCount = Session.CreateQuery(@"
			SELECT COUNT(*)
            FROM StockTransferVO  as stockTransfer
            WHERE
            stockTransfer.Code= :code
            AND stockTransfer.StockTransferProperty.Id= :propertyId
            AND stockTransfer.Id <> :stockTransferId
			")
                                                    .SetParameter("code", stockTransfer.Code)
                                                    .SetParameter("propertyId", stockTransfer.StockTransferProperty.Id)
                                                    .SetParameter("stockTransferId", stockTransfer.Id)
                                                    .UniqueResult<Int64>();

            if (wCount == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads one document with its TransferItems collection and UserEdited fetched eagerly, so
        /// both can be read after the session ends; the result is null for an unknown id.
        /// </summary>
        public StockTransferVO GetById(Guid id)
        {
            return Session.QueryOver<StockTransferVO>()
                        .Where(o => o.Id == id)
                        .Fetch(mode: SelectMode.ChildFetch, o => o.TransferItems)
                        .Fetch(SelectMode.Fetch, o => o.UserEdited)
                        .Cacheable()
                        .FutureValue()
                        .Value;
        }

        /// <summary>
        /// Every optional filter is paired with an "All..." flag: flag 1 makes the OR branch true
        /// and switches that filter off, flag 0 applies it. Null or empty arguments turn the filter
        /// off.
        /// </summary>
        public IList<StockTransferVO> GetBySearch(DateTime fromDate,
            DateTime toDate, int fromCode, int toCode, Guid? store, Guid? storeTo,
            Guid? currencyId, string bookNumber, string document, BranchVO branch,
            List<Guid> userIds, Boolean? isPosted, List<Guid> itemIds,
            StockTransferPropertyVO stockTransferProperty)
        {
            // Zero means no upper bound, so a range of 5 to 0 becomes 5 to Int32.MaxValue. Both
            // ends of the number and date ranges are inclusive through BETWEEN.
            if (toCode == 0)
            {
                toCode = Int32.MaxValue;
            }

            // The item filter keeps a document when at least one of its lines references any of
            // the given items. The store filters keep a document when any line's StoreFrom or
            // StoreTo equals the given store.
            IList results = Session.CreateQuery(@"
			SELECT stockTransfer.Code, stockTransfer.BookNumber, stockTransfer.TransferDate, stockTransfer.Total, stockTransfer.StoreFrom,
			stockTransfer.StoreTo, stockTransfer.IsPost,stockTransfer.Id
            ,stockTransferProperty.LocalName,stockTransferProperty.EnglishName
            ,branch.LocalName,branch.EnglishName

            FROM StockTransferVO  as stockTransfer
            LEFT OUTER JOIN stockTransfer.StockTransferProperty as stockTransferProperty
            LEFT OUTER JOIN stockTransfer.Branch as branch

            WHERE
            ( stockTransfer.Number BETWEEN :fromCode AND :toCode)
            AND (stockTransfer.BookNumber LIKE :bookNumber OR 1 = :allBookNumber)
            AND (stockTransfer.Document LIKE :document OR 1 = :allDocument)
            AND ( stockTransfer.Branch.Id = :branch OR 1= :AllBranch)
            AND (stockTransfer.TransferDate BETWEEN :fromDate AND :toDate)
            AND ( stockTransfer.Currency.Id =: currencyId OR 1= :AllcurrencyIds)
            AND ( stockTransfer.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)
            AND ( stockTransfer.IsPost = :isPosted OR 1=:AllPosted )
            AND ( stockTransferProperty.Id = :stockTransferPropertyId OR 1=:AllStockTransferProperty )
            AND ( (SELECT COUNT(stockTransferItem.Item.Id) FROM StockTransferItemVO as stockTransferItem WHERE stockTransferItem.StockTransfer.Id = stockTransfer.Id AND stockTransferItem.Item.Id IN (:itemIds)) > 0  OR 1= :AllitemIds)
            AND ( :store IN  (SELECT stockTransferItem.StoreFrom.Id FROM StockTransferItemVO as stockTransferItem WHERE stockTransferItem.StockTransfer.Id = stockTransfer.Id)  OR 1= :Allstore )
            AND ( :storeTo IN  (SELECT stockTransferItem.StoreTo.Id FROM StockTransferItemVO as stockTransferItem WHERE stockTransferItem.StockTransfer.Id = stockTransfer.Id)  OR 1= :AllstoreTo )
			")
                                        .SetParameter("fromCode", fromCode)
                                        .SetParameter("toCode", toCode)
                                        .SetParameter("bookNumber", "%" + bookNumber + "%")
                                        .SetParameter("document", "%" + document + "%")
                                        .SetParameter("allBookNumber", string.IsNullOrEmpty(bookNumber) ? 1 : 0)
                                        .SetParameter("allDocument", string.IsNullOrEmpty(document) ? 1 : 0)
                                        .SetParameter("fromDate", fromDate)
                                        .SetParameter("toDate", toDate)
                                        .SetParameter("stockTransferPropertyId", stockTransferProperty != null ? stockTransferProperty.Id : Guid.Empty)
                                        .SetParameter("AllStockTransferProperty", stockTransferProperty != null ? 0 : 1)
                                        .SetParameter("currencyId", currencyId.HasValue ? currencyId : Guid.Empty)
                                        .SetParameter("AllcurrencyIds", currencyId.HasValue ? 0 : 1)
                                        .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid> { Guid.Empty } : userIds)
                                        .SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1)
                                        .SetParameter("isPosted", isPosted.HasValue ? isPosted : false)
                                        .SetParameter("AllPosted", isPosted.HasValue ? 0 : 1)
                                        .SetParameterList("itemIds", itemIds.Count == 0 ? new List<Guid> { Guid.Empty } : itemIds)
                                        .SetParameter("AllitemIds", itemIds.Count != 0 ? 0 : 1)
                                        .SetParameter("store", store.HasValue ? store : Guid.Empty)
                                        .SetParameter("Allstore", store.HasValue ? 0 : 1)
                                        .SetParameter("storeTo", storeTo.HasValue ? storeTo : Guid.Empty)
                                        .SetParameter("AllstoreTo", storeTo.HasValue ? 0 : 1)
                                        .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                                        .SetParameter("AllBranch", branch != null ? 0 : 1)
                                        .List();

            IList<StockTransferVO> StockTransferVOs = new List<StockTransferVO>();
            // Each row is an object array whose indices follow the SELECT list: 0 to 7 are
            // transfer columns, 8 and 9 are property names, and 10 and 11 are branch names.
            foreach (Object[] result in results)
            {
                StockTransferVO transferVO = new StockTransferVO();

                // Code is expected to be non-null, since ToString is called on it directly.
                // BookNumber is allowed to be null.
                transferVO.Code = (result[0].ToString());
                transferVO.BookNumber = (result[1] == null ? null : result[1].ToString());
                transferVO.TransferDate = ((DateTime)result[2]);
                transferVO.Total = ((decimal)result[3]);
                transferVO.StoreFrom = ((StoreVO)result[4]);
                transferVO.StoreTo = ((StoreVO)result[5]);
                transferVO.IsPost = ((Boolean)result[6]);
                transferVO.Id = ((Guid)result[7]);

                // The property and branch are new placeholder objects holding only their names,
                // not loaded entities. Convert.ToString turns a null name from the outer join into
                // an empty string.
                transferVO.StockTransferProperty = (new StockTransferPropertyVO());
                transferVO.StockTransferProperty.LocalName = (Convert.ToString(result[8]));
                transferVO.StockTransferProperty.EnglishName = (Convert.ToString(result[9]));

                transferVO.Branch = (new BranchVO());
                transferVO.Branch.LocalName = (Convert.ToString(result[10]));
                transferVO.Branch.EnglishName = (Convert.ToString(result[11]));
                StockTransferVOs.Add(transferVO);
            }

            return StockTransferVOs;
        }

        /// <summary>
        /// Delegates to a fresh StockTransferPropertyDAO, so the default series is resolved the
        /// same way as StockTransferPropertyDAO.GetDefault.
        /// </summary>
        public StockTransferPropertyVO GetStockTransferPropertyDefault()
        {
            return new StockTransferPropertyDAO().GetDefault();
        }


        /// <summary>
        /// Codes are only compared inside one property. The first match is returned, or null when
        /// there is none.
        /// </summary>
        public StockTransferVO GetByCode(string code, Guid propertyId)
        {
            return Session.CreateQuery(@"
			FROM StockTransferVO as stockTransfer
			WHERE
            stockTransfer.Code = :code
            AND stockTransfer.StockTransferProperty.Id =:propertyId
			")
                          .SetMaxResults(1)
                          .SetParameter("code", code)
                          .SetParameter("propertyId", propertyId)
                          .UniqueResult<StockTransferVO>();
        }
    }
}
