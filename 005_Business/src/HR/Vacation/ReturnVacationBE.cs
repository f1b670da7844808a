/*
 * Records an employee's return from vacation and updates the related vacation order. Persist
 * validates the return, refuses a late return unless a covering order is supplied (saving that
 * order first), reloads the vacation order, copies the return date and note onto it, shortens its
 * end date for an early return, recalculates it, and merges. Delete clears the order's return
 * fields before removing the return record.
 */
using Data.DAO.Commons;
using Data.DAO.HR.Vacation;
using Data.VO.HR.Vacation;
using System;

namespace Business.HR.Vacation
{
    public class ReturnVacationBE
    {
        private ReturnVacationDAO _dao = new ReturnVacationDAO();
        /// <summary>
        /// A return later than expected is refused with ReturnDateGreaterThanExpectedDate (carried in
        /// HResult) unless the vacation order that covers the late days comes with it; that order
        /// is saved first.
        /// </summary>
        public string Persist(ReturnVacationVO returnVacation, VacationOrderVO lateVacationOrder = null)
        {
            validate(returnVacation);

            string lateOrderMessage = "";
            if (lateVacationOrder == null)
            {
                if (IsReturnDateGreaterThanExpectedDate(returnVacation))
                    throw new BEException(returnVacation.Code, (int)BEException.MessageNumber.ReturnDateGreaterThanExpectedDate);
            }
            else
            {
                // The late order is saved before the return itself, and its message is placed
                // first in the combined result.
                lateOrderMessage = new VacationOrderBE().Persist(ref lateVacationOrder) + "\n";
            }

            // The order is reloaded by Id, so any values on the caller's copy are replaced before
            // the return date and note are written onto it.
            returnVacation.VacationOrder = _dao.GetVacationOrderBy(returnVacation.VacationOrder.Id, returnVacation);
            returnVacation.VacationOrder.ReturnDate = returnVacation.ReturnDate;
            returnVacation.VacationOrder.ReturnNote = returnVacation.Note;

            //this to chacked if ReturnDate is back erlier than the normal date of back work
            setVacationOrderToDate(ref returnVacation);

            return lateOrderMessage + _dao.Merge(returnVacation);
        }

        /// <summary>
        /// True when at least one whole day lies between the expected return and the actual one.
        /// </summary>
        public bool IsReturnDateGreaterThanExpectedDate(ReturnVacationVO returnVacation)
        {
            DateTime? expectedDate = returnVacation.ExpectedDate;
            // The time of day is ignored. With an expected return on day 10, a return on day 11
            // gives 10 > 10, which is not late; a return on day 12 gives 11 > 10, which is late.
            // With no expected date, no return counts as late.
            return expectedDate.HasValue
                && returnVacation.ReturnDate.Date.AddDays(-1) > expectedDate.Value.Date;
        }

        private void setVacationOrderToDate(ref ReturnVacationVO returnVacation)
        {
            // Drops the time of day so that a same-day return compares equal to ToDate.
            var returnVacationDate= new DateTime(returnVacation.ReturnDate.Year, returnVacation.ReturnDate.Month, returnVacation.ReturnDate.Day);

            // For an early or on-time return, the old approved date goes into the note and ToDate
            // becomes the day before the return; for example, ToDate on day 20 and a return on day
            // 15 make ToDate day 14. A return on day 21 leaves ToDate unchanged.
            if (returnVacationDate <= returnVacation.VacationOrder.ToDate)
            { 
                returnVacation.VacationOrder.ReturnNote += ("The approved vacation date should be on " + returnVacation.VacationOrder.ToDate.ToShortDateString());
                returnVacation.VacationOrder.ToDate = returnVacation.ReturnDate.AddDays(-1);
            }

            VacationOrderBE vacationOrderBE = new VacationOrderBE();
            var vacationOrder =  returnVacation.VacationOrder ;
            // Recalculation runs in every case, and the recalculated order is assigned back
            // through the ref parameter.
            vacationOrderBE.VacationOrderCalculataion(ref vacationOrder);
            returnVacation.VacationOrder = vacationOrder;
        }
        private void validate(ReturnVacationVO returnVacation)
        {
            if (_dao.IsCodeExist(returnVacation.GetType(), returnVacation.Id, returnVacation.Code))
                throw new BEException(returnVacation.Code, BEException.MessageNumber.FieldIsExist);

            if (returnVacation.VacationOrder == null)
                throw new BEException(returnVacation.Code, BEException.MessageNumber.FieldIsNull);

            // A new return is refused if its vacation order already has a return recorded.
            if (returnVacation.Id == Guid.Empty && _dao.GetReturnVacationByVactionOrder(returnVacation.VacationOrder.Id) !=null)
                throw new BEException(returnVacation.Code, BEException.MessageNumber.NameIsExist);

        }

        /// <summary>
        /// The order's return date and note are cleared and merged before the return record is
        /// deleted.
        /// </summary>
        public string Delete(ReturnVacationVO returnVacation)
        {
            returnVacation.VacationOrder.ReturnDate = null;
            returnVacation.VacationOrder.ReturnNote = null;
            _dao.Merge(returnVacation);

            return _dao.Delete(returnVacation);
        }

        /// <summary>
        /// The argument is ignored. Number is parsed from the code text, and the return date
        /// defaults to now.
        /// </summary>
        public ReturnVacationVO GetNewCode(ReturnVacationVO returnVacation)
        {
            var returnVacationVO = new ReturnVacationVO();
            returnVacationVO.Code = _dao.GetLastCode().ToString();
            returnVacationVO.Number = Convert.ToInt32(returnVacationVO.Code);
            returnVacationVO.ReturnDate = DateTime.Now;
            return returnVacationVO;
        }
    }
}
