using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Data.DAO.Store;
using Data.VO.Store;
using Data.VO.Store.Manufacturing;

namespace Business.Store
{
    /// <summary>
    /// Items and their units: numbering inside the item group, unique codes, numbers and bar
    /// codes, no deletion of an item that has moved, and the stock check of a sale line.
    /// </summary>
    public class ItemBE
    {
        private ItemDAO _dao = new ItemDAO();

        /// <summary>
        /// The sale price from the item's formula, whose [Name] tokens stand for the item's own
        /// numeric fields, e.g. "[CostPrice] + ([CostPrice]*0.15)". An empty formula leaves the
        /// price as it is; a name the item does not have stops the calculation.
        /// </summary>
        public void SalePriceFormulaCalculate(ref ItemVO item)
        {
            if (string.IsNullOrWhiteSpace(item.SalePriceFormula))
                return;

            ItemVO source = item;
            string formula = System.Text.RegularExpressions.Regex.Replace(item.SalePriceFormula, @"\[(\w+)\]", match =>
            {
                var property = typeof(ItemVO).GetProperty(match.Groups[1].Value);
                if (property == null)
                    throw new BEException(match.Value, "is not a field of the item");
                return Convert.ToDecimal(property.GetValue(source) ?? 0m).ToString(System.Globalization.CultureInfo.InvariantCulture);
            });
            item.SalePrice = Convert.ToDecimal(new Helpers.StringToFormula().Eval(formula));
        }

        /// <summary>
        /// A new item of the group, numbered after the group's last item; the group's first item
        /// takes the group code followed by "001".
        /// </summary>
        public ItemVO GetNewItem(Guid groupId)
        {
            ItemVO item = new ItemVO();
            StoreVO group = groupId != Guid.Empty ? new StoreDAO().GetBy(groupId) : null;
            item.ItemGroup = group;
            item.ItemSequence = _dao.GetLastItemSequence();

            string number;
            if (group == null)
                number = item.ItemSequence.ToString();
            else if (_dao.isFirstItemInGroup(groupId))
                number = group.Code + "001";
            else
                number = Tools.StringLib.GetLastDigit(_dao.GetLastNumberByGroup(groupId));

            while (_dao.CheckNumber(Guid.Empty, number) || _dao.checkCode(Guid.Empty, number))
                number = Tools.StringLib.GetLastDigit(number);
            item.Number = number;
            item.Code = number;
            return item;
        }

        public ItemVO GetItemById(Guid itemId)
        {
            return _dao.GetBy(itemId);
        }

        public IList<ItemQRVO> GetItemQR()
        {
            return _dao.GetItemQR();
        }

        public string Persist(ItemVO item)
        {
            validation(item);
            return _dao.Merge(item);
        }

        /// <summary>
        /// Saves which fields the item QR code shows and in which order.
        /// </summary>
        public string Persist(IList<ItemQRVO> itemQRs)
        {
            return _dao.MergeList(itemQRs.Cast<Data.EntityBase>());
        }

        private void validation(ItemVO item)
        {
            if (string.IsNullOrEmpty(item.LocalName))
                throw new BEException(item.Code, BEException.MessageNumber.NameIsEmpty);
            if (string.IsNullOrEmpty(item.Code))
                throw new BEException(item.Name, BEException.MessageNumber.EmptyCode);
            if (_dao.checkCode(item.Id, item.Code))
                throw new BEException(item.Code, BEException.MessageNumber.CodeExist);
            if (!string.IsNullOrEmpty(item.Number) && _dao.CheckNumber(item.Id, item.Number))
                throw new BEException(item.Number, BEException.MessageNumber.NumerExist);
            if (item.ItemSequence == 0)
                item.ItemSequence = _dao.GetLastItemSequence();

            if (item.Units != null)
            {
                foreach (ItemUnitVO unit in item.Units)
                {
                    unit.Item = item;
                    if (unit.Unit == null)
                        throw new BEException(item.Name, BEException.MessageNumber.NullUnitIsNotAllowed);
                }
                IList<string> barCodes = item.Units.Where(o => !string.IsNullOrEmpty(o.BarCode)).Select(o => o.BarCode).ToList();
                if (barCodes.Count != barCodes.Distinct().Count())
                    throw new BEException(item.Name, BEException.MessageNumber.CodeExist);
            }
        }

