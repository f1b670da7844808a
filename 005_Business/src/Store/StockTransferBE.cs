/*
 * Builds, saves and deletes stock transfers between stores. GetNewStockTransfer fills a new
 * transfer from its transfer property, creating a default property when none exists, numbers it
 * and adds 50 blank lines. Persist runs validation, then setMovement to write one inbound and one
 * outbound movement per line, then creates, updates or recycles the linked entry voucher and moves
 * delivered quantities on source order request items before the final merge. Delete reverses those
 * request quantities and recycles the voucher before it removes the transfer.
 */
using Business.Accounts;
using Business.Commons;
using Business.Tools;
using Data;
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.Store;
using Data.DAO.Store.StockTransfer;
using Data.VO.Accounts;
using Data.VO.Store;
using Data.VO.Store.StockTransfer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Business.Store
{
    public class StockTransferBE
    {
        /// <summary>
        /// Used by getLastCodeNumber; Persist and Delete create their own StockTransferDAO instead.
        /// </summary>
        StockTransferDAO dao = new StockTransferDAO();

        public StockTransferVO GetNewStockTransfer(StoreVO mainStore, StockTransferPropertyVO stockTransferProperty)
        {
            var result = new StockTransferVO();
            var currencyDAO = new CurrencyDAO();
            // With no property given, the stored default is used, and if even that is missing a
            // default is created and read back.
            if (stockTransferProperty == null)
            {
                stockTransferProperty = new StockTransferPropertyDAO().GetDefault();
                if (stockTransferProperty == null)
                {
                    var stockTransferPropertyBE = new StockTransferPropertyBE();
                    stockTransferPropertyBE.CreteDefaultStockTransferProperty();
                    stockTransferProperty = new StockTransferPropertyDAO().GetDefault();
                }
            }

            // Currency, stores, book, document, branch, accounts and the voucher flag are all
            // copied from the property, which supplies the starting values of a new transfer.
            result.StockTransferProperty = stockTransferProperty;
            result.Currency = result.StockTransferProperty.Currency;

            result.StoreFrom = result.StockTransferProperty.StoreFrom;
            result.StoreTo = result.StockTransferProperty.StoreTo;
            result.BookNumber = result.StockTransferProperty.BookNumber;
            result.Document = result.StockTransferProperty.Document;

            result.Branch = result.StockTransferProperty.Branch;
            result.AccountCredit = result.StockTransferProperty.AccountCredit;
            result.AccountDebit = result.StockTransferProperty.AccountDebit;
            result.IsWithVoucher = result.StockTransferProperty.IsWithVoucher;
            // Runs after the property is assigned, because the number and code lookups both
            // receive the transfer property.
            getLastCodeNumber(ref result);
            result.TransferItems = new List<StockTransferItemVO>();

            // Fifty empty lines, each from and to mainStore, give the entry grid rows to fill.
            // Validation later drops any line still without an Item, and it rejects a filled line
            // whose source and destination stores are still the same.
            for (int i = 0; i < 50; i++)
            {
                var item = new StockTransferItemVO();
                item.StoreFrom = mainStore;
                item.StoreTo = mainStore;
                result.TransferItems.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Sets Number from getLastNumber and Code from the last stored code passed through
        /// StringLib.GetLastDigit. GetLastDigit is applied again for as long as isCodeExist reports
        /// a clash, so the loop ends only on a free code.
        /// </summary>
        private void getLastCodeNumber(ref StockTransferVO stockTransfer)
        {

            stockTransfer.Number = dao.getLastNumber(stockTransfer.StockTransferProperty);
            stockTransfer.Code = dao.GetLastCode(stockTransfer.StockTransferProperty);
            stockTransfer.Code = StringLib.GetLastDigit(stockTransfer.Code);
            while (dao.isCodeExist(stockTransfer))
            {
                stockTransfer.Code = StringLib.GetLastDigit(stockTransfer.Code);
            }
        }

        /// <summary>
        /// Order matters here. Validation filters the lines and may fill in the property, and
        /// setMovement needs every remaining line to have an Item and a Unit. The voucher and
        /// request updates run before the final Merge.
        /// </summary>
        public string Persist(StockTransferVO stockTransfer)
        {
            var stockTransferDAO = new StockTransferDAO();
            validation(stockTransfer, stockTransferDAO);
            setMovement(stockTransfer);

            // Only a new transfer takes a fresh Number here, replacing the one set when it was
            // created; an edited transfer keeps its own.
            if (stockTransfer.Id == Guid.Empty)
            {
                stockTransfer.Number = stockTransferDAO.getLastNumber(stockTransfer.StockTransferProperty);
            }

            // With the voucher flag on, the voucher is created or updated; with it off, an
            // existing voucher is removed.
            if (stockTransfer.IsWithVoucher)
            {
                setStockTransferVoucher(stockTransfer);
            }
            else if (!stockTransfer.IsWithVoucher && stockTransfer.Voucher != null)
            {
                deleteStockTransferVoucher(stockTransfer);
            }
            OrderRequestMvement(ref stockTransfer);

            return stockTransferDAO.Merge(stockTransfer);
        }

        /// <summary>
        /// For lines taken from an order request item, moves the delivered quantities by the line's
        /// change. On an existing transfer the stored quantities are subtracted first, then the
        /// current ones are added: with 5 stored, 8 entered and 20 delivered, the total goes to 15
        /// and then 23. The items from GetOrderItemsBeside are appended to the order's items, and
        /// the order is closed when their QuantityLeft sums to 0 or less.
        /// </summary>
        public void OrderRequestMvement(ref StockTransferVO stockTransfer)
        {
            foreach (var item in stockTransfer.TransferItems)
            {
                if (item.RequestItemSource != null)
                {
                    var orderDAO = new OrderDAO();
                   
                    if(stockTransfer.Id!= Guid.Empty)
                    {
                        // The stored line is read apart from the session, which holds the edited one.
                        var transferItem = RepositoryBase.StatelessSession.Get<StockTransferItemVO>(item.Id);
                        // A line added to an existing transfer has no stored copy, so nothing is
                        // subtracted for it.
                        if (transferItem != null)
                        {
                            item.RequestItemSource.QuantityDelivered -= transferItem.Quantity;
                            item.RequestItemSource.MainQuantityDelivered -= transferItem.MainQuantity;
                        }
                    }
                    item.RequestItemSource.QuantityDelivered += item.Quantity;
                    item.RequestItemSource.MainUnit = item.MainUnit;
                    item.RequestItemSource.MainQuantityDelivered += item.MainQuantity;
                    item.RequestItemSource.MainUnit = item.MainUnit;
                    item.RequestItemSource.OrderParent.OrderItems.AddList(orderDAO.GetOrderItemsBeside(item.RequestItemSource.OrderParent));

                    // The close test sums every item in OrderItems, not only the one this line
                    // delivers.
                    if (item.RequestItemSource.OrderParent.OrderItems.Sum(o => o.QuantityLeft) <= 0)
                    {
                        item.RequestItemSource.OrderParent.Status = OrderVO.Statuses.Closed;
                    }
                }
            }
        }

        /// <summary>
        /// A voucher that was never saved is only detached, while a saved one goes to the recycle
        /// bin through VoucherBE.
        /// </summary>
        private void deleteStockTransferVoucher(StockTransferVO stockTransfer)
        {
            if (stockTransfer.Voucher.Id == Guid.Empty)
            {
                stockTransfer.Voucher = null;
                return;
            }
            var voucherBE = new VoucherBE();
            voucherBE.RemoveToRecycle(stockTransfer.Voucher, true);
        }

        /// <summary>
        /// When the transfer has no voucher, a new entry voucher is made from the default entry
        /// voucher property. Currency, branch, date, note, book and document are copied onto it,
        /// and it gets a debit line on AccountDebit and a credit line on AccountCredit, both for
        /// the transfer Total.
        /// </summary>
        private void setStockTransferVoucher(StockTransferVO stockTransfer)
        {
            var voucherBE = new VoucherBE();
            var voucherProptery = new VoucherPropertiesVO();
            var voucherPropertiesDAO = new VoucherPropertiesDAO();
            if (stockTransfer.Voucher == null)
            {
                voucherProptery = voucherPropertiesDAO.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher);
                // The default entry voucher type is made by the voucher types list (frmVoucherPropertyIndex).
                if (voucherProptery == null)
                    throw new BEException("Entry Voucher", BEException.MessageNumber.PropertyIsNull);

                stockTransfer.Voucher = voucherBE.GetNewVoucher(VoucherVO.VoucherKinds.EntryVoucher, voucherProptery);
            }
            stockTransfer.Voucher.Currency = stockTransfer.Currency;
            stockTransfer.Voucher.CurrencyEquivalent = stockTransfer.CurrencyEquivalent;
            stockTransfer.Voucher.Branch = stockTransfer.Branch;
            stockTransfer.Voucher.VoucherDate = stockTransfer.TransferDate;
            stockTransfer.Voucher.Note = stockTransfer.Note;
            stockTransfer.Voucher.BookNumber = stockTransfer.Voucher.VoucherProperty.BookNumber;
            stockTransfer.Voucher.Document = stockTransfer.Voucher.VoucherProperty.Document;

            // A saved voucher is edited in place. Single throws unless there is exactly one line
            // with a debit and exactly one with a credit, so a saved voucher must hold exactly
            // that pair.
            if (stockTransfer.Voucher.Id != Guid.Empty)
            {
                var debitVoucherItem = stockTransfer.Voucher.VoucherItems.Single(o => o.InputDebit > 0);
                debitVoucherItem.Account = stockTransfer.AccountDebit;
                debitVoucherItem.InputDebit = stockTransfer.Total;
                debitVoucherItem.Note = stockTransfer.Note;
                debitVoucherItem.VoucherMain = stockTransfer.Voucher;

                var creditVoucherItem = stockTransfer.Voucher.VoucherItems.Single(o => o.InputCredit > 0);
                creditVoucherItem.Account = stockTransfer.AccountCredit;
                creditVoucherItem.InputCredit = stockTransfer.Total;
                creditVoucherItem.Note = stockTransfer.Note;
                creditVoucherItem.VoucherMain = stockTransfer.Voucher;
            }
            else
            {
                // An unsaved voucher has its lines rebuilt, and clearing first leaves exactly the
                // debit and credit pair.
                stockTransfer.Voucher.VoucherItems.Clear();
                VoucherItemVO debitVoucherItem = new VoucherItemVO();
                debitVoucherItem.Account = stockTransfer.AccountDebit;
                debitVoucherItem.InputDebit = stockTransfer.Total;
                debitVoucherItem.Note = stockTransfer.Note;
                debitVoucherItem.VoucherMain = stockTransfer.Voucher;
                stockTransfer.Voucher.VoucherItems.Add(debitVoucherItem);

                VoucherItemVO creditVoucherItem = new VoucherItemVO();
                creditVoucherItem.Account = stockTransfer.AccountCredit;
                creditVoucherItem.InputCredit = stockTransfer.Total;
                creditVoucherItem.Note = stockTransfer.Note;
                creditVoucherItem.VoucherMain = stockTransfer.Voucher;
                stockTransfer.Voucher.VoucherItems.Add(creditVoucherItem);

            }
            stockTransfer.Voucher.IsCascadeSave = true;
            voucherBE.PersistVoucher(stockTransfer.Voucher);
        }

        /// <summary>
        /// Inserts one line for each DataTable row whose Code matches an item, with the transfer's
        /// stores and the row's Quantity and ItemPrice. Rows whose code matches no item add no
        /// line, while the returned count is the full number of rows.
        /// </summary>
        public string ImportFromExcel(ref StockTransferVO stockTransfer, DataTable dataTable)
        {

            if (dataTable == null)
                return "";
            var itemDAO = new ItemDAO();
            int insertIndex = 0;
            foreach (DataRow row in dataTable.Rows)
            {

                StockTransferItemVO newItem = new StockTransferItemVO();

                ItemVO itemVO = itemDAO.GetItemByCode(row["Code"].ToString());
                if (itemVO != null)
                {
                    newItem.Item = itemVO;
                    // Uses the item's unit with ConversionRate 1, and First throws if the item has
                    // none.
                    newItem.Unit = itemVO.Units.First(o => o.ConversionRate == 1).Unit;
                    newItem.StoreFrom = stockTransfer.StoreFrom;
                    newItem.StoreTo = stockTransfer.StoreTo;
                    newItem.Quantity = Convert.ToDecimal(row["Quantity"]);
                    newItem.ItemPrice = Convert.ToDecimal(row["ItemPrice"]);
                    // insertIndex advances only for matched rows, so imported lines stay together
                    // in row order at the top, ahead of the blank lines from GetNewStockTransfer.
                    stockTransfer.TransferItems.Insert(insertIndex++, newItem);
                }
            }
            return $"{ dataTable.Rows.Count} have been imported";
        }

        /// <summary>
        /// Numbers the lines from 1, sets each line's main quantity and unit, and replaces its
        /// movements with two records: one into StoreTo as quantities in and one out of StoreFrom
        /// as quantities out. For example 3 boxes at ConversionRate 12 give MainQuantity 36 in the
        /// item's unit of rate 1.
        /// </summary>
        private void setMovement(StockTransferVO stockTransfer)
        {
            int i = 1;
            IList<Guid> itemsId = stockTransfer.TransferItems.Select(o => o.Item.Id).Distinct().ToList();
            // The units of all distinct items are fetched in one call rather than once per line.
            IList<ItemUnitVO> itemUnits = new ItemUnitDAO().GetUnits(itemsId, false);
            foreach (var transferItem in stockTransfer.TransferItems)
            {

                transferItem.InvoiceItemMovements.Clear();
                var invoiceItemMov = new InvoiceItemMovementVO();
                transferItem.ItemSequence = i++;
                transferItem.StockTransfer = stockTransfer;
                // The line's chosen unit is looked up among the fetched units for its item.
                var itemUnit = itemUnits.FirstOrDefault(o => o.Item.Id == transferItem.Item.Id && o.Unit.Id == transferItem.Unit.Id);

                if (itemUnit.ConversionRate != 1)
                {
                    transferItem.MainQuantity = transferItem.Quantity * itemUnit.ConversionRate;
                    // Single requires exactly one base unit (rate 1) for the item.
                    transferItem.MainUnit = itemUnits.Single(o => o.ConversionRate == 1 && o.Item.Id == transferItem.Item.Id).Unit;
                }
                else if (itemUnit.ConversionRate == 1)
                {
                    transferItem.MainQuantity = transferItem.Quantity;
                    transferItem.MainUnit = itemUnit.Unit;
                }
                invoiceItemMov.MovementDate = stockTransfer.TransferDate;
                invoiceItemMov.StockTransferItem = transferItem;
                invoiceItemMov.MovementDate = stockTransfer.TransferDate;
                invoiceItemMov.Store = transferItem.StoreTo;
                invoiceItemMov.Unit = transferItem.MainUnit;
                invoiceItemMov.SecondaryUnit = transferItem.Unit;
                invoiceItemMov.MainQuantityIn = transferItem.MainQuantity;
                invoiceItemMov.SecondaryQuantityIn = transferItem.Quantity;
                invoiceItemMov.Item = transferItem.Item;
                transferItem.InvoiceItemMovements.Add(invoiceItemMov);

                invoiceItemMov = new InvoiceItemMovementVO();
                invoiceItemMov.MovementDate = stockTransfer.TransferDate;
                invoiceItemMov.StockTransferItem = transferItem;
                invoiceItemMov.MovementDate = stockTransfer.TransferDate;
                invoiceItemMov.Store = transferItem.StoreFrom;
                invoiceItemMov.Unit = transferItem.MainUnit;
                invoiceItemMov.SecondaryUnit = transferItem.Unit;
                invoiceItemMov.MainQuantityOut = transferItem.MainQuantity;
                invoiceItemMov.SecondaryQuantityOut = transferItem.Quantity;
                invoiceItemMov.Item = transferItem.Item;
                transferItem.InvoiceItemMovements.Add(invoiceItemMov);
            }
            // The transfer is marked posted once its movements are built.
            stockTransfer.IsPost = true;
        }

        /// <summary>
        /// Drops lines without an Item, then throws BEException for missing header stores, a taken
        /// code, no remaining lines, a line without a unit, or a line whose stores are missing or
        /// identical. A missing transfer property is filled from the DAO default before the code
        /// check.
        /// </summary>
        private void validation(StockTransferVO stockTransfer, StockTransferDAO dao)
        {

            // The filtered list replaces the one the transfer holds, so the blank grid lines never
            // reach setMovement or the merge.
            stockTransfer.TransferItems = stockTransfer.TransferItems.Where(o => o.Item != null).ToList();
            if (stockTransfer.StoreTo == null || stockTransfer.StoreFrom == null)
            {
                throw new BEException("Store From OR Store To", BEException.MessageNumber.FieldIsNull);
            }
            if (stockTransfer.StockTransferProperty == null)
            {
                stockTransfer.StockTransferProperty = dao.GetStockTransferPropertyDefault();
            }

            if (dao.isCodeExist(stockTransfer))
            {
                throw new BEException(stockTransfer.Code, (int)BEException.MessageNumber.CodeIsExist);
            }

            if (stockTransfer.TransferItems.Count == 0)
            {
                throw new Business.BEException("", (int)BEException.MessageNumber.NoSaveData);
            }
            if (stockTransfer.TransferItems.Any(o => o.Unit == null))
            {
                throw new Business.BEException("", (int)BEException.MessageNumber.NullUnitIsNotAllowed);
            }

            foreach (var item in stockTransfer.TransferItems)
            {
                if (item.StoreTo == null || item.StoreFrom == null)
                {
                    throw new BEException("Store From OR Store To", BEException.MessageNumber.FieldIsNull);
                }
                if (item.StoreFrom.Id == item.StoreTo.Id)
                {
                    throw new BEException("", (int)BEException.MessageNumber.StoreFromAndToAreSame);
                }
                if (item.StoreTo == null || item.StoreFrom == null)
                {
                    throw new BEException("Store From OR Store To", BEException.MessageNumber.FieldIsNull);
                }

            }

        }

        /// <summary>
        /// Removes the voucher, returns each stored line's quantities to its source request item
        /// (reopening an order it had closed), saves those changes, then deletes the transfer.
        /// </summary>
        public string Delete(StockTransferVO stockTransfer)
        {
            var stockTransferDAO = new StockTransferDAO();

            stockTransfer.TransferItems = stockTransfer.TransferItems.Where(o => o.Item != null).ToList();

            if (stockTransfer.TransferItems.Any(o => o.Item == null))
            {

                //handle if the StockTransferItemVO is null
                stockTransfer = stockTransferDAO.GetById(stockTransfer.Id);
            }

            if (stockTransfer.Voucher != null)
            {
                var voucherBE = new VoucherBE();
                var voucherDAO = new VoucherDAO();
                voucherBE.RemoveToRecycle(stockTransfer.Voucher, true);
            }
            // isLoaded records whether any request item was changed and so needs saving.
            bool isLoaded = false;
            foreach (var item in stockTransfer.TransferItems)
            {
                // Lines with an empty Id were never saved, so no delivered quantity is reversed
                // for them.
                if (item.RequestItemSource != null && item.Id != Guid.Empty)
                {
                    item.RequestItemSource.QuantityDelivered -= item.Quantity;
                    item.RequestItemSource.MainQuantityDelivered -= item.MainQuantity;
                    // An order that this delivery closed is open again for what it now has left.
                    if (item.RequestItemSource.OrderParent.Status == OrderVO.Statuses.Closed && item.RequestItemSource.QuantityLeft > 0)
                        item.RequestItemSource.OrderParent.Status = OrderVO.Statuses.None;
                    isLoaded = true;
                }
            }
            if (isLoaded)
            {
                stockTransferDAO.Merge(stockTransfer);
            }

            // Returns the DAO's delete result.
            return stockTransferDAO.Delete(stockTransfer);
        }
    }
}
