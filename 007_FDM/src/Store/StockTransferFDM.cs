/*
 * Facade for stock transfers and their transfer properties. Navigation, id and code lookups go
 * straight to StockTransferDAO, property lookups to StockTransferPropertyDAO or
 * StockTransferPropertyBE, and saves, deletes, new records and Excel import to StockTransferBE or
 * StockTransferPropertyBE, each built afresh per call. Searches reuse InvoiceFDM.Search, and item
 * pricing is borrowed from InvoiceBE.
 */
using Business.Store;
using Data.DAO.Commons;
using Data.DAO.Store.StockTransfer;
using Data.VO.Commons;
using Data.VO.Store;
using FDM.Store;
using System;
using System.Collections.Generic;
using System.Data;
using Data.VO.Store.StockTransfer;
using Business.Settings;
using Data.DAO.Store;

namespace FDM.Store
{
    public class StockTransferFDM: FDMBase
    {
        public string Delete(StockTransferVO stockTransfer)
        {
            return new StockTransferBE().Delete(stockTransfer);
        }
        
        /// <summary>
        /// The four navigation methods each take a transfer and return the neighbouring or end
        /// record the DAO finds; GetNext calls the DAO's lower-case getNext.
        /// </summary>
        public StockTransferVO GetNext(StockTransferVO stockTransfer)
        {
            return new StockTransferDAO().getNext(stockTransfer);
        }

        public StockTransferVO GetFirst(StockTransferVO stockTransfer)
        {
            return new StockTransferDAO().GetFirst(stockTransfer);
        }

        public StockTransferVO GetPrevious(StockTransferVO stockTransfer)
        {
            return new StockTransferDAO().GetPrevious(stockTransfer);
        }

        public StockTransferVO GetLast(StockTransferVO stockTransfer)
        {
            return new StockTransferDAO().GetLast(stockTransfer);
        }
        public string Persist(StockTransferVO stockTransfer)
        {
            return new StockTransferBE().Persist(stockTransfer);
        }

        public StockTransferVO GetNewStockTransfer(StoreVO mainStore, StockTransferPropertyVO stockTransferProperty)
        {
            return new StockTransferBE().GetNewStockTransfer(mainStore, stockTransferProperty);
        }

        public StockTransferVO GetById(Guid id)
        {
            return new StockTransferDAO().GetById(id);
        }

        /// <summary>
        /// Uses the invoice search type; its From, To, FromCode, ToCode, Store, StoreTo, Currency,
        /// BookNumber, Document, Branch, UserIds, IsPosted, ItemIds and StockTransferProperty are
        /// passed by position, so a new transfer filter must be forwarded here in the DAO's order.
        /// </summary>
        public IList<StockTransferVO> GetBySearch(InvoiceFDM.Search search)
        {
            return new StockTransferDAO().
                GetBySearch(search.From, search.To, search.FromCode, search.ToCode, search.Store,
                search.StoreTo, search.Currency, search.BookNumber, search.Document,search.Branch,
                search.UserIds, search.IsPosted, search.ItemIds, search.StockTransferProperty);
        }

        public string Delete(StockTransferPropertyVO stockTransferProperty)
        {
            return new StockTransferPropertyBE().Delete(stockTransferProperty);
        }

        /// <summary>
        /// The transfer is passed by ref, so the import can replace the caller's reference; the
        /// string result comes back unchanged.
        /// </summary>
        public string ImportFromExcel(ref StockTransferVO stockTransfer, DataTable list)
        {
            return new StockTransferBE().ImportFromExcel(ref stockTransfer, list);
        }

        public IList<StockTransferPropertyVO> GetProbertyBy(string code)
        {
            return new StockTransferPropertyBE().GetProbertyBy(code);
        }

        public StockTransferPropertyVO GetBy(Guid propertyId)
        {
            return new StockTransferPropertyDAO().GetBy(propertyId);
        }

        public StockTransferPropertyVO GetNew() 
        {
            return new StockTransferPropertyBE().GetNew();
        }

        public string Persist(StockTransferPropertyVO property)
        {
            return new StockTransferPropertyBE().Persist(property);
        }

        /// <summary>
        /// Reads the default transfer property straight from the DAO, which decides what counts as
        /// the default.
        /// </summary>
        public StockTransferPropertyVO GetPropertyDefault() 
        {
            return new StockTransferPropertyDAO().GetDefault();
        }

        /// <summary>
        /// Returns the first store of the given kind in the branch, as StoreDAO orders them.
        /// </summary>
        public StoreVO GetStoreFirstBy(BranchVO branch, StoreVO.Kinds kind) 
        {
            return new StoreDAO().GetStoreFirstBy(branch, kind);
        }

        /// <summary>
        /// Only the item and the transfer property reach InvoiceBE.GetItemPrice; the other
        /// arguments are null or false.
        /// </summary>
        public decimal GetItemPrice(StockTransferPropertyVO stockTransferProperty, ItemVO item)
        {
            return new InvoiceBE().GetItemPrice(null, item, null, false, null, stockTransferProperty);
        }

        public StockTransferVO GetByCode(string code, Guid propertyId) 
        {
            return new StockTransferDAO().GetByCode(code, propertyId);
        }
    }
}