        /// <summary>
        /// Refused while any invoice or order line refers to the item.
        /// </summary>
        public string DeleteById(Guid itemId)
        {
            ItemVO item = _dao.GetBy(itemId);
            if (item == null)
                throw new BEException("", BEException.MessageNumber.NoDataSelected);
            if (_dao.ItemHasMovement(itemId))
                throw new BEException(item.Name, BEException.MessageNumber.ItemHasMovement);
            return _dao.Delete(item);
        }

        /// <summary>
        /// Saves the units of items; a bar code may belong to one unit only.
        /// </summary>
        public string ItemUnitPersist(IList<ItemUnitVO> itemUnits)
        {
            ItemUnitDAO itemUnitDAO = new ItemUnitDAO();
            foreach (ItemUnitVO itemUnit in itemUnits)
            {
                if (itemUnit.Unit == null)
                    throw new BEException(itemUnit.Item?.Name, BEException.MessageNumber.NullUnitIsNotAllowed);
                if (!string.IsNullOrEmpty(itemUnit.BarCode) && itemUnitDAO.isCodeExist(itemUnit))
                    throw new BEException(itemUnit.BarCode, BEException.MessageNumber.CodeExist);
            }
            return itemUnitDAO.MergeList(itemUnits.Cast<Data.EntityBase>());
        }

        /// <summary>
        /// The next bar code after the highest stored one, skipping those the unsaved units on
        /// screen already hold.
        /// </summary>
        public string GetNextBarCode(ItemUnitVO itemUnit, IList<ItemUnitVO> units)
        {
            IList<ItemUnitVO> list = units ?? new List<ItemUnitVO>();
            string barCode = new ItemUnitDAO().GetNextBarCode(itemUnit, list.Count);
            while (list.Any(o => o.BarCode == barCode))
                barCode = Tools.StringLib.GetLastDigit(barCode);
            return barCode;
        }

        /// <summary>
        /// A sale, a purchase return or a stock issue may not take more of the item than its
        /// stock; otherwise the balance is reported back.
        /// </summary>
        public string GetItemBalanceNotification(InvoiceItemVO invoiceItem, InvoiceVO.Kinds invoiceKind)
        {
            if (invoiceItem?.Item == null)
                return "";
            var balances = new InvoiceItemMovementDAO().GetItemBalance(new List<Guid> { invoiceItem.Item.Id });
            decimal balance = balances.FirstOrDefault(o => o.Key == invoiceItem.Item.Id).Value;
            bool takesStock = invoiceKind == InvoiceVO.Kinds.Sale || invoiceKind == InvoiceVO.Kinds.ReturnPurchase || invoiceKind == InvoiceVO.Kinds.ItemConsumption || invoiceKind == InvoiceVO.Kinds.DeliveryNote;
            if (takesStock && balance < invoiceItem.MainQuantity)
                throw new BEException(invoiceItem.Item.Name + " Balance : " + balance, BEException.MessageNumber.NoQuantityInStock);
            return invoiceItem.Item.Name + " Balance : " + balance;
        }

