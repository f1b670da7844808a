/*
 * Tests the salary DAOs on a database that SalaryDAOFixture seeds once; the fixture extends
 * TestDatabase. It saves a department and three pay elements as HR dictionary entries, an
 * employee, an inactive 2023 element set and an active 2024 one. It then saves one salary run for
 * March 2024 that holds the employee's calculated row. The tests query the element sets and the
 * run against these records and read search rows by column position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.DAO.HR;
using Data.VO.HR;
using Data.VO.HR.Salary;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// An employee of Sales, an inactive 2023 element (basic 2000), the active 2024 element (basic
    /// 3000, housing 500, loan 200) and salary run R1 for March 2024.
    /// </summary>
    public class SalaryDAOFixture : TestDatabase
    {
        private readonly EmployeeVO _employee;
        /// <summary>
        /// Kept so the run row can link to the active element set and to that set's first item.
        /// </summary>
        private readonly SalaryElementVO _active;
        public EmployeeVO Employee => _employee;
        public SalaryCalculationVO Run { get; }
        /// <summary>
        /// A month-end date used both as the run's salary month and as the month checked for an
        /// earlier payment.
        /// </summary>
        public DateTime Month { get; } = new DateTime(2024, 3, 31);

        public SalaryDAOFixture()
        {
            var dao = new SalaryElementDAO();
            // The department is created and saved inside the initializer, before the employee that
            // refers to it.
            _employee = new EmployeeVO { Number = 1, Code = "1", LocalName = "Salary", EnglishName = "Salary", JoiningDate = new DateTime(2020, 1, 1), DateOfBirth = new DateTime(1990, 1, 1), Department = Element("Sales", HRDictionaryVO.EntityKinds.Department, HRDictionaryVO.SalaryElementKinds.None) };
            dao.Persist(_employee);
            var basic = Element("Basic", HRDictionaryVO.EntityKinds.Allowance, HRDictionaryVO.SalaryElementKinds.BasicSaraly);
            var housing = Element("Housing", HRDictionaryVO.EntityKinds.Allowance, HRDictionaryVO.SalaryElementKinds.None);
            var loan = Element("Loan", HRDictionaryVO.EntityKinds.Deduction, HRDictionaryVO.SalaryElementKinds.None);

            // An older, inactive set with a basic of 2000; the queries below return the active
            // set's 3000 instead.
            var old = new SalaryElementVO { Code = "S1", Number = 1, Employee = _employee, ElementDate = new DateTime(2023, 1, 1), IsActive = false };
            old.SalaryElementItems.Add(new SalaryElementItemVO { SalaryElement = old, Element = basic, Amount = 2000, ElementKind = SalaryElementItemVO.ElementKinds.Allowance });
            dao.Persist(old);
            _active = new SalaryElementVO { Code = "S2", Number = 2, Employee = _employee, ElementDate = new DateTime(2024, 1, 1), IsActive = true };
            _active.SalaryElementItems.Add(new SalaryElementItemVO { SalaryElement = _active, Element = basic, Amount = 3000, ElementKind = SalaryElementItemVO.ElementKinds.Allowance });
            _active.SalaryElementItems.Add(new SalaryElementItemVO { SalaryElement = _active, Element = housing, Amount = 500, ElementKind = SalaryElementItemVO.ElementKinds.Allowance });
            _active.SalaryElementItems.Add(new SalaryElementItemVO { SalaryElement = _active, Element = loan, Amount = 200, ElementKind = SalaryElementItemVO.ElementKinds.Deduction });
            dao.Persist(_active);

            var calculationDAO = new SalaryCalculationDAO();
            // The totals are set by hand to match the active set: basic 3000, allowances 500,
            // deductions 200.
            Run = new SalaryCalculationVO { Code = "R1", Number = calculationDAO.GetLastNumber(), SalaryMonth = Month, BasicSalaryTotal = 3000, AllowanceTotal = 500, DeductionTotal = 200, EmployeeCount = 1 };
            // Net 3300 = 3000 + 500 − 200, for 31 working days in March.
            var row = new SalaryCalcEmployeeVO { SalaryCalculation = Run, Employee = _employee, BasicSalary = 3000, AllowanceTotal = 500, DeductionTotal = 200, NetSalaryTotal = 3300, WorkingDays = 31 };
            // The link between the row and its element record is set by hand in both directions.
            row.SalaryElementCalcEmployee.SalaryElement = _active;
            row.SalaryElementCalcEmployee.SalaryCalcEmployee = row;
            // Only the basic item is recorded as calculated, pointing at the active set's first
            // item.
            row.SalaryCalculatedElementItems.Add(new SalaryCalculatedElementItemVO { SalaryCalcEmployee = row, SalaryElementItem = _active.SalaryElementItems[0], Amount = 3000 });
            Run.SalaryCalcEmployees.Add(row);
            calculationDAO.Persist(Run);
        }

        private static HRDictionaryVO Element(string name, HRDictionaryVO.EntityKinds kind, HRDictionaryVO.SalaryElementKinds salaryElementKind)
        {
            // The name serves as code and both names; GetAmounts_ForEmployee later looks amounts
            // up by it.
            var element = new HRDictionaryVO { Code = name, LocalName = name, EnglishName = name, EntityKind = kind, SalaryElementKind = salaryElementKind };
            new HRDictionaryDAO().Persist(element);
            return element;
        }
    }

    /// <summary>
    /// Salary element queries (the active element's basic salary, items and amounts) and salary
    /// run queries (numbering, the month already paid, the search).
    /// </summary>
    public class SalaryDAOTests : IClassFixture<SalaryDAOFixture>
    {
        private readonly SalaryDAOFixture _data;
        private readonly EmployeeVO _employee;

        public SalaryDAOTests(SalaryDAOFixture data)
        {
            _data = data;
            _employee = data.Employee;
        }

        [Fact]
        public void TheActiveElementGivesTheBasicSalaryItemsAndAmounts()
        {
            var dao = new SalaryElementDAO();
            // The basic salary comes from the active set, 3000, not from the inactive 2000.
            Assert.Equal(3000m, dao.GetBasicSalaryByEmployeeId(_employee.Id));
            // A mid-March date returns only S2, the set active then.
            var elements = dao.GetSalaryElementsBy(new List<Guid> { _employee.Id }, new DateTime(2024, 3, 15));
            Assert.Equal("S2", Assert.Single(elements).Code);
            Assert.Equal(3, elements[0].SalaryElementItems.Count);
            // The result is keyed by element name, so Housing gives 500.
            Assert.Equal(500m, dao.GetAmounts_ForEmployee(new List<string> { "Housing", "Loan" }, _employee.Id)["Housing"]);
            // Returns the inactive set that precedes the active one, S1.
            Assert.Equal("S1", dao.GetPreviousInactiveSalaryElementsBy(_employee.Id).Code);

            // Search row: basic-salary allowances, other allowances and deductions are summed apart.
            var row = (object[])dao.GetBy(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), 0, 0, null, null, null, "", new List<Guid>(), SalaryElementVO.ElementStatus.Active)[0];
            // Columns 12 to 14 hold the basic, the other allowances and the deductions.
            Assert.Equal(new[] { 3000m, 500m, 200m }, new[] { Convert.ToDecimal(row[12]), Convert.ToDecimal(row[13]), Convert.ToDecimal(row[14]) });
        }

        [Fact]
        public void SalaryRunsAreNumberedAndAMonthPaidInAnotherRunIsFound()
        {
            var dao = new SalaryCalculationDAO();
            var month = _data.Month;
            var run = _data.Run;

            // The run took the first number, so the next number is 2.
            Assert.Equal(1, run.Number);
            Assert.Equal(2, dao.GetLastNumber());
            // A fresh id stands for some other run, so March counts as already paid in it. Passing
            // the run's own id leaves that run out, and nothing is found.
            Assert.True(dao.HasSalaryCalculated(_employee.Id, Guid.NewGuid(), month));
            Assert.False(dao.HasSalaryCalculated(_employee.Id, run.Id, month));
            var found = dao.GetBySearch(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), 0, 0, null, _employee, "", new List<Guid>(), "", new List<Guid>());
            // Column 7 of the search row holds the basic salary total, 3000.
            Assert.Equal(3000m, ((object[])Assert.Single(found.Cast<object>()))[7]);
            // Runs of any of the departments picked, not only the first one.
            var departmentIds = new List<Guid> { Guid.NewGuid(), _employee.Department.Id };
            Assert.Single(dao.GetBySearch(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), 0, 0, null, null, "", new List<Guid>(), "", departmentIds).Cast<object>());
            // The monthly report returns lists; the first holds one row for the run.
            Assert.Single((IList)dao.GetSalaryMonthlyReport(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), 0, 0, null, _employee, "", new List<Guid>(), "", new List<Guid>())[0]);
        }
    }
}
