/*
 * Loads the once-off calculation settings that apply to one employee. A count query first checks
 * whether the employee has rows of its own. When it has none, the rows assigned to the employee's
 * department are used instead, so one call returns rows from one source or the other but not both.
 * The chosen filter is joined into a projection query, and each result row is mapped by column
 * position into a new OnceOffCalculationEmployeeVO that carries only its setting and, when
 * present, the setting's element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.VO.HR;
using Data.VO.HR.Salary;
using Data.VO.HR.HRCommon;
namespace Data.DAO.HR.Salary
{
    public class OnceOffCalculationEmployeeDAO : RepositoryBase
    {
        /// <summary>
        /// The returned objects hold only OnceOffCalculationSetting; their employee and department
        /// stay unset, and the list is empty when neither source has rows.
        /// </summary>
        public IList<OnceOffCalculationEmployeeVO> GetEmployeeEquations(Guid employeeId)
        {
            #region Method 1

            // This count uses the same conditions as the direct filter below. A row holding both
            // an employee and a department is not counted, so an employee with only such rows
            // falls back to the department.
            var employeeCount = Session.CreateQuery(@"
			SELECT COUNT (onceOffCalculationEmployee.Id)
            FROM OnceOffCalculationEmployeeVO as onceOffCalculationEmployee
            WHERE
            (onceOffCalculationEmployee.Employee IS NOT NULL AND onceOffCalculationEmployee.Department IS NULL AND onceOffCalculationEmployee.Employee.Id =:employeeId )
            ").SetParameter("employeeId", employeeId).
            SetReadOnly(true).
            UniqueResult<long>();

            // This is the same predicate as the count, so a non-zero count means this filter finds
            // those same assignment rows.
            string filter = "(onceOffCalculationEmployee.Employee IS NOT NULL AND onceOffCalculationEmployee.Department IS NULL AND onceOffCalculationEmployee.Employee.Id =:employeeId )";

            // Example: a count of 3 keeps the employee filter and ignores any department rows; a
            // count of 0 switches to the department.
            if (employeeCount == 0)
            {
                // The subquery reads the employee's department id and rows that name an employee
                // are excluded. An employee without a department matches nothing, because
                // comparing with NULL is never true.
                filter = @"(onceOffCalculationEmployee.Employee IS NULL AND onceOffCalculationEmployee.Department IS NOT NULL AND onceOffCalculationEmployee.Department.Id = (SELECT  emp.Department.Id FROM EmployeeVO as emp WHERE emp.Id =:employeeId))";
            }
            // Only the two fixed filter strings are concatenated; the id is still bound as a
            // parameter. The SELECT order fixes the indices read below.
            var rows = Session.CreateQuery(@"
			SELECT onceOffCalculationSetting.Id, onceOffCalculationSetting.Type, onceOffCalculationSetting.FromMinute, onceOffCalculationSetting.ToMinute,
            onceOffCalculationSetting.MathEquation, onceOffCalculationSetting.Amount, onceOffCalculationSetting.IsFixedAmount
            ,element.Id,element.LocalName,element.EnglishName

            FROM OnceOffCalculationEmployeeVO as onceOffCalculationEmployee
            LEFT JOIN onceOffCalculationEmployee.OnceOffCalculationSetting as onceOffCalculationSetting
            LEFT OUTER JOIN onceOffCalculationSetting.Element as element
            LEFT JOIN onceOffCalculationEmployee.Employee as employee
            LEFT JOIN employee.Department as department
            WHERE
            " + filter + @"
            ").SetParameter("employeeId", employeeId).
       SetReadOnly(true).
                          List();


            IList<OnceOffCalculationEmployeeVO> onceOffCalculationEmployees = new List<OnceOffCalculationEmployeeVO>();
            int i = 0;
            foreach (object[] row in rows)
            {
                var onceOffCalculationEmployee = new OnceOffCalculationEmployeeVO();
                // Reset per row so every row is read from column 0.
                i = 0;
                onceOffCalculationEmployee.OnceOffCalculationSetting = new OnceOffCalculationSettingVO();
                onceOffCalculationEmployee.OnceOffCalculationSetting.Id = (Guid)row[i++];
                onceOffCalculationEmployee.OnceOffCalculationSetting.Type = (OnceOffCalculationSettingVO.Types)row[i++];
                // Convert turns a null column into 0, an empty string or false, so missing setting
                // values do not throw.
                onceOffCalculationEmployee.OnceOffCalculationSetting.FromMinute = Convert.ToInt32(row[i++]);
                onceOffCalculationEmployee.OnceOffCalculationSetting.ToMinute = Convert.ToInt32(row[i++]);
                onceOffCalculationEmployee.OnceOffCalculationSetting.MathEquation = Convert.ToString(row[i++]);
                onceOffCalculationEmployee.OnceOffCalculationSetting.Amount = Convert.ToDecimal(row[i++]);
                onceOffCalculationEmployee.OnceOffCalculationSetting.IsFixedAmount = Convert.ToBoolean(row[i++]);

                // After seven setting columns i is 7. The element id there is null when the outer
                // join finds no element; then Element stays null and its three columns are
                // skipped.
                if (row[i] != null)
                {

                    onceOffCalculationEmployee.OnceOffCalculationSetting.Element = new HRDictionaryVO();
                    onceOffCalculationEmployee.OnceOffCalculationSetting.Element.Id = (Guid)row[i++];
                    onceOffCalculationEmployee.OnceOffCalculationSetting.Element.LocalName = Convert.ToString(row[i++]);
                    onceOffCalculationEmployee.OnceOffCalculationSetting.Element.EnglishName = Convert.ToString(row[i++]);
                }
                onceOffCalculationEmployees.Add(onceOffCalculationEmployee);
            }
            return onceOffCalculationEmployees;
            #endregion
        }
    }
}
