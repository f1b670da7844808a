/*
 * Backs the vacation order screens and the balance reports. Order searches, lookups, browsing by
 * order number and the last order date come from VacationOrderDAO, and the balance and summary
 * reports come from VacationBalanceReportDAO. Calculating, saving, deleting and new orders go to
 * VacationOrderBE, while loading previous orders goes to VacationRequestBE. Calculation, saving
 * and the last-orders load take the order by ref, so the caller's variable holds what the BE
 * leaves in it. The nested Search carries the filters for every search and report, and its
 * DateTypes choice decides how the list screen applies the date window.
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
    public class VacationOrderFDM : FDMBase
    {
        #region gets

        public IList<VacationOrderVO> GetBySearch(Search search)
        {
            // DateTypes is not passed to the DAO, so this search ignores it;
            // GetVacationOrderListBy handles the other date kinds.
            return new VacationOrderDAO().GetBySearch(search.Code,search.From,search.To,search.FromCode,search.ToCode,search.UserIds,search.EmployeeIds,search.Branch,search.Vacation);
        }
        public VacationOrderVO GetById(Guid vacationOrderId)
        {
            return new VacationOrderDAO().GetById(vacationOrderId);
        }
        #endregion

        #region delete

        public string Delete(VacationOrderVO vacationOrder)
        {
            return new Business.HR.Vacation.VacationOrderBE().Delete(vacationOrder);
        }

        #endregion

        #region Persist
        public string Persist(ref VacationOrderVO vacationOrder)
        {
            return new Business.HR.Vacation.VacationOrderBE().Persist(ref vacationOrder);
        }
        #endregion


        #region new

        public VacationOrderVO GetNewVacationOrder()
        {
            return new Business.HR.Vacation.VacationOrderBE().GetNewVacationOrder();
        }
        #endregion

        /// <summary>
        /// Calculate vacation orde
        /// </summary>
        /// <param name="vacationOrder"></param>
        public void VacationCalculataion(ref VacationOrderVO vacationOrder)
        {
            new Business.HR.Vacation.VacationOrderBE().VacationOrderCalculataion(ref vacationOrder);
        }
        /// <summary>
        /// Get Last Vacation Order To Date for given employee.
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public DateTime GetLastVacationOrderToDate(Guid employeeId)
        {
            return new VacationOrderDAO().GetLastVacationOrderToDate(employeeId);
        }
        public bool IsLastVacationOrder(VacationOrderVO vacationOrder)
        {
            // The order must have Employee and Vacation set, since their ids are read here along
            // with ToDate.
            return new VacationOrderDAO().IsLastVacationOrder(vacationOrder.Employee.Id, vacationOrder.ToDate, vacationOrder.Vacation.Id);
        }

        public IList<VacationBalanceReportVO> GetVacationBalanceBy(Search search)
        {
            return new VacationBalanceReportDAO().GetVacationBalanceBy(search.Code, search.From, search.To, search.FromCode, search.ToCode, search.UserIds, search.EmployeeIds, search.Branch, search.Vacation);
        }

        public void getLastVacationOrders(ref VacationOrderVO vacationOrder)
        {
            // Uses VacationRequestBE rather than VacationOrderBE, and passes the order by ref.
            new Business.HR.Vacation.VacationRequestBE().getLastVacationOrders(ref vacationOrder);
        }

        public IList<VacationBalanceReportVO> GetVacationSummaryBalanceBy(Search search)
        {
            // Unlike GetVacationBalanceBy, this does not pass search.From: the summary takes only
            // the To date as its date bound.
            return new VacationBalanceReportDAO().GetVacationSummaryBalanceBy(search.Code, search.To, search.FromCode, search.ToCode, search.UserIds, search.EmployeeIds, search.Branch, search.Vacation);
        }

        public IList<VacationBalanceReportVO> GetVacationSummaryBalanceByEmployeeId(Guid employeeId)
        {
            return new VacationBalanceReportDAO().GetVacationSummaryBalanceByEmployeeId(employeeId);        
        }

        public class Search : FDM.BaseFromToSearch
        {
            public Search()
            {
                // The id lists start empty, not null, so a fresh Search can be passed to the DAO
                // unchanged.
                this.UserIds = new List<Guid>();
                this.EmployeeIds = new List<Guid>();
            }
            public List<Guid> UserIds { set; get; }
            public List<Guid> EmployeeIds { set; get; }
            public int FromCode { set; get; }
            public int ToCode { set; get; }
            public VacationVO Vacation { set; get; }
            public String Note { set; get; }
            /// <summary>
            /// Which date of the order the From-To window applies to.
            /// </summary>
            public VacationOrderVO.VacationDateTypes DateTypes { set; get; } = VacationOrderVO.VacationDateTypes.OrderDate;
        }

        #region browse
        /// <summary>
        /// Browsing is by the order number, giving the order after or before the one on screen.
        /// </summary>
        public VacationOrderVO GetNextVacationOrder(int number)
        {
            return new VacationOrderDAO().GetNextVacationOrder(number);
        }

        public VacationOrderVO GetPreviousVacationOrder(int number)
        {
            return new VacationOrderDAO().GetPreviousVacationOrder(number);
        }

        public VacationOrderVO GetFirstVacationOrder()
        {
            return new VacationOrderDAO().GetFirstVacationOrder();
        }

        public VacationOrderVO GetLastVacationOrder()
        {
            return new VacationOrderDAO().GetLastVacationOrder();
        }

        /// <summary>
        /// The order list screen's search: the same filter as GetBySearch.
        /// </summary>
        public IList<VacationOrderVO> GetVacationOrderListBy(Search search)
        {
            // The default, OrderDate, keeps the plain GetBySearch path, with From and To sent to
            // the DAO.
            if (search.DateTypes == VacationOrderVO.VacationDateTypes.OrderDate)
            {
                return GetBySearch(search);
            }
            // The window is on the vacation's first or last day: the orders of any order date are
            // read and kept by that day.
            IList<VacationOrderVO> orders = new VacationOrderDAO().GetBySearch(search.Code, new DateTime(1900, 1, 1), new DateTime(9999, 12, 31), search.FromCode, search.ToCode, search.UserIds, search.EmployeeIds, search.Branch, search.Vacation);
            List<VacationOrderVO> result = new List<VacationOrderVO>();
            // The DAO was given the widest possible order-date window, so its date filter lets
            // every matching order through; From and To are applied here instead.
            foreach (VacationOrderVO order in orders)
            {
                // FromDate selects the vacation's first day, and any other DateTypes value uses
                // ToDate. Both bounds are inclusive. For example, with From on the 1st and To on
                // the 10th, an order running from the 10th to the 20th is kept under FromDate but
                // dropped under ToDate.
                DateTime date = search.DateTypes == VacationOrderVO.VacationDateTypes.FromDate ? order.FromDate : order.ToDate;
                if (date >= search.From && date <= search.To)
                {
                    result.Add(order);
                }
            }
            return result;
        }
        #endregion
    }
}
