/*
 * Reads vacation requests through the shared Session and answers what a request screen needs: the
 * next free number, stepping between requests by Number, filtered lists, overlap with existing
 * vacation orders, and the remaining balance. Navigation first computes an adjacent number with an
 * aggregate query and then loads the request holding that number. The list queries select plain
 * columns, and private helpers map each row by position into partly filled VacationRequestVO
 * objects, so a SELECT and its helper must change together. The two list queries and the two
 * number lookups catch every exception and return null or the current number instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Data.VO.HR.Vacation;
using NHibernate;
using NHibernate.Criterion;
using Data.VO.HR;

namespace Data.DAO.HR.Vacation
{
    public class VacationRequestDAO : RepositoryBase
    {
        /// <summary>
        /// Returns the number after the current highest Number, e.g. a maximum of 41 gives 42; a
        /// maximum read as 0 gives 1.
        /// </summary>
        public Int32 GetLastCode()
        {
            var lastNumber = Session.CreateQuery(@"
			SELECT MAX (vacationRequest.Number) FROM VacationRequestVO as vacationRequest
			").SetMaxResults(1).UniqueResult<int>();
            if (lastNumber != 0)
            {
                return lastNumber + 1;
            }
            return 1;

        }

        /// <summary>
        /// SingleOrDefault yields null when no request has this id.
        /// </summary>
        public VacationRequestVO GetVacationRequestBy(Guid id)
        {
            return Session.QueryOver<VacationRequestVO>().Where(o => o.Id == id).SingleOrDefault();

        }

        /// <summary>
        /// Passing Guid.Empty lists requests without an order for all employees. Null is returned
        /// on any failure, so callers must tell null apart from an empty list.
        /// </summary>
        public IList<VacationRequestVO> GetVacationRequestByEmployee(Guid employeeId)
        {
            try
            {

                // AllEmployeeIds is 1 for Guid.Empty, which makes 1=1 true and drops the employee
                // test; otherwise it is 0 and only that employee passes. NOT IN leaves out
                // requests already referenced by a vacation order.
                var rows = Session.CreateQuery(@"
                 SELECT vacationRequest.Id,vacationRequest.Code,vacationRequest.FromDate,vacationRequest.ToDate,vacationRequest.RequestDate,vacationRequest.RequestDays,vacationRequest.Balance,
                        vacation.Id,vacation.LocalName,vacation.EnglishName,vacation.VacationKind,
                        employee.Id,employee.LocalName,employee.EnglishName

                 FROM VacationRequestVO as vacationRequest
                 LEFT JOIN vacationRequest.Employee as employee
                 LEFT JOIN vacationRequest.Vacation as vacation

                WHERE (vacationRequest.Employee.Id =: employeeId OR 1=: AllEmployeeIds)
                AND vacationRequest.Id NOT IN
                    (
                       SELECT vacationOrder.VacationRequest
                       FROM VacationOrderVO as vacationOrder
                    )
                ").
                    SetParameter("employeeId", employeeId != Guid.Empty ? employeeId : Guid.Empty).
                    SetParameter("AllEmployeeIds", employeeId == Guid.Empty ? 1 : 0).
                    SetReadOnly(true).List();

                return EmployeeVacationRequestList(rows);


            }
            catch (Exception ex)
            {
                return null;
            }

        }

        /// <summary>
        /// Column positions follow the SELECT in GetVacationRequestByEmployee: seven request
        /// columns, then four vacation columns, then three employee columns.
        /// </summary>
        private IList<VacationRequestVO> EmployeeVacationRequestList(IList list)
        {
            IList<VacationRequestVO> vacationRequests = new List<VacationRequestVO>();

            int i = 0;
            foreach (object[] row in list)
            {
                var vacationRequest = new VacationRequestVO();
                i = 0;
                vacationRequest.Id = (Guid)row[i++];
                vacationRequest.Code = Convert.ToString(row[i++]);
                vacationRequest.FromDate = Convert.ToDateTime(row[i++]);
                vacationRequest.ToDate = Convert.ToDateTime(row[i++]);
                vacationRequest.RequestDate = Convert.ToDateTime(row[i++]);
                vacationRequest.RequestDays = Convert.ToDecimal(row[i++]);
                vacationRequest.Balance = Convert.ToDecimal(row[i++]);
                vacationRequest.Vacation = new VacationVO();
                vacationRequest.Vacation.Id = (Guid)row[i++];
                vacationRequest.Vacation.LocalName = Convert.ToString(row[i++]);
                vacationRequest.Vacation.EnglishName = Convert.ToString(row[i++]);
                vacationRequest.Vacation.VacationKind = (VacationVO.VacationKinds)row[i++];
                vacationRequest.Employee = new EmployeeVO();
                vacationRequest.Employee.Id = (Guid)row[i++];
                vacationRequest.Employee.LocalName = Convert.ToString(row[i++]);
                vacationRequest.Employee.EnglishName = Convert.ToString(row[i++]);

                // Both names get the same label, made of the employee's Name and the request days
                // rounded to two places; e.g. 2.666 days ends the label with ", 2.67".
                vacationRequest.LocalName = vacationRequest.EnglishName = string.Format("{0}, {1}", vacationRequest.Employee.Name, Decimal.Round(vacationRequest.RequestDays, 2));

                vacationRequests.Add(vacationRequest);
            }
            return vacationRequests;
        }


        /// <summary>
        /// Min over the numbers above the current one picks the nearest later request. For example,
        /// with numbers 3, 7 and 9, starting from 3 gives 7, which is then loaded by number.
        /// </summary>
        public VacationRequestVO GetNextVacationRequest(VacationRequestVO vacationRequest)
        {

            var nextNumber = GetVacationRequestNextNumber(vacationRequest.Number, Projections.Min);

            return GetVacationRequestByNumber(nextNumber);
        }
        /// <summary>
        /// The aggregate passed in is applied to Number over requests with a larger Number. If the
        /// query throws, the current number comes back, so the caller reloads the same request.
        /// </summary>
        private int GetVacationRequestNextNumber(int currentNumber, Func<string, AggregateProjection> projectionFun)
        {


            try
            {
                return Session.QueryOver<VacationRequestVO>().Select(projectionFun("Number")).Where(o =>

                o.Number > currentNumber
                ).SingleOrDefault<int>();
            }
            catch (Exception ex)
            {
                return currentNumber;
            }

        }
         
        /// <summary>
        /// Max over the numbers below the current one gives the nearest earlier request. For
        /// example, from 7 among 3, 7 and 9 it gives 3.
        /// </summary>
        public VacationRequestVO GetPreviousVacationRequest(VacationRequestVO vacationRequest)
        {

            var previousNumber = GetVacationRequestPreviousNumber(vacationRequest.Number, Projections.Max);

            return GetVacationRequestByNumber(previousNumber);
        }
        /// <summary>
        /// This mirrors the next-number lookup with a smaller-than test; a failing query again
        /// returns the current number.
        /// </summary>
        private int GetVacationRequestPreviousNumber(int currentNumber, Func<string, AggregateProjection> projectionFun)
        {


            try
            {
                return Session.QueryOver<VacationRequestVO>().Select(projectionFun("Number")).Where(o =>
               o.Number < currentNumber
                ).SingleOrDefault<int>();
            }
            catch (Exception ex)
            {
                return currentNumber;
            }

        }

        /// <summary>
        /// SetMaxResults(1) keeps UniqueResult from failing when two requests share a number; null
        /// comes back when none matches.
        /// </summary>
        public VacationRequestVO GetVacationRequestByNumber(Int32 number)
        {
            return Session.CreateQuery(@"
			FROM VacationRequestVO as vacationRequest
			WHERE
			vacationRequest.Number = :number
			").SetParameter("number", number).SetMaxResults(1).UniqueResult<VacationRequestVO>();

        }

        /// <summary>
        /// Loads the request with the lowest Number; null when there are no requests.
        /// </summary>
        public VacationRequestVO GetVacationRequestFirst()
        {
            return Session.CreateQuery(@"
			FROM VacationRequestVO as vacationRequest
			WHERE
			vacationRequest.Number = (SELECT Min(vacationRequest2.Number) FROM VacationRequestVO as vacationRequest2)
			").SetMaxResults(1).UniqueResult<VacationRequestVO>();
        }

        /// <summary>
        /// Same as the first-request lookup but with the highest Number.
        /// </summary>
        public VacationRequestVO GetVacationRequestLast()
        {
            return Session.CreateQuery(@"
			FROM VacationRequestVO as vacationRequest
			WHERE
			vacationRequest.Number = (SELECT Max(vacationRequest2.Number) FROM VacationRequestVO as vacationRequest2)
			").SetMaxResults(1).UniqueResult<VacationRequestVO>();
        }

        /// <summary>
        /// An order counts as overlapping when its own FromDate or ToDate falls inside the
        /// request's range, or when it covers the whole range. BETWEEN includes both ends, so an
        /// order ending on the request's first day counts. Only orders are checked, not other
        /// pending requests.
        /// </summary>
        public bool AnyIntersection(VacationRequestVO vacationRequest)
        {
            var count = Session.CreateQuery(@"

         SELECT COUNT (*)
			FROM VacationOrderVO as vacationOrder
			WHERE
			vacationOrder.Employee.Id =: employeeId
            AND
            (
                    (vacationOrder.FromDate BETWEEN :fromDate AND :toDate)
                    OR (vacationOrder.ToDate BETWEEN :fromDate AND :toDate)
                    OR (vacationOrder.FromDate <= :fromDate AND vacationOrder.ToDate >= :toDate)
            )
			").SetParameter<Guid>("employeeId", vacationRequest.Employee.Id)
            .SetParameter<DateTime>("fromDate", vacationRequest.FromDate)
            .SetParameter<DateTime>("toDate", vacationRequest.ToDate)
            .SetReadOnly(true)
            .UniqueResult<long>();
            // Example: an order from the 1st to the 10th against a request from the 3rd to the 5th
            // is caught only by the covering condition, giving a count of 1.
            if (count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Entitlement is the sum of detail days for this employee and vacation type, and
        /// consumption is the sum of order days for the same pair. For example, 21 entitled minus 8
        /// ordered leaves 13. Requests that have no order yet are not subtracted.
        /// </summary>
        public Decimal getVacationBalance(VacationRequestVO vacationRequest)
        {
            var entitledDays = Session.CreateQuery(@"
			SELECT SUM(vacationEmployeeDetail.VacationDays)
            FROM VacationEmployeeDetailVO as vacationEmployeeDetail
            LEFT JOIN vacationEmployeeDetail.VacationEmployee as vacationEmployee
			WHERE
			vacationEmployeeDetail.Employee.Id =: employeeId
            AND
            vacationEmployee.Vacation.Id =: vacationId
			").SetParameter<Guid>("employeeId", vacationRequest.Employee.Id)
            .SetParameter<Guid>("vacationId", vacationRequest.Vacation.Id)
            .SetReadOnly(true)
            .UniqueResult<decimal>();
            var consumedVacationDays = Session.CreateQuery(@"
            SELECT SUM(vacationOrder.VacationDays)
            FROM VacationOrderVO as vacationOrder
			WHERE
			 vacationOrder.Vacation.Id =: vacationId
            AND vacationOrder.Employee.Id =: employeeId
			").SetParameter<Guid>("employeeId", vacationRequest.Employee.Id)
            .SetParameter<Guid>("vacationId", vacationRequest.Vacation.Id)
            .SetReadOnly(true)
            .UniqueResult<decimal>();


            return entitledDays - consumedVacationDays;
        }

        /// <summary>
        /// Filters by request date range, number range, optional employee and vacation, and a code
        /// fragment, with the newest request date first; returns null on any failure.
        /// </summary>
        public IList<VacationRequestVO> GetVacationRequesteBy(string code, DateTime fromDate, DateTime toDate,
            int fromCode, int toCode, EmployeeVO employee, VacationVO vacation)
        {
            try
            {
                // A toCode of 0 removes the upper bound, e.g. fromCode 5 and toCode 0 keep numbers
                // 5 and above.
                if (toCode == 0)
                {
                    toCode = int.MaxValue;
                }
                // A null employee or vacation sets its All flag to 1 and drops that test. The code
                // is wrapped in % on both sides, so an empty or null code becomes %% and matches
                // any non-null value. Both ends of each BETWEEN are inclusive.
                var rows = Session.CreateQuery(@"
             SELECT vacationRequest.Id, vacationRequest.Code, vacationRequest.Number, vacationRequest.RequestDate, vacationRequest.FromDate, vacationRequest.ToDate,vacationRequest.Balance,vacationRequest.RequestDays, vacationRequest.Note,
                    vacation.LocalName,vacation.EnglishName,
                    employee.Code,employee.LocalName,employee.EnglishName

            FROM VacationRequestVO as vacationRequest
            LEFT JOIN vacationRequest.Employee as employee
            LEFT JOIN vacationRequest.Vacation as vacation

			WHERE
            (vacationRequest.RequestDate BETWEEN :fromDate AND :toDate)
            AND (vacationRequest.Number BETWEEN :fromCode AND :toCode)
            AND (employee.Id =: employeeId OR 1=: AllEmployeeIds)
            AND (vacation.Id =:vacationId OR 1=: AllVacationIds)
                AND
			        (
				        vacationRequest.Code LIKE :code
				        OR vacationRequest.Number LIKE :code
			        )
            ORDER BY vacationRequest.RequestDate DESC
			").
                SetParameter("code", "%" + code + "%").
                SetParameter("fromCode", fromCode).
                SetParameter("toCode", toCode).
                SetParameter("fromDate", fromDate).
                SetParameter("toDate", toDate).
                SetParameter("employeeId", employee != null ? employee.Id : Guid.Empty).
                SetParameter("AllEmployeeIds", employee != null ? 0 : 1).
                 SetParameter("vacationId", vacation != null ? vacation.Id : Guid.Empty).
                SetParameter("AllVacationIds", vacation != null ? 0 : 1).
                List();

                return VacationRequestList(rows);



            }
            catch (Exception ex)
            {
                return null;
            }

        }


        /// <summary>
        /// Reads the search SELECT by position: nine request columns, two vacation names, then the
        /// employee code and names. Employee and Vacation are created first so their columns have a
        /// target; their Ids are not selected and stay unset.
        /// </summary>
        private IList<VacationRequestVO> VacationRequestList(IList list)
        {
            IList<VacationRequestVO> vacationRequests = new List<VacationRequestVO>();

            int i = 0;
            foreach (object[] row in list)
            {
                var vacationRequest = new VacationRequestVO();
                vacationRequest.Employee = new EmployeeVO();
                vacationRequest.Vacation = new VacationVO();
                // Reset per row so indices restart at column 0.
                i = 0;
                vacationRequest.Id = (Guid)row[i++];
                vacationRequest.Code = Convert.ToString(row[i++]);
                vacationRequest.Number = Convert.ToInt32(row[i++]);
                vacationRequest.RequestDate = Convert.ToDateTime(row[i++]);
                vacationRequest.FromDate = Convert.ToDateTime(row[i++]);
                vacationRequest.ToDate = Convert.ToDateTime(row[i++]);
                vacationRequest.Balance = Convert.ToDecimal(row[i++]);
                vacationRequest.RequestDays = Convert.ToDecimal(row[i++]);
                vacationRequest.Note = Convert.ToString(row[i++]);
                vacationRequest.Vacation.LocalName = Convert.ToString(row[i++]);
                vacationRequest.Vacation.EnglishName = Convert.ToString(row[i++]);
                vacationRequest.Employee.Code = Convert.ToString(row[i++]);
                vacationRequest.Employee.LocalName = Convert.ToString(row[i++]);
                vacationRequest.Employee.EnglishName = Convert.ToString(row[i++]);

                vacationRequests.Add(vacationRequest);
            }
            return vacationRequests;
        }
    }
}
