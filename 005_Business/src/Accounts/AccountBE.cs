using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.VO.Commons;

namespace Business.Accounts
{
    /// <summary>
    /// Rules of the chart of accounts: codes under the parent, unique codes and names, and no
    /// deletion of an account that has children or movements.
    /// </summary>
    public class AccountBE
    {
        private AccountDAO _dao = new AccountDAO();

        /// <summary>
        /// A new posting account under parent, with the next free code of that parent and the
        /// parent's kind, branch and final account; a root takes the next root code.
        /// </summary>
        public AccountVO GetNewAccount(AccountVO parent)
        {
            AccountVO account = new AccountVO();
            account.Parent = parent;
            account.Type = AccountVO.NodeTypes.Sub;
            if (parent == null)
            {
                account.Code = _dao.GetLastRootCode();
                account.AccountLevel = 1;
            }
            else
            {
                // The data layer gives the highest child code, or the parent code with "000"
                // appended for a first child.
                account.Code = _dao.GetNewCode(parent);
                if (!_dao.isFirstItemInGroup(parent.Id))
                    account.Code++;
                account.AccountLevel = parent.AccountLevel + 1;
                account.AccountType = parent.AccountType;
                account.CashFlow = parent.CashFlow;
                account.AccountKind = parent.AccountKind;
                account.Branch = parent.Branch;
                account.AccountFinal = parent.AccountFinal;
            }
            // A code typed for another account (a child's code may equal the next root code) is skipped.
            while (_dao.IsExistCode(account))
                account.Code++;
            account.AccountCode = account.Code.ToString();
            return account;
        }

        public string Persist(AccountVO account)
        {
            validation(account);
            return _dao.Merge(account);
        }

        private void validation(AccountVO account)
        {
            if (string.IsNullOrEmpty(account.LocalName))
                throw new BEException(account.Code.ToString(), BEException.MessageNumber.NameIsEmpty);

            if (account.Parent != null && account.Id != Guid.Empty && account.Parent.Id == account.Id)
                throw new BEException(account.Name, BEException.MessageNumber.ParentCanNotBeSameChild);

            if (_dao.IsExistCode(account))
                throw new BEException(account.Code.ToString(), BEException.MessageNumber.CodeExist);

            if (_dao.IsExistName(account))
                throw new BEException(account.Name, BEException.MessageNumber.NameIsExist);

            account.AccountLevel = account.Parent != null ? account.Parent.AccountLevel + 1 : 1;
            if (string.IsNullOrEmpty(account.AccountCode))
                account.AccountCode = account.Code.ToString();
        }

        /// <summary>
        /// Refused while the account has child accounts or any posted movement.
        /// </summary>
        public string Delete(AccountVO account)
        {
            if (_dao.GetAccountChildren(account))
                throw new BEException(account.Name, BEException.MessageNumber.CanNOTDeleteHaveDependencies);

            if (account.LocalDebit != 0 || account.LocalCredit != 0)
                throw new BEException(account.Name, BEException.MessageNumber.AccountHasmovement);

            return _dao.Delete(account);
        }

        /// <summary>
        /// The accounts directly under the account.
        /// </summary>
        public IList<AccountVO> GetChildren(AccountVO account)
        {
            return _dao.GetAll().Where(o => o.Parent != null && o.Parent.Id == account.Id).ToList();
        }

        /// <summary>
        /// The account with its posted credit and debit totals read from the ledger.
        /// </summary>
        public AccountVO GetAccountBalance(AccountVO account)
        {
            IList sums = _dao.GetAccountBalance(account);
            account.LocalCredit = 0;
            account.LocalDebit = 0;
            if (sums != null && sums.Count > 0 && sums[0] is object[] row)
            {
                account.LocalCredit = row[0] != null ? Convert.ToDecimal(row[0]) : 0;
                account.LocalDebit = row[1] != null ? Convert.ToDecimal(row[1]) : 0;
            }
            return account;
        }

