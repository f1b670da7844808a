/*
 * Front for the item screens, passing each request to the data or business layer and usually
 * returning that layer's result unchanged. No state is kept between calls, since each method
 * builds its own DAO or BE. Lookups and navigation mostly go straight to DAOs, while saves,
 * deletes, Excel imports, barcode and price-formula work and new-record creation go through
 * ItemBE, ItemRawBE or ManufacturingStageBE. GetItemsBy for a list of ids adds logic of its own,
 * looping over single-item queries. Of the two task-returning methods, GetItemRawsBySearch hands
 * back the business layer's task, while GetItemListBy runs its query at once and wraps the
 * finished list.
 */
using System;
using System.Collections.Generic;
using Data.DAO.Store;
using Data.VO.Store;
using Business.Store;
using Business.Store.Manufacturing;
using System.Data;
using Data.VO.Store.Manufacturing;
using Data.DAO.Store.Manufacturing;
using System.Threading.Tasks;
using FDM.Store.Manufacturing;

namespace FDM.Store
{
    public class ItemFDM : FDMBase
    {
        public IList<StoreVO> GetBy(StoreVO.Kinds kind, string code)
        {
            StoreDAO storeDAO = new StoreDAO();
            return storeDAO.GetBy(kind, code);
        }

        public IList<ItemVO> GetBy(Guid groupId, string code, bool getAll = false)
        {
            ItemDAO itemDAO = new ItemDAO();
            return itemDAO.GetBy(groupId, code, getAll);
        }

        public ItemVO GetNewItem(Guid groupId)
        {
            return new ItemBE().GetNewItem(groupId);
        }

        public IList<ItemQRVO> GetItemQR()
        {
            return new ItemBE().GetItemQR();
        }
        public StoreVO GetStoreBy(Guid guid)
        {
            StoreDAO storeDAO = new StoreDAO();
            return storeDAO.GetBy(guid);
        }

        public string Persist(ItemVO item)
        {
            return new ItemBE().Persist(item);
        }

        public IList<ItemBalanceVO> GetItemBalanceBy(ItemVO Item)
        {
            return new ItemBalanceDAO().GetBalances(Item);
        }

        /// <summary>
        /// Item groups are stores of kind ItemGroup; an empty code string is passed as the search
        /// code.
        /// </summary>
        public IList<StoreVO> ItemGroups() 
        {
            return new StoreDAO().GetBy(StoreVO.Kinds.ItemGroup, "");
        }

        public string DeleteById(Guid itemId) 
        {
            return new ItemBE().DeleteById(itemId);
        }

        public IList<ItemUnitVO> GetItemUnitByItemId( Guid itemId) 
        {
            return new ItemUnitDAO().GetBy(itemId);
        }

        /// <summary>
        /// Returns the same list as GetManufacturingStageAll, through the same ManufacturingStageBE
        /// call.
        /// </summary>
        public IList<ManufacturingStageVO> getItemRawStageBy()
        {
            return new ManufacturingStageBE().GetManufacturingStageAll();
        }

        public string ItemUnitPersist(IList<ItemUnitVO> itemUnits)
        {
            return new ItemBE().ItemUnitPersist(itemUnits);
        }

        public string GetNextBarCode(ItemUnitVO itemUnit, IList<ItemUnitVO> Units)
        {
            return new ItemBE().GetNextBarCode(itemUnit, Units);
        }

        /// <summary>
        /// The five prices come back as an unnamed tuple from ItemDAO.getItemPrices, which sets
        /// their order.
        /// </summary>
        public Tuple<decimal, decimal, decimal, decimal, decimal> GetItemPrices(Guid itemId)
        {
            return new ItemDAO().getItemPrices(itemId);
        }

        public string ItemsImport(DataTable dataTable)
        {
            return new ItemBE().ItemsImport(dataTable);
        }

        public IList<ItemVO> GetFavoriteItemBy(ItemVO.Favorites favorite)
        {
            return new ItemDAO().GetFavoriteItemBy(favorite);
        }

        public ItemVO GetFirstItem()
        {
            return new ItemDAO().GetFirstItem();
        }

        public ItemVO GetItemByNumber(int number)
        {
            return new ItemDAO().GetItemByNumber(number);
        }

        public ItemVO GetLastItem()
        {
            return new ItemDAO().GetLastItem();
        }

        public IList<StoreVO> GetAllKindBy(StoreVO.Kinds kind, string str)
        {
            return new StoreDAO().GetAllKindBy(kind, str);
        }

        /// <summary>
        /// Calls the same ItemDAO.GetBy as the group lookup, with an empty code, so it returns
        /// whatever that query gives for the group; no favorite value is passed.
        /// </summary>
        public IList<ItemVO> GetFavoriteItemByGroup(Guid groupId)
        {
           return new ItemDAO().GetBy(groupId, "");
        }

        public string Persist(IList<ItemQRVO> itemQAVOs)
        {
            return new ItemBE().Persist(itemQAVOs);
        }

