/*
 * Looks up employee service-end records through the inherited NHibernate session, by Id, by
 * Number, or by position in Number order. Previous and next navigation first find the neighbouring
 * Number with a Max or Min aggregate over the lower or higher Numbers, then load the record that
 * carries that Number. First and last use a subquery for the smallest or largest Number.
 * GetBySearch selects flat columns, and EmployeeServiceEndList turns each row into a partly filled
 * EmployeeServiceEndVO with a stub EmployeeVO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using NHibernate;
using NHibernate.Criterion;
using Data.VO.HR.HRCommon;
using Data.VO.HR;
namespace Data.DAO.HR.HRCommon
{
	public class EmployeeServiceEndDAO : RepositoryBase
	{
		public EmployeeServiceEndVO GetBy(Guid serviceEndId)
		{
			return Session.CreateQuery(@"
			FROM EmployeeServiceEndVO as serviceEnd
			WHERE
			serviceEnd.Id = :serviceEndId
			")
			 .SetParameter<Guid>("serviceEndId", serviceEndId)
			 .UniqueResult<EmployeeServiceEndVO>();
		}


		/// <summary>
		/// Finds the largest Number below the current one, so with Numbers 3, 5 and 9 and a current
		/// 9 this loads 5.
		/// </summary>
		public EmployeeServiceEndVO GetPreviousEmployeeServiceEnd(EmployeeServiceEndVO employeeServiceEnd)
		{
			int previousNumber = GetEmployeeServiceEndNumber(employeeServiceEnd.Number, Projections.Max);
			return GetEmployeeServiceEndByNumber(previousNumber);
		}

		/// <summary>
		/// Applies the given aggregate to Number over the records with a smaller Number. If the
		/// query throws, the current Number is returned, so the caller reloads the same record.
		/// </summary>
		private int GetEmployeeServiceEndNumber(int currentNumber, Func<string,AggregateProjection> projectionFun)
		{
			try
			{
				return Session.QueryOver<EmployeeServiceEndVO>()
					.Select(projectionFun("Number"))
					.And(o => o.Number < currentNumber)
					.SingleOrDefault<int>();
			}
			catch (Exception)
			{

				return currentNumber;
			}
		}

		/// <summary>
		/// Uses Min over the Numbers above the current one, so with 3, 5 and 9 and a current 3 this
		/// loads 5.
		/// </summary>
		public EmployeeServiceEndVO GetNextEmployeeServiceEnd(EmployeeServiceEndVO employeeServiceEnd)
		{
			int nextNumber = GetEmployeeServiceEndNextNumber(employeeServiceEnd.Number, Projections.Min);
			return GetEmployeeServiceEndByNumber(nextNumber);
		}

		/// <summary>
		/// Works like GetEmployeeServiceEndNumber but over larger Numbers, and an exception again
		/// returns the current Number.
		/// </summary>
		private int GetEmployeeServiceEndNextNumber(int currentNumber, Func<string,AggregateProjection> projectionFun)
		{
			try
			{
				return Session.QueryOver<EmployeeServiceEndVO>()
					.Select(projectionFun("Number"))
					.And(o => o.Number > currentNumber)
					.SingleOrDefault<int>();
			}
			catch (Exception)
			{
				return currentNumber;
			}
		}

		/// <summary>
		/// SetMaxResults(1) keeps UniqueResult from receiving more than one row when Numbers
		/// repeat. The result is null when no record matches.
		/// </summary>
		public EmployeeServiceEndVO GetEmployeeServiceEndByNumber(int number)
		{
			return Session.CreateQuery(@"
			FROM EmployeeServiceEndVO as employeeServiceEnd
			WHERE
			employeeServiceEnd.Number = :number
			")
			 .SetParameter<int>("number", number)
						  .SetMaxResults(1).UniqueResult<EmployeeServiceEndVO>();
		}


		/// <summary>
		/// Loads the record whose Number equals the smallest stored Number. On an empty table the
		/// subquery yields no value, so the result is null.
		/// </summary>
		public EmployeeServiceEndVO GetEmployeeServiceEndFirst()
		{
			return Session.CreateQuery(@"
			FROM EmployeeServiceEndVO as employeeServiceEnd
			WHERE
			employeeServiceEnd.Number = (SELECT Min(employeeServiceEnd2.Number) FROM EmployeeServiceEndVO as employeeServiceEnd2)
			")
						  .SetMaxResults(1).UniqueResult<EmployeeServiceEndVO>();
		}

		public EmployeeServiceEndVO GetEmployeeServiceEndLast()
		{
			return Session.CreateQuery(@"
			FROM EmployeeServiceEndVO as employeeServiceEnd
			WHERE
			employeeServiceEnd.Number = (SELECT Max(employeeServiceEnd2.Number) FROM EmployeeServiceEndVO as employeeServiceEnd2)
			")
						  .SetMaxResults(1).UniqueResult<EmployeeServiceEndVO>();
		}

		/// <summary>
		/// The single date window must contain the actual end date, the submission date and the
		/// transaction date together, so a record is kept only if all three fall inside it. A
		/// toCode of 0 removes the upper Number bound, and a null employee sets AllemployeeIds to 1
		/// so every employee matches.
		/// </summary>
		public IList<EmployeeServiceEndVO> GetBySearch(string code, int fromCode, int toCode, DateTime FromDate, DateTime ToDate, EmployeeVO employee, string note)
		{
			if (toCode == 0)
				toCode = int.MaxValue;
			IList list = Session.CreateQuery(@"
			SELECT employeeServiceEnd.Id,employeeServiceEnd.CreatedDate,employeeServiceEnd.Code,employeeServiceEnd.Number,employeeServiceEnd.ActualServiceEndDate,employeeServiceEnd.SubmissionDate,employeeServiceEnd.TransactionDate,employeeServiceEnd.Note 
            ,employee.Code,employee.LocalName,employee.EnglishName

            FROM EmployeeServiceEndVO as employeeServiceEnd
            LEFT JOIN employeeServiceEnd.Employee as employee

			WHERE
            (employeeServiceEnd.ActualServiceEndDate BETWEEN :fromDate AND :toDate)
            AND (employeeServiceEnd.SubmissionDate BETWEEN :fromDate AND :toDate)
            AND (employeeServiceEnd.TransactionDate BETWEEN :fromDate AND :toDate)
            AND (employeeServiceEnd.Number BETWEEN :fromCode AND :toCode)
            AND (employeeServiceEnd.Employee.Id =:employeeId OR 1=: AllemployeeIds)
			AND
			(
				employeeServiceEnd.Code LIKE :code
				OR employeeServiceEnd.Number LIKE :code
				OR employeeServiceEnd.LocalName LIKE :code
				OR employeeServiceEnd.EnglishName LIKE :code
			)
			")
			 .SetParameter<int>("fromCode", fromCode)
			 .SetParameter<int>("toCode", toCode)
			 .SetParameter<DateTime>("fromDate", FromDate)
			 .SetParameter<DateTime>("toDate", ToDate)
			 .SetParameter<Guid>("employeeId", employee != null ? employee.Id : Guid.Empty)
			 .SetParameter<int>("AllemployeeIds", employee != null ? 0 : 1)
			 .SetParameter<string>("code", "%" + code + "%")
						.List();
			return EmployeeServiceEndList(list);
		}

		/// <summary>
		/// Reads each row in the SELECT order of GetBySearch, using a running index that is reset
		/// for every row. Convert returns DateTime.MinValue for a null date and an empty string for
		/// a null text, so a record with no employee still gets an EmployeeVO with an empty code
		/// and names.
		/// </summary>
		private IList<EmployeeServiceEndVO> EmployeeServiceEndList(IList list)
		{
			IList<EmployeeServiceEndVO> employeeServiceEnds = new List<EmployeeServiceEndVO>();
			int i = 0;
			foreach (object[] row in list)
			{
				EmployeeServiceEndVO employeeServiceEnd = new EmployeeServiceEndVO();
				employeeServiceEnd.Employee = new EmployeeVO();
				i = 0;
				employeeServiceEnd.Id = (Guid)row[i++];
				employeeServiceEnd.CreatedDate = Convert.ToDateTime(row[i++]);
				employeeServiceEnd.Code = Convert.ToString(row[i++]);
				employeeServiceEnd.Number = Convert.ToInt32(row[i++]);
				employeeServiceEnd.ActualServiceEndDate = Convert.ToDateTime(row[i++]);
				employeeServiceEnd.SubmissionDate = Convert.ToDateTime(row[i++]);
				employeeServiceEnd.TransactionDate = Convert.ToDateTime(row[i++]);
				employeeServiceEnd.Note = Convert.ToString(row[i++]);
				employeeServiceEnd.Employee.Code = Convert.ToString(row[i++]);
				employeeServiceEnd.Employee.LocalName = Convert.ToString(row[i++]);
				employeeServiceEnd.Employee.EnglishName = Convert.ToString(row[i++]);


				employeeServiceEnds.Add(employeeServiceEnd);
			}
			return employeeServiceEnds;
		}
	}
}
