/*
 * Looks up serial-numbered stock units (ItemSerialNumberVO) with HQL on the inherited Session. A
 * serial counts as unsold while its InvoiceItemOut is null, and most lookups keep only those
 * serials. Two methods take a list of ids to leave out of the result. When that list is empty they
 * first append a freshly generated Guid, so the NOT IN clause always has a value, and the caller's
 * own list gains that entry. The search method builds part of its HQL by concatenating text chosen
 * from its kind and status arguments.
 */
using Data.VO.Store;
using NHibernate;
using System;
using System.Collections.Generic;

namespace Data.DAO.Store
{
    public class ItemSerialNumberDAO : RepositoryBase
    {
        /// <summary>
        /// Offers unsold serials of one item whose serial number contains text, skipping serials
        /// already listed in serialNumberIds. A null text becomes "%%" and matches every non-null
        /// serial number.
        /// </summary>
        public IList<ItemSerialNumberVO> GetItemSerialNumbersForSale(string text, Guid itemId, List<Guid> serialNumberIds)
        {
            if (serialNumberIds.Count == 0)
            {
                serialNumberIds.Add(System.Guid.NewGuid());
            }

            return Session.CreateQuery(@"
			FROM ItemSerialNumberVO as itemSerialNumber
			WHERE
			itemSerialNumber.Item.Id =: itemId

			AND itemSerialNumber.InvoiceItemOut IS NULL

			AND itemSerialNumber.Id NOT IN (:serialNumberIds)
			AND (itemSerialNumber.SerialNumber LIKE : text)
			")
                                        .SetParameter("itemId", itemId)
                                        .SetParameterList("serialNumberIds", serialNumberIds)
                                        .SetParameter("text", "%" + text + "%")
                                        .List<ItemSerialNumberVO>();
        }

        /// <summary>
        /// Returns true when any of the given serial numbers is already recorded under a different
        /// incoming invoice item. An invoiceItemId equal to Guid.Empty, or an empty list, returns
        /// false without querying.
        /// </summary>
        public bool isSerialNumberExist(Guid invoiceItemId, List<string> itemSerialNumbers)
        {
            if (invoiceItemId == System.Guid.Empty || itemSerialNumbers.Count == 0)
            {
                return false;
            }

            long count = Session.CreateQuery(@"
			SELECT COUNT(*)
			FROM ItemSerialNumberVO as itemSerialNumber
            WHERE
			itemSerialNumber.SerialNumber IN (:itemSerialNumbers)
            AND itemSerialNumber.InvoiceItemIn.Id <> :invoiceItemId
			")
                                        .SetParameterList("itemSerialNumbers", itemSerialNumbers)
                                        .SetParameter("invoiceItemId", invoiceItemId)
                                        .SetReadOnly(true)
                                        .SetMaxResults(1)
                                        .UniqueResult<long>();

            if (count == 0)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Finds one unsold serial by exact number, skipping ids in serialNumberIds. Any exception
        /// is caught and returned as null, the same result as no match. This includes the
        /// NullReferenceException thrown when serialNumberIds is null.
        /// </summary>
        public ItemSerialNumberVO GetSerialNumber(string serialNumber, List<Guid> serialNumberIds)
        {
            try
            {
                if (serialNumberIds.Count == 0)
                {
                    serialNumberIds.Add(System.Guid.NewGuid());
                }

                return Session.CreateQuery(@"
			FROM ItemSerialNumberVO as itemSerialNumber
			WHERE
			itemSerialNumber.SerialNumber = : serialNumber
			AND itemSerialNumber.InvoiceItemOut IS NULL

			AND itemSerialNumber.Id NOT IN (:serialNumberIds)

			")
                                         .SetParameter("serialNumber", serialNumber)
                                         .SetParameterList("serialNumberIds", serialNumberIds)
                                         .SetMaxResults(1)
                                         .UniqueResult<ItemSerialNumberVO>();
            }
            catch (Exception) { return null; }
        }
        /// <summary>
        /// With kind Sale the date range is tested on the sale invoice; otherwise, including a null
        /// kind, it is tested on the purchase invoice. Under Sale, a serial with no InvoiceItemOut
        /// gives a NULL date and drops out, so only sold serials can match. Status AvailableOnly
        /// adds InvoiceItemOut IS NULL, Sold adds IS NOT NULL, and any other status adds no clause.
        /// </summary>
        public IList<ItemSerialNumberVO> GetItemSerialNumberBySearch(DateTime fromDate, DateTime toDate, InvoiceVO.Kinds? kind, List<Guid> itemIds, string clientName, string note,
           List<Guid> userIds, ItemSerialNumberVO.Statuses status)
        {
            string invoiceField = "invoiceItemIn";
            if (kind == InvoiceVO.Kinds.Sale)
            {
                invoiceField = "invoiceItemOut";
            }
            string SerialNumberStatusQuery = "";
            if (status == ItemSerialNumberVO.Statuses.AvailableOnly)
            {
                SerialNumberStatusQuery = @"AND ( itemSerialNumber.InvoiceItemOut IS NULL)";
            }
            else if (status == ItemSerialNumberVO.Statuses.Sold)
            {
                SerialNumberStatusQuery = @"AND ( itemSerialNumber.InvoiceItemOut IS NOT NULL)";

            }

            // The deletion, user, code, note and client filters all read the purchase invoice. An
            // empty itemIds or userIds binds a one-element list so the IN list is never empty, and
            // sets the matching All flag to 1, which turns that filter off. With an empty note the
            // parameter is "%%" and NULL notes are kept too; with note "abc", only notes
            // containing "abc" match.
            IQuery query = Session.CreateQuery(@"

			FROM ItemSerialNumberVO as itemSerialNumber
			LEFT JOIN FETCH itemSerialNumber.InvoiceItemIn as invoiceItemIn
			LEFT JOIN FETCH itemSerialNumber.InvoiceItemOut as invoiceItemOut
			WHERE
            invoiceItemIn.Invoice.IsDeleted =: isDeleted
			AND ( " + invoiceField + @".Invoice.InvoiceDate BETWEEN :fromDate AND :toDate)
            AND ( itemSerialNumber.Item.Id IN (:itemIds)  OR 1= :AllitemIds)
			" + SerialNumberStatusQuery + @"
            AND ( invoiceItemIn.Invoice.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)
            AND invoiceItemIn.Invoice.Code LIKE :code
            AND (invoiceItemIn.Invoice.Note LIKE :note OR (invoiceItemIn.Invoice.Note is NULL AND :note = '%%'))
            AND (invoiceItemIn.Invoice.ClientName LIKE :clientName OR invoiceItemIn.Invoice.ClientName is NULL)
			ORDER BY invoiceItemIn.Invoice.Number ASC
			").SetParameter("fromDate", fromDate)
             .SetParameter("toDate", toDate)
             .SetParameter("code", "%%")
             .SetParameter("clientName", "%" + clientName + "%")
             .SetParameter("note", "%" + note + "%")
             .SetParameter("isDeleted", false)
             .SetParameterList("itemIds", itemIds.Count == 0 ? new List<Guid>() { Guid.Empty } : itemIds)
             .SetParameter("AllitemIds", itemIds.Count != 0 ? 0 : 1)
             .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid>() { Guid.Empty } : userIds)
             .SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1);

            return query.SetReadOnly(true)
                        .List<ItemSerialNumberVO>();
        }

        /// <summary>
        /// Returns the item of the first unsold serial with this exact number, or null if none
        /// matches. The item's stock, cost and sale accounts and its item class are fetched in the
        /// same query.
        /// </summary>
        public ItemVO GetItemSerialNumberBySerailNumber(string code)
        {
            return Session.CreateQuery(@"
            SELECT itemSerialNumber.Item
            FROM ItemSerialNumberVO as itemSerialNumber
            LEFT JOIN FETCH itemSerialNumber.Item.StockAccount
            LEFT JOIN FETCH itemSerialNumber.Item.CostAccount
            LEFT JOIN FETCH itemSerialNumber.Item.SaleAccount
            LEFT JOIN FETCH itemSerialNumber.Item.ItemClass
            WHERE

            itemSerialNumber.SerialNumber = :code
            AND itemSerialNumber.InvoiceItemOut IS NULL
            ")
                           .SetParameter("code", code)

                           .SetMaxResults(1)
                           .UniqueResult<ItemVO>();
        }

        /// <summary>
        /// Runs the same exact-number lookup as GetSerialNumber, but with no exclusion list and no
        /// exception handling.
        /// </summary>
        public ItemSerialNumberVO GetItemSerialNumber(string code)
        {
            return Session.CreateQuery(@"
			FROM ItemSerialNumberVO as itemSerialNumber
			WHERE
			itemSerialNumber.SerialNumber = : serialNumber
			AND itemSerialNumber.InvoiceItemOut IS NULL
			")
                                       .SetParameter("serialNumber", code)

                                       .SetMaxResults(1)
                                       .UniqueResult<ItemSerialNumberVO>();
        }


    }
}