        public IList<ItemVO> GetItemsBy(Guid groupId)
        {
            return new ItemDAO().GetItemsBy(groupId);
        }

        /// <summary>
        /// The full items of the given ids, in the order of the ids; ids no longer stored are
        /// left out.
        /// </summary>
        public IList<ItemVO> GetItemsBy(List<Guid> itemIds)
        {
            // One DAO instance serves all the lookups in the loop.
            ItemDAO dao = new ItemDAO();
            List<ItemVO> items = new List<ItemVO>();
            // One query per id, in the order given; for example, ids A, B and C where B has no
            // stored item return [A, C]. An empty list returns an empty list, and a null list
            // throws when the loop starts.
            foreach (Guid id in itemIds)
            {
                ItemVO item = dao.GetBy(id);
                if (item != null)
                    items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// The item is passed by ref, so ItemBE can replace the caller's reference as well as
        /// change its fields.
        /// </summary>
        public void SalePriceFormulaCalculate(ref ItemVO item)
        {
            new ItemBE().SalePriceFormulaCalculate(ref item);
        }

        /// <summary>
        /// Manufacturing settings are reached through fully qualified Settings namespaces, which
        /// this file does not import.
        /// </summary>
        public Data.VO.Settings.ManufacturingSettingVO GetManufacturingSetting()
        {
            return new Data.DAO.Settings.ManufacturingSettingDAO().GetManufacturingSetting();
        }

        public bool HasUnitTransactions_ForItem(ItemUnitVO itemUnit)
        {
            return new ItemAttributeBE().HasUnitTransactions_ForItem(itemUnit);
        }

        public IList<ItemAttributeVO> GetUnitAll()
        {
            return new ItemAttributeBE().GetUnitAll();
        }

        public IList<ManufacturingStageVO> GetManufacturingStageAll()
        {
            return new ManufacturingStageBE().GetManufacturingStageAll();
        }

        /// <summary>
        /// Reads Code, Item, ItemRaw, ItemGroup and StageId from the invoice search and returns
        /// ItemRawBE's task without awaiting it.
        /// </summary>
        public Task<IList<ItemRawVO>> GetItemRawsBySearch(InvoiceFDM.Search search)
        {
            return new ItemRawBE().GetItemRawsBySearch(search.Code, search.Item, search.ItemRaw, search.ItemGroup, search.StageId);
        }

        public string ImportItemUnit_FromExcel(DataTable dataTable)
        {
            return new ItemBE().ImportItemUnit_FromExcel(dataTable);
        }

        public Task<IList<ItemVO>> GetItemListBy(IList<Guid> ids,string code)
        {
            // Task.FromResult wraps a list that is already loaded, so the DAO query runs on the
            // caller's thread before this returns.
            return Task.FromResult(new ItemDAO().GetItemListBy(ids, code));
        }

        #region price change
        /// <summary>
        /// The price-change methods read through ItemPriceChangeDAO and create, save and delete
        /// through ItemBE, for both ItemPriceChangeVO and ItemPriceChangeDetailVO.
        /// </summary>
        public ItemPriceChangeVO GetNewItemPriceChangeVO()
        {
            return new ItemBE().GetNewItemPriceChange();
        }

        public ItemPriceChangeVO GetItemPriceChangeVOByID(Guid itemPriceChangeId)
        {
            return new ItemPriceChangeDAO().GetItemPriceChangeByID(itemPriceChangeId);
        }

        public string Persist(ItemPriceChangeVO itemPriceChange)
        {
            return new ItemBE().Persist(itemPriceChange);
        }

        /// <summary>
        /// Both delete methods call ItemBE.Delete; the overload is chosen by the argument's type.
        /// </summary>
        public string DeleteItemPriceChange(ItemPriceChangeVO itemPriceChange)
        {
            return new ItemBE().Delete(itemPriceChange);
        }

        public string DeleteItemPriceChangeDetail(ItemPriceChangeDetailVO itemPriceChangeDetail)
        {
            return new ItemBE().Delete(itemPriceChangeDetail);
        }
        #endregion

        /// <summary>
        /// Removes a raw material from its manufactured item.
        /// </summary>
        public string Delete(ItemRawVO itemRaw)
        {
            return new ItemRawBE().Delete(itemRaw);
        }

        /// <summary>
        /// These three Excel imports each hand the whole DataTable to ItemBE and return its string
        /// result.
        /// </summary>
        public string ImportItemPrices_FromExcel(DataTable dataTable)
        {
            return new ItemBE().ImportItemPrices_FromExcel(dataTable);
        }

        public string ImportUnitsPrice_FromExcel(DataTable dataTable)
        {
            return new ItemBE().ImportUnitsPrice_FromExcel(dataTable);
        }

        public string ImportRawItems_FromExcel(DataTable dataTable)
        {
            return new ItemBE().ImportRawItems_FromExcel(dataTable);
        }
    }
}
