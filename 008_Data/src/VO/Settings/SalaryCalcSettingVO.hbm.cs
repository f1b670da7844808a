/*
 * Maps the salary calculation setting to NHibernate storage, adding a month type and two
 * vacation-balance flags.
 */
using Data.Mapping;
using FluentNHibernate.Mapping;

namespace Data.VO.Settings
{
    public class SalaryCalcSettingMap : EntityWithNameMapping<SalaryCalcSettingVO>
    {
        public SalaryCalcSettingMap()
        {
            // Second-level cache without strict locking, so concurrent updates may briefly return
            // stale settings.
            Cache.NonStrictReadWrite();

            Map(e => e.MonthType);

            Map(e => e.IgnoreVacationOrderBalance);

            Map(e => e.IgnoreVacationRequestBalance);
        }
    }
}
