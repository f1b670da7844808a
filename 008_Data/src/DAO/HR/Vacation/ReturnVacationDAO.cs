/*
 * Reads and numbers vacation-return records through the NHibernate session inherited from
 * RepositoryBase, using HQL and QueryOver queries. Record navigation works on the integer Number:
 * the first and last records come from MIN/MAX subqueries, and the next or previous record comes
 * from an aggregate over numbers above or below the current one, which is then loaded by number. A
 * search returns lightweight records built from projected columns, and other queries issue the
 * next number or report whether a vacation order already has a return.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.VO.HR.Vacation;
using Data.VO.HR;
using NHibernate;
using NHibernate.Criterion;

namespace Data.DAO.HR.Vacation
{
    public class ReturnVacationDAO:RepositoryBase
    {
        /// <summary>
        /// Issues the next record number as the highest existing Number plus one, so a maximum of
        /// 41 yields 42; a maximum of 0 yields 1.
        /// </summary>
        public int GetLastCode()
        {
            int lastCode = Session.CreateQuery(

             @"
			SELECT MAX (returnVacation.Number) FROM ReturnVacationVO as returnVacation
			"
).SetMaxResults(1).UniqueResult<int>();
            if (lastCode != 0)
            {

                return lastCode + 1;

            }
            else
                return 1;

        }



        /// <summary>
        /// Both the return record and its attached order are detached from the session before the
        /// query. The order is then loaded as a new instance instead of the one already tracked,
        /// and CacheMode.Put writes the result to the second-level cache.
        /// </summary>
        public VacationOrderVO GetVacationOrderBy(Guid id, ReturnVacationVO returnVacation)
        {
            Session.Evict(returnVacation);
            Session.Evict(returnVacation.VacationOrder);
            return Session.CreateQuery(@"
			FROM VacationOrderVO as vacationOrder
			WHERE
			vacationOrder.Id = :id
			").SetParameter<Guid>("id", id).SetCacheMode(CacheMode.Put).UniqueResult<VacationOrderVO>();
        }

        /// <summary>
        /// MIN over all numbers greater than the current one finds the next record even when
        /// numbers have gaps: from 5 with 6 missing, numbers 7 and 9 give 7.
        /// </summary>
        public ReturnVacationVO GetNextReturnVacation(ReturnVacationVO returnVacation)
        {
            int nextNumber = GetReturnVacationNextNumber(returnVacation.Number, ((p) => Projections.Min(p)));
            return GetReturnVacationByNumber(nextNumber);
        }

        private int GetReturnVacationNextNumber(int currentNumber, Func<string, NHibernate.Criterion.AggregateProjection> projectionFun)
        {
            // If the aggregate query throws, the current number is returned, so the caller reloads
            // the same record.
            try
            {
                return Session.QueryOver<ReturnVacationVO>().Select(projectionFun("Number")).And(o => o.Number > currentNumber).SingleOrDefault<int>();
            }
            catch (Exception ex)
            {
                return currentNumber;
            }
        }

        /// <summary>
        /// Mirrors GetNextReturnVacation with MAX over smaller numbers: from 7, numbers 2 and 5
        /// give 5.
        /// </summary>
        public ReturnVacationVO GetPreviousReturnVacation(ReturnVacationVO returnVacation)
        {
            int previousNumber = GetReturnVacationPreviousNumber(returnVacation.Number, ((p) => Projections.Max(p)));
            return GetReturnVacationByNumber(previousNumber);
        }

        public ReturnVacationVO GetReturnVacationBy(Guid guid)
        {
            return Session.CreateQuery(@"
			FROM ReturnVacationVO as returnVacation
			WHERE
			returnVacation.Id = :guid
			").SetParameter<Guid>("guid", guid)
            .SetMaxResults(1).UniqueResult<ReturnVacationVO>();
        }

        /// <summary>
        /// The return is matched through its VacationOrder association, and the first match is
        /// returned.
        /// </summary>
        public ReturnVacationVO GetReturnVacationByVactionOrder(Guid guid)
        {
            return Session.CreateQuery(@"
			FROM ReturnVacationVO as returnVacation
			WHERE
			returnVacation.VacationOrder.Id = :guid
			").SetParameter<Guid>("guid", guid)
            .SetMaxResults(1).UniqueResult<ReturnVacationVO>();
        }

        private int GetReturnVacationPreviousNumber(int currentNumber, Func<string, NHibernate.Criterion.AggregateProjection> projectionFun)
        {
            try
            {
                return Session.QueryOver<ReturnVacationVO>().Select(projectionFun("Number")).And(o => o.Number < currentNumber).SingleOrDefault<int>();
            }
            catch (Exception ex)
            {
                return currentNumber;
            }
        }

        /// <summary>
        /// Shared loader for the navigation methods; it takes the first row with the given Number.
        /// </summary>
        public ReturnVacationVO GetReturnVacationByNumber(int number)
        {
            return Session.CreateQuery(@"
			FROM ReturnVacationVO as returnVacation
			WHERE
			returnVacation.Number = :number
			").SetParameter<int>("number", number)
            .SetMaxResults(1).UniqueResult<ReturnVacationVO>(); 
        }

        /// <summary>
        /// The subquery finds the smallest Number, and the outer query loads the record carrying
        /// it.
        /// </summary>
        public ReturnVacationVO GetReturnVacationFirst()
        {
            return Session.CreateQuery(@"
			FROM ReturnVacationVO as returnVacation
			WHERE
			returnVacation.Number = (SELECT Min(returnVacation2.Number) FROM ReturnVacationVO as returnVacation2)
			")
            .SetMaxResults(1).UniqueResult<ReturnVacationVO>();
        }

        public ReturnVacationVO GetReturnVacationLast()
        {
            return Session.CreateQuery(@"
			FROM ReturnVacationVO as returnVacation
			WHERE
			returnVacation.Number = (SELECT Max(returnVacation2.Number) FROM ReturnVacationVO as returnVacation2)
			")
            .SetMaxResults(1).UniqueResult<ReturnVacationVO>();
        }

        /// <summary>
        /// Filters by the order's return-date range, the return Number range, an optional vacation
        /// type, an optional employee and a text pattern. The rows are turned into partially filled
        /// objects, and any failure yields null rather than a list.
        /// </summary>
        public IList<ReturnVacationVO> GetReturnVacationBySearch(string code, DateTime fromDate,
            DateTime toDate, int fromCode, int toCode, EmployeeVO employee, Data.VO.HR.Vacation.VacationVO vacation)
        {
            try
            {
                // A toCode of 0 means the range has no upper bound.
                if (toCode == 0)
                    toCode = int.MaxValue;

                // Each optional filter pairs an id with a flag: a null vacation or employee sets
                // its flag to 1, so "1 = flag" is true and the id test, fed Guid.Empty, is
                // bypassed. The text is wrapped in % wildcards for a contains match on the order
                // code, order number or either vacation name.
                IQuery query = Session.CreateQuery(@"
                     SELECT returnVacation.Id,returnVacation.Code,returnVacation.Number,returnVacation.ReturnDate
                    , employee.LocalName, employee.EnglishName
                    , vacation.LocalName, vacation.EnglishName,returnVacation.Note


                    FROM ReturnVacationVO as returnVacation
                    LEFT JOIN returnVacation.Employee as employee
                    LEFT JOIN returnVacation.VacationOrder as vacationOrder
                    LEFT JOIN vacationOrder.Vacation as vacation

                    WHERE
                    (vacationOrder.ReturnDate BETWEEN :fromDate AND :toDate)
                    AND (returnVacation.Number BETWEEN :fromCode AND :toCode)
                    AND (vacationOrder.Vacation.Id =:vacationId OR 1=: AllVacationIds)
                    AND (vacationOrder.Employee.Id =:employeeId OR 1=: AllemployeeIds)
			        AND
			        (
				        vacationOrder.Code LIKE :code
				        OR vacationOrder.Number LIKE :code
				        OR vacation.LocalName LIKE :code
				        OR vacation.EnglishName LIKE :code
			        )
                ")
             .SetParameter<int>("fromCode", fromCode).SetParameter<int>("toCode", toCode)
             .SetParameter<DateTime>("fromDate", fromDate).SetParameter<DateTime>("toDate", toDate)
             .SetParameter<Guid>("vacationId", vacation != null ? vacation.Id : Guid.Empty).SetParameter<int>("AllVacationIds", (vacation == null ? 1 : 0)).SetParameter<Guid>("employeeId", employee != null ? employee.Id : Guid.Empty).SetParameter<int>("AllemployeeIds", (employee == null ? 1 : 0))
             .SetParameter<string>("code", ("%" + code + "%"));


                return ReturnVacationList(query.List());
            }

            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds objects from the projected rows by position, so the read order here must match
        /// the SELECT column order exactly.
        /// </summary>
        private IList<ReturnVacationVO> ReturnVacationList(IList list)
        {
            IList<ReturnVacationVO> returnVacationList = new List<ReturnVacationVO>();

            int i = 0;
            foreach (object[] row in list)
            {
                // Empty Employee, VacationOrder and Vacation objects are attached first so the
                // name columns have somewhere to go. Only the projected fields are set, and the
                // other fields keep their defaults.
                ReturnVacationVO returnVacation = new ReturnVacationVO(); ;
                returnVacation.Employee = new EmployeeVO();
                returnVacation.VacationOrder = new VacationOrderVO();
                returnVacation.VacationOrder.Vacation = new VacationVO();
                // The column index restarts for every row.
                i = 0;
                returnVacation.Id = (Guid)row[i++];
                returnVacation.Code = Convert.ToString(row[i++]);
                returnVacation.Number = Convert.ToInt32(row[i++]);
                returnVacation.ReturnDate = Convert.ToDateTime(row[i++]);
                returnVacation.Employee.LocalName = Convert.ToString(row[i++]);
                returnVacation.Employee.EnglishName = Convert.ToString(row[i++]);
                returnVacation.VacationOrder.Vacation.LocalName = Convert.ToString(row[i++]);
                returnVacation.VacationOrder.Vacation.EnglishName = Convert.ToString(row[i++]);
                returnVacation.Note = Convert.ToString(row[i++]);
                returnVacationList.Add(returnVacation);
            }
            return returnVacationList;

        }

        /// <summary>
        /// Counts returns linked to the given order's Id; any count above zero means a return
        /// exists.
        /// </summary>
        public bool HasVacationReturn(VacationOrderVO vacationOrder)
        {
            long returnCount = Session.CreateQuery(@"
			SELECT COUNT(returnVacation.Id)

            FROM ReturnVacationVO as returnVacation
            LEFT JOIN returnVacation.VacationOrder as vacationOrder
            LEFT JOIN vacationOrder.Vacation as vacation

            WHERE
            vacationOrder.Id= :vacationOrderId
			").SetParameter<Guid>("vacationOrderId", vacationOrder.Id).UniqueResult<Int64>();
            if (returnCount > 0)
                return true;
            else
                return false;
        }
    }
}
