/*
 * Maps the once-off calculation rules. Each rule names the attendance case it applies to, a minute
 * range, an amount or an equation, and the HR element it belongs to.
 */
using Data.DAO.Commons;
using Data.Mapping;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.HRCommon
{
    /// <summary>
    /// A rule that turns attendance minutes (late, absent, overtime, holiday work ...) into a
    /// once-off allowance or deduction: a fixed Amount, or a MathEquation, for minutes above
    /// FromMinute up to ToMinute.
    /// </summary>
    [Audited]
    public class OnceOffCalculationSettingVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Types
        {
            [DescriptionResourceKey("Absent")]
            Absent = 0,
            [DescriptionResourceKey("Late")]
            Late = 1,
            [DescriptionResourceKey("IncompleteDayCheckOut")]
            IncompleteDayCheckOut = 2,
            [DescriptionResourceKey("IncompleteDayTotalHours")]
            IncompleteDayTotalHours = 3,
            [DescriptionResourceKey("WorkingDays_Overtime_Checkout")]
            WorkingDays_Overtime_Checkout = 4,
            [DescriptionResourceKey("DayOff")]
            DayOff = 5,
            [DescriptionResourceKey("Holiday")]
            Holiday = 6,
            [DescriptionResourceKey("Weekend")]
            Weekend = 7,
            [DescriptionResourceKey("End_of_Service")]
            End_of_Service = 8,
            [DescriptionResourceKey("EarlyLogOut")]
            EarlyLogOut = 9,
            [DescriptionResourceKey("WorkingHoursLate")]
            WorkingHoursLate = 10,
            [DescriptionResourceKey("ExceptionalHoliday")]
            ExceptionalHoliday = 11,
            [DescriptionResourceKey("PaidLeave")]
            PaidLeave = 12,
            // Other spellings the callers use for the same rules.
            AbsentDay = Absent,
            /// <summary>
            /// LateIn, like AbsentDay above and the two aliases below, shares its original's
            /// number, so a rule stored as Late is the same rule as LateIn, and a switch may list
            /// only one name of each pair.
            /// </summary>
            LateIn = Late,
            OfficalHoliday = Holiday,
            WorkingHoursEarly = WorkingDays_Overtime_Checkout,
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum EntityKinds
        {
            [DescriptionResourceKey("AttendanceElement")]
            AttendanceElement = 0,
            [DescriptionResourceKey("ProcessedElement")]
            ProcessedElement = 1,
        }

        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual Types Type { get; set; }
        /// <summary>
        /// Not mapped: read again from Type on every access.
        /// </summary>
        public virtual string TypeDescription => Type.GetDescriptionResource();
        /// <summary>
        /// Its zero value, AttendanceElement, is what a new rule holds until set.
        /// </summary>
        public virtual EntityKinds EntityKind { get; set; }
        public virtual int FromMinute { get; set; }
        public virtual int ToMinute { get; set; }
        /// <summary>
        /// Kept as text of up to 750 characters; it is not parsed here.
        /// </summary>
        public virtual string MathEquation { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual bool IsFixedAmount { get; set; }

        public virtual HRDictionaryVO Element { get; set; }
    }

    public class OnceOffCalculationSettingMap : EntityWithNameMapping<OnceOffCalculationSettingVO>
    {
        public OnceOffCalculationSettingMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.Type);
            Map(e => e.EntityKind);
            Map(e => e.FromMinute);
            Map(e => e.ToMinute);
            Map(e => e.MathEquation).Length(750);
            // Five decimal places keep small rates such as 0.00125.
            Map(e => e.Amount).Precision(19).Scale(5);
            Map(e => e.IsFixedAmount);
            // The element loads together with the rule and is never saved through it.
            References(x => x.Element, "Element").Cascade.None().Not.LazyLoad();
        }
    }
}
