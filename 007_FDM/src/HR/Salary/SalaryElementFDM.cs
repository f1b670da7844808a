/*
 * Serves the salary element screens. SalaryElementDAO handles reads, browsing and lookups, and
 * Business.HR.Salary.SalaryElementBE handles new elements, saving, deleting, searching and Excel
 * import. Each method builds a fresh instance. The list screen's search first runs GetBySearch.
 * Unless the status is All, it then keeps only the elements whose employee has the chosen status,
 * found by matching employee codes against EmployeeDAO's list.
 */
using Data;
using Data.DAO.HR;
using Data.VO.HR;
using Data.VO.HR.Salary;
using System;
using System.Collections.Generic;

namespace FDM.HR.Salary
{
    public class SalaryElementFDM: FDMBase
    {
        /// <summary>
        /// Only the list search reads EmployeeStatus. GetBySearch passes the other filters except
        /// User.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public UserVO User { get; set; }
            public List<Guid> UserIds { get; set; } = new List<Guid>();
            public SalaryElementItemVO.ElementKinds? ElementKind { get; set; }
            public EmployeeVO Employee { get; set; }
            public string Note { get; set; }
            public SalaryElementVO.ElementStatus ElementStatus { get; set; }
            /// <summary>
            /// The employees' status the elements are listed for; All takes every employee.
            /// </summary>
            public EmployeeVO.EmployeeStatuses EmployeeStatus { get; set; }
        }
        public SalaryElementVO GetBy(Guid id)
        {
            return new SalaryElementDAO().GetBy(id);
        }

        public SalaryElementVO GetNewSalaryElement()
        {
            return new Business.HR.Salary.SalaryElementBE().GetNewSalaryElement();
        }

        public string Delete(SalaryElementVO salaryElement)
        {
            return new Business.HR.Salary.SalaryElementBE().Delete(salaryElement);
        }

        public IList<SalaryElementVO> GetBySearch(Search search)
        {
            return new Business.HR.Salary.SalaryElementBE().GetBySearch(search.From,search.To,search.FromCode,search.ToCode, search.Branch, search.ElementKind, search.Employee,search.Note, search.UserIds, search.ElementStatus);
        }

        public string Persist(SalaryElementVO salaryElement)
        {
             return new Business.HR.Salary.SalaryElementBE().Persist(salaryElement);
        }

        /// <summary>
        /// Browsing is by element number: the next and previous lookups take the number of the
        /// element on screen.
        /// </summary>
        public SalaryElementVO GetNextSalaryElement(int number)
        {
            return new SalaryElementDAO().GetNextSalaryElement(number);
        }

        public SalaryElementVO GetFirstSalaryElement()
        {
            return new SalaryElementDAO().GetFirstSalaryElement();
        }

        public SalaryElementVO GetPreviousSalaryElement(int salaryElementNumber)
        {
            return new SalaryElementDAO().GetPreviousSalaryElement(salaryElementNumber);
        }

        public SalaryElementVO GetLastSalaryElement()
        {
            return new SalaryElementDAO().GetLastSalaryElement();
        }
        public SalaryElementVO GetSalaryElementBy(string text)
        {
            return new SalaryElementDAO().GetSalaryElementBy(text);
        }
        
        /// <summary>
        /// The DAO answers whether the employee has any active element, as a plain true or false.
        /// </summary>
        public bool HasAnyActiveSalaryElement(EmployeeVO employee)
        {
            return new SalaryElementDAO().HasAnyActiveSalaryElement(employee);
        }

        /// <summary>
        /// The element list screen's search: the same filter as GetBySearch.
        /// </summary>
        public IList<SalaryElementVO> GetSalaryElementListBy(Search search)
        {
            IList<SalaryElementVO> elements = GetBySearch(search);
            // All skips the employee query and returns GetBySearch's own list.
            if (search.EmployeeStatus == EmployeeVO.EmployeeStatuses.All)
            {
                return elements;
            }
            // The rows carry the employee by code: kept are those of the employees in the status.
            IList<EmployeeVO> employees = new EmployeeDAO().GetEmployeeBy("", new List<Guid>(), false, false, search.EmployeeStatus) ?? new List<EmployeeVO>();
            // The set keeps one entry per code, so duplicate codes do no harm and each lookup is
            // quick.
            HashSet<string> codes = new HashSet<string>();
            foreach (EmployeeVO employee in employees)
            {
                codes.Add(employee.Code);
            }
            List<SalaryElementVO> result = new List<SalaryElementVO>();
            foreach (SalaryElementVO element in elements)
            {
                // An element with no employee is always dropped. Example: with employees E1 and E2
                // in the status, elements for E1, E3 and no employee give one element, E1's.
                if (element.Employee != null && codes.Contains(element.Employee.Code))
                {
                    result.Add(element);
                }
            }
            // The elements kept stay in GetBySearch's order.
            return result;
        }

        public string ImportFromExcel(System.Data.DataTable dataTable)
        {
            return new Business.HR.Salary.SalaryElementBE().ImportFromExcel(dataTable);
        }
    }
}
