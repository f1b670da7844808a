/*
 * Applies currency business rules, each method creating its own CurrencyDAO: GetNew prefills a
 * code, Delete blocks Local and Main currencies and returns a message, and Persist numbers new
 * records before saving.
 */
using System;
using Data.DAO.Accounts;
using Data.DAO;
using Data.VO.Accounts;
using Data;

namespace Business.Accounts
{
    public class CurrencyBE : BaseBE<CurrencyVO>
    {
        public CurrencyVO GetNew()
        {
            CurrencyVO currency = new CurrencyVO();
            CurrencyDAO currencyDAO = new CurrencyDAO();

            currency.Code = currencyDAO.GetLastCode();

            return currency;
        }

        public string Delete(CurrencyVO currency)
        {
            CurrencyDAO currencyDAO = new CurrencyDAO();

            // Local and Main currencies are refused here, so the DAO delete is never reached for
            // them.
            if ((currency.Type == CurrencyVO.Types.Local || currency.Type == CurrencyVO.Types.Main))
            {
                return "you can not delete Local Or Main currency";
            }
            currencyDAO.Delete(currency);


            return currency.Name + " has been deleted";
        }
        public string Persist(CurrencyVO currency)
        {
            CurrencyDAO currencyDAO = new CurrencyDAO();

            // An empty Id or zero Number marks a new record, so its Number and Code are replaced
            // from the DAO.
            if (currency.Id == Guid.Empty || currency.Number == 0)
            {
                currency.Number = currencyDAO.getLastNumber();
                currency.Code = currencyDAO.GetLastCode();
            }
            return currencyDAO.Persist(currency);
        }
    }
}
