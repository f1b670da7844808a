using Data.Mapping;
using Data.VO.HR;
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.Schedular
{
    /// <summary>
    /// A scheduler appointment of an employee for a user. A recurring appointment keeps its
    /// recurrence as text (RecurrenceInfo) and, while being edited, as RecurrenceDetails; each
    /// stored occurrence points to it through RecurrenceParent.
    /// </summary>
    [Audited]
    public class AppointmentVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual string Subject { get; set; }
        public virtual string Description { get; set; }
        public virtual string Location { get; set; }
        public virtual bool AllDay { get; set; }
        public virtual int Status { get; set; }
        public virtual int Label { get; set; }
        public virtual int EventType { get; set; }
        public virtual DateTime StartTime { get; set; }
        public virtual DateTime EndTime { get; set; }
        public virtual string RecurrenceInfo { get; set; }
        /// <summary>
        /// Not stored; filled by the scheduler screen from RecurrenceInfo.
        /// </summary>
        public virtual RecurrenceInfoHelper RecurrenceDetails { get; set; }
        public virtual AppointmentVO RecurrenceParent { get; set; }
        public virtual EmployeeVO Employee { get; set; }
        public virtual UserVO UserSelected { get; set; }
    }

    public class AppointmentMap : EntityWithNameMapping<AppointmentVO>
    {
        public AppointmentMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.Subject);
            Map(e => e.Description).Length(4000);
            Map(e => e.Location);
            Map(e => e.AllDay);
            Map(e => e.Status);
            Map(e => e.Label);
            Map(e => e.EventType);
            Map(e => e.StartTime);
            Map(e => e.EndTime);
            Map(e => e.RecurrenceInfo).Length(4000);
            References(x => x.RecurrenceParent, "RecurrenceParent").Cascade.None();
            References(x => x.Employee, "Employee").Cascade.None().Not.LazyLoad();
            References(x => x.UserSelected, "UserSelected").Cascade.None().Not.LazyLoad();
        }
    }
}
