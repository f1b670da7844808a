/*
 * Maps an employee request with its status, its form values held as JSON text and the request
 * property it belongs to.
 */
using System;
using Data.Mapping;
using Data.VO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.HRCommon
{
    /// <summary>
    /// One request of an employee; the values of the property's controls are kept as JSON in
    /// JsonData.
    /// </summary>
    [Audited]
    public class EmployeeRequestVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Statuses
        {
            [DescriptionResourceKey("New")]
            New = 0,
            [DescriptionResourceKey("WaitingConfirmation")]
            WaitingConfirmation = 1,
            [DescriptionResourceKey("Approved")]
            Approved = 2,
            [DescriptionResourceKey("Rejected")]
            Rejected = 3,
        }

        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        /// <summary>
        /// SpecialNumber is a string kept apart from Code and Number, and none of the three is
        /// unique.
        /// </summary>
        public virtual string SpecialNumber { get; set; }
        public virtual string Description { get; set; }
        public virtual string Note { get; set; }
        public virtual DateTime RequestDate { get; set; }
        /// <summary>
        /// A new request starts as New, the zero value.
        /// </summary>
        public virtual Statuses Status { get; set; }
        /// <summary>
        /// Stored as text; its contents are not read here.
        /// </summary>
        public virtual string JsonData { get; set; }

        public virtual EmployeeRequestPropertyVO EmployeeRequestProperty { get; set; }
        public virtual BranchVO Branch { get; set; }
        public virtual HRDictionaryVO Department { get; set; }
        public virtual EmployeeVO Employee { get; set; }
    }

    public class EmployeeRequestMap : EntityWithNameMapping<EmployeeRequestVO>
    {
        public EmployeeRequestMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.SpecialNumber);
            Map(e => e.Description).Length(750);
            Map(e => e.Note).Length(750);
            Map(e => e.RequestDate);
            Map(e => e.Status);
            // The maximum length lets the JSON grow past the 750 characters allowed for
            // Description and Note.
            Map(e => e.JsonData).Length(int.MaxValue);
            // Every request needs its property, and the index serves finding the requests of one
            // property. Branch, department and employee may be left empty.
            References(x => x.EmployeeRequestProperty, "EmployeeRequestProperty").Not.Nullable().Cascade.None().Index("EmployeeRequest_Property");
            References(x => x.Branch, "Branch").Cascade.None();
            References(x => x.Department, "Department").Cascade.None();
            References(x => x.Employee, "Employee").Cascade.None();
        }
    }
}
