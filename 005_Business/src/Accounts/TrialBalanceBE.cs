using Data;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.VO.Commons;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Business.Accounts
{
    /// <summary>
    /// Every accumulator below is an instance field that the methods using it reset before each
    /// walk, except TreeList and balanceSheetList, which are never cleared.
    /// </summary>
    public class TrialBalanceBE
    {
        #region Variables
        /// <summary>
        /// Flattened depth-first tree produced by PopulateTreeView; each recursive call appends to
        /// it and returns it. It is never cleared, so an Id added during one report call is skipped
        /// by PopulateTreeView in any later call on the same instance.
        /// </summary>
        private IList<TrialBalanceVO> TreeList = new List<TrialBalanceVO>();
        /// <summary>
        /// Balance sheet rows in tree order plus the "Total of" rows that balanceSheetMainTotal
        /// inserts; BalanceSheet unions the new tree into it before those inserts happen.
        /// </summary>
        private IList<TrialBalanceVO> balanceSheetList = new List<TrialBalanceVO>();
        /// <summary>
        /// Children of the parent currently being expanded in PopulateTreeView; each recursive call
        /// reassigns it, which does not disturb the enclosing foreach because that loop already
        /// holds the earlier list.
        /// </summary>
        private IList<TrialBalanceVO> listFiltered;

        /// <summary>
        /// Looks up the default accounts (closing profit/loss, period profit/loss, summarizing)
        /// that receive computed differences or name grand totals.
        /// </summary>
        private AccountDefaultBE beAccount = new AccountDefaultBE();
        /// <summary>
        /// Debit and credit accumulators shared by getAllChildren and GetSumAllSub; each caller
        /// zeroes them before its recursive walk, and both walks add only Deposit rows.
        /// </summary>
        decimal childrenDebitSum = 0;
        decimal childrenCreditSum = 0;

        /// <summary>
        /// Per-Total running sums that GetSumAllSub fills and PopulateTreeView zeroes before each
        /// Total node and then copies onto it: period and general balances, before/during-period
        /// movements, the twelve months with their totals, and three years.
        /// </summary>
        private decimal SumBalanceDebit;
        private decimal SumBalanceCredit;
        private decimal SumBalanceDebitGeneral;
        private decimal SumBalanceCreditGeneral;
        private decimal beforeSelectedPeriodDebit;
        private decimal beforeSelectedPeriodCredit;
        private decimal duringSelectedPeriodDebit;
        private decimal duringSelectedPeriodCredit;
        private decimal JanuaryDebitSum;
        private decimal JanuaryCreditSum;
        private decimal FebruaryDebitSum;
        private decimal FebruaryCreditSum;
        private decimal MarchDebitSum;
        private decimal MarchCreditSum;
        private decimal AprilDebitSum;
        private decimal AprilCreditSum;
        private decimal MayDebitSum;
        private decimal MayCreditSum;
        private decimal JuneDebitSum;
        private decimal JuneCreditSum;
        private decimal JulyDebitSum;
        private decimal JulyCreditSum;
        private decimal AugustDebitSum;
        private decimal AugustCreditSum;
        private decimal SeptemberDebitSum;
        private decimal SeptemberCreditSum;
        private decimal OctoberDebitSum;
        private decimal OctoberCreditSum;
        private decimal NovemberDebitSum;
        private decimal NovemberCreditSum;
        private decimal DecemberDebitSum;
        private decimal DecemberCreditSum;
        private decimal MonthCreditTotalSum;
        private decimal MonthDebitTotalSum;
        private decimal Year1Debit;
        private decimal Year1Credit;
        private decimal Year2Debit;
        private decimal Year2Credit;
        private decimal Year3Debit;
        private decimal Year3Credit;

        /// <summary>
        /// Descendant count for the Total node balanceSheetMainTotal is handling; getAllChildren
        /// increments it once for every descendant of any node type.
        /// </summary>
        private int childrenCount = 0;
        /// <summary>
        /// Children of the node GetSumAllSub is summing; reassigned at each recursion level, while
        /// each level's foreach keeps iterating its own list.
        /// </summary>
        private IList<TrialBalanceVO> listSums;
        #endregion

        #region Public Methods

        #region Yearly Trial Balance

        /// <summary>
        /// The DAO returns rows with up to three years of debit/credit figures, and
        /// addTheRestOfAccounts adds the accounts it lacks and rolls Deposit figures up into Total
        /// nodes. The yearly filter then trims rows and appends the totals. The type and numbers
        /// arguments are only passed through to the DAO.
        /// </summary>
        public IList<TrialBalanceVO> GetYearlyTrialBalance(TrialBalanceVO.Types type, int numbers, DateTime fromDate, DateTime toDate, CurrencyVO currency, BranchVO branch, bool showParent, bool showZeroAccount, int accountLevel, AccountVO accountMain)
        {
            IList<TrialBalanceVO> list = new TrialBalanceDAO().GetYearlyTrialBalance(type, numbers, fromDate, toDate, currency, branch);

            list = addTheRestOfAccounts(list, accountMain);

            list = FilterYearlyTrialBalance(list, showParent, showZeroAccount, accountLevel, accountMain);

            return list;
        }

        private IList<TrialBalanceVO> FilterYearlyTrialBalance(IList<TrialBalanceVO> list, bool showParent, bool showZeroAccount, int accountLevel, AccountVO accountMain)
        {
            // The grand total is taken before any filtering, so it covers every Deposit row of the
            // tree even when levels or zero rows are hidden afterwards.
            TrialBalanceVO total = geYearlyTrialBalance(list);
            if (!showParent)
            {
                // Hiding parents keeps only Deposit (leaf) rows, whose figures are posted amounts
                // rather than roll-ups.
                list = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).ToList();
            }

            if (!showZeroAccount)
            {
                // A row survives when any one year shows movement; for example Year1 0/0, Year2
                // 0/0 and Year3 debit 10 keeps it. The test is that a year's pair sums above zero,
                // so rows whose pairs all sum to zero or less are dropped.
                list = list.Where(o => o.Year1Credit + o.Year1Debit > 0 || o.Year2Credit + o.Year2Debit > 0 || o.Year3Credit + o.Year3Debit > 0).ToList();
            }

            // Rows deeper than accountLevel are dropped, so accountLevel 1 keeps levels 0 and 1;
            // the total was already taken, so hidden levels still count in it.
            list = list.Where(o => o.TreeLevel <= accountLevel).ToList();
            // Appending at list.Count puts the grand total last.
            list.Insert(list.Count, total);

            if (accountMain != null)
            {
                // When the report is rooted at one account, the tree was built from that account's
                // children, so the account itself is shown as a level-0 Total row at the top
                // repeating the grand total's six year figures.
                TrialBalanceVO accountMainTotal = new TrialBalanceVO()
                {
                    LocalName = accountMain.LocalName,
                    EnglishName = accountMain.EnglishName,
                    TreeLevel = 0,
                    ParentId = Guid.Empty,
                    NodeType = AccountVO.NodeTypes.Total,
                    Year1Credit = total.Year1Credit,
                    Year1Debit = total.Year1Debit,
                    Year2Credit = total.Year2Credit,
                    Year2Debit = total.Year2Debit,
                    Year3Credit = total.Year3Credit,
                    Year3Debit = total.Year3Debit,
                };
                list.Insert(0, accountMainTotal);
            }
            return list;

        }

        /// <summary>
        /// Sums each of the six year columns over Deposit rows only, because Total rows already
        /// hold roll-ups of those same rows and including them would count amounts twice. Example:
        /// Deposits with Year1Debit 40 and 60 under a Total holding 100 give Year1Debit 100.
        /// </summary>
        private TrialBalanceVO geYearlyTrialBalance(IList<TrialBalanceVO> list)
        {
            return new TrialBalanceVO()
            {
                LocalName = "الاجمالي",
                EnglishName = "Total",
                Year1Credit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.Year1Credit),
                Year1Debit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.Year1Debit),
                Year2Credit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.Year2Credit),
                Year2Debit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.Year2Debit),
                Year3Credit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.Year3Credit),
                Year3Debit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.Year3Debit)
            };
        }
        #endregion

        #region Balance Sheet

        /// <summary>
        /// The loop yields periods numbered 1 to 11, each spanning one year back from the current
        /// time to now; DateTime.Now is read on every pass, so the bounds can differ slightly
        /// between entries.
        /// </summary>
        public IList<BalanceSheetPeriod> GetBalanceSheetPeriods()
        {
            IList<BalanceSheetPeriod> list = new List<BalanceSheetPeriod>();
            for (int i = 1; i < 12; i++)
            {
                list.Add(new BalanceSheetPeriod() { Number = i, FromDate = DateTime.Now.AddYears(-1), ToDate = DateTime.Now });
            }

            return list;
        }

        /// <summary>
        /// For each Total node, getAllChildren counts its descendants and sums their Deposit debits
        /// and credits. A closing "Total of" row is then inserted into balanceSheetList right after
        /// the node's last descendant, and the node's own Debit and Credit are cleared so the
        /// subtotal shows once, at the bottom of its group. The loop walks currentList but inserts
        /// into and returns balanceSheetList, which BalanceSheet fills with the same rows first.
        /// </summary>
        private IList<TrialBalanceVO> balanceSheetMainTotal(IList<TrialBalanceVO> currentList)
        {

            foreach (TrialBalanceVO item in currentList)
            {
                if (item.NodeType == AccountVO.NodeTypes.Total)
                {
                    // The shared counters must be zeroed before each walk, since getAllChildren
                    // only adds to them.
                    childrenCount = 0;
                    childrenDebitSum = 0;
                    childrenCreditSum = 0;
                    childrenCount = getAllChildren(item.Id, currentList, item.ParentId);

                    TrialBalanceVO total = new TrialBalanceVO()
                    {
                        EnglishName = "Total of : " + item.Name,
                        LocalName = "إجمالي : " + item.Name,
                        Debit = childrenDebitSum,
                        Credit = childrenCreditSum,
                        TreeLevel = item.TreeLevel,
                        IsBalanceSheetTotal = true,
                        NodeType = AccountVO.NodeTypes.Total,
                        AccountType = item.AccountType
                    };
                    // Position math relies on each group being contiguous in depth-first order: a
                    // Total at index 3 with 4 descendants (indices 4 to 7) gets its total row at 3
                    // + 1 + 4 = 8. IndexOf is taken again for every node because earlier inserts
                    // shift later rows.
                    int index = balanceSheetList.IndexOf(item) + 1;
                    balanceSheetList.Insert((index + childrenCount), total);

                    // Cleared only after the total row has copied the sums, so the group header
                    // shows zero debit and credit and the figures sit on the closing row.
                    item.Credit = 0;
                    item.Debit = 0;
                }
            }

            return balanceSheetList;
        }

        #endregion

        /// <summary>
        /// The DAO result holds two row sets: index 0 fills the BeforeSelectedPeriod figures and
        /// index 1 the DuringSelectedPeriod figures. Each row is an object array read by position:
        /// debit, credit, customer id, code, number, local and English name, account id, account
        /// code, and local and English account name. Rows are merged per customer, then totals and
        /// net balances are derived, and zero-balance customers are added or removed.
        /// </summary>
        public async Task<IList<TrialBalanceVO>> GetCustomerSupplierBalanceBy(DateTime fromDate, DateTime toDate, List<Guid> customerIds, List<Guid> accountIds,
            bool showZeroAccount, CustomerSupplierVO.Kinds clientKind, BranchVO branch, CurrencyVO currency, List<Guid> costCenterIds, List<Guid> parentIds)
        {
            IList trialBalance = await new TrialBalanceDAO().GetCustomerSupplierBalanceBy(fromDate, toDate, customerIds, accountIds, showZeroAccount, clientKind, branch, currency, costCenterIds,parentIds);
            IList<TrialBalanceVO> trialBalances = new List<TrialBalanceVO>();
            // A new instance is created after each Add so list entries never share one object.
            TrialBalanceVO balanceRow = new TrialBalanceVO();
            int i = 0;
            foreach (object[] objBefore in (IList)trialBalance[0])
            {
                i = 0;
                // The direct (Decimal) casts unbox, so these two columns must arrive as boxed
                // decimals; the during-period set goes through Convert.ToDecimal and accepts any
                // convertible numeric type.
                balanceRow.BeforeSelectedPeriodDebit = (Decimal)objBefore[i++];
                balanceRow.BeforeSelectedPeriodCredit = (Decimal)objBefore[i++];
                balanceRow.Customer = new CustomerSupplierVO();
                balanceRow.Customer.Id = (Guid)objBefore[i++];
                balanceRow.Customer.Code = Convert.ToString(objBefore[i++]);
                balanceRow.Customer.Number = Convert.ToInt32(objBefore[i++]);
                balanceRow.Customer.LocalName = Convert.ToString(objBefore[i++]);
                balanceRow.Customer.EnglishName = Convert.ToString(objBefore[i++]);
                balanceRow.Id = (Guid)objBefore[i++];
                balanceRow.AccountCode = Convert.ToInt64(objBefore[i++]);
                balanceRow.LocalName = Convert.ToString(objBefore[i++]);
                balanceRow.EnglishName = Convert.ToString(objBefore[i++]);

                trialBalances.Add(balanceRow);
                balanceRow = new TrialBalanceVO();
            }
            int index = 0;
            foreach (object[] objDuringPeriod in (IList)trialBalance[1])
            {
                i = 0;
                // Matching is by customer Id (column 2) only. A customer with a before-period row
                // gets the during figures on its first such row, and that row's account code and
                // names are overwritten from this row. Customers seen only during the period get a
                // new row built from all eleven columns.
                if (trialBalances.Any(o => o.Customer.Id == (Guid)objDuringPeriod[2]))
                {
                    index = trialBalances.IndexOf(trialBalances.First(o => o.Customer.Id == (Guid)objDuringPeriod[2]));
                    trialBalances[index].DuringSelectedPeriodDebit = Convert.ToDecimal(objDuringPeriod[0]);
                    trialBalances[index].DuringSelectedPeriodCredit = Convert.ToDecimal(objDuringPeriod[1]);
                    trialBalances[index].AccountCode = Convert.ToInt64(objDuringPeriod[8]);
                    trialBalances[index].LocalName = Convert.ToString(objDuringPeriod[9]);
                    trialBalances[index].EnglishName = Convert.ToString(objDuringPeriod[10]);

                }
                else
                {
                    index = trialBalances.Where(o => o.AccountCode != 0).ToList().Count;
                    TrialBalanceVO tr = new TrialBalanceVO();
                    tr.DuringSelectedPeriodDebit = Convert.ToDecimal(objDuringPeriod[i++]);
                    tr.DuringSelectedPeriodCredit = Convert.ToDecimal(objDuringPeriod[i++]);
                    tr.Customer = new CustomerSupplierVO();
                    tr.Customer.Id = (Guid)objDuringPeriod[i++];
                    tr.Customer.Code = Convert.ToString(objDuringPeriod[i++]);
                    tr.Customer.Number = Convert.ToInt32(objDuringPeriod[i++]);
                    tr.Customer.LocalName = Convert.ToString(objDuringPeriod[i++]);
                    tr.Customer.EnglishName = Convert.ToString(objDuringPeriod[i++]);
                    tr.Id = (Guid)objDuringPeriod[i++];
                    tr.AccountCode = Convert.ToInt64(objDuringPeriod[i++]);
                    tr.LocalName = Convert.ToString(objDuringPeriod[i++]);
                    tr.EnglishName = Convert.ToString(objDuringPeriod[i++]);

                    trialBalances.Add(tr);
                    continue;
                }
            }
            foreach (TrialBalanceVO row in trialBalances)
            {
                // Totals combine both sets and the net lands on one side only. Example: before
                // debit 100, credit 40 and during debit 0, credit 90 give Debit 100, Credit 130,
                // BalanceDebit 0 and BalanceCredit 30.
                row.Debit = row.BeforeSelectedPeriodDebit + row.DuringSelectedPeriodDebit;
                row.Credit = row.BeforeSelectedPeriodCredit + row.DuringSelectedPeriodCredit;
                row.BalanceDebit = Math.Max(row.Debit - row.Credit, 0);
                row.BalanceCredit = Math.Max(row.Credit - row.Debit, 0);
            }

            // Must run after the balance loop, because the customer rows it adds carry no amounts
            // and are not passed through that computation.
            addCustomerZeroAccount(ref trialBalances, customerIds, showZeroAccount);
            return trialBalances;
        }

        /// <summary>
        /// With showZeroAccount, appends a row without amounts for each requested customer that has
        /// none yet; otherwise it drops rows whose combined before and during debits equal the
        /// combined credits.
        /// </summary>
        private void addCustomerZeroAccount(ref IList<TrialBalanceVO> trialBalances, List<Guid> customerIds, bool showZeroAccount)
        {
            if (showZeroAccount)
            {
                // Except also removes duplicate ids, so each missing customer is fetched once;
                // customerIds must not be null on this path, since Except is called on it.
                customerIds = customerIds.Except(trialBalances.Select(o => o.Customer.Id).ToList()).ToList();
                if (customerIds.Count == 0) return;
                IList customers = new CustomerSupplierDAO().GetBy(customerIds);
                TrialBalanceVO tr;
                foreach (object[] item in customers)
                {
                    tr = new TrialBalanceVO();
                    tr.Customer = new CustomerSupplierVO();
                    tr.Id = tr.Customer.Id = (Guid)item[0];
                    tr.Customer.Code = Convert.ToString(item[1]);
                    tr.Customer.LocalName = Convert.ToString(item[2]);
                    tr.Customer.EnglishName = Convert.ToString(item[3]);
                    // Each customer row offers two account column sets: columns 4 to 6 when column
                    // 4 is non-null, otherwise columns 7 to 9. The (string) casts here require
                    // string or null values.
                    if (item[4] != null)
                    {
                        tr.AccountCode = Convert.ToInt64(item[4]);
                        tr.LocalName = (string)item[5];
                        tr.EnglishName = (string)item[6];
                    }
                    else
                    {
                        tr.AccountCode = Convert.ToInt64(item[7]);
                        tr.LocalName = (string)item[8];
                        tr.EnglishName = (string)item[9];
                    }
                    trialBalances.Add(tr);
                }
            }

            if (!showZeroAccount)
            {
                // The ref parameter lets the filtered list reach the caller. A customer's balance is
                // its movements before and during the period (the rows carry no monthly figures).
                trialBalances = trialBalances.Where(o => o.BeforeSelectedPeriodDebit + o.DuringSelectedPeriodDebit != o.BeforeSelectedPeriodCredit + o.DuringSelectedPeriodCredit).ToList();
            }
        }

        /// <summary>
        /// Depth-first walk under id. Every child of any node type adds one to childrenCount, Total
        /// children are walked recursively, and Deposit children add their Debit and Credit to the
        /// shared sums. Example: a node with Deposit A (debit 50) and Total B over Deposit C (debit
        /// 30) yields count 3 and childrenDebitSum 80. The return value is the shared counter
        /// itself, so it includes whatever was counted before the call.
        /// </summary>
        private int getAllChildren(Guid id, IList<TrialBalanceVO> currentList, Guid accountParentId)
        {
            foreach (TrialBalanceVO dr in currentList.Where(o => o.ParentId == id).OrderBy(o => o.NodeType).ToList())
            {
                childrenCount++;

                if (dr.NodeType == AccountVO.NodeTypes.Total)
                {
                    getAllChildren(dr.Id, currentList, accountParentId);
                }
                else if (dr.NodeType == AccountVO.NodeTypes.Deposit)
                {
                    childrenDebitSum += dr.Debit;
                    childrenCreditSum += dr.Credit;
                }

            }
            return childrenCount;
        }

        /// <summary>
        /// Index 0 of the DAO result holds the account rows and index 1 the rows handed to
        /// addNetProfitOrLoss. The order matters: profit or loss is posted before the tree is built
        /// so it rolls up into its parents. The tree rows are copied into balanceSheetList before
        /// balanceSheetMainTotal inserts closing totals, and filtering runs last.
        /// </summary>
        public IList<TrialBalanceVO> BalanceSheet(bool showParent, bool showZeroAccount, CurrencyVO currency, BranchVO branch, int accountLevel, DateTime fromDate, DateTime toDate, IList<int> accountTypes, AccountVO accountMain, IList<int> accountTypesIncomeStatment, int accountTypeReport, List<Guid> costCenterIds)
        {

            TrialBalanceDAO dao = new TrialBalanceDAO();

            IList balanceSheetGeneralTrialBalances = dao.GetBalanceSheet(showZeroAccount, currency, branch, fromDate, toDate, accountTypes, accountTypesIncomeStatment, accountTypeReport, costCenterIds);
            IList<TrialBalanceVO> list = dao.getTrialBalances((IList)balanceSheetGeneralTrialBalances[0]);

            // A row with an empty Id is removed before the tree is built; Single throws if more
            // than one such row exists.
            if (list.Any(o => o.Id == Guid.Empty))
            {
                TrialBalanceVO noneField = list.Single(o => o.Id == Guid.Empty);
                list.Remove(noneField);
            }
            // Net profit or loss is posted only when income statement account types are given.
            if (accountTypesIncomeStatment != null)
            {
                IList<TrialBalanceVO> netProfitOrLossList = dao.getTrialBalances((IList)balanceSheetGeneralTrialBalances[1]);
                // Balance Sheet:Insert net profit or loss
                addNetProfitOrLoss(list, netProfitOrLossList, currency, branch, fromDate, toDate, accountTypesIncomeStatment);
            }

            list = addTheRestOfAccounts(list, accountMain);
            // Union keeps whatever earlier calls left in the field and appends the rows of this
            // tree not already present by Equals, preserving tree order.
            balanceSheetList = balanceSheetList.Union(list).ToList();
            list = balanceSheetMainTotal(list);
            // The filter is called with parent rows shown and zero rows hidden, whatever
            // showParent and showZeroAccount this method received.
            list = BalanceSheetFilter(list, true, false, accountLevel, accountMain, accountTypeReport);

            return list;
        }

        /// <summary>
        /// Applies visibility, zero and level filters, then appends a grand total renamed after a
        /// default account. The parent flag, the depth and the report type decide which rows feed
        /// that total.
        /// </summary>
        private IList<TrialBalanceVO> BalanceSheetFilter(IList<TrialBalanceVO> list, bool showParent, bool showZeroAccount,
            int accountLevel, AccountVO accountMain, int accountTypeReport)
        {
            if (!showParent)
            {
                list = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).ToList();
            }
            if (!showZeroAccount && !showParent)
            {
                // Without parents only leaf rows remain, and a leaf is shown when its two balance
                // sides differ; "&" below evaluates both operands but gives the same result as
                // "&&".
                list = list.Where(o => o.BalanceCredit != o.BalanceDebit).ToList();
            }
            else if (!showZeroAccount & showParent)
            {
                // With parents shown, a row stays when any of its four amounts is nonzero, so
                // Total headers whose Debit and Credit were cleared can still pass on their
                // balance columns.
                list = list.Where(o => o.Credit != 0 || o.Debit != 0 || o.BalanceCredit != 0 || o.BalanceDebit != 0).ToList();
            }

            list = list.Where(o => o.TreeLevel <= accountLevel).ToList();
            // Level-0 Total rows, including level-0 closing rows added by balanceSheetMainTotal,
            // already cover the whole tree, so only they feed the total, and only their positive
            // values count. Debit and Credit are negated while the balance columns are not:
            // level-0 totals with Debit 500 and 0 give total.Debit -500.
            if (showParent && accountLevel < 100 && accountTypeReport == 1)
            {
                var total = new TrialBalanceVO()
                {
                    LocalName = "الاجمالي",
                    EnglishName = "Total",
                    Debit = -list.Where(o => o.NodeType == AccountVO.NodeTypes.Total && o.TreeLevel == 0 && o.Debit > 0).Sum(o => o.Debit),
                    Credit = -list.Where(o => o.NodeType == AccountVO.NodeTypes.Total && o.TreeLevel == 0 && o.Credit > 0).Sum(o => o.Credit),
                    BalanceDebit =list.Where(o => o.NodeType == AccountVO.NodeTypes.Total && o.TreeLevel == 0 && o.BalanceDebit > 0).Sum(o => o.BalanceDebit),
                    BalanceCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Total && o.TreeLevel == 0 && o.BalanceCredit > 0).Sum(o => o.BalanceCredit),
                };


                total.IsBalanceSheetTotal = true;
                total.NodeType = AccountVO.NodeTypes.Total;
                // Renames the total after a default account chosen by the sign of its Balance.
                total = getBalanceSheetFinalAccount(total);

                list.Insert(list.Count, total);
                

                if (accountMain != null)
                {
                    // When the report is rooted at one account, that account heads the list as a
                    // level-0 Total row repeating the grand total's four amounts.
                    TrialBalanceVO realTotal = new TrialBalanceVO()
                    {
                        Debit = total.Debit,
                        Credit = total.Credit,
                        BalanceDebit = total.BalanceDebit,
                        BalanceCredit = total.BalanceCredit,
                        LocalName = accountMain.LocalName,
                        EnglishName = accountMain.EnglishName,
                        TreeLevel = 0,
                        ParentId = Guid.Empty,
                        NodeType = AccountVO.NodeTypes.Total
                    };
                    list.Insert(0, realTotal);
                }
            }
            else if (!showParent || (accountLevel >= 100 && accountTypeReport == 1))
            {
                TrialBalanceVO total = new TrialBalanceVO()
                {
                    LocalName = "الاجمالي",
                    EnglishName = "Total",
                    Debit = -list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.Debit),
                    Credit = -list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.Credit),
                    BalanceDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.BalanceDebit),
                    BalanceCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.BalanceCredit),
                    IsBalanceSheetTotal = true,
                    NodeType = AccountVO.NodeTypes.Total
                };

                total = getBalanceSheetFinalAccount(total);
                list.Insert(list.Count, total);
            }
            return list;
        }

        /// <summary>
        /// Posts the result of the second row set to a default account. A positive summed Balance
        /// selects the period loss account and anything else the period profit account; a missing
        /// default throws BEException. An existing row for that account only gets the summed Debit
        /// and Credit added, otherwise a new row is inserted.
        /// </summary>
        private void addNetProfitOrLoss(IList<TrialBalanceVO> list, IList<TrialBalanceVO> listTrialBalance, CurrencyVO currency, BranchVO branch, DateTime fromDate, DateTime toDate, IList<int> accountTypesIncomeStatment)
        {


            decimal debitSum = listTrialBalance.Sum(o => o.Debit);
            decimal creditSum = listTrialBalance.Sum(o => o.Credit);
            AccountVO account;
            if (listTrialBalance.Sum(o => o.Balance) > 0)
            {
                account = beAccount.GetBy(AccountDefaultVO.DefaultAccountsTypes.PeriodLossAccount); // خسارة الفترة
            }
            else
            {
                account = beAccount.GetBy(AccountDefaultVO.DefaultAccountsTypes.PeriodProfitAccount); // ربح الفترة
            }
            if (account == null)
                throw new BEException("Period Profit / Loss", BEException.MessageNumber.NoDefaultAccount);

            // SingleOrDefault throws if the account appears more than once; when absent it yields
            // null and IndexOf returns -1.
            int index = list.IndexOf(list.SingleOrDefault(o => o.Id == account.Id));
            if (index >= 0)
            {
                list[index].Credit += listTrialBalance.Sum(o => o.Credit);
                list[index].Debit += listTrialBalance.Sum(o => o.Debit);
                return;
            }

            // An empty list gets nothing, since there is no last row to insert before. Otherwise
            // the row goes just before the current last row, so with 10 rows it lands at index 9.
            // Its balance is netted to one side: debit 700 and credit 400 give BalanceDebit 300
            // and BalanceCredit 0. account.Parent must be set, as its Id and level are read.
            if (list.Count == 0) return;
            list.Insert(list.Count - 1, new TrialBalanceVO()
            {
                AccountCode = account.Code,
                LocalName = account.LocalName,
                EnglishName = account.EnglishName,
                Id = account.Id,
                NodeType = account.Type,
                ParentId = account.Parent.Id,
                TreeLevel = account.AccountLevel,
                ParentTreeLevel = account.Parent.AccountLevel,
                Debit = debitSum,
                Credit = creditSum,
                BalanceDebit = Math.Max(debitSum - creditSum, 0),
                BalanceCredit = Math.Max(creditSum - debitSum, 0),
                AccountType = account.AccountType
            });
        }

        /// <summary>
        /// The difference between general debit and credit balances is posted to a closing account
        /// before the tree is built, so that entry rolls up into its parents; the rows are then
        /// filtered with the trial-balance zero rule.
        /// </summary>
        public async Task<IList<TrialBalanceVO>> GetGeneralTrialBalance(bool showParent, bool showZeroAccount, CurrencyVO currency, BranchVO branch,
            int accountLevel, DateTime fromDate, DateTime toDate, AccountVO accountMain)
        {

            IList<TrialBalanceVO> list = await new TrialBalanceDAO().GetGeneralTrialBalance(showZeroAccount, currency, branch, fromDate, toDate);

            assignPeriodProfit_Loss(ref list);

            list = addTheRestOfAccounts(list, accountMain);
            list = TrialBalanceFilter(list, showParent, showZeroAccount, accountLevel, accountMain, true);
            return list;
        }

        private async void checkDiff(IList<TrialBalanceVO> list, bool showZeroAccount, CurrencyVO currency, BranchVO branch, DateTime fromDate, DateTime toDate)
        {
            IList<TrialBalanceVO> listBefore = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).ToList();
            IList<TrialBalanceVO> billancCenter = await new TrialBalanceDAO().GetGeneralTrialBalance(showZeroAccount, currency, branch, fromDate, toDate);
            TrialBalanceVO generalRow;
            decimal missingCreditGeneral = 0;
            decimal missingDebitGeneral = 0;
            foreach (TrialBalanceVO trialBalance in listBefore)
            {
                generalRow = billancCenter.SingleOrDefault(o => o.Id == trialBalance.Id);
                if (generalRow == null)
                {
                    missingCreditGeneral += trialBalance.BalanceCreditGeneral;
                    missingDebitGeneral += trialBalance.BalanceDebitGeneral;
                }
            }

            getDifference(listBefore);
        }

        /// <summary>
        /// Shared by the general trial balance and the tax return: isTrialBalance decides whether
        /// general balances also count as movement when zero rows are hidden. One of the two total
        /// branches always runs, because the second condition is the exact negation of the first,
        /// so the result always ends with a grand total row.
        /// </summary>
        private IList<TrialBalanceVO> TrialBalanceFilter(IList<TrialBalanceVO> list, bool showParent, bool showZeroAccount,
            int accountLevel, AccountVO accountMain, bool isTrialBalance = true)
        {
            if (!showParent)
            {
                list = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).ToList();
            }

            if (!showZeroAccount & isTrialBalance)
            {
                // For trial balances a row stays if any period or general balance is positive;
                // otherwise only period balances are checked.
                list = list.Where(o => (o.BalanceDebit > 0 || o.BalanceCredit > 0) || (o.BalanceDebitGeneral > 0 || o.BalanceCreditGeneral > 0)).ToList();
            }
            else if (!showZeroAccount && !isTrialBalance)
            {
                list = list.Where(o => o.BalanceCredit > 0 || o.BalanceDebit > 0).ToList();
            }

            list = list.Where(o => o.TreeLevel <= accountLevel).ToList();
            // With parents shown and a limited depth, level-0 Total rows already contain
            // everything below them, so summing only them avoids counting Deposit rows twice.
            if (showParent && accountLevel < 100)
            {
                TrialBalanceVO total = new TrialBalanceVO()
                {
                    LocalName = "الاجمالي",
                    EnglishName = "Total",
                    Debit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Total && o.TreeLevel == 0).Sum(o => o.Debit),
                    Credit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Total && o.TreeLevel == 0).Sum(o => o.Credit),
                    BalanceDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Total && o.TreeLevel == 0).Sum(o => o.BalanceDebit),
                    BalanceCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Total && o.TreeLevel == 0).Sum(o => o.BalanceCredit),
                    BalanceDebitGeneral = list.Where(o => o.NodeType == AccountVO.NodeTypes.Total && o.TreeLevel == 0).Sum(o => o.BalanceDebitGeneral),
                    BalanceCreditGeneral = list.Where(o => o.NodeType == AccountVO.NodeTypes.Total && o.TreeLevel == 0).Sum(o => o.BalanceCreditGeneral),
                    IsBalanceSheetTotal = true,
                    NodeType = AccountVO.NodeTypes.Total
                };
                list.Insert(list.Count, total);

                if (accountMain != null)
                {
                    // The root account heads the list as a level-0 Total row repeating all six
                    // grand-total amounts, including the general balances.
                    TrialBalanceVO realTotal = new TrialBalanceVO()
                    {
                        Debit = total.Debit,
                        Credit = total.Credit,
                        BalanceDebit = total.BalanceDebit,
                        BalanceCredit = total.BalanceCredit,
                        BalanceDebitGeneral = total.BalanceDebitGeneral,
                        BalanceCreditGeneral = total.BalanceCreditGeneral,
                        LocalName = accountMain.LocalName,
                        EnglishName = accountMain.EnglishName,
                        TreeLevel = 0,
                        ParentId = Guid.Empty,
                        NodeType = AccountVO.NodeTypes.Total
                    };
                    list.Insert(0, realTotal);
                }
            }
            else if (!showParent || accountLevel >= 100)
            {
                // Otherwise the total comes from Deposit rows: Credit sums only positive credits,
                // while every other column sums all Deposit values.
                TrialBalanceVO total = new TrialBalanceVO()
                {
                    LocalName = "الاجمالي",
                    EnglishName = "Total",
                    Debit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.Debit),
                    Credit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit && o.Credit > 0).Sum(o => o.Credit),
                    BalanceDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.BalanceDebit),
                    BalanceCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.BalanceCredit),
                    BalanceDebitGeneral = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.BalanceDebitGeneral),
                    BalanceCreditGeneral = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.BalanceCreditGeneral),
                    IsBalanceSheetTotal = true,
                    NodeType = AccountVO.NodeTypes.Total
                };
                list.Insert(list.Count, total);
            }

            return list;
        }

        /// <summary>
        /// Balances the general columns by summing Deposit general debits and credits and posting
        /// the difference on the opposite side of a default closing account. Example: debits 1000
        /// and credits 800 post 200 as BalanceCreditGeneral on the closing loss account. Credits
        /// larger by 50 post 50 as BalanceDebitGeneral on the closing profit account. Equal sums
        /// take the profit branch with an amount of 0, and a missing default account throws
        /// BEException.
        /// </summary>
        private void assignPeriodProfit_Loss(ref IList<TrialBalanceVO> list)
        {
            decimal debit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.BalanceDebitGeneral);
            decimal credit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.BalanceCreditGeneral);
            decimal total = 0;

            AccountVO account;
            TrialBalanceVO accountPeriodProfit_Loss = new TrialBalanceVO();
            if (debit > credit)
            {
                total = debit - credit;
                account = beAccount.GetBy(AccountDefaultVO.DefaultAccountsTypes.ClosingLossAccount);
                if (account == null)
                {
                    throw new BEException("Period Loss", BEException.MessageNumber.NoDefaultAccount);
                }
                else
                {
                    accountPeriodProfit_Loss.BalanceDebitGeneral = 0;
                    accountPeriodProfit_Loss.BalanceCreditGeneral = total;
                }
                insertAccountPeriodProfit_Loss(ref list, account, accountPeriodProfit_Loss);
            }
            else
            {
                total = credit - debit;
                account = beAccount.GetBy(AccountDefaultVO.DefaultAccountsTypes.ClosingProfitAccount);
                if (account == null)
                {
                    throw new BEException("Period Profit", BEException.MessageNumber.NoDefaultAccount);
                }
                else
                {
                    accountPeriodProfit_Loss.BalanceDebitGeneral = total;
                    accountPeriodProfit_Loss.BalanceCreditGeneral = 0;
                }
                insertAccountPeriodProfit_Loss(ref list, account, accountPeriodProfit_Loss);
            }
        }

        /// <summary>
        /// If the account already has a row, that row's identity fields are refreshed, it is forced
        /// to Deposit and the amounts are added to its general balances. Otherwise the prepared VO
        /// becomes a new Deposit row at the end. Being Deposit is what lets GetSumAllSub include it
        /// in its parents' roll-ups. When the account had no row before, Deposit general debits and
        /// credits then sum to equal totals. account.Parent must be non-null on both paths.
        /// </summary>
        private void insertAccountPeriodProfit_Loss(ref IList<TrialBalanceVO> list, AccountVO account, TrialBalanceVO accountPeriodProfit_Loss)
        {
            if (list.Any(o => o.Id == account.Id))
            {
                int index = list.IndexOf(list.Single(o => o.Id == account.Id));
                list[index].AccountCode = account.Code;
                list[index].LocalName = account.LocalName;
                list[index].EnglishName = account.EnglishName;
                list[index].TreeLevel = account.AccountLevel;
                list[index].Id = account.Id;
                list[index].ParentId = account.Parent.Id;
                list[index].NodeType = AccountVO.NodeTypes.Deposit;
                list[index].BalanceCreditGeneral += accountPeriodProfit_Loss.BalanceCreditGeneral;
                list[index].BalanceDebitGeneral += accountPeriodProfit_Loss.BalanceDebitGeneral;
                return;
            }
            accountPeriodProfit_Loss.AccountCode = account.Code;
            accountPeriodProfit_Loss.LocalName = account.LocalName;
            accountPeriodProfit_Loss.EnglishName = account.EnglishName;
            accountPeriodProfit_Loss.TreeLevel = account.AccountLevel;
            accountPeriodProfit_Loss.Id = account.Id;
            accountPeriodProfit_Loss.ParentId = account.Parent.Id;
            accountPeriodProfit_Loss.NodeType = AccountVO.NodeTypes.Deposit;
            list.Insert(list.Count, accountPeriodProfit_Loss);
        }

        private void getDifference(IList<TrialBalanceVO> list)
        {
            decimal debitGeneral = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.BalanceDebitGeneral);
            decimal creditGeneral = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.BalanceCreditGeneral);
        }

        /// <summary>
        /// A negative Balance picks the summarizing account, and zero or positive picks the period
        /// profit account; a missing one throws BEException. Only the names and AccountType are
        /// copied onto the total, and its amounts stay unchanged.
        /// </summary>
        private TrialBalanceVO getBalanceSheetFinalAccount(TrialBalanceVO total)
        {
            AccountVO account;

            if (total.Balance < 0)
            {
                account = beAccount.GetBy(AccountDefaultVO.DefaultAccountsTypes.SummarizingAccount); // حساب الاقفال
            }
            else
            {
                account = beAccount.GetBy(AccountDefaultVO.DefaultAccountsTypes.PeriodProfitAccount); // ربح الفترة
            }
            if (account == null)
                throw new BEException("Period Profit / Loss", BEException.MessageNumber.NoDefaultAccount);

            if (account != null)
            {
                total.LocalName = account.LocalName;
                total.EnglishName = account.EnglishName;
                total.AccountType = account.AccountType;
            }
            return total;
        }

        #endregion

        #region Monthly Comparison Trial Balance

        /// <summary>
        /// DAO rows carry twelve monthly debit/credit pairs plus month totals. After the tree
        /// roll-up fills the Total nodes, the filter trims rows and appends a total taken before
        /// filtering.
        /// </summary>
        public IList<TrialBalanceVO> GetMonthlyComparisonTrialBalance(TrialBalanceVO.Types type, int numbers, DateTime fromDate, DateTime toDate, CurrencyVO currency, BranchVO branch, bool showParent, bool showZeroAccount, int accountLevel, AccountVO accountMain)
        {
            IList<TrialBalanceVO> list = new TrialBalanceDAO().GetMonthlyComparisonTrialBalance(type, numbers, fromDate, toDate, currency, branch);

            list = addTheRestOfAccounts(list, accountMain);
            list = FilterMonthlyComparisonTrialBalance(list, showParent, showZeroAccount, accountLevel, accountMain);
            return list;
        }
        #endregion
        #region Monthly Trial Balance

        /// <summary>
        /// Uses the same pipeline with before- and during-period figures; unlike the yearly and
        /// comparison reports, its total is computed after the filters.
        /// </summary>
        public IList<TrialBalanceVO> GetMonthlyTrialBalance(TrialBalanceVO.Types type, int numbers, DateTime fromDate, DateTime toDate, CurrencyVO currency, BranchVO branch, bool showParent, bool showZeroAccount, int accountLevel, AccountVO accountMain)
        {
            IList<TrialBalanceVO> list = new TrialBalanceDAO().GetMonthlyTrialBalance(type, numbers, fromDate, toDate, currency, branch);

            list = addTheRestOfAccounts(list, accountMain);
            list = FilterMonthlyTrialBalance(list, showParent, showZeroAccount, accountLevel, accountMain);
            return list;
        }

        private IList<TrialBalanceVO> FilterMonthlyTrialBalance(IList<TrialBalanceVO> list, bool showParent, bool showZeroAccount, int accountLevel, AccountVO accountMain)
        {
            if (!showParent)
            {
                list = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).ToList();
            }

            // A leaf-only view keeps rows whose monthly balance sides differ; with parents shown a
            // row stays if either side is nonzero.
            if (!showZeroAccount && !showParent)
            {
                list = list.Where(o => o.MonthlyBalanceCredit != o.MonthlyBalanceDebit).ToList();
            }
            else if (!showZeroAccount & showParent)
            {
                list = list.Where(o => o.MonthlyBalanceCredit != 0 || o.MonthlyBalanceDebit != 0).ToList();
            }

            list = list.Where(o => o.TreeLevel <= accountLevel).ToList();

            TrialBalanceVO total;
            // With parents shown the total sums Deposit rows only, because Total rows repeat their
            // leaves' figures; without parents the list already holds only Deposit rows, so plain
            // sums give the same kind of figure.
            if (showParent)
            {
                total = new TrialBalanceVO()
                {
                    LocalName = "الاجمالي",
                    EnglishName = "Total",
                    BeforeSelectedPeriodCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.BeforeSelectedPeriodCredit),
                    BeforeSelectedPeriodDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.BeforeSelectedPeriodDebit),
                    DuringSelectedPeriodCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.DuringSelectedPeriodCredit),
                    DuringSelectedPeriodDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.DuringSelectedPeriodDebit)
                };
                if (accountMain != null)
                {
                    TrialBalanceVO realTotal = new TrialBalanceVO()
                    {
                        BeforeSelectedPeriodCredit = total.BeforeSelectedPeriodCredit,
                        BeforeSelectedPeriodDebit = total.BeforeSelectedPeriodDebit,
                        DuringSelectedPeriodCredit = total.DuringSelectedPeriodCredit,
                        DuringSelectedPeriodDebit = total.DuringSelectedPeriodDebit,
                        LocalName = accountMain.LocalName,
                        EnglishName = accountMain.EnglishName,
                        TreeLevel = 0,
                        ParentId = Guid.Empty,
                        NodeType = AccountVO.NodeTypes.Total
                    };
                    // The root account row goes to the top before the total is appended, so the
                    // total still ends up last.
                    list.Insert(0, realTotal);
                }
            }
            else
            {
                total = new TrialBalanceVO()
                {
                    LocalName = "الاجمالي",
                    EnglishName = "Total",
                    BeforeSelectedPeriodCredit = list.Sum(o => o.BeforeSelectedPeriodCredit),
                    BeforeSelectedPeriodDebit = list.Sum(o => o.BeforeSelectedPeriodDebit),
                    DuringSelectedPeriodCredit = list.Sum(o => o.DuringSelectedPeriodCredit),
                    DuringSelectedPeriodDebit = list.Sum(o => o.DuringSelectedPeriodDebit)
                };
            }


            list.Insert(list.Count, total);

            return list;
        }

        private IList<TrialBalanceVO> FilterMonthlyComparisonTrialBalance(IList<TrialBalanceVO> list, bool showParent, bool showZeroAccount, int accountLevel, AccountVO accountMain)
        {
            // Taken before filtering, so hidden rows and levels still count in it.
            TrialBalanceVO total = getMonthlyComparisonTrialBalance(list);
            if (!showParent)
            {
                list = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).ToList();
            }

            if (!showZeroAccount && !showParent)
            {
                // A leaf-only view drops rows whose month totals sum to zero or less; with parents
                // shown a row stays if either total is nonzero.
                list = list.Where(o => o.MonthCreditTotal + o.MonthDebitTotal > 0).ToList();
            }
            else if (!showZeroAccount & showParent)
            {
                list = list.Where(o => o.MonthCreditTotal != 0 || o.MonthDebitTotal != 0).ToList();
            }

            list = list.Where(o => o.TreeLevel <= accountLevel).ToList();
            list.Insert(list.Count, total);

            if (accountMain != null)
            {
                // The root account row repeats every monthly pair and both month totals of the
                // grand total.
                TrialBalanceVO accountMainTotal = new TrialBalanceVO()
                {
                    LocalName = accountMain.LocalName,
                    EnglishName = accountMain.EnglishName,
                    TreeLevel = 0,
                    ParentId = Guid.Empty,
                    NodeType = AccountVO.NodeTypes.Total,
                    JanuaryCredit = total.JanuaryCredit,
                    JanuaryDebit = total.JanuaryDebit,
                    FebruaryCredit = total.FebruaryCredit,
                    FebruaryDebit = total.FebruaryDebit,
                    MarchCredit = total.MarchCredit,
                    MarchDebit = total.MarchDebit,
                    AprilCredit = total.AprilCredit,
                    AprilDebit = total.AprilDebit,
                    MayCredit = total.MayCredit,
                    MayDebit = total.MayDebit,
                    JuneCredit = total.JuneCredit,
                    JuneDebit = total.JuneDebit,
                    JulyCredit = total.JulyCredit,
                    JulyDebit = total.JulyDebit,
                    AugustCredit = total.AugustCredit,
                    AugustDebit = total.AugustDebit,
                    SeptemberCredit = total.SeptemberCredit,
                    SeptemberDebit = total.SeptemberDebit,
                    OctoberCredit = total.OctoberCredit,
                    OctoberDebit = total.OctoberDebit,
                    NovemberCredit = total.NovemberCredit,
                    NovemberDebit = total.NovemberDebit,
                    DecemberCredit = total.DecemberCredit,
                    DecemberDebit = total.DecemberDebit,
                    MonthCreditTotal = total.MonthCreditTotal,
                    MonthDebitTotal = total.MonthDebitTotal
                };

                list.Insert(0, accountMainTotal);
            }

            return list;
        }

        /// <summary>
        /// Sums each monthly column and the two month totals over Deposit rows only, because Total
        /// rows repeat their leaves' figures and would double them.
        /// </summary>
        private TrialBalanceVO getMonthlyComparisonTrialBalance(IList<TrialBalanceVO> list)
        {
            return new TrialBalanceVO()
            {
                LocalName = "الاجمالي",
                EnglishName = "Total",
                JanuaryCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.JanuaryCredit),
                JanuaryDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.JanuaryDebit),
                FebruaryCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.FebruaryCredit),
                FebruaryDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.FebruaryDebit),
                MarchCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.MarchCredit),
                MarchDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.MarchDebit),
                AprilCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.AprilCredit),
                AprilDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.AprilDebit),
                MayCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.MayCredit),
                MayDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.MayDebit),
                JuneCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.JuneCredit),
                JuneDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.JuneDebit),
                JulyCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.JulyCredit),
                JulyDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.JulyDebit),
                AugustCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.AugustCredit),
                AugustDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.AugustDebit),
                SeptemberCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.SeptemberCredit),
                SeptemberDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.SeptemberDebit),
                OctoberCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.OctoberCredit),
                OctoberDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.OctoberDebit),
                NovemberCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.NovemberCredit),
                NovemberDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.NovemberDebit),
                DecemberCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.DecemberCredit),
                DecemberDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.DecemberDebit),
                MonthCreditTotal = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.MonthCreditTotal),
                MonthDebitTotal = list.Where(o => o.NodeType == AccountVO.NodeTypes.Deposit).Sum(o => o.MonthDebitTotal),
            };
        }
        #endregion

        #region default methods

        /// <summary>
        /// Passes the ids in the list to AccountDAO.GetAllExceptacc in batches of up to 2000. Each
        /// account returned becomes a row with code, names, level, node type, account type, budget
        /// and cash flow, and no amounts are set here. PopulateTreeView then orders and rolls up
        /// the rows, starting from accountMain's children or, when accountMain is null, from rows
        /// whose ParentId is Guid.Empty.
        /// </summary>
        private IList<TrialBalanceVO> addTheRestOfAccounts(IList<TrialBalanceVO> list, AccountVO accountMain)
        {
            AccountDAO dao = new AccountDAO();
            List<Guid> guids = list.Select(o => o.Id).ToList();
            int min = 0;
            int take = guids.Count;
            if (guids.Count > 2000)
            {
                take = 2000;
            }
            // Batch trace: 500 ids give one call over all 500, after which take becomes 0; 3000
            // ids give calls over 0 to 1999 and 2000 to 2999. An empty list starts with take 0, so
            // no call is made.
            while (guids.Count >= take && take != 0)
            {
                List<Guid> ids = guids.GetRange(min, take).ToList();
                IList<AccountVO> accounts = dao.GetAllExceptacc(ids);
                min = take;
                take += 2000;
                if (take > guids.Count)
                {
                    min = take - 2000;
                    take = guids.Count - min;

                }
                else
                {
                    take = 0;
                }

                foreach (AccountVO item in accounts)
                {
                    TrialBalanceVO tr = new TrialBalanceVO();
                    tr.AccountCode = item.Code;
                    tr.LocalName = item.LocalName;
                    tr.EnglishName = item.EnglishName;
                    tr.TreeLevel = item.AccountLevel;
                    tr.NodeType = item.Type;
                    tr.Id = item.Id;
                    tr.AccountType = item.AccountType;
                    tr.Budget = item.Budget;
                    tr.CashFlow = item.CashFlow;
                    // Accounts without a Parent leave ParentId and ParentTreeLevel at their
                    // default values.
                    if (item.Parent != null)
                    {
                        tr.ParentId = item.Parent.Id;
                        tr.ParentTreeLevel = item.Parent.AccountLevel;
                    }
                    list.Add(tr);
                }
            }
            return PopulateTreeView(list, accountMain != null ? accountMain.Id : Guid.Empty);
        }

        /// <summary>
        /// Depth-first flattening: the children of parentId are visited in AccountCode order, and
        /// each is appended to TreeList after its figures are set. Each Total child is expanded
        /// right after itself, so every group follows its header. Total nodes receive the roll-up
        /// of all Deposit rows beneath them. Names are indented with spaces by TreeLevel, two extra
        /// for leaves, so a level-2 leaf gets four spaces.
        /// </summary>
        private IList<TrialBalanceVO> PopulateTreeView(IList<TrialBalanceVO> list, Guid parentId)
        {
            // The second OrderBy decides the order; as LINQ sorting is stable, rows with equal
            // AccountCode keep the NodeType order from the first sort.
            listFiltered = list.Where(x => x.ParentId.Equals(parentId)).OrderBy(o => o.NodeType).ToList().OrderBy(o => o.AccountCode).ToList();
            foreach (TrialBalanceVO item in listFiltered)
            {
                // Rows already in TreeList are skipped, so a node is never added or indented
                // twice.
                if (!TreeList.Any(o => o.Id == item.Id))
                {
                    if (item.NodeType == AccountVO.NodeTypes.Total)
                    {
                        // Every accumulator is zeroed here because GetSumAllSub only adds to them.
                        childrenDebitSum = 0;
                        childrenCreditSum = 0;
                        SumBalanceDebit = 0;
                        SumBalanceCredit = 0;
                        SumBalanceDebitGeneral = 0;
                        SumBalanceCreditGeneral = 0;
                        beforeSelectedPeriodCredit = 0;
                        beforeSelectedPeriodDebit = 0;
                        duringSelectedPeriodCredit = 0;
                        duringSelectedPeriodDebit = 0;
                        JanuaryDebitSum = 0;
                        JanuaryCreditSum = 0;
                        FebruaryDebitSum = 0;
                        FebruaryCreditSum = 0;
                        MarchDebitSum = 0;
                        MarchCreditSum = 0;
                        AprilDebitSum = 0;
                        AprilCreditSum = 0;
                        MayDebitSum = 0;
                        MayCreditSum = 0;
                        JuneDebitSum = 0;
                        JuneCreditSum = 0;
                        JulyDebitSum = 0;
                        JulyCreditSum = 0;
                        AugustDebitSum = 0;
                        AugustCreditSum = 0;
                        SeptemberDebitSum = 0;
                        SeptemberCreditSum = 0;
                        OctoberDebitSum = 0;
                        OctoberCreditSum = 0;
                        NovemberDebitSum = 0;
                        NovemberCreditSum = 0;
                        DecemberDebitSum = 0;
                        DecemberCreditSum = 0;
                        MonthDebitTotalSum = 0;
                        MonthCreditTotalSum = 0;
                        Year1Credit = 0;
                        Year1Debit = 0;
                        Year2Credit = 0;
                        Year2Debit = 0;
                        Year3Credit = 0;
                        Year3Debit = 0;
                        GetSumAllSub(item, list);
                        item.Debit = childrenDebitSum;
                        item.Credit = childrenCreditSum;
                        // The net balance goes to one side: BalanceDebit 300 and BalanceCredit 100
                        // beneath give BalanceDebit 200, while 100 and 300 give BalanceCredit 200.
                        if (SumBalanceDebit > SumBalanceCredit)
                        {
                            item.BalanceDebit = SumBalanceDebit - SumBalanceCredit;
                        }
                        else
                        {
                            item.BalanceCredit = Math.Abs(SumBalanceDebit - SumBalanceCredit);
                        }

                        if (SumBalanceDebitGeneral > SumBalanceCreditGeneral)
                        {
                            item.BalanceDebitGeneral = SumBalanceDebitGeneral - SumBalanceCreditGeneral;
                            item.BalanceCreditGeneral = 0;
                        }
                        else
                        {
                            item.BalanceCreditGeneral = Math.Abs(SumBalanceDebitGeneral - SumBalanceCreditGeneral);
                            item.BalanceDebitGeneral = 0;
                        }
                        item.BeforeSelectedPeriodCredit = beforeSelectedPeriodCredit;
                        item.BeforeSelectedPeriodDebit = beforeSelectedPeriodDebit;
                        item.DuringSelectedPeriodCredit = duringSelectedPeriodCredit;
                        item.DuringSelectedPeriodDebit = duringSelectedPeriodDebit;
                        item.JanuaryDebit = JanuaryDebitSum;
                        item.JanuaryCredit = JanuaryCreditSum;
                        item.FebruaryDebit = FebruaryDebitSum;
                        item.FebruaryCredit = FebruaryCreditSum;
                        item.MarchDebit = MarchDebitSum;
                        item.MarchCredit = MarchCreditSum;
                        item.AprilDebit = AprilDebitSum;
                        item.AprilCredit = AprilCreditSum;
                        item.MayDebit = MayDebitSum;
                        item.MayCredit = MayCreditSum;
                        item.JuneDebit = JuneDebitSum;
                        item.JuneCredit = JuneCreditSum;
                        item.JulyDebit = JulyDebitSum;
                        item.JulyCredit = JulyCreditSum;
                        item.AugustDebit = AugustDebitSum;
                        item.AugustCredit = AugustCreditSum;
                        item.SeptemberDebit = SeptemberDebitSum;
                        item.SeptemberCredit = SeptemberCreditSum;
                        item.OctoberDebit = OctoberDebitSum;
                        item.OctoberCredit = OctoberCreditSum;
                        item.NovemberDebit = NovemberDebitSum;
                        item.NovemberCredit = NovemberCreditSum;
                        item.DecemberDebit = DecemberDebitSum;
                        item.DecemberCredit = DecemberCreditSum;
                        item.MonthDebitTotal = MonthDebitTotalSum;
                        item.MonthCreditTotal = MonthCreditTotalSum;

                        item.Year1Debit = Year1Debit;
                        item.Year1Credit = Year1Credit;
                        item.Year2Debit = Year2Debit;
                        item.Year2Credit = Year2Credit;
                        item.Year3Debit = Year3Debit;
                        item.Year3Credit = Year3Credit;


                        // Indentation is written into the stored names themselves, so every later
                        // copy of the row's names carries it.
                        item.LocalName = "".PadRight(item.TreeLevel) + item.LocalName;
                        item.EnglishName = "".PadRight(item.TreeLevel) + item.EnglishName;
                        
                    }
                    else
                    {
                        item.LocalName = "".PadRight(item.TreeLevel + 2) + item.LocalName;
                        item.EnglishName = "".PadRight(item.TreeLevel + 2) + item.EnglishName;
                        
                    }

                    TreeList.Add(item);

                    if (item.NodeType == AccountVO.NodeTypes.Total)
                    {
                        // The recursive call returns TreeList itself, so this assignment keeps the
                        // same list, and the enclosing loop continues over the listFiltered it
                        // started with.
                        TreeList = PopulateTreeView(list, item.Id);
                    }
                }
            }
            return TreeList;
        }

        /// <summary>
        /// Adds every Deposit descendant of item into the shared accumulators, recursing through
        /// nested Total nodes instead of reading their stored figures. Results therefore do not
        /// depend on whether a nested Total was already rolled up. Example: Deposit A with debit 50
        /// and Total B over Deposit C with debit 30 give childrenDebitSum 80.
        /// </summary>
        private void GetSumAllSub(TrialBalanceVO item, IList<TrialBalanceVO> list)
        {

            listSums = list.Where(o => o.ParentId == item.Id).OrderBy(o => o.NodeType).ToList();
            foreach (TrialBalanceVO dr in listSums)
            {
                if (dr.NodeType == AccountVO.NodeTypes.Deposit)
                {
                    childrenDebitSum += dr.Debit;
                    childrenCreditSum += dr.Credit;

                    SumBalanceDebit += dr.BalanceDebit;
                    SumBalanceCredit += dr.BalanceCredit;

                    SumBalanceDebitGeneral += dr.BalanceDebitGeneral;
                    SumBalanceCreditGeneral += dr.BalanceCreditGeneral;

                    beforeSelectedPeriodDebit += dr.BeforeSelectedPeriodDebit;
                    beforeSelectedPeriodCredit += dr.BeforeSelectedPeriodCredit;
                    duringSelectedPeriodDebit += dr.DuringSelectedPeriodDebit;
                    duringSelectedPeriodCredit += dr.DuringSelectedPeriodCredit;

                    JanuaryDebitSum += dr.JanuaryDebit;
                    JanuaryCreditSum += dr.JanuaryCredit;
                    FebruaryDebitSum += dr.FebruaryDebit;
                    FebruaryCreditSum += dr.FebruaryCredit;
                    MarchDebitSum += dr.MarchDebit;
                    MarchCreditSum += dr.MarchCredit;
                    AprilDebitSum += dr.AprilDebit;
                    AprilCreditSum += dr.AprilCredit;
                    MayDebitSum += dr.MayDebit;
                    MayCreditSum += dr.MayCredit;
                    JuneDebitSum += dr.JuneDebit;
                    JuneCreditSum += dr.JuneCredit;
                    JulyDebitSum += dr.JulyDebit;
                    JulyCreditSum += dr.JulyCredit;
                    AugustDebitSum += dr.AugustDebit;
                    AugustCreditSum += dr.AugustCredit;
                    SeptemberDebitSum += dr.SeptemberDebit;
                    SeptemberCreditSum += dr.SeptemberCredit;
                    OctoberDebitSum += dr.OctoberDebit;
                    OctoberCreditSum += dr.OctoberCredit;
                    NovemberDebitSum += dr.NovemberDebit;
                    NovemberCreditSum += dr.NovemberCredit;
                    DecemberDebitSum += dr.DecemberDebit;
                    DecemberCreditSum += dr.DecemberCredit;
                    MonthDebitTotalSum += dr.MonthDebitTotal;
                    MonthCreditTotalSum += dr.MonthCreditTotal;
                    Year1Debit += dr.Year1Debit;
                    Year1Credit += dr.Year1Credit;
                    Year2Debit += dr.Year2Debit;
                    Year2Credit += dr.Year2Credit;
                    Year3Debit += dr.Year3Debit;
                    Year3Credit += dr.Year3Credit;
                }
                else if (dr.NodeType == AccountVO.NodeTypes.Total)
                {
                    GetSumAllSub(dr, list);
                }
            }
        }

        #endregion

        /// <summary>
        /// The account of every tax returned by TaxDAO.getTaxs narrows the DAO query, and the rows
        /// skip the tree step. The filter keeps Deposit rows up to level 10 with a positive period
        /// balance on either side, then appends their sums as a total row.
        /// </summary>
        public IList<TrialBalanceVO> GetTaxReturnTotalBy(CurrencyVO currency, BranchVO branch, DateTime fromDate, DateTime toDate)
        {
            TrialBalanceDAO dao = new TrialBalanceDAO();
            List<Guid> accounts = new TaxDAO().getTaxs("").Select(o => o.AccountTax.Id).ToList();

            IList<TrialBalanceVO> list = dao.GetTaxReturnTotalBy(currency, branch, fromDate, toDate, accounts);
            list = TrialBalanceFilter(list, false, false, 10, null, false);

            return list;
        }
    }
}
