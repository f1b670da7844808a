/*
 * Backs the tax screens. Tax records are read through a new TaxDAO and created, saved and deleted
 * through TaxBE. The single tax setting is read through TaxSettingDAO and saved through
 * TaxSettingBE.
 */
using System.Collections.Generic;
using Business.Settings;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.VO.Settings;

namespace FDM.Accounts
{
    public class TaxFDM : FDMBase
    {
        public IList<TaxVO> GetTaxs(string code)
        {
            TaxDAO dao = new TaxDAO();
            return dao.getTaxs(code);
        }

        public TaxVO GetNewTax()
        {
            return new Business.Accounts.TaxBE().GetNewTax();
        }

        public string Delete(TaxVO tax)
        {
            return new Business.Accounts.TaxBE().Delete(tax);
        }

        public string Persist(TaxVO tax)
        {
            return new Business.Accounts.TaxBE().Persist(tax);
        }

        /// <summary>
        /// The argument's type alone decides whether a tax or the tax setting is saved.
        /// </summary>
        public string Persist(TaxSettingVO taxSetting)
        {
            return new TaxSettingBE().Persist(taxSetting);
        }

        public TaxSettingVO GetTaxSetting()
        {
            return new Data.DAO.Settings.TaxSettingDAO().GetTaxSetting();
        }
    }
}
