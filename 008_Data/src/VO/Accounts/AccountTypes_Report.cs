namespace Data.VO.Accounts
{
    using System.Collections.Generic;

    /// <summary>
    /// The account types each final report covers, as the int values the report queries bind.
    /// The income statement takes the income and expense types (as AccountFinalDAO does); the
    /// balance sheet takes every other type.
    /// </summary>
    public static class AccountTypes_Report
    {
        public static IList<int> getAccountTypesIncomeStatment()
        {
            return new List<int>
            {
                (int)AccountVO.AccountTypes.Income,
                (int)AccountVO.AccountTypes.OtherIncome,
                (int)AccountVO.AccountTypes.Expense,
                (int)AccountVO.AccountTypes.OtherExpense
            };
        }

        public static IList<int> getAccountTypesBalanceSheet()
        {
            IList<int> incomeStatement = getAccountTypesIncomeStatment();
            List<int> balanceSheet = new List<int>();
            foreach (AccountVO.AccountTypes type in System.Enum.GetValues(typeof(AccountVO.AccountTypes)))
            {
                // GetValues repeats a value once per name, so aliases are added once only.
                if (!incomeStatement.Contains((int)type) && !balanceSheet.Contains((int)type))
                {
                    balanceSheet.Add((int)type);
                }
            }
            return balanceSheet;
        }
    }
}
