/*
 * Gives the salary screens access to salary calculation runs. Searches, calculation, saving,
 * deleting, entry vouchers and note updates go through SalaryCalculationBE, while single runs and
 * browsing go through SalaryCalculationDAO. Each method builds a new instance for one call. The
 * three search methods unpack the same Search fields in the same order, so a filter change must be
 * made in each, and the list screen's search reuses GetBySearch. Browsing goes by run number, with
 * first and last marking the ends.
 */
using Data;
using Business.HR.Salary;
using Data.DAO.HR;
using Data.VO.HR;
using Data.VO.HR.Salary;
using System;
using System.Collections.Generic;

namespace FDM.HR.Salaray
{
    public class SalaryCalculationFDM: FDMBase
    {
        /// <summary>
        /// The searches read From, To, FromCode, ToCode, Branch, Employee, Code, UserIds, Note and
        /// DepartmentIds from this filter.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public UserVO User { get; set; }
            public List<Guid> UserIds { get; set; } = new List<Guid>();

            public EmployeeVO Employee { get; set; }
            public string Note { get; set; }
            public List<Guid> DepartmentIds { get; set; } = new List<Guid>();
        }
        public IList<SalaryCalculationVO> GetBySearch(Search search)
        {
            return new SalaryCalculationBE().GetBySearch(search.From, search.To, search.FromCode, search.ToCode, search.Branch,search.Employee, search.Code, search.UserIds, search.Note, search.DepartmentIds);
        }
        public SalaryCalculationVO GetById(Guid salaryCalculationId)
        {
            return new SalaryCalculationDAO().GetById(salaryCalculationId);
        }
        public string Delete(SalaryCalculationVO salaryCalculation)
        {
            return new SalaryCalculationBE().Delete(salaryCalculation);
        }
        public string Persist(SalaryCalculationVO salaryCalculation)
        {
            return new SalaryCalculationBE().Persist(salaryCalculation);
        }

        /// <summary>
        /// The run and the list of employee ids go to the BE together, and the BE returns the run
        /// it worked out.
        /// </summary>
        public SalaryCalculationVO CalculateSalary(SalaryCalculationVO salaryCalculation, List<Guid> employeeIds_Include)
        {
            return new SalaryCalculationBE().CalculateSalary(salaryCalculation, employeeIds_Include);
        }

        public SalaryCalculationVO GetSalaryCalculationBy(string code)
        {
            return new SalaryCalculationDAO().GetSalaryCalculationBy(code);
        }
        public string createSalaryEntryVoucher(SalaryCalculationVO salaryCalculation)
        {
            return new SalaryCalculationBE().createSalaryEntryVoucher(salaryCalculation);
        }
        /// <summary>
        /// Takes the same filter as GetBySearch but returns employee lines of runs instead of whole
        /// runs.
        /// </summary>
        public IList<SalaryCalcEmployeeVO> GetSalaryCalcEmployeeBy(Search search)
        {
            return new SalaryCalculationBE().GetSalaryCalcEmployeeBy(search.From, search.To, search.FromCode, search.ToCode,search.Branch, search.Employee, search.Code, search.UserIds, search.Note, search.DepartmentIds);
        }
        public IList<SalaryMonthlyReportVO> GetSalaryMonthlyReport(Search search)
        {
            return new SalaryCalculationBE().GetSalaryMonthlyReport(search.From, search.To, search.FromCode, search.ToCode, search.Branch, search.Employee, search.Code, search.UserIds, search.Note, search.DepartmentIds);
        }
        public IList<SalaryCalcEmployeeVO> GetEmployeesFor(IList<SalaryCalcEmployeeVO> salaryCalcEmployeeList)
        {
            return new SalaryCalculationBE().GetEmployeesFor(salaryCalcEmployeeList);
        }
        /// <summary>
        /// The run is passed by ref, so the BE can update or replace the caller's copy.
        /// </summary>
        public void NoteUpdate(ref SalaryCalculationVO salaryCalculation)
        {
            new SalaryCalculationBE().NoteUpdate(ref salaryCalculation);
        }

        /// <summary>
        /// Browsing is by the run number, giving the run after or before the one on screen.
        /// </summary>
        public SalaryCalculationVO GetNextSalaryCalculation(int number)
        {
            return new SalaryCalculationDAO().GetNextSalaryCalculation(number);
        }

        /// <summary>
        /// Works like GetNextSalaryCalculation in the other direction, with number being the run on
        /// screen.
        /// </summary>
        public SalaryCalculationVO GetPreviousSalaryCalculation(int number)
        {
            return new SalaryCalculationDAO().GetPreviousSalaryCalculation(number);
        }

        /// <summary>
        /// First and last need no number and mark the ends of browsing.
        /// </summary>
        public SalaryCalculationVO GetFirstSalaryCalculation()
        {
            return new SalaryCalculationDAO().GetFirstSalaryCalculation();
        }

        public SalaryCalculationVO GetLastSalaryCalculation()
        {
            return new SalaryCalculationDAO().GetLastSalaryCalculation();
        }

        /// <summary>
        /// The run list screen's search: the same filter as GetBySearch.
        /// </summary>
        public IList<SalaryCalculationVO> GetSalaryCalculationListBy(Search search)
        {
            return GetBySearch(search);
        }
    }
}
