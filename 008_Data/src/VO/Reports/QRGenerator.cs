/*
 * Builds a pipe-delimited text for one invoice line, with one field per column name returned by
 * ItemDAO.GetItemQRFileds. The fields appear in the order of that list. Column names that no case
 * handles add nothing.
 */
using Data.VO.Store;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;

namespace Data.VO.Reports
{
    public class QRGenerator
    {
        /// <summary>
        /// invoiceItem must be non-null, and its Item must be set whenever the Code or the
        /// non-draft ItemPrice branch runs, because Item is dereferenced there without a null
        /// check.
        /// </summary>
        internal static string GetItemQR(InvoiceItemVO invoiceItem)
        {
            IList columns = new Data.DAO.Store.ItemDAO().GetItemQRFileds(true);
            // The leading pipe means every field sits between pipes. For example, columns Code and
            // Quantity with code "A1" and quantity 3 give "|A1|3|", and an empty column list gives
            // "|".
            string fullString = "|";
            

            // OfType skips any entry in the list that is not a string.
            foreach (var column in columns.OfType<string>())
            {
                switch (column)
                {
                    case "Code":
                        fullString += invoiceItem.Item.Code + "|";
                        break;
                    case "Quantity":
                        fullString += invoiceItem.Quantity + "|";
                        break;
                    case "Unit":
                        // A null Unit still appends "|", leaving an empty field, so later fields
                        // keep their positions.
                        fullString += invoiceItem.Unit?.Code + "|";
                        break;
                    case "ItemPrice":
                        // Only draft invoices use the line's own price; otherwise, or with no
                        // invoice, the item's sale price is used.
                        // InvoiceVO names no drafts kind (InvoiceTypeEnum.Drafts); the kind is matched by
                        // its name, so such a kind is honoured once InvoiceVO.Kinds has it.
                        if (invoiceItem.Invoice != null && invoiceItem.Invoice.Kind.ToString() == "Drafts")
                            fullString += invoiceItem.ItemPrice + "|";
                        else
                            fullString += invoiceItem.Item.SalePrice + "|";
                        break;
                    case "Discount":
                        fullString += invoiceItem.Discount + "|";
                        break;
                    case "Store":
                        fullString += invoiceItem.Store?.Code + "|";
                        break;
                    case "CostCenter":
                        fullString += invoiceItem.CostCenter?.Code + "|";
                        break;
                    case "ItemColor":
                        fullString += invoiceItem.ItemColor?.Code + "|";
                        break;
                    case "ItemSize":
                        fullString += invoiceItem.ItemSize?.Code + "|";
                        break;
                    case "Note":
                        fullString += invoiceItem.Note + "|";
                        break;
                    case "Reference":
                        fullString += invoiceItem.Reference + "|";
                        break;
                    case "ExpiryDate":
                        // ToShortDateString formats with the current culture, so the same date can
                        // read differently on different machines.
                        fullString += invoiceItem.ItemExpiryDateIn?.ExpiryDate.ToShortDateString() + "|";
                        break;
                    // An unrecognised column adds no empty slot, so every later field moves one
                    // position earlier.
                    default:
                        break;
                }
            }

            return fullString;
        }
    }
}
