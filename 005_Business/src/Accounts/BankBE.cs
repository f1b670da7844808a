/*
 * Validates, numbers and saves banks through BankDAO, and hands out pre-numbered blank banks. The
 * list overload drops rows with neither name set. It then gives each new bank a consecutive number
 * starting from the DAO's last number. The single overload checks the Visa account, a duplicate
 * code and the local name in that order, throwing BEException on the first failure. Delete and the
 * save calls return the DAO's string result unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data;
using Data.DAO.Accounts;
using Data.VO;
using Data.VO.Accounts;

namespace Business.Accounts
{
    public class BankBE
    {
        public string Persist(IList<BankVO> banks)
        {
            BankDAO bankDAO = new BankDAO();
            // A row is kept if either name is non-null, even when that name is empty.
            banks = banks.Where(o => o.LocalName != null || o.EnglishName != null).ToList();
            var nextNumber = bankDAO.getLastNumber();
            foreach (BankVO bank in banks)
            {
                if (bank.Id == Guid.Empty)
                {
                    // Post-increment: if getLastNumber returns 7, two new banks get 7 and 8.
                    // Existing banks keep their numbers.
                    bank.Number = nextNumber++;
                }
            }

            return bankDAO.PersistList(banks);
        }

        public string Persist(BankVO bank)
        {
            BankDAO bankDAO = new BankDAO();

            if (bank.IsVisaAccount && bank.Account == null)
            {
                throw new BEException(bank.Code, BEException.MessageNumber.SelectAccount);
            }

            if (bankDAO.isCodeExisted(bank))
            {
                throw new BEException(bank.Code, BEException.MessageNumber.CodeExisted);
            }

            if (String.IsNullOrEmpty(bank.LocalName))
            {
                throw new BEException(bank.Code, BEException.MessageNumber.SelectTransType);
            }

            if (bank.Id == Guid.Empty)
            {
                // Only new banks are renumbered, so editing a bank never changes its number.
                bank.Number = bankDAO.getLastNumber();
            }
            return bankDAO.Persist(bank);
        }

        public string Delete(BankVO bank)
        {
            BankDAO bankDAO = new BankDAO();
            return bankDAO.Delete(bank);
        }

        public BankVO getNewBank()
        {
            BankDAO bankDAO = new BankDAO();
            BankVO bankVO = new BankVO() { Number = bankDAO.getLastNumber() };
            // The code mirrors the number, for example number 12 gives code "12".
            bankVO.Code = bankVO.Number.ToString();
            return bankVO;
        }
    }
}
