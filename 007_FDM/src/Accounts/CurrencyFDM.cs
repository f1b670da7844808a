/*
 * Backs the currency screens. Lookups go to a new CurrencyDAO, while deletes, saves and new
 * records go to a new CurrencyBE, one per call.
 */
using System;
using System.Collections.Generic;
using Business.Accounts;
using Data.VO.Accounts;

namespace FDM.Accounts
{
    public class CurrencyFDM
    {
        public class Search : BaseFromToSearch
        {
            public int FromCode { set; get; }
            public int ToCode { set; get; }
        }

        /// <summary>
        /// Only search.Code reaches the DAO. FromCode, ToCode and the inherited range are ignored,
        /// so an empty or null code gets whatever the DAO returns for it.
        /// </summary>
        public IList<CurrencyVO> GetBy(Search search)
        {
            var dao = new Data.DAO.Accounts.CurrencyDAO();
            return dao.GetBy(search.Code);
        }

        public CurrencyVO GetById(Guid id)
        {
            var dao = new Data.DAO.Accounts.CurrencyDAO();
            return dao.GetById(id);
        }

        public string Delete(CurrencyVO currency)
        {
            var be = new CurrencyBE();
            return be.Delete(currency);
        }

        public CurrencyVO GetNew()
        {
            var be = new CurrencyBE();
            return be.GetNew();
        }

        public string Persist(CurrencyVO currency)
        {
            var be = new CurrencyBE();
            return be.Persist(currency);
        }

        /// <summary>
        /// The fraction is looked up by currency type, not by a currency record.
        /// </summary>
        public int GetFraction(CurrencyVO.Types type)
        {
            var dao = new Data.DAO.Accounts.CurrencyDAO();
            return dao.GetFraction(type);
        }

        /// <summary>
        /// The currency list screen's search: the same filter as GetBy.
        /// </summary>
        public IList<CurrencyVO> GetCurrencyBy(Search search)
        {
            return GetBy(search);
        }
    }
}
