/*
 * Holds one time sheet log for an employee: optional login and logout moments, how the entry was
 * made, and links to the time sheet employee, the device and a once-off salary entry. TimeLogIn
 * and TimeLogOut fall back to the time of day of LogIn and LogOut unless set explicitly. Hours
 * subtracts those two times, and HoursNumber and HoursTotal format the resulting span as a number
 * and as display text. Neither the explicit times nor the computed properties are mapped, so a
 * reload keeps only LogIn, LogOut and the other mapped fields.
 */
using System;
using System.Globalization;
using Data.DAO.Commons;
using Data.Mapping;
using Data.VO.HR.Salary;
using NHibernate.Envers.Configuration.Attributes;
using Data.VO.Resources;

namespace Data.VO.HR.Attendance
{
    [Audited]
    public class TimeSheetEmployeeLogVO : AppBaseEntity
    {


        [DescriptionResourceClass(typeof(LocalResources))]
        public enum EntryTypes
        {
            [DescriptionResourceKey("VoucherVO_GenerationType_Manually")]
            Manually = 0,

            [DescriptionResourceKey("EntryType_Machine")]
            Machine = 1,

            // Other spellings the callers use: a log typed in by hand, and one the machine
            // import adds.
            Manual = Manually,
            Clock = Manually,
            Add = Machine,
        }


        public virtual int Number { get; set; }
        public virtual DateTime? LogIn { get; set; }
        /// <summary>
        /// Holds an explicit time of day. When it is null, the getter falls back to
        /// LogIn.Value.TimeOfDay, so the getter returns null only when both are null.
        /// </summary>
        private TimeSpan? _timeLogIn;
        public virtual TimeSpan? TimeLogIn
        {
            get
            {
                if (!_timeLogIn.HasValue)
                    if (LogIn.HasValue)
                        return LogIn.Value.TimeOfDay;
                return _timeLogIn;
            }
            set
            {
                _timeLogIn = value;
            }
        }
        public virtual DateTime? LogOut { get; set; }
        private TimeSpan? _timeLogOut;
        public virtual TimeSpan? TimeLogOut
        {
            get
            {
                if (!_timeLogOut.HasValue)
                    if (LogOut.HasValue)
                        return LogOut.Value.TimeOfDay;
                return _timeLogOut;
            }
            set
            {
                _timeLogOut = value;
            }
        }
        /// <summary>
        /// If both explicit times are set, their difference is returned even when it is negative.
        /// Otherwise the fallback times are used, but only when the logout time is after midnight,
        /// so a logout at exactly 00:00 gives null. Example: LogIn 08:00 and LogOut 16:30 give
        /// 8:30.
        /// </summary>
        public virtual TimeSpan? Hours
        {
            get
            {
                if (_timeLogOut.HasValue && _timeLogIn.HasValue)
                    return _timeLogOut.Value.Subtract(_timeLogIn.Value);

                if (TimeLogOut != null && (TimeLogOut.Value.TotalMinutes > 0 && TimeLogIn != null))
                    return TimeLogOut.Value.Subtract(TimeLogIn.Value);
                return null;
            }
        }

        /// <summary>
        /// Packs hours and minutes into a decimal with the minutes as two digits after the point,
        /// not as a fraction of an hour: 8:05 gives 8.05 and 8:30 gives 8.30, which is 8.3. Only
        /// the Hours component is used, so whole days are dropped. A null span gives 0.
        /// </summary>
        public virtual decimal HoursNumber
        {
            get
            {
                if (Hours != null)
                {
                    if (Hours.Value.Minutes.ToString().Length == 1)
                        return Convert.ToDecimal(string.Format(CultureInfo.InvariantCulture, "{0}.0{1}", Hours.Value.Hours, Math.Abs(Hours.Value.Minutes)), CultureInfo.InvariantCulture);
                    return Convert.ToDecimal(string.Format(CultureInfo.InvariantCulture, "{0}.{1}", Hours.Value.Hours, Math.Abs(Hours.Value.Minutes)), CultureInfo.InvariantCulture);
                }
                return 0;
            }
        }

        public virtual string HoursTotal
        {
            get
            {
                // Returns text only when the span has at least one whole hour, so 0:45 gives "".
                // When RightToLeft is true the order flips: 8:30 gives "30 : 8" instead of "8 :
                // 30". Minutes are not padded.
                if (Hours != null)
                {
                    if (Hours.Value.Hours > 0)
                        return RightToLeft
                            ? string.Format("{0} : {1}", Hours.Value.Minutes, Hours.Value.Hours)
                            : string.Format("{0} : {1}", Hours.Value.Hours, Hours.Value.Minutes);
                }

                return "";
            }
        }
        public virtual int RowsCount { get; set; }
        public virtual bool IsCalculated { get; set; }
        public virtual string Note { get; set; }

        public virtual EntryTypes EntryType { get; set; }
        public virtual string EntryTypeDescrption => EntryType.GetDescriptionResource();

        public virtual TimeSheetEmployeeVO TimeSheetEmployee { get; set; }

        public virtual AttendanceMachineVO AttendanceMachine { get; set; }

        public virtual SalaryOnceOffVO SalaryOnceOff { get; set; }
    }

    public class TimeSheetEmployeeLogMap : EntityWithIdMapping<TimeSheetEmployeeLogVO>
    {
        public TimeSheetEmployeeLogMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Number);
            Map(e => e.LogIn);
            Map(e => e.LogOut);
            Map(e => e.RowsCount);
            Map(e => e.IsCalculated);
            // The Note column is capped at 750 characters.
            Map(e => e.Note).Length(750);
            Map(e => e.EntryType);
            // The time sheet employee is required and indexed, and the machine is optional; saving
            // a log cascades to neither.
            References(x => x.TimeSheetEmployee, "TimeSheetEmployee").Not.Nullable().Cascade.None().Index("TimeSheetEmployeeLog_TimeSheetEmployee");
            References(x => x.AttendanceMachine, "AttendanceMachine").Cascade.None();
            // Merge cascades to the once-off salary entry made from this log.
            References(x => x.SalaryOnceOff, "SalaryOnceOff").Cascade.Merge();
        }
    }
}
