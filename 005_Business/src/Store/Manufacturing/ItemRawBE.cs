/*
 * Reads raw-material rows for manufactured items from ItemRawDAO and turns each untyped row into
 * value objects. Each row is an object array read strictly by position, so the order of reads here
 * must match the column order of the DAO query exactly. The search method fills a raw line
 * together with its item, parent item, group, unit, stage, colour, size and store. The group
 * lookup fills only the item basics. Deleting goes straight to the DAO.
 */
using Data.DAO.Store.Manufacturing;
using Data.VO.Store;
using Data.VO.Store.Manufacturing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Business.Store.Manufacturing {
  public class ItemRawBE {
    private ItemRawDAO _dao = new ItemRawDAO();
    /// <summary>
    /// Waits for the DAO's asynchronous search, then maps each row synchronously; the result is a
    /// new list, empty when no rows match.
    /// </summary>
    public async Task<IList<ItemRawVO>> GetItemRawsBySearch(string code ,ItemVO item, ItemVO itemRawParam, Guid? itemGroup, Guid? stageId) {
      var list =await _dao.GetItemRawsBySearch(code,item, itemRawParam, itemGroup, stageId);
      IList<ItemRawVO> itemRaws = new List<ItemRawVO>();
      int i = 0;
      foreach (object[] itemRawProperites in list) {
        // The index restarts at 0 for every row, since each array holds the same 41 columns in the
        // same order.
        i = 0;
        var raw = new ItemRawVO();
        // Convert.ToDecimal turns a null cell into 0 rather than failing.
        raw.Quantity =
        Convert.ToDecimal(itemRawProperites[i++]);
        raw.ItemPrice =
        Convert.ToDecimal(itemRawProperites[i++]);
        // This is an unboxing cast, so the cell must hold the enum's exact underlying numeric type
        // or an InvalidCastException is thrown.
        raw.PricePolicy =
        (ItemRawVO.PricePolicies)itemRawProperites[i++];
        raw.Note = Convert.ToString(itemRawProperites[i++]);
        //Item
        raw.Item = new ItemVO();
        // Columns 4 to 8 are the item's id, code, number and names; columns 9 to 17 are its nine
        // prices in the order below. The Guid cast throws if the cell is null.
        raw.Item.Id = (Guid)itemRawProperites[i++];
        raw.Item.Code = Convert.ToString(itemRawProperites[i++]);
        raw.Item.Number = Convert.ToString(itemRawProperites[i++]);
        raw.Item.LocalName = Convert.ToString(itemRawProperites[i++]);
        raw.Item.EnglishName = Convert.ToString(itemRawProperites[i++]);

        raw.Item.ManufacturingPrice =
        Convert.ToDecimal(itemRawProperites[i++]);
        raw.Item.SpecialPrice =
        Convert.ToDecimal(itemRawProperites[i++]);
        raw.Item.PurchasePrice =
        Convert.ToDecimal(itemRawProperites[i++]);
        raw.Item.SalePrice =
        Convert.ToDecimal(itemRawProperites[i++]);
        raw.Item.AveragePrice =
        Convert.ToDecimal(itemRawProperites[i++]);
        raw.Item.CostPrice =
        Convert.ToDecimal(itemRawProperites[i++]);
        raw.Item.LastEntryPrice =
        Convert.ToDecimal(itemRawProperites[i++]);
        raw.Item.WholesalePrice =
        Convert.ToDecimal(itemRawProperites[i++]);
        raw.Item.WholesalePriceHalf =
        Convert.ToDecimal(itemRawProperites[i++]);
        //Item Parent
        raw.ItemParent = new ItemVO();
        // The parent item starts at column 18. Like the item Id, its Id cell must hold a Guid.
        raw.ItemParent.Id = (Guid)itemRawProperites[i++];
        raw.ItemParent.Code =
        Convert.ToString(itemRawProperites[i++]);
        raw.ItemParent.Number =
        Convert.ToString(itemRawProperites[i++]);
        raw.ItemParent.LocalName =
        Convert.ToString(itemRawProperites[i++]);
        raw.ItemParent.EnglishName =
        Convert.ToString(itemRawProperites[i++]);
        // Only the group's code and names (columns 23 to 25) are filled; its Id stays unset.
        raw.ItemParent.ItemGroup = new StoreVO();
        raw.ItemParent.ItemGroup.Code =
        Convert.ToString(itemRawProperites[i++]);
        raw.ItemParent.ItemGroup.LocalName =
        Convert.ToString(itemRawProperites[i++]);
        raw.ItemParent.ItemGroup.EnglishName =
        Convert.ToString(itemRawProperites[i++]);
        //Unit
        raw.Unit = new ItemAttributeVO();
        // Unit, colour and size codes are integers read with Convert.ToInt32, where null becomes
        // 0. Stage and store codes are read as strings.
        raw.Unit.Code =
        Convert.ToInt32(itemRawProperites[i++]);
        raw.Unit.LocalName =
        Convert.ToString(itemRawProperites[i++]);
        raw.Unit.EnglishName =
        Convert.ToString(itemRawProperites[i++]);
        //Stage
        raw.Stage = new ManufacturingStageVO();
        raw.Stage.Code =
        Convert.ToString(itemRawProperites[i++]);
        raw.Stage.LocalName =
        Convert.ToString(itemRawProperites[i++]);
        raw.Stage.EnglishName =
        Convert.ToString(itemRawProperites[i++]);
        //Item Color
        raw.ItemColor = new ItemAttributeVO();
        raw.ItemColor.Code =
        Convert.ToInt32(itemRawProperites[i++]);
        raw.ItemColor.LocalName =
        Convert.ToString(itemRawProperites[i++]);
        raw.ItemColor.EnglishName =
        Convert.ToString(itemRawProperites[i++]);
        //Item Size
        raw.ItemSize = new ItemAttributeVO();
        raw.ItemSize.Code =
        Convert.ToInt32(itemRawProperites[i++]);
        raw.ItemSize.LocalName =
        Convert.ToString(itemRawProperites[i++]);
        raw.ItemSize.EnglishName =
        Convert.ToString(itemRawProperites[i++]);
        //Item Store
        raw.Store = new StoreVO();
        // Store fields are the last three columns, 38 to 40; a row with fewer columns throws
        // IndexOutOfRangeException here.
        raw.Store.Code =
        Convert.ToString(itemRawProperites[i++]);
        raw.Store.LocalName =
        Convert.ToString(itemRawProperites[i++]);
        raw.Store.EnglishName =
        Convert.ToString(itemRawProperites[i++]);

        itemRaws.Add(raw);
      }
      return itemRaws;

    }
    /// <summary>
    /// Each row carries four columns in this order: id, code, local name, English name. Other item
    /// fields are left at their defaults.
    /// </summary>
    public IList<ItemVO> GetItemRawBy(Guid groupId, string code) {
      var list = _dao.GetItemRawBy(groupId, code);
      IList<ItemVO> items = new List<ItemVO>();
      int i = 0;
      foreach (object[] itemRawProperites in list) {
        i = 0;
        var item = new ItemVO();

        item.Id = (Guid)itemRawProperites[i++];
        item.Code = Convert.ToString(itemRawProperites[i++]);
        item.LocalName = Convert.ToString(itemRawProperites[i++]);
        item.EnglishName = Convert.ToString(itemRawProperites[i++]);
        items.Add(item);
      }
      return items;
    }

    /// <summary>
    /// Removes the raw material line from its manufactured item.
    /// </summary>
    public string Delete(ItemRawVO itemRaw) {
      // The DAO's result string is returned unchanged; no check runs before it.
      return _dao.Delete(itemRaw);
    }
  }
}
