/*
 * Records which employee or department a once-off calculation setting applies to, and Envers keeps
 * its audit history. The map stores each reference as a plain foreign key and cascades nothing, so
 * the referenced records are saved on their own.
 */
using Data.Mapping;
using Data.VO.HR.HRCommon;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Salary
{
    /// <summary>
    /// Gives a once-off calculation rule to one employee, or to every employee of a department.
    /// </summary>
    [Audited]
    public class OnceOffCalculationEmployeeVO : AppBaseEntity
    {
        public virtual OnceOffCalculationSettingVO OnceOffCalculationSetting { get; set; }
        public virtual EmployeeVO Employee { get; set; }
        public virtual HRDictionaryVO Department { get; set; }
    }

    public class OnceOffCalculationEmployeeMap : EntityWithIdMapping<OnceOffCalculationEmployeeVO>
    {
        public OnceOffCalculationEmployeeMap()
        {
            Cache.NonStrictReadWrite();
            // The setting is loaded eagerly, so it is read together with each row instead of on
            // first use.
            References(x => x.OnceOffCalculationSetting, "OnceOffCalculationSetting").Cascade.None().Not.LazyLoad();
            References(x => x.Employee, "Employee").Cascade.None().Index("OnceOffCalculationEmployee_Employee");
            References(x => x.Department, "Department").Cascade.None();
        }
    }
}
