/*
 * Facade for stores: main-store listing goes to StoreDAO, while delete, save and new-store
 * creation go through StoreBE; Persist awaits StoreBE's task and returns its string.
 */
using Data.DAO.Store;
using Data.VO.Store;
using System;
using System.Collections.Generic;
using Business.Store;
using System.Threading.Tasks;

namespace FDM.Store
{
    public class StoreFDM : FDMBase
    {
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
        }
        /// <summary>
        /// Only search.Code and the Kind argument are passed; FromCode and ToCode are not read.
        /// </summary>
        public IList<StoreVO> GetMainBy(Search search, StoreVO.Kinds Kind)
        {
            return new StoreDAO().GetMainBy(search.Code, Kind);
        }

        public string Delete(StoreVO store)
        {
            return new StoreBE().Delete(store);
        }

        public async Task<string> Persist(StoreVO store)
        {
            return await new StoreBE().Persist(store);
        }

        public StoreVO GetNewStore(StoreVO.Kinds kind)
        {
            return new StoreBE().GetNewStore(kind);
        }
    }
}
