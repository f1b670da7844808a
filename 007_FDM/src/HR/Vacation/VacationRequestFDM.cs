/*
 * Serves the vacation request screen. Saving, deleting, new-request numbering and loading of
 * previous orders go through VacationRequestBE. Browsing, lookups, the search and the balance read
 * use VacationRequestDAO, and browsing steps relative to the request passed in.
 */
using System;
using System.Collections.Generic;
using Data.VO.HR;
using Data.VO.HR.Vacation;
using Data.DAO.HR;
using Data.DAO.HR.Vacation;
using Data.DAO;

namespace FDM.HR.Vacation
{
    public class VacationRequestFDM : FDMBase
    {
        public string Persist(VacationRequestVO vacationRequest)
        {
            return new Business.HR.Vacation.VacationRequestBE().Persist(vacationRequest);
        }

        public string Delete(VacationRequestVO vacationRequest)
        {
            return new Business.HR.Vacation.VacationRequestBE().Delete(vacationRequest);
        }

        /// <summary>
        /// Unlike ReturnVacationFDM.GetNew, this takes no request: the BE's GetNewCode builds the
        /// new request on its own.
        /// </summary>
        public VacationRequestVO GetNew()
        {
            return new Business.HR.Vacation.VacationRequestBE().GetNewCode();
        }

        public VacationRequestVO GetNextVacationRequest(VacationRequestVO vacationRequest)
        {
            return new VacationRequestDAO().GetNextVacationRequest(vacationRequest);
        }

        public VacationRequestVO GetPreviousVacationRequest(VacationRequestVO vacationRequest)
        {
            return new VacationRequestDAO().GetPreviousVacationRequest(vacationRequest);
        }

        public VacationRequestVO GetVacationRequestFirst()
        {
            return new VacationRequestDAO().GetVacationRequestFirst();
        }

        public VacationRequestVO GetVacationRequestLast()
        {
            return new VacationRequestDAO().GetVacationRequestLast();
        }

        public VacationRequestVO GetVacationRequestBy(Guid guid)
        {
            return new VacationRequestDAO().GetVacationRequestBy(guid);
        }

        public VacationRequestVO GetVacationBalance(VacationRequestVO vacationRequest)
        {
            // Writes the DAO's balance onto the passed request and returns that same object, so
            // the caller's request is changed in place.
            vacationRequest.Balance = new VacationRequestDAO().getVacationBalance(vacationRequest);
            return vacationRequest;
        }

        public IList<VacationRequestVO> GetVacationRequesteBy(Search search)
        {
            // Search fields go to the DAO in order: code, the From and To dates, the
            // FromCode/ToCode range, the employee and the vacation.
            return new VacationRequestDAO().GetVacationRequesteBy(search.Code, search.From, search.To, search.FromCode, search.ToCode, search.Employee, search.Vacation);
        }

        public void getLastVacationOrders(ref VacationRequestVO vacationRequest)
        {
            // The request is passed by ref, so afterwards the caller's variable holds the request
            // as the BE leaves it.
            new Business.HR.Vacation.VacationRequestBE().getLastVacationOrders(ref vacationRequest);
        }

        public class Search : FDM.BaseFromToSearch
        {

            public int FromCode { set; get; }
            public int ToCode { set; get; }
            public EmployeeVO Employee { set; get; }
            public VacationVO Vacation { set; get; }
            public String Note { set; get; }
        }
    }
}
