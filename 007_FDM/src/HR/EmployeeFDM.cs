/*
 * Serves the employee screens as a pass-through layer. Writes, new-record setup, the ID reader and
 * Excel import go to EmployeeBE. Lookups and first/last browsing read straight from EmployeeDAO
 * and from the salary, vacation order and HR dictionary DAOs. No state is kept between calls: each
 * method builds its BE or DAO on the spot, except Delete and GetNewEmployee, which use the shared
 * EmployeeBE.Instance. The string results of writes are returned from the business layer
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Business;
using Business.HR;
using Data.DAO.HR;
using Data.DAO.HR.Vacation;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using Data.VO.HR.Salary;
using Data.VO.HR.Vacation;

namespace FDM.HR
{
    public class EmployeeFDM : FDMBase
    {
        public string Delete(EmployeeVO employee)
        {
            return EmployeeBE.Instance.Delete(employee);
        }

        public IList<EmployeeVO> GetEmployeeBy(string code, IList<Guid> ids, EmployeeVO.EmployeeStatuses status)
        {
            // Only code, ids and status vary here; the DAO's two boolean arguments are always
            // false from this method.
            return new EmployeeDAO().GetEmployeeBy(code, ids, false, false, status);
        }

        /// <summary>
        /// The employee list screen's search: the same filter as GetEmployeeBy.
        /// </summary>
        public IList<EmployeeVO> GetEmployeeListBy(string code, IList<Guid> ids, EmployeeVO.EmployeeStatuses status)
        {
            return GetEmployeeBy(code, ids, status);
        }

        public EmployeeVO GetEmployeeBy(Guid EmployeeId)
        {
            return new EmployeeDAO().GetEmployeeBy(EmployeeId);
        }

        public EmployeeVO GetNewEmployee(EmployeeVO employee)
        {
            return EmployeeBE.Instance.GetNewEmployee(employee);
        }

        public string Persist(EmployeeVO employee)
        {
            return new EmployeeBE().Persist(employee);
        }

        /// <summary>
        /// The dictionary kind picks which HR list is read, and the second argument is passed to
        /// HRDictionaryDAO.GetBy unchanged.
        /// </summary>
        public IList<HRDictionaryVO> GeDepartmentBy(HRDictionaryVO.EntityKinds department, string empty)
        {
            return new HRDictionaryDAO().GetBy(department, empty);
        }
        public IList<SalaryOnceOffItemVO> GetSalaryOnceOffByEmployee(Guid employeeId)
        {
            return new SalaryOnceOffDAO().GetSalaryOnceOffByEmployee(employeeId);
        }
        public IList<SalaryElementItemVO> GetSalaryElementByEmployee(Guid employeeId)
        {
            return new SalaryElementDAO().GetSalaryElementByEmployee(employeeId);
        }
        public IList<VacationOrderVO> GetVacationOrdersByEmployee(Guid employeeId)
        {
            return new VacationOrderDAO().GetVacationOrdersByEmployee(employeeId);
        }

        /// <summary>
        /// Deleting a document goes through the common HR DocumentBE, not through EmployeeBE.
        /// </summary>
        public string DeleteDocument(DocumentVO document)
        {
            return new Business.HR.HRCommon.DocumentBE().Delete(document);
        }

        public EmployeeVO GetDataFromIdReader(EmployeeVO employee)
        {
            return new EmployeeBE().GetDataFromIdReader(employee);
        }

       

        public EmployeeVO GetEmployeeByNumber(int number)
        {
            return new EmployeeDAO().GetEmployeeByNumber(number);
        }

        public EmployeeVO GetEmployeeFirst()
        {
            return new EmployeeDAO().GetEmployeeFirst();
        }

        public EmployeeVO GetEmployeeLast()
        {
            return new EmployeeDAO().GetEmployeeLast();
        }

        public string ImportFromExcel(DataTable list)
        {
            return new EmployeeBE().ImportFromExcel(list);
        }


        /// <summary>
        /// Looks up employees by a set of ids alone, through the DAO's one-argument GetEmployeeBy
        /// overload, with no code or status argument.
        /// </summary>
        public IList<EmployeeVO> GetEmployeesBy(IList<Guid> employeeIds)
        {
            return new EmployeeDAO().GetEmployeeBy(employeeIds);
        }

        /// <summary>
        /// Writes the computed text into employee.WorkingDays before returning it, so the caller's
        /// object is changed as well as given the result.
        /// </summary>
        public string getWorkingDays_Words(EmployeeVO employee)
        {
            employee.WorkingDays = new EmployeeBE().getWorkingDays_Words(employee);
            return employee.WorkingDays;
        }

        /// <summary>
        /// The service length from joining to the service end (or today) in words.
        /// </summary>
        public string getWorkingDays_Words(DateTime joiningDate, DateTime? serviceEndDate)
        {
            // A throwaway EmployeeVO carries only the two dates into the BE, so nothing the caller
            // holds is changed, unlike the overload above, which writes WorkingDays.
            return new EmployeeBE().getWorkingDays_Words(new EmployeeVO { JoiningDate = joiningDate, ServiceEndDate = serviceEndDate });
        }
    }
    
}
