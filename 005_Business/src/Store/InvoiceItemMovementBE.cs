/*
 * Builds a stock balance report that splits each item's balance, given in base units, into whole
 * quantities of its larger units. The DAO returns two result sets, unit definitions per item and
 * balance rows. The units are loaded first so that each balance row can look up its item's units,
 * falling back to ItemUnitDAO when the first set has none for that item. For each flagged balance
 * row, the largest unit takes the whole-number part and the remainder cascades down to smaller
 * units. The detail query method returns an empty list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

using System.Linq;
using Data;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;

namespace Business.Store
{
    public class InvoiceItemMovementBE
    {
        private Data.DAO.Store.InvoiceItemMovementDAO dao = new Data.DAO.Store.InvoiceItemMovementDAO();
        /// <summary>
        /// Returns a new empty list whatever arguments are given.
        /// </summary>
        public IList<InvoiceItemMovementVO> GetItemMovementDetails(DateTime from, DateTime to,
            List<Guid> itemIds, Nullable<Guid> store, Nullable<Guid> itemGroup,
            Nullable<Guid> itemClass, BranchVO branch, Nullable<InvoiceVO.Kinds> kind)
        {
            return new List<InvoiceItemMovementVO>();
        }
        public async Task<IList<InvoiceItemMovementVO>> GetGeneralItemUnitsReport(DateTime fromDate, DateTime to, 
            List<Guid> itemIds, Nullable<Guid> store,List<Guid> groupIds,
        Nullable<Guid> itemClass, BranchVO branch, List<string> itemPrices)
        {
            IList resultSets = await dao.GetGeneralItemUnitsReport(fromDate, to, itemIds, store, groupIds, itemClass, branch, itemPrices);
            IList<InvoiceItemMovementVO> invoiceItemMovements = new List<InvoiceItemMovementVO>();
            // A null result from the DAO yields an empty report rather than an exception.
            if (resultSets == null)
                return invoiceItemMovements;
            //1-
            Data.DAO.Store.ItemUnitDAO unitDao = new Data.DAO.Store.ItemUnitDAO();
            IList<ItemUnitVO> itemUnits = new List<ItemUnitVO>();
            ItemUnitVO itemUnit = null;
            // Unit rows are read by position: item id, unit name, conversion rate, sale price and
            // purchase price.
            foreach (object[] unitRow in (IList)resultSets[0])
            {
                itemUnit = new ItemUnitVO();
                itemUnit.Item = new ItemVO();
                itemUnit.Item.Id = (Guid)unitRow[0];
                itemUnit.Unit = new Data.VO.Store.ItemAttributeVO();
                itemUnit.Unit.LocalName = unitRow[1].ToString();
                itemUnit.ConversionRate = Convert.ToDecimal(unitRow[2]);
                itemUnit.SalePrice = Convert.ToDecimal(unitRow[3]);
                itemUnit.PurchasePrice = Convert.ToDecimal(unitRow[4]);
                itemUnits.Add(itemUnit);
            }
            //2-
            IList<ItemUnitVO> itemUnitsList = null;
            decimal remindAfter = decimal.Zero;
            decimal fraction = decimal.Zero;
            foreach (object[] balanceRow in (IList)resultSets[1])
            {
                // Only rows whose column 10 is true produce report lines; all other rows are
                // skipped.
                if (Convert.ToBoolean(balanceRow[10]))
                {
                    remindAfter = decimal.Zero;
                    var invoiceMovement = new InvoiceItemMovementVO();
                    invoiceMovement.Item = new ItemVO();
                    invoiceMovement.Item.Id = (Guid)balanceRow[0];
                    invoiceMovement.Item.Code = balanceRow[1].ToString();
                    invoiceMovement.Item.LocalName = balanceRow[2].ToString();
                    invoiceMovement.Unit = new ItemAttributeVO();
                    invoiceMovement.Unit.Id = (Guid)balanceRow[3];
                    invoiceMovement.Unit.LocalName = balanceRow[4].ToString();
                    //3- DIVIDER
                    itemUnitsList = itemUnits.Where(o => o.Item.Id == invoiceMovement.Item.Id).OrderByDescending(o => o.ConversionRate).ToList();
                    if (itemUnitsList.Count == 0)
                    {
                        itemUnitsList = unitDao.GetBy(invoiceMovement.Item.Id);
                    }
                    fraction = decimal.Zero;
                    invoiceMovement = new InvoiceItemMovementVO();
                    invoiceMovement.Item = new ItemVO();
                    invoiceMovement.Item.Id = (Guid)balanceRow[0];
                    invoiceMovement.Item.Code = balanceRow[1].ToString();
                    invoiceMovement.Item.LocalName = balanceRow[2].ToString();
                    //4-
                    invoiceMovement.Unit = itemUnitsList[0].Unit;
                    invoiceMovement.SalePrice= itemUnitsList[0].SalePrice;
                    invoiceMovement.PurchasePrice= itemUnitsList[0].PurchasePrice;
                    invoiceMovement.Item.ItemGroup = new StoreVO();
                    invoiceMovement.Item.ItemGroup.LocalName = balanceRow[5].ToString();
                    // Column 6 must hold a boxed decimal for this direct cast. It is the balance
                    // in base units, which the next line converts into the largest unit.
                    invoiceMovement.BalanceAfter = (decimal)balanceRow[6];
                    invoiceMovement.BalanceAfter = invoiceMovement.BalanceAfter / itemUnitsList[0].ConversionRate;
                    invoiceMovement.ConversionRate = itemUnitsList[0].ConversionRate;
                    // With several units, the largest keeps only the whole part. Decimal % keeps
                    // the sign, so -2.25 gives -2 with a -0.25 fraction.
                    if (itemUnitsList.Count > 1)
                    {
                        fraction = invoiceMovement.BalanceAfter % 1.0m;
                        invoiceMovement.BalanceAfter = invoiceMovement.BalanceAfter-fraction;
                        //removed the float comma for first
                        //moving reminder to next item and put conversion 1
                    }
                    invoiceMovement.InvoiceItem = new InvoiceItemVO();
                    invoiceMovement.InvoiceItem.ItemColor = new Data.VO.Store.ItemAttributeVO();
                    // Color fields are filled only when column 7 is non-null; otherwise the line
                    // carries an empty color object.
                    if (balanceRow[7] != null)
                    {
                        invoiceMovement.InvoiceItem.ItemColor.Id = (Guid)balanceRow[7];
                        invoiceMovement.InvoiceItem.ItemColor.LocalName = Convert.ToString(balanceRow[8]);
                        invoiceMovement.InvoiceItem.ItemColor.EnglishName = Convert.ToString(balanceRow[9]);
                    }
                    invoiceItemMovements.Add(invoiceMovement);
                    // A single unit keeps the whole balance, fractions included, and no further
                    // lines are added.
                    if (itemUnitsList.Count != 1)
                    {
                        // For example, 27 base units with box 12, pack 4 and piece 1: the box gets
                        // 2, leaving 3; the pack gets 0, still leaving 3; the piece gets 3 and the
                        // loop stops.
                        remindAfter = Convert.ToDecimal(balanceRow[6]) - (invoiceMovement.BalanceAfter * itemUnitsList[0].ConversionRate);
                        // Removing the largest unit leaves the smaller ones in descending order
                        // for the cascade.
                        itemUnitsList.Remove(itemUnitsList[0]);
                        foreach (var u in itemUnitsList)
                        {
                            invoiceMovement = new InvoiceItemMovementVO();
                            invoiceMovement.Item = new ItemVO();
                            invoiceMovement.Item.Id = (Guid)balanceRow[0];
                            invoiceMovement.Item.Code = balanceRow[1].ToString();
                            invoiceMovement.Item.LocalName = balanceRow[2].ToString();
                            invoiceMovement.Unit = u.Unit;
                            invoiceMovement.ConversionRate = u.ConversionRate;
                            invoiceMovement.SalePrice = u.SalePrice;
                            invoiceMovement.PurchasePrice = u.PurchasePrice;
                            invoiceMovement.Item.ItemGroup = new StoreVO();
                            invoiceMovement.Item.ItemGroup.LocalName = balanceRow[5].ToString();
                            invoiceMovement.BalanceAfter = remindAfter;
                            // A rate-1 unit takes the remainder as it stands and ends the cascade,
                            // so any units after it get no line.
                            if (u.ConversionRate == 1)
                            {
                                invoiceMovement.BalanceAfter = remindAfter;
                                invoiceItemMovements.Add(invoiceMovement);
                                break;
                            }
                            invoiceMovement.BalanceAfter = remindAfter / u.ConversionRate;
                            fraction = invoiceMovement.BalanceAfter % 1.0m;
                            invoiceMovement.BalanceAfter = invoiceMovement.BalanceAfter-fraction;
                            remindAfter = remindAfter - (invoiceMovement.BalanceAfter * u.ConversionRate);
                            invoiceItemMovements.Add(invoiceMovement);
                        }
                    }
                }
            }
            // LINQ OrderBy is stable, so lines that share a conversion rate keep their row order,
            // but lines of different items interleave by rate.
            invoiceItemMovements = invoiceItemMovements.OrderBy(o => o.ConversionRate).ToList();
            return invoiceItemMovements;
        }
    }
}
