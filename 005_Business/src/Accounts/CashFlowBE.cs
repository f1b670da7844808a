/*
 * Builds a cash flow statement as one flat, ordered list of CashFlowVO rows from the result sets
 * returned by CashFlowDAO. GetCashFlowAsync works section by section: it appends a header row,
 * then account rows taken from the before-period and in-period result sets by account type or
 * cash-flow class, then a total row. addBeforePeriod creates account rows, and addCurrentBalance
 * merges in-period figures into an existing row that has the same account Id. Totals read rows
 * already in the list by TreeLevel, so each total must follow its section, and later totals also
 * read earlier totals. The before-period list is shared by every section, and the operating
 * adjustments step changes it in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Data.DAO.Accounts.Reports;
using Data.VO.Accounts;
using Data.VO.Accounts.Reports;
using Data.VO.Commons;

namespace Business.Accounts
{
    public class CashFlowBE
    {
        /// <summary>
        /// One DAO instance, created with the object and used by every call to GetCashFlowAsync.
        /// </summary>
        private CashFlowDAO _dao = new CashFlowDAO();
       
        #region List All

        public async Task<IList<CashFlowVO>> GetCashFlowAsync(string code, DateTime fromDate, DateTime toDate, BranchVO branch, CurrencyVO currency, Data.UserVO user, bool showOpeningBalanceAccounts, bool showPeriodBalances)
        {
            // The result is read by position. Item 0 holds net income credit/debit pairs, items 1
            // and 2 hold account rows for before the period and within it, and item 3 holds
            // account Ids kept out of the capital rows of the financing section. Account rows are
            // object arrays: 0 credit, 1 debit, 2 code, 3 local name, 4 English name, 5 account
            // Id, 6 account type, 7 level, 8 cash-flow class, 9 a Guid matched against a default
            // group account.
            IList lists = await _dao.GetCashFlowAsync(currency, branch, fromDate, toDate);

            IList<CashFlowVO> results = new List<CashFlowVO>();

            // One list of account type numbers is reused by every section and cleared before each
            // one. While it is empty, a section takes rows only by their cash-flow class in column
            // 8.
            IList<int> accountTypesList = new List<int>();

            //التدفقات النقدية من العمليات التشغيلية
            addOperatingActivities(ref results);

            //حساب رصيد دخل العام
            addCashFlows_BeforePeriod(ref results, (IList)lists[1], accountTypesList, CashFlowVO.ParentIndexs.OperatingActivties, false);
            // In-period figures for an account already added by the previous call are merged into
            // that row instead of making a second one, because addCurrentBalance looks rows up by
            // account Id.
            addCashFlows_CurrentBalance(ref results, (IList)lists[2], accountTypesList, CashFlowVO.ParentIndexs.OperatingActivties);

            CashFlowVO cashFlowVO;
            AccountVO accountVO;

            // A single AccountDefaultBE serves every net income row; the adjustment helpers create
            // their own instances.
            AccountDefaultBE accountDefaultBE = new AccountDefaultBE();

            // Each item of lists[0] becomes one NetIncome row with no children.
            foreach (object[] row in (IList)lists[0])
            {
                cashFlowVO = new CashFlowVO();

                // Credit and debit go into both the period columns and the net income columns. The
                // adjustment total sums PeriodCredit and PeriodDebit over NetIncome rows, so this
                // is how it picks up net income.
                cashFlowVO.PeriodCredit =
                    cashFlowVO.NetIncomeCredit = Convert.ToDecimal(row[0]);

                cashFlowVO.PeriodDebit =
                    cashFlowVO.NetIncomeDebit = Convert.ToDecimal(row[1]);

                decimal netIncomeBalance = cashFlowVO.NetIncomeBalance;

                cashFlowVO.CashFlowBalance = netIncomeBalance;

                // The sign picks which default account labels the row: above zero uses the credit
                // income account, and zero or below uses the debit one. Without that default the
                // row carries a blank account, as the header and total rows do, since later Id
                // lookups read o.Account.Id on every row.
                if (netIncomeBalance > 0)
                {
                    accountVO = accountDefaultBE.GetBy(AccountDefaultVO.DefaultAccountsTypes.CalculateIncomeLossCredit);
                }
                else
                {
                    accountVO = accountDefaultBE.GetBy(AccountDefaultVO.DefaultAccountsTypes.CalculateIncomeLossDebit);
                }

                cashFlowVO.Account = accountVO ?? new AccountVO();
                // The adjustment total filters on TreeLevel NetIncome to include this row.
                cashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.NetIncome;
                cashFlowVO.ParentIndex = CashFlowVO.ParentIndexs.Withoutchilds;
                results.Add(cashFlowVO);
            }

            //التسويات التشغلية للدخل
            addOperatingAdjustments(ref results);

            accountTypesList.Clear();
            // These helpers pick rows through the default receivables and payables accounts and
            // ignore the type list. The first one also removes the matched receivable rows from
            // lists[1], so no later section sees them in the before-period data.
            addCashFlows_BeforePeriod_OperatingAdjustments(ref results, (IList)lists[1], accountTypesList, CashFlowVO.ParentIndexs.OperatingAdjstment);
            addCashFlows_CurrentBalance_OperatingAdjustments(ref results, (IList)lists[2], accountTypesList, CashFlowVO.ParentIndexs.OperatingAdjstment);
            addTotal(ref results, CashFlowVO.ParentIndexs.OperatingAdjstment, "Total Income after Adjustment");

            //التغيرات في رأس المال التشغيلي
            addOperatingWorkingCapital(ref results);

            accountTypesList.Clear();
            accountTypesList.Add((int)AccountVO.AccountTypes.FixedAssets);
            accountTypesList.Add((int)AccountVO.AccountTypes.InventoryFiscalYear);
            accountTypesList.Add((int)AccountVO.AccountTypes.CurrentAssets);
            addCashFlows_BeforePeriod(ref results, (IList)lists[1], accountTypesList, CashFlowVO.ParentIndexs.OperatingWorkingCapital, false);
            addCashFlows_CurrentBalance(ref results, (IList)lists[2], accountTypesList, CashFlowVO.ParentIndexs.OperatingWorkingCapital);

            accountTypesList.Clear();
            accountTypesList.Add((int)AccountVO.AccountTypes.CurrentLiabilies);
            accountTypesList.Add((int)AccountVO.AccountTypes.LongTermLiabilities);
            accountTypesList.Add((int)AccountVO.AccountTypes.CashFlowEquity);
            addCashFlows_BeforePeriod(ref results, (IList)lists[1], accountTypesList, CashFlowVO.ParentIndexs.OperatingWorkingCapital, true);
            addCashFlows_CurrentBalance(ref results, (IList)lists[2], accountTypesList, CashFlowVO.ParentIndexs.OperatingWorkingCapital, true);

            addTotal(ref results, CashFlowVO.ParentIndexs.OperatingActivties);

            //التدفقات النقدية من العمليات الاستثمارية
            addInvestingActivites(ref results);

            accountTypesList.Clear();
            // Takes non-current asset accounts, plus any row whose cash-flow class is
            // InvestIncome.
            accountTypesList.Add((int)AccountVO.AccountTypes.NonCurrentAssets);

            addCashFlows_BeforePeriod(ref results, (IList)lists[1], accountTypesList, CashFlowVO.ParentIndexs.InvestingActivities, false);
            addCashFlows_CurrentBalance(ref results, (IList)lists[2], accountTypesList, CashFlowVO.ParentIndexs.InvestingActivities);

            addTotal(ref results, CashFlowVO.ParentIndexs.InvestingActivities);

            //التدفقات النقدية من العمليات التمويلية
            addFinancingActivities(ref results);

            accountTypesList.Clear();
            accountTypesList.Add((int)AccountVO.AccountTypes.Capital);

            // Capital rows are added here, except accounts whose Id is in lists[3]. The exclusion
            // works only because the parent is FinancingActivities.
            addCashFlows_BeforePeriod(ref results, (IList)lists[1], accountTypesList, CashFlowVO.ParentIndexs.FinancingActivities, true, (IList)lists[3]);
            addCashFlows_CurrentBalance(ref results, (IList)lists[2], accountTypesList, CashFlowVO.ParentIndexs.FinancingActivities, true, (IList)lists[3]);

            accountTypesList.Clear();
            accountTypesList.Add((int)AccountVO.AccountTypes.Loans);
            accountTypesList.Add((int)AccountVO.AccountTypes.OtherCurrentAssets);
            addCashFlows_BeforePeriod(ref results, (IList)lists[1], accountTypesList, CashFlowVO.ParentIndexs.FinancingActivities, true);
            addCashFlows_CurrentBalance(ref results, (IList)lists[2], accountTypesList, CashFlowVO.ParentIndexs.FinancingActivities, true);

            addTotal(ref results, CashFlowVO.ParentIndexs.FinancingActivities);

            // صافي التدفقات النقدية
            accountTypesList.Clear();
            addCashFlows_BeforePeriod(ref results, (IList)lists[1], accountTypesList, CashFlowVO.ParentIndexs.NetCashFlows, false);
            addCashFlows_CurrentBalance(ref results, (IList)lists[2], accountTypesList, CashFlowVO.ParentIndexs.NetCashFlows);
            addTotal(ref results, CashFlowVO.ParentIndexs.NetCashFlows);

            //الرصيد النقدي الإفتتاحي
            addOpeningBalance(ref results);
            accountTypesList.Clear();
            accountTypesList.Add((int)AccountVO.AccountTypes.Cash);
            // Must follow addOpeningBalance directly. The helper treats the last row in the list
            // as the opening header and adds each Cash row's before-period credit and debit into
            // it. Detail rows are added only when showOpeningBalanceAccounts is set.
            addCashFlows_BeforePeriod(ref results, (IList)lists[1], accountTypesList, CashFlowVO.ParentIndexs.OpeningBalance, false, null, showOpeningBalanceAccounts);

            // Sums only rows flagged IsTotal at the NetCashFlows or OpeningBalance level, so
            // opening detail rows shown by the flag are not counted twice.
            addTotal(ref results, CashFlowVO.ParentIndexs.EndingBalance);

            return results;
        }

        #region New Functions
        /// <summary>
        /// Adds adjustment rows for the default receivables-changes account, then for the default
        /// payables-changes account. A default of node type Account is matched on column 5, the
        /// row's own Id; a Group default is matched on column 9. A null default, or one of another
        /// node type, adds nothing for its part. Matched receivable rows are removed from the
        /// shared before-period list, while payable rows stay in it.
        /// </summary>
        private void addCashFlows_BeforePeriod_OperatingAdjustments(ref IList<CashFlowVO> cashFlows, IList list, IList<int> accountTypesList, CashFlowVO.ParentIndexs parentIndex)
        {
            AccountVO accountVO = new AccountDefaultBE().GetBy(AccountDefaultVO.DefaultAccountsTypes.CollectReceivablesChangesAccount);

            // Collects the matched receivable rows so they can be removed once the loop is done.
            IList addedItems = new List<object>();

            if (accountVO != null && accountVO.Type == AccountVO.NodeTypes.Account)
            {
                foreach (object[] row in list)
                {
                    if (accountVO.Id == (Guid)row[5])
                    {
                        addBeforePeriod(ref cashFlows, row, parentIndex, false);
                        addedItems.Add(row);
                    }
                }

                // Removal runs after the loop because removing inside the foreach would change the
                // list under its enumerator.
                foreach (object[] row in addedItems)
                {
                    list.Remove(row);
                }
            }
            else if (accountVO != null && accountVO.Type == AccountVO.NodeTypes.Group)
            {
                foreach (object[] row in list)
                {
                    if (accountVO.Id == (Guid)row[9])
                    {
                        addBeforePeriod(ref cashFlows, row, parentIndex, false);
                        addedItems.Add(row);
                    }
                }

                foreach (object[] row in addedItems)
                {
                    list.Remove(row);
                }
            }

            accountVO = new AccountDefaultBE().GetBy(AccountDefaultVO.DefaultAccountsTypes.PayAccountsChanges);

            // Here the matched rows are not removed, so later sections can still take these
            // payable rows by type or class.
            if (accountVO != null && accountVO.Type == AccountVO.NodeTypes.Account)
            {
                foreach (object[] row in list)
                {
                    if (accountVO.Id == (Guid)row[5])
                    {
                        addBeforePeriod(ref cashFlows, row, parentIndex, false);
                    }
                }
            }
            else if (accountVO != null && accountVO.Type == AccountVO.NodeTypes.Group)
            {
                foreach (object[] row in list)
                {
                    if (accountVO.Id == (Guid)row[9])
                    {
                        addBeforePeriod(ref cashFlows, row, parentIndex, false);
                    }
                }
            }
        }

        /// <summary>
        /// Period-side counterpart of the method above, with the same two default accounts and the
        /// same column 5 / column 9 matching. Nothing is removed. Matches merge into rows from the
        /// before-period pass when the Ids agree.
        /// </summary>
        private void addCashFlows_CurrentBalance_OperatingAdjustments(ref IList<CashFlowVO> cashFlows, IList list, IList<int> accountTypesList, CashFlowVO.ParentIndexs parentIndex)
        {
            AccountVO accountVO = new AccountDefaultBE().GetBy(AccountDefaultVO.DefaultAccountsTypes.CollectReceivablesChangesAccount);

            if (accountVO != null && accountVO.Type == AccountVO.NodeTypes.Account)
            {
                foreach (object[] row in list)
                {
                    if (accountVO.Id == (Guid)row[5])
                    {
                        addCurrentBalance(ref cashFlows, row, parentIndex, false);
                    }
                }
            }
            else if (accountVO != null && accountVO.Type == AccountVO.NodeTypes.Group)
            {
                foreach (object[] row in list)
                {
                    if (accountVO.Id == (Guid)row[9])
                    {
                        addCurrentBalance(ref cashFlows, row, parentIndex, false);
                    }
                }
            }

            accountVO = new AccountDefaultBE().GetBy(AccountDefaultVO.DefaultAccountsTypes.PayAccountsChanges);

            // Pay accounts changes
            if (accountVO != null && accountVO.Type == AccountVO.NodeTypes.Account)
            {
                foreach (object[] row in list)
                {
                    if (accountVO.Id == (Guid)row[5])
                    {
                        addCurrentBalance(ref cashFlows, row, parentIndex, false);
                    }
                }
            }
            else if (accountVO != null && accountVO.Type == AccountVO.NodeTypes.Group)
            {
                foreach (object[] row in list)
                {
                    if (accountVO.Id == (Guid)row[9])
                    {
                        addCurrentBalance(ref cashFlows, row, parentIndex, false);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one total row from rows already in the list, chosen by TreeLevel for the given
        /// section, and gives it a TreeLevel of its own so later totals can find it. Its balance is
        /// recomputed from the summed columns as before minus period; it is not the sum of the
        /// children's CashFlowBalance. The row gets a blank account so Id lookups still work on it,
        /// and IsTotal is set on every path.
        /// </summary>
        private void addTotal(ref IList<CashFlowVO> cashFlows, CashFlowVO.ParentIndexs parentIndex, string name = "")
        {
            CashFlowVO.ParentIndexs index;
            CashFlowVO cashFlowVO = new CashFlowVO();
            cashFlowVO.Account = new AccountVO();
            cashFlowVO.ParentIndex = CashFlowVO.ParentIndexs.Withoutchilds;

            if (parentIndex == CashFlowVO.ParentIndexs.OperatingAdjstment)
            {
                // index holds OperatingActivties, so the sums also take the operating rows added
                // by cash-flow class at the top of the statement.
                index = CashFlowVO.ParentIndexs.OperatingActivties;

                // The adjustment total spans the operating section, the net income row and the
                // adjustment section.
                cashFlowVO.BeforeCredit = cashFlows.Where(o => o.TreeLevel == parentIndex || o.TreeLevel == index || o.TreeLevel == CashFlowVO.ParentIndexs.NetIncome).Sum(o => o.BeforeCredit);
                cashFlowVO.BeforeDebit = cashFlows.Where(o => o.TreeLevel == parentIndex || o.TreeLevel == index || o.TreeLevel == CashFlowVO.ParentIndexs.NetIncome).Sum(o => o.BeforeDebit);
                cashFlowVO.PeriodCredit = cashFlows.Where(o => o.TreeLevel == parentIndex || o.TreeLevel == index || o.TreeLevel == CashFlowVO.ParentIndexs.NetIncome).Sum(o => o.PeriodCredit);
                cashFlowVO.PeriodDebit = cashFlows.Where(o => o.TreeLevel == parentIndex || o.TreeLevel == index || o.TreeLevel == CashFlowVO.ParentIndexs.NetIncome).Sum(o => o.PeriodDebit);
                cashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.OperatingAdjustmentBalance;

                cashFlowVO.Account.LocalName = "الدخل بعد التسويات التشغلية";
                cashFlowVO.Account.EnglishName = "Income After Operating Adjustments";
            }
            else if (parentIndex == CashFlowVO.ParentIndexs.OperatingActivties)
            {
                // Net operating is the adjustment total row plus every OperatingWorkingCapital
                // row, the working capital header included.
                cashFlowVO.BeforeCredit = cashFlows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.OperatingAdjustmentBalance).Sum(o => o.BeforeCredit);

                cashFlowVO.BeforeDebit = cashFlows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.OperatingAdjustmentBalance).Sum(o => o.BeforeDebit);

                cashFlowVO.BeforeCredit += cashFlows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.OperatingWorkingCapital).Sum(o => o.BeforeCredit);

                cashFlowVO.BeforeDebit += cashFlows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.OperatingWorkingCapital).Sum(o => o.BeforeDebit);

                cashFlowVO.PeriodCredit = cashFlows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.OperatingAdjustmentBalance).Sum(o => o.PeriodCredit);

                cashFlowVO.PeriodDebit = cashFlows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.OperatingAdjustmentBalance).Sum(o => o.PeriodDebit);

                cashFlowVO.PeriodCredit += cashFlows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.OperatingWorkingCapital).Sum(o => o.PeriodCredit);
                cashFlowVO.PeriodDebit += cashFlows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.OperatingWorkingCapital).Sum(o => o.PeriodDebit);

                cashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.NetOperatingCashFlows;

                cashFlowVO.Account.LocalName = "صافي الانشطة التشغلية";
                cashFlowVO.Account.EnglishName = "Net Of Operating Activities";
            }
            else if (parentIndex == CashFlowVO.ParentIndexs.InvestingActivities)
            {
                // Takes only rows of this section. The section header shares the TreeLevel and is
                // part of the sum.
                cashFlowVO.BeforeCredit = cashFlows.Where(o => o.TreeLevel == parentIndex).Sum(o => o.BeforeCredit);

                cashFlowVO.BeforeDebit = cashFlows.Where(o => o.TreeLevel == parentIndex).Sum(o => o.BeforeDebit);

                cashFlowVO.PeriodCredit = cashFlows.Where(o => o.TreeLevel == parentIndex).Sum(o => o.PeriodCredit);

                cashFlowVO.PeriodDebit = cashFlows.Where(o => o.TreeLevel == parentIndex).Sum(o => o.PeriodDebit);

                cashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.NetInvestingCashFlows;

                cashFlowVO.Account.LocalName = "صافي الانشطة الاستثمارية";
                cashFlowVO.Account.EnglishName = "Net Of Investing Activities";
            }
            else if (parentIndex == CashFlowVO.ParentIndexs.FinancingActivities)
            {
                cashFlowVO.BeforeCredit = cashFlows.Where(o => o.TreeLevel == parentIndex).Sum(o => o.BeforeCredit);

                cashFlowVO.BeforeDebit = cashFlows.Where(o => o.TreeLevel == parentIndex).Sum(o => o.BeforeDebit);

                cashFlowVO.PeriodCredit = cashFlows.Where(o => o.TreeLevel == parentIndex).Sum(o => o.PeriodCredit);

                cashFlowVO.PeriodDebit = cashFlows.Where(o => o.TreeLevel == parentIndex).Sum(o => o.PeriodDebit);

                cashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.NetFinancingCashFlows;

                cashFlowVO.Account.LocalName = "صافي الانشطة التمويلية";
                cashFlowVO.Account.EnglishName = "Net Of Financing Activities";
            }
            else if (parentIndex == CashFlowVO.ParentIndexs.NetCashFlows)
            {
                // Sums only the three net section totals; their detail rows carry other
                // TreeLevels.
                cashFlowVO.BeforeCredit = cashFlows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.NetOperatingCashFlows || o.TreeLevel == CashFlowVO.ParentIndexs.NetInvestingCashFlows || o.TreeLevel == CashFlowVO.ParentIndexs.NetFinancingCashFlows).Sum(o => o.BeforeCredit);
                cashFlowVO.BeforeDebit = cashFlows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.NetOperatingCashFlows || o.TreeLevel == CashFlowVO.ParentIndexs.NetInvestingCashFlows || o.TreeLevel == CashFlowVO.ParentIndexs.NetFinancingCashFlows).Sum(o => o.BeforeDebit);
                cashFlowVO.PeriodCredit = cashFlows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.NetOperatingCashFlows || o.TreeLevel == CashFlowVO.ParentIndexs.NetInvestingCashFlows || o.TreeLevel == CashFlowVO.ParentIndexs.NetFinancingCashFlows).Sum(o => o.PeriodCredit);
                cashFlowVO.PeriodDebit = cashFlows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.NetOperatingCashFlows || o.TreeLevel == CashFlowVO.ParentIndexs.NetInvestingCashFlows || o.TreeLevel == CashFlowVO.ParentIndexs.NetFinancingCashFlows).Sum(o => o.PeriodDebit);
                cashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.NetCashFlows;
                cashFlowVO.Account.EnglishName = cashFlowVO.Account.LocalName = "صافي التدفقات النقدية";
                cashFlowVO.Account.EnglishName = "Net Cash Flows";
            }
            else if (parentIndex == CashFlowVO.ParentIndexs.OpeningBalance)
            {
                // This branch sets only the names. Nothing is summed and TreeLevel stays as
                // created.
                cashFlowVO.Account.LocalName = "الرصيد النقدي الإفتتاحي";
                cashFlowVO.Account.EnglishName = "Opening Balance";
            }
            else if (parentIndex == CashFlowVO.ParentIndexs.EndingBalance)
            {
                // && binds tighter than ||, so both levels require IsTotal. That leaves the
                // opening header, which addCashFlows_BeforePeriod flags, and the net cash flows
                // total.
                cashFlowVO.BeforeCredit = cashFlows.Where(o => o.IsTotal && o.TreeLevel == CashFlowVO.ParentIndexs.NetCashFlows || o.IsTotal && o.TreeLevel == CashFlowVO.ParentIndexs.OpeningBalance).Sum(o => o.BeforeCredit);
                cashFlowVO.BeforeDebit = cashFlows.Where(o => o.IsTotal && o.TreeLevel == CashFlowVO.ParentIndexs.NetCashFlows || o.IsTotal && o.TreeLevel == CashFlowVO.ParentIndexs.OpeningBalance).Sum(o => o.BeforeDebit);
                cashFlowVO.PeriodCredit = cashFlows.Where(o => o.IsTotal && o.TreeLevel == CashFlowVO.ParentIndexs.NetCashFlows || o.IsTotal && o.TreeLevel == CashFlowVO.ParentIndexs.OpeningBalance).Sum(o => o.PeriodCredit);
                cashFlowVO.PeriodDebit = cashFlows.Where(o => o.IsTotal && o.TreeLevel == CashFlowVO.ParentIndexs.NetCashFlows || o.IsTotal && o.TreeLevel == CashFlowVO.ParentIndexs.OpeningBalance).Sum(o => o.PeriodDebit);
                cashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.EndingBalance;

                cashFlowVO.Account.LocalName = "الرصيد النقدي الختامي";
                cashFlowVO.Account.EnglishName = "Cash Ending Balance";
            }

            cashFlowVO.IsTotal = true;

            // Totals always use before minus period, whichever direction their section's rows
            // used.
            calcCashFlowBalance(cashFlowVO, false);

            cashFlows.Add(cashFlowVO);
        }
        #endregion

        /// <summary>
        /// Sets ParentIndex and TreeLevel to the same section according to the account type.
        /// Revenue and any type not listed fall to OperatingAdjstment.
        /// </summary>
        void setParentIndex(ref CashFlowVO cashFlow)
        {
            switch (cashFlow.Account.AccountType)
            {
                case AccountVO.AccountTypes.CurrentAssets:
                    cashFlow.ParentIndex = CashFlowVO.ParentIndexs.EndingBalance;
                    cashFlow.TreeLevel = CashFlowVO.ParentIndexs.EndingBalance;
                    break;
                case AccountVO.AccountTypes.CurrentLiabilies:
                    cashFlow.ParentIndex = CashFlowVO.ParentIndexs.FinancingActivities;
                    cashFlow.TreeLevel = CashFlowVO.ParentIndexs.FinancingActivities;
                    break;
                case AccountVO.AccountTypes.Cash:
                    cashFlow.ParentIndex = CashFlowVO.ParentIndexs.InvestingActivities;
                    cashFlow.TreeLevel = CashFlowVO.ParentIndexs.InvestingActivities;
                    break;
                case AccountVO.AccountTypes.NonCurrentAssets:
                    cashFlow.ParentIndex = CashFlowVO.ParentIndexs.NetCashFlows;
                    cashFlow.TreeLevel = CashFlowVO.ParentIndexs.NetCashFlows;
                    break;
                case AccountVO.AccountTypes.Expense:
                    cashFlow.ParentIndex = CashFlowVO.ParentIndexs.NetIncome;
                    cashFlow.TreeLevel = CashFlowVO.ParentIndexs.NetIncome;
                    break;
                case AccountVO.AccountTypes.CashFlowEquity:
                    cashFlow.ParentIndex = CashFlowVO.ParentIndexs.OpeningBalance;
                    cashFlow.TreeLevel = CashFlowVO.ParentIndexs.OpeningBalance;
                    break;
                case AccountVO.AccountTypes.Capital:
                    cashFlow.ParentIndex = CashFlowVO.ParentIndexs.OperatingActivties;
                    cashFlow.TreeLevel = CashFlowVO.ParentIndexs.OperatingActivties;
                    break;
                case AccountVO.AccountTypes.Revenue:
                    cashFlow.ParentIndex = CashFlowVO.ParentIndexs.OperatingAdjstment;
                    cashFlow.TreeLevel = CashFlowVO.ParentIndexs.OperatingAdjstment;
                    break;
                default:
                    cashFlow.ParentIndex = CashFlowVO.ParentIndexs.OperatingAdjstment;
                    cashFlow.TreeLevel = CashFlowVO.ParentIndexs.OperatingAdjstment;
                    break;
            }
        }

        /// <summary>
        /// Header row for the opening balance. addCashFlows_BeforePeriod later adds the cash
        /// before-period figures into it and marks it as a total.
        /// </summary>
        private void addOpeningBalance(ref IList<CashFlowVO> cashFlows)
        {
            CashFlowVO openningBalanceCashFlowVO = new CashFlowVO();
            openningBalanceCashFlowVO.Account = new AccountVO();
            openningBalanceCashFlowVO.Account.LocalName = "الرصيد النقدي الإفتتاحي";
            openningBalanceCashFlowVO.Account.EnglishName = "Opening Balance";
            openningBalanceCashFlowVO.ParentIndex = CashFlowVO.ParentIndexs.Withoutchilds;
            openningBalanceCashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.OpeningBalance;
            cashFlows.Add(openningBalanceCashFlowVO);
        }

        private void addNetCashFlows(ref IList<CashFlowVO> cashFlows)
        {
            CashFlowVO netCashFlowVO = new CashFlowVO();
            netCashFlowVO.Account = new AccountVO();
            netCashFlowVO.Account.LocalName = "Net Cash Flows";
            netCashFlowVO.Account.EnglishName = "Net Cash Flows";
            netCashFlowVO.ParentIndex = CashFlowVO.ParentIndexs.Withoutchilds;
            netCashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.NetCashFlows;
            cashFlows.Add(netCashFlowVO);
        }

        private void addFinancingActivities(ref IList<CashFlowVO> cashFlows)
        {
            CashFlowVO financingActivitiesCashFlowVO = new CashFlowVO();
            financingActivitiesCashFlowVO.Account = new AccountVO();
            financingActivitiesCashFlowVO.Account.LocalName = "الأنشطة التمويلية";
            financingActivitiesCashFlowVO.Account.EnglishName = "Financing Activities";
            financingActivitiesCashFlowVO.ParentIndex = CashFlowVO.ParentIndexs.Withoutchilds;
            financingActivitiesCashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.FinancingActivities;
            cashFlows.Add(financingActivitiesCashFlowVO);
        }

        private void addInvestingActivites(ref IList<CashFlowVO> cashFlows)
        {
            CashFlowVO investingActivitiesCashFlowVO = new CashFlowVO();
            investingActivitiesCashFlowVO.Account = new AccountVO();
            investingActivitiesCashFlowVO.Account.LocalName = "الأنشطة الإستثمارية";
            investingActivitiesCashFlowVO.Account.EnglishName = "Investing Activities";
            investingActivitiesCashFlowVO.ParentIndex = CashFlowVO.ParentIndexs.Withoutchilds;
            investingActivitiesCashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.InvestingActivities;
            cashFlows.Add(investingActivitiesCashFlowVO);
        }

        private void addOperatingWorkingCapital(ref IList<CashFlowVO> cashFlows)
        {
            CashFlowVO OperatingWorkingCapitalCashFlowVO = new CashFlowVO();
            OperatingWorkingCapitalCashFlowVO.Account = new AccountVO();
            OperatingWorkingCapitalCashFlowVO.Account.LocalName = "التغيرات في رأس المال العامل";
            OperatingWorkingCapitalCashFlowVO.Account.EnglishName = "Operating Working Capital";
            OperatingWorkingCapitalCashFlowVO.ParentIndex = CashFlowVO.ParentIndexs.Withoutchilds;
            OperatingWorkingCapitalCashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.OperatingWorkingCapital;
            cashFlows.Add(OperatingWorkingCapitalCashFlowVO);
        }

        /// <summary>
        /// Header rows carry a blank AccountVO, ParentIndex Withoutchilds and their section's
        /// TreeLevel, so totals that filter by TreeLevel include them.
        /// </summary>
        private void addOperatingActivities(ref IList<CashFlowVO> cashFlows)
        {
            CashFlowVO operatingActivitiesCashFlowVO = new CashFlowVO();
            operatingActivitiesCashFlowVO.Account = new AccountVO();
            operatingActivitiesCashFlowVO.Account.LocalName = "أنشطة التشغيل";
            operatingActivitiesCashFlowVO.Account.EnglishName = "Operating Activities";
            operatingActivitiesCashFlowVO.ParentIndex = CashFlowVO.ParentIndexs.Withoutchilds;
            operatingActivitiesCashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.OperatingActivties;
            cashFlows.Add(operatingActivitiesCashFlowVO);
        }

        private void addOperatingAdjustments(ref IList<CashFlowVO> cashFlows)
        {
            CashFlowVO operatingAdjustmentsCashFlowVO = new CashFlowVO();
            operatingAdjustmentsCashFlowVO.Account = new AccountVO();
            operatingAdjustmentsCashFlowVO.Account.LocalName = "التسويات التشغليه";
            operatingAdjustmentsCashFlowVO.Account.EnglishName = "Operating Adjustments";
            operatingAdjustmentsCashFlowVO.ParentIndex = CashFlowVO.ParentIndexs.Withoutchilds;
            operatingAdjustmentsCashFlowVO.TreeLevel = CashFlowVO.ParentIndexs.OperatingAdjstment;
            cashFlows.Add(operatingAdjustmentsCashFlowVO);
        }

        /// <summary>
        /// Adds the before-period rows that belong to a section. A row matches when its type in
        /// column 6 is in the list, or when its cash-flow class in column 8 fits the section:
        /// OperatingIncome for operating, InvestIncome for investing, FinancingIncome for
        /// financing. For financing, rows whose Id is in accountDefaultList are skipped. The
        /// OpeningBalance parent is handled apart: matching rows are summed into the header row.
        /// </summary>
        private void addCashFlows_BeforePeriod(ref IList<CashFlowVO> cashFlows, IList list, IList<int> accountTypesList, CashFlowVO.ParentIndexs parentIndex, bool isPeriodMinusBefore = false, IList accountDefaultList = null, bool showOpeningBalanceAccounts = false)
        {
            int beforeOpeningBalanceItem = 0;

            if (parentIndex == CashFlowVO.ParentIndexs.OpeningBalance)
            {
                // The opening header must be the last row when this is called. Its index is
                // captured before any detail rows are appended after it. Example: two cash rows
                // with before credits 100 and 40 and debits 30 and 10 leave the header at 140
                // credit and 40 debit.
                beforeOpeningBalanceItem = cashFlows.Count - 1;
            }

            foreach (object[] row in list)
            {
                if (parentIndex == CashFlowVO.ParentIndexs.OpeningBalance && accountTypesList.Contains(Convert.ToInt32(row[6])))
                {
                    if (showOpeningBalanceAccounts)
                    {
                        addBeforePeriod(ref cashFlows, row, parentIndex, isPeriodMinusBefore);
                    }

                    cashFlows[beforeOpeningBalanceItem].BeforeCredit += Convert.ToDecimal(row[0]);
                    cashFlows[beforeOpeningBalanceItem].BeforeDebit += Convert.ToDecimal(row[1]);
                }
                else if (accountTypesList.Contains(Convert.ToInt32(row[6])) || (parentIndex == CashFlowVO.ParentIndexs.OperatingActivties && ((AccountVO.CashFlows)row[8]) == AccountVO.CashFlows.OperatingIncome || (parentIndex == CashFlowVO.ParentIndexs.InvestingActivities && ((AccountVO.CashFlows)row[8]) == AccountVO.CashFlows.InvestIncome || (parentIndex == CashFlowVO.ParentIndexs.FinancingActivities && ((AccountVO.CashFlows)row[8]) == AccountVO.CashFlows.FinancingIncome))))
                {
                    // The Id exclusion applies only to financing rows, and only when a list is
                    // given; in every other case the row is added.
                    if (parentIndex != CashFlowVO.ParentIndexs.FinancingActivities || accountDefaultList == null || !accountDefaultList.Contains((Guid)row[5]))
                    {
                        addBeforePeriod(ref cashFlows, row, parentIndex, isPeriodMinusBefore);
                    }
                }
            }

            if (parentIndex == CashFlowVO.ParentIndexs.OpeningBalance)
            {
                // The header's balance is taken straight from BeforeBalance rather than through
                // calcCashFlowBalance. IsTotal marks it for the ending total.
                cashFlows[beforeOpeningBalanceItem].CashFlowBalance = cashFlows[beforeOpeningBalanceItem].BeforeBalance;
                cashFlows[beforeOpeningBalanceItem].IsTotal = true;
            }
        }

        /// <summary>
        /// Appends a new row every time without looking for an existing Id, so a row passed twice
        /// is appended twice. The balance is computed while only the before columns are set.
        /// </summary>
        private void addBeforePeriod(ref IList<CashFlowVO> cashFlows, object[] row, CashFlowVO.ParentIndexs parentIndex, bool isPeriodMinusBefore)
        {
            CashFlowVO cashFlowVO = new CashFlowVO();
            cashFlowVO.BeforeCredit = Convert.ToDecimal(row[0]);
            cashFlowVO.BeforeDebit = Convert.ToDecimal(row[1]);
            cashFlowVO.Account = new AccountVO();
            cashFlowVO.Account.Code = Convert.ToInt64(row[2]);
            cashFlowVO.Account.LocalName = Convert.ToString(row[3]);
            cashFlowVO.Account.EnglishName = Convert.ToString(row[4]);
            cashFlowVO.Account.Id = (Guid)row[5];
            cashFlowVO.Account.AccountType = (AccountVO.AccountTypes)row[6];
            cashFlowVO.Account.AccountLevel = Convert.ToInt32(row[7]);
            cashFlowVO.TreeLevel = parentIndex;
            cashFlowVO.ParentIndex = parentIndex;

            calcCashFlowBalance(cashFlowVO, isPeriodMinusBefore);

            cashFlows.Add(cashFlowVO);
        }

        /// <summary>
        /// Same matching as addCashFlows_BeforePeriod, without the opening balance case; each match
        /// goes to addCurrentBalance.
        /// </summary>
        private void addCashFlows_CurrentBalance(ref IList<CashFlowVO> cashFlows, IList list, IList<int> accountTypesList, CashFlowVO.ParentIndexs parentIndex, bool isPeriodMinusBefore = false, IList accountDefaultList = null)
        {
            foreach (object[] row in list)
            {
                if (accountTypesList.Contains(Convert.ToInt32(row[6])) || (parentIndex == CashFlowVO.ParentIndexs.OperatingActivties && ((AccountVO.CashFlows)row[8]) == AccountVO.CashFlows.OperatingIncome || (parentIndex == CashFlowVO.ParentIndexs.InvestingActivities && ((AccountVO.CashFlows)row[8]) == AccountVO.CashFlows.InvestIncome || (parentIndex == CashFlowVO.ParentIndexs.FinancingActivities && ((AccountVO.CashFlows)row[8]) == AccountVO.CashFlows.FinancingIncome))))
                {
                    if (parentIndex != CashFlowVO.ParentIndexs.FinancingActivities || accountDefaultList == null || !accountDefaultList.Contains((Guid)row[5]))
                    {
                        addCurrentBalance(ref cashFlows, row, parentIndex, isPeriodMinusBefore);
                    }
                }
            }
        }

        /// <summary>
        /// Merges one in-period row into the list. It finds the first row anywhere in the list, in
        /// any section, with the same account Id, overwrites that row's period credit and debit,
        /// and recomputes its balance with this call's direction. If there is no such row, it
        /// builds a new one. Example: a row added with before credit 500 and debit 200 that
        /// receives period credit 300 and debit 100 ends as one row holding all four figures.
        /// </summary>
        private void addCurrentBalance(ref IList<CashFlowVO> cashFlows, object[] row, CashFlowVO.ParentIndexs parentIndex, bool isPeriodMinusBefore)
        {
            CashFlowVO cashFlow = new CashFlowVO();
            cashFlow.Account = new AccountVO();
            cashFlow.Account.Id = (Guid)row[5];
          
            if (cashFlows.Any(o => o.Account.Id == cashFlow.Account.Id))
            {
                CashFlowVO currentCashFlowVO = cashFlows.FirstOrDefault(o => o.Account.Id == cashFlow.Account.Id);

                int index = cashFlows.IndexOf(currentCashFlowVO);

                // These are assignments, not additions: a second period row with the same Id
                // replaces the first one's figures.
                cashFlows[index].PeriodCredit = Convert.ToDecimal(row[0]);
                cashFlows[index].PeriodDebit = Convert.ToDecimal(row[1]);

                // The recomputation uses this call's direction, which can differ from the
                // direction used when the row was first added.
                calcCashFlowBalance(cashFlows[index], isPeriodMinusBefore);
            }
            else
            {
                cashFlow.PeriodCredit = Convert.ToDecimal(row[0]);
                cashFlow.PeriodDebit = Convert.ToDecimal(row[1]);
                cashFlow.Account.Code = Convert.ToInt64(row[2]);
                cashFlow.Account.LocalName = Convert.ToString(row[3]);
                cashFlow.Account.EnglishName = Convert.ToString(row[4]);
                cashFlow.Account.AccountType = (AccountVO.AccountTypes)row[6];
                cashFlow.Account.AccountLevel = Convert.ToInt32(row[7]);
                cashFlow.TreeLevel = parentIndex;
                cashFlow.ParentIndex = parentIndex;

                calcCashFlowBalance(cashFlow, isPeriodMinusBefore);

                cashFlows.Add(cashFlow);
            }
        }

        /// <summary>
        /// The flag picks the direction of the subtraction. Example: with BeforeBalance 80 and
        /// PeriodBalance 50, false gives 30 and true gives -30.
        /// </summary>
        private void calcCashFlowBalance(CashFlowVO cashFlow, bool isPeriodMinusBefore)
        {
            if (isPeriodMinusBefore)
            {
                cashFlow.CashFlowBalance = cashFlow.PeriodBalance - cashFlow.BeforeBalance;
            }
            else
            {
                cashFlow.CashFlowBalance = cashFlow.BeforeBalance - cashFlow.PeriodBalance;
            }
        }
        #endregion
    }
}
