/*
 * Exercises the store data-access classes against the fixture's database. The first test saves a
 * unit, two stores, an item, an invoice type and a posted purchase invoice with two lines. It then
 * clears the session and reads balances, movements, numbering, search and opening balances back
 * through the movement, invoice and balance DAOs. The second test seeds price-change codes and
 * checks the code ItemFDM proposes next. Both tests depend on the constructor's check that the
 * fixture's connection is the current one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data;
using Data.DAO;
using Data.DAO.Store;
using Data.VO.Store;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The store DAOs on MariaDB: stores, an item and a posted purchase invoice whose lines move
    /// the item into two stores, read back as the item's balance per store and in all stores,
    /// the movement list with its running balance, the next invoice and store numbers and the
    /// invoice search.
    /// </summary>
    public class StoreDaoTests : IClassFixture<TestDatabase>
    {
        public StoreDaoTests(TestDatabase database)
        {
            // The DAOs below run on Connection.CurrentConnection, so this assert stops the class
            // before any save if the fixture did not make its own connection current.
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void SavesAnInvoiceAndReadsBalancesNumbersAndSearch()
        {
            var storeDao = new StoreDAO();
            var unit = new ItemAttributeVO { Code = 1, LocalName = "حبة", EnglishName = "Piece", Kind = ItemAttributeVO.Kinds.Unit };
            storeDao.Persist(unit);

            // With no store saved yet the next store number is 1. Each persisted store raises it,
            // so main takes 1, second takes 2 and the next is 3.
            Assert.Equal(1, storeDao.GetLastNumber(StoreVO.Kinds.Store));
            var main = new StoreVO { Code = "S1", Number = storeDao.GetLastNumber(StoreVO.Kinds.Store), LocalName = "الرئيسي", EnglishName = "Main", Kind = StoreVO.Kinds.Store, Type = StoreVO.NodeTypes.Sub, IsMain = true };
            storeDao.Persist(main);
            var second = new StoreVO { Code = "S2", Number = storeDao.GetLastNumber(StoreVO.Kinds.Store), LocalName = "الفرعي", EnglishName = "Second", Kind = StoreVO.Kinds.Store, Type = StoreVO.NodeTypes.Sub };
            storeDao.Persist(second);
            Assert.Equal(2, second.Number);
            Assert.Equal(3, storeDao.GetLastNumber(StoreVO.Kinds.Store));
            // GetmainStore returns the store saved with IsMain set, which is S1 here.
            Assert.Equal("S1", storeDao.GetmainStore().Code);
            // An empty first argument with the Store kind and the Sub node type returns both
            // stores, in the order S1, S2.
            Assert.Equal(new[] { "S1", "S2" }, storeDao.GetStoreBy("", StoreVO.Kinds.Store, StoreVO.NodeTypes.Sub).Select(o => o.Code));

            var item = new ItemVO { Code = "I1", Number = "1", LocalName = "قلم", EnglishName = "Pen", SalePrice = 5 };
            storeDao.Persist(item);
            var property = new InvoicePropertiesVO { Code = "P1", LocalName = "مشتريات", EnglishName = "Purchases", InvoiceKind = InvoiceVO.Kinds.Purchase, IsDefault = 1 };
            storeDao.Persist(property);

            // A purchase of 10 into the main store and 4 into the second, each line with its
            // movement in the main unit.
            var invoiceDao = new InvoiceDAO();
            // Before any invoice of this invoice type exists, the next number is 1, and the
            // invoice below takes it.
            Assert.Equal(1, invoiceDao.GetLastInvoiceNumber(property.Id));
            var invoice = new InvoiceVO { Code = "1", Number = invoiceDao.GetLastInvoiceNumber(property.Id), Kind = InvoiceVO.Kinds.Purchase, InvoiceProperty = property, IsPost = true, ClientName = "Supplier A", InvoiceItems = new List<InvoiceItemVO>() };
            int sequence = 0;
            foreach (var (store, quantity) in new[] { (main, 10m), (second, 4m) })
            {
                var line = new InvoiceItemVO { Invoice = invoice, Item = item, Unit = unit, MainUnit = unit, Store = store, Quantity = quantity, MainQuantity = quantity, ItemPrice = 2, ItemSequence = sequence++ };
                // The main and secondary units are the same unit, so both quantities in equal the
                // line's quantity. The balances read below come from these movements.
                line.InvoiceItemMovement = new InvoiceItemMovementVO { InvoiceItem = line, Item = item, Unit = unit, SecondaryUnit = unit, Store = store, MainQuantityIn = quantity, SecondaryQuantityIn = quantity };
                invoice.InvoiceItems.Add(line);
            }
            invoiceDao.Persist(invoice);
            // Clearing the session makes the reads below go to the database rather than return the
            // objects just saved.
            RepositoryBase.SessionClear();

            var movementDao = new InvoiceItemMovementDAO();
            Assert.Equal(10m, movementDao.GetItemBalanceBy(item, main));
            Assert.Equal(4m, movementDao.GetItemBalanceBy(item, second));
            // A null store sums over every store: 10 + 4 = 14.
            Assert.Equal(14m, movementDao.GetItemBalanceBy(item, null));
            Assert.Equal(14m, movementDao.GetItemBalance(new List<Guid> { item.Id })[item.Id]);
            // Excluding the only invoice leaves no earlier movement, and the result has no entry
            // at all rather than a zero for the item.
            Assert.Empty(movementDao.GetItemsOldBalanceBy(new List<Guid> { item.Id }, invoice.Id));
            Assert.Equal(14m, storeDao.GetEntityById<ItemVO>(item.Id).TotalBalance);

            // The window from yesterday to tomorrow holds today's invoice. The empty lists and
            // nulls leave the other filters open, giving one row per store.
            var perStore = movementDao.GetItemBalanceByStore(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), new List<Guid>(), null, new List<Guid>(), null, null, null, new List<string>());
            Assert.Equal(10m, perStore.Single(o => o.Store.Code == "S1").BalanceAfter);
            Assert.Equal(4m, perStore.Single(o => o.Store.Code == "S2").BalanceAfter);

            var movements = movementDao.GetItemMovementBy("I1");
            Assert.Equal(2, movements.Count);
            // The running balance reaches 14 after both movements, so 14 is the largest
            // BalanceAfter.
            Assert.Equal(14m, movements.Max(o => o.BalanceAfter));

            // Numbers and codes continue after the saved invoice.
            Assert.Equal(2, invoiceDao.GetLastInvoiceNumber(property.Id));
            // The next number has moved on to 2 while the last code stays the saved one, 1.
            // isCodeExist then finds that code under the same invoice type.
            Assert.Equal("1", invoiceDao.GetLastInvoiceCode(property.Id));
            Assert.True(invoiceDao.isCodeExist(new InvoiceVO { Code = "1", InvoiceProperty = property }));

            var loaded = invoiceDao.GetInvoiceById(invoice.Id);
            Assert.Equal(new[] { 10m, 4m }, loaded.InvoiceItems.Select(o => o.Quantity));
            // Gross total: 10 × 2 + 4 × 2 = 28.
            Assert.Equal(28m, loaded.TotalGross);

            // The filters used are today's window, the item's id, the Purchase kind, the client
            // text Supplier (part of Supplier A), the invoice type and posted. The awaited result
            // holds exactly this invoice.
            var found = invoiceDao.GetInvoicesBySearch(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), false, new List<Guid> { item.Id }, null, null, null,
                InvoiceVO.Kinds.Purchase, null, null, null, "Supplier", null, null, null, new List<Guid>(), property, true, null, null, null, null, Guid.Empty,
                null, false, DateTime.Now, DateTime.Now, new List<InvoiceVO.InvoiceTypes>(), null).Result;
            Assert.Equal(invoice.Id, found.Single().Id);
            // With the Sale kind and no other filter set, the purchase invoice is not returned.
            var none = invoiceDao.GetInvoicesBySearch(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), false, new List<Guid>(), null, null, null,
                InvoiceVO.Kinds.Sale, null, null, null, null, null, null, null, new List<Guid>(), null, null, null, null, null, null, Guid.Empty,
                null, false, DateTime.Now, DateTime.Now, new List<InvoiceVO.InvoiceTypes>(), null).Result;
            Assert.Empty(none);

            // The item's opening balances, in one store and in all of them.
            var balanceDao = new ItemBalanceDAO();
            balanceDao.Persist(new ItemBalanceVO { Item = item, Store = main, FirstBalance = 3 });
            balanceDao.Persist(new ItemBalanceVO { Item = item, Store = second, FirstBalance = 2 });
            Assert.Equal(3m, balanceDao.GetFirstBalance(item, main));
            // A null store sums the opening balances over both stores: 3 + 2 = 5.
            Assert.Equal(5m, balanceDao.GetFirstBalance(item, null));
        }

        [Fact]
        public void NewPriceChangeTakesTheCodeAfterTheHighest()
        {
            var dao = new ItemPriceChangeDAO();
            // Codes 9 and 10 order differently as text and as numbers. The next code is 11 only
            // when the numeric highest, 10, is taken.
            foreach (var code in new[] { "9", "10" })
                dao.Persist(new ItemPriceChangeVO { Code = code, LocalName = "تغيير الأسعار", EnglishName = "Price change" });
            RepositoryBase.SessionClear();
            Assert.Equal("11", new FDM.Store.ItemFDM().GetNewItemPriceChangeVO().Code);
        }
    }
}
