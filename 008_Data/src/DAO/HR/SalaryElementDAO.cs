/*
 * Loads and reports salary element records and their item lines through NHibernate queries on the
 * inherited Session. Most list queries select plain columns instead of whole entities, then copy
 * each object[] row into new VO objects by position, so each mapping loop must follow its SELECT
 * column order exactly. GetSalaryElementsBy runs two queries in sequence: the elements first, then
 * one batched item query for all their ids, and it joins the two in memory. Other methods page
 * through records by their Number, or check codes, active status and basic salary amounts for one
 * employee.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static Data.VO.HR.Salary.SalaryElementItemVO;
using static Data.VO.HR.Salary.SalaryElementVO;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.Salary;

namespace Data.DAO.HR
{
    public class SalaryElementDAO : RepositoryBase
    {
        /// <summary>
        /// Takes the highest Number over every record, active or inactive, as one aggregate value.
        /// </summary>
        public int GetLastNumber()
        {
            return Session.CreateQuery(@"
			SELECt MAX (salaryElement.Number) FROM SalaryElementVO as salaryElement

			")
				.SetMaxResults(1)
				.UniqueResult<int>();
        }

        /// <summary>
        /// Matches on the primary key, so at most one row comes back and an unknown id yields null.
        /// </summary>
        public SalaryElementVO GetBy(Guid id)
        {
            return Session.CreateQuery(@"
			FROM SalaryElementVO as salaryElement
			WHERE salaryElement.Id = :id
			")
					.SetParameter<Guid>("id", id)
					.UniqueResult<SalaryElementVO>();
        }

        /// <summary>
        /// Returns raw object[] rows rather than VOs, one per matching record. Column positions:
        /// 0-7 the record's own fields, 8-11 employee code, number and names, 12 the allowance sum
        /// on basic-salary elements, 13 the allowance sum on elements of kind None, 14 the
        /// deduction sum, 15 joining date, then branch, department and profession local and English
        /// names at 16-21.
        /// </summary>
        public IList GetBy(DateTime fromDate, DateTime toDate, int fromCode, int toCode, BranchVO branch, ElementKinds? elementKind,
         EmployeeVO employee, string note, List<Guid> userIds, ElementStatus elementStatus = ElementStatus.All)
        {
            // Any exception raised while building or running the query is swallowed, and the
            // caller receives null in place of a list.
            try
            {


                // A toCode of zero means no upper limit: for example fromCode 5 and toCode 0
                // become the range 5 to 2147483647.
                if (toCode == 0)
                {
                    toCode = int.MaxValue;
                }

                // Each optional filter uses the pattern "(field = :value OR 1 = :AllFlag)". When
                // the argument is null the flag is 1, the whole condition is true and the
                // placeholder value (Guid.Empty, or Allowance for the element kind) has no effect.
                // When the argument is present the flag is 0 and only the equality applies. For
                // status, Active sets isActive true with the flag at 0, All sets the flag to 1,
                // and any other value sets isActive false with the flag at 0, so only inactive
                // records remain.
                return Session.CreateQuery(@"
			SELECT salaryElement.Id,salaryElement.Code, salaryElement.Number , salaryElement.ElementDate , salaryElement.LocalName , salaryElement.EnglishName , salaryElement.IsActive ,
			salaryElement.Note,
			salaryElement.Employee.Code, salaryElement.Employee.Number, salaryElement.Employee.LocalName, salaryElement.Employee.EnglishName
            , (SELECT SUM (salaryElementItem.Amount) FROM SalaryElementItemVO as salaryElementItem WHERE salaryElementItem.SalaryElement.Id = salaryElement.Id AND salaryElementItem.ElementKind = :AllowanceSum AND salaryElementItem.Element.SalaryElementKind= :salaryElementKind )
            , (SELECT SUM (salaryElementItem.Amount) FROM SalaryElementItemVO as salaryElementItem WHERE salaryElementItem.SalaryElement.Id = salaryElement.Id AND salaryElementItem.ElementKind = :AllowanceSum AND salaryElementItem.Element.SalaryElementKind = :salaryElementKind_None )
            , (SELECT SUM (salaryElementItem.Amount) FROM SalaryElementItemVO as salaryElementItem WHERE salaryElementItem.SalaryElement.Id = salaryElement.Id AND salaryElementItem.ElementKind = :DeductionSum)
            ,employee.JoiningDate
            , branch.LocalName, branch.EnglishName
            , department.LocalName, department.EnglishName
            , profession.LocalName, profession.EnglishName

            FROM SalaryElementVO as salaryElement
			LEFT JOIN salaryElement.Employee as employee
            LEFT OUTER JOIN employee.Branch as branch
            LEFT OUTER JOIN employee.Department as department
            LEFT OUTER JOIN employee.Profession as profession

			WHERE
			(salaryElement.ElementDate BETWEEN :fromDate AND :toDate)
			AND (branch.Id = :branch OR 1= :AllBranch)
			AND (salaryElement.Number BETWEEN :fromCode AND :toCode)
			AND ( salaryElement.Employee.Id =: employeeId OR 1=:AllEmployeeId )
			AND ( :elementKind IN  (SELECT salaryElementItem.ElementKind FROM SalaryElementItemVO as salaryElementItem WHERE salaryElementItem.SalaryElement.Id = salaryElement.Id)  OR 1= :AllelementKind)
            AND (salaryElement.IsActive =: isActive OR 1=:AllStatus)
			AND
            (
                salaryElement.LocalName Like : code
			    OR salaryElement.EnglishName Like : code
                OR salaryElement.Number Like : code
			    OR salaryElement.Code Like : code
            )

			")
					.SetParameter<DateTime>("fromDate", fromDate)
					.SetParameter<DateTime>("toDate", toDate)
					.SetParameter<string>("code", "%" + "" + "%")
					.SetParameter<Guid>("branch", (branch != null ? branch.Id : Guid.Empty))
					.SetParameter<int>("AllBranch", (branch != null) ? 0 : 1)
					.SetParameter<int>("fromCode", fromCode)
					.SetParameter<int>("toCode", toCode)
					.SetParameter<Guid>("employeeId", (employee != null ? employee.Id : Guid.Empty))
					.SetParameter<int>("AllEmployeeId", (employee != null ? 0 : 1))
					.SetParameter<ElementKinds?>("elementKind", (elementKind != null ? elementKind : ElementKinds.Allowance))
					.SetParameter<int>("AllelementKind", (elementKind != null ? 0 : 1))
					.SetParameter<HRDictionaryVO.SalaryElementKinds>("salaryElementKind", HRDictionaryVO.SalaryElementKinds.BasicSaraly)
					.SetParameter<HRDictionaryVO.SalaryElementKinds>("salaryElementKind_None", HRDictionaryVO.SalaryElementKinds.None)
					.SetParameter<ElementKinds>("AllowanceSum", ElementKinds.Allowance)
					.SetParameter<ElementKinds>("DeductionSum", ElementKinds.Deduction)
					.SetParameter<bool>("isActive", elementStatus == ElementStatus.Active ? true : false)
					.SetParameter<int>("AllStatus", elementStatus == ElementStatus.All ? 1 : 0)
					.List();
            }
            catch (Exception)
            {
                // Callers must handle a null result in addition to an empty list.
                return null;
            }


        }

		/// <summary>
		/// Builds detached SalaryElementVO objects for the given employees, each with its item list
		/// filled in, from active records dated on or before the end of the given month.
		/// </summary>
		public IList<SalaryElementVO> GetSalaryElementsBy(List<Guid> employeeIds, DateTime salaryMonth)
		{
			// Moves the cutoff to the last day of the month at midnight, so that every element
			// dated within that month passes the "<=" test. For example, any day in February of a
			// leap year becomes the 29th.
			salaryMonth = new DateTime(salaryMonth.Year, salaryMonth.Month, DateTime.DaysInMonth(salaryMonth.Year, salaryMonth.Month));
			// The WHERE filter on employee.Id drops rows that have no employee, so the employee
			// columns are never null. Branch, department and profession stay outer joins, and for
			// an employee without them those columns come back null.
			IList list = Session.CreateQuery(@"
			SELECT salaryElement.Id,salaryElement.Code, salaryElement.Number , salaryElement.ElementDate , salaryElement.LocalName , salaryElement.EnglishName , salaryElement.IsActive
			, salaryElement.Note
			, employee.Id, employee.Code, employee.Number, employee.LocalName, employee.EnglishName
            , employee.JoiningDate
            , branch.LocalName, branch.EnglishName
            , department.LocalName, department.EnglishName
            , profession.LocalName, profession.EnglishName

            FROM SalaryElementVO as salaryElement
			LEFT JOIN salaryElement.Employee as employee
            LEFT OUTER JOIN employee.Branch as branch
            LEFT OUTER JOIN employee.Department as department
            LEFT OUTER JOIN employee.Profession as profession

			WHERE employee.Id IN (:employeeIds)
			AND salaryElement.IsActive = :isActive
            AND salaryElement.ElementDate <= : salaryMonth
			")
					.SetParameterList("employeeIds", employeeIds)
					.SetParameter<bool>("isActive", true)
					.SetParameter<DateTime>("salaryMonth", salaryMonth)
					.List();

			IList<SalaryElementVO> salaryElements = new List<SalaryElementVO>();
			int i = 0;
			// Each row is copied field by field in SELECT order, and i is reset per row to restart
			// at column 0. The direct casts rely on non-null columns. The Convert calls turn a
			// null from an outer join into an empty string, or DateTime.MinValue for the joining
			// date.
			foreach (object[] row in list)
			{
				i = 0;
				SalaryElementVO salaryElement = new SalaryElementVO();
				salaryElement.Id = (Guid)row[i++];
				salaryElement.Code = (string)row[i++];
				salaryElement.Number = (int)row[i++];
				salaryElement.ElementDate = (DateTime)row[i++];
				salaryElement.LocalName = (string)row[i++];
				salaryElement.EnglishName = (string)row[i++];
				salaryElement.IsActive = (bool)row[i++];
				salaryElement.Note = (string)row[i++];
				salaryElement.Employee = new EmployeeVO()
				{
					Id = (Guid)row[i++],
					Code = (string)row[i++],
					Number = (int)row[i++],
					LocalName = (string)row[i++],
					EnglishName = (string)row[i++],
				};
				salaryElement.Employee.JoiningDate = Convert.ToDateTime(row[i++]);
				salaryElement.Employee.Branch = new BranchVO();
				salaryElement.Employee.Branch.LocalName = Convert.ToString(row[i++]);
				salaryElement.Employee.Branch.EnglishName = Convert.ToString(row[i++]);
				salaryElement.Employee.Department = new HRDictionaryVO();
				salaryElement.Employee.Department.LocalName = Convert.ToString(row[i++]);
				salaryElement.Employee.Department.EnglishName = Convert.ToString(row[i++]);
				salaryElement.Employee.Profession = new HRDictionaryVO();
				salaryElement.Employee.Profession.LocalName = Convert.ToString(row[i++]);
				salaryElement.Employee.Profession.EnglishName = Convert.ToString(row[i++]);
				salaryElements.Add(salaryElement);
			}

            // The element ids feed the second query, which loads every item for these elements in
            // a single round trip instead of one query per element.
            List<Guid> ids = salaryElements.Select(o => o.Id).ToList();
            // An empty salaryElements list returns here, because an empty IN list is not valid.
            if (ids.Count == 0)
            {
                return salaryElements;
            }
            // That query also keeps only active parents, which matches the filter above, so no
            // element loses its items to that condition.
            IList<SalaryElementItemVO> allSalaryElementItems = GetSalaryElementItemsBy(ids);


            foreach (SalaryElementVO salaryElementCurrent in salaryElements)
            {
                // Items are grouped by scanning the whole item list once per element. The cost
                // grows with elements times items, and an element with no items gets an empty list
                // rather than null.
                salaryElementCurrent.SalaryElementItems = allSalaryElementItems.Where(o => o.SalaryElement.Id == salaryElementCurrent.Id).ToList();

            }
            return salaryElements;
		}

        /// <summary>
        /// Returns items belonging to any of the given active elements. Each item carries a stub
        /// SalaryElement with id, names, status and date, and a stub Element with only its salary
        /// kind, which is enough for GetSalaryElementsBy to match items to their parents by id.
        /// </summary>
        public IList<SalaryElementItemVO> GetSalaryElementItemsBy(List<Guid> salaryElementIds)
        {

            IList list = Session.CreateQuery(@"
            SELECT salaryElementItem.Id,salaryElementItem.Amount, salaryElementItem.ElementKind , salaryElementItem.Note
			,salaryElement.Id,salaryElement.LocalName,salaryElement.EnglishName,salaryElement.IsActive, salaryElement.ElementDate
            ,element.SalaryElementKind

			FROM SalaryElementItemVO as salaryElementItem
			LEFT JOIN salaryElementItem.SalaryElement salaryElement
			LEFT JOIN salaryElementItem.SalaryElement.Employee as employee
            LEFT JOIN salaryElementItem.Element as element
			WHERE
            salaryElement.Id IN (:salaryElementIds)
			AND salaryElement.IsActive= : isActive
			")
					.SetParameterList("salaryElementIds", salaryElementIds)
					.SetParameter<bool>("isActive", true)
					.List();

            IList<SalaryElementItemVO> salaryElementItems = new List<SalaryElementItemVO>();
            int i = 0;
            // Amount, Note and the parent fields go through Convert, which tolerates nulls.
            // ElementKind and SalaryElementKind are unboxed directly to their enum types, so those
            // columns must hold values.
            foreach (object[] row in list)
            {
                i = 0;
                SalaryElementItemVO salaryElementItem = new SalaryElementItemVO();
                salaryElementItem.Id = (Guid)row[i++];
                salaryElementItem.Amount = Convert.ToDecimal(row[i++]);
                salaryElementItem.ElementKind = (ElementKinds)row[i++];
                salaryElementItem.Note = Convert.ToString(row[i++]);
                salaryElementItem.SalaryElement = new SalaryElementVO();
                salaryElementItem.SalaryElement.Id = (Guid)row[i++];
                salaryElementItem.SalaryElement.LocalName = Convert.ToString(row[i++]);
                salaryElementItem.SalaryElement.EnglishName = Convert.ToString(row[i++]);
                salaryElementItem.SalaryElement.IsActive = Convert.ToBoolean(row[i++]);
                salaryElementItem.SalaryElement.ElementDate = Convert.ToDateTime(row[i++]);
                salaryElementItem.Element = new HRDictionaryVO();
                salaryElementItem.Element.SalaryElementKind = (HRDictionaryVO.SalaryElementKinds)row[i++];
                salaryElementItems.Add(salaryElementItem);
            }

            return salaryElementItems;


        }
		/// <summary>
		/// Among the employee's inactive records, picks the one with the latest ElementDate; with
		/// none, SingleOrDefault yields null.
		/// </summary>
		public SalaryElementVO GetPreviousInactiveSalaryElementsBy(Guid employeeId)
		{

			// Sorting descending and taking one row makes the newest inactive record the result.
			return Session.QueryOver<SalaryElementVO>().Where(o => o.Employee.Id == employeeId && o.IsActive == false).OrderBy(p => p.ElementDate).Desc.Take(1).SingleOrDefault();

		}

		/// <summary>
		/// Reads the allowance amount for the basic-salary element from the employee's active
		/// record.
		/// </summary>
		public decimal GetBasicSalaryByEmployeeId(Guid employeeId)

		{
			// SetMaxResults(1) means that if several active records or items match, whichever row
			// the database returns first is used. SetCacheable lets the query cache serve repeat
			// calls with the same parameters.
			return Session.CreateQuery(@"
			SELECt  salaryElementItem.Amount
			FROM SalaryElementItemVO as salaryElementItem
			WHERE
			salaryElementItem.ElementKind= :elementKind
			AND salaryElementItem.Element.SalaryElementKind= :salaryElementKind
			AND salaryElementItem.SalaryElement.IsActive = :isActive
			AND salaryElementItem.SalaryElement.Employee.Id = :employeeId
			")
					.SetMaxResults(1)
					.SetParameter<ElementKinds>("elementKind", ElementKinds.Allowance)
					.SetParameter<HRDictionaryVO.SalaryElementKinds>("salaryElementKind", HRDictionaryVO.SalaryElementKinds.BasicSaraly)
					.SetParameter<bool>("isActive", true)
					.SetParameter<Guid>("employeeId", employeeId)
					.SetCacheable(true)
					.UniqueResult<decimal>();
		}

		/// <summary>
		/// Lists every item line on the employee's active records, including the element's names,
		/// so each line can be shown with its label.
		/// </summary>
		public IList<SalaryElementItemVO> GetSalaryElementByEmployee(Guid employeeId)
		{
			IList list = Session.CreateQuery(@"
            SELECT salaryElementItem.Id,salaryElementItem.Amount, salaryElementItem.ElementKind , salaryElementItem.Note
			,salaryElement.Id,salaryElement.IsActive, salaryElement.ElementDate
            ,element.SalaryElementKind ,element.LocalName,element.EnglishName

			FROM SalaryElementItemVO as salaryElementItem
			LEFT JOIN salaryElementItem.SalaryElement salaryElement
			LEFT JOIN salaryElementItem.SalaryElement.Employee as employee
            LEFT JOIN salaryElementItem.Element as element
			WHERE employee.Id = :id
			AND salaryElement.IsActive= : isActive
			")
					.SetParameter<Guid>("id", employeeId)
					.SetParameter<bool>("isActive", true)
					.List();

			// Parallel to the mapping in GetSalaryElementItemsBy, but this SELECT omits the
			// parent's names and adds the element's names at the end, so the column positions
			// differ between the two loops.
			IList<SalaryElementItemVO> salaryElementItems = new List<SalaryElementItemVO>();
			int i = 0;
			foreach (object[] row in list)
			{
				i = 0;
				SalaryElementItemVO salaryElementItem = new SalaryElementItemVO();
				salaryElementItem.Id = (Guid)row[i++];
				salaryElementItem.Amount = Convert.ToDecimal(row[i++]);
				salaryElementItem.ElementKind = (ElementKinds)row[i++];
				salaryElementItem.Note = Convert.ToString(row[i++]);
				salaryElementItem.SalaryElement = new SalaryElementVO();
				salaryElementItem.SalaryElement.Id = (Guid)row[i++];
				salaryElementItem.SalaryElement.IsActive = Convert.ToBoolean(row[i++]);
				salaryElementItem.SalaryElement.ElementDate = Convert.ToDateTime(row[i++]);
				salaryElementItem.Element = new HRDictionaryVO();
				salaryElementItem.Element.SalaryElementKind = (HRDictionaryVO.SalaryElementKinds)row[i++];
				salaryElementItem.Element.LocalName = Convert.ToString(row[i++]);
				salaryElementItem.Element.EnglishName = Convert.ToString(row[i++]);
				salaryElementItems.Add(salaryElementItem);
			}

            return salaryElementItems;
        }

        /// <summary>
        /// Finds the first record whose local name, English name or code contains the text. A null
        /// text concatenates to "%%", which matches any non-null value.
        /// </summary>
        public SalaryElementVO GetSalaryElementBy(string text)
        {
            return Session.CreateQuery(@"
			FROM SalaryElementVO as salaryElement
			WHERE salaryElement.LocalName LIKE :code
			OR salaryElement.EnglishName LIKE :code
			OR salaryElement.Code LIKE :code

			")
					.SetMaxResults(1)
					.SetParameter<string>("code", "%" + text + "%")
					.UniqueResult<SalaryElementVO>();
        }

        /// <summary>
        /// The subquery finds the smallest Number, and the outer query loads the record holding it.
        /// SetMaxResults(1) keeps UniqueResult from failing if two records share that number.
        /// </summary>
        public SalaryElementVO GetFirstSalaryElement()
        {
            return Session.CreateQuery(@"
			FROM SalaryElementVO as salaryElement
			WHERE salaryElement.Number =
			(	SELECt MIN (salaryElement2.Number) FROM SalaryElementVO as salaryElement2	)

			")
					.SetMaxResults(1)
					.UniqueResult<SalaryElementVO>();
        }

        /// <summary>
        /// Same shape as GetFirstSalaryElement, using MAX to reach the record with the highest
        /// Number.
        /// </summary>
        public SalaryElementVO GetLastSalaryElement()
        {
            return Session.CreateQuery(@"
			FROM SalaryElementVO as salaryElement
			WHERE salaryElement.Number =
			(	SELECt MAX (salaryElement2.Number) FROM SalaryElementVO as salaryElement2	)

			")
					.SetMaxResults(1)
					.UniqueResult<SalaryElementVO>();
        }

        /// <summary>
        /// Steps back by exactly one. If no record has that Number, the result is null rather than
        /// the nearest lower record.
        /// </summary>
        public SalaryElementVO GetPreviousSalaryElement(int salaryElementNumber)
        {
            salaryElementNumber--;
            return GetSalaryElementByNumber(salaryElementNumber);
        }

        /// <summary>
        /// Steps forward by exactly one, so a missing next number also yields null.
        /// </summary>
        public SalaryElementVO GetNextSalaryElement(int number)
        {
            number++;
            return GetSalaryElementByNumber(number);
        }

        /// <summary>
        /// Shared exact-number lookup for the previous and next navigation. It takes no account of
        /// IsActive, so inactive records are also returned.
        /// </summary>
        private SalaryElementVO GetSalaryElementByNumber(int salaryElementNumber)
        {
            return Session.CreateQuery(@"
			FROM SalaryElementVO as salaryElement
			WHERE salaryElement.Number = :salaryElementNumber
			")
					.SetMaxResults(1)
					.SetParameter<int>("salaryElementNumber", salaryElementNumber)
					.UniqueResult<SalaryElementVO>();

        }

        /// <summary>
        /// Reports whether another active record already uses this record's Code.
        /// </summary>
        public bool IsCodeExist(SalaryElementVO salaryElement)
        {
            // Excluding the record's own Id means that saving an existing record with its current
            // code does not count as a clash. Inactive records are ignored, so their codes may be
            // reused.
            if (Session.CreateQuery(@"
			FROM SalaryElementVO as salaryElement
			WHERE salaryElement.Code = :code
			AND salaryElement.Id <> :id
			AND salaryElement.IsActive = :isActive
			")
					.SetParameter<string>("code", salaryElement.Code)
					.SetParameter<Guid>("id", salaryElement.Id)
					.SetParameter<bool>("isActive", true)
					.List<SalaryElementVO>().Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Counts the active records linked to employee.Id, so the employee argument must not be
        /// null.
        /// </summary>
        public bool HasAnyActiveSalaryElement(EmployeeVO employee)
        {
            if (Session.CreateQuery(@"
			FROM SalaryElementVO as salaryElement
			WHERE salaryElement.IsActive = :isActive
			AND salaryElement.Employee.Id = :id
			")
					.SetParameter<bool>("isActive", true)
					.SetParameter<Guid>("id", employee.Id)
					.List<SalaryElementVO>().Count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Maps each requested element English name to the amount found on the employee's active
        /// records. Names with no matching item are simply absent from the dictionary, not set to
        /// zero.
        /// </summary>
        public Dictionary<string, decimal> GetAmounts_ForEmployee(IList<string> allowance_Deduction, Guid employeeId)
        {
            // Returns early for an empty name list, because the IN clause below cannot bind an
            // empty list.
            if (allowance_Deduction.Count == 0)
            {
                return new Dictionary<string, decimal>();
            }

            IList list = Session.CreateQuery(@"
			SELECT element.EnglishName,salaryElementItem.Amount
			FROM SalaryElementItemVO as salaryElementItem
            LEFT JOIN  salaryElementItem.SalaryElement as salaryElement
            LEFT JOIN  salaryElementItem.Element as element
			WHERE
			element.EnglishName IN (:names)

            AND salaryElement.Employee.Id = :employeeId
            AND salaryElement.IsActive = :isActive
			")
					.SetParameterList("names", allowance_Deduction)
					.SetParameter<Guid>("employeeId", employeeId)
					.SetParameter<bool>("isActive", true)
					.List();
            // Keys are the names returned by the query, which the IN filter limits to the
            // requested names.
            Dictionary<string, decimal> result = new Dictionary<string, decimal>();

            foreach (object[] row in list)
            {
                // Amounts are added together if the query returns the same element name twice, as
                // when an employee has more than one active record carrying that element; the
                // direct decimal cast also needs Amount to map to decimal.
                string name = Convert.ToString(row[0]);
                decimal existing;
                result.TryGetValue(name, out existing);
                result[name] = existing + (decimal)row[1];
            }

            return result;
        }

        /// <summary>
        /// Loads the item lines of one active record, and checks the record's employee as well as
        /// its id. The record passed in must have a non-null Employee.
        /// </summary>
        public IList<SalaryElementItemVO> GetSalaryElementItemsBy(SalaryElementVO salaryElement)
        {

            // The record's Id is not selected here, so the stub SalaryElement on each item has no
            // Id. Callers already hold the record and do not need it.
            IList list = Session.CreateQuery(@"
            SELECT salaryElementItem.Id,salaryElementItem.Amount, salaryElementItem.ElementKind , salaryElementItem.Note
			,salaryElement.LocalName,salaryElement.EnglishName,salaryElement.IsActive, salaryElement.ElementDate
            ,element.SalaryElementKind

			FROM SalaryElementItemVO as salaryElementItem
			LEFT JOIN salaryElementItem.SalaryElement salaryElement
			LEFT JOIN salaryElementItem.SalaryElement.Employee as employee
            LEFT JOIN salaryElementItem.Element as element
			WHERE
            salaryElement.Id = :salaryElementId
            AND employee.Id = :id
			AND salaryElement.IsActive= : isActive
			")
					.SetParameter<Guid>("id", salaryElement.Employee.Id)
					.SetParameter<Guid>("salaryElementId", salaryElement.Id)
					.SetParameter<bool>("isActive", true)
					.List();

			// Column order differs from the list overload: the parent names start at position 4
			// because there is no parent Id column. The kind is still the last column, unboxed
			// directly.
			IList<SalaryElementItemVO> salaryElementItems = new List<SalaryElementItemVO>();
			int i = 0;
			foreach (object[] row in list)
			{
				i = 0;
				SalaryElementItemVO salaryElementItem = new SalaryElementItemVO();
				salaryElementItem.Id = (Guid)row[i++];
				salaryElementItem.Amount = Convert.ToDecimal(row[i++]);
				salaryElementItem.ElementKind = (ElementKinds)row[i++];
				salaryElementItem.Note = Convert.ToString(row[i++]);
                salaryElementItem.SalaryElement = new SalaryElementVO();
                salaryElementItem.SalaryElement.LocalName = Convert.ToString(row[i++]);
                salaryElementItem.SalaryElement.EnglishName =Convert.ToString(row[i++]); 
                salaryElementItem.SalaryElement.IsActive =Convert.ToBoolean(row[i++]);
                salaryElementItem.SalaryElement.ElementDate =Convert.ToDateTime(row[i++]);
                salaryElementItem.Element= new HRDictionaryVO();
                salaryElementItem.Element.SalaryElementKind = (HRDictionaryVO.SalaryElementKinds)row[i++];

                salaryElementItems.Add(salaryElementItem);
            }

            return salaryElementItems;


        }
    }
}
