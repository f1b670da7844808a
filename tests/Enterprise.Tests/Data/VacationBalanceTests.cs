/*
 * Builds one employee's vacation history once per test class and checks the balance and overlap
 * queries against it. VacationBalanceFixture derives from TestDatabase, so its constructor runs
 * after the database is set up. It persists the employee, two vacation types, one calculation that
 * grants 20 + 10 annual days in two details, and three orders. Both tests read these same rows, so
 * neither may change them.
 */
using System;
using Data.DAO.HR.Vacation;
using Data.VO.HR;
using Data.VO.HR.Vacation;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// 30 annual days granted in two details, 5 and 7 annual days and 2 sick days ordered.
    /// </summary>
    public class VacationBalanceFixture : TestDatabase
    {
        /// <summary>
        /// Kept so the tests can query by the Ids of the entities persisted here.
        /// </summary>
        private readonly EmployeeVO _employee;
        private readonly VacationVO _annual;
        public EmployeeVO Employee => _employee;
        public VacationVO Annual => _annual;

        public VacationBalanceFixture()
        {
            var dao = new VacationOrderDAO();
            _employee = new EmployeeVO { Number = 1, Code = "1", LocalName = "Vacation", EnglishName = "Vacation", JoiningDate = new DateTime(2020, 1, 1), DateOfBirth = new DateTime(1990, 1, 1) };
            _annual = new VacationVO { Code = "V1", Number = 1, LocalName = "Annual", EnglishName = "Annual", VacationDays = 30 };
            var sick = new VacationVO { Code = "V2", Number = 2, LocalName = "Sick", EnglishName = "Sick", VacationDays = 10 };
            // The employee and the types are saved before the calculation and the orders that
            // reference them.
            dao.Persist(_employee);
            dao.Persist(_annual);
            dao.Persist(sick);

            var calculation = new VacationEmployeeVO { Code = "C1", Number = 1, CalculationDate = new DateTime(2024, 6, 30), CalculateTo = new DateTime(2024, 6, 30), Vacation = _annual };
            // Both details belong to one calculation, and the granted total sums them: 20 + 10 =
            // 30.
            calculation.VacationEmployeeDetails.Add(new VacationEmployeeDetailVO { VacationEmployee = calculation, Employee = _employee, VacationDays = 20, CalculateFrom = new DateTime(2024, 1, 1), CalculateTo = new DateTime(2024, 6, 30) });
            calculation.VacationEmployeeDetails.Add(new VacationEmployeeDetailVO { VacationEmployee = calculation, Employee = _employee, VacationDays = 10, CalculateFrom = new DateTime(2023, 7, 1), CalculateTo = new DateTime(2023, 12, 31) });
            dao.Persist(calculation);

            // Orders of 5 and 7 annual days; the 2-day order is of the sick type, so the annual
            // balance must ignore it.
            dao.Persist(Order(1, _annual, new DateTime(2024, 7, 1), 5));
            dao.Persist(Order(2, _annual, new DateTime(2024, 8, 1), 7));
            dao.Persist(Order(3, sick, new DateTime(2024, 9, 1), 2));
        }

        private VacationOrderVO Order(int number, VacationVO vacation, DateTime from, int days)
        {
            // ToDate is inclusive: from + days − 1, so 5 days from the 1st end on the 5th.
            return new VacationOrderVO { Code = "O" + number, Number = number, Employee = _employee, Vacation = vacation, OrderDate = from, FromDate = from, ToDate = from.AddDays(days - 1), VacationDays = days };
        }
    }

    /// <summary>
    /// The vacation balance of an employee: the days granted by vacation calculations minus the
    /// days of the vacation orders, per vacation type.
    /// </summary>
    public class VacationBalanceTests : IClassFixture<VacationBalanceFixture>
    {
        private readonly EmployeeVO _employee;
        private readonly VacationVO _annual;

        public VacationBalanceTests(VacationBalanceFixture data)
        {
            _employee = data.Employee;
            _annual = data.Annual;
        }

        [Fact]
        public void BalanceIsGrantedDaysMinusOrderedDaysOfTheSameType()
        {
            // Annual balance is 30 granted − (5 + 7) ordered = 18, with the 2 sick days left out.
            // The order DAO and the request DAO must agree.
            Assert.Equal(18m, new VacationEmployeeDAO().getVacationBalance(new VacationOrderVO { Employee = _employee, Vacation = _annual }));
            Assert.Equal(18m, new VacationRequestDAO().getVacationBalance(new VacationRequestVO { Employee = _employee, Vacation = _annual }));

            var line = Assert.Single(new VacationBalanceReportDAO().GetVacationSummaryBalanceByEmployeeId(_employee.Id), o => o.Vacation.Code == "V1");
            Assert.Equal(30m, line.VacationDaysDue);
            // Collected days are the annual orders: 5 + 7 = 12.
            Assert.Equal(12m, line.VacationDaysCollected);
        }

        [Fact]
        public void AnOrderOverlappingAnotherOrderOfTheEmployeeIsFound()
        {
            var dao = new VacationOrderDAO();
            // A range from the 4th to the 10th overlaps the order running from the 1st to the 5th.
            Assert.True(dao.AnyIntersection(new VacationOrderVO { Employee = _employee, FromDate = new DateTime(2024, 7, 4), ToDate = new DateTime(2024, 7, 10) }));
            // A range from the 10th to the 20th starts after the first order ends and before the
            // August order begins, so it overlaps nothing.
            Assert.False(dao.AnyIntersection(new VacationOrderVO { Employee = _employee, FromDate = new DateTime(2024, 7, 10), ToDate = new DateTime(2024, 7, 20) }));
            // Inside the 1-5 July order, neither of its ends in the new range.
            Assert.True(dao.AnyIntersection(new VacationOrderVO { Employee = _employee, FromDate = new DateTime(2024, 7, 2), ToDate = new DateTime(2024, 7, 3) }));
            // The latest ToDate belongs to the sick order: 2 days from its start end one day
            // later.
            Assert.Equal(new DateTime(2024, 9, 2), dao.GetLastVacationOrderToDate(_employee.Id));
        }
    }
}
