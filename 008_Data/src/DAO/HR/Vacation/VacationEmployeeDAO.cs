/*
 * Runs HQL queries against vacation calculation data through the NHibernate Session inherited from
 * RepositoryBase: headers (VacationEmployeeVO), their per-employee detail rows
 * (VacationEmployeeDetailVO) and vacation orders. GetBySearch fetches a flat projection of detail,
 * employee, header and vacation columns, and VacationEmployeeList turns each positional row back
 * into nested objects. Count and aggregate queries, keyed by employee and vacation id, answer
 * whether later or existing records exist, the latest covered date and the remaining balance. The
 * Browse methods step through headers by their integer Number, so navigation follows numeric order
 * and skips gaps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.VO.HR.Vacation;
using Data.VO.HR;
using NHibernate;
using Data.VO.Commons;
using NHibernate.Transform;
using NHibernate.SqlCommand;
using NHibernate.Type;

namespace Data.DAO.HR.Vacation
{
    /// <summary>
    /// Holds no state of its own, so each method opens and runs its own query on the shared
    /// Session.
    /// </summary>
    public class VacationEmployeeDAO : RepositoryBase
    {
        /// <summary>
        /// Returns detail rows with their parent header, employee and vacation filled in, or null
        /// if anything in the query or mapping throws. A null list argument throws on Count inside
        /// the try and so also yields null.
        /// </summary>
        public IList<VacationEmployeeDetailVO> GetBySearch(string code, DateTime fromDate, DateTime toDate, List<Guid> employeeIds, List<Guid> userIds, BranchVO branch, int fromCode, int toCode)
        {
            try
            {
                // A toCode of zero means no upper limit on the header Number, so the BETWEEN
                // clause accepts every number from fromCode upward.
                if (toCode == 0)
                    toCode = Int32.MaxValue;
                // An empty id list is sent as a one-element list holding Guid.Empty so that the IN
                // clause is never empty, and its flag is set to 1 so "OR 1=1" switches that filter
                // off. For example, no userIds gives userIds {Guid.Empty} and AllUserIds 1, which
                // matches any editor; two userIds give AllUserIds 0, which matches only those two.
                // The code value is wrapped in % on both sides, so it matches anywhere inside the
                // header code, number or vacation names.
                IList list = Session.CreateQuery(""
                    + "\r\n\t\t\tSELECT vacationEmployeeDetail.Id,vacationEmployeeDetail.CalculateFrom,vacationEmployeeDetail.CalculateTo,vacationEmployeeDetail.VacationDays"
                    + "\r\n            ,employee.Code,employee.LocalName,employee.EnglishName"
                    + "\r\n            ,vacationEmployee.Id,vacationEmployee.Code,vacationEmployee.Number,vacationEmployee.CalculationDate,vacationEmployee.Note"
                    + "\r\n            ,vacation.Code,vacation.LocalName,vacation.EnglishName,vacation.VacationKind"
                    + "\r\n"
                    + "\r\n            FROM VacationEmployeeDetailVO as vacationEmployeeDetail"
                    + "\r\n            LEFT JOIN vacationEmployeeDetail.Employee as employee"
                    + "\r\n            LEFT JOIN vacationEmployeeDetail.VacationEmployee as vacationEmployee"
                    + "\r\n            LEFT JOIN vacationEmployee.Vacation as vacation"
                    + "\r\n"
                    + "\r\n\t\t\tWHERE"
                    + "\r\n            (vacationEmployee.CalculationDate BETWEEN :fromDate AND :toDate)"
                    + "\r\n            AND (vacationEmployee.Number BETWEEN :fromCode AND :toCode)"
                    + "\r\n\t\t\tAND (vacationEmployee.UserEdited.Id IN (:userIds) OR 1=: AllUserIds)"
                    + "\r\n            AND (vacationEmployeeDetail.Employee.Id IN (:employeeIds) OR 1=: AllEmployeeIds)"
                    + "\r\n\t\t\tAND"
                    + "\r\n\t\t\t("
                    + "\r\n\t\t\t\tvacationEmployee.Code LIKE :code"
                    + "\r\n\t\t\t\tOR vacationEmployee.Number LIKE :code"
                    + "\r\n\t\t\t\tOR vacation.LocalName LIKE :code"
                    + "\r\n\t\t\t\tOR vacation.EnglishName LIKE :code"
                    + "\r\n\t\t\t)"
                    + "\r\n\t\t\t")
                     .SetParameter("fromCode", fromCode)
                    .SetParameter("toCode", toCode)
                        .SetParameter("fromDate", fromDate)
                        .SetParameter("toDate", toDate)
                    .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid>() { Guid.Empty } : userIds)
                      .SetParameter("AllUserIds", userIds.Count != 0 ? 0 : 1)
                     .SetParameterList("employeeIds", employeeIds.Count == 0 ? new List<Guid>() { Guid.Empty } : employeeIds)
                     .SetParameter("AllEmployeeIds", employeeIds.Count != 0 ? 0 : 1)
                       .SetParameter("code", "%" + code + "%")
                   .List();
                return VacationEmployeeList(list);
            }
            catch (Exception)
            {
                // Any failure is swallowed here, so callers must treat null as an error rather
                // than as an empty result.
                return null;
            }
        }
        /// <summary>
        /// Reads each row purely by position, so the order of reads must match the SELECT list in
        /// GetBySearch column for column. Adding, removing or reordering a selected column without
        /// changing this method shifts every later field.
        /// </summary>
        private IList<VacationEmployeeDetailVO> VacationEmployeeList(IList list)
        {
            IList<VacationEmployeeDetailVO> result = new List<VacationEmployeeDetailVO>();
            // The index is reset to zero for each row so that every row is read from its first
            // column.
            int index = 0;
            foreach (var row in list)
            {
                var vo = new VacationEmployeeDetailVO();
                // Each multi-column HQL row comes back as an object array; the casts below fail if
                // a Guid or int column is null.
                object[] columns = row as object[];
                index = 0;
                vo.Id = (Guid)columns[index++];
                vo.CalculateFrom = Convert.ToDateTime(columns[index++]);
                vo.CalculateTo = Convert.ToDateTime(columns[index++]);
                vo.VacationDays = Convert.ToDecimal(columns[index++]);

                vo.Employee = new EmployeeVO();
                vo.Employee.Code = Convert.ToString(columns[index++]);
                vo.Employee.LocalName = Convert.ToString(columns[index++]);
                vo.Employee.EnglishName = Convert.ToString(columns[index++]);

                vo.VacationEmployee = new VacationEmployeeVO();
                vo.VacationEmployee.Id = (Guid)columns[index++];
                vo.VacationEmployee.Code = Convert.ToString(columns[index++]);
                // Number is unboxed directly, so it must arrive as an int; a different numeric
                // type would throw an InvalidCastException.
                vo.VacationEmployee.Number = (int)columns[index++];
                vo.VacationEmployee.CalculationDate = Convert.ToDateTime(columns[index++]);
                vo.VacationEmployee.Note = Convert.ToString(columns[index++]);

                vo.VacationEmployee.Vacation = new VacationVO();
                vo.VacationEmployee.Vacation.Code = Convert.ToString(columns[index++]);
                vo.VacationEmployee.Vacation.LocalName = Convert.ToString(columns[index++]);
                vo.VacationEmployee.Vacation.EnglishName = Convert.ToString(columns[index++]);
                result.Add(vo);
            }
            return result;
        }


        /// <summary>
        /// Returns true when the employee has at least one detail whose CalculateTo is strictly
        /// later than the given date, and false when none does. For example, with existing details
        /// ending on 31 March and 30 June, a calculateTo of 31 March gives a count of 1 and returns
        /// true, while 30 June gives 0 and returns false.
        /// </summary>
        public bool IsLastValidation(Guid employeeId, DateTime calculateTo)
        {
            if (Session.CreateQuery(""
                + "\r\n            SELECT COUNT (*)"
                + "\r\n\t\t\tFROM VacationEmployeeDetailVO as vacationEmployeeDetail"
                + "\r\n\t\t\tWHERE"
                + "\r\n\t\t\tvacationEmployeeDetail.CalculateTo >: calculateTo"
                + "\r\n            AND (vacationEmployeeDetail.Employee.Id =: employeeId)"
                + "\r\n\t\t\t")
            .SetParameter("calculateTo", calculateTo)
            .SetParameter("employeeId", employeeId)
            .SetReadOnly(true).UniqueResult<long>() == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Returns true when the employee has any detail row under a header for the given vacation,
        /// regardless of dates.
        /// </summary>
        public bool IsEmployeeHasRecord(Guid employeeId, Guid vacationId)
        {
            // The condition on vacationEmployee.Vacation.Id drops rows whose header is missing, so
            // the LEFT JOIN effectively behaves as an inner join here.
            if (Session.CreateQuery(""
                + "\r\n            SELECT COUNT (*)"
                + "\r\n\t\t\tFROM VacationEmployeeDetailVO as vacationEmployeeDetail"
                + "\r\n            LEFT JOIN vacationEmployeeDetail.VacationEmployee as vacationEmployee"
                + "\r\n\t\t\tWHERE"
                + "\r\n\t\t\tvacationEmployeeDetail.Employee.Id =: employeeId"
                + "\r\n            AND"
                + "\r\n            vacationEmployee.Vacation.Id =: vacationId"
                + "\r\n\t\t\t")
            .SetParameter("employeeId", employeeId)
            .SetParameter("vacationId", vacationId)
            .SetReadOnly(true).UniqueResult<long>() == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Returns the latest CalculateTo date among the employee's detail rows for the given
        /// vacation, despite the "From" in the method name.
        /// </summary>
        public DateTime GetLastCalculateFromForEmployee(Guid employeeId, Guid vacationId)
        {
            return Session.CreateQuery(""
                        + "\r\n\t\t\tSELECT MAX(vacationEmployeeDetail.CalculateTo)"
                        + "\r\n"
                        + "\r\n            FROM VacationEmployeeDetailVO as vacationEmployeeDetail"
                        + "\r\n            LEFT JOIN vacationEmployeeDetail.VacationEmployee as vacationEmployee"
                        + "\r\n\t\t\tWHERE"
                        + "\r\n\t\t\tvacationEmployeeDetail.Employee.Id =: employeeId"
                        + "\r\n            AND"
                        + "\r\n            vacationEmployee.Vacation.Id =: vacationId"
                        + "\r\n\t\t\t")
                        .SetParameter("employeeId", employeeId)
                        .SetParameter("vacationId", vacationId)
                    .UniqueResult<DateTime>();
        }

        /// <summary>
        /// Computes granted minus taken days for the order's employee and vacation type, so both
        /// vacationOrder.Employee and vacationOrder.Vacation must be set. For example, two details
        /// of 15 days each and orders totalling 12 days give 30 - 12 = 18.
        /// </summary>
        public decimal getVacationBalance(VacationOrderVO vacationOrder)
        {
            // Sums the VacationDays of every detail row granted to the employee under headers for
            // this vacation.
            decimal grantedDays = Session.CreateQuery(""
                        + "\r\n\t\t\tSELECT SUM(vacationEmployeeDetail.VacationDays)"
                        + "\r\n            FROM VacationEmployeeDetailVO as vacationEmployeeDetail"
                        + "\r\n            LEFT JOIN vacationEmployeeDetail.VacationEmployee as vacationEmployee"
                        + "\r\n\t\t\tWHERE"
                        + "\r\n\t\t\tvacationEmployeeDetail.Employee.Id =: employeeId"
                        + "\r\n            AND"
                        + "\r\n            vacationEmployee.Vacation.Id =: vacationId"
                        + "\r\n\t\t\t")
                        .SetParameter("employeeId", vacationOrder.Employee.Id)
                        .SetParameter("vacationId", vacationOrder.Vacation.Id)
                        .SetReadOnly(true)
                        .UniqueResult<decimal>();
            // Sums every vacation order for the same employee and vacation, without filtering on
            // the order's own id or dates.
            decimal takenDays = Session.CreateQuery(""
                    + "\r\n            SELECT SUM(vacationOrder.VacationDays)"
                    + "\r\n            FROM VacationOrderVO as vacationOrder"
                    + "\r\n\t\t\tWHERE"
                    + "\r\n\t\t\t vacationOrder.Vacation.Id =: vacationId"
                    + "\r\n            AND vacationOrder.Employee.Id =: employeeId"
                    + "\r\n\t\t\t")
                        .SetParameter("employeeId", vacationOrder.Employee.Id)
                        .SetParameter("vacationId", vacationOrder.Vacation.Id)
                        .SetReadOnly(true)
                        .UniqueResult<decimal>();

            return grantedDays - takenDays;
        }

        // get vacation employee by Id
        public VacationEmployeeVO getById(Guid id)
        {
            // Loads the header together with its detail collection and its vacation in one query,
            // and marks the query as cacheable. Reading Value on the future runs it at once and
            // returns null when no header has this id.
            return Session.QueryOver<VacationEmployeeVO>().Where(p => p.Id == id)
                      .Fetch(p => p.VacationEmployeeDetails).Eager
                      .Fetch(p => p.Vacation).Eager
                      .Cacheable()
                      .FutureValue().Value;
        }

        #region Browse
        /// <summary>
        /// Finds the header holding the smallest Number; SetMaxResults(1) keeps the result to one
        /// row if several headers share that number, and UniqueResult gives null when the table is
        /// empty.
        /// </summary>
        public VacationEmployeeVO GetFirstVacationCalculation()
        {
            return Session.CreateQuery(@"
			FROM VacationEmployeeVO as vacationEmployee
			WHERE
			vacationEmployee.Number = (SELECT Min(vacationEmployee2.Number) FROM VacationEmployeeVO as vacationEmployee2)
			").SetMaxResults(1).UniqueResult<VacationEmployeeVO>();
        }

        /// <summary>
        /// Mirrors GetFirstVacationCalculation with Max, returning the header with the highest
        /// Number, or null when there are none.
        /// </summary>
        public VacationEmployeeVO GetLastVacationCalculation()
        {
            return Session.CreateQuery(@"
			FROM VacationEmployeeVO as vacationEmployee
			WHERE
			vacationEmployee.Number = (SELECT Max(vacationEmployee2.Number) FROM VacationEmployeeVO as vacationEmployee2)
			").SetMaxResults(1).UniqueResult<VacationEmployeeVO>();
        }

        /// <summary>
        /// The record with the smallest number above the given one, so gaps are skipped; null
        /// after the last.
        /// </summary>
        public VacationEmployeeVO GetNextVacationCalculation(int number)
        {
            // With headers numbered 3, 5 and 8, a number of 5 gives the subquery minimum 8 and
            // returns that header; a number of 8 finds no larger value and returns null.
            return Session.CreateQuery(@"
			FROM VacationEmployeeVO as vacationEmployee
			WHERE
			vacationEmployee.Number = (SELECT Min(vacationEmployee2.Number) FROM VacationEmployeeVO as vacationEmployee2 WHERE vacationEmployee2.Number > :number)
			").SetParameter("number", number).SetMaxResults(1).UniqueResult<VacationEmployeeVO>();
        }

        /// <summary>
        /// The record with the largest number below the given one; null before the first.
        /// </summary>
        public VacationEmployeeVO GetPreviousVacationCalculation(int number)
        {
            // With headers numbered 3, 5 and 8, a number of 5 returns header 3; a number of 3
            // finds nothing smaller and returns null.
            return Session.CreateQuery(@"
			FROM VacationEmployeeVO as vacationEmployee
			WHERE
			vacationEmployee.Number = (SELECT Max(vacationEmployee2.Number) FROM VacationEmployeeVO as vacationEmployee2 WHERE vacationEmployee2.Number < :number)
			").SetParameter("number", number).SetMaxResults(1).UniqueResult<VacationEmployeeVO>();
        }
        #endregion
    }

}
