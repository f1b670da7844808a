/*
 * Holds the business rules for vacation orders, each covering one employee, one vacation type and
 * an inclusive date range. VacationOrderCalculataion strips the time from both dates and derives
 * VacationDays. It then runs validate and validateOrderCalculataion, and for Paid vacations it
 * adds one detail per day. Persist runs the same two checks again before Merge, so an order is
 * checked both when it is computed and when it is saved. Delete refuses when a vacation return
 * exists or the DAO's last-order check fails, and it unlinks earlier orders before deleting. The
 * shared SalaryCalcSetting can turn the balance checks off.
 */
using Business.Tools;
using Data.DAO.Commons;
using Data.DAO.HR;
using Data.DAO.HR.Attendance;
using Data.DAO.HR.Vacation;
using Data.DAO.Settings;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using Data.VO.HR.Vacation;
using Data.VO.Settings;
using System;

namespace Business.HR.Vacation
{
    public class VacationOrderBE
    {
        private VacationOrderDAO _dao = new VacationOrderDAO();

        /// <summary>
        /// validate runs before validateOrderCalculataion, and the second one overwrites Balance,
        /// and Remaining for new orders, so a Balance the caller set on the object is not what gets
        /// stored.
        /// </summary>
        public string Persist(ref VacationOrderVO vacationOrder)
        {
            validate(ref vacationOrder);
            validateOrderCalculataion(ref vacationOrder);

            return _dao.Merge(vacationOrder);
        }

        public string Delete(VacationOrderVO vacationOrder)
        {
            // The vacation-return check uses the caller's object before the reload below. After
            // the reload, the order, its employee, its vacation and its linked orders come from
            // the stored data.
            if (new ReturnVacationDAO().HasVacationReturn(vacationOrder))
                throw new BEException("It Has Vacation Return", BEException.MessageNumber.DeleteMustBeDoneByDescendingOrder);

            vacationOrder = _dao.GetById(vacationOrder.Id);
            if (_dao.IsLastVacationOrder(vacationOrder.Employee.Id, vacationOrder.ToDate, vacationOrder.Vacation.Id))
            {
                throw new BEException("", BEException.MessageNumber.DeleteMustBeDoneByDescendingOrder);
            }

            // The earlier orders linked to this one have their parent link cleared and are merged
            // first, so those stored links are removed before the order itself is deleted.
            if (vacationOrder.LastVacationOrders != null && vacationOrder.LastVacationOrders.Count > 0)
            {
                foreach (VacationOrderVO vOrder in vacationOrder.LastVacationOrders)
                {
                    vOrder.LastVacationOrderParent = null;
                }

                _dao.Merge(vacationOrder);
            }

            return _dao.Delete(vacationOrder);
        }

        public VacationOrderVO GetNewVacationOrder()
        {
            VacationOrderVO vacationOrder = new VacationOrderVO();
            vacationOrder.Number = _dao.GetLastNumber(vacationOrder.GetType());
            vacationOrder.Code = _dao.GetLastCode(vacationOrder.GetType());
            vacationOrder.Code = StringLib.GetLastDigit(vacationOrder.Code);
            vacationOrder.VacationOrderDetails = new System.Collections.Generic.List<VacationOrderDetailVO>();
            return vacationOrder;
        }

