/*
 * Facade for item attributes: lookups go straight to a new ItemAttributeDAO, while delete, save
 * and new-record creation each go through a new ItemAttributeBE, and each method returns the lower
 * layer's result unchanged.
 */
using System.Collections.Generic;
using Business.Store;
using Data.DAO.Store;
using Data.VO.Store;

namespace FDM.Store
{
    public class ItemAttributeFDM
    {
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public ItemAttributeVO.Kinds Kind { get; set; }
        }
        public string Delete(ItemAttributeVO item)
        {
            ItemAttributeBE itemAttributeBE = new ItemAttributeBE();
            return itemAttributeBE.Delete(item);
        }

        /// <summary>
        /// Only search.Code and the separate Kind argument reach the DAO; the search's own Kind,
        /// FromCode and ToCode are not read here.
        /// </summary>
        public IList<ItemAttributeVO> GetBy(Search search, ItemAttributeVO.Kinds Kind)
        {
            return new ItemAttributeDAO().GetBy(search.Code, Kind);
        }

        public ItemAttributeVO GetNewItemAttribute(ItemAttributeVO.Kinds kind)
        {
            return new ItemAttributeBE().GetNewItemAttribute(kind);
        }

        public string Persist(ItemAttributeVO item)
        {
            return new ItemAttributeBE().Persist(item);
        }
    }
}