        /// <summary>
        /// Reads items from a sheet: Code and LocalName are required; EnglishName, Number,
        /// GroupCode, SalePrice, PurchasePrice and CostPrice are read when present. Every row is
        /// checked before any is saved.
        /// </summary>
        public string ItemsImport(DataTable dataTable)
        {
            StoreDAO storeDAO = new StoreDAO();
            IList<ItemVO> items = new List<ItemVO>();
            int sequence = _dao.GetLastItemSequence() - 1;
            foreach (DataRow row in dataTable.Rows)
            {
                ItemVO item = new ItemVO();
                item.Code = Convert.ToString(row["Code"]);
                item.Number = has(row, "Number") ? Convert.ToString(row["Number"]) : item.Code;
                item.LocalName = Convert.ToString(row["LocalName"]);
                item.EnglishName = has(row, "EnglishName") ? Convert.ToString(row["EnglishName"]) : item.LocalName;
                if (has(row, "GroupCode"))
                {
                    item.ItemGroup = storeDAO.GetByCode(StoreVO.Kinds.ItemGroup, Convert.ToString(row["GroupCode"]));
                    if (item.ItemGroup == null)
                        throw new BEException(Convert.ToString(row["GroupCode"]), BEException.MessageNumber.GroupNotExist);
                }
                if (has(row, "SalePrice")) item.SalePrice = Convert.ToDecimal(row["SalePrice"]);
                if (has(row, "PurchasePrice")) item.PurchasePrice = Convert.ToDecimal(row["PurchasePrice"]);
                if (has(row, "CostPrice")) item.CostPrice = Convert.ToDecimal(row["CostPrice"]);
                item.ItemSequence = ++sequence;

                validation(item);
                if (items.Any(o => o.Code == item.Code))
                    throw new BEException(item.Code, BEException.MessageNumber.CodeExist);
                items.Add(item);
            }
            _dao.MergeList(items.Cast<Data.EntityBase>());
            return string.Format("{0} have been imported", items.Count);
        }

        /// <summary>
        /// Reads units of existing items from a sheet: ItemCode and UnitCode are required;
        /// BarCode, ConversionRate, SalePrice and PurchasePrice are read when present.
        /// </summary>
        public string ImportItemUnit_FromExcel(DataTable dataTable)
        {
            ItemUnitDAO itemUnitDAO = new ItemUnitDAO();
            IList<ItemUnitVO> itemUnits = new List<ItemUnitVO>();
            foreach (DataRow row in dataTable.Rows)
            {
                string itemCode = Convert.ToString(row["ItemCode"]);
                string unitCode = Convert.ToString(row["UnitCode"]);
                ItemVO item = _dao.GetItemByCode(itemCode);
                if (item == null)
                    throw new BEException(itemCode, BEException.MessageNumber.MissingItemCode);
                ItemAttributeVO unit = new ItemAttributeDAO().GetByCode(unitCode, ItemAttributeVO.Kinds.Unit);
                if (unit == null)
                    throw new BEException(unitCode, BEException.MessageNumber.ItemUnitCompulsory);

                ItemUnitVO itemUnit = new ItemUnitVO { Item = item, Unit = unit, ConversionRate = 1 };
                if (has(row, "BarCode")) itemUnit.BarCode = Convert.ToString(row["BarCode"]);
                if (has(row, "ConversionRate")) itemUnit.ConversionRate = Convert.ToDecimal(row["ConversionRate"]);
                if (has(row, "SalePrice")) itemUnit.SalePrice = Convert.ToDecimal(row["SalePrice"]);
                if (has(row, "PurchasePrice")) itemUnit.PurchasePrice = Convert.ToDecimal(row["PurchasePrice"]);
                itemUnits.Add(itemUnit);
            }
            ItemUnitPersist(itemUnits);
            return string.Format("{0} have been imported", itemUnits.Count);
        }

        private static bool has(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && !string.IsNullOrEmpty(Convert.ToString(row[column]));
        }

        #region price change
        /// <summary>
        /// A new scheduled price change with the next code.
        /// </summary>
        public ItemPriceChangeVO GetNewItemPriceChange()
        {
            ItemPriceChangeDAO itemPriceChangeDAO = new ItemPriceChangeDAO();
            ItemPriceChangeVO itemPriceChange = new ItemPriceChangeVO();
            itemPriceChange.Code = Tools.StringLib.GetLastDigit(itemPriceChangeDAO.GetLastItemPriceChangeCode());
            int number;
            itemPriceChange.Number = int.TryParse(itemPriceChange.Code, out number) ? number : 1;
            itemPriceChange.EffectDate = DateTime.Now;
            itemPriceChange.Status = ItemPriceChangeVO.Statuses.Scheduled;
            return itemPriceChange;
        }

