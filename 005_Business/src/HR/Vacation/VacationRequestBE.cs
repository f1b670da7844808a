/*
 * Holds the business rules for vacation requests: it checks and saves them through
 * VacationRequestDAO, prepares a new request with the next code, and loads the earlier vacation
 * orders for a new request or a new order. The balance check can be turned off with
 * IgnoreVacationRequestBalance.
 */
using Business.Tools;
using Data.DAO.HR.Vacation;
using Data.DAO.Settings;
using Data.VO.HR.Vacation;
using System;

namespace Business.HR.Vacation
{
    public class VacationRequestBE
    {
        private VacationRequestDAO _dao = new VacationRequestDAO();

        public string Persist(VacationRequestVO vacationRequest)
        {

            validate(vacationRequest);
            return _dao.Merge(vacationRequest);
        }

        private void validate(VacationRequestVO vacationRequest)
        {
            // Code uniqueness is checked before the null checks, so a duplicate code is reported
            // even when Vacation or Employee is missing.
            if (_dao.IsCodeExist(vacationRequest.GetType(), vacationRequest.Id, vacationRequest.Code))
            {
                throw new BEException(vacationRequest.Code, BEException.MessageNumber.NoDuplicate);
            }

            if (vacationRequest.Vacation == null)
            {
                throw new BEException(vacationRequest.Code, BEException.MessageNumber.FieldIsNull);
            }

            if (vacationRequest.Employee == null)
            {
                throw new BEException(vacationRequest.Code, BEException.MessageNumber.NoEmployee);
            }

            var setting = new SalaryCalcSettingDAO().GetSalaryCalcSetting();

            // Balance is taken from the request as supplied and is not recomputed here. Requesting
            // exactly the balance passes; only more days than the balance fail.
            if (!setting.IgnoreVacationRequestBalance && vacationRequest.RequestDays > vacationRequest.Balance)
            {
                throw new BEException($"Balance = {vacationRequest.Balance}", BEException.MessageNumber.NumberDaysMustNotBeLonger);
            }

            // Each linked earlier order gets this request as its VacationRequestHistory before
            // Merge.
            if (vacationRequest.LastVacationOrders != null)
            {
                foreach (VacationOrderVO vOrder in vacationRequest.LastVacationOrders)
                {
                    vOrder.VacationRequestHistory = vacationRequest;
                }
            }

        }

        public string Delete(VacationRequestVO vacationRequest)
        {

            // The request is deleted without any checks.
            return _dao.Delete(vacationRequest);
        }

        public VacationRequestVO GetNewCode()
        {
            // Number is the integer parse of the code string, so a code that is not numeric makes
            // Convert.ToInt32 throw a FormatException. The three dates are set to the current
            // local time, including the time of day.
            VacationRequestVO vacationRequest = new VacationRequestVO { Code = _dao.GetLastCode().ToString() };
            vacationRequest.Number = Convert.ToInt32(vacationRequest.Code);
            vacationRequest.RequestDate = DateTime.Now;
            vacationRequest.FromDate = DateTime.Now;
            vacationRequest.ToDate = DateTime.Now;
            return vacationRequest;
        }

        /// <summary>
        /// Earlier orders are loaded only for an unsaved request that has an employee; a request
        /// that is already saved keeps its current list.
        /// </summary>
        public void getLastVacationOrders(ref VacationRequestVO vacationRequest)
        {
            if (vacationRequest.Employee == null || vacationRequest.Id != Guid.Empty)
                return;

            vacationRequest.LastVacationOrders =
                new VacationOrderDAO().getLastVacationOrders(vacationRequest.Employee, vacationRequest.Vacation);
        }

        /// <summary>
        /// The same rule applies to orders: only an unsaved order with an employee gets its list of
        /// earlier orders replaced.
        /// </summary>
        public void getLastVacationOrders(ref VacationOrderVO vacationOrder)
        {
            if (vacationOrder.Employee == null || vacationOrder.Id != Guid.Empty)
                return;

            vacationOrder.LastVacationOrders =
                new VacationOrderDAO().getLastVacationOrders(vacationOrder.Employee, vacationOrder.Vacation);
        }

    }
}
