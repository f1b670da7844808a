/*
 * Reads salary calculation runs, their per-employee lines and related element and once-off items
 * through HQL queries on the repository Session. The results serve search screens, reports, code
 * and number allocation, and moving from run to run. The search and report methods share one
 * filter pattern: a salary-month range, a run-number range where a toCode of 0 means no upper
 * bound, and optional branch, employee, user and department filters. Each optional filter is
 * paired with a 0/1 flag that switches it off. Those methods return untyped rows whose column
 * order is the contract with callers, and they return null when anything throws. The navigation
 * and numbering helpers order runs by the integer Number rather than by Code.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Data.VO.HR.Salary;
using NHibernate;
using NHibernate.Criterion;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.Accounts;

namespace Data.DAO.HR
{
    /// <summary>
    /// Keeps no fields of its own. Every method builds a query on the Session and returns an
    /// entity, a scalar or a non-generic IList of object arrays. Callers read those arrays by
    /// position, so changing a SELECT list changes what every caller reads.
    /// </summary>
    public class SalaryCalculationDAO: RepositoryBase
    {

        /// <summary>
        /// Returns one row per run: Id, Code, Number, SalaryMonth, the two names, Note, the five
        /// totals and EmployeeCount. The employee, branch and department filters look inside each
        /// run through subqueries on its employee lines. A run therefore matches when any single
        /// line has that employee, or an employee currently in that branch or one of those
        /// departments.
        /// </summary>
        public IList GetBySearch(DateTime fromDate,DateTime toDate, int fromCode, int toCode, BranchVO branch, EmployeeVO employee,
          string code,  List<Guid> userIds, string note, List<Guid> departmentIds)
        {
            try
            {


                // A toCode of 0 leaves the range open at the top. With fromCode 5 and toCode 0,
                // the BETWEEN runs from 5 to Int32.MaxValue, so every run numbered 5 or higher
                // passes.
                if (toCode == 0)
                    toCode = Int32.MaxValue;

                // Each optional filter reads "(condition OR 1 = :AllX)". The flag is bound to 1
                // when the filter is absent, which makes the clause true, and to 0 when it is
                // given, which leaves only the condition. An empty id list is replaced by a single
                // Guid.Empty so the IN list is never empty, and its flag of 1 then makes the
                // clause true anyway. Rows with a null Note always pass the note clause.
                return Session.CreateQuery(@"
			SELECT salaryCalc.Id,salaryCalc.Code, salaryCalc.Number, salaryCalc.SalaryMonth, salaryCalc.LocalName, salaryCalc.EnglishName, salaryCalc.Note
            ,salaryCalc.BasicSalaryTotal,salaryCalc.AllowanceTotal,salaryCalc.DeductionTotal,salaryCalc.OnceOffAllowanceTotal,salaryCalc.OnceOffDeductionTotal
            ,salaryCalc.EmployeeCount

			FROM SalaryCalculationVO as salaryCalc
            LEFT OUTER JOIN salaryCalc.Branch as branch
            LEFT OUTER JOIN salaryCalc.UserEdited as userEdited

			WHERE
			(salaryCalc.SalaryMonth BETWEEN :fromDate AND :toDate)
			AND (salaryCalc.Number BETWEEN :fromCode AND :toCode)
			AND ( :employeeId IN
                (
                    SELECT salaryCalcEmployee.Employee.Id
                    FROM SalaryCalcEmployeeVO as salaryCalcEmployee
                    LEFT OUTER JOIN salaryCalcEmployee.SalaryCalculation as salaryCalculation2
                    WHERE salaryCalculation2.Id = salaryCalc.Id
                )
                    OR 1= :AllEmployeeId
                )

			AND  (salaryCalc.Note Like : note OR salaryCalc.Note is NULL)
			AND ( userEdited.Id IN (:userIds) OR 1= :AlluserIds)

            AND ( EXISTS
                    (
                        SELECT distinct (department3.Id)
                        FROM SalaryCalcEmployeeVO as salaryCalcEmployee3
                        LEFT  JOIN salaryCalcEmployee3.SalaryCalculation as salaryCalculation3
                        LEFT  JOIN salaryCalcEmployee3.Employee as employee3
                        LEFT  JOIN employee3.Department as department3
                        WHERE salaryCalculation3.Id = salaryCalc.Id AND department3.Id IN (:departmentIds)
                    )
                OR 1= :AllDepartments
                )

            AND ( :branch IN
                    (
                        SELECT distinct (branch3.Id)
                        FROM SalaryCalcEmployeeVO as salaryCalcEmployee3
                        LEFT  JOIN salaryCalcEmployee3.SalaryCalculation as salaryCalculation3
                        LEFT  JOIN salaryCalcEmployee3.Employee as employee3
                        LEFT  JOIN employee3.Branch as branch3
                        WHERE salaryCalculation3.Id = salaryCalc.Id
                    )
                OR 1= :AllBranch
                )
			").SetParameter("fromDate", fromDate)
        .SetParameter("toDate", toDate)
		.SetParameter("note", "%" + note + "%")
		.SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
		.SetParameter("AllBranch", branch != null ? 0 : 1)
		.SetParameter("fromCode", fromCode)
		.SetParameter("toCode", toCode)
		.SetParameter("employeeId", employee != null ? employee.Id : Guid.Empty)
		.SetParameter("AllEmployeeId", employee != null ? 0 : 1)
		.SetParameterList("departmentIds", departmentIds.Count == 0 ? new List<Guid> { Guid.Empty } : departmentIds)
		.SetParameter("AllDepartments", (departmentIds.Count > 0 ? 0 : 1))
		.SetParameterList("userIds", userIds.Count == 0 ? new List<Guid> { Guid.Empty } : userIds)
		.SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1)
		.SetReadOnly(true).List();
            }
            catch (Exception ex)
            {

                // Binding and execution errors both end here. An empty search returns an empty
                // list and a failure returns null, so callers must handle null separately.
                return null;
            }
        }

        /// <summary>
        /// Loads the run with this Code together with its branch, department, employee and entry
        /// voucher in one query. SetMaxResults(1) keeps a single row when several runs share a
        /// code, so UniqueResult does not fail on duplicates. The method returns null when no run
        /// has the code.
        /// </summary>
        public SalaryCalculationVO GetSalaryCalculationBy(string code)
        {

            return Session.CreateQuery(@"
			FROM SalaryCalculationVO as salaryCalculation

            LEFT JOIN FETCH salaryCalculation.Branch
            LEFT JOIN FETCH salaryCalculation.Department
            LEFT JOIN FETCH salaryCalculation.Employee
            LEFT JOIN FETCH salaryCalculation.EntryVoucher

			WHERE salaryCalculation.Code = :code
			")
            .SetParameter("code", code)
            .SetMaxResults(1)
			.UniqueResult<SalaryCalculationVO>();
        }

        /// <summary>
        /// Returns one row per employee line rather than per run. Unlike GetBySearch, the branch
        /// filter here compares the run's own Branch, and the employee filter compares the line's
        /// employee directly. Columns 0 to 6 are the line's salary figures, 7 is the line Note and
        /// 8 is the run Id. Rows are sorted by salary month, and the method returns null on any
        /// exception.
        /// </summary>
        public IList GetSalaryCalcEmployeeBy(DateTime fromDate, DateTime toDate, int fromCode, int toCode, BranchVO branch, EmployeeVO employee,
       string code, List<Guid> userIds, string note)
        {
            try
            {


                // Same open upper bound as the other searches: 0 becomes Int32.MaxValue.
                if (toCode == 0)
                    toCode = Int32.MaxValue;


                // The note pattern wraps the text in wildcards, so "bonus" becomes "%bonus%". A
                // null note concatenates to "%%", which matches any non-null note. Lines with a
                // null Note pass through the IS NULL branch in either case.
                return Session.CreateQuery(@"
			SELECT salaryCalcEmployee.Id,salaryCalcEmployee.BasicSalary,salaryCalcEmployee.AllowanceTotal,salaryCalcEmployee.DeductionTotal,salaryCalcEmployee.OnceOffAllowanceTotal,salaryCalcEmployee.OnceOffDeductionTotal,salaryCalcEmployee.NetSalaryTotal
            ,salaryCalcEmployee.Note
            ,salaryCalcEmployee.SalaryCalculation.Id , salaryCalcEmployee.SalaryCalculation.Code, salaryCalcEmployee.SalaryCalculation.LocalName, salaryCalcEmployee.SalaryCalculation.EnglishName
            ,salaryCalcEmployee.SalaryCalculation.SalaryMonth
            ,salaryCalcEmployee.SalaryElementCalcEmployee.SalaryElement
			,salaryCalcEmployee.Employee.Id,salaryCalcEmployee.Employee.LocalName,salaryCalcEmployee.Employee.EnglishName,salaryCalcEmployee.Employee.Code
            ,salaryCalcEmployee.SalaryElementCalcEmployee.Id

            FROM SalaryCalcEmployeeVO as salaryCalcEmployee

			WHERE

			(salaryCalcEmployee.SalaryCalculation.SalaryMonth BETWEEN :fromDate AND :toDate)
			AND (salaryCalcEmployee.SalaryCalculation.Branch.Id = :branch OR 1= :AllBranch)
			AND (salaryCalcEmployee.SalaryCalculation.Number BETWEEN :fromCode AND :toCode)
			AND ( salaryCalcEmployee.Employee.Id = :employeeId  OR 1= :AllEmployeeId)
			AND  ( salaryCalcEmployee.SalaryCalculation.LocalName Like : code
			OR salaryCalcEmployee.SalaryCalculation.EnglishName Like : code
            OR salaryCalcEmployee.SalaryCalculation.Number Like : code
			OR salaryCalcEmployee.SalaryCalculation.Code Like : code )
			AND  (salaryCalcEmployee.Note Like : note OR salaryCalcEmployee.Note is NULL)
			AND ( salaryCalcEmployee.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)

            ORDER BY salaryCalcEmployee.SalaryCalculation.SalaryMonth
			").SetParameter("fromDate", fromDate)
            .SetParameter("toDate", toDate)
		    .SetParameter("code", "%" + "%")
		    .SetParameter("note", "%" + note + "%")
		    .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
		    .SetParameter("AllBranch", branch != null ? 0 : 1)
		    .SetParameter("fromCode", fromCode)
		    .SetParameter("toCode", toCode)
		    .SetParameter("employeeId", employee != null ? employee.Id : Guid.Empty)
		    .SetParameter("AllEmployeeId", employee != null ? 0 : 1)
		    .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid> { Guid.Empty } : userIds)
		    .SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1).List();
            }
            catch (Exception ex)
            {

                // Any failure returns null rather than throwing.
                return null;
            }
        }


        /// <summary>
        /// When either id list is empty, one freshly generated Guid is added to it. A new random
        /// Guid matches no row, so the IN list can still be bound and simply selects nothing. The
        /// caller's lists are changed in place and keep the added element after the call.
        /// </summary>
        public IList GetSalaryElementItems_OnceOffItems(List<Guid> salaryElementIds, List<Guid> salaryCalcEmployeeIds)
        {
            if (salaryElementIds.Count == 0)
                salaryElementIds.Add(Guid.NewGuid());

            if (salaryCalcEmployeeIds.Count == 0)
                salaryCalcEmployeeIds.Add(Guid.NewGuid());

            IMultiQuery multiQuery = Session.CreateMultiQuery();

            Session.CreateQuery(@"
			SELECT salaryElementItem.Id,salaryElementItem.Amount,salaryElementItem.ElementKind,salaryElementItem.Element.LocalName, salaryElementItem.Element.EnglishName
            ,salaryElementItem.SalaryElement.Id
            ,salaryElementItem.SalaryElement.Employee.Id
            FROM SalaryElementItemVO as salaryElementItem

			WHERE
			salaryElementItem.SalaryElement.Id IN (:salaryElementIds)
			")
           .SetParameterList("salaryElementIds", salaryElementIds);


            // Selects the once-off items attached to the given employee lines, with the once-off
            // header's Kind and Id and the employee Id. Callers can group these rows per line or
            // per employee.
            IQuery query = Session.CreateQuery(@"
			SELECT salaryOnceOffItem.Id,salaryOnceOffItem.Amount
            ,salaryOnceOffItem.Element.LocalName, salaryOnceOffItem.Element.EnglishName
            ,salaryOnceOffItem.SalaryOnceOff.Kind,salaryOnceOffItem.SalaryOnceOff.Id
            ,salaryOnceOffItem.Employee.Id
            ,salaryOnceOffItem.SalaryCalcEmployee.Id
            FROM SalaryOnceOffItemVO as salaryOnceOffItem
			WHERE
            salaryOnceOffItem.SalaryCalcEmployee.Id IN (:salaryCalcEmployeeIds)
			")
           .SetParameterList("salaryCalcEmployeeIds", salaryCalcEmployeeIds);

            multiQuery.Add(query);


            // List returns one inner list for each query added to the multi-query, in the order
            // the queries were added.
            return multiQuery.List();
        }

        /// <summary>
        /// Returns true when a run other than this one, judged by Id, already uses the same Code.
        /// Excluding its own Id means a stored run can be saved again with its unchanged code. For
        /// a new run whose Id is not stored yet, any run with that code counts.
        /// </summary>
        public bool IsCodeExist(SalaryCalculationVO salaryCalculation)
        {
            return Session.Query<SalaryCalculationVO>().Any(o => o.Code == salaryCalculation.Code && o.Id != salaryCalculation.Id);
        }

        /// <summary>
        /// Loads the run by Id with the same fetched associations as GetSalaryCalculationBy, and
        /// returns null when no run has this Id.
        /// </summary>
        public SalaryCalculationVO GetById(Guid salaryCalculationId)
        {

            return Session.CreateQuery(@"
			FROM SalaryCalculationVO as salaryCalculation

            LEFT JOIN FETCH salaryCalculation.Branch
            LEFT JOIN FETCH salaryCalculation.Department
            LEFT JOIN FETCH salaryCalculation.Employee
            LEFT JOIN FETCH salaryCalculation.EntryVoucher

			WHERE salaryCalculation.Id = :id
			")
            .SetParameter("id", salaryCalculationId)
            .UniqueResult<SalaryCalculationVO>();
        }

        /// <summary>
        /// Returns true when the employee already has a line in another run for the same salary
        /// month. The run being edited is excluded, so its own lines do not count. If employee E is
        /// in run A for a month, checking A gives false, while checking a new run B for that month
        /// gives true. SalaryMonth must be equal exactly, so the stored value and the argument need
        /// the same day and time.
        /// </summary>
        public bool HasSalaryCalculated(Guid employeeId, Guid salaryCalculationId, DateTime salaryMonth)
        {
        
            var count = Session.CreateQuery(@"
			SELECT COUNT (*)
			FROM SalaryCalcEmployeeVO as salaryCalcEmployee
			WHERE
			salaryCalcEmployee.SalaryCalculation.Id <> : salaryCalculationId
			AND salaryCalcEmployee.SalaryCalculation.SalaryMonth = :salaryMonth
			AND salaryCalcEmployee.Employee.Id = :employeeId
			")
            .SetParameter("salaryCalculationId", salaryCalculationId)
            .SetParameter("salaryMonth", salaryMonth)
            .SetParameter("employeeId", employeeId)
            .UniqueResult<long>();
            // COUNT(*) comes back as a long, and any non-zero count means the employee was already
            // calculated elsewhere.
            if (count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Returns the Code of the run with the highest Number. Ordering by Number avoids depending
        /// on how code strings sort as text. The method returns null when no run exists.
        /// </summary>
        public string GetLastCode()
        {


            return Session.CreateQuery(@"
			SELECt salaryCalculation.Code FROM SalaryCalculationVO as salaryCalculation
			ORDER BY salaryCalculation.Number DESC
			").SetMaxResults(1).UniqueResult<string>();

        }

        /// <summary>
        /// Returns the next number to assign. When the highest stored Number is 41, it returns 42.
        /// Gaps below the maximum are never filled.
        /// </summary>
        public int GetLastNumber()
        {


            return Session.CreateQuery(@"
			SELECt MAX (salaryCalculation.Number) FROM SalaryCalculationVO as salaryCalculation
			")
              .SetMaxResults(1).UniqueResult<int>() + 1;

        }

        /// <summary>
        /// Reads only the employee's AccruedSalaryAccount entity. It returns null when the employee
        /// does not exist or has no account set.
        /// </summary>
        public AccountVO getEmployeeAccruedSalaryAccount(Guid id)
        {
            return Session.CreateQuery(@"
			SELECt employee.AccruedSalaryAccount
            FROM EmployeeVO as employee
            WHERE employee.Id =:id
			")
            .SetParameter("id", id)
            .UniqueResult<AccountVO>();
        }

        /// <summary>
        /// Department and branch filters use the employee's current department and branch, not
        /// values stored on the run. As in GetBySearch, every entry in departmentIds is matched
        /// through IN.
        /// </summary>
        public IList GetSalaryElementCalcEmployee(DateTime fromDate, DateTime toDate, int fromCode, int toCode, BranchVO branch, EmployeeVO employee,
    string code, List<Guid> userIds, string note, List<Guid> departmentIds)
        {
            try
            {


                if (toCode == 0)
                    toCode = Int32.MaxValue;


                // The query starts from SalaryElementCalcEmployeeVO rows, so an employee line with
                // no such record does not appear. WorkingDays sits right after Note, which moves
                // every later column one position compared with GetSalaryCalcEmployeeBy. The run
                // Id is at index 9 here and at index 8 there.
                return Session.CreateQuery(@"
			SELECT salaryCalcEmployee.Id,salaryCalcEmployee.BasicSalary,salaryCalcEmployee.AllowanceTotal,salaryCalcEmployee.DeductionTotal,salaryCalcEmployee.OnceOffAllowanceTotal,salaryCalcEmployee.OnceOffDeductionTotal,salaryCalcEmployee.NetSalaryTotal
            ,salaryCalcEmployee.Note,salaryCalcEmployee.WorkingDays
            ,salaryCalcEmployee.SalaryCalculation.Id , salaryCalcEmployee.SalaryCalculation.Code, salaryCalcEmployee.SalaryCalculation.LocalName, salaryCalcEmployee.SalaryCalculation.EnglishName
            ,salaryCalcEmployee.SalaryCalculation.SalaryMonth
            ,salaryCalcEmployee.SalaryElementCalcEmployee.SalaryElement
			,employee.Id,employee.LocalName,employee.EnglishName,employee.Code
            ,salaryElementCalcEmployee.Id

            FROM SalaryElementCalcEmployeeVO as salaryElementCalcEmployee
            LEFT JOIN salaryElementCalcEmployee.SalaryCalcEmployee as salaryCalcEmployee
            LEFT JOIN salaryCalcEmployee.SalaryElementCalcEmployee as salaryElementCalcEmployee2
            LEFT JOIN salaryElementCalcEmployee.SalaryElement as salaryElement
            LEFT JOIN salaryCalcEmployee.Employee as employee
            LEFT JOIN employee.Department as department
            LEFT OUTER JOIN employee.Branch as branch
			WHERE

			(salaryCalcEmployee.SalaryCalculation.SalaryMonth BETWEEN :fromDate AND :toDate)
			AND (branch.Id = :branch OR 1= :AllBranch)
			AND (salaryCalcEmployee.SalaryCalculation.Number BETWEEN :fromCode AND :toCode)
			AND ( salaryCalcEmployee.Employee.Id = :employeeId  OR 1= :AllEmployeeId)
			AND  ( salaryCalcEmployee.SalaryCalculation.LocalName Like : code
			OR salaryCalcEmployee.SalaryCalculation.EnglishName Like : code
            OR salaryCalcEmployee.SalaryCalculation.Number Like : code
			OR salaryCalcEmployee.SalaryCalculation.Code Like : code )
			AND  (salaryCalcEmployee.Note Like : note OR salaryCalcEmployee.Note is NULL)
			AND ( salaryCalcEmployee.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)
            AND ( department.Id IN (:departmentIds) OR 1= :AllDepartments)

            ORDER BY salaryCalcEmployee.SalaryCalculation.SalaryMonth
			").SetParameter("fromDate", fromDate)
            .SetParameter("toDate", toDate)
		    .SetParameter("code", "%" + "%")
		    .SetParameter("note", "%" + note + "%")
		    .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
		    .SetParameter("AllBranch", branch != null ? 0 : 1)
		    .SetParameter("fromCode", fromCode)
		    .SetParameter("toCode", toCode)
		    .SetParameter("employeeId", employee != null ? employee.Id : Guid.Empty)
		    .SetParameter("AllEmployeeId", employee != null ? 0 : 1)
		    .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid> { Guid.Empty } : userIds)
		    .SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1)
            .SetParameterList("departmentIds", departmentIds.Count == 0 ? new List<Guid> { Guid.Empty } : departmentIds)
		   .SetParameter("AllDepartments", departmentIds.Count > 0 ? 0 : 1)

            .List();
            }
            catch (Exception e)
            {

                // Any failure returns null rather than throwing.
                return null;
            }
        }



        /// <summary>
        /// Builds two queries with identical filters and runs them together as one multi-query. The
        /// result holds two inner lists: first the calculated element items, with ElementKind and
        /// the element's IsDefault and IsBasicSalary flags, then the once-off items. Both lists are
        /// sorted by salary month. Branch and department are taken from the employee's current
        /// record, not from the run. The method returns null on failure.
        /// </summary>
        public IList GetSalaryMonthlyReport(DateTime fromDate, DateTime toDate, int fromCode, int toCode, BranchVO branch, EmployeeVO employee,
string code, List<Guid> userIds, string note, List<Guid> departmentIds)
        {
            try
            {
                // The order of the Add calls fixes the order of the inner lists. Callers that read
                // index 0 as calculated items and index 1 as once-off items depend on it.
                IMultiQuery multiQuery = Session.CreateMultiQuery();

                if (toCode == 0)
                    toCode = Int32.MaxValue;


                // Rows come from calculated element items, with the element reached through the
                // element item. Layout: run Id, Code, SalaryMonth, Amount, Note, ElementKind,
                // element Code and names, IsDefault, IsBasicSalary, then employee Id at index 11,
                // followed by Code and names.
                var calculatedItemsQuery = Session.CreateQuery(@"
			SELECT
            salaryCalcEmployee.SalaryCalculation.Id , salaryCalcEmployee.SalaryCalculation.Code ,salaryCalcEmployee.SalaryCalculation.SalaryMonth
            ,salaryCalculatedElementItem.Amount,salaryCalculatedElementItem.Note
            ,salaryElementItem.ElementKind
            ,element.Code, element.LocalName, element.EnglishName,  element.IsDefault, element.IsBasicSalary
			,employee.Id,employee.Code,employee.LocalName,employee.EnglishName

            FROM  SalaryCalculatedElementItemVO as salaryCalculatedElementItem
            LEFT JOIN salaryCalculatedElementItem.SalaryElementItem as salaryElementItem
            LEFT JOIN salaryElementItem.Element as element
            LEFT JOIN salaryCalculatedElementItem.SalaryCalcEmployee as salaryCalcEmployee
            LEFT JOIN salaryCalcEmployee.SalaryCalculation as salaryCalculation

            LEFT JOIN salaryCalcEmployee.Employee as employee
            LEFT OUTER JOIN employee.Branch as branch
            LEFT JOIN employee.Department as department

			WHERE

			(salaryCalcEmployee.SalaryCalculation.SalaryMonth BETWEEN :fromDate AND :toDate)
			AND (branch.Id = :branch OR 1= :AllBranch)
			AND (salaryCalcEmployee.SalaryCalculation.Number BETWEEN :fromCode AND :toCode)
			AND ( salaryCalcEmployee.Employee.Id = :employeeId  OR 1= :AllEmployeeId)
			AND  ( salaryCalcEmployee.SalaryCalculation.LocalName Like : code
			OR salaryCalcEmployee.SalaryCalculation.EnglishName Like : code
            OR salaryCalcEmployee.SalaryCalculation.Number Like : code
			OR salaryCalcEmployee.SalaryCalculation.Code Like : code )
			AND  (salaryCalcEmployee.Note Like : note OR salaryCalcEmployee.Note is NULL)
			AND ( salaryCalcEmployee.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)
            AND ( department.Id IN (:departmentIds) OR 1= :AllDepartments)

            ORDER BY salaryCalcEmployee.SalaryCalculation.SalaryMonth
			").SetParameter("fromDate", fromDate)
          .SetParameter("toDate", toDate)
		    .SetParameter("code", "%" + "%")
		    .SetParameter("note", "%" + note + "%")
		    .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
		    .SetParameter("AllBranch", branch != null ? 0 : 1)
		    .SetParameter("fromCode", fromCode)
		    .SetParameter("toCode", toCode)
		    .SetParameter("employeeId", employee != null ? employee.Id : Guid.Empty)
		    .SetParameter("AllEmployeeId", employee != null ? 0 : 1)
		    .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid> { Guid.Empty } : userIds)
		    .SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1)
            .SetParameterList("departmentIds", departmentIds.Count == 0 ? new List<Guid> { Guid.Empty } : departmentIds)
		    .SetParameter("AllDepartments", departmentIds.Count > 0 ? 0 : 1);

                multiQuery.Add(calculatedItemsQuery);

                // The once-off layout differs from the first query. The once-off header's Kind
                // comes before Amount, and there are no IsDefault or IsBasicSalary columns, so the
                // employee Id sits at index 9 instead of 11.
                var onceOffItemsQuery = Session.CreateQuery(@"
			SELECT
            salaryCalcEmployee.SalaryCalculation.Id , salaryCalcEmployee.SalaryCalculation.Code ,salaryCalcEmployee.SalaryCalculation.SalaryMonth
            ,salaryOnceOffItem.SalaryOnceOff.Kind,salaryOnceOffItem.Amount,salaryOnceOffItem.Note
            ,element.Code, element.LocalName, element.EnglishName
			,employee.Id,employee.Code,employee.LocalName,employee.EnglishName

            FROM  SalaryOnceOffItemVO as salaryOnceOffItem
            LEFT JOIN salaryOnceOffItem.Element as element
            LEFT JOIN salaryOnceOffItem.SalaryCalcEmployee as salaryCalcEmployee
            LEFT JOIN salaryCalcEmployee.SalaryCalculation as salaryCalculation
            LEFT JOIN salaryCalcEmployee.Employee as employee
            LEFT OUTER JOIN employee.Branch as branch
            LEFT JOIN employee.Department as department

			WHERE

			(salaryCalcEmployee.SalaryCalculation.SalaryMonth BETWEEN :fromDate AND :toDate)
			AND (branch.Id = :branch OR 1= :AllBranch)
			AND (salaryCalcEmployee.SalaryCalculation.Number BETWEEN :fromCode AND :toCode)
			AND ( salaryCalcEmployee.Employee.Id = :employeeId  OR 1= :AllEmployeeId)
			AND  ( salaryCalcEmployee.SalaryCalculation.LocalName Like : code
			OR salaryCalcEmployee.SalaryCalculation.EnglishName Like : code
            OR salaryCalcEmployee.SalaryCalculation.Number Like : code
			OR salaryCalcEmployee.SalaryCalculation.Code Like : code )
			AND  (salaryCalcEmployee.Note Like : note OR salaryCalcEmployee.Note is NULL)
			AND ( salaryCalcEmployee.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)
            AND ( department.Id IN (:departmentIds) OR 1= :AllDepartments)

            ORDER BY salaryCalcEmployee.SalaryCalculation.SalaryMonth
			").SetParameter("fromDate", fromDate)
          .SetParameter("toDate", toDate)
		    .SetParameter("code", "%" + "%")
		    .SetParameter("note", "%" + note + "%")
		    .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
		    .SetParameter("AllBranch", branch != null ? 0 : 1)
		    .SetParameter("fromCode", fromCode)
		    .SetParameter("toCode", toCode)
		    .SetParameter("employeeId", employee != null ? employee.Id : Guid.Empty)
		    .SetParameter("AllEmployeeId", employee != null ? 0 : 1)
		    .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid> { Guid.Empty } : userIds)
		    .SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1)
            .SetParameterList("departmentIds", departmentIds.Count == 0 ? new List<Guid> { Guid.Empty } : departmentIds)
		    .SetParameter("AllDepartments", departmentIds.Count > 0 ? 0 : 1);

                multiQuery.Add(onceOffItemsQuery);

                return multiQuery.List();
            }
            catch (Exception e)
            {

                return null;
            }
        }

        /// <summary>
        /// Returns the employee's ServiceEndDate, or null when no usable end date is stored.
        /// </summary>
        public DateTime? getEmployeeServiceEndDate(Guid employeeId)
        {
            DateTime? date = Session.CreateQuery(@"
			SELECT emp.ServiceEndDate

            FROM EmployeeVO as emp

			WHERE
			emp.Id = :employeeId

			")
        .SetParameter("employeeId", employeeId).UniqueResult<DateTime>();
            if (date.HasValue)
            {
                // Any year of 1800 or earlier counts as no end date. A placeholder such as
                // DateTime.MinValue, in year 1, therefore comes back as null.
                if (date.Value.Year > 1800)
                {
                    return date;
                }

            }

            return null;
           
        }



        /// <summary>
        /// Returns the run with the lowest Number, or null when there are no runs. SetMaxResults(1)
        /// keeps a single row if that number is repeated.
        /// </summary>
        public SalaryCalculationVO GetFirstSalaryCalculation()
        {
            return Session.CreateQuery(@"
			FROM SalaryCalculationVO as salaryCalculation
			WHERE
			salaryCalculation.Number = (SELECT Min(salaryCalculation2.Number) FROM SalaryCalculationVO as salaryCalculation2)
			").SetMaxResults(1).UniqueResult<SalaryCalculationVO>();
        }

        /// <summary>
        /// Returns the run with the highest Number, or null when there are no runs.
        /// SetMaxResults(1) keeps a single row if that number is repeated.
        /// </summary>
        public SalaryCalculationVO GetLastSalaryCalculation()
        {
            return Session.CreateQuery(@"
			FROM SalaryCalculationVO as salaryCalculation
			WHERE
			salaryCalculation.Number = (SELECT Max(salaryCalculation2.Number) FROM SalaryCalculationVO as salaryCalculation2)
			").SetMaxResults(1).UniqueResult<SalaryCalculationVO>();
        }

        /// <summary>
        /// The run with the smallest number above the given one, so gaps are skipped; null after
        /// the last.
        /// </summary>
        public SalaryCalculationVO GetNextSalaryCalculation(int number)
        {
            // With stored numbers 3, 4 and 7, an argument of 4 gives run 7 and an argument of 7
            // gives null. The argument need not be a stored number, so 5 also gives run 7.
            return Session.CreateQuery(@"
			FROM SalaryCalculationVO as salaryCalculation
			WHERE
			salaryCalculation.Number = (SELECT Min(salaryCalculation2.Number) FROM SalaryCalculationVO as salaryCalculation2 WHERE salaryCalculation2.Number > :number)
			").SetParameter("number", number).SetMaxResults(1).UniqueResult<SalaryCalculationVO>();
        }

        /// <summary>
        /// The run with the largest number below the given one; null before the first.
        /// </summary>
        public SalaryCalculationVO GetPreviousSalaryCalculation(int number)
        {
            // With stored numbers 3, 4 and 7, an argument of 7 gives run 4 and an argument of 3
            // gives null. An argument of 6 also gives run 4.
            return Session.CreateQuery(@"
			FROM SalaryCalculationVO as salaryCalculation
			WHERE
			salaryCalculation.Number = (SELECT Max(salaryCalculation2.Number) FROM SalaryCalculationVO as salaryCalculation2 WHERE salaryCalculation2.Number < :number)
			").SetParameter("number", number).SetMaxResults(1).UniqueResult<SalaryCalculationVO>();
        }
    }
}
