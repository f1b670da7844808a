/*
 * Reads salary once-off records and their items through the NHibernate Session inherited from
 * RepositoryBase, and returns either raw object-array rows or entity lists. The two search methods
 * build HQL strings that share the same filters, and a null branch, kind or employee turns its
 * filter off through a 0/1 flag parameter. Payroll lookups find items not yet calculated for given
 * employees and return their parent records. Other methods find a record by id or text, step
 * through records by Number, and find the next number and check code clashes within a kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.VO.HR;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using Data.VO.Commons;
using Data.VO.HR.Salary;

namespace Data.DAO.HR
{
    /// <summary>
    /// Keeps no state of its own, and every query runs on the inherited Session.
    /// </summary>
    public class SalaryOnceOffDAO : RepositoryBase
    {

        /// <summary>
        /// Returns a two-element list from one multi-query: the first element is the header rows
        /// and the second is the item rows that match the same filters. Returns null if anything
        /// throws.
        /// </summary>
        public System.Collections.IList GetBySearch(DateTime fromDate, DateTime toDate, int fromCode, int toCode, SalaryOnceOffVO.Kinds? kind, BranchVO branch, EmployeeVO employee, string note, List<Guid> userIds, bool isEffectiveDate)
        {
            try
            {
                // A toCode of 0 means no upper bound, so fromCode 5 with toCode 0 searches Number
                // between 5 and 2147483647.
                if (toCode == 0)
                {
                    toCode = int.MaxValue;
                }
                // Only this fixed column name is spliced into the HQL text, and all user values go
                // in as bound parameters.
                string dateColumn = "OnceOffDate";
                if (isEffectiveDate)
                {
                    dateColumn = "EffectiveDate";
                }

                // Each header row holds, in order: Id, Code, Number, OnceOffDate, EffectiveDate,
                // Note, Kind, branch LocalName and EnglishName, the sum of item amounts, the item
                // count and the count of calculated items. A null branch, kind or employee still
                // binds a placeholder value, but its flag is set to 1, so "1 = :flag" is true and
                // the filter passes every row. A null note becomes "%%", which matches any
                // non-null Code or Note. The employee filter keeps a header when that employee
                // appears on any of its items.
                IQuery headersQuery = Session.CreateQuery(@"
			SELECT salaryOnceOff.Id,salaryOnceOff.Code, salaryOnceOff.Number , salaryOnceOff.OnceOffDate ,salaryOnceOff.EffectiveDate,salaryOnceOff.Note,salaryOnceOff.Kind
			,branch.LocalName,branch.EnglishName
			,(SELECT SUM (salaryOnceOffItem.Amount) FROM SalaryOnceOffItemVO as salaryOnceOffItem WHERE salaryOnceOffItem.SalaryOnceOff.Id = salaryOnceOff.Id)

            ,(SELECT COUNT (salaryOnceOffItem.Id) FROM SalaryOnceOffItemVO as salaryOnceOffItem WHERE salaryOnceOffItem.SalaryOnceOff.Id = salaryOnceOff.Id)
            ,(SELECT COUNT (salaryOnceOffItem.Id) FROM SalaryOnceOffItemVO as salaryOnceOffItem WHERE salaryOnceOffItem.SalaryOnceOff.Id = salaryOnceOff.Id AND salaryOnceOffItem.IsCalculated)

			FROM SalaryOnceOffVO as salaryOnceOff
			LEFT JOIN salaryOnceOff.Branch as branch
			WHERE
			(salaryOnceOff." + dateColumn + @" BETWEEN :fromDate AND :toDate)
			AND (salaryOnceOff.Branch.Id = :branch OR 1= :AllBranch)
			AND (salaryOnceOff.Number BETWEEN :fromCode AND :toCode)
			AND (salaryOnceOff.Kind =:kind	OR 1= :AllKind)
			AND
			(
				salaryOnceOff.Code Like : code
				OR salaryOnceOff.Note Like : code
			)
            AND
            ( :employeeId IN
                (
                    SELECT employee.Id
                    FROM SalaryOnceOffItemVO as salaryOnceOffItem
                    LEFT JOIN salaryOnceOffItem.SalaryOnceOff as salaryOnceOff_Employee
                    LEFT JOIN salaryOnceOffItem.Employee as employee
                    WHERE salaryOnceOff_Employee.Id = salaryOnceOff.Id
                )
                    OR 1= :AllEmployeeId
            )

			")
                                .SetParameter("fromDate", fromDate)
                                .SetParameter("toDate", toDate)
                                .SetParameter("code", "%" + note + "%")
                                .SetParameter("fromCode", fromCode)
                                .SetParameter("toCode", toCode)
                                .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                                .SetParameter("AllBranch", branch != null ? 0 : 1)
                        .SetParameter("kind", kind != null ? kind : SalaryOnceOffVO.Kinds.OnceOffAllowance)
                        .SetParameter("AllKind", kind != null ? 0 : 1)
                        .SetParameter("employeeId", employee != null ? employee.Id : Guid.Empty)
                        .SetParameter("AllEmployeeId", employee != null ? 0 : 1)
			;

                // Each item row holds the item Id, the parent once-off Id and the employee names.
                // The parent Id in the second column is what ties an item back to its header row.
                // Here the employee filter matches each item's own employee, not the header's item
                // set.
                IQuery itemsQuery = Session.CreateQuery(@"
			SELECT salaryOnceOffItem.Id,salaryOnceOff.Id
			,employee.LocalName,employee.EnglishName

			FROM SalaryOnceOffItemVO as salaryOnceOffItem
            LEFT JOIN salaryOnceOffItem.SalaryOnceOff as salaryOnceOff
			LEFT JOIN salaryOnceOffItem.Employee as employee

			WHERE
			(salaryOnceOff." + dateColumn + @" BETWEEN :fromDate AND :toDate)
			AND (salaryOnceOff.Branch.Id = :branch OR 1= :AllBranch)
			AND (salaryOnceOff.Number BETWEEN :fromCode AND :toCode)
			AND (salaryOnceOff.Kind =:kind	OR 1= :AllKind)
            AND ( employee.Id = :employeeId  OR 1= :AllEmployeeId)
			AND
			(
				salaryOnceOff.Code Like : code
				OR salaryOnceOff.Note Like : code
			)

			")
                            .SetParameter("fromDate", fromDate)
                                .SetParameter("toDate", toDate)
                                .SetParameter("code", "%" + note + "%")
                                .SetParameter("fromCode", fromCode)
                                .SetParameter("toCode", toCode)
                                .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                                .SetParameter("AllBranch", branch != null ? 0 : 1)
                        .SetParameter("kind", kind != null ? kind : SalaryOnceOffVO.Kinds.OnceOffAllowance)
                        .SetParameter("AllKind", kind != null ? 0 : 1)
                        .SetParameter("employeeId", employee != null ? employee.Id : Guid.Empty)
                        .SetParameter("AllEmployeeId", employee != null ? 0 : 1);

                // The multi-query sends both queries to the database together, and List returns
                // their result lists in the order they were added.
                IMultiQuery multi = Session.CreateMultiQuery();

                multi.Add(headersQuery);
                multi.Add(itemsQuery);

                return multi.List();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one flat row per matching item, with the header columns and subquery totals from
        /// GetBySearch repeated on each row. After them come the item Id, Amount and IsCalculated,
        /// the element Code and names, Quantity, the calculation names and Amount, and the employee
        /// Code and names. Returns null if anything throws.
        /// </summary>
        public System.Collections.IList GetByItemSearch(DateTime fromDate, DateTime toDate, int fromCode, int toCode, SalaryOnceOffVO.Kinds? kind, BranchVO branch, EmployeeVO employee, string note, List<Guid> userIds, bool isEffectiveDate)
        {
            try
            {
                if (toCode == 0)
                {
                    toCode = int.MaxValue;
                }
                string dateColumn = "OnceOffDate";
                if (isEffectiveDate)
                {
                    dateColumn = "EffectiveDate";
                }

                // The outer joins to element, calculation and employee keep an item row when that
                // link is empty, and those columns then come back null. With an employee given,
                // though, the Employee.Id condition keeps only items for that employee.
                IQuery itemsQuery = Session.CreateQuery(@"
			SELECT salaryOnceOff.Id,salaryOnceOff.Code, salaryOnceOff.Number , salaryOnceOff.OnceOffDate ,salaryOnceOff.EffectiveDate,salaryOnceOff.Note,salaryOnceOff.Kind
			,branch.LocalName,branch.EnglishName

			,(SELECT SUM (salaryOnceOffItem.Amount) FROM SalaryOnceOffItemVO as salaryOnceOffItem WHERE salaryOnceOffItem.SalaryOnceOff.Id = salaryOnceOff.Id)
            ,(SELECT COUNT (salaryOnceOffItem.Id) FROM SalaryOnceOffItemVO as salaryOnceOffItem WHERE salaryOnceOffItem.SalaryOnceOff.Id = salaryOnceOff.Id)
            ,(SELECT COUNT (salaryOnceOffItem.Id) FROM SalaryOnceOffItemVO as salaryOnceOffItem WHERE salaryOnceOffItem.SalaryOnceOff.Id = salaryOnceOff.Id AND salaryOnceOffItem.IsCalculated)
            , salaryOnceOffItem.Id ,salaryOnceOffItem.Amount ,salaryOnceOffItem.IsCalculated
            , element.Code, element.LocalName, element.EnglishName
            , salaryOnceOffItem.Quantity
            , onceOffCalculation.LocalName, onceOffCalculation.EnglishName, onceOffCalculation.Amount
            , Employee.Code, Employee.LocalName, Employee.EnglishName

            FROM SalaryOnceOffItemVO as salaryOnceOffItem
			LEFT JOIN salaryOnceOffItem.SalaryOnceOff as salaryOnceOff
			LEFT JOIN salaryOnceOff.Branch as branch
            LEFT OUTER JOIN salaryOnceOffItem.Element as element
            LEFT OUTER JOIN salaryOnceOffItem.OnceOffCalculation as onceOffCalculation
            LEFT OUTER JOIN salaryOnceOffItem.Employee as Employee

			WHERE
			(salaryOnceOff." + dateColumn + @" BETWEEN :fromDate AND :toDate)
			AND (salaryOnceOff.Branch.Id = :branch OR 1= :AllBranch)
			AND (salaryOnceOff.Number BETWEEN :fromCode AND :toCode)
			AND (salaryOnceOff.Kind =:kind	OR 1= :AllKind)
			AND ( Employee.Id = :employeeId OR 1= :AllEmployeeId)
			AND
			(
				salaryOnceOff.Code Like : code
				OR salaryOnceOff.Note Like : code
			)

			")
                                .SetParameter("fromDate", fromDate)
                                .SetParameter("toDate", toDate)
                                .SetParameter("code", "%" + note + "%")
                                .SetParameter("fromCode", fromCode)
                                .SetParameter("toCode", toCode)
                                .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                                .SetParameter("AllBranch", branch != null ? 0 : 1)
                        .SetParameter("kind", kind != null ? kind : SalaryOnceOffVO.Kinds.OnceOffAllowance)
                        .SetParameter("AllKind", kind != null ? 0 : 1)
                        .SetParameter("employeeId", employee != null ? employee.Id : Guid.Empty)
                        .SetParameter("AllEmployeeId", employee != null ? 0 : 1)
			;

                return itemsQuery.List();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds SalaryOnceOffItemVO objects that are only partly filled, for every item of one
        /// employee. The new Element and SalaryOnceOff objects are not loaded from the session,
        /// have no Id, and carry only the copied columns.
        /// </summary>
        public IList<SalaryOnceOffItemVO> GetSalaryOnceOffByEmployee(Guid employeeId)
        {
            System.Collections.IList list = Session.CreateQuery(@"
            SELECT salaryOnceOffItem.Id ,salaryOnceOffItem.Amount ,salaryOnceOffItem.Quantity,salaryOnceOffItem.IsCalculated,salaryOnceOffItem.Note,
            element.Code, element.LocalName, element.EnglishName,
            salaryOnceOff.Code ,salaryOnceOff.Number ,salaryOnceOff.Kind ,salaryOnceOff.EffectiveDate,salaryOnceOff.Note

			FROM SalaryOnceOffItemVO as salaryOnceOffItem
            LEFT OUTER JOIN salaryOnceOffItem.Element as element
            LEFT OUTER JOIN salaryOnceOffItem.SalaryOnceOff as salaryOnceOff

			WHERE salaryOnceOffItem.Employee.Id = :id

			")
                .SetParameter("id", employeeId)
            .List();

            IList<SalaryOnceOffItemVO> detailList = new List<SalaryOnceOffItemVO>();

            SalaryOnceOffItemVO detailVO;
            int i = 0;
            // The index i must follow the SELECT column order exactly, so adding or moving a
            // selected column means changing the reads below in the same way.
            foreach (Object[] row in list)
            {
                i = 0;

                detailVO = new SalaryOnceOffItemVO();
                detailVO.Id = (Guid)row[i++];
                detailVO.Amount = System.Convert.ToDecimal(row[i++]);
                detailVO.Quantity = System.Convert.ToDecimal(row[i++]);
                detailVO.IsCalculated = System.Convert.ToBoolean(row[i++]);
                detailVO.Note = System.Convert.ToString(row[i++]);

                // An Element object is created even when the outer join finds no element, and
                // Convert.ToString then fills its fields with empty strings.
                detailVO.Element = new HRDictionaryVO();
                detailVO.Element.Code = System.Convert.ToString(row[i++]);
                detailVO.Element.LocalName = System.Convert.ToString(row[i++]);
                detailVO.Element.EnglishName = System.Convert.ToString(row[i++]);

                detailVO.SalaryOnceOff = new SalaryOnceOffVO();
                detailVO.SalaryOnceOff.Code = System.Convert.ToString(row[i++]);
                detailVO.SalaryOnceOff.Number = System.Convert.ToInt32(row[i++]);
                detailVO.SalaryOnceOff.Kind = (SalaryOnceOffVO.Kinds)row[i++];
                detailVO.SalaryOnceOff.EffectiveDate = Convert.ToDateTime(row[i++]);
                detailVO.SalaryOnceOff.Note = System.Convert.ToString(row[i++]);

                detailList.Add(detailVO);
            }

            return detailList;
        }

        /// <summary>
        /// Returns the mapped entity with this id, or null if none exists.
        /// </summary>
        public SalaryOnceOffVO GetBy(Guid id)
        {
            return Session.CreateQuery(@"
			FROM SalaryOnceOffVO as salaryOnceOff
			WHERE salaryOnceOff.Id = :id

			")
            .SetParameter("id", id)

            .UniqueResult<SalaryOnceOffVO>();
        }


        /// <summary>
        /// Returns the distinct parent records of items that are not yet calculated, belong to one
        /// of employeeIds, and whose EffectiveDate falls on or before the last day of the month of
        /// salaryMonthDate. Each ignore flag drops the matching kind, and setting both skips the
        /// query and returns an empty list. Exceptions are rethrown.
        /// </summary>
        public IList<SalaryOnceOffVO> GetSalaryOnceOffsBy(List<Guid> employeeIds, DateTime salaryMonthDate, bool ignorOnceOffAllowance, bool ignorOnceOffDeduction)
        {
            try
            {
                // Last day of the salary month: any day in a 30-day month gives that month's 30th.
                DateTime toDate = new DateTime(salaryMonthDate.Year, salaryMonthDate.Month, DateTime.DaysInMonth(salaryMonthDate.Year, salaryMonthDate.Month));
                IList<SalaryOnceOffVO> list = new List<SalaryOnceOffVO>();
                if(ignorOnceOffAllowance == true && ignorOnceOffDeduction == true)
                {
                    return list;
                }
                if(ignorOnceOffAllowance == true)
                {
                    // The database filters on calculation state and employee only. The date and
                    // kind checks run in memory on the loaded records, and Distinct then removes
                    // repeats under SalaryOnceOffVO's equality.
                    list = Session.QueryOver<SalaryOnceOffItemVO>()
                    .Where(o => o.IsCalculated == false && o.Employee != null)
                    .AndRestrictionOn(o => o.Employee.Id).IsIn(employeeIds)
                    .Select(x => x.SalaryOnceOff)
                    .
                    List<SalaryOnceOffVO>().Where(o => o.EffectiveDate.Date <= toDate.Date && o.Kind != SalaryOnceOffVO.Kinds.OnceOffAllowance).ToList().Distinct().ToList<SalaryOnceOffVO>();
                }
                else if (ignorOnceOffDeduction == true)
                {
                    list = Session.QueryOver<SalaryOnceOffItemVO>()
                  .Where(o => o.IsCalculated == false && o.Employee != null)
                  .AndRestrictionOn(o => o.Employee.Id).IsIn(employeeIds)
                  .Select(x => x.SalaryOnceOff)
                  .
                  List<SalaryOnceOffVO>().Where(o => o.EffectiveDate.Date <= toDate.Date && o.Kind != SalaryOnceOffVO.Kinds.OnceOffDeduction).ToList().Distinct().ToList<SalaryOnceOffVO>();

                }
                else
                {
                    list = Session.QueryOver<SalaryOnceOffItemVO>()
                    .Where(o => o.IsCalculated == false && o.Employee != null)
                    .AndRestrictionOn(o => o.Employee.Id).IsIn(employeeIds)
                    .Select(x => x.SalaryOnceOff)
                    .List<SalaryOnceOffVO>().Where(o => o.EffectiveDate.Date <= toDate.Date).ToList().Distinct().ToList<SalaryOnceOffVO>();

                }
                return list;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same item-to-parent lookup for one employee, with no date or kind filter.
        /// </summary>
        public IList<SalaryOnceOffVO> GetAllSalaryOnceOffsBy(Guid employeeId)
        {
            return Session.QueryOver<SalaryOnceOffItemVO>()
            .Where(o => o.IsCalculated == false && o.Employee != null && o.Employee.Id == employeeId)
            .Select(x => x.SalaryOnceOff)

            .List<SalaryOnceOffVO>().ToList().Distinct().ToList<SalaryOnceOffVO>();
        }

        /// <summary>
        /// True when another record of the same kind already uses this Code. Leaving out its own Id
        /// means saving an existing record unchanged does not count as a clash, so codes only need
        /// to be unique within a kind.
        /// </summary>
        public bool IsCodeExist(SalaryOnceOffVO salaryOnceOff)
        {
            return Session.Query<SalaryOnceOffVO>().Any(o => o.Code == salaryOnceOff.Code && o.Id != salaryOnceOff.Id && o.Kind == salaryOnceOff.Kind);
        }

        /// <summary>
        /// Next number to issue for a kind: the highest existing Number plus one, so a maximum of
        /// 41 gives 42.
        /// </summary>
        public int GetLastNumber(SalaryOnceOffVO.Kinds kind)
        {
            return Session.CreateQuery(@"
			SELECt MAX (salaryOnceOff.Number)
			FROM SalaryOnceOffVO as salaryOnceOff
			WHERE
			salaryOnceOff.Kind =:kind
			")
                    .SetMaxResults(1)
            .SetParameter("kind", kind)

            .UniqueResult<int>() + 1;
        }

        /// <summary>
        /// Returns the first record whose LocalName, EnglishName, Code or Number written as text
        /// starts with text. There is no ordering, so which match comes first is up to the
        /// database, and "1" can match Number 1, 10 or 125.
        /// </summary>
        public SalaryOnceOffVO GetSalaryOnceOffBy(string text)
        {
            return Session.Query<SalaryOnceOffVO>().Where(o => o.LocalName.StartsWith(text) || o.EnglishName.StartsWith(text) || o.Code.StartsWith(text) || o.Number.ToString().StartsWith(text)).FirstOrDefault();
        }

        /// <summary>
        /// Record with the highest Number across all kinds. SetMaxResults(1) keeps UniqueResult to
        /// one row when several records share that Number.
        /// </summary>
        public SalaryOnceOffVO GetLastSalaryOnceOff()
        {
            return Session.CreateQuery(@"
			FROM SalaryOnceOffVO as salaryOnceOff
			WHERE salaryOnceOff.Number =
			(	SELECt MAX (salaryOnceOff2.Number) FROM SalaryOnceOffVO as salaryOnceOff2	)

			")
            .SetMaxResults(1)
            .UniqueResult<SalaryOnceOffVO>();
        }

        /// <summary>
        /// Looks up Number minus one as an exact match, so if 6 no longer exists, asking for the
        /// one before 7 returns null rather than 5.
        /// </summary>
        public SalaryOnceOffVO GetPreviousSalaryOnceOff(int number)
        {
            number = number - 1;

            return GetSalaryOnceOffByNumber(number);
        }

        /// <summary>
        /// Matches on Number alone, whatever the kind, and returns null when nothing matches.
        /// </summary>
        private SalaryOnceOffVO GetSalaryOnceOffByNumber(int number)
        {
            return Session.Query<SalaryOnceOffVO>().Where(o => o.Number == number).FirstOrDefault();
        }

        /// <summary>
        /// Record with the lowest Number across all kinds, limited to one row in the same way as
        /// GetLastSalaryOnceOff.
        /// </summary>
        public SalaryOnceOffVO GetFirstSalaryOnceOff()
        {
            return Session.CreateQuery(@"
			FROM SalaryOnceOffVO as salaryOnceOff
			WHERE salaryOnceOff.Number =
			(	SELECt MIN (salaryOnceOff2.Number) FROM SalaryOnceOffVO as salaryOnceOff2	)

			")
                .SetMaxResults(1)
            .UniqueResult<SalaryOnceOffVO>();
        }

        /// <summary>
        /// Looks up Number plus one as an exact match, and returns null at a gap or past the last
        /// record.
        /// </summary>
        public SalaryOnceOffVO GetNextSalaryOnceOff(int number)
        {
            number = number + 1;

            return GetSalaryOnceOffByNumber(number);
        }
    }
}
