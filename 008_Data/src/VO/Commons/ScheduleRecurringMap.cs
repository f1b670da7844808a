/*
 * Maps the recurring schedule entity for NHibernate: its scalar schedule fields, four many-to-one
 * links and the task rows it owns.
 */
using Data;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.FixedAsset;

namespace Data.VO.Commons
{
    public class ScheduleRecurringMap : EntityBaseMapping<ScheduleRecurringVO>
    {
        public ScheduleRecurringMap()
        {
            Map(x => x.Kind);
            Map(x => x.StartDate);
            Map(x => x.EndDate);
            Map(x => x.Every);
            Map(x => x.Monday);
            Map(x => x.Tuesday);
            Map(x => x.Wednesday);
            Map(x => x.Thursday);
            Map(x => x.Friday);
            Map(x => x.Saturday);
            Map(x => x.Sunday);
            Map(x => x.MonthlyOnDay);
            Map(x => x.MonthlyStartType);
            Map(x => x.YearlyOnDate);
            Map(x => x.OccurrenceNumber);
            Map(x => x.Amount);
            Map(x => x.ChequeNumber);
            // Cascade.None means saving or deleting a schedule leaves the referenced rows
            // untouched.
            References(x => x.Bank, "Bank").Cascade.None();
            References(x => x.EntryVoucher, "EntryVoucher").Cascade.None().Not.LazyLoad();
            References(x => x.FixedAsset, "FixedAsset").Cascade.None();
            References(x => x.Amortization, "Amortization").Cascade.None();
            // Inverse makes each task's own ScheduleRecurring column the foreign key, so a task
            // must point at this schedule before saving. Tasks removed from the collection are
            // deleted, and the list loads eagerly, sorted by TaskDate.
            HasMany(e => e.RecurringTasks).KeyColumn("ScheduleRecurring").Cascade.AllDeleteOrphan().Not.LazyLoad().Inverse().Not.KeyNullable().Not.KeyUpdate().OrderBy("TaskDate");
        }
    }
}
