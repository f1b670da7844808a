/*
 * Handles end-of-service records for the screens. Reads, searches and navigation between
 * neighbouring records go to EmployeeServiceEndDAO. New records, saving, deleting and the amount
 * and working-day figures go to EmployeeServiceEndBE. An employee's deducted vacation orders are
 * read from VacationOrderDAO. Each method makes a new instance for its one call. Paging hands over
 * the current record and asks the DAO for the next or previous one, while first and last take no
 * argument.
 */
using Business.HR.HRCommon;
using Data;
using Data.DAO.HR.HRCommon;
using Data.DAO.HR.Vacation;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using Data.VO.HR.Vacation;
using System;
using System.Collections.Generic;

namespace FDM.HR.HRCommon
{
   public class EmployeeServiceEndFDM: FDMBase
    {
        /// <summary>
        /// This Search adds its own FromDate and ToDate, and the search methods pass these rather
        /// than the inherited From and To.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public DateTime FromDate { get; set; }
            public DateTime ToDate { get; set; }
            public EmployeeVO Employee { get; set; }
            public string Note { get; set; }
        }
        public EmployeeServiceEndVO GetBy(Guid serviceEndId)
        {
            return new EmployeeServiceEndDAO().GetBy(serviceEndId);
        }

        public EmployeeServiceEndVO getNewEmployeeServiceEnd()
        {
            return new EmployeeServiceEndBE().getNewEmployeeServiceEnd();
        }

        public string Persist(EmployeeServiceEndVO employeeServiceEnd)
        {
            return new EmployeeServiceEndBE().Persist(employeeServiceEnd);
        }

        /// <summary>
        /// Browsing here uses the whole record on screen rather than a number.
        /// </summary>
        public EmployeeServiceEndVO GetNextEmployeeServiceEnd(EmployeeServiceEndVO employeeServiceEnd)
        {
            return new EmployeeServiceEndDAO().GetNextEmployeeServiceEnd(employeeServiceEnd);
        }

        public EmployeeServiceEndVO GetPreviousEmployeeServiceEnd(EmployeeServiceEndVO employeeServiceEnd)
        {
            return new EmployeeServiceEndDAO().GetPreviousEmployeeServiceEnd(employeeServiceEnd);
        }

        public EmployeeServiceEndVO GetEmployeeServiceEndFirst()
        {
            return new EmployeeServiceEndDAO().GetEmployeeServiceEndFirst();
        }

        public EmployeeServiceEndVO GetEmployeeServiceEndLast()
        {
            return new EmployeeServiceEndDAO().GetEmployeeServiceEndLast();
        }

        public string Delete(EmployeeServiceEndVO employeeServiceEnd)
        {
            return new EmployeeServiceEndBE().Delete(employeeServiceEnd);
        }

        public IList<EmployeeServiceEndVO> GetBySearch(Search search)
        {
            // Apart from Code, only this class's own fields are passed. The inherited Branch, From
            // and To are not.
            return new EmployeeServiceEndDAO().GetBySearch(search.Code, search.FromCode, search.ToCode, search.FromDate, search.ToDate, search.Employee,search.Note);
        }        
        public IList<VacationOrderVO> getDeductedVacationOrders(Guid employeeId)
        {
            return new VacationOrderDAO().getDeductedVacationOrders(employeeId);
        }

        /// <summary>
        /// The service end list screen's search: the same filter as GetBySearch.
        /// </summary>
        public IList<EmployeeServiceEndVO> GetEmployeeServiceEndListBy(Search search)
        {
            return GetBySearch(search);
        }

        /// <summary>
        /// The amount is worked out by the BE from the record and handed back as a decimal.
        /// </summary>
        public decimal AmountCalaculate(EmployeeServiceEndVO employeeServiceEnd)
        {
            return new Business.HR.HRCommon.EmployeeServiceEndBE().AmountCalaculate(employeeServiceEnd);
        }

        /// <summary>
        /// This returns a decimal, while getWorkingDays_Words takes an int, so a caller chaining
        /// them must convert. A cast to int drops any fraction: for example, 365.5 becomes 365.
        /// </summary>
        public decimal getWorkingDays(DateTime joiningDate, DateTime serviceEndDate)
        {
            return new Business.HR.HRCommon.EmployeeServiceEndBE().getWorkingDays(joiningDate, serviceEndDate);
        }

        public string getWorkingDays_Words(int workingDays)
        {
            return new Business.HR.HRCommon.EmployeeServiceEndBE().getWorkingDays_Words(workingDays);
        }
    }
}
