/*
 * Holds the settings of a recurring schedule as plain properties, typed with DevExpress scheduler
 * enumerations for range, recurrence type, weekdays and week of month, with no logic of its own.
 */
using DevExpress.XtraScheduler;
using System;

namespace Data.VO.Schedular
{
    public class RecurrenceInfoHelper
    {

        public TimeSpan Duration { get; set; }
        public int Periodicity { get; set; }
        public int Month { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public int DayNumber { get; set; }
        public int OccurrenceCount { get; set; }
        public RecurrenceRange Range { get; set; }
        public RecurrenceType Type { get; set; }
        public bool AllDay { get; set; }
        /// <summary>
        /// WeekDays is a DevExpress flags enumeration, so this one property can hold several days
        /// combined.
        /// </summary>
        public WeekDays WeekDays { get; set; }
        public WeekOfMonth WeekOfMonth { get; set; }
        public DateTime Start { get; set; }
        public string TimeZoneId { get; }
        public object Id { get; }
        public DateTime End { get; set; }
    }
}
