/*
 * Passes school bus requests on. New buses, search, save, delete and adding fees go through a new
 * BusBE. Lookup by id goes to BusDAO. Each call uses its own instance.
 */
using System;
using System.Collections.Generic;
using Accounts = Data.VO.Accounts;
using Store = Data.VO.Store;
using Settings = Data.VO.Settings;
using UserAccess = Data.VO.UserAccess;
using Schedular = Data.VO.Schedular;

using Business;
using Business.Accounts;
using StoreBE = Business.Store;
using UserAccessBE = Business.UserAccess;
using SettingsBE = Business.Settings;
using SchedularBE = Business.Schedular;

using Data;
using Data.DAO.Revision;
using Business.Schedular;

using Data.VO.School;

namespace FDM.School
{
    public class BusFDM : FDMBase
    {
        /// <summary>
        /// Search filter for GetBusBy.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public Data.UserVO User { get; set; }
        }

        public BusVO getNewBus()
        {
            return new Business.School.BusBE().GetNew();
        }


        public BusVO getBy(Guid busId) {
            return new Data.DAO.School.BusDAO().getBy(busId);
        }
        /// <summary>
        /// Only Code, From and To from the search reach BusBE.
        /// </summary>
        public IList<Data.VO.School.BusVO> GetBusBy(BusFDM.Search search) {
            var busBE = new Business.School.BusBE();
            return busBE.GetBusBy(search.Code, search.From, search.To);
        }

        public string Persist(BusVO bus)
        {
            Business.School.BusBE busBE = new Business.School.BusBE();
            return busBE.Persist(bus);
        }

        public string Delete(BusVO bus)
        {
            Business.School.BusBE busBE = new Business.School.BusBE();
            return busBE.Delete(bus);
        }
        /// <summary>
        /// The bus is passed by ref, so BusBE can replace the caller's object as well as add fees
        /// to it.
        /// </summary>
        public void addBusFees(ref BusVO bus)
        {
            Business.School.BusBE busBE = new Business.School.BusBE();
            busBE.addBusFees(ref bus);
            
        }
    }
}
