/*
 * Defines the recurring schedule (ScheduleRecurringVO) and its generated occurrences
 * (RecurringTaskVO), both audited by Envers, and the task map. The schedule holds the rule: kind,
 * start, optional end, step, weekdays, monthly and yearly options, and occurrence count, and it
 * points at what it repeats. Each task keeps its own date, number, amount and cheque number, so
 * one occurrence can differ from the schedule's amount.
 */
using System;
using System.Collections.Generic;
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.FixedAsset;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Commons
{
    /// <summary>
    /// A repeating schedule (daily, weekly on chosen days, monthly, yearly) of an entry voucher,
    /// cheque series, fixed asset or amortization, with the tasks it generates.
    /// </summary>
    [Audited]
    public class ScheduleRecurringVO : AppBaseEntity
    {
        /// <summary>
        /// NoRepeat 0, Daily 1, Weekly 2, Monthly 3, Yearly 4.
        /// </summary>
        public enum Kinds
        {
            NoRepeat,
            Daily,
            Weekly,
            Monthly,
            Yearly
        }

        public enum MonthlyStartTypes
        {
            OnDay,
            AtBeginningOfMonth,
            AtEndOfMonth
        }

        public virtual Kinds Kind { get; set; }

        /// <summary>
        /// The start date and the yearly date default to today with no time part.
        /// </summary>
        public virtual DateTime StartDate { get; set; } = DateTime.Now.Date;

        /// <summary>
        /// Null when no end date is set.
        /// </summary>
        public virtual DateTime? EndDate { get; set; }

        /// <summary>
        /// Defaults to 1; as a short it cannot exceed 32767.
        /// </summary>
        public virtual short Every { get; set; } = 1;

        public virtual bool Monday { get; set; }

        public virtual bool Tuesday { get; set; }

        public virtual bool Wednesday { get; set; }

        public virtual bool Thursday { get; set; }

        public virtual bool Friday { get; set; }

        public virtual bool Saturday { get; set; }

        public virtual bool Sunday { get; set; }

        public virtual short MonthlyOnDay { get; set; }

        public virtual MonthlyStartTypes MonthlyStartType { get; set; }

        public virtual DateTime YearlyOnDate { get; set; } = DateTime.Now.Date;

        public virtual short OccurrenceNumber { get; set; }

        public virtual decimal Amount { get; set; }

        public virtual string ChequeNumber { get; set; }

        public virtual BankVO Bank { get; set; }

        public virtual VoucherVO EntryVoucher { get; set; }

        public virtual FixedAssetVO FixedAsset { get; set; }

        public virtual AmortizationVO Amortization { get; set; }

        /// <summary>
        /// Starts empty, so tasks can be added to a new schedule without a null check.
        /// </summary>
        public virtual IList<RecurringTaskVO> RecurringTasks { get; set; } = new List<RecurringTaskVO>();
    }

    /// <summary>
    /// One dated occurrence of a schedule; IsDone once it has been carried out.
    /// </summary>
    [Audited]
    public class RecurringTaskVO : AppBaseEntity
    {
        public virtual ScheduleRecurringVO ScheduleRecurring { get; set; }

        public virtual int TaskNumber { get; set; }

        public virtual DateTime TaskDate { get; set; }

        public virtual bool IsDone { get; set; }

        public virtual decimal Amount { get; set; }

        public virtual string ChequeNumber { get; set; }

        public virtual string Note { get; set; }
    }

    public class RecurringTaskMap : EntityWithNameMapping<RecurringTaskVO>
    {
        public RecurringTaskMap()
        {
            Map(e => e.TaskNumber);
            Map(e => e.TaskDate);
            Map(e => e.IsDone);
            Map(e => e.Amount);
            Map(e => e.ChequeNumber);
            Map(e => e.Note);
            // Each task loads its schedule immediately; saving a task never saves the schedule, so
            // the schedule must be persisted first.
            References(e => e.ScheduleRecurring, "ScheduleRecurring").Cascade.None().Not.LazyLoad();
        }
    }
}
