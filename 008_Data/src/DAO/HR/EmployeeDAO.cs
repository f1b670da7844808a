/*
 * Reads employee records from an NHibernate session through HQL, LINQ and QueryOver queries, using
 * the `Session` inherited from `RepositoryBase`. The two list searches, `GetEmployeeBy(code, ids,
 * …)` and `GetEmployeesByNumber`, select flat columns rather than entities and pass the rows to
 * `employeeList`, which rebuilds `EmployeeVO` objects by column position. Because of that, their
 * SELECT lists and the index order in `employeeList` must stay in step. The other methods return
 * mapped entities, single values, id lists or existence checks.
 */
using Data.VO.Accounts;
using Data.VO.HR;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.HR
{
    public class EmployeeDAO : RepositoryBase
    {
        /// <summary>
        /// Searches employees by a text fragment within departments, optionally limited to
        /// employees with an open vacation order and filtered by service status, and returns
        /// lightweight `EmployeeVO` objects built by `employeeList`. Any exception is swallowed and
        /// the method returns null instead of a list.
        /// </summary>
        public IList<EmployeeVO> GetEmployeeBy(string code, IList<Guid> ids, bool isInVacation = false, bool isActive = false, EmployeeVO.EmployeeStatuses? status = null)
        {
            try
            {
                // A list holding only `Guid.Empty` means "every department". It is cleared in
                // place, so the caller's list is modified too.
                if (ids.Count == 1 && ids[0] == Guid.Empty)
                {
                    ids.Clear();
                }

                String vacationOrderQuery = "";
                // Keeps only employees that have at least one `VacationOrderVO` with no
                // `ReturnDate` yet.
                if (isInVacation)
                {
                    vacationOrderQuery = "AND emp.Id IN (SELECT vacationOrder.Employee.Id FROM VacationOrderVO as vacationOrder WHERE vacationOrder.Employee.Id = emp.Id AND vacationOrder.ReturnDate IS NULL)";
                }

                string condition = "";
                // `Available` forces the active filter and `All` turns it off. `Left` sets the
                // ended-service condition, but an `isActive` that is still true afterwards
                // replaces it with the active condition in the next step.
                if (status != null)
                {
                    if (status == EmployeeVO.EmployeeStatuses.Available)
                    {
                        isActive = true;
                    }
                    else if (status == EmployeeVO.EmployeeStatuses.Left)
                    {
                        condition = "AND emp.ServiceEndDate IS NOT NULL";
                    }
                    else if (status == EmployeeVO.EmployeeStatuses.All)
                    {
                        isActive = false;
                    }
                }

                // Runs after the status mapping, so its condition wins. For example, `isActive` =
                // true with status `Left` still yields `ServiceEndDate IS NULL`.
                if (isActive)
                {
                    condition = "AND emp.ServiceEndDate IS NULL";
                }

                // Selects 19 columns in the exact order `employeeList` reads them: 9 employee
                // fields, then profession, nationality, photo and email, classification, and
                // branch. `1=:AllIds` lets one flag bypass the department filter.
                var query = Session.CreateQuery(@"
			SELECT emp.Id,emp.EmployeeID,emp.Number,emp.Code,emp.Gender,emp.LocalName,emp.EnglishName,emp.DateOfBirth,emp.JoiningDate
            ,profession.LocalName,profession.EnglishName
            ,nationality.LocalName,nationality.EnglishName
            ,contact.Photo,contact.Email
            ,classification.LocalName,classification.EnglishName
            ,branch.LocalName,branch.EnglishName

            FROM EmployeeVO as emp
            LEFT OUTER JOIN emp.Contact as contact
            LEFT OUTER JOIN emp.Classification as classification
            LEFT JOIN emp.Profession as profession
            LEFT JOIN emp.Nationality as nationality
            LEFT OUTER JOIN emp.Branch as branch

			WHERE
			(emp.Department.Id IN (:ids) OR 1=: AllIds)
            " + vacationOrderQuery + @"
            " + condition + @"
			AND
			(
				emp.EmployeeID LIKE :code
				OR emp.Number LIKE :code
				OR emp.LocalName LIKE :code
				OR emp.EnglishName LIKE :code
			)
			");
                // When no ids remain, the IN list gets a single `Guid.Empty` so it is never empty,
                // and `AllIds` = 1 makes the OR true. `code` "12" becomes "%12%", matching it
                // anywhere in the four columns. An empty code matches any non-null value.
                var result = query.SetParameterList("ids", ids.Count > 0 ? ids : new List<Guid>() { Guid.Empty })
                    .SetParameter<int>("AllIds", ids.Count > 0 ? 0 : 1)
                    .SetParameter("code", "%" + code + "%").List();

                return employeeList(result);
            }
            catch (Exception ex)
            {
                // The caught exception is discarded, so callers see only a null result.
                return null;
            }
        }

        /// <summary>
        /// Turns projection rows (`object[]`) into `EmployeeVO`s by position. It accepts both the
        /// 19-column rows of the department search and the 15-column rows of
        /// `GetEmployeesByNumber`. `Convert.ToString` of null gives an empty string, and
        /// `Convert.ToDateTime` of null gives `DateTime.MinValue`.
        /// </summary>
        private IList<EmployeeVO> employeeList(System.Collections.IList list)
        {
            IList<EmployeeVO> result = new List<EmployeeVO>();
            int i = 0;
            foreach (object[] item in list)
            {
                EmployeeVO vo = new EmployeeVO();
                // The index restarts at column 0 for every row.
                i = 0;
                vo.Id = (Guid)item[i++];
                vo.EmployeeID = (string)item[i++];
                vo.Number = (int)item[i++];
                vo.Code = Convert.ToString(item[i++]);
                vo.Gender = (EmployeeVO.Genders)item[i++];
                vo.LocalName = (string)item[i++];
                vo.EnglishName = (string)item[i++];
                vo.DateOfBirth = Convert.ToDateTime(item[i++]);
                vo.JoiningDate = Convert.ToDateTime(item[i++]);
                vo.Profession = new HRDictionaryVO();
                vo.Profession.LocalName = Convert.ToString(item[i++]);
                vo.Profession.EnglishName = Convert.ToString(item[i++]);
                vo.Nationality = new Data.VO.Commons.NationalityVO();
                vo.Nationality.LocalName = Convert.ToString(item[i++]);
                vo.Nationality.EnglishName = Convert.ToString(item[i++]);

                // Photo and email are each consumed as one column whether or not they are null, so
                // the index stays aligned at 15 after them.
                var photo = item[i] as byte[];
                if (photo != null)
                {
                    vo.Contact.Photo = photo;
                    i++;
                }
                else
                {
                    i++;
                }

                if (item[i] != null)
                {
                    vo.Contact.Email = Convert.ToString(item[i++]);
                }
                else
                {
                    i++;
                }

                // The classification and branch pairs are read only if the row is long enough. A
                // 15-column row has i = 15 here, so classification is skipped, i becomes 17, and
                // the branch check also fails.
                if (item.Length > i)
                {
                    vo.Classification = new Data.VO.Commons.ClassificationVO();
                    vo.Classification.LocalName = Convert.ToString(item[i++]);
                    vo.Classification.EnglishName = Convert.ToString(item[i++]);
                }
                else
                {
                    i += 2;
                }

                if (item.Length > i)
                {
                    vo.Branch = new Data.VO.Commons.BranchVO();
                    vo.Branch.LocalName =  Convert.ToString(item[i++]);
                    vo.Branch.EnglishName = Convert.ToString(item[i++]);
                }

                result.Add(vo);
            }

            return result;
        }
        /// <summary>
        /// Returns employees whose `Number` is in the given list. It selects only the first 15
        /// columns, with no classification or branch, which `employeeList` handles by its length
        /// checks. Exceptions yield null.
        /// </summary>
        public IList<EmployeeVO> GetEmployeesByNumber(IList<int> employeeNumbers)
		{
			try
			{
                var list = Session.CreateQuery(@"
			SELECT emp.Id,emp.EmployeeID,emp.Number,emp.Code,emp.Gender,emp.LocalName,emp.EnglishName,emp.DateOfBirth,emp.JoiningDate
            ,profession.LocalName,profession.EnglishName
            ,nationality.LocalName,nationality.EnglishName
            ,emp.Contact.Photo,emp.Contact.Email

            FROM EmployeeVO as emp
            LEFT JOIN emp.Contact
            LEFT JOIN emp.Profession as profession
            LEFT JOIN emp.Nationality as nationality

			WHERE
			emp.Number IN (:numbers)

			").SetParameterList("numbers", employeeNumbers).SetReadOnly(true).List();

                return employeeList(list);
			}
			catch (Exception ex)
			{
				return null;
			}
		}
		public IList<EmployeeVO> GetEmployeeDepartmentBy(Guid departmentId)
		{
			try
			{
                
                // Returns full employee entities of one department with `Contact` and `Department`
                // fetched in the same query, read-only. Exceptions yield null.
                return Session.CreateQuery (@"
            FROM EmployeeVO as emp
            LEFT JOIN FETCH emp.Contact
            LEFT JOIN FETCH emp.Department as department
			WHERE
			department.Id=:departmentId
			")
				    .SetParameter("departmentId", departmentId)
                    .SetReadOnly(true).List<EmployeeVO>();
                
			}
			catch (Exception)
			{
				return null;
			}
		}
		public EmployeeVO GetEmployeeLast()
		{
			// Matches the employee(s) holding the highest `Number`. `SetMaxResults(1)` keeps
			// `UniqueResult` to one row even if that number repeats, and the result is null when
			// there are no employees.
			return Session.CreateQuery(@"
			FROM EmployeeVO as emp
			WHERE
			emp.Number = (SELECT Max(emp2.Number) FROM EmployeeVO as emp2)
			")
				.SetMaxResults(1)
				.UniqueResult<EmployeeVO>();
		}
		public EmployeeVO GetEmployeeFirst()
		{
			// Same as `GetEmployeeLast` but for the lowest `Number`.
			return Session.CreateQuery(@"
			FROM EmployeeVO as emp
			WHERE
			emp.Number = (SELECT Min(emp2.Number) FROM EmployeeVO as emp2)
			")
				.SetMaxResults(1)
				.UniqueResult<EmployeeVO>();
		}
		public EmployeeVO GetEmployeeByNumber(int number)
		{
			// Returns at most one employee with that `Number`, or null if there is none.
			return Session.CreateQuery(@"
			FROM EmployeeVO as emp
			WHERE
			emp.Number = :number
			")
				.SetParameter("number", number)
				.SetMaxResults(1)
				.UniqueResult<EmployeeVO>();
		}
		public EmployeeVO GetEmployeeBy(Guid EmployeeId)
		{
			return Session.CreateQuery(@"
			FROM EmployeeVO as emp
			WHERE
			emp.Id = :EmployeeId

			")
				.SetParameter("EmployeeId", EmployeeId)
				.UniqueResult<EmployeeVO>();
		}
		public EmployeeVO GetEmployeeByForSalaryCalc(Guid employeeId)
        {
			// Loads one employee by id with the listed associations marked lazy rather than
			// joined. The query is cacheable, and reading `.Value` on the future executes it.
			return Session.QueryOver<EmployeeVO>().Where(o => o.Id == employeeId)
					.Fetch(o => o.Documents).Lazy
					.Fetch(o => o.Skills).Lazy
					.Fetch(o => o.Contact).Lazy
					.Fetch(o => o.Bank).Lazy
					.Fetch(o => o.Nationality).Lazy
					.Fetch(o => o.Profession).Lazy
					.Fetch(o => o.Department).Lazy
					.Fetch(o => o.EmploymentDetail).Lazy
				.Cacheable()
                .FutureValue().Value;
		}
		public string GetEmployeeName(Guid EmployeeId)
		{
			var column = "EnglishName";
			// The name column follows the UI direction: `LocalName` for right-to-left, otherwise
			// `EnglishName`. Only these two fixed strings are ever spliced into the HQL.
			if (AppBaseEntity.RightToLeft)
			{
				column = "LocalName";
			}
			return Session.CreateQuery(@"
			SELECT employee." + column + @"
            FROM EmployeeVO as employee
            WHERE
			employee.Id = :EmployeeId
			")
				.SetParameter("EmployeeId", EmployeeId)
				.UniqueResult<string>();
		}
		public int GetLastEmployeeNumber()
		{

			// Returns the highest employee `Number` as an int.
			return Session.CreateQuery(@"
			SELECt MAX (employee.Number) FROM EmployeeVO as employee

			").SetMaxResults(1)
				.UniqueResult<int>();
		}

        public bool IsCodeExist(EmployeeVO employee)
        {
            // Excludes the employee's own `Id`, so saving an existing record does not count its
            // own unchanged code as a duplicate. The two checks below follow the same rule for
            // `Number` and `EmployeeID`.
            return Session.Query<EmployeeVO>().Any(o => o.Code == employee.Code && o.Id != employee.Id);
        }

        public bool IsNumberExist(EmployeeVO employee)
        {
            return Session.Query<EmployeeVO>().Any(o => o.Number == employee.Number && o.Id != employee.Id);
        }

        public bool IsIDExist(EmployeeVO employee)
        {
            return Session.Query<EmployeeVO>().Any(o => o.EmployeeID == employee.EmployeeID && o.Id != employee.Id);
        }

        public List<Guid> GetEmployeeIdsBy(HRDictionaryVO department)
        {
            // Ids of employees whose department has the same `Id` as the given dictionary entry.
            return Session.Query<EmployeeVO>().Where(o => o.Department.Id == department.Id).Select(o => o.Id).ToList();
        }
        public IList<Guid> GetEmployeeIdsBy(Data.VO.Commons.BranchVO branch)
        {
            // Ids of employees assigned to the given branch. Employees without a branch are
            // excluded by the non-null branch condition.
            return Session.CreateQuery(@"
			SELECT emp.Id
            FROM EmployeeVO as emp
            LEFT OUTER JOIN emp.Branch as branch
			WHERE

			emp.Branch <> NULL AND branch.Id =:branchId

			").SetParameter("branchId", branch.Id).SetReadOnly(true).List<Guid>();
        }
        public List<Guid> GetAllEmployeeIds()
        {
            // Every employee id, with no filter.
            return Session.Query<EmployeeVO>().Select(o => o.Id).ToList();
        }

		public IList<EmployeeVO> GetEmployeeBy(IList<Guid> employeeIds)
		{
			// Read-only full entities for the given ids. Ids that are not found are simply absent
			// from the result.
			return Session.CreateQuery(@"
			FROM EmployeeVO as emp
			WHERE
			emp.Id IN (:employeeIds)
			")
				.SetParameterList("employeeIds", employeeIds)
                .SetReadOnly(true)
                .List<EmployeeVO>();
		}

		public IList<EmployeeVO> GetEmployeeByCodes(IList<string> employeeCodes)
		{
			// Read-only full entities whose `Code` is in the list.
			return Session.CreateQuery(@"
			FROM EmployeeVO as emp
			WHERE
			emp.Code IN (:employeeCodes)
			")
				.SetParameterList("employeeCodes", employeeCodes)
				.SetReadOnly(true)
				.List<EmployeeVO>();
		}
	}
}
