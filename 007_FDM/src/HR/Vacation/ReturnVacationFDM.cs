/*
 * Gives the return-from-vacation screen its operations. Saving, deleting and numbering a new
 * return go through ReturnVacationBE, while first, last, next and previous browsing and the
 * lookups go to ReturnVacationDAO. A late return can be saved together with a vacation order for
 * the extra days through the two-argument Persist. IsReturnDateGreaterThanExpectedDate exposes the
 * error number a caller can match to tell when that case arises.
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
    public class ReturnVacationFDM : FDMBase
    {
        public string Persist(ReturnVacationVO returnVacation)
        {
            return new Business.HR.Vacation.ReturnVacationBE().Persist(returnVacation);
        }

        public string Delete(ReturnVacationVO returnVacation)
        {
            return new Business.HR.Vacation.ReturnVacationBE().Delete(returnVacation);
        }

        public ReturnVacationVO GetNew(ReturnVacationVO returnVacation)
        {
            // The current return is handed to the BE's GetNewCode, and its result is what the
            // screen gets as the new record.
            return new Business.HR.Vacation.ReturnVacationBE().GetNewCode(returnVacation);
        }

        public ReturnVacationVO GetNextReturnVacation(ReturnVacationVO returnVacation)
        {
            // Next and previous are found relative to the return passed in, not by a number.
            return new ReturnVacationDAO().GetNextReturnVacation(returnVacation);
        }

        public ReturnVacationVO GetPreviousReturnVacation(ReturnVacationVO returnVacation)
        {
            return new ReturnVacationDAO().GetPreviousReturnVacation(returnVacation);
        }

        public ReturnVacationVO GetReturnVacationFirst()
        {
            return new ReturnVacationDAO().GetReturnVacationFirst();
        }

        public ReturnVacationVO GetReturnVacationLast()
        {
            return new ReturnVacationDAO().GetReturnVacationLast();
        }

        public ReturnVacationVO GetReturnVacationBy(Guid guid)
        {
            return new ReturnVacationDAO().GetReturnVacationBy(guid);
        }

        public IList<ReturnVacationVO> GetReturnVacationBy(Search search)
        {
            // Each Search field maps to one DAO argument in order: code, the From and To dates,
            // the FromCode/ToCode number range, then the employee and the vacation.
            return new ReturnVacationDAO().GetReturnVacationBySearch(search.Code, search.From, search.To, search.FromCode, search.ToCode, search.Employee, search.Vacation);
        }

        public class Search : FDM.BaseFromToSearch
        {
            public int FromCode { set; get; }
            public int ToCode { set; get; }
            public EmployeeVO Employee { get; set; }
            public VacationVO Vacation { get; set; }
        }

        /// <summary>
        /// Saves the return together with the vacation order that covers the days after the
        /// expected return.
        /// </summary>
        public string Persist(ReturnVacationVO returnVacation, VacationOrderVO lateVacationOrder)
        {
            return new Business.HR.Vacation.ReturnVacationBE().Persist(returnVacation, lateVacationOrder);
        }

        /// <summary>
        /// The HResult of the error a late return raises on saving.
        /// </summary>
        public int IsReturnDateGreaterThanExpectedDate()
        {
            // The enum member is cast to int so it can be compared with an integer error number.
            return (int)Business.BEException.MessageNumber.ReturnDateGreaterThanExpectedDate;
        }
    }
}