        /// <summary>
        /// A price change needs a name, a free code when new and at least one item; its lines are
        /// numbered in their order.
        /// </summary>
        public string Persist(ItemPriceChangeVO itemPriceChange)
        {
            ItemPriceChangeDAO itemPriceChangeDAO = new ItemPriceChangeDAO();
            if (string.IsNullOrEmpty(itemPriceChange.LocalName))
                throw new BEException(itemPriceChange.Code, BEException.MessageNumber.NameIsEmpty);
            if (itemPriceChange.Id == Guid.Empty && itemPriceChangeDAO.isCodeExist(itemPriceChange))
                throw new BEException(itemPriceChange.Code, BEException.MessageNumber.CodeExist);

            itemPriceChange.ItemPriceChangeDetails = (itemPriceChange.ItemPriceChangeDetails ?? new List<ItemPriceChangeDetailVO>()).Where(o => o.Item != null).ToList();
            if (itemPriceChange.ItemPriceChangeDetails.Count == 0)
                throw new BEException(itemPriceChange.Code, BEException.MessageNumber.ItemCountZero);
            int sequence = 0;
            foreach (ItemPriceChangeDetailVO detail in itemPriceChange.ItemPriceChangeDetails)
            {
                detail.ItemPriceChange = itemPriceChange;
                detail.ItemSequence = ++sequence;
                if (detail.NewSalePrice < 0)
                    throw new BEException(detail.Item.Name, BEException.MessageNumber.PriceItemNagtive);
            }
            return itemPriceChangeDAO.Merge(itemPriceChange);
        }

        /// <summary>
        /// A price change already carried out, fully or partly, stays.
        /// </summary>
        public string Delete(ItemPriceChangeVO itemPriceChange)
        {
            if (itemPriceChange.Status != ItemPriceChangeVO.Statuses.Scheduled)
                throw new BEException(itemPriceChange.Code, BEException.MessageNumber.TheTransactInUsedCanNotDeleted);
            return new ItemPriceChangeDAO().Delete(itemPriceChange);
        }

        public string Delete(ItemPriceChangeDetailVO itemPriceChangeDetail)
        {
            if (itemPriceChangeDetail.Status != ItemPriceChangeVO.Statuses.Scheduled)
                throw new BEException(itemPriceChangeDetail.Item?.Name, BEException.MessageNumber.TheTransactInUsedCanNotDeleted);
            return new ItemPriceChangeDAO().Delete(itemPriceChangeDetail);
        }
        #endregion

        /// <summary>
        /// Sets every item's average price again from its stock movements: the value of what came
        /// in divided by the quantity that came in (the data layer gives both per item).
        /// </summary>
        public string CalculateAveragePrice()
        {
            IDictionary<Guid, decimal> averagePrices = new InvoiceItemMovementDAO().GetAveragePrices();
            int count = 0;
            foreach (KeyValuePair<Guid, decimal> averagePrice in averagePrices)
            {
                ItemVO item = _dao.GetBy(averagePrice.Key);
                if (item == null)
                    continue;
                _dao.Update(item, "AveragePrice", decimal.Round(averagePrice.Value, 4));
                count++;
            }
            return string.Format("The average price of {0} items has been calculated", count);
        }

        #region imports
        /// <summary>
        /// Sets the prices of existing items from a sheet: ItemCode is required; SalePrice,
        /// PurchasePrice, WholesalePrice, CostPrice and SpecialPrice are set when present.
        /// </summary>
        public string ImportItemPrices_FromExcel(DataTable dataTable)
        {
            IList<ItemVO> items = new List<ItemVO>();
            foreach (DataRow row in dataTable.Rows)
            {
                ItemVO item = itemByCode(Convert.ToString(row["ItemCode"]));
                if (has(row, "SalePrice")) item.SalePrice = Convert.ToDecimal(row["SalePrice"]);
                if (has(row, "PurchasePrice")) item.PurchasePrice = Convert.ToDecimal(row["PurchasePrice"]);
                if (has(row, "WholesalePrice")) item.WholesalePrice = Convert.ToDecimal(row["WholesalePrice"]);
                if (has(row, "CostPrice")) item.CostPrice = Convert.ToDecimal(row["CostPrice"]);
                if (has(row, "SpecialPrice")) item.SpecialPrice = Convert.ToDecimal(row["SpecialPrice"]);
                if (item.SalePrice < 0 || item.PurchasePrice < 0)
                    throw new BEException(item.Code, BEException.MessageNumber.PriceItemNagtive);
                items.Add(item);
            }
            _dao.MergeList(items.Cast<Data.EntityBase>());
            return string.Format("{0} have been imported", items.Count);
        }

