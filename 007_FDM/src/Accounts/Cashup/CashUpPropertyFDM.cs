/*
 * Forwards cash-up property operations to a new CashUpPropertyBE on every call: listing by code,
 * creating, deleting and saving. GetBy instead reads a single property by id directly from
 * CashUpPropertyDAO.
 */
using Business.Accounts.Cashup;
using Data;
using Data.DAO.Accounts.Cashup;
using Data.VO.Accounts;
using Data.VO.Accounts.Cashup;
using System;
using System.Collections.Generic;

namespace FDM.Accounts.Cashup
{
    public class CashUpPropertyFDM : FDMBase
    {
        public IList<CashUpPropertyVO> GetCashupPropertiesBy(string code)
        {
            return new CashUpPropertyBE().GetCashupPropertiesBy(code);
        }
        public string Delete(CashUpPropertyVO cashUpProperty)
        {
            return new CashUpPropertyBE().Delete(cashUpProperty);
        }
        public CashUpPropertyVO GetNew()
        {
            return new CashUpPropertyBE().GetNew();
        }
        public CashUpPropertyVO GetBy(Guid id)
        {
            return new CashUpPropertyDAO().GetById(id);
        }
        /// <summary>
        /// Returns whatever string the business layer produces for the save, unchanged.
        /// </summary>
        public string Persist(CashUpPropertyVO cashUpProperty)
        {
            return new CashUpPropertyBE().Persist(cashUpProperty);
        }
    }
}
