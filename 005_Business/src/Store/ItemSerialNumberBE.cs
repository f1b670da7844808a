/*
 * Links each given serial number to the invoice line it is sold on, changing the passed-in objects
 * in place and returning that same list.
 */
using System.Collections.Generic;
using Data.DAO.Store;
using Data.VO.Store;
using Data.VO.Settings;
using Data.VO.Commons;
using Data.DAO.Settings;
using System.Collections;

namespace Business.Store
{
    public class ItemSerialNumberBE
    {
        public IList<ItemSerialNumberVO> ConvertSerialNumbersForSale(
            InvoiceItemVO focusedInvoiceItem,
            IList<ItemSerialNumberVO> itemSerialNumbers,
            IList<ItemSerialNumberVO> itemSerialNumbersOut
            )
        {
            foreach (ItemSerialNumberVO itemSerialNumber in itemSerialNumbers)
            {
                // Null entries are skipped but stay in the returned list.
                if (itemSerialNumber != null)
                {
                    itemSerialNumber.InvoiceItemOut = focusedInvoiceItem;
                }
            }
            return itemSerialNumbers;
        }
    }
}