        public void VacationOrderCalculataion(ref VacationOrderVO vacationOrder)
        {

            // Time parts are removed so that the day count below counts calendar days only.
            vacationOrder.ToDate = vacationOrder.ToDate.Date;

            vacationOrder.FromDate = vacationOrder.FromDate.Date;

            if (vacationOrder.ToDate != vacationOrder.FromDate)
            {
                // Once truncated, two different dates less than a day apart can only mean ToDate
                // is before FromDate; for example, From on day 10 and To on day 8 gives −2 and
                // throws.
                if ((vacationOrder.ToDate - vacationOrder.FromDate).Days < 1)
                {
                    throw new BEException($"Vacation Days = {decimal.Round(vacationOrder.Balance, 2)}", BEException.MessageNumber.MustBeGreaterThanZero);
                }
            }

            // The count includes both ends: the same day gives 1, and days 10 through 14 give 5.
            vacationOrder.VacationDays = (vacationOrder.ToDate - vacationOrder.FromDate).Days + 1;

            validate(ref vacationOrder);

            validateOrderCalculataion(ref vacationOrder);

            // The details are rebuilt on every run. Only Paid vacations get one detail per
            // calendar day; for Regular vacations the list is left empty here.
            vacationOrder.VacationOrderDetails.Clear();
            if (vacationOrder.Vacation.VacationKind == VacationVO.VacationKinds.Paid)
            {
                for (int i = 0; i < vacationOrder.VacationDays; i++)
                {
                    VacationOrderDetailVO vacationOrderDetail = new VacationOrderDetailVO();
                    vacationOrderDetail.VacationDate = vacationOrder.FromDate.AddDays(i);
                    vacationOrderDetail.VacationOrder = vacationOrder;
                    vacationOrder.VacationOrderDetails.Add(vacationOrderDetail);
                }
            }
            else if (vacationOrder.Vacation.VacationKind == VacationVO.VacationKinds.Regular)
            {
                AttendanceEmployeeDAO attendanceEmployeeDAO = new AttendanceEmployeeDAO();
            }
        }
        /// <summary>
        /// The overlap check runs first, then Balance is freshly computed by VacationEmployeeDAO.
        /// Unless IgnoreVacationOrderBalance is set, a balance of zero or less is rejected.
        /// </summary>
        private void validateOrderCalculataion(ref VacationOrderVO vacationOrder)
        {
            if (_dao.AnyIntersection(vacationOrder))
            {
                throw new BEException($"{vacationOrder.FromDate.ToShortDateString()} AND {vacationOrder.ToDate.ToShortDateString()}", BEException.MessageNumber.NoDuplicate);
            }
            vacationOrder.Balance = new VacationEmployeeDAO().getVacationBalance(vacationOrder);

            SalaryCalcSettingVO salaryCalcSetting = new SalaryCalcSettingDAO().GetSalaryCalcSetting();

            if (!salaryCalcSetting.IgnoreVacationOrderBalance && (vacationOrder.Balance <= 0))
            {
                throw new BEException($"Vacation Days = {decimal.Round(vacationOrder.Balance, 2)}", BEException.MessageNumber.MustBeGreaterThanZero);
            }
            // Remaining is computed only for unsaved orders, whose Id is empty; for example, a
            // Balance of 10.5 and 12 VacationDays give −1.5, which is rejected unless the setting
            // ignores the balance. Saved orders keep their earlier Remaining.
            if (vacationOrder.Id == Guid.Empty)
            {
                vacationOrder.Remaining = vacationOrder.Balance - vacationOrder.VacationDays;

                if (!salaryCalcSetting.IgnoreVacationOrderBalance && vacationOrder.Remaining < 0)
                {
                    throw new BEException($"Remaining Days = {decimal.Round(vacationOrder.Remaining, 2)}", BEException.MessageNumber.MustBeGreaterThanZero);
                }
            }
        }

        /// <summary>
        /// The VacationDays check comes before the null checks, so an order whose days were never
        /// computed fails first. This check also has a side effect: it makes each linked earlier
        /// order point to this order as its parent.
        /// </summary>
        private void validate(ref VacationOrderVO vacationOrder)
        {
            if (vacationOrder.VacationDays == 0)
            {
                throw new BEException("\n Vacation Days", BEException.MessageNumber.MustBeGreaterThanZero);
            }
            if (vacationOrder.Vacation == null)
            {
                throw new BEException("\n there is no Vacation", BEException.MessageNumber.FieldIsNull);
            }
            if (vacationOrder.Employee == null)
            {
                throw new BEException("\n there is no Employee", BEException.MessageNumber.NoEmployee);
            }
            if (_dao.IsCodeExist(vacationOrder.GetType(), vacationOrder.Id, vacationOrder.Code))
            {
                throw new BEException(vacationOrder.Code, BEException.MessageNumber.NoDuplicate);
            }
            if (_dao.IsCodeExist(vacationOrder.GetType(), vacationOrder.Id, vacationOrder.Number.ToString(), "Number"))
            {
                throw new BEException(vacationOrder.Number.ToString(), BEException.MessageNumber.General);
            }

            if (vacationOrder.LastVacationOrders != null)
            {
                foreach (VacationOrderVO vOrder in vacationOrder.LastVacationOrders)
                {
                    vOrder.LastVacationOrderParent = vacationOrder;
                }
            }
        }

        /// <summary>
        /// The days of the vacation the employee still has: granted days less the days ordered.
        /// </summary>
        public decimal getBalanceOfVacation(Guid employeeId, Guid vacationId)
        {
            // Only the two Ids are filled in, because this stub exists just to pass the employee
            // and the vacation to getVacationBalance.
            VacationOrderVO vacationOrder = new VacationOrderVO
            {
                Employee = new EmployeeVO { Id = employeeId },
                Vacation = new VacationVO { Id = vacationId }
            };
            return new VacationEmployeeDAO().getVacationBalance(vacationOrder);
        }
    }
}
