/*
 * Backs the bank screens. Reads go to a new BankDAO, while saving, deleting and creating a bank go
 * to a new BankBE, each made for its one call.
 */
using System;
using System.Collections.Generic;
using Data.VO.Accounts;

namespace FDM.Accounts
{
    public class BankFDM : FDMBase 
    {
        public IList<BankVO> GetBanks(string code)
        {
            var dao = new Data.DAO.Accounts.BankDAO();
            // Passes null for the DAO's where argument. AccountFDM.GetBanks is the route that can
            // supply one.
            return dao.GetBanks(code, null);
        }

        /// <summary>
        /// The two Persist overloads save either a list or a single bank through the same BE, and
        /// return its string result unchanged.
        /// </summary>
        public string Persist(IList<BankVO> banks)
        {
            var be = new Business.Accounts.BankBE();
            return be.Persist(banks);
        }

        public int GetLastNumber()
        {
            var dao = new Data.DAO.Accounts.BankDAO();
            return dao.getLastNumber();
        }

        public string Delete(BankVO bank)
        {
            var be = new Business.Accounts.BankBE();
            return be.Delete(bank);
        }

        public string Persist(BankVO bank)
        {
            var be = new Business.Accounts.BankBE();
            return be.Persist(bank);
        }

        public BankVO GetBankBy(Guid id)
        {
            var dao = new Data.DAO.Accounts.BankDAO();
            return dao.GetBankBy(id);
        }

        public BankVO getNewBank()
        {
            var be = new Business.Accounts.BankBE();
            return be.getNewBank();
        }
    }
}
