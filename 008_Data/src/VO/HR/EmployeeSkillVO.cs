/*
 * Maps an employee's skill with its years of experience; both the employee and the skill entry are
 * required, and neither is saved through it.
 */
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR
{
    /// <summary>
    /// A skill of an employee, taken from the Skills list of the HR dictionary.
    /// </summary>
    [Audited]
    public class EmployeeSkillVO : AppBaseEntity
    {
        public virtual decimal ExperienceYears { get; set; }
        public virtual string Note { get; set; }

        public virtual EmployeeVO Employee { get; set; }
        public virtual HRDictionaryVO Skill { get; set; }
    }

    public class EmployeeSkillMap : EntityWithIdMapping<EmployeeSkillVO>
    {
        public EmployeeSkillMap()
        {
            Cache.NonStrictReadWrite();
            // Two decimal places, so half a year is kept as 0.50.
            Map(e => e.ExperienceYears).Precision(19).Scale(2);
            Map(e => e.Note).Length(750);
            References(x => x.Employee, "Employee").Not.Nullable().Cascade.None().Index("EmployeeSkill_Employee");
            // The skill entry loads together with the row.
            References(x => x.Skill, "Skill").Not.Nullable().Cascade.None().Not.LazyLoad();
        }
    }
}
