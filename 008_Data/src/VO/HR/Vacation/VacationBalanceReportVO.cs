using System;
using Data.DAO.Commons;
using Data.VO.Resources;

namespace Data.VO.HR.Vacation
{
    /// <summary>
    /// One line of the vacation balance report: days due from a calculation or days collected by
    /// an order or redemption. Built from query rows, never stored.
    /// </summary>
    public class VacationBalanceReportVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum MovmenetKinds
        {
            [DescriptionResourceKey("Calculation")]
            Calculation = 0,
            [DescriptionResourceKey("Order")]
            Order = 1,
            [DescriptionResourceKey("Redemption")]
            Redemption = 2,
            // Other spellings the callers use: days due come from calculations, days used or
            // collected from orders.
            Due = Calculation,
            Used = Order,
            VacationCollected = Order,
        }

        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime MovementDate { get; set; }
        public virtual DateTime FromDate { get; set; }
        public virtual DateTime ToDate { get; set; }
        public virtual decimal VacationDaysDue { get; set; }
        public virtual decimal VacationDaysCollected { get; set; }
        public virtual decimal Balance => VacationDaysDue - VacationDaysCollected;
        public virtual string Note { get; set; }
        public virtual MovmenetKinds MovmenetKind { get; set; }
        public virtual string MovmenetKindDescription => MovmenetKind.GetDescriptionResource();

        public virtual EmployeeVO Employee { get; set; }
        public virtual VacationVO Vacation { get; set; }
    }
}
