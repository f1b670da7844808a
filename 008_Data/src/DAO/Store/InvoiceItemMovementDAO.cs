/*
 * Reads stock movement rows through NHibernate HQL to compute item balances, average purchase
 * prices and report rows. Every query counts a movement only when PostedCondition holds, and
 * Posted binds that condition's two parameters. Optional filters use the form (test OR 1 = :allX):
 * OrEmpty keeps each IN list non-empty, and AllFlag or a HasValue check sets the flag to 1 to
 * switch the test off. Balance reports share BalanceRows, whose grouped rows ToBalance turns into
 * InvoiceItemMovementVO objects priced by PriceOf. Movement reports share MovementRows, which
 * appends the caller's extra conditions, lets the caller bind their parameters and adds a running
 * balance per item. The async methods either run the synchronous query through Task.Run or use
 * NHibernate's ListAsync.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using NHibernate;

namespace Data.DAO.Store
{
    /// <summary>
    /// Stock movements: item balances (all stores, one store, before or with an invoice) and the
    /// movement, inventory and analysis reports. A movement counts when its invoice is posted and
    /// not deleted, or when it comes from a posted stock transfer. Balances are in the main unit
    /// (MainQuantityIn - MainQuantityOut).
    /// </summary>
    public class InvoiceItemMovementDAO : RepositoryBase
    {
        /// <summary>
        /// The joins and the condition that keep only movements of posted, undeleted invoices and
        /// of posted stock transfers.
        /// </summary>
        private const string PostedJoins = @"
            LEFT JOIN movement.InvoiceItem as invoiceItem
            LEFT JOIN invoiceItem.Invoice as invoice
            LEFT JOIN movement.StockTransferItem as transferItem
            LEFT JOIN transferItem.StockTransfer as transfer";

        /// <summary>
        /// This condition is used after PostedJoins and its left joins. For a transfer movement the
        /// invoice columns are null, so the first part is not true and transfer.IsPost alone
        /// decides. For an invoice movement the transfer columns are null, so the invoice must be
        /// posted and not deleted. The :post and :deleted parameters must be bound, which Posted
        /// does.
        /// </summary>
        private const string PostedCondition = @"
            ((invoice.IsPost = :post AND invoice.IsDeleted = :deleted) OR transfer.IsPost = :post)";

        /// <summary>
        /// Binds :post to true and :deleted to false for PostedCondition and returns the same
        /// query, so the calls can be chained. Every query that embeds PostedCondition passes
        /// through here or binds the two names itself.
        /// </summary>
        private static IQuery Posted(IQuery query)
        {
            return query.SetParameter("post", true).SetParameter("deleted", false);
        }

        /// <summary>
        /// Returns the list when it holds ids; otherwise it returns a list holding Guid.Empty, so
        /// an IN (:ids) parameter list is never empty. Pair it with AllFlag wherever an empty list
        /// should switch the IN test off.
        /// </summary>
        private static IList<Guid> OrEmpty(IList<Guid> ids)
        {
            return ids != null && ids.Count > 0 ? ids : new List<Guid> { Guid.Empty };
        }

        /// <summary>
        /// Gives the value for a 1 = :allX flag. It is 0 when ids has entries, so the IN test
        /// applies, and 1 when ids is null or empty, so the OR lets every row pass. Example: null
        /// gives 1, and a list of three ids gives 0.
        /// </summary>
        private static int AllFlag(IList<Guid> ids)
        {
            return ids != null && ids.Count > 0 ? 0 : 1;
        }

        #region Balances
        /// <summary>
        /// Balance of the item in the store, or in all stores when store is null.
        /// </summary>
        public decimal GetItemBalanceBy(ItemVO item, StoreVO store)
        {
            // Sums in minus out over the counted movements of the item. With store null the flag
            // is 1 and the store test passes for every movement; otherwise only that store's
            // movements count. Example: posted movements of in 10 and out 3 give 7.
            object sum = Posted(Session.CreateQuery(@"
            SELECT SUM(movement.MainQuantityIn - movement.MainQuantityOut)
            FROM InvoiceItemMovementVO as movement" + PostedJoins + @"
            WHERE movement.Item.Id = :itemId
            AND (movement.Store.Id = :storeId OR 1 = :allStore)
            AND " + PostedCondition)
            .SetParameter("itemId", item.Id)
            .SetParameter("storeId", store != null ? store.Id : Guid.Empty)
            .SetParameter("allStore", store != null ? 0 : 1))
            .UniqueResult();
            // SUM over no matching rows comes back null, so an item with no counted movements
            // returns 0 rather than failing the conversion.
            return sum != null ? Convert.ToDecimal(sum) : 0m;
        }

        /// <summary>
        /// Shared by GetItemBalance and GetItemsOldBalanceBy, this runs one grouped query for all
        /// the items and leaves out the movements of excludedInvoiceId. The invoice IS NULL branch
        /// keeps transfer movements, whose null invoice id would not pass the &lt;&gt; comparison.
        /// </summary>
        private Dictionary<Guid, decimal> BalancesBy(IList<Guid> itemIds, Guid excludedInvoiceId)
        {
            IList rows = Posted(Session.CreateQuery(@"
            SELECT movement.Item.Id, SUM(movement.MainQuantityIn - movement.MainQuantityOut)
            FROM InvoiceItemMovementVO as movement" + PostedJoins + @"
            WHERE movement.Item.Id IN (:itemIds)
            AND (invoice.Id <> :invoiceId OR invoice IS NULL)
            AND " + PostedCondition + @"
            GROUP BY movement.Item.Id")
            .SetParameterList("itemIds", OrEmpty(itemIds))
            .SetParameter("invoiceId", excludedInvoiceId))
            .List();
            // Only items with at least one counted movement get a key, so a caller has to read a
            // missing key as a zero balance, for example through TryGetValue.
            Dictionary<Guid, decimal> balances = new Dictionary<Guid, decimal>();
            foreach (object[] row in rows)
                balances[(Guid)row[0]] = Convert.ToDecimal(row[1]);
            return balances;
        }

        /// <summary>
        /// Balance of each item in all stores.
        /// </summary>
        public Dictionary<Guid, decimal> GetItemBalance(IList<Guid> itemIds)
        {
            // Returns the same dictionary shape as GetItemsOldBalanceBy, keyed by item id, with no
            // key for items that have no counted movements.
            return BalancesBy(itemIds, Guid.Empty);
        }

        /// <summary>
        /// Balance of each item without the movements of this invoice, i.e. before it.
        /// </summary>
        public Dictionary<Guid, decimal> GetItemsOldBalanceBy(IList<Guid> itemIds, Guid invoiceId)
        {
            // The invoice's own movements are removed from the sum, giving the stock the invoice
            // starts from. Example: other movements net 20 and this posted invoice takes out 5.
            // GetItemBalance then gives 15 and this gives 20; if the invoice is not posted, both
            // give 20.
            return BalancesBy(itemIds, invoiceId);
        }

        /// <summary>
        /// Balance of the item with all posted movements, this invoice's included.
        /// </summary>
        public decimal GetItemBalanceIncludeThisInvoiceBy(Guid itemId, Guid invoiceId)
        {
            // Here the posting check is ORed with the invoice id. The given invoice's movements
            // therefore count even when that invoice is not posted or is deleted, while other
            // invoices and transfers still need to be posted. The parameters are bound directly
            // rather than through Posted, with the same values.
            object sum = Session.CreateQuery(@"
            SELECT SUM(movement.MainQuantityIn - movement.MainQuantityOut)
            FROM InvoiceItemMovementVO as movement" + PostedJoins + @"
            WHERE movement.Item.Id = :itemId
            AND (" + PostedCondition + @" OR invoice.Id = :invoiceId)")
            .SetParameter("itemId", itemId)
            .SetParameter("invoiceId", invoiceId)
            .SetParameter("post", true)
            .SetParameter("deleted", false)
            .UniqueResult();
            // When no movement matches, SUM is null and the method returns 0.
            return sum != null ? Convert.ToDecimal(sum) : 0m;
        }

        /// <summary>
        /// The main quantity each stored line of the invoice took out (or, for an incoming kind,
        /// brought in), keyed by line id.
        /// </summary>
        public Dictionary<Guid, decimal> GetSaleQuantityItem(IList<Guid> invoiceItemIds, IList<Guid> itemIds, InvoiceVO.Kinds kind)
        {
            // Only invoice movements are read, through the inner join to the line, and the invoice
            // must have the given kind. PostedCondition is not part of this query, so a line's
            // movements count whatever its invoice's posting state. Each group is one invoice
            // line, with its out and in quantities summed separately.
            IList rows = Session.CreateQuery(@"
            SELECT invoiceItem.Id, SUM(movement.MainQuantityOut), SUM(movement.MainQuantityIn)
            FROM InvoiceItemMovementVO as movement
            JOIN movement.InvoiceItem as invoiceItem
            WHERE invoiceItem.Id IN (:invoiceItemIds)
            AND movement.Item.Id IN (:itemIds)
            AND invoiceItem.Invoice.Kind = :kind
            GROUP BY invoiceItem.Id")
            .SetParameterList("invoiceItemIds", OrEmpty(invoiceItemIds))
            .SetParameterList("itemIds", OrEmpty(itemIds))
            .SetParameter("kind", kind)
            .List();
            Dictionary<Guid, decimal> quantities = new Dictionary<Guid, decimal>();
            foreach (object[] row in rows)
            {
                // Out is used when it is non-zero, otherwise in, so one dictionary serves both
                // outgoing and incoming lines. Example: out 5 and in 0 give 5; out 0 and in 2 give
                // 2; both zero give 0.
                decimal outQuantity = Convert.ToDecimal(row[1]);
                quantities[(Guid)row[0]] = outQuantity != 0 ? outQuantity : Convert.ToDecimal(row[2]);
            }
            return quantities;
        }

        /// <summary>
        /// Average purchase price of each item from its posted incoming invoice movements: the
        /// net value that came in (in the local currency) divided by the main quantity that came
        /// in. Items with nothing in are left out.
        /// </summary>
        public IDictionary<Guid, decimal> GetAveragePrices()
        {
            // Only incoming invoice movements count: MainQuantityIn must be above 0, and invoice
            // IS NOT NULL drops transfers. A row's value is price times quantity less discount,
            // multiplied by the invoice's currency rate, with a rate of 0 read as 1.
            IList rows = Posted(Session.CreateQuery(@"
            SELECT movement.Item.Id
            ,SUM((invoiceItem.ItemPrice * invoiceItem.Quantity - invoiceItem.DiscountedMoney) * (CASE WHEN invoice.CurrencyEquivalent = 0 THEN 1 ELSE invoice.CurrencyEquivalent END))
            ,SUM(movement.MainQuantityIn)
            FROM InvoiceItemMovementVO as movement" + PostedJoins + @"
            WHERE movement.MainQuantityIn > 0
            AND invoice IS NOT NULL
            AND " + PostedCondition + @"
            GROUP BY movement.Item.Id"))
            .List();
            IDictionary<Guid, decimal> averages = new Dictionary<Guid, decimal>();
            foreach (object[] row in rows)
            {
                // Total value is divided by total main quantity in; the zero check avoids a
                // division by zero and leaves such items without a key. Example: price 10,
                // quantity 4, discount 5 and rate 2 give (40 - 5) * 2 = 70, and with 8 main units
                // in, the average is 8.75.
                decimal quantity = Convert.ToDecimal(row[2]);
                if (quantity != 0)
                    averages[(Guid)row[0]] = Convert.ToDecimal(row[1]) / quantity;
            }
            return averages;
        }
        #endregion

        #region Reports
        /// <summary>
        /// Balance rows (item, store, unit and color) up to a date, with the item prices, in the
        /// main unit.
        /// </summary>
        private IList BalanceRows(DateTime? fromDate, DateTime toDate, IList<Guid> itemIds, Guid? store, Guid? itemGroup, IList<Guid> groupIds, Guid? itemClass, BranchVO branch, bool byStore)
        {
            // Returns one row per item and unit, or per item, unit and store when byStore is true.
            // In and out are summed over every counted movement dated on or before toDate. With
            // fromDate null the flag is 1, so the lower bound passes for every date bound. Branch
            // matches either the invoice's or the transfer's branch. ToBalance reads columns by
            // position, so the select list, the GROUP BY and those indexes must change together.
            // The store columns come last so that positions 0-15 stay the same either way.
            return Posted(Session.CreateQuery(@"
            SELECT item.Id, item.Code, item.LocalName, item.EnglishName
            ,unit.Id, unit.LocalName, unit.EnglishName
            ,itemGroup.LocalName, itemGroup.EnglishName
            ,SUM(movement.MainQuantityIn), SUM(movement.MainQuantityOut)
            ,item.CostPrice, item.AveragePrice, item.LastEntryPrice, item.SalePrice, item.PurchasePrice
            " + (byStore ? ",store.Id, store.Code, store.LocalName, store.EnglishName" : "") + @"
            FROM InvoiceItemMovementVO as movement
            JOIN movement.Item as item
            LEFT JOIN item.ItemGroup as itemGroup
            LEFT JOIN item.ItemClass as itemClass
            JOIN movement.Unit as unit
            JOIN movement.Store as store" + PostedJoins + @"
            LEFT JOIN invoice.Branch as invoiceBranch
            LEFT JOIN transfer.Branch as transferBranch
            WHERE movement.MovementDate <= :toDate
            AND (movement.MovementDate >= :fromDate OR 1 = :allFrom)
            AND (item.Id IN (:itemIds) OR 1 = :allItems)
            AND (store.Id = :storeId OR 1 = :allStore)
            AND (itemGroup.Id = :itemGroupId OR 1 = :allItemGroup)
            AND (itemGroup.Id IN (:groupIds) OR 1 = :allGroups)
            AND (itemClass.Id = :itemClassId OR 1 = :allItemClass)
            AND (invoiceBranch.Id = :branchId OR transferBranch.Id = :branchId OR 1 = :allBranch)
            AND " + PostedCondition + @"
            GROUP BY item.Id, item.Code, item.LocalName, item.EnglishName, unit.Id, unit.LocalName, unit.EnglishName
            ,itemGroup.LocalName, itemGroup.EnglishName
            ,item.CostPrice, item.AveragePrice, item.LastEntryPrice, item.SalePrice, item.PurchasePrice
            " + (byStore ? ",store.Id, store.Code, store.LocalName, store.EnglishName" : "") + @"
            ORDER BY item.Code")
            .SetParameter("toDate", toDate)
            .SetParameter("fromDate", fromDate ?? DateTime.MinValue)
            .SetParameter("allFrom", fromDate.HasValue ? 0 : 1)
            .SetParameterList("itemIds", OrEmpty(itemIds))
            .SetParameter("allItems", AllFlag(itemIds))
            .SetParameter("storeId", store ?? Guid.Empty)
            .SetParameter("allStore", store.HasValue ? 0 : 1)
            .SetParameter("itemGroupId", itemGroup ?? Guid.Empty)
            .SetParameter("allItemGroup", itemGroup.HasValue ? 0 : 1)
            .SetParameterList("groupIds", OrEmpty(groupIds))
            .SetParameter("allGroups", AllFlag(groupIds))
            .SetParameter("itemClassId", itemClass ?? Guid.Empty)
            .SetParameter("allItemClass", itemClass.HasValue ? 0 : 1)
            .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("allBranch", branch != null ? 0 : 1))
            .List();
        }

        /// <summary>
        /// One report row from a BalanceRows row: quantities in and out, the balance, and the
        /// price that itemPrices names first (cost price when none).
        /// </summary>
        private static InvoiceItemMovementVO ToBalance(object[] row, IList<string> itemPrices, bool byStore)
        {
            InvoiceItemMovementVO movement = new InvoiceItemMovementVO();
            // Columns follow BalanceRows: 0-3 are the item, 4-6 the unit, 7-8 the group names,
            // 9-10 the in and out sums, and 11-15 the five item prices.
            movement.Item = new ItemVO
            {
                Id = (Guid)row[0],
                Code = Convert.ToString(row[1]),
                LocalName = Convert.ToString(row[2]),
                EnglishName = Convert.ToString(row[3]),
                ItemGroup = new StoreVO { LocalName = Convert.ToString(row[7]), EnglishName = Convert.ToString(row[8]) },
                CostPrice = Convert.ToDecimal(row[11]),
                AveragePrice = Convert.ToDecimal(row[12]),
                LastEntryPrice = Convert.ToDecimal(row[13]),
                SalePrice = Convert.ToDecimal(row[14]),
                PurchasePrice = Convert.ToDecimal(row[15])
            };
            movement.Unit = new ItemAttributeVO { Id = (Guid)row[4], LocalName = Convert.ToString(row[5]), EnglishName = Convert.ToString(row[6]) };
            movement.MainQuantityIn = Convert.ToDecimal(row[9]);
            movement.MainQuantityOut = Convert.ToDecimal(row[10]);
            // The rows are already summed, so this is the group's in minus out. Example: in 50 and
            // out 12 give 38 in both BalanceAfter and BalanceTotal; BalanceTotal is the field the
            // stock count filter tests.
            movement.BalanceAfter = movement.MainQuantityIn - movement.MainQuantityOut;
            movement.BalanceTotal = movement.BalanceAfter;
            // Quantities here are in the main unit, hence a rate of 1.
            movement.ConversionRate = 1;
            // SalePrice is always the item's sale price, whatever itemPrices names; PurchasePrice
            // carries whichever price PriceOf picks.
            movement.SalePrice = movement.Item.SalePrice;
            movement.PurchasePrice = PriceOf(movement.Item, itemPrices);
            // Columns 16-19 exist only when BalanceRows ran with byStore true, so both calls must
            // pass the same flag or these reads go out of range.
            if (byStore)
                movement.Store = new StoreVO { Id = (Guid)row[16], Code = Convert.ToString(row[17]), LocalName = Convert.ToString(row[18]), EnglishName = Convert.ToString(row[19]) };
            return movement;
        }

        private static decimal PriceOf(ItemVO item, IList<string> itemPrices)
        {
            // Only the first name in itemPrices is used, matched against ItemVO property names. A
            // null list, an empty list or an unknown name falls back to CostPrice. Example: {
            // "LastEntryPrice", "SalePrice" } gives LastEntryPrice.
            string price = itemPrices != null && itemPrices.Count > 0 ? itemPrices[0] : nameof(ItemVO.CostPrice);
            switch (price)
            {
                case nameof(ItemVO.AveragePrice): return item.AveragePrice;
                case nameof(ItemVO.LastEntryPrice): return item.LastEntryPrice;
                case nameof(ItemVO.SalePrice): return item.SalePrice;
                case nameof(ItemVO.PurchasePrice): return item.PurchasePrice;
                default: return item.CostPrice;
            }
        }

        /// <summary>
        /// Balance of each item per store in the range.
        /// </summary>
        public IList<InvoiceItemMovementVO> GetItemBalanceByStore(DateTime fromDate, DateTime toDate, List<Guid> itemIds, Guid? store, List<Guid> groupIds, Guid? itemClass, BranchVO branch, InvoiceVO.Kinds? kind, List<string> itemPrices)
        {
            // BalanceRows is called with no lower date and no single group, so each row is the
            // cumulative balance per item, unit and store through toDate.
            return BalanceRows(null, toDate, itemIds, store, null, groupIds, itemClass, branch, true)
                .Cast<object[]>().Select(row => ToBalance(row, itemPrices, true)).ToList();
        }

        /// <summary>
        /// Balance of each item in all (or one) stores at the end of the range.
        /// </summary>
        public async Task<IList<InvoiceItemMovementVO>> GetGeneralInventory(DateTime fromDate, DateTime toDate, List<Guid> itemIds, Guid? store, Guid? itemGroup, Guid? itemClass, BranchVO branch, List<string> itemPrices, List<Guid> groupIds)
        {
            // Task.Run moves the synchronous query off the calling thread. Each row is the
            // cumulative balance through toDate, summed across stores unless a store is given.
            IList rows = await Task.Run(() => BalanceRows(null, toDate, itemIds, store, itemGroup, groupIds, itemClass, branch, false));
            return rows.Cast<object[]>().Select(row => ToBalance(row, itemPrices, false)).ToList();
        }

        /// <summary>
        /// The items' balances for a stock count at the date; with showAll false only items that
        /// have a balance.
        /// </summary>
        public async Task<IList<InvoiceItemMovementVO>> GetItemsForStockAdjustment(DateTime toDate, List<Guid> itemIds, Guid? store, List<Guid> groupIds, Guid? itemClass, BranchVO branch, List<string> itemPrices, bool showAll)
        {
            // Grouped by store, so each row is one item, unit and store balance to count against.
            IList rows = await Task.Run(() => BalanceRows(null, toDate, itemIds, store, null, groupIds, itemClass, branch, true));
            // With showAll false, rows whose balance is exactly zero are dropped and negative
            // balances stay. Example: balances of 5, 0 and -2 leave two rows.
            return rows.Cast<object[]>().Select(row => ToBalance(row, itemPrices, true))
                .Where(o => showAll || o.BalanceTotal != 0).ToList();
        }

        /// <summary>
        /// Two row sets for the balance in units report: 0 the units of the items (item id, unit
        /// name, rate, sale price, purchase price), 1 the balances (item id, code, name, unit id,
        /// unit name, group name, balance, color id, color names, whether the row counts).
        /// </summary>
        public async Task<IList> GetGeneralItemUnitsReport(DateTime fromDate, DateTime toDate, List<Guid> itemIds, Guid? store, List<Guid> groupIds, Guid? itemClass, BranchVO branch, List<string> itemPrices)
        {
            // The first set lists every unit row of the selected items, or of all items when
            // itemIds is empty, with no date or posting condition.
            IList units = await Session.CreateQuery(@"
            SELECT itemUnit.Item.Id, unit.LocalName, itemUnit.ConversionRate, itemUnit.SalePrice, itemUnit.PurchasePrice
            FROM ItemUnitVO as itemUnit
            JOIN itemUnit.Unit as unit
            WHERE (itemUnit.Item.Id IN (:itemIds) OR 1 = :allItems)")
            .SetParameterList("itemIds", OrEmpty(itemIds))
            .SetParameter("allItems", AllFlag(itemIds))
            .ListAsync();
            // The second set holds counted balances through toDate per item, unit and line color.
            // Transfer movements have no line, so their color columns are null and they group
            // together. Only the invoice's branch is tested, so when a branch is given, transfers
            // drop out. The last column is true when the balance is not zero; for example, in 4
            // and out 4 give false.
            IList balances = await Posted(Session.CreateQuery(@"
            SELECT item.Id, item.Code, item.LocalName, unit.Id, unit.LocalName, itemGroup.LocalName
            ,SUM(movement.MainQuantityIn - movement.MainQuantityOut)
            ,color.Id, color.LocalName, color.EnglishName
            ,CASE WHEN SUM(movement.MainQuantityIn - movement.MainQuantityOut) <> 0 THEN true ELSE false END
            FROM InvoiceItemMovementVO as movement
            JOIN movement.Item as item
            LEFT JOIN item.ItemGroup as itemGroup
            LEFT JOIN item.ItemClass as itemClass
            JOIN movement.Unit as unit" + PostedJoins + @"
            LEFT JOIN invoiceItem.ItemColor as color
            LEFT JOIN invoice.Branch as invoiceBranch
            WHERE movement.MovementDate <= :toDate
            AND (item.Id IN (:itemIds) OR 1 = :allItems)
            AND (movement.Store.Id = :storeId OR 1 = :allStore)
            AND (itemGroup.Id IN (:groupIds) OR 1 = :allGroups)
            AND (itemClass.Id = :itemClassId OR 1 = :allItemClass)
            AND (invoiceBranch.Id = :branchId OR 1 = :allBranch)
            AND " + PostedCondition + @"
            GROUP BY item.Id, item.Code, item.LocalName, unit.Id, unit.LocalName, itemGroup.LocalName, color.Id, color.LocalName, color.EnglishName
            ORDER BY item.Code")
            .SetParameter("toDate", toDate)
            .SetParameterList("itemIds", OrEmpty(itemIds))
            .SetParameter("allItems", AllFlag(itemIds))
            .SetParameter("storeId", store ?? Guid.Empty)
            .SetParameter("allStore", store.HasValue ? 0 : 1)
            .SetParameterList("groupIds", OrEmpty(groupIds))
            .SetParameter("allGroups", AllFlag(groupIds))
            .SetParameter("itemClassId", itemClass ?? Guid.Empty)
            .SetParameter("allItemClass", itemClass.HasValue ? 0 : 1)
            .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("allBranch", branch != null ? 0 : 1))
            .ListAsync();
            // The caller reads the two sets by position: index 0 is units, index 1 is balances.
            return new ArrayList { units, balances };
        }

        /// <summary>
        /// The lines and movements that the movement reports list, with the running balance of
        /// each item in BalanceAfter.
        /// </summary>
        private IList<InvoiceItemMovementVO> MovementRows(string where, Action<IQuery> parameters)
        {
            // The caller's where text is appended right after PostedCondition, so it must start
            // with AND and may use any alias joined here. Rows are ordered by item code, then by
            // date, which the running balance below relies on.
            IQuery query = Session.CreateQuery(@"
            SELECT movement.Id, movement.MainQuantityIn, movement.MainQuantityOut, movement.SecondaryQuantityIn, movement.SecondaryQuantityOut, movement.MovementDate
            ,item.Id, item.Code, item.LocalName, item.EnglishName
            ,unit.LocalName, unit.EnglishName
            ,store.Id, store.LocalName, store.EnglishName
            ,invoice.Id, invoice.Code, invoice.Kind, invoice.Type, invoice.ClientName
            ,invoiceItem.Quantity, invoiceItem.ItemPrice, invoiceItem.DiscountedMoney, invoiceItem.TaxAmount, invoiceItem.CostPrice
            ,transfer.Code
            FROM InvoiceItemMovementVO as movement
            JOIN movement.Item as item
            LEFT JOIN item.ItemGroup as itemGroup
            LEFT JOIN item.ItemClass as itemClass
            JOIN movement.Unit as unit
            JOIN movement.Store as store" + PostedJoins + @"
            LEFT JOIN invoice.Branch as invoiceBranch
            LEFT JOIN transfer.Branch as transferBranch
            LEFT JOIN invoice.Representative as representative
            LEFT JOIN invoice.UserEdited as userEdited
            WHERE " + PostedCondition + " " + where + @"
            ORDER BY item.Code, movement.MovementDate");
            // Posted binds the posting parameters first. The callback then binds every name its
            // where text uses; an unbound name makes the query fail when it is listed.
            Posted(query);
            parameters(query);
            IList<InvoiceItemMovementVO> movements = new List<InvoiceItemMovementVO>();
            Dictionary<Guid, decimal> running = new Dictionary<Guid, decimal>();
            foreach (object[] row in query.List())
            {
                InvoiceItemMovementVO movement = new InvoiceItemMovementVO
                {
                    Id = (Guid)row[0],
                    MainQuantityIn = Convert.ToDecimal(row[1]),
                    MainQuantityOut = Convert.ToDecimal(row[2]),
                    SecondaryQuantityIn = Convert.ToDecimal(row[3]),
                    SecondaryQuantityOut = Convert.ToDecimal(row[4]),
                    MovementDate = Convert.ToDateTime(row[5]),
                    Item = new ItemVO { Id = (Guid)row[6], Code = Convert.ToString(row[7]), LocalName = Convert.ToString(row[8]), EnglishName = Convert.ToString(row[9]) },
                    Unit = new ItemAttributeVO { LocalName = Convert.ToString(row[10]), EnglishName = Convert.ToString(row[11]) },
                    Store = new StoreVO { Id = (Guid)row[12], LocalName = Convert.ToString(row[13]), EnglishName = Convert.ToString(row[14]) }
                };
                // Column 15 is null for transfer movements, which then keep InvoiceItem null, so
                // callers that read the line have to check it.
                if (row[15] != null)
                {
                    movement.InvoiceItem = new InvoiceItemVO
                    {
                        Quantity = Convert.ToDecimal(row[20]),
                        ItemPrice = Convert.ToDecimal(row[21]),
                        DiscountedMoney = Convert.ToDecimal(row[22]),
                        TaxAmount = Convert.ToDecimal(row[23]),
                        CostPrice = Convert.ToDecimal(row[24]),
                        Invoice = new InvoiceVO
                        {
                            Id = (Guid)row[15],
                            Code = Convert.ToString(row[16]),
                            Kind = (InvoiceVO.Kinds)row[17],
                            Type = (InvoiceVO.InvoiceTypes)row[18],
                            ClientName = Convert.ToString(row[19])
                        }
                    };
                }
                // The running total is keyed by item only, across stores and units, and starts at
                // zero with the first row returned, so movements outside the caller's filter are
                // not in it. Example: rows of in 10, out 4 and in 2 for one item give BalanceAfter
                // 10, 6 and 8.
                decimal balance;
                running.TryGetValue(movement.Item.Id, out balance);
                balance += movement.MainQuantityIn - movement.MainQuantityOut;
                running[movement.Item.Id] = balance;
                movement.BalanceAfter = balance;
                movements.Add(movement);
            }
            return movements;
        }

        /// <summary>
        /// The movements of the item with this code (or of all items whose code holds it).
        /// </summary>
        public IList<InvoiceItemMovementVO> GetItemMovementBy(string code)
        {
            // Matches the code as a substring and applies no other filter, so every counted
            // movement of every matching item is listed.
            return MovementRows("AND (item.Code LIKE :code)", q => q.SetParameter("code", "%" + code + "%"));
        }

        /// <summary>
        /// The movements of invoice lines matching the item movement report's filters.
        /// </summary>
        public async Task<IList<InvoiceItemMovementVO>> GetItemMovementBy(DateTime fromDate, DateTime toDate, InvoiceVO.Kinds? kind, InvoiceVO.InvoiceTypes? type, int fromCode, int toCode,
            ItemVO item, string bookNumber, string code, ItemAttributeVO itemColor, ItemAttributeVO itemSize, Guid? store, Guid representativeId, InvoicePropertiesVO invoiceProperty,
            string clientName, List<Guid> userIds, BranchVO branch, List<Guid> groupIds, CustomerSupplierVO customerSupplier, CostCenterVO costCenter)
        {
            // A toCode of 0 means no upper bound on the invoice number. Example: fromCode 100 and
            // toCode 0 give numbers 100 through int.MaxValue.
            if (toCode == 0)
                toCode = int.MaxValue;
            // The number range keeps transfers through invoice IS NULL. Tests on invoice columns
            // (kind, type, book number, client, property, customer) are not true for transfer
            // movements, so setting any of them leaves only invoice movements. The code test has
            // no flag and always applies to the code and both names. When kind or type is null its
            // flag is 1, so the enum value bound there does not change the result.
            return await Task.Run(() => MovementRows(@"
            AND (movement.MovementDate BETWEEN :fromDate AND :toDate)
            AND (invoice.Number BETWEEN :fromCode AND :toCode OR invoice IS NULL)
            AND (invoice.Kind = :kind OR 1 = :allKind)
            AND (invoice.Type = :type OR 1 = :allType)
            AND (item.Id = :itemId OR 1 = :allItem)
            AND (invoice.BookNumber LIKE :bookNumber OR 1 = :allBookNumber)
            AND (item.Code LIKE :code OR item.LocalName LIKE :code OR item.EnglishName LIKE :code)
            AND (invoiceItem.ItemColor.Id = :colorId OR 1 = :allColor)
            AND (invoiceItem.ItemSize.Id = :sizeId OR 1 = :allSize)
            AND (store.Id = :storeId OR 1 = :allStore)
            AND (representative.Id = :representativeId OR 1 = :allRepresentative)
            AND (invoice.InvoiceProperty.Id = :propertyId OR 1 = :allProperty)
            AND (invoice.ClientName LIKE :clientName OR 1 = :allClientName)
            AND (userEdited.Id IN (:userIds) OR 1 = :allUsers)
            AND (invoiceBranch.Id = :branchId OR transferBranch.Id = :branchId OR 1 = :allBranch)
            AND (itemGroup.Id IN (:groupIds) OR 1 = :allGroups)
            AND (invoice.CustomerSupplier.Id = :customerId OR 1 = :allCustomer)
            AND (invoiceItem.CostCenter.Id = :costCenterId OR 1 = :allCostCenter)", q => q
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                .SetParameter("fromCode", fromCode)
                .SetParameter("toCode", toCode)
                .SetParameter("kind", kind ?? InvoiceVO.Kinds.Sale)
                .SetParameter("allKind", kind.HasValue ? 0 : 1)
                .SetParameter("type", type ?? InvoiceVO.InvoiceTypes.Cash)
                .SetParameter("allType", type.HasValue ? 0 : 1)
                .SetParameter("itemId", item != null ? item.Id : Guid.Empty)
                .SetParameter("allItem", item != null ? 0 : 1)
                .SetParameter("bookNumber", "%" + bookNumber + "%")
                .SetParameter("allBookNumber", string.IsNullOrEmpty(bookNumber) ? 1 : 0)
                .SetParameter("code", "%" + code + "%")
                .SetParameter("colorId", itemColor != null ? itemColor.Id : Guid.Empty)
                .SetParameter("allColor", itemColor != null ? 0 : 1)
                .SetParameter("sizeId", itemSize != null ? itemSize.Id : Guid.Empty)
                .SetParameter("allSize", itemSize != null ? 0 : 1)
                .SetParameter("storeId", store ?? Guid.Empty)
                .SetParameter("allStore", store.HasValue ? 0 : 1)
                .SetParameter("representativeId", representativeId)
                .SetParameter("allRepresentative", representativeId != Guid.Empty ? 0 : 1)
                .SetParameter("propertyId", invoiceProperty != null ? invoiceProperty.Id : Guid.Empty)
                .SetParameter("allProperty", invoiceProperty != null ? 0 : 1)
                .SetParameter("clientName", "%" + clientName + "%")
                .SetParameter("allClientName", string.IsNullOrEmpty(clientName) ? 1 : 0)
                .SetParameterList("userIds", OrEmpty(userIds))
                .SetParameter("allUsers", AllFlag(userIds))
                .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
                .SetParameter("allBranch", branch != null ? 0 : 1)
                .SetParameterList("groupIds", OrEmpty(groupIds))
                .SetParameter("allGroups", AllFlag(groupIds))
                .SetParameter("customerId", customerSupplier != null ? customerSupplier.Id : Guid.Empty)
                .SetParameter("allCustomer", customerSupplier != null ? 0 : 1)
                .SetParameter("costCenterId", costCenter != null ? costCenter.Id : Guid.Empty)
                .SetParameter("allCostCenter", costCenter != null ? 0 : 1)));
        }

        /// <summary>
        /// Quantity in and out per item in the range, for the movement summary report.
        /// </summary>
        public IList<InvoiceItemMovementVO> GetItemMovementSummaryBy(DateTime fromDate, DateTime toDate, List<Guid> itemIds, Guid? store, Guid? itemGroup, Guid? itemClass, BranchVO branch,
            InvoiceVO.Kinds? kind, List<Guid> userIds, Guid representativeId, InvoicePropertiesVO invoiceProperty, List<Guid> groupIds, List<InvoiceVO.InvoiceTypes> invoiceTypes)
        {
            // Reads the individual movements through MovementRows and sums them in memory. A null
            // or empty invoiceTypes list binds a one-element list with allTypes 1, which turns the
            // type test off. Setting kind or types leaves transfer movements out.
            IList<InvoiceItemMovementVO> rows = MovementRows(@"
            AND (movement.MovementDate BETWEEN :fromDate AND :toDate)
            AND (item.Id IN (:itemIds) OR 1 = :allItems)
            AND (store.Id = :storeId OR 1 = :allStore)
            AND (itemGroup.Id = :itemGroupId OR 1 = :allItemGroup)
            AND (itemClass.Id = :itemClassId OR 1 = :allItemClass)
            AND (invoiceBranch.Id = :branchId OR transferBranch.Id = :branchId OR 1 = :allBranch)
            AND (invoice.Kind = :kind OR 1 = :allKind)
            AND (userEdited.Id IN (:userIds) OR 1 = :allUsers)
            AND (representative.Id = :representativeId OR 1 = :allRepresentative)
            AND (invoice.InvoiceProperty.Id = :propertyId OR 1 = :allProperty)
            AND (itemGroup.Id IN (:groupIds) OR 1 = :allGroups)
            AND (invoice.Type IN (:types) OR 1 = :allTypes)", q => q
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                .SetParameterList("itemIds", OrEmpty(itemIds))
                .SetParameter("allItems", AllFlag(itemIds))
                .SetParameter("storeId", store ?? Guid.Empty)
                .SetParameter("allStore", store.HasValue ? 0 : 1)
                .SetParameter("itemGroupId", itemGroup ?? Guid.Empty)
                .SetParameter("allItemGroup", itemGroup.HasValue ? 0 : 1)
                .SetParameter("itemClassId", itemClass ?? Guid.Empty)
                .SetParameter("allItemClass", itemClass.HasValue ? 0 : 1)
                .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
                .SetParameter("allBranch", branch != null ? 0 : 1)
                .SetParameter("kind", kind ?? InvoiceVO.Kinds.Sale)
                .SetParameter("allKind", kind.HasValue ? 0 : 1)
                .SetParameterList("userIds", OrEmpty(userIds))
                .SetParameter("allUsers", AllFlag(userIds))
                .SetParameter("representativeId", representativeId)
                .SetParameter("allRepresentative", representativeId != Guid.Empty ? 0 : 1)
                .SetParameter("propertyId", invoiceProperty != null ? invoiceProperty.Id : Guid.Empty)
                .SetParameter("allProperty", invoiceProperty != null ? 0 : 1)
                .SetParameterList("groupIds", OrEmpty(groupIds))
                .SetParameter("allGroups", AllFlag(groupIds))
                .SetParameterList("types", invoiceTypes != null && invoiceTypes.Count > 0 ? invoiceTypes : new List<InvoiceVO.InvoiceTypes> { InvoiceVO.InvoiceTypes.Cash })
                .SetParameter("allTypes", invoiceTypes != null && invoiceTypes.Count > 0 ? 0 : 1));
            // Produces one result per item and store, with in and out summed over the range,
            // BalanceAfter as their net and the latest movement date. Item and unit come from the
            // group's first row, which is the earliest because rows are date-ordered within an
            // item. Example: in 10, out 3 and out 2 in one store give in 10, out 5 and
            // BalanceAfter 5.
            return rows.GroupBy(o => new { ItemId = o.Item.Id, StoreId = o.Store.Id })
                .Select(g =>
                {
                    InvoiceItemMovementVO first = g.First();
                    return new InvoiceItemMovementVO
                    {
                        Item = first.Item,
                        Unit = first.Unit,
                        Store = first.Store,
                        MovementDate = g.Max(o => o.MovementDate),
                        MainQuantityIn = g.Sum(o => o.MainQuantityIn),
                        MainQuantityOut = g.Sum(o => o.MainQuantityOut),
                        SecondaryQuantityIn = g.Sum(o => o.SecondaryQuantityIn),
                        SecondaryQuantityOut = g.Sum(o => o.SecondaryQuantityOut),
                        BalanceAfter = g.Sum(o => o.MainQuantityIn - o.MainQuantityOut)
                    };
                }).ToList();
        }

        /// <summary>
        /// Sales, purchases or both of each item in the range, with the value, the cost at the
        /// chosen cost price and the profit (value less cost) in the line of each row.
        /// </summary>
        public async Task<IList<InvoiceItemMovementVO>> GetItemAnalysis(DateTime fromDate, DateTime toDate, List<Guid> itemIds, Guid? store, Guid? itemGroup, Guid? itemClass, BranchVO branch,
            InvoiceItemVO.ItemAnalysisKinds analysisKind, InvoiceItemVO.ItemCostPriceKinds costPriceKind, List<Guid> groupIds)
        {
            // invoice IS NOT NULL keeps only invoice movements. The kinds list follows
            // analysisKind: Sales gives Sale, Purchases gives Purchase, and any other value gives
            // both.
            IList<InvoiceItemMovementVO> rows = await Task.Run(() => MovementRows(@"
            AND (movement.MovementDate BETWEEN :fromDate AND :toDate)
            AND invoice IS NOT NULL
            AND (invoice.Kind IN (:kinds))
            AND (item.Id IN (:itemIds) OR 1 = :allItems)
            AND (store.Id = :storeId OR 1 = :allStore)
            AND (itemGroup.Id = :itemGroupId OR 1 = :allItemGroup)
            AND (itemClass.Id = :itemClassId OR 1 = :allItemClass)
            AND (invoiceBranch.Id = :branchId OR 1 = :allBranch)
            AND (itemGroup.Id IN (:groupIds) OR 1 = :allGroups)", q => q
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                .SetParameterList("kinds", analysisKind == InvoiceItemVO.ItemAnalysisKinds.Sales ? new List<InvoiceVO.Kinds> { InvoiceVO.Kinds.Sale }
                    : analysisKind == InvoiceItemVO.ItemAnalysisKinds.Purchases ? new List<InvoiceVO.Kinds> { InvoiceVO.Kinds.Purchase }
                    : new List<InvoiceVO.Kinds> { InvoiceVO.Kinds.Sale, InvoiceVO.Kinds.Purchase })
                .SetParameterList("itemIds", OrEmpty(itemIds))
                .SetParameter("allItems", AllFlag(itemIds))
                .SetParameter("storeId", store ?? Guid.Empty)
                .SetParameter("allStore", store.HasValue ? 0 : 1)
                .SetParameter("itemGroupId", itemGroup ?? Guid.Empty)
                .SetParameter("allItemGroup", itemGroup.HasValue ? 0 : 1)
                .SetParameter("itemClassId", itemClass ?? Guid.Empty)
                .SetParameter("allItemClass", itemClass.HasValue ? 0 : 1)
                .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
                .SetParameter("allBranch", branch != null ? 0 : 1)
                .SetParameterList("groupIds", OrEmpty(groupIds))
                .SetParameter("allGroups", AllFlag(groupIds))));
            // Loads the full items once for their current prices. When nothing matched, the query
            // is skipped, which also keeps its IN list from being empty.
            IList<ItemVO> items = rows.Count == 0 ? new List<ItemVO>() : Session.CreateQuery("FROM ItemVO as item WHERE item.Id IN (:ids)")
                .SetParameterList("ids", rows.Select(o => o.Item.Id).Distinct().ToList())
                .List<ItemVO>();
            // Every row has a line here because of invoice IS NOT NULL; the check guards the
            // dereference.
            foreach (InvoiceItemMovementVO row in rows.Where(o => o.InvoiceItem != null))
            {
                ItemVO item = items.FirstOrDefault(o => o.Id == row.Item.Id);
                // The unit cost comes from the loaded item according to costPriceKind: average,
                // last entry, or cost price otherwise. If the item was not loaded, the line's
                // stored cost is used instead. Example: with AveragePrice chosen and an item
                // average of 7.5, a line sold at 10 gets cost 7.5 and sale price 10.
                decimal unitCost = item == null ? row.InvoiceItem.CostPrice
                    : costPriceKind == InvoiceItemVO.ItemCostPriceKinds.AveragePrice ? item.AveragePrice
                    : costPriceKind == InvoiceItemVO.ItemCostPriceKinds.LastEntryPrice ? item.LastEntryPrice
                    : item.CostPrice;
                // These line objects were built with new from query columns rather than loaded
                // through the session, so overwriting CostPrice changes only the returned rows.
                row.InvoiceItem.CostPrice = unitCost;
                row.PurchasePrice = unitCost;
                row.SalePrice = row.InvoiceItem.ItemPrice;
            }
            return rows;
        }
        #endregion
    }
}
