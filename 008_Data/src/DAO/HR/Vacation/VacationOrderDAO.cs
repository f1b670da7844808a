/*
 * Reads vacation orders from NHibernate with HQL queries run on the inherited Session. The search
 * and per-employee listings select flat columns and rebuild partial VacationOrderVO graphs by
 * position in one of two mappers, so each SELECT list must keep the exact column order its mapper
 * reads. Other methods answer checks for the caller: overlapping date ranges, whether a later
 * order of the same vacation type exists, the latest end date, and how many leave days fall in a
 * salary month. The browse methods step through orders by Number. Several methods catch every
 * exception and return null or DateTime.Now instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.Vacation;
using NHibernate;

namespace Data.DAO.HR.Vacation
{
    /// <summary>
    /// Holds no state of its own; every query goes through the Session that the base class
    /// supplies.
    /// </summary>
    public class VacationOrderDAO : RepositoryBase
    {
        /// <summary>
        /// Loads the full mapped entity for the Id; UniqueResult gives null when no row matches.
        /// </summary>
        public VacationOrderVO GetById(Guid vacationOrderId)
        {
            return Session.CreateQuery(
                    @"
			FROM VacationOrderVO as vacationOrder
			WHERE
			vacationOrder.Id =: vacationOrderId
			")
                .SetParameter("vacationOrderId", vacationOrderId)
                .UniqueResult<VacationOrderVO>();
        }
        /// <summary>
        /// Every filter is ANDed. An empty list or a null vacation switches its filter off instead
        /// of matching nothing, and the code text is matched as a substring against the order code,
        /// the order number and both vacation names.
        /// </summary>
        public IList<VacationOrderVO> GetBySearch(string code, DateTime fromDate, DateTime toDate, int fromCode, int toCode,
            List<Guid> userIds, List<Guid> employeeIds, BranchVO branch, VacationVO vacation)
        {
            // A zero upper bound means no upper bound, so fromCode 5 with toCode 0 searches
            // numbers 5 through int.MaxValue.
            if (toCode == 0)
            {
                toCode = int.MaxValue;
            }

            // An empty IN list cannot be sent, so each empty list is replaced by one Guid.Empty
            // and its flag is set to 1. That makes "1 = 1" true and disables the filter. With
            // userIds empty: userIds becomes [Guid.Empty], AllUserIds becomes 1, and the user
            // condition passes for every row. A null vacation works the same way through
            // vacationId and AllVacationIds.
            IList list = Session.CreateQuery(
                    @"
			" + getVacationOrderFields() + @"
			WHERE
            (vacationOrder.OrderDate BETWEEN :fromDate AND :toDate)
            AND (vacationOrder.Number BETWEEN :fromCode AND :toCode)
			AND (vacationOrder.UserEdited.Id IN (:userIds) OR 1=: AllUserIds)
            AND (vacationOrder.Employee.Id IN (:employeeIds) OR 1=: AllEmployeeIds)
            AND (vacationOrder.Vacation.Id =:vacationId OR 1=: AllVacationIds)
			AND
			(
				vacationOrder.Code LIKE :code
				OR vacationOrder.Number LIKE :code
				OR vacation.LocalName LIKE :code
				OR vacation.EnglishName LIKE :code
			)
			")
                .SetParameter("fromCode", fromCode)
                .SetParameter("toCode", toCode)
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)

                .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid> { Guid.Empty } : userIds)
                .SetParameter("AllUserIds", userIds.Count == 0 ? 1 : 0)

                .SetParameterList("employeeIds", employeeIds.Count == 0 ? new List<Guid> { Guid.Empty } : employeeIds)
                .SetParameter("AllEmployeeIds", employeeIds.Count == 0 ? 1 : 0)

                .SetParameter("vacationId", vacation == null ? Guid.Empty : vacation.Id)
                .SetParameter("AllVacationIds", vacation == null ? 1 : 0)

                .SetParameter("code", "%" + code + "%")

                .List();

            // The rows follow the column order of getVacationOrderFields, which VacationOrderList
            // reads by index.
            return VacationOrderList(list);
        }
        /// <summary>
        /// Shared SELECT and FROM prefix; callers append their own WHERE. Columns 0–11 are order
        /// fields and 12–14 are employee fields. Then come profession at 15–17, department at
        /// 18–20, contact at 21 and vacation from 22 on. The joins are outer, so employee,
        /// profession, department, contact and vacation columns can come back null.
        /// </summary>
        private string getVacationOrderFields()
        {
            return @"
			SELECT vacationOrder.Id,vacationOrder.Code,vacationOrder.Number,vacationOrder.OrderDate,vacationOrder.FromDate,vacationOrder.ToDate
            ,vacationOrder.VacationDays,vacationOrder.Balance ,vacationOrder.Remaining ,vacationOrder.Note
            ,vacationOrder.ReturnDate,vacationOrder.ReturnNote
            ,employee.Code,employee.LocalName,employee.EnglishName
            ,profession.Code,profession.LocalName,profession.EnglishName
            ,department.Code,department.LocalName,department.EnglishName
            ,contact.WorkAdrees
            ,vacation.Code,vacation.LocalName,vacation.EnglishName,vacation.VacationKind

            FROM VacationOrderVO as vacationOrder

            LEFT JOIN vacationOrder.Employee as employee
            LEFT OUTER JOIN employee.Profession as profession
            LEFT OUTER JOIN employee.Contact as contact
            LEFT OUTER JOIN employee.Department as department
            LEFT JOIN vacationOrder.Vacation as vacation";
        }
        /// <summary>
        /// Lists one employee's orders whose vacation type is marked DeductFromEndOfService. Orders
        /// without a vacation row fail the equality test and drop out. Results are read-only and
        /// mapped by VacationOrderList.
        /// </summary>
        public IList<VacationOrderVO> getDeductedVacationOrders(Guid employeeId)
        {
            IList list = Session.CreateQuery(
                    @"
			" + getVacationOrderFields() + @"

			WHERE
            (vacationOrder.Employee.Id =:employeeId)
			AND vacation.EndOfServiceEffect= :endOfServiceEffect
			")
                .SetParameter("employeeId", employeeId)
                .SetParameter("endOfServiceEffect", VacationVO.EndOfServiceEffects.DeductFromEndOfService)
                .SetReadOnly(true)
                .List();

            return VacationOrderList(list);
        }
        /// <summary>
        /// Turns each object[] row into a new, detached VacationOrderVO by reading columns in
        /// sequence. Null columns become defaults through Convert: "" for strings, 0 for numbers,
        /// DateTime.MinValue for dates. The Ids of the nested employee and vacation are not
        /// selected, so they stay unset.
        /// </summary>
        private IList<VacationOrderVO> VacationOrderList(IList list)
        {
            IList<VacationOrderVO> vacationOrders = new List<VacationOrderVO>();
            var i = 0;
            foreach (var item in list)
            {
                var row = (Object[])item;

                var vacationOrder = new VacationOrderVO();

                // The index restarts at zero for each row, since every row has the same layout.
                i = 0;
                // Cast, not Convert, so the Id column must hold a Guid.
                vacationOrder.Id = (Guid)row[i++];
                vacationOrder.Code = Convert.ToString(row[i++]);
                vacationOrder.Number = Convert.ToInt32(row[i++]);
                vacationOrder.OrderDate = Convert.ToDateTime(row[i++]);
                vacationOrder.FromDate = Convert.ToDateTime(row[i++]);
                vacationOrder.ToDate = Convert.ToDateTime(row[i++]);
                vacationOrder.VacationDays = Convert.ToInt32(row[i++]);
                vacationOrder.Balance = Convert.ToDecimal(row[i++]);
                vacationOrder.Remaining = Convert.ToDecimal(row[i++]);
                vacationOrder.Note = Convert.ToString(row[i++]);
                // A null ReturnDate converts to DateTime.MinValue, year 1.
                vacationOrder.ReturnDate = Convert.ToDateTime(row[i++]);
                // The year test turns that default back into null. A null column becomes
                // 0001-01-01, year 1 is below 20, and ReturnDate ends up null.
                if (vacationOrder.ReturnDate.Value.Year < 20)
                    vacationOrder.ReturnDate = null;
                vacationOrder.ReturnNote = Convert.ToString(row[i++]);

                // Nested objects are rebuilt with only their code and names, enough for display
                // but not a loaded entity.
                vacationOrder.Employee = new EmployeeVO();
                vacationOrder.Employee.Code = Convert.ToString(row[i++]);
                vacationOrder.Employee.LocalName = Convert.ToString(row[i++]);
                vacationOrder.Employee.EnglishName = Convert.ToString(row[i++]);

                vacationOrder.Employee.Profession = new HRDictionaryVO();
                vacationOrder.Employee.Profession.Code = Convert.ToString(row[i++]);
                vacationOrder.Employee.Profession.LocalName = Convert.ToString(row[i++]);
                vacationOrder.Employee.Profession.EnglishName = Convert.ToString(row[i++]);

                vacationOrder.Employee.Department = new HRDictionaryVO();
                vacationOrder.Employee.Department.Code = Convert.ToString(row[i++]);
                vacationOrder.Employee.Department.LocalName = Convert.ToString(row[i++]);
                vacationOrder.Employee.Department.EnglishName = Convert.ToString(row[i++]);

                vacationOrder.Employee.Contact = new ContactVO();
                // Only the work address is selected from the contact.
                vacationOrder.Employee.Contact.WorkAdrees = Convert.ToString(row[i++]);

                // Reads vacation code and names at 22–24 and stops there; the VacationKind column
                // that follows is not read.
                vacationOrder.Vacation = new VacationVO();
                vacationOrder.Vacation.Code = Convert.ToString(row[i++]);
                vacationOrder.Vacation.LocalName = Convert.ToString(row[i++]);
                vacationOrder.Vacation.EnglishName = Convert.ToString(row[i++]);

                vacationOrders.Add(vacationOrder);
            }

            return vacationOrders;
        }

        /// <summary>
        /// Returns all of one employee's orders with the vacation names. Any exception yields null
        /// rather than an empty list, so callers must handle both.
        /// </summary>
        public IList<VacationOrderVO> GetVacationOrdersByEmployee(Guid employeeId)
        {
            try
            {
                IList list = Session.CreateQuery(
                        @"
                 SELECT vacationOrder.Id,vacationOrder.Code,vacationOrder.Number,vacationOrder.OrderDate,vacationOrder.FromDate,vacationOrder.ToDate
                ,vacationOrder.VacationDays,vacationOrder.Balance ,vacationOrder.Remaining ,vacationOrder.Note,vacation.Code,vacation.LocalName,vacation.EnglishName

                FROM VacationOrderVO as vacationOrder
                LEFT JOIN vacationOrder.Employee as employee
                LEFT JOIN vacationOrder.Vacation as vacation

                WHERE (vacationOrder.Employee.Id =: employeeId)

                ")
                    .SetParameter("employeeId", employeeId)
                    .SetReadOnly(true)
                    .List();

                // The 13-column layout here (ten order fields, then vacation code, local and
                // English name) is what EmployeeVacationOrderList expects.
                return EmployeeVacationOrderList(list);
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Returns at most two orders: the employee's latest order by ToDate and, when a vacation
        /// is given, the latest order of that vacation type. Both queries travel in one multi-query
        /// round trip. Any exception yields null.
        /// </summary>
        public IList<VacationOrderVO> getLastVacationOrders(EmployeeVO employee, VacationVO vacation)
        {
            try
            {
                VacationOrderVO vacationOrder;
                IList<VacationOrderVO> vacationOrders = new List<VacationOrderVO>();
                // A multi-query sends all added queries together and returns one result list per
                // query, in the order they were added.
                var multi = Session.CreateMultiQuery();

                // FETCH joins load Employee and Vacation with the order, so the returned entities
                // carry their related objects.
                var query = Session.CreateQuery(
                        @"
                FROM VacationOrderVO as vacationOrder
                LEFT JOIN FETCH vacationOrder.Employee as employee
                LEFT JOIN FETCH vacationOrder.Vacation as vacation

                WHERE (vacationOrder.Employee.Id =: employeeId)

                ORDER BY vacationOrder.ToDate DESC
                ")
                    .SetParameter("employeeId", employee.Id)
                    .SetMaxResults(1)
                    .SetReadOnly(true);
                // SetMaxResults(1) on a descending ToDate order keeps only the most recent order.
                multi.Add(query);


                // Without a vacation, only the overall latest order is queried.
                if (vacation != null)
                {
                    query = Session.CreateQuery(
                            @"
                FROM VacationOrderVO as vacationOrder
                LEFT JOIN FETCH vacationOrder.Employee as employee
                LEFT JOIN FETCH vacationOrder.Vacation as vacation

                WHERE
                (vacationOrder.Vacation.Id =: vacationId)
                AND (vacationOrder.Employee.Id =: employeeId)
                ORDER BY vacationOrder.ToDate DESC
                ")
                        .SetParameter("vacationId", vacation.Id)
                        .SetParameter("employeeId", employee.Id)
                        .SetMaxResults(1)
                        .SetReadOnly(true);
                    multi.Add(query);
                }

                // A query with no matches gives an empty list, which is skipped.
                foreach (IList list in multi.List())
                {
                    if (list.Count != 0)
                    {
                        vacationOrder = (VacationOrderVO)list[0];
                        // Skips an order whose vacation type is already in the result. If the
                        // latest order overall is of the requested type, both queries return it,
                        // and it appears once.
                        if (!vacationOrders.Any(o => o.Vacation.Id == vacationOrder.Vacation.Id))
                        {
                            vacationOrders.Add(vacationOrder);
                        }
                    }
                }

                return vacationOrders;
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Same shape as GetVacationOrdersByEmployee, but keeps only orders with no ReturnDate,
        /// those not yet closed by a return.
        /// </summary>
        public IList<VacationOrderVO> GetVacationOrdersForReturnByEmployee(Guid employeeId)
        {
            try
            {
                IList list = Session.CreateQuery(
                        @"
                 SELECT vacationOrder.Id,vacationOrder.Code,vacationOrder.Number,vacationOrder.OrderDate,vacationOrder.FromDate,vacationOrder.ToDate
                ,vacationOrder.VacationDays,vacationOrder.Balance ,vacationOrder.Remaining ,vacationOrder.Note,vacation.Code,vacation.LocalName,vacation.EnglishName

                FROM VacationOrderVO as vacationOrder
                LEFT JOIN vacationOrder.Employee as employee
                LEFT JOIN vacationOrder.Vacation as vacation

                WHERE (vacationOrder.Employee.Id =: employeeId) AND (vacationOrder.ReturnDate IS NULL)

                ")
                    .SetParameter("employeeId", employeeId)
                    .SetReadOnly(true)
                    .List();

                // Mapped with the same 13-column layout as GetVacationOrdersByEmployee.
                return EmployeeVacationOrderList(list);
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Maps the 13-column employee listing. It also builds display names that put the start
        /// date before the vacation name.
        /// </summary>
        private IList<VacationOrderVO> EmployeeVacationOrderList(IList list)
        {
            IList<VacationOrderVO> vacationOrders = new List<VacationOrderVO>();
            var i = 0;
            foreach (var item in list)
            {
                var row = (Object[])item;

                var vacationOrder = new VacationOrderVO();

                i = 0;
                vacationOrder.Id = (Guid)row[i++];
                vacationOrder.Code = Convert.ToString(row[i++]);
                vacationOrder.Number = Convert.ToInt32(row[i++]);
                vacationOrder.OrderDate = Convert.ToDateTime(row[i++]);
                vacationOrder.FromDate = Convert.ToDateTime(row[i++]);
                vacationOrder.ToDate = Convert.ToDateTime(row[i++]);
                vacationOrder.VacationDays = Convert.ToInt32(row[i++]);
                vacationOrder.Balance = Convert.ToDecimal(row[i++]);
                vacationOrder.Remaining = Convert.ToDecimal(row[i++]);
                vacationOrder.Note = Convert.ToString(row[i++]);

                vacationOrder.Vacation = new VacationVO();
                // Steps past the vacation code column at index 10, so the next reads land on the
                // local and English names at 11 and 12.
                i++;
                vacationOrder.Vacation.Code = vacationOrder.Code;
                // The parenthesised assignment stores the vacation's local name and also uses it
                // as the text after the comma. LocalName becomes FromDate as a short date in the
                // current culture, then ", ", then the vacation's local name.
                vacationOrder.LocalName = vacationOrder.FromDate.ToShortDateString() + ", " + (vacationOrder.Vacation.LocalName = Convert.ToString(row[i++]));
                // Same as the previous line, for the English name.
                vacationOrder.EnglishName = vacationOrder.FromDate.ToShortDateString() + ", " + (vacationOrder.Vacation.EnglishName = Convert.ToString(row[i++]));

                vacationOrders.Add(vacationOrder);
            }

            return vacationOrders;
        }

        /// <summary>
        /// The check finds existing orders whose start or end falls inside the new range, or that
        /// cover the whole new range. The order is excluded by its own Id, so editing an order
        /// does not match itself.
        /// </summary>
        public bool AnyIntersection(VacationOrderVO vacationOrder)
        {
            // BETWEEN is inclusive, so ranges that only touch still intersect. With an existing
            // order on days 1–10 and a new one on days 10–15, the existing ToDate 10 lies between
            // 10 and 15, so the count is 1. The third condition catches an existing order that
            // covers the new range entirely.
            long count = Session.CreateQuery(
                    @"

         SELECT COUNT (*)
			FROM VacationOrderVO as vacationOrder
			WHERE
			vacationOrder.Employee.Id =: employeeId
            AND vacationOrder.Id <>: vacationOrderId
            AND
            (
                    (vacationOrder.FromDate BETWEEN :fromDate AND :toDate)
                    OR (vacationOrder.ToDate BETWEEN :fromDate AND :toDate)
                    OR (vacationOrder.FromDate <= :fromDate AND vacationOrder.ToDate >= :toDate)
            )
			")
                .SetParameter("employeeId", vacationOrder.Employee.Id)
                .SetParameter("vacationOrderId", vacationOrder.Id)
                .SetParameter("fromDate", vacationOrder.FromDate)
                .SetParameter("toDate", vacationOrder.ToDate).SetReadOnly(true)
                .UniqueResult<long>();

            // Any count above zero means at least one overlapping order.
            if (count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts orders of this employee and vacation type whose ToDate is strictly after the
        /// given date. Returns true when at least one exists and false when none does.
        /// </summary>
        public bool IsLastVacationOrder(Guid employeeId, DateTime toDate, Guid vacationId)
        {
            long count = Session.CreateQuery(
                    @"
            SELECT COUNT (*)
			FROM VacationOrderVO as vacationOrder
			WHERE
			vacationOrder.Employee.Id =: employeeId
			AND vacationOrder.ToDate >: toDate
            AND vacationOrder.Vacation.Id = :vacationId
			")
                .SetParameter("toDate", toDate)
                .SetParameter("employeeId", employeeId)
                .SetParameter("vacationId", vacationId)
                .SetReadOnly(true)
                .UniqueResult<long>();

            if (count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the latest ToDate among the employee's orders, falling back to the current time.
        /// </summary>
        public DateTime GetLastVacationOrderToDate(Guid employeeId)
        {
            try
            {
                // With no orders, MAX gives no value. Whether that surfaces as a default DateTime
                // or an exception, both paths end in DateTime.Now.
                DateTime toDate = Session.CreateQuery(
                        @"
            SELECT MAX (vacationOrder.ToDate)
			FROM VacationOrderVO as vacationOrder
			WHERE
			vacationOrder.Employee.Id =: employeeId
			")
                    .SetParameter("employeeId", employeeId)
                    .SetReadOnly(true)
                    .UniqueResult<DateTime>();

                // Dates up to the cutoff in the code, including DateTime.MinValue, are treated as
                // having no real end date.
                if (toDate > new DateTime(1850, 1, 1))
                    return toDate;

                return DateTime.Now;
            }
            catch (Exception)
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Counts leave days inside the month of salaryMonth, from orders whose vacation type has
        /// SalaryEffect ExcludeFromCalculation. It loops over those orders in ascending ToDate
        /// order and picks one counting rule per order.
        /// </summary>
        public int GetVacationBy(Guid employeeId, DateTime salaryMonth)
        {
            // Month bounds for the query: the first day and the last day of the salary month.
            var daysInMonth = DateTime.DaysInMonth(salaryMonth.Year, salaryMonth.Month);
            var fromDate = new DateTime(salaryMonth.Year, salaryMonth.Month, 1);
            var toDate = new DateTime(salaryMonth.Year, salaryMonth.Month, daysInMonth);
            DateTime? returnDate = null;


            // Matches orders that start in the month, end in the month, or started before it,
            // whatever their end. The branches below decide how many days each one adds.
            IList orders = Session.CreateQuery(
                    @"
                SELECT vacationOrder.FromDate,vacationOrder.ToDate
                ,vacationOrder.ReturnDate

                FROM VacationOrderVO as vacationOrder
                LEFT OUTER JOIN vacationOrder.Employee as employee
                LEFT OUTER JOIN vacationOrder.Vacation as vacation

                WHERE
                employee.Id =: employeeId

                AND (
                        vacationOrder.FromDate BETWEEN :fromDate AND :toDate
                        OR
                        (vacationOrder.ToDate BETWEEN :fromDate AND :toDate)
                        OR (vacationOrder.FromDate < :fromDate  )
                    )
                AND vacation.SalaryEffect= :salaryEffect

                ORDER BY vacationOrder.ToDate ASC
                ")
                .SetParameter("employeeId", employeeId)
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                .SetParameter("salaryEffect", VacationVO.SalaryEffects.ExcludeFromCalculation)
                .SetReadOnly(true)
                .List();

            // No matching orders gives 0.
            if (orders.Count > 0)
            {
                var count = 0;
                // fromDate and toDate are reused per row; the month bounds are no longer needed
                // after the query.
                foreach (Object[] row in orders)
                {

                    fromDate = Convert.ToDateTime(row[0]);
                    toDate = Convert.ToDateTime(row[1]);
                    if (row[2] != null)
                    {
                        returnDate = Convert.ToDateTime(row[2]);
                        // Drops the time part so the day subtractions below count whole days.
                        returnDate = new DateTime(returnDate.Value.Year, returnDate.Value.Month, returnDate.Value.Day);

                        // Started and returned in this month: days from start up to but not
                        // including the return day. Start day 5 and return day 12 add 7.
                        if (count == 0 && fromDate.Month == salaryMonth.Month && salaryMonth.Month == returnDate.Value.Month)
                        {
                            count = count + (returnDate.Value - fromDate).Days;
                        }

                        else if (count == 0 && fromDate.Month == salaryMonth.Month && salaryMonth < returnDate.Value)
                        {
                            // Started this month and returns after it: start day through month
                            // end, inclusive. In a 30-day month, start day 21 adds 30 − 21 + 1 =
                            // 10.
                            count = count + daysInMonth - fromDate.Day + 1;
                        }

                        else if (count == 0 && fromDate.Month != salaryMonth.Month && salaryMonth.Month == returnDate.Value.Month
                            && salaryMonth.Year == returnDate.Value.Year)
                        {
                            // Started in an earlier month and returns this month: the days before
                            // the return day. Return day 8 adds 7.
                            count = count + returnDate.Value.Day - 1;
                        }
                        else if (count == 0 && fromDate.Month != salaryMonth.Month
                            && (salaryMonth.Year < returnDate.Value.Year || salaryMonth.Month < returnDate.Value.Month && salaryMonth.Year == returnDate.Value.Year))
                        {
                            // The leave began before this month and the return falls in a later
                            // month, so the whole month counts.
                            count = count + daysInMonth;
                        }

                        else if (fromDate.Month == salaryMonth.Month && salaryMonth.Month < returnDate.Value.Month && salaryMonth.Year == returnDate.Value.Year)
                        {
                            // Same count as the start-this-month case, used when earlier rows have
                            // already added days.
                            count = count + daysInMonth - fromDate.Day + 1;
                        }

                        else if (fromDate.Month == salaryMonth.Month && toDate.Month == salaryMonth.Month)
                        {
                            // Start and end both in this month: inclusive day span. Days 3 to 7
                            // add 4 + 1 = 5.
                            count = count + (toDate - fromDate).Days + 1;
                        }

                    }
                    else
                    {
                        // With no return recorded, the branches below count by FromDate and ToDate
                        // only.
                        returnDate = null;
                        if (count == 0 && fromDate.Month == salaryMonth.Month && fromDate.Year == salaryMonth.Year)
                        {
                            // Starts this month: start day through month end. In a 31-day month,
                            // start day 10 adds 31 − 9 = 22.
                            count = count + daysInMonth - (fromDate.Day - 1);
                        }
                        else if (count > 0 && fromDate.Month == salaryMonth.Month && fromDate.Year == salaryMonth.Year)
                        {
                            // Same count for a further order that starts this month after days
                            // were already added.
                            count = count + (daysInMonth - (fromDate.Day - 1));
                        }
                        else if (salaryMonth.Month > fromDate.Month && toDate >= new DateTime(salaryMonth.Year, salaryMonth.Month, 1))
                        {
                            // An order from an earlier month that runs into this one returns the
                            // whole month at once. It drops any count so far and skips the
                            // remaining rows, so a 28-day month returns 28.
                            return daysInMonth;
                        }
                        else if (fromDate.Month == salaryMonth.Month && fromDate.Year == salaryMonth.Year && toDate.Month > salaryMonth.Month)
                        {
                            count = count + (daysInMonth - fromDate.Day);
                        }
                        else if (toDate.Month == salaryMonth.Month && fromDate.Month < salaryMonth.Month)
                        {
                            count = count + (daysInMonth - toDate.Day);
                        }
                    }

                }

                // The sum of the days added across all rows.
                return count;
            }

            return 0;
        }

        #region Browse
        /// <summary>
        /// Returns the order with the smallest Number, or null when there are none.
        /// SetMaxResults(1) keeps UniqueResult to a single row even if several orders share that
        /// Number.
        /// </summary>
        public VacationOrderVO GetFirstVacationOrder()
        {
            return Session.CreateQuery(@"
			FROM VacationOrderVO as vacationOrder
			WHERE
			vacationOrder.Number = (SELECT Min(vacationOrder2.Number) FROM VacationOrderVO as vacationOrder2)
			").SetMaxResults(1).UniqueResult<VacationOrderVO>();
        }

        /// <summary>
        /// Returns the order with the largest Number, or null when there are none; limited to one
        /// row in the same way.
        /// </summary>
        public VacationOrderVO GetLastVacationOrder()
        {
            return Session.CreateQuery(@"
			FROM VacationOrderVO as vacationOrder
			WHERE
			vacationOrder.Number = (SELECT Max(vacationOrder2.Number) FROM VacationOrderVO as vacationOrder2)
			").SetMaxResults(1).UniqueResult<VacationOrderVO>();
        }

        /// <summary>
        /// The record with the smallest number above the given one, so gaps are skipped; null
        /// after the last.
        /// </summary>
        public VacationOrderVO GetNextVacationOrder(int number)
        {
            // With Numbers 3, 4 and 7, a number of 4 gives the order numbered 7, and 7 gives null.
            return Session.CreateQuery(@"
			FROM VacationOrderVO as vacationOrder
			WHERE
			vacationOrder.Number = (SELECT Min(vacationOrder2.Number) FROM VacationOrderVO as vacationOrder2 WHERE vacationOrder2.Number > :number)
			").SetParameter("number", number).SetMaxResults(1).UniqueResult<VacationOrderVO>();
        }

        /// <summary>
        /// The record with the largest number below the given one; null before the first.
        /// </summary>
        public VacationOrderVO GetPreviousVacationOrder(int number)
        {
            // With Numbers 3, 4 and 7, a number of 7 gives the order numbered 4, and 3 gives null.
            return Session.CreateQuery(@"
			FROM VacationOrderVO as vacationOrder
			WHERE
			vacationOrder.Number = (SELECT Max(vacationOrder2.Number) FROM VacationOrderVO as vacationOrder2 WHERE vacationOrder2.Number < :number)
			").SetParameter("number", number).SetMaxResults(1).UniqueResult<VacationOrderVO>();
        }
        #endregion
    }
}
