namespace Data.VO.Settings
{
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// Salary calculation settings: how a month's days are counted and whether vacations may go
    /// beyond the employee's balance.
    /// </summary>
    [Audited]
    public class SalaryCalcSettingVO : AppBaseEntity
    {
        public virtual MonthTypes MonthType { get; set; }

        public virtual bool IgnoreVacationOrderBalance { get; set; }

        public virtual bool IgnoreVacationRequestBalance { get; set; }

        /// <summary>
        /// Calendar (0) counts the month's real days; Days30 counts every month as 30 days.
        /// </summary>
        public enum MonthTypes
        {
            Calendar,
            Days30
        }
    }
}