        /// <summary>
        /// One row per customer or supplier with an open balance and per ageing period: period 0
        /// holds everything older than the periods, then countPeriod periods of daysPeriodAging
        /// days each up to toDate. Debit and Credit carry the totals up to toDate.
        /// </summary>
        public IList<AccountAgingVO> GetAccountAgingReportBy(AccountVO.AccountTypes accountType, DateTime from, DateTime to, CustomerSupplierVO customerSupplier, Guid? currency, BranchVO branch, CostCenterVO costCenter, int countPeriod, int daysPeriodAging)
        {
            IList<AccountAgingVO> result = new List<AccountAgingVO>();
            IList sets = _dao.GetAccountAging(accountType, from, to, customerSupplier, currency, branch, costCenter, countPeriod, daysPeriodAging);
            if (sets == null || sets.Count == 0)
                return result;

            IList totals = (IList)sets[sets.Count - 1];
            foreach (object[] total in totals)
            {
                Guid customerId = (Guid)total[0];
                for (int i = 0; i < sets.Count - 1; i++)
                {
                    object[] period = ((IList)sets[i]).Cast<object[]>().FirstOrDefault(o => (Guid)o[0] == customerId);
                    AccountAgingVO aging = new AccountAgingVO
                    {
                        Id = customerId,
                        Code = Convert.ToString(total[1]),
                        LocalName = Convert.ToString(total[2]),
                        EnglishName = Convert.ToString(total[3]),
                        Kind = (CustomerSupplierVO.Kinds)total[4],
                        PeriodOrder = i,
                        DurationPeriod = i == 0
                            ? "> " + (countPeriod * daysPeriodAging)
                            : ((countPeriod - i) * daysPeriodAging) + " - " + ((countPeriod - i + 1) * daysPeriodAging),
                        BalancePeriod = period != null && period[5] != null ? Convert.ToDecimal(period[5]) : 0,
                        Credit = total[5] != null ? Convert.ToDecimal(total[5]) : 0,
                        Debit = total[6] != null ? Convert.ToDecimal(total[6]) : 0
                    };
                    result.Add(aging);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the accounts of the sheet (columns LocalName, EnglishName, optional Code and Type)
        /// under the parent of the selected account. Every row is checked before any is saved.
        /// </summary>
        public string ImportFromExcel(AccountVO account, DataTable dataTable)
        {
            AccountVO parent = account?.Parent;
            IList<AccountVO> accounts = new List<AccountVO>();
            long nextCode = 0;
            foreach (DataRow row in dataTable.Rows)
            {
                AccountVO newAccount = GetNewAccount(parent);
                if (nextCode != 0)
                    newAccount.Code = nextCode;
                nextCode = newAccount.Code + 1;

                if (row.Table.Columns.Contains("Code") && !string.IsNullOrEmpty(Convert.ToString(row["Code"])))
                    newAccount.Code = Convert.ToInt64(row["Code"]);
                newAccount.AccountCode = newAccount.Code.ToString();
                newAccount.LocalName = Convert.ToString(row["LocalName"]);
                newAccount.EnglishName = row.Table.Columns.Contains("EnglishName") ? Convert.ToString(row["EnglishName"]) : newAccount.LocalName;
                if (row.Table.Columns.Contains("Type") && !string.IsNullOrEmpty(Convert.ToString(row["Type"])))
                    newAccount.Type = (AccountVO.NodeTypes)Enum.Parse(typeof(AccountVO.NodeTypes), Convert.ToString(row["Type"]));

                validation(newAccount);
                if (accounts.Any(o => o.Code == newAccount.Code))
                    throw new BEException(newAccount.Code.ToString(), BEException.MessageNumber.CodeExist);
                accounts.Add(newAccount);
            }

            foreach (AccountVO newAccount in accounts)
                _dao.Merge(newAccount);

            return string.Format("{0} have been imported", accounts.Count);
        }
    }
}
