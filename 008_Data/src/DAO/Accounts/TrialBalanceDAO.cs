/*
 * Builds trial balance, balance sheet, general ledger and customer/supplier balance reports from
 * HQL aggregate queries over TeacherVO movement rows, joined to each row's account, parent
 * account, invoice and voucher. Most methods first choose the debit and credit columns from the
 * currency type. They bind dates, a branch and other filters, and switch a filter off by binding a
 * placeholder value together with a 1/0 flag. They then batch the queries in an NHibernate
 * multi-query, whose results come back in the order the queries were added. Several methods map
 * each object[] row by fixed column positions into TrialBalanceVO objects, merging rows from a
 * later result set into earlier ones by account Id. getTrialBalances is the shared mapper for the
 * single-period row shape that carries Budget at index 10. GetCustomerSupplierBalanceBy and
 * GetBalanceSheet return the raw result lists instead.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Data.DAO.Commons;
using Data.VO.Accounts;
using Data.VO.Commons;
using NHibernate;
using NHibernate.Hql.Ast;
using NHibernate.Linq;
using NHibernate.Transform;

namespace Data.DAO.Accounts
{
    /// <summary>
    /// The class declares no fields of its own. Each method reads only its arguments and the
    /// Session or StatelessSession it inherits, so the methods can be called in any order.
    /// </summary>
    public class TrialBalanceDAO : RepositoryBase
    {
        /// <summary>
        /// Maps rows of the form [credit sum, debit sum, code, local name, English name, id, parent
        /// id, parent level, account type, level, budget] into one TrialBalanceVO per row, keeping
        /// the input order. A row with fewer than eleven columns, or a null sum, throws on the
        /// cast.
        /// </summary>
        public IList<TrialBalanceVO> getTrialBalances(IList list)
        {
            IList<TrialBalanceVO> trialBalances = new List<TrialBalanceVO>();
            // A new VO is created after each Add, so every list entry is a separate object rather
            // than one instance added many times.
            TrialBalanceVO trialBalance = new TrialBalanceVO();

            foreach (object[] res in list)
            {
                trialBalance.Credit = (decimal)res[0];
                trialBalance.Debit = (decimal)res[1];
                trialBalance.AccountCode = (long)res[2];
                // Only one of the two balance fields is set. For credit 100 and debit 250,
                // BalanceDebit becomes 150. For credit 300 and debit 100, BalanceCredit becomes
                // 200. For equal sums, the else branch sets BalanceCredit to 0.
                if (trialBalance.Debit - trialBalance.Credit > 0)
                {
                    trialBalance.BalanceDebit = trialBalance.Debit - trialBalance.Credit;
                }
                else
                {
                    trialBalance.BalanceCredit = trialBalance.Credit - trialBalance.Debit;
                }
                trialBalance.LocalName = (string)res[3];
                trialBalance.EnglishName = (string)res[4];
                trialBalance.Id = (System.Guid)res[5];
                // A root account has no parent, so the left join returns null for both parent
                // columns; these become Guid.Empty and level 0.
                trialBalance.ParentId = res[6] != null ? (System.Guid)res[6] : System.Guid.Empty;
                trialBalance.ParentTreeLevel = res[7] != null ? (int)res[7] : 0;
                trialBalance.AccountType = (AccountVO.AccountTypes)res[8];
                trialBalance.TreeLevel = (int)res[9];
                // Movements post to leaf accounts only: the rows are leaves, not totals.
                trialBalance.NodeType = AccountVO.NodeTypes.Sub;
                // Convert.ToDecimal accepts whatever numeric type the provider returns for Budget,
                // and turns a null budget into 0.
                trialBalance.Budget = System.Convert.ToDecimal(res[10]);

                trialBalances.Add(trialBalance);
                trialBalance = new TrialBalanceVO();

            }

            return trialBalances;
        }
        /// <summary>
        /// Runs one query per calendar year, from fromDate's year through toDate's year, and maps
        /// the rows of at most the first three years. Year one's rows set Year1Credit and
        /// Year1Debit. Each later year's rows are appended as separate entries that carry only that
        /// year's pair, so one account can appear once per year. Only the years of fromDate and
        /// toDate affect the windows.
        /// </summary>
        public IList<TrialBalanceVO> GetYearlyTrialBalance(TrialBalanceVO.Types type, int numbers, System.DateTime fromDate, System.DateTime toDate, CurrencyVO currency,BranchVO branch)
        {

            // Local columns are the default, and the Main and Other currency types switch both
            // names. The names are spliced into the HQL text, so they come only from these fixed
            // strings.
            string debit = "LocalDebit";
            string credit = "LocalCredit";
            if (currency.Type == CurrencyVO.Types.Main)
            {
                credit = "MainCredit";
                debit = "MainDebit";
            }
            else if (currency.Type == CurrencyVO.Types.Other)
            {
                debit = "OtherDebit";
                credit = "OtherCredit";
            }
            var fromMonth = fromDate.Month;
            var toMonth = toDate.Month;
            var fromYear = fromDate.Year;
            // Example: fromDate in year Y and toDate in year Y+2. toDate is moved to December 31
            // of Y+2, and eDate takes the values December 31 of Y, Y+1 and Y+2, which gives three
            // full-year queries.
            var sDate = new System.DateTime(fromDate.Year, 1, 1);
            var eDate = new System.DateTime(fromDate.Year, 12, 31);
            toDate = new System.DateTime(toDate.Year, 12, 31);
            var multiQuery = Session.CreateMultiQuery();
            while (eDate <= toDate)
            {
                // The select order is credit sum first, then debit sum, matching the mapping
                // below. The "> 0" test always uses the local columns, whichever currency is
                // summed. With a branch, only movements whose voucher or invoice belongs to it
                // pass. With no branch, a new random Guid is bound and AllBranches is 1, so the 1
                // = :AllBranches test lets every row through.
                var query = Session.CreateQuery(@"
			SELECT  SUM(t." + credit + "), SUM(t." + debit + @"), acc.Code, acc.LocalName, acc.EnglishName, acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
			FROM TeacherVO as t
            left  join t.Account acc
			left  join acc.Parent as accountParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (t.MovementDate BETWEEN :fromDate AND :toDate)
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
			GROUP BY  acc.Code,acc.LocalName, acc.EnglishName,acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            ORDER BY acc.Code
			")
                    .SetParameter("fromDate", sDate)
                    .SetParameter("toDate", eDate)
                    .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
                    .SetParameter("AllBranches", branch != null ? 0 : 1)
                    .SetCacheable(true)
                    .SetCacheMode(NHibernate.CacheMode.Get)
                    .SetReadOnly(true);

                // Queries are added in year order, so list[0] holds the first year's rows, list[1]
                // the second year's, and so on.
                multiQuery.Add(query);
                eDate = eDate.AddYears(1);
                sDate = sDate.AddYears(1);
            }
            // List runs every query added to the multi-query as one batch and returns one IList
            // per query, in the order they were added.
            var list = multiQuery.List();


            var trialBalances = new List<TrialBalanceVO>();
            TrialBalanceVO trialBalance = new TrialBalanceVO();
            // The parent columns follow the same null rule as getTrialBalances.
            foreach (object[] res in ((IList)list[0]))
            {
                trialBalance.Year1Credit = (decimal)res[0];
                trialBalance.Year1Debit = (decimal)res[1];
                trialBalance.AccountCode = (long)res[2];
                trialBalance.LocalName = (string)res[3];
                trialBalance.EnglishName = (string)res[4];
                trialBalance.Id = (System.Guid)res[5];
                trialBalance.ParentId = res[6] != null ? (System.Guid)res[6] : System.Guid.Empty;
                trialBalance.ParentTreeLevel = res[7] != null ? (int)res[7] : 0;
                trialBalance.AccountType = (AccountVO.AccountTypes)res[8];
                trialBalance.TreeLevel = (int)res[9];
                trialBalances.Add(trialBalance);
                trialBalance = new TrialBalanceVO();

            }

            // Y2
            if (list.Count == 1)
            {
                // A single-year range returns only the Year1 rows.
                return trialBalances;
            }
            // Second-year rows are not matched to first-year rows by Id; each becomes a new entry
            // with only Year2Credit and Year2Debit set. When the parent is null, ParentId and
            // ParentTreeLevel keep their default values.
            foreach (object[] res in ((IList)list[1]))
            {
                trialBalance.Year2Credit = (decimal)res[0];
                trialBalance.Year2Debit = (decimal)res[1];
                trialBalance.AccountCode = (long)res[2];
                trialBalance.LocalName = (string)res[3];
                trialBalance.EnglishName = (string)res[4];
                trialBalance.Id = (System.Guid)res[5];
                if (res[6] != null)
                {
                    trialBalance.ParentId = (System.Guid)res[6];
                    trialBalance.ParentTreeLevel = (int)res[7];
                }
                trialBalance.AccountType = (AccountVO.AccountTypes)res[8];
                trialBalance.TreeLevel = (int)res[9];
                trialBalances.Add(trialBalance);
                trialBalance = new TrialBalanceVO();

            }
            // Y3
            if (list.Count == 2)
            {
                return trialBalances;
            }

            // Only a third result set is read. The rows of a fourth or later year are fetched by
            // the batch but are not mapped into the returned list.
            foreach (object[] res in ((IList)list[2]))
            {
                trialBalance.Year3Credit = (decimal)res[0];
                trialBalance.Year3Debit = (decimal)res[1];
                trialBalance.AccountCode = (long)res[2];
                trialBalance.LocalName = (string)res[3];
                trialBalance.EnglishName = (string)res[4];
                trialBalance.Id = (System.Guid)res[5];
                trialBalance.ParentId = (System.Guid)res[6];
                trialBalance.ParentTreeLevel = (int)res[7];
                trialBalance.AccountType = (AccountVO.AccountTypes)res[8];
                trialBalance.TreeLevel = (int)res[9];
                trialBalances.Add(trialBalance);
                trialBalance = new TrialBalanceVO();

            }


            return trialBalances;
        }

        /// <summary>
        /// Returns the raw multi-query list. Element 0 holds per-customer, per-account sums for
        /// movements dated up to the day before fromDate (the opening amounts). Element 1 holds the
        /// sums for fromDate through toDate. Unlike the trial balance queries, each row starts with
        /// the debit sum and then the credit sum, followed by customer Id, Code, Number and names,
        /// then account Id, Code and names. Any exception is caught and the method returns null, so
        /// callers must check for null.
        /// </summary>
        public async Task<IList> GetCustomerSupplierBalanceBy(System.DateTime fromDate, System.DateTime toDate, System.Collections.Generic.List<System.Guid> customerIds, System.Collections.Generic.List<System.Guid> accountIds, bool showZeroAccount, CustomerSupplierVO.Kinds clientKind, BranchVO branch, CurrencyVO currency, System.Collections.Generic.List<System.Guid> costCenterIds, System.Collections.Generic.List<System.Guid> parentIds)
        {
            try
            {
                var multiQuery = Session.CreateMultiQuery();

                var not = "";
                // Empty lists are filled in place, so the caller's accountIds, customerIds and
                // parentIds lists each gain the placeholder entry added here.
                if (accountIds.Count == 0)
                {
                    accountIds.Add(System.Guid.NewGuid());
                }
                // With no customers chosen, the clause becomes NOT IN over a single placeholder
                // entry instead of IN over the chosen ids, so it no longer limits the result to a
                // chosen set.
                if (customerIds.Count == 0)
                {
                    not = "NOT";
                    customerIds.Add(System.Guid.Empty);
                }

                var parentNot = "";
                // Parent groups use the same switch. An empty parentIds turns the clause into NOT
                // IN over one placeholder, and the extra OR below adds customers that have no
                // parent.
                if (parentIds.Count == 0)
                {
                    parentNot = "NOT";
                    parentIds.Add(new System.Guid());
                }
                // Customers with no parent group are in the "every parent" case too.
                var noParent = parentNot == "" ? "" : "OR parent.Id IS NULL";

               

                // The currency choice works as in the other reports: Local by default, with Main
                // or Other switching both column names.
                string debit = "LocalDebit";
                string credit = "LocalCredit";
                if (currency.Type == CurrencyVO.Types.Main)
                {
                    credit = "MainCredit";
                    debit = "MainDebit";
                }
                else if (currency.Type == CurrencyVO.Types.Other)
                {
                    debit = "OtherDebit";
                    credit = "OtherCredit";
                }

                // select and groupBy are shared by both queries, so the two result sets have
                // identical columns and the same grouping, and callers can line them up by
                // position.
                var select = @"SELECT  SUM(t." + debit + "), SUM(t." + credit + @")
                , customer.Id, customer.Code, customer.Number, customer.LocalName, customer.EnglishName
                , account.Id, account.Code, account.LocalName, account.EnglishName";

                var groupBy = @"customer.Id, customer.Code, customer.Number, customer.LocalName, customer.EnglishName
            , account.Id, account.Code, account.LocalName, account.EnglishName";

                // Opening query: the date upper bound is fromDate minus one day, with no lower
                // bound, so it sums everything before the period. The tests on customer columns in
                // the WHERE drop movements that have no customer, even though the join is a left
                // join.
                var query1 = Session.CreateQuery(@"
			" + select + @"

			FROM TeacherVO as t
            left join t.Customer customer
			left outer join t.Account account
            left outer join t.Voucher voucher
			left outer join t.Invoice invoice
            left outer join t.CostCenter costCenter
            left outer join customer.Parent parent

            WHERE
            (customer.Id " + not + @" IN(:ids))
			AND (t.LocalDebit + t.LocalCredit > 0)
            AND  ( t.MovementDate <= :toDate  )
            AND ( voucher.Branch.Id = :branch OR invoice.Branch.Id = :branch OR 1= :AllBranch)
            AND customer.Kind = :kind
            AND ( costCenter.Id IN (:costCenterIds) OR 1= :AllcostCenter)
            AND (parent.Id " + parentNot + @" IN(:parentIds) " + noParent + @")
            GROUP BY
            " + groupBy + @"
			")
                    .SetParameterList("ids", customerIds)
                    .SetParameterList("parentIds", parentIds)
                    .SetParameter("branch", branch != null ? branch.Id : System.Guid.Empty)
                    .SetParameter("AllBranch", branch != null ? 0 : 1)
                    .SetParameter("toDate", fromDate.AddDays(-1))
                    .SetParameter("kind", clientKind)
                    .SetParameterList("costCenterIds", costCenterIds.Count == 0 ? new List<System.Guid> { System.Guid.Empty } : costCenterIds)
                    .SetParameter("AllcostCenter", costCenterIds.Count == 0 ? 1 : 0)
                    .SetReadOnly(true);
                multiQuery.Add(query1);

              

                // Period query: the same select, joins and filters as the opening query, except
                // that the date test is BETWEEN fromDate and toDate.
                var query = Session.CreateQuery(@"
			" + select + @"

			FROM TeacherVO as t
            left join t.Customer customer
			left outer join t.Account account
            left outer join t.Voucher voucher
			left outer join t.Invoice invoice
            left outer join t.CostCenter costCenter
            left outer join customer.Parent parent

            WHERE
            (customer.Id " + not + @" IN(:ids))
			AND (t.LocalDebit + t.LocalCredit > 0)
            AND (t.MovementDate BETWEEN :fromDate AND :toDate)
            AND ( voucher.Branch.Id = :branch OR invoice.Branch.Id = :branch OR 1= :AllBranch)
            AND customer.Kind = :kind
            AND ( costCenter.Id IN (:costCenterIds) OR 1= :AllcostCenter)
            AND (parent.Id " + parentNot + @" IN(:parentIds) " + noParent + @")

			GROUP BY
            " + groupBy + @"
			")
                    .SetParameterList("ids", customerIds)
                    .SetParameterList("parentIds", parentIds)
                    .SetParameter("branch", branch != null ? branch.Id : System.Guid.Empty)
                    .SetParameter("AllBranch", branch != null ? 0 : 1)
                    .SetParameter("fromDate", fromDate)
                    .SetParameter("toDate", toDate)
                    .SetParameter("kind", clientKind)
                    .SetParameterList("costCenterIds", costCenterIds.Count == 0 ? new List<System.Guid> { System.Guid.Empty } : costCenterIds)
                    .SetParameter("AllcostCenter", costCenterIds.Count == 0 ? 1 : 0)
                    .SetReadOnly(true);
                multiQuery.Add(query);

                // Both queries run in one batch. Element 0 of the result is the opening set and
                // element 1 the period set, by the order they were added.
                return await multiQuery.ListAsync();
            }
            catch (System.Exception)
            {

            }
            // Reached only when an exception was caught above; the caller gets null instead of a
            // list.
            return null;
        }

        /// <summary>
        /// Finds movements whose account local or English name, or whose local credit or debit,
        /// contains code as a substring. It collects the distinct movement numbers in ascending
        /// order and loads each movement's lines through TeacherDAO.GetTeacherBy. The lines are
        /// laid out as display rows: a header row, one row per line and a subtotal row for each
        /// movement, then one final total row. Amounts come only from the local columns.
        /// </summary>
        public IList<TrialBalanceVO> GetGeneralLedgerBy(string code)
        {
            var list = Session.CreateQuery(@"
			SELECT  t.MovementNumber
			FROM TeacherVO as t
            left  join t.Account acc
            WHERE
            (
            acc.LocalName Like : code
            OR acc.EnglishName Like : code
            OR t.LocalCredit Like : code
            OR t.LocalDebit Like : code
            )

			GROUP BY  t.MovementNumber
            ORDER BY t.MovementNumber
			")
                   .SetParameter("code", "%" + code + "%")
                   .SetCacheable(true)
                   .SetCacheMode(NHibernate.CacheMode.Get)
                   .SetReadOnly(true)
                   .List();

            IList<TeacherVO> teachers = new List<TeacherVO>();
            IList<TrialBalanceVO> trialBalances = new List<TrialBalanceVO>();
            TrialBalanceVO trialBalance = new TrialBalanceVO();

            var totalDebit = 0m;
            var totalCredit = 0m;
            // A single TeacherDAO instance loads the lines, with one call per movement number. The
            // (int) cast requires MovementNumber to come back as an int.
            var teacherDAO = new TeacherDAO();
            foreach (var movementNo in list)
            {
                teachers = teacherDAO.GetTeacherBy((int)movementNo);
                // A movement number for which no lines come back adds no rows at all.
                if (teachers.Count != 0)
                {
                    trialBalance = new TrialBalanceVO();
                    // The header row carries only a Note, built from the first line's number, type
                    // and date. ToShortDateString formats the date using the current culture.
                    trialBalance.Note = "No: " + teachers[0].MovementNumber + " Type: " + teachers[0].MovementType + " \\ Date " + teachers[0].MovementDate.ToShortDateString();
                    trialBalances.Add(trialBalance);
                    foreach (var teacher in teachers)
                    {
                        trialBalance = new TrialBalanceVO();
                        trialBalance.LocalName = teacher.Account.Name;
                        trialBalance.AccountCode = teacher.Account.Code;
                        // A line with a positive LocalDebit is labelled "From Accounts". Every
                        // other line, including one where both amounts are zero, is labelled "To
                        // Accounts".
                        if (teacher.LocalDebit > 0)
                        {
                            trialBalance.Note = "From Accounts";
                        }
                        else
                        {
                            trialBalance.Note = "To Accounts";
                        }
                        trialBalance.Debit = teacher.LocalDebit;
                        trialBalance.Credit = teacher.LocalCredit;

                        trialBalances.Add(trialBalance);

                    }

                    trialBalance = new TrialBalanceVO();
                    trialBalance.LocalName = "المجموع";
                    trialBalance.EnglishName = "Sub Total";
                    // The chained assignments store each sum on the subtotal row and add the same
                    // value to the running total. For example, lines with debits 100 and 50 give a
                    // subtotal debit of 150 and raise totalDebit by 150.
                    totalDebit += trialBalance.Debit = teachers.Sum(o => o.LocalDebit);
                    totalCredit += trialBalance.Credit = teachers.Sum(o => o.LocalCredit);
                    trialBalances.Add(trialBalance);

                }
            }
            // The total row is always appended, even when nothing matched; in that case both of
            // its amounts are 0.
            trialBalance = new TrialBalanceVO();
            trialBalance.LocalName = "المجموع";
            trialBalance.EnglishName = "Total";
            trialBalance.Debit = totalCredit;
            trialBalance.Credit = totalDebit;
            trialBalances.Add(trialBalance);

            return trialBalances;


        }

        /// <summary>
        /// Returns the raw multi-query result without mapping. Element 0 holds per-account sums in
        /// the column shape getTrialBalances reads, with Budget at index 10, filtered by
        /// accountTypes and cost centers. Element 1 has the same columns filtered by
        /// accountTypesIncomeStatment, and exists only when that list is not null.
        /// </summary>
        public IList GetBalanceSheet(bool zeroAccounts, CurrencyVO currency, BranchVO branch, System.DateTime fromDate, System.DateTime toDate, IList<int> accountTypes, IList<int> accountTypesIncomeStatment, int accountTypeReport, System.Collections.Generic.List<System.Guid> costCenterIds)
        {
            string debit = "LocalDebit";
            string credit = "LocalCredit";
            if (currency.Type == CurrencyVO.Types.Main)
            {
                debit = "MainDebit";
                credit = "MainCredit";
            }
            else if (currency.Type == CurrencyVO.Types.Other)
            {
                debit = "OtherDebit";
                credit = "OtherCredit";
            }

            // accountTypeReport 0 replaces fromDate with a fixed early start date, so the sums
            // cover every movement up to toDate rather than only the chosen period.
            if (accountTypeReport == 0)
            {
                fromDate = new System.DateTime(2000, 1, 1);
            }

            var multiQuery = Session.CreateMultiQuery();
            // Account types are bound through EnumStringType, so each int is cast to
            // AccountVO.AccountTypes and sent as the enum member's name. A null accountTypes binds
            // a one-element placeholder list with AllAccountType 1, which switches the type filter
            // off. Any non-null list binds AllAccountType 0.
            var query1 = StatelessSession.CreateQuery(@"
			SELECT  SUM(t." + credit + "), SUM(t." + debit + @"), acc.Code, acc.LocalName, acc.EnglishName, acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            ,acc.Budget

			FROM TeacherVO as t
            left  join t.Account acc
			left  join acc.Parent as accountParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher
            left outer join t.CostCenter costCenter
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
            AND (t.MovementDate BETWEEN :fromDate AND :toDate)
            AND  (acc.AccountType IN (:accTypes) OR 1=:AllAccountType)
            AND ( costCenter.Id IN (:costCenterIds) OR 1= :AllcostCenter)
			GROUP BY  acc.Code,acc.LocalName, acc.EnglishName,acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            ,acc.Budget
            ORDER BY acc.Code
			")
                .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
                .SetParameter("AllBranches", branch != null ? 0 : 1)
                .SetParameter("fromDate", fromDate)
                .SetParameterList("accTypes", (accountTypes ?? new List<int>() { 1 }).Select(o => (AccountVO.AccountTypes)o).ToList(), new NHibernate.Type.EnumStringType<AccountVO.AccountTypes>())
                .SetParameter("AllAccountType", accountTypes != null ? 0 : 1)
                .SetParameterList("costCenterIds", costCenterIds.Count == 0 ? new List<System.Guid> { System.Guid.Empty } : costCenterIds)
                .SetParameter("AllcostCenter", costCenterIds.Count == 0 ? 1 : 0)
                .SetParameter("toDate", toDate)
                .SetReadOnly(true);
            multiQuery.Add(query1);



            // The same query as the first, except that its type test has no switch-off flag. Its
            // placeholder list for a null argument is never executed, because in that case the
            // query is not added.
            var query2 = StatelessSession.CreateQuery(@"
			SELECT  SUM(t." + credit + "), SUM(t." + debit + @"), acc.Code, acc.LocalName, acc.EnglishName, acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            ,acc.Budget

			FROM TeacherVO as t
            left  join t.Account acc
			left  join acc.Parent as accountParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher
            left outer join t.CostCenter costCenter
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
            AND (t.MovementDate BETWEEN :fromDate AND :toDate)
            AND  (acc.AccountType IN (:accTypes) )
            AND ( costCenter.Id IN (:costCenterIds) OR 1= :AllcostCenter)
			GROUP BY  acc.Code,acc.LocalName, acc.EnglishName,acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            ,acc.Budget
            ORDER BY acc.Code
			")
                .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
                .SetParameter("AllBranches", branch != null ? 0 : 1)
                .SetParameter("fromDate", fromDate)
                .SetParameterList("accTypes", (accountTypesIncomeStatment ?? new List<int>() { 999 }).Select(o => (AccountVO.AccountTypes)o).ToList(), new NHibernate.Type.EnumStringType<AccountVO.AccountTypes>())
                .SetParameterList("costCenterIds", costCenterIds.Count == 0 ? new List<System.Guid> { System.Guid.Empty } : costCenterIds)
                .SetParameter("AllcostCenter", costCenterIds.Count == 0 ? 1 : 0)
                .SetParameter("toDate", toDate)
                .SetReadOnly(true);
            // Because this query is added only sometimes, the result holds one or two lists, and
            // callers must check Count before reading element 1.
            if (accountTypesIncomeStatment != null)
            {
                multiQuery.Add(query2);
            }

            return multiQuery.List();

        }
        /// <summary>
        /// Builds period rows from the first query, then folds in balances up to toDate for the
        /// balance-sheet account types from the second. Period rows get Credit, Debit, one of the
        /// two period balances, and a General pair that starts equal to the period balance. For
        /// accounts also present in the cumulative set, the General pair is replaced by the balance
        /// up to toDate. Accounts present only in the cumulative set are appended with the General
        /// pair and identity fields, but without period Credit/Debit, CashFlow or NodeType.
        /// </summary>
        public async Task<IList<TrialBalanceVO>> GetGeneralTrialBalance(bool zeroAccounts, CurrencyVO currency, BranchVO branch, System.DateTime fromDate, System.DateTime toDate)
        {
            string debit = "LocalDebit";
            string credit = "LocalCredit";
            if (currency.Type == CurrencyVO.Types.Main)
            {
                debit = "MainDebit";
                credit = "MainCredit";
            }
            else if (currency.Type == CurrencyVO.Types.Other)
            {
                debit = "OtherDebit";
                credit = "OtherCredit";
            }

            // Without a branch, the clause compares each movement's Id with a newly generated Guid
            // bound as :branch, which keeps every movement. With a branch, it keeps movements
            // whose voucher or invoice belongs to that branch. Unlike the other reports, neither
            // query here drops movements whose amounts are zero.
            var zeroTransactions = "t.Id <> :branch";
            if (branch != null)
            {
                zeroTransactions = "(voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch )";
            }
            var multiQuery = Session.CreateMultiQuery();
            // Period query: columns 0–10 match getTrialBalances, plus CashFlow at index 11 and the
            // account's Type at index 12, which the mapping casts to NodeTypes.
            var query2 = StatelessSession.CreateQuery(@"

            SELECT  SUM(t." + credit + "), SUM(t." + debit + @"), acc.Code, acc.LocalName, acc.EnglishName, acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            ,acc.Budget ,acc.CashFlow,acc.Type

			FROM TeacherVO as t
            left  join t.Account acc
			left  join acc.Parent as accountParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher

            WHERE

			" + zeroTransactions + @"
			AND (t.MovementDate BETWEEN :fromDate AND :toDate)
            GROUP BY  acc.Code,acc.LocalName, acc.EnglishName,acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            ,acc.Budget,acc.CashFlow,acc.Type
            ORDER BY acc.Code
			")
                .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                .SetReadOnly(true);
            multiQuery.Add(query2);

            // Cumulative query: it has no lower date bound, so it sums everything up to toDate. It
            // is limited to the types returned by AccountTypes_Report.getAccountTypesBalanceSheet,
            // which are bound by enum name.
            var query1 = StatelessSession.CreateQuery(@"

            SELECT  SUM(t." + credit + "), SUM(t." + debit + @"), acc.Code, acc.LocalName, acc.EnglishName, acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            ,acc.Budget ,acc.CashFlow,acc.Type
			FROM TeacherVO as t
            left  join t.Account acc
			left  join acc.Parent as accountParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher

            WHERE

			" + zeroTransactions + @"
			AND (t.MovementDate <= :toDate)
            AND  (acc.AccountType IN (:accTypes))
			GROUP BY  acc.Code,acc.LocalName, acc.EnglishName,acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            ,acc.Budget ,acc.CashFlow,acc.Type
            ORDER BY acc.Code

			")
                .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
                .SetParameter("toDate", toDate)
                .SetParameterList("accTypes", Data.VO.Accounts.AccountTypes_Report.getAccountTypesBalanceSheet().Select(o => (AccountVO.AccountTypes)o).ToList(), new NHibernate.Type.EnumStringType<AccountVO.AccountTypes>())
                .SetReadOnly(true);
            multiQuery.Add(query1);
            // list[0] is the period set and list[1] the cumulative set, following the order in
            // which they were added.
            var list = await multiQuery.ListAsync();


            IList<TrialBalanceVO> trialBalances = new List<TrialBalanceVO>();

            TrialBalanceVO trialBalance = new TrialBalanceVO();
            foreach (object[] res in ((IList)list[0]))
            {
                trialBalance.Credit = (decimal)res[0];
                trialBalance.Debit = (decimal)res[1];
                trialBalance.AccountCode = (long)res[2];
                // Example: debit 250 and credit 100 set BalanceDebit and BalanceDebitGeneral to
                // 150 and BalanceCreditGeneral to 0. Equal sums fall to the else branch, which
                // gives credit balances of 0.
                if (trialBalance.Debit - trialBalance.Credit > 0)
                {
                    trialBalance.BalanceDebitGeneral = trialBalance.BalanceDebit = trialBalance.Debit - trialBalance.Credit;
                    trialBalance.BalanceCreditGeneral = 0;
                }
                else
                {
                    trialBalance.BalanceCreditGeneral = trialBalance.BalanceCredit = trialBalance.Credit - trialBalance.Debit;
                    trialBalance.BalanceDebitGeneral = 0;
                }
                trialBalance.LocalName = (string)res[3];
                trialBalance.EnglishName = (string)res[4];
                trialBalance.Id = (System.Guid)res[5];
                trialBalance.ParentId = res[6] != null ? (System.Guid)res[6] : System.Guid.Empty;
                trialBalance.ParentTreeLevel = res[7] != null ? (int)res[7] : 0;
                trialBalance.AccountType = (AccountVO.AccountTypes)res[8];
                trialBalance.TreeLevel = (int)res[9];
                trialBalance.Budget = System.Convert.ToDecimal(res[10]);
                // CashFlow and NodeType are read from the account columns here. getTrialBalances,
                // by contrast, always sets NodeType to Sub.
                trialBalance.CashFlow = (AccountVO.CashFlows)res[11];
                trialBalance.NodeType = (AccountVO.NodeTypes)res[12];

                trialBalances.Add(trialBalance);
                trialBalance = new TrialBalanceVO();

            }

            // trialBalance serves as a scratch object. A matched row only borrows it to hold the
            // Id for the lookup, and a new instance is created only after an unmatched row has
            // been appended.
            var position = 0;
            var balanceDate = 0m;
            foreach (object[] res in ((IList)list[1]))
            {
                trialBalance.Id = (System.Guid)res[5];

                // balanceDate is debit minus credit for the cumulative row. For example, debit 500
                // and credit 800 give -300, which is stored as BalanceCreditGeneral 300 with
                // BalanceDebitGeneral 0.
                balanceDate = System.Convert.ToDecimal(res[1]) - System.Convert.ToDecimal(res[0]);
                // Each cumulative row does a linear search by Id, so the merge grows with the
                // product of the two set sizes. The first match wins.
                if (trialBalances.Any(o => o.Id.Equals(trialBalance.Id)))
                {
                    position = trialBalances.IndexOf(trialBalances.Where(o => o.Id.Equals(trialBalance.Id)).First());
                    if (balanceDate > 0)
                    {
                        trialBalances[position].BalanceDebitGeneral = balanceDate;
                        trialBalances[position].BalanceCreditGeneral = 0;
                    }
                    else
                    {
                        trialBalances[position].BalanceCreditGeneral = System.Math.Abs(balanceDate);
                        trialBalances[position].BalanceDebitGeneral = 0;
                    }
                }
                else
                {
                    // An unmatched account had no movement between fromDate and toDate under the
                    // same branch filter. It is appended after all the period rows, so the final
                    // list is no longer in a single account-code order.
                    if (balanceDate > 0)
                    {
                        trialBalance.BalanceDebitGeneral = balanceDate;
                        trialBalance.BalanceCreditGeneral = 0;
                    }
                    else
                    {
                        trialBalance.BalanceCreditGeneral = System.Math.Abs(balanceDate);
                        trialBalance.BalanceDebitGeneral = 0;
                    }
                    trialBalance.AccountCode = (long)res[2];
                    trialBalance.LocalName = (string)res[3];
                    trialBalance.EnglishName = (string)res[4];
                    trialBalance.ParentId = res[6] != null ? (System.Guid)res[6] : System.Guid.Empty;
                    trialBalance.ParentTreeLevel = res[7] != null ? (int)res[7] : 0;
                    trialBalance.AccountType = (AccountVO.AccountTypes)res[8];
                    trialBalance.TreeLevel = (int)res[9];
                    trialBalance.Budget = System.Convert.ToDecimal(res[10]);
                    trialBalances.Add(trialBalance);
                    trialBalance = new TrialBalanceVO();

                }
            }

            return trialBalances;

        }

        /// <summary>
        /// Awaits the query's asynchronous list and returns it unchanged.
        /// </summary>
        private async Task<IList> GetBalanceListAsync(IQuery q)
        {
            return await q.ListAsync();
        }


        /// <summary>
        /// Runs one query per month window, starting at fromDate's month and continuing while the
        /// window's last day is on or before toDate. Each month's per-account sums are then spread
        /// into the month-named credit/debit pair of one row per account. The pair is chosen by
        /// calendar month, so two windows twelve months apart write to the same pair, and the later
        /// one overwrites it.
        /// </summary>
        public IList<TrialBalanceVO> GetMonthlyComparisonTrialBalance(TrialBalanceVO.Types type, int numbers, System.DateTime fromDate, System.DateTime toDate, CurrencyVO currency, BranchVO branch)
        {

            string debit = "LocalDebit";
            string credit = "LocalCredit";
            if (currency.Type == CurrencyVO.Types.Main)
            {
                credit = "MainCredit";
                debit = "MainDebit";
            }
            else if (currency.Type == CurrencyVO.Types.Other)
            {
                debit = "OtherDebit";
                credit = "OtherCredit";
            }

            var fromMonth = fromDate.Month;
            var toMonth = toDate.Month;
            var fromYear = fromDate.Year;

            var sDate = fromDate;
            var startMonth = fromDate.Month;
            // eDate is the last day of fromDate's month, so the first window runs from fromDate to
            // the end of that month.
            var eDate = new System.DateTime(fromDate.Year, fromDate.Month, System.DateTime.DaysInMonth(fromDate.Year, fromDate.Month));

            var multiQuery = Session.CreateMultiQuery();
            // A month whose last day falls after toDate is not queried. For example, a toDate in
            // the middle of a month stops the run at the month before it.
            while (eDate <= toDate)
            {
                var query = Session.CreateQuery(@"
			SELECT  SUM(t." + credit + "), SUM(t." + debit + @"), acc.Code, acc.LocalName, acc.EnglishName, acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
			FROM TeacherVO as t
            left  join t.Account acc
			left  join acc.Parent as accountParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (t.MovementDate BETWEEN :fromDate AND :toDate)
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
			GROUP BY  acc.Code,acc.LocalName, acc.EnglishName,acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            ORDER BY acc.Code
			")
                    .SetParameter("fromDate", sDate)
                    .SetParameter("toDate", eDate)
                    .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
                    .SetParameter("AllBranches", branch != null ? 0 : 1)
                    .SetCacheable(true)
                    .SetCacheMode(NHibernate.CacheMode.Get)
                    .SetReadOnly(true);

                multiQuery.Add(query);
                // AddMonths keeps the day number and clamps it to the end of a shorter month, so
                // eDate is reset to the month's last day. From a February end on the 28th,
                // AddMonths gives March 28, which the reset turns into March 31.
                eDate = eDate.AddMonths(1);
                eDate = new System.DateTime(eDate.Year, eDate.Month, System.DateTime.DaysInMonth(eDate.Year, eDate.Month));
                // sDate moves by whole months from fromDate, so each later window starts on
                // fromDate's day number.
                sDate = sDate.AddMonths(1);
            }
            // One result list per window, in month order; the loop below relies on that order to
            // know which month each list belongs to.
            var list = multiQuery.List();


            IList<TrialBalanceVO> trialBalances = new List<TrialBalanceVO>();
            TrialBalanceVO trialBalance = new TrialBalanceVO();
            TrialBalanceVO tempTrialBalance = new TrialBalanceVO();

            // startMonth follows the calendar month of the result list being read. after stays
            // true until the first wrap past December, and startNew is true from then on. Exactly
            // one of the two is always true, so the month branch chosen depends only on
            // startMonth.
            int position = -1;
            sDate = fromDate;
            var startNew = false;
            var after = true;
            foreach (IList monthRows in list)
            {
                foreach (object[] res in monthRows)
                {

                    // After the wrap past December, each row first appends an empty TrialBalanceVO
                    // before the account lookup.
                    if (startNew)
                    {
                        trialBalances.Add(new TrialBalanceVO());
                    }


                    // Single throws if two entries share the row's Id, so the lookup relies on
                    // each account being written to a single entry.
                    if (trialBalances.Any(o => o.Id == (System.Guid)res[5]))
                    {
                        position = trialBalances.IndexOf(trialBalances.Single(o => o.Id == (System.Guid)res[5]));

                    }
                    else
                    {
                        // For an account not yet present, position is the number of entries with a
                        // nonzero AccountCode, and one empty entry is appended. The row's fields
                        // are then written at that position.
                        position = trialBalances.Where(o => o.AccountCode != 0).ToList().Count;
                        trialBalances.Add(new TrialBalanceVO());

                    }

                    trialBalances[position].AccountCode = (long)res[2];
                    trialBalances[position].LocalName = (string)res[3];
                    trialBalances[position].EnglishName = (string)res[4];
                    trialBalances[position].Id = (System.Guid)res[5];
                    trialBalances[position].ParentId = res[6] != null ? (System.Guid)res[6] : System.Guid.Empty;
                    trialBalances[position].ParentTreeLevel = res[7] != null ? (int)res[7] : 0;
                    trialBalances[position].AccountType = (AccountVO.AccountTypes)res[8];
                    trialBalances[position].TreeLevel = (int)res[9];
                    // MovementDate ends up as the window start of the last month in which the
                    // account had rows.
                    trialBalances[position].MovementDate = sDate;
                    if (startMonth == 1 && after == true || startMonth == 1 && startNew == true)
                    {
                        trialBalances[position].JanuaryCredit = (decimal)res[0];
                        trialBalances[position].JanuaryDebit = (decimal)res[1];
                    }
                    else if (startMonth == 2 && after == true || startMonth == 2 && startNew == true)
                    {
                        trialBalances[position].FebruaryCredit = (decimal)res[0];
                        trialBalances[position].FebruaryDebit = (decimal)res[1];
                    }
                    else if (startMonth == 3 && after == true || startMonth == 3 && startNew == true)
                    {
                        trialBalances[position].MarchCredit = (decimal)res[0];
                        trialBalances[position].MarchDebit = (decimal)res[1];
                    }
                    else if (startMonth == 4 && after == true || startMonth == 4 && startNew == true)
                    {
                        trialBalances[position].AprilCredit = (decimal)res[0];
                        trialBalances[position].AprilDebit = (decimal)res[1];
                    }
                    else if (startMonth == 5 && after == true || startMonth == 5 && startNew == true)
                    {
                        trialBalances[position].MayCredit = (decimal)res[0];
                        trialBalances[position].MayDebit = (decimal)res[1];
                    }
                    else if (startMonth == 6 && after == true || startMonth == 6 && startNew == true)
                    {
                        trialBalances[position].JuneCredit = (decimal)res[0];
                        trialBalances[position].JuneDebit = (decimal)res[1];
                    }
                    else if (after == true && startMonth == 7 || startMonth == 7 && startNew == true)
                    {
                        trialBalances[position].JulyCredit = (decimal)res[0];
                        trialBalances[position].JulyDebit = (decimal)res[1];
                    }
                    else if (startMonth == 8 && after == true || startMonth == 8 && startNew == true)
                    {
                        trialBalances[position].AugustCredit = (decimal)res[0];
                        trialBalances[position].AugustDebit = (decimal)res[1];
                    }
                    else if (startMonth == 9 && after == true || startMonth == 9 && startNew == true)
                    {
                        trialBalances[position].SeptemberCredit = (decimal)res[0];
                        trialBalances[position].SeptemberDebit = (decimal)res[1];
                    }
                    else if (startMonth == 10 && after == true || startMonth == 10 && startNew == true)
                    {
                        trialBalances[position].OctoberCredit = (decimal)res[0];
                        trialBalances[position].OctoberDebit = (decimal)res[1];
                    }
                    else if (startMonth == 11 && after == true || startMonth == 11 && startNew == true)
                    {
                        trialBalances[position].NovemberCredit = (decimal)res[0];
                        trialBalances[position].NovemberDebit = (decimal)res[1];
                    }
                    else if (startMonth == 12 && after == true || startMonth == 12 && startNew == true)
                    {
                        trialBalances[position].DecemberCredit = (decimal)res[0];
                        trialBalances[position].DecemberDebit = (decimal)res[1];
                    }

                }

                // The month advances once per result list, even when that month returned no rows,
                // so each list stays aligned with its window.
                startMonth++;
                sDate = sDate.AddMonths(1);
                // Past December the month counter returns to 1, and the flags switch to the state
                // described above for later years.
                if (startMonth == 13)
                {
                    startMonth = 1;
                    startNew = true;
                    after = false;
                }

            }


            return trialBalances;
        }
        /// <summary>
        /// Combines two sums per account: movements dated strictly before fromDate fill the
        /// BeforeSelectedPeriod pair, and movements from fromDate through toDate fill the
        /// DuringSelectedPeriod pair. Accounts that have only period movements are added as new
        /// entries after the opening rows.
        /// </summary>
        public IList<TrialBalanceVO> GetMonthlyTrialBalance(TrialBalanceVO.Types type, int numbers, System.DateTime fromDate, System.DateTime toDate, CurrencyVO currency, BranchVO branch)
        {

            string debit = "LocalDebit";
            string credit = "LocalCredit";
            if (currency.Type == CurrencyVO.Types.Main)
            {
                credit = "MainCredit";
                debit = "MainDebit";
            }
            else if (currency.Type == CurrencyVO.Types.Other)
            {
                debit = "OtherDebit";
                credit = "OtherCredit";
            }


            var multiQuery = Session.CreateMultiQuery();
            var query2 = Session.CreateQuery(@"
			SELECT  SUM(t." + credit + "), SUM(t." + debit + @"), acc.Code, acc.LocalName, acc.EnglishName, acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
			FROM TeacherVO as t
             left  join t.Account acc
			left  join acc.Parent as accountParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (t.MovementDate < :fromDate)
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
			GROUP BY  acc.Code,acc.LocalName, acc.EnglishName,acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            ORDER BY acc.Code
			")
                .SetParameter("fromDate", fromDate)
                    .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
                    .SetParameter("AllBranches", branch != null ? 0 : 1)
                    .SetCacheable(true)
                    .SetCacheMode(NHibernate.CacheMode.Get)
                    .SetReadOnly(true);
            multiQuery.Add(query2);


            var query = Session.CreateQuery(@"
			SELECT  SUM(t." + credit + "), SUM(t." + debit + @"), acc.Code, acc.LocalName, acc.EnglishName, acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
			FROM TeacherVO as t
            left  join t.Account acc
			left  join acc.Parent as accountParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (t.MovementDate BETWEEN :fromDate AND :toDate)
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
			GROUP BY  acc.Code,acc.LocalName, acc.EnglishName,acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            ORDER BY acc.Code
			")
                    .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                    .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
                    .SetParameter("AllBranches", branch != null ? 0 : 1)
                    .SetCacheable(true)
                    .SetCacheMode(NHibernate.CacheMode.Get)
                    .SetReadOnly(true);
            multiQuery.Add(query);

            var list = multiQuery.List();


            IList<TrialBalanceVO> trialBalances = new List<TrialBalanceVO>();

            TrialBalanceVO trialBalance = new TrialBalanceVO();
            // When the parent is null, ParentId and ParentTreeLevel keep their defaults in this
            // loop, whereas the period loop writes Guid.Empty and 0 explicitly.
            foreach (object[] res in ((IList)list[0]))
            {
                trialBalance.BeforeSelectedPeriodCredit = (decimal)res[0];
                trialBalance.BeforeSelectedPeriodDebit = (decimal)res[1];
                trialBalance.AccountCode = (long)res[2];
                trialBalance.LocalName = (string)res[3];
                trialBalance.EnglishName = (string)res[4];
                trialBalance.Id = (System.Guid)res[5];
                if (res[6] != null)
                {
                    trialBalance.ParentId = (System.Guid)res[6];
                }
                if (res[7] != null)
                {
                    trialBalance.ParentTreeLevel = (int)res[7];
                }
                trialBalance.AccountType = (AccountVO.AccountTypes)res[8];
                trialBalance.TreeLevel = (int)res[9];
                trialBalances.Add(trialBalance);
                trialBalance = new TrialBalanceVO();

            }
            var position = 0;
            foreach (object[] res in ((IList)list[1]))
            {
                // Period rows are merged by account Id. Single throws if two entries share that
                // Id, and a new account's position is counted the same way as in the monthly
                // comparison.
                if (trialBalances.Any(o => o.Id == (System.Guid)res[5]))
                {
                    position = trialBalances.IndexOf(trialBalances.Single(o => o.Id == (System.Guid)res[5]));
                }
                else
                {
                    position = trialBalances.Where(o => o.AccountCode != 0).ToList().Count;

                    trialBalances.Add(new TrialBalanceVO());
                }

                trialBalances[position].DuringSelectedPeriodCredit = (decimal)res[0];
                trialBalances[position].DuringSelectedPeriodDebit = (decimal)res[1];
                trialBalances[position].AccountCode = (long)res[2];
                if (trialBalances[position].Debit - trialBalance.Credit > 0)
                {
                    trialBalances[position].BalanceDebit = trialBalance.Debit - trialBalance.Credit;
                }
                else
                {
                    trialBalances[position].BalanceCredit = trialBalance.Credit - trialBalance.Debit;
                }
                trialBalances[position].LocalName = (string)res[3];
                trialBalances[position].EnglishName = (string)res[4];
                trialBalances[position].Id = (System.Guid)res[5];
                trialBalances[position].ParentId = res[6] != null ? (System.Guid)res[6] : System.Guid.Empty;
                trialBalances[position].ParentTreeLevel = res[7] != null ? (int)res[7] : 0;
                trialBalances[position].AccountType = (AccountVO.AccountTypes)res[8];
                trialBalances[position].TreeLevel = (int)res[9];



            }


            return trialBalances;
        }

        /// <summary>
        /// Sums the period's movements for the given accounts only, and maps the rows with
        /// getTrialBalances, so Budget at index 10 comes from acc.Budget. A null accountIds binds a
        /// list holding one new random Guid, so the IN test matches no account and the result is
        /// empty.
        /// </summary>
        public IList<TrialBalanceVO> GetTaxReturnTotalBy(CurrencyVO currency, BranchVO branch, System.DateTime fromDate, System.DateTime toDate, System.Collections.Generic.List<System.Guid> accountIds)
        {

            string debit = "LocalDebit";
            string credit = "LocalCredit";
            if (currency.Type == CurrencyVO.Types.Main)
            {
                debit = "MainDebit";
                credit = "MainCredit";
            }
            else if (currency.Type == CurrencyVO.Types.Other)
            {
                debit = "OtherDebit";
                credit = "OtherCredit";
            }

            var query = Session.CreateQuery(@"
			SELECT  SUM(t." + credit + "), SUM(t." + debit + @"), acc.Code, acc.LocalName, acc.EnglishName, acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel
            , acc.Budget
			FROM TeacherVO as t
            left  join t.Account acc
			left  join acc.Parent as accountParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher

            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
			AND (t.MovementDate BETWEEN :fromDate AND :toDate)
            AND  acc.Id IN (:accountIds)
			GROUP BY  acc.Code,acc.LocalName, acc.EnglishName,acc.Id,accountParent.Id,accountParent.AccountLevel,acc.AccountType, acc.AccountLevel, acc.Budget
            ORDER BY acc.Code
			")
                .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
                .SetParameter("AllBranches", branch != null ? 0 : 1)
                .SetParameter("fromDate", fromDate)
                .SetParameterList("accountIds", accountIds == null ? new List<System.Guid> { System.Guid.NewGuid() } : accountIds)
                .SetParameter("toDate", toDate)
                .SetCacheable(true)
                .SetCacheMode(NHibernate.CacheMode.Get)
                .SetReadOnly(true);

            var list = query.List();
            // The rows go through the shared mapper, which sets one of the two balance fields and
            // marks each row's NodeType as Sub.
            return getTrialBalances(list);
        }


    }
}
