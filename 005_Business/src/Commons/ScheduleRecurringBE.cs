/*
 * Expands a recurring schedule into its dated tasks. The first task falls on StartDate, and each
 * later one is computed from the date of the task before it according to the schedule Kind: days
 * added, the next chosen weekday, months with a day rule, or years set to a fixed month and day.
 * The list is sorted by date and returned. The tasks point back to the schedule but are not added
 * to its own list, and that list is cut down to the tasks already saved.
 */
using Data.VO.Commons;
using System.Collections.Generic;
using System.Linq;
using static Data.VO.Commons.ScheduleRecurringVO;

namespace Business.Commons
{
    public class ScheduleRecurringBE
    {
        public IList<RecurringTaskVO> CreateTaskRecurring(ScheduleRecurringVO scheduleRecurring)
        {
            IList<RecurringTaskVO> recurringTasks = new List<RecurringTaskVO>();
            // Tasks that were never saved (empty Id) are dropped from the schedule's own list.
            scheduleRecurring.RecurringTasks = scheduleRecurring.RecurringTasks.Where(o => o.Id != System.Guid.Empty).ToList();

            RecurringTaskVO recurringTask = new RecurringTaskVO();

            recurringTask.TaskNumber = 1;
            recurringTask.TaskDate = scheduleRecurring.StartDate;
            recurringTask.ScheduleRecurring = scheduleRecurring;
            recurringTasks.Add(recurringTask);
            // With an OccurrenceNumber of 0 or 1 the loop does not run, and only the first task is
            // returned.
            for (int count = 1; count < scheduleRecurring.OccurrenceNumber; count++)
            {
                recurringTask = new RecurringTaskVO();

                recurringTask.TaskNumber = count + 1;
                recurringTask.ScheduleRecurring = scheduleRecurring;
                if (scheduleRecurring.Kind == Kinds.Daily)
                {
                    // Every 3 from 1 Jan gives 4 Jan, then 7 Jan.
                    recurringTask.TaskDate = recurringTasks[recurringTasks.Count - 1].TaskDate.AddDays(scheduleRecurring.Every);
                }
                else if (scheduleRecurring.Kind == Kinds.Weekly)
                {
                    int dayOfWeekNumber = getDayOfWeekNumber(scheduleRecurring);
                    // DayOfWeek runs from Sunday = 0 to Saturday = 6. From a Wednesday (3) to a
                    // target Monday (1), (1 - 3 + 7) % 7 = 5 days. A target of 7 (Sunday) gives
                    // the same result as 0. A gap of 0 means the date is already on the target
                    // day, so Every whole weeks are added.
                    int gap = (dayOfWeekNumber - (int)recurringTasks[recurringTasks.Count - 1].TaskDate.DayOfWeek + 7) % 7;
                    recurringTask.TaskDate = recurringTasks[recurringTasks.Count - 1].TaskDate.
                        AddDays(gap == 0 ? 7 * scheduleRecurring.Every : gap);
                }
                else if (scheduleRecurring.Kind == Kinds.Monthly)
                {
                    // AddMonths keeps the day where it can and otherwise uses the month's last
                    // day, so 31 Jan plus one month gives 28 or 29 Feb.
                    System.DateTime date = recurringTasks[recurringTasks.Count - 1].TaskDate.
                        AddMonths(scheduleRecurring.Every);
                    if (scheduleRecurring.MonthlyOnDay > 0)
                    {
                        // A MonthlyOnDay of 31 becomes 30 in April.
                        int day = System.Math.Min(scheduleRecurring.MonthlyOnDay, System.DateTime.DaysInMonth(date.Year, date.Month));
                        date = new System.DateTime(date.Year, date.Month, day);
                    }
                    else if (scheduleRecurring.MonthlyStartType == ScheduleRecurringVO.MonthlyStartTypes.AtBeginningOfMonth)
                    {
                        date = new System.DateTime(date.Year, date.Month, 1);
                    }
                    else
                    {
                        // When no fixed day is given and the start type is not the beginning of
                        // the month, the task falls on the last day of the month.
                        date = new System.DateTime(date.Year, date.Month, System.DateTime.DaysInMonth(date.Year, date.Month));
                    }
                    recurringTask.TaskDate = date;
                }
                else if (scheduleRecurring.Kind == Kinds.Yearly)
                {
                    recurringTask.TaskDate = recurringTasks[recurringTasks.Count - 1].TaskDate.
                        AddYears(scheduleRecurring.Every);

                    // YearlyOnDate supplies the month and day; Feb 29 gives Feb 28 in a year that
                    // is not a leap year.
                    int year = recurringTask.TaskDate.Year;
                    int yearlyDay = System.Math.Min(scheduleRecurring.YearlyOnDate.Day, System.DateTime.DaysInMonth(year, scheduleRecurring.YearlyOnDate.Month));
                    // Only the year comes from the date computed above, and the month and day
                    // always come from YearlyOnDate.
                    recurringTask.TaskDate = new System.DateTime(year, scheduleRecurring.YearlyOnDate.Month, yearlyDay);
                }
                recurringTasks.Add(recurringTask);
            }
            // The tasks are sorted by date, while TaskNumber keeps the order in which each task
            // was generated.
            recurringTasks = recurringTasks.OrderBy(o => o.TaskDate).ToList();
            return recurringTasks;
        }

        /// <summary>
        /// Returns 1 to 6 for Monday to Saturday, matching the DayOfWeek values, and the first flag
        /// set in that order wins. It returns 7 when none is set (Sunday, or no day at all), and
        /// the modulo in the caller treats 7 as Sunday.
        /// </summary>
        private int getDayOfWeekNumber(ScheduleRecurringVO scheduleRecurring)
        {
            if (scheduleRecurring.Monday)
            {
                return 1;
            }
            if (scheduleRecurring.Tuesday)
            {
                return 2;
            }
            if (scheduleRecurring.Wednesday)
            {
                return 3;
            }
            if (scheduleRecurring.Thursday)
            {
                return 4;
            }
            if (scheduleRecurring.Friday)
            {
                return 5;
            }
            if (scheduleRecurring.Saturday)
            {
                return 6;
            }
            return 7;
        }
    }
}
