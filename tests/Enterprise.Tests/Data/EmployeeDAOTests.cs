/*
 * Tests EmployeeDAO against a database that EmployeeDAOFixture seeds once per class; the fixture
 * extends TestDatabase and saves a department and three employees before any test runs. The tests
 * reach the seeded records through the fixture's properties. They check numbering, the code check
 * and the search by text, department and service status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.DAO.HR;
using Data.VO.HR;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// Employees 1 and 2 of Sales and 5, plus Omar Said; Alia Noor's service has ended.
    /// </summary>
    public class EmployeeDAOFixture : TestDatabase
    {
        public HRDictionaryVO Sales { get; }
        public EmployeeVO Omar { get; }

        public EmployeeDAOFixture()
        {
            // The department is saved first so the employees saved next can refer to it.
            Sales = new HRDictionaryVO { Code = "D1", Number = 1, LocalName = "Sales", EnglishName = "Sales", EntityKind = HRDictionaryVO.EntityKinds.Department };
            new HRDictionaryDAO().Persist(Sales);
            Save(1, "Ali Hassan", Sales);
            Omar = Save(2, "Omar Said");
            // Number 5 leaves a gap after 2, so the numbering checks follow the highest number,
            // not the count. The service end date makes this the one employee who has left.
            Save(5, "Alia Noor", Sales, new DateTime(2023, 5, 1));
        }

        private static EmployeeVO Save(int number, string name, HRDictionaryVO department = null, DateTime? serviceEnd = null)
        {
            // Code and EmployeeID are derived from the number: 2 gives code "2" and "ID2".
            var employee = new EmployeeVO { Number = number, Code = number.ToString(), EmployeeID = "ID" + number, LocalName = name, EnglishName = name, Department = department, ServiceEndDate = serviceEnd, JoiningDate = new DateTime(2020, 1, 1), DateOfBirth = new DateTime(1990, 1, 1) };
            new EmployeeDAO().Persist(employee);
            return employee;
        }
    }

    /// <summary>
    /// EmployeeDAO: numbering by the highest number, code uniqueness, and the search by text,
    /// department and service status.
    /// </summary>
    public class EmployeeDAOTests : IClassFixture<EmployeeDAOFixture>
    {
        private readonly EmployeeDAOFixture _data;

        public EmployeeDAOTests(EmployeeDAOFixture data)
        {
            _data = data;
        }

        [Fact]
        public void NumberingFollowsTheHighestNumberAndCodesStayUnique()
        {
            var dao = new EmployeeDAO();
            // Returns the highest number stored, 5, not the next one.
            Assert.Equal(5, dao.GetLastEmployeeNumber());
            Assert.Equal("Alia Noor", dao.GetEmployeeLast().EnglishName);
            // IsCodeExist leaves out the record itself: a new object with code "2" clashes with
            // Omar, but Omar checked against himself does not.
            Assert.True(dao.IsCodeExist(new EmployeeVO { Code = "2" }));
            Assert.False(dao.IsCodeExist(_data.Omar));
            Assert.True(dao.IsNumberExist(new EmployeeVO { Number = 1 }));
        }

        [Fact]
        public void SearchMatchesNamesWithinDepartmentsAndServiceStatus()
        {
            var dao = new EmployeeDAO();
            var all = new List<Guid> { Guid.Empty };

            // 'Ali' matches inside both 'Ali Hassan' and 'Alia Noor'. The result order is not
            // relied on, so the names are sorted before comparing.
            Assert.Equal(new[] { "Ali Hassan", "Alia Noor" }, dao.GetEmployeeBy("Ali", all).Select(o => o.EnglishName).OrderBy(o => o));
            // Empty text with the Sales id gives the two Sales employees; Omar has no department.
            Assert.Equal(2, dao.GetEmployeeBy("", new List<Guid> { _data.Sales.Id }).Count);
            // The Available status drops Alia Noor, whose service has ended.
            Assert.Equal("Ali Hassan", dao.GetEmployeeBy("Ali", all, false, false, EmployeeVO.EmployeeStatuses.Available).Single().EnglishName);
            Assert.Equal("Alia Noor", dao.GetEmployeeBy("", all, false, false, EmployeeVO.EmployeeStatuses.Left).Single().EnglishName);
        }
    }
}
