/*
 * Queries expiry-date-out detail rows whose ExpiryDateOut falls between fromDate and toDate, both
 * ends included. For each row it projects the quantity taken out, the source item's code and name,
 * the store name and the out date.
 */
using System;
using System.Collections.Generic;
using Data.VO.Store;
using Data.VO;

namespace Data.DAO.Store
{
    public class ItemExpiryDateOutDAO : RepositoryBase
    {
        public IList<ItemExpiryDateOutDetailVO> GetItemExpiryDateOutDetail(DateTime fromDate, DateTime toDate, ItemVO item, string note)
        {
            // The joins run from the detail to its source invoice item and its out record, then
            // through that record's invoice item to the store. A missing invoice item or store
            // under the out record leaves store.Name null instead of removing the row.
            var result = Session.CreateQuery(@"
			SELECT itemExpiryDateOutDetail.Id ,itemExpiryDateOutDetail.QuantityOut ,invoiceItemSource.Item.Code,invoiceItemSource.Item.Name
            ,store.Name,itemExpiryDateOut.ExpiryDateOut

			FROM ItemExpiryDateOutDetailVO as itemExpiryDateOutDetail
			LEFT JOIN itemExpiryDateOutDetail.InvoiceItemSource as invoiceItemSource
			LEFT JOIN itemExpiryDateOutDetail.ItemExpiryDateOut as itemExpiryDateOut
            LEFT JOIN itemExpiryDateOut.InvoiceItem as invoiceItem
            LEFT JOIN invoiceItem.Store as store
			WHERE
            (itemExpiryDateOut.ExpiryDateOut BETWEEN :fromDate AND :toDate)

			")
                                        .SetParameter("fromDate", fromDate)
                                        .SetParameter("toDate", toDate)
                                        .SetReadOnly(true)
                                        .List();
            return new List<ItemExpiryDateOutDetailVO>();
        }
    }
}
