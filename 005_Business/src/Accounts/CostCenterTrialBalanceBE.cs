/*
 * Builds cost center trial balance reports in four layouts: general, monthly comparison, monthly
 * and yearly. Each public method loads rows from the DAO and appends the cost centers missing from
 * them. PopulateTreeView then arranges the rows depth-first under the chosen root, while
 * GetSumAllSub rolls leaf amounts up into each parent through the shared accumulator fields. A
 * layout-specific filter drops parents, zero rows and levels deeper than requested, then appends a
 * total row, sometimes preceded by a row for the selected cost center. TreeList lives on the
 * instance and only grows, and a row is placed only if its code is not already there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.VO.Commons;

namespace Business.Accounts
{
    /// <summary>
    /// Cost center trial balance business layer to retrieve trial balances in different criteria
    /// </summary>
    public class CostCenterTrialBalanceBE
    {
        #region Private Memebers

        /// <summary>
        /// The cost center trial balance data access object being used by this Business layer
        /// </summary>
        private CostCenterTrialBalanceDAO _dao = new CostCenterTrialBalanceDAO();

        #region Gent

        /// <summary>
        /// Running totals of leaf descendants. GetSumAllSub only adds into these fields, and
        /// PopulateTreeView zeroes them before each parent and copies them onto that parent, so
        /// they hold meaningful values only between those two steps.
        /// </summary>
        private decimal childrenDebitSum;
        private decimal childrenCreditSum;

        /// <summary>
        /// Summed balance sides of the leaves; PopulateTreeView nets them into a single balance
        /// value on the parent instead of copying both sides.
        /// </summary>
        private decimal SumBalanceDebit;
        private decimal SumBalanceCredit;

        /// <summary>
        /// Leaf totals of the amounts before the selected period, rolled up the same way as the
        /// debit and credit totals.
        /// </summary>
        private decimal beforeSelectedPeriodDebit;
        private decimal beforeSelectedPeriodCredit;

        /// <summary>
        /// Leaf totals of the amounts inside the selected period.
        /// </summary>
        private decimal duringSelectedPeriodDebit;
        private decimal duringSelectedPeriodCredit;

        /// <summary>
        /// Per-month leaf totals, one debit and credit pair for each month from January down to
        /// December, each copied to the matching month property of the parent row.
        /// </summary>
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

        /// <summary>
        /// Leaf totals of the two month total columns.
        /// </summary>
        private decimal MonthCreditTotalSum;
        private decimal MonthDebitTotalSum;

        /// <summary>
        /// Leaf totals of the three year columns used by the yearly report.
        /// </summary>
        private decimal Year1Debit;
        private decimal Year1Credit;
        private decimal Year2Debit;
        private decimal Year2Credit;
        private decimal Year3Debit;
        private decimal Year3Credit;
        #endregion

        /// <summary>
        /// Output of PopulateTreeView in depth-first order. It is kept across calls on this
        /// instance and is also the lookup used to skip a row whose code already appears in it.
        /// </summary>
        private IList<TrialBalanceVO> TreeList = new List<TrialBalanceVO>();

        #endregion

        #region General Functions
        /// <summary>
        /// Loads the general rows, completes them with the missing cost centers, rolls them into a
        /// tree and filters them. treeLevel is the deepest TreeLevel kept; a value of 100 or more
        /// also switches how TrialBalanceFilter sums the total row.
        /// </summary>
        public IList<TrialBalanceVO> GetGeneralTrialBalance(bool showParent, bool showZeroAccount, CurrencyVO currency, BranchVO branch, int treeLevel, DateTime fromDate, DateTime toDate, CostCenterVO costCenterMain)
        {
            // showZeroAccount reaches both the DAO and the later filter, and the last DAO argument
            // is null in this call; the Ids of the returned rows decide which cost centers
            // addTheRestOfAccounts adds.
            IList<TrialBalanceVO> retVal = _dao.GetCostCenterGeneralTrialBalance(showZeroAccount, currency, branch, fromDate, toDate,null);

            // Bring The Rest Of Account
            retVal = addTheRestOfAccounts(retVal, costCenterMain);

            //General Filter
            retVal = TrialBalanceFilter(retVal, showParent, showZeroAccount, treeLevel, costCenterMain);

            return retVal;
        }
        /// <summary>
        /// Appends the cost centers not already in the list, changing the caller's list in place,
        /// and then returns the tree ordering built by PopulateTreeView rather than that list.
        /// </summary>
        private IList<TrialBalanceVO> addTheRestOfAccounts(IList<TrialBalanceVO> list, CostCenterVO costCenterMain)
        {
            AccountDAO accountDao = new AccountDAO();

            List<CostCenterVO> accounts = new List<CostCenterVO>();
            // The Ids already present are handed to GetAllExceptacc so that no cost center is
            // added a second time.
            List<Guid> accIdsList = list.Select(o => o.Id).ToList<Guid>();

            foreach (CostCenterVO costCenter in _dao.GetAllExceptacc(accIdsList))
            {
                // Each added row gets names, level, type and parent links but no amounts; its
                // numbers stay at their defaults unless it is a parent that later receives sums
                // from GetSumAllSub.
                TrialBalanceVO trialBalance = new TrialBalanceVO();
                trialBalance.Code = costCenter.Code;
                trialBalance.LocalName = costCenter.LocalName;
                trialBalance.EnglishName = costCenter.EnglishName;
                trialBalance.TreeLevel = costCenter.TreeLevel;
                // The cost center Type is cast straight to the account node type enum, so both
                // must use the same numeric values for Parent and leaf.
                trialBalance.NodeType = (AccountVO.NodeTypes)costCenter.Type;
                trialBalance.Id = costCenter.Id;
                // Only cost centers with a parent get ParentId and ParentTreeLevel; a root keeps
                // the default ParentId and is reached by PopulateTreeView only if that default
                // equals the root id it is given.
                if (costCenter.Parent != null)
                {
                    trialBalance.ParentId = costCenter.Parent.Id;
                    trialBalance.ParentTreeLevel = costCenter.Parent.TreeLevel;
                }
                list.Add(trialBalance);
            }
            // With no main cost center the walk starts from Guid.Empty; otherwise only descendants
            // of the selected cost center are returned, and the selected one itself is not a row,
            // which is why the filters add a separate row for it.
            return PopulateTreeView(list,costCenterMain != null? costCenterMain.Id : Guid.Empty);
        }
        /// <summary>
        /// Depth-first walk: each child of parentId is appended to TreeList and immediately
        /// followed by its own subtree, so every node comes right before its descendants. Rows not
        /// reachable from the starting id are left out of the result.
        /// </summary>
        private IList<TrialBalanceVO> PopulateTreeView(IList<TrialBalanceVO> list, Guid parentId)
        {


            // The final OrderBy on Code sets the order; since LINQ ordering is stable, the earlier
            // NodeType sort only breaks ties between equal codes. Example: a leaf coded 12 and a
            // parent coded 11 come out as 11, then 12.
            foreach (var item in list.Where(x => x.ParentId.Equals(parentId)).OrderBy(o => o.NodeType).ToList().OrderBy(o => o.Code).ToList())
            {
                // A code already in TreeList is skipped, so each code appears once; this includes
                // codes placed by an earlier call on this instance, because TreeList is only ever
                // added to.
                if (!TreeList.Any(o => o.Code == item.Code))
                {
                 
                    // Parent rows take their amounts from their leaf descendants, so any amounts
                    // the DAO put on a parent are overwritten here.
                    if (item.NodeType == Data.VO.Accounts.AccountVO.NodeTypes.Parent)
                    {

                        // The accumulators must be zeroed because GetSumAllSub only adds to them.
                        // A nested parent reached later zeroes them again, which does not disturb
                        // this parent because its values are copied before the recursion below.
                        childrenDebitSum = 0;
                        childrenCreditSum = 0;

                        SumBalanceDebit = 0;
                        SumBalanceCredit = 0;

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

                        // Example: parent P with leaf A (Debit 100) and a child parent Q holding
                        // leaf B (Debit 50) gives P a Debit of 150, and Q gets 50 when the walk
                        // reaches it.
                        GetSumAllSub(item, list);
                        item.Debit = childrenDebitSum;
                        item.Credit = childrenCreditSum;

                        // Only the net of the summed balance sides is stored. Example: balance
                        // debits of 500 against balance credits of 200 give BalanceDebit 300.
                        if (SumBalanceDebit > SumBalanceCredit)
                        {
                            item.BalanceDebit = SumBalanceDebit - SumBalanceCredit;
                        }
                        else
                        {
                            item.BalanceCredit = SumBalanceDebit - SumBalanceCredit;
                        }

                        // The remaining columns are copied from the accumulators unchanged, with
                        // no netting between debit and credit.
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

                        // Names are indented with one space per level: a parent at level 2 gets
                        // two leading spaces, and a leaf at the same level gets four. These spaces
                        // stay in the names returned to callers.
                        item.LocalName = "".PadRight(item.TreeLevel) + item.LocalName;
                        item.EnglishName = "".PadRight(item.TreeLevel) + item.EnglishName;
                    }
                    else
                    {
                        item.LocalName = "".PadRight(item.TreeLevel + 2) + item.LocalName;
                        item.EnglishName = "".PadRight(item.TreeLevel + 2) + item.EnglishName;
                    }

                    // Adding the node before recursing places it ahead of its children. The
                    // recursive call returns this same TreeList, so the reassignment keeps the
                    // same list.
                    TreeList.Add(item);

                    TreeList = PopulateTreeView(list, item.Id);
                }
            }
            return TreeList;
        }
        /// <summary>
        /// Adds every leaf below item, at any depth, into the accumulator fields. Children that are
        /// not leaves add nothing themselves and are searched recursively instead.
        /// </summary>
        private void GetSumAllSub(TrialBalanceVO item, IList<TrialBalanceVO> list)
        {
            // Each call scans the whole list for children, so the work grows with the list size
            // times the number of parents visited.
            foreach (var child in list.Where(o => o.ParentId == item.Id).OrderBy(o => o.NodeType).ToList())
            {
                // Only leaves carry amounts into the totals, and a child of any other node type is
                // treated as a subtree.
                if (child.NodeType == Data.VO.Accounts.AccountVO.NodeTypes.leaf)
                {
                    childrenDebitSum = childrenDebitSum + child.Debit;
                    childrenCreditSum = childrenCreditSum + child.Credit;

                    SumBalanceDebit = SumBalanceDebit + child.BalanceDebit;
                    SumBalanceCredit = SumBalanceCredit + child.BalanceCredit;

                    beforeSelectedPeriodDebit = beforeSelectedPeriodDebit + child.BeforeSelectedPeriodDebit;
                    beforeSelectedPeriodCredit = beforeSelectedPeriodCredit + child.BeforeSelectedPeriodCredit;

                    duringSelectedPeriodDebit = duringSelectedPeriodDebit + child.DuringSelectedPeriodDebit;
                    duringSelectedPeriodCredit = duringSelectedPeriodCredit + child.DuringSelectedPeriodCredit;

                    JanuaryDebitSum = JanuaryDebitSum + child.JanuaryDebit;
                    JanuaryCreditSum = JanuaryCreditSum + child.JanuaryCredit;

                    FebruaryDebitSum = FebruaryDebitSum + child.FebruaryDebit;
                    FebruaryCreditSum = FebruaryCreditSum + child.FebruaryCredit;

                    MarchDebitSum = MarchDebitSum + child.MarchDebit;
                    MarchCreditSum = MarchCreditSum + child.MarchCredit;

                    AprilDebitSum = AprilDebitSum + child.AprilDebit;
                    AprilCreditSum = AprilCreditSum + child.AprilCredit;

                    MayDebitSum = MayDebitSum + child.MayDebit;
                    MayCreditSum = MayCreditSum + child.MayCredit;

                    JuneDebitSum = JuneDebitSum + child.JuneDebit;
                    JuneCreditSum = JuneCreditSum + child.JuneCredit;

                    JulyDebitSum = JulyDebitSum + child.JulyDebit;
                    JulyCreditSum = JulyCreditSum + child.JulyCredit;

                    AugustDebitSum = AugustDebitSum + child.AugustDebit;
                    AugustCreditSum = AugustCreditSum + child.AugustCredit;

                    SeptemberDebitSum = SeptemberDebitSum + child.SeptemberDebit;
                    SeptemberCreditSum = SeptemberCreditSum + child.SeptemberCredit;

                    OctoberDebitSum = OctoberDebitSum + child.OctoberDebit;
                    OctoberCreditSum = OctoberCreditSum + child.OctoberCredit;

                    NovemberDebitSum = NovemberDebitSum + child.NovemberDebit;
                    NovemberCreditSum = NovemberCreditSum + child.NovemberCredit;

                    DecemberDebitSum = DecemberDebitSum + child.DecemberDebit;
                    DecemberCreditSum = DecemberCreditSum + child.DecemberCredit;

                    MonthDebitTotalSum = MonthDebitTotalSum + child.MonthDebitTotal;
                    MonthCreditTotalSum = MonthCreditTotalSum + child.MonthCreditTotal;

                    Year1Debit = Year1Debit + child.Year1Debit;
                    Year1Credit = Year1Credit + child.Year1Credit;

                    Year2Debit = Year2Debit + child.Year2Debit;
                    Year2Credit = Year2Credit + child.Year2Credit;

                    Year3Debit = Year3Debit + child.Year3Debit;
                    Year3Credit = Year3Credit + child.Year3Credit;
                }
                else
                {
                    GetSumAllSub(child, list);
                }
            }
        }
        /// <summary>
        /// Filter for the general report. Parents are removed first, so when showParent is false
        /// the zero test below sees only leaves.
        /// </summary>
        private IList<TrialBalanceVO> TrialBalanceFilter(IList<TrialBalanceVO> list, bool showParent, bool showZeroAccount, int treeLevel, CostCenterVO costCenterMain)
        {
            //Parents
            if (!showParent)
            {
                // Keeps leaf rows only.
                list = list.Where(o => o.NodeType == Data.VO.Accounts.AccountVO.NodeTypes.leaf).ToList();
            }

            //Zero Accounts
            if (!showZeroAccount && !showParent)
            {
                // Without parents, a leaf stays only when its two balance sides differ. Example:
                // BalanceDebit 0 and BalanceCredit 0 drops the leaf even if its Debit or Credit is
                // nonzero.
                list = list.Where(o => o.BalanceCredit != o.BalanceDebit).ToList();
            }
            else if (!showZeroAccount & showParent)
            {
                // With parents shown, a row stays if any of its four amounts is nonzero. The
                // single & evaluates both sides but gives the same result as &&.
                list = list.Where(o => o.Credit != 0 || o.Debit != 0 || o.BalanceCredit != 0 || o.BalanceDebit != 0).ToList();
            }

            // Level Tree
            list = list.Where(o => o.TreeLevel <= treeLevel).ToList();

            // add Total Row
            if (showParent && treeLevel < 100)
            {
                // The level filter above always builds a new List, so these inserts leave TreeList
                // untouched. This total sums only level-0 parent rows, which already hold the leaf
                // sums of their subtrees. Example: level-0 parents with Debit 150 and 70 give a
                // total Debit of 220.
                TrialBalanceVO totalRow = new TrialBalanceVO();
                totalRow.LocalName = "الاجمالي";
                totalRow.EnglishName = "Total";
                totalRow.Debit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Parent && o.TreeLevel == 0).Sum(o => o.Debit);
                totalRow.Credit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Parent && o.TreeLevel == 0).Sum(o => o.Credit);
                totalRow.BalanceDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Parent && o.TreeLevel == 0).Sum(o => o.BalanceDebit);
                totalRow.BalanceCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.Parent && o.TreeLevel == 0).Sum(o => o.BalanceCredit);
                totalRow.IsBalanceSheetTotal = true;
                totalRow.NodeType = Data.VO.Accounts.AccountVO.NodeTypes.Parent;
                // Inserting at Count appends the total as the last row.
                list.Insert(list.Count, totalRow);

                // The selected cost center is not part of the tree, so a row carrying the same
                // totals is placed first as its header.
                if (costCenterMain != null)
                {
                    TrialBalanceVO costCenterRow = new TrialBalanceVO();
                    costCenterRow.Debit = totalRow.Debit;
                    costCenterRow.Credit = totalRow.Credit;
                    costCenterRow.BalanceDebit = totalRow.BalanceDebit;
                    costCenterRow.BalanceCredit = totalRow.BalanceCredit;
                    costCenterRow.LocalName = costCenterMain.LocalName;
                    costCenterRow.EnglishName = costCenterMain.EnglishName;
                    costCenterRow.TreeLevel = 0;
                    costCenterRow.ParentId = Guid.Empty;
                    costCenterRow.NodeType = AccountVO.NodeTypes.Parent;

                    list.Insert(0, costCenterRow);

                }
            }
            else if (!showParent || treeLevel >= 100)
            {
                // This condition is the exact complement of the first, so exactly one total row is
                // always added. Here the totals sum the leaf rows that survived the filters.
                TrialBalanceVO totalRow = new TrialBalanceVO();
                totalRow.LocalName = "الاجمالي";
                totalRow.EnglishName = "Total";
                totalRow.Debit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.Debit);
                totalRow.Credit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.Credit);
                totalRow.BalanceDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.BalanceDebit);
                totalRow.BalanceCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.BalanceCredit);
                totalRow.IsBalanceSheetTotal = true;
                totalRow.NodeType = Data.VO.Accounts.AccountVO.NodeTypes.Parent;
                list.Insert(list.Count, totalRow);
            }
            return list;
        }
        #endregion

        #region Monthly Comparison Trial Balance
        /// <summary>
        /// Monthly comparison report, built with the same load, completion and tree steps as the
        /// general report; type and numbers are passed to the DAO unchanged.
        /// </summary>
        public IList<TrialBalanceVO> GetMonthlyComparisonTrialBalance(TrialBalanceVO.Types type, int numbers, DateTime fromDate, DateTime toDate, CurrencyVO currency, BranchVO branch, bool showParent, bool showZeroAccount, int treeLevel, CostCenterVO costCenterMain)
        {
            IList<TrialBalanceVO> retVal = _dao.GetMonthlyComparisonTrialBalance(type, numbers, fromDate, toDate, currency, branch);

            // Bring The Rest Of Account
            retVal = addTheRestOfAccounts(retVal, costCenterMain);


           

            retVal = FilterMonthlyComparisonTrialBalance(retVal, showParent, showZeroAccount, treeLevel, costCenterMain);

            return retVal;
        }    
        /// <summary>
        /// Zero and level filters for the comparison report, plus its total row and the optional
        /// leading cost center row.
        /// </summary>
        private IList<TrialBalanceVO> FilterMonthlyComparisonTrialBalance(IList<TrialBalanceVO> list, bool showParent, bool showZeroAccount, int treeLevel, CostCenterVO costCenterMain)
        {
            // The total is computed from the whole list before any filtering, so it still counts
            // leaves that the zero or level filters later hide. Example: a level-3 leaf with
            // JanuaryDebit 40 still adds 40 when treeLevel is 2.
            var totalRow = getMonthlyComparisonTrialBalance(list);

            //Parents
            if (!showParent)
            {
                list = list.Where(o => o.NodeType == Data.VO.Accounts.AccountVO.NodeTypes.leaf).ToList();
            }

            //Zero Accounts
            if (!showZeroAccount && !showParent)
            {
                // Without parents, a leaf stays only if its two month totals add up to more than
                // zero.
                list = list.Where(o => o.MonthCreditTotal + o.MonthDebitTotal > 0).ToList();

            }
            else if (!showZeroAccount & showParent)
            {
                // With parents shown, a row stays if either month total is nonzero.
                list = list.Where(o => o.MonthCreditTotal != 0 || o.MonthDebitTotal != 0).ToList();
            }

            // Level Tree
            list = list.Where(o => o.TreeLevel <= treeLevel).ToList();

            // The precomputed total goes last.
            list.Insert(list.Count, totalRow);

            // The leading row copies every month pair and both month totals from the total row, so
            // it matches the last row; other columns stay unset.
            if (costCenterMain != null)
            {
                TrialBalanceVO costCenterRow = new TrialBalanceVO();
                costCenterRow.LocalName = costCenterMain.LocalName;
                costCenterRow.EnglishName = costCenterMain.EnglishName;
                costCenterRow.TreeLevel = 0;
                costCenterRow.ParentId = Guid.Empty;
                costCenterRow.NodeType = AccountVO.NodeTypes.Parent;

                costCenterRow.JanuaryCredit = totalRow.JanuaryCredit;
                costCenterRow.JanuaryDebit = totalRow.JanuaryDebit;

                costCenterRow.FebruaryCredit = totalRow.FebruaryCredit;
                costCenterRow.FebruaryDebit = totalRow.FebruaryDebit;

                costCenterRow.MarchCredit = totalRow.MarchCredit;
                costCenterRow.MarchDebit = totalRow.MarchDebit;

                costCenterRow.AprilCredit = totalRow.AprilCredit;
                costCenterRow.AprilDebit = totalRow.AprilDebit;

                costCenterRow.MayCredit = totalRow.MayCredit;
                costCenterRow.MayDebit = totalRow.MayDebit;

                costCenterRow.JuneCredit = totalRow.JuneCredit;
                costCenterRow.JuneDebit = totalRow.JuneDebit;

                costCenterRow.JulyCredit = totalRow.JulyCredit;
                costCenterRow.JulyDebit = totalRow.JulyDebit;

                costCenterRow.AugustCredit = totalRow.AugustCredit;
                costCenterRow.AugustDebit = totalRow.AugustDebit;

                costCenterRow.SeptemberCredit = totalRow.SeptemberCredit;
                costCenterRow.SeptemberDebit = totalRow.SeptemberDebit;

                costCenterRow.OctoberCredit = totalRow.OctoberCredit;
                costCenterRow.OctoberDebit = totalRow.OctoberDebit;

                costCenterRow.NovemberCredit = totalRow.NovemberCredit;
                costCenterRow.NovemberDebit = totalRow.NovemberDebit;

                costCenterRow.DecemberCredit = totalRow.DecemberCredit;
                costCenterRow.DecemberDebit = totalRow.DecemberDebit;

                costCenterRow.MonthCreditTotal = totalRow.MonthCreditTotal;
                costCenterRow.MonthDebitTotal = totalRow.MonthDebitTotal;

                list.Insert(0, costCenterRow);
            }
            return list;
        }

        /// <summary>
        /// Sums each month's credit and debit and the two month totals over leaf rows only. Parents
        /// already hold rolled-up copies of the same amounts, so counting them too would double the
        /// totals.
        /// </summary>
        private TrialBalanceVO getMonthlyComparisonTrialBalance(IList<TrialBalanceVO> list)
        {
            // add Total Row
            TrialBalanceVO totalRow = new TrialBalanceVO();
            totalRow.LocalName = "الاجمالي";
            totalRow.EnglishName = "Total";
            totalRow.JanuaryCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.JanuaryCredit);
            totalRow.JanuaryDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.JanuaryDebit);
            totalRow.FebruaryCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.FebruaryCredit);
            totalRow.FebruaryDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.FebruaryDebit);
            totalRow.MarchCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.MarchCredit);
            totalRow.MarchDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.MarchDebit);
            totalRow.AprilCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.AprilCredit);
            totalRow.AprilDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.AprilDebit);
            totalRow.MayCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.MayCredit);
            totalRow.MayDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.MayDebit);
            totalRow.JuneCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.JuneCredit);
            totalRow.JuneDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.JuneDebit);
            totalRow.JulyCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.JulyCredit);
            totalRow.JulyDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.JulyDebit);
            totalRow.AugustCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.AugustCredit);
            totalRow.AugustDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.AugustDebit);
            totalRow.SeptemberCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.SeptemberCredit);
            totalRow.SeptemberDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.SeptemberDebit);
            totalRow.OctoberCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.OctoberCredit);
            totalRow.OctoberDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.OctoberDebit);
            totalRow.NovemberCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.NovemberCredit);
            totalRow.NovemberDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.NovemberDebit);
            totalRow.DecemberCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.DecemberCredit);
            totalRow.DecemberDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.DecemberDebit);
            totalRow.MonthCreditTotal = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.MonthCreditTotal);
            totalRow.MonthDebitTotal = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.MonthDebitTotal);

            return totalRow;

        }
        #endregion

        #region Monthly Trial Balance
        /// <summary>
        /// Monthly report, with the same pipeline as the others and filtering in
        /// FilterMonthlyTrialBalance.
        /// </summary>
        public IList<TrialBalanceVO> GetMonthlyTrialBalance(TrialBalanceVO.Types type, int numbers, DateTime fromDate, DateTime toDate, CurrencyVO currency, BranchVO branch, bool showParent, bool showZeroAccount, int treeLevel, CostCenterVO costCenterMain)
        {
            IList<TrialBalanceVO> retVal = _dao.GetMonthlyTrialBalance(type, numbers, fromDate, toDate, currency, branch);

            // Bring The Rest Of Account
            retVal = addTheRestOfAccounts(retVal, costCenterMain);

            retVal = FilterMonthlyTrialBalance(retVal, showParent, showZeroAccount, treeLevel, costCenterMain);

            return retVal;
        }
        /// <summary>
        /// Unlike the comparison and yearly filters, this one computes the total after filtering,
        /// so the total covers only rows still in the list.
        /// </summary>
        private IList<TrialBalanceVO> FilterMonthlyTrialBalance(IList<TrialBalanceVO> list, bool showParent, bool showZeroAccount, int treeLevel, CostCenterVO costCenterMain)
        {
            //Parents
            if (!showParent)
            {
                list = list.Where(o => o.NodeType == Data.VO.Accounts.AccountVO.NodeTypes.leaf).ToList();
            }

            //Zero Accounts
            if (!showZeroAccount && !showParent)
            {
                // Without parents, a leaf stays only when its two monthly balance sides differ.
                list = list.Where(o => o.MonthlyBalanceCredit != o.MonthlyBalanceDebit).ToList();
            }
            else if (!showZeroAccount & showParent)
            {
                // The monthly balance fields are not among the values GetSumAllSub rolls up, so a
                // parent row is kept only on whatever values it already carried.
                list = list.Where(o => o.MonthlyBalanceCredit != 0 || o.MonthlyBalanceDebit != 0).ToList();
            }
            // Level Tree
            list = list.Where(o => o.TreeLevel <= treeLevel).ToList();

            //Total Row
            TrialBalanceVO totalRow;
            // With parents shown, only leaves are summed, so rolled-up parent amounts are not
            // counted twice.
            if (showParent)
            {
                totalRow = new TrialBalanceVO();
                totalRow.LocalName = "الاجمالي";
                totalRow.EnglishName = "Total";
                totalRow.BeforeSelectedPeriodCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.BeforeSelectedPeriodCredit);
                totalRow.BeforeSelectedPeriodDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.BeforeSelectedPeriodDebit);
                totalRow.DuringSelectedPeriodCredit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.DuringSelectedPeriodCredit);
                totalRow.DuringSelectedPeriodDebit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.DuringSelectedPeriodDebit);
                // The leading cost center row is added only in this branch; with parents hidden,
                // no such row appears even when costCenterMain is set.
                if (costCenterMain != null)
                {
                    TrialBalanceVO costCenterRow = new TrialBalanceVO();
                    costCenterRow.BeforeSelectedPeriodCredit = totalRow.BeforeSelectedPeriodCredit;
                    costCenterRow.BeforeSelectedPeriodDebit = totalRow.BeforeSelectedPeriodDebit;
                    costCenterRow.DuringSelectedPeriodCredit = totalRow.DuringSelectedPeriodCredit;
                    costCenterRow.DuringSelectedPeriodDebit = totalRow.DuringSelectedPeriodDebit;
                    costCenterRow.LocalName = costCenterMain.LocalName;
                    costCenterRow.EnglishName = costCenterMain.EnglishName;
                    costCenterRow.TreeLevel = 0;
                    costCenterRow.ParentId = Guid.Empty;
                    costCenterRow.NodeType = AccountVO.NodeTypes.Parent;

                    list.Insert(0, costCenterRow);
                }
            }
            else
            {
                // Parents were already removed in this branch, so summing every row equals summing
                // only the leaves.
                totalRow = new TrialBalanceVO();
                totalRow.LocalName = "الاجمالي";
                totalRow.EnglishName = "Total";
                totalRow.BeforeSelectedPeriodCredit = list.Sum(o => o.BeforeSelectedPeriodCredit);
                totalRow.BeforeSelectedPeriodDebit = list.Sum(o => o.BeforeSelectedPeriodDebit);
                totalRow.DuringSelectedPeriodCredit = list.Sum(o => o.DuringSelectedPeriodCredit);
                totalRow.DuringSelectedPeriodDebit = list.Sum(o => o.DuringSelectedPeriodDebit);
            }
            // The total is appended last in both branches.
            list.Insert(list.Count, totalRow);
            return list;
        }
        #endregion

        #region Gent Yearly Trial Balance
        /// <summary>
        /// Yearly report, built with the same pipeline and filtered by FilterYearlyTrialBalance.
        /// </summary>
        public IList<TrialBalanceVO> GetYearlyTrialBalance(TrialBalanceVO.Types type, int numbers, DateTime fromDate, DateTime toDate, CurrencyVO currency, BranchVO branch, bool showParent, bool showZeroAccount, int treeLevel, CostCenterVO costCenterMain)
        {
            IList<TrialBalanceVO> retVal = _dao.GetYearlyTrialBalance(type, numbers, fromDate, toDate, currency, branch);

            // Bring The Rest Of Account
            retVal = addTheRestOfAccounts(retVal, costCenterMain);

            retVal = FilterYearlyTrialBalance(retVal, showParent, showZeroAccount, treeLevel, costCenterMain);

            return retVal;
        }
        /// <summary>
        /// accountLevel plays the role of treeLevel, and the total row is computed from the full
        /// list before any filtering.
        /// </summary>
        private IList<TrialBalanceVO> FilterYearlyTrialBalance(IList<TrialBalanceVO> list, bool showParent, bool showZeroAccount, int accountLevel, CostCenterVO costCenterMain)
        {
            //Total Row
            var totalRow = geYearlyTrialBalance(list);

            //Parents
            if (!showParent)
            {
                // Keeps leaf rows only.
                list = list.Where(o => o.NodeType == Data.VO.Accounts.AccountVO.NodeTypes.leaf).ToList();
            }

            //Zero Accounts
            if (!showZeroAccount)
            {
                // This zero filter ignores showParent: a row stays if any year has credit plus
                // debit above zero. Example: Year1 0 and 0 with Year2 credit 10 keeps the row.
                list = list.Where(o => (o.Year1Credit + o.Year1Debit) > 0 || (o.Year2Credit + o.Year2Debit) > 0 || (o.Year3Credit + o.Year3Debit) > 0).ToList();
            }
            else
            {
            }
            // Level Tree
            list = list.Where(o => o.TreeLevel <= accountLevel).ToList();

            // The precomputed total goes last.
            list.Insert(list.Count, totalRow);

            // The leading row copies the three year pairs from the total row.
            if (costCenterMain != null)
            {
                TrialBalanceVO costCenterRow = new TrialBalanceVO();
                costCenterRow.LocalName = costCenterMain.LocalName;
                costCenterRow.EnglishName = costCenterMain.EnglishName;
                costCenterRow.TreeLevel = 0;
                costCenterRow.ParentId = Guid.Empty;
                costCenterRow.NodeType = AccountVO.NodeTypes.Parent;

                costCenterRow.Year1Credit = totalRow.Year1Credit;
                costCenterRow.Year1Debit = totalRow.Year1Debit;

                costCenterRow.Year2Credit = totalRow.Year2Credit;
                costCenterRow.Year2Debit = totalRow.Year2Debit;

                costCenterRow.Year3Credit = totalRow.Year3Credit;
                costCenterRow.Year3Debit = totalRow.Year3Debit;

                list.Insert(0, costCenterRow);
            }
            return list;
        }
        /// <summary>
        /// Sums the three year credit and debit columns over leaf rows only, the same way the
        /// monthly comparison totals are built.
        /// </summary>
        private TrialBalanceVO geYearlyTrialBalance(IList<TrialBalanceVO> list)
        {
            // add Total Row
            TrialBalanceVO totalRow = new TrialBalanceVO();
            totalRow.LocalName = "الاجمالي";
            totalRow.EnglishName = "Total";
            totalRow.Year1Credit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.Year1Credit);
            totalRow.Year1Debit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.Year1Debit);
            totalRow.Year2Credit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.Year2Credit);
            totalRow.Year2Debit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.Year2Debit);
            totalRow.Year3Credit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.Year3Credit);
            totalRow.Year3Debit = list.Where(o => o.NodeType == AccountVO.NodeTypes.leaf).Sum(o => o.Year3Debit);
            return totalRow;
        }
        #endregion
    }
}