        /// <summary>
        /// Sets the prices of the units of existing items: ItemCode and UnitCode are required;
        /// SalePrice and PurchasePrice are set when present.
        /// </summary>
        public string ImportUnitsPrice_FromExcel(DataTable dataTable)
        {
            ItemUnitDAO itemUnitDAO = new ItemUnitDAO();
            IList<ItemUnitVO> itemUnits = new List<ItemUnitVO>();
            foreach (DataRow row in dataTable.Rows)
            {
                ItemVO item = itemByCode(Convert.ToString(row["ItemCode"]));
                string unitCode = Convert.ToString(row["UnitCode"]);
                ItemUnitVO itemUnit = itemUnitDAO.GetBy(item.Id).FirstOrDefault(o => o.Unit != null && Convert.ToString(o.Unit.Code) == unitCode);
                if (itemUnit == null)
                    throw new BEException(item.Code + " / " + unitCode, BEException.MessageNumber.ItemUnitCompulsory);
                if (has(row, "SalePrice")) itemUnit.SalePrice = Convert.ToDecimal(row["SalePrice"]);
                if (has(row, "PurchasePrice")) itemUnit.PurchasePrice = Convert.ToDecimal(row["PurchasePrice"]);
                itemUnits.Add(itemUnit);
            }
            itemUnitDAO.MergeList(itemUnits.Cast<Data.EntityBase>());
            return string.Format("{0} have been imported", itemUnits.Count);
        }

        /// <summary>
        /// Adds raw materials to manufactured items: ItemCode (the manufactured item), RawItemCode
        /// and Quantity are required; UnitCode and ItemPrice are read when present.
        /// </summary>
        public string ImportRawItems_FromExcel(DataTable dataTable)
        {
            ItemAttributeDAO itemAttributeDAO = new ItemAttributeDAO();
            IList<ItemRawVO> itemRaws = new List<ItemRawVO>();
            foreach (DataRow row in dataTable.Rows)
            {
                ItemVO parent = itemByCode(Convert.ToString(row["ItemCode"]));
                ItemVO raw = itemByCode(Convert.ToString(row["RawItemCode"]));
                ItemRawVO itemRaw = new ItemRawVO
                {
                    ItemParent = parent,
                    Item = raw,
                    Quantity = Convert.ToDecimal(row["Quantity"])
                };
                if (itemRaw.Quantity <= 0)
                    throw new BEException(raw.Code, BEException.MessageNumber.MustBeGreaterThanZero);
                if (has(row, "UnitCode"))
                {
                    itemRaw.Unit = itemAttributeDAO.GetByCode(Convert.ToString(row["UnitCode"]), ItemAttributeVO.Kinds.Unit);
                    if (itemRaw.Unit == null)
                        throw new BEException(Convert.ToString(row["UnitCode"]), BEException.MessageNumber.ItemUnitCompulsory);
                }
                if (has(row, "ItemPrice")) itemRaw.ItemPrice = Convert.ToDecimal(row["ItemPrice"]);
                itemRaws.Add(itemRaw);
            }
            _dao.MergeList(itemRaws.Cast<Data.EntityBase>());
            return string.Format("{0} have been imported", itemRaws.Count);
        }

        private ItemVO itemByCode(string itemCode)
        {
            ItemVO item = _dao.GetItemByCode(itemCode);
            if (item == null)
                throw new BEException(itemCode, BEException.MessageNumber.MissingItemCode);
            return item;
        }
        #endregion
    }
}
