using System;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Vacation
{
    /// <summary>
    /// The record of an employee's return from a vacation order.
    /// </summary>
    [Audited]
    public class ReturnVacationVO : AppBaseEntity
    {
        /// <summary>
        /// Not mapped: the signature captured when the document is printed.
        /// </summary>
        public virtual SignatureBase SignatureBase { get; } = new SignatureBase();
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime ReturnDate { get; set; }
        /// <summary>
        /// The day the employee was due back.
        /// </summary>
        public virtual DateTime? ExpectedDate { get; set; }
        public virtual string Note { get; set; }

        public virtual EmployeeVO Employee { get; set; }
        public virtual VacationOrderVO VacationOrder { get; set; }
    }

    public class ReturnVacationMap : EntityWithNameAndUserEditedMapping<ReturnVacationVO>
    {
        public ReturnVacationMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.ReturnDate);
            Map(e => e.ExpectedDate);
            Map(e => e.Note).Length(750);
            References(x => x.Employee, "Employee").Not.Nullable().Cascade.None();
            // Recording the return writes the return date onto the order.
            References(x => x.VacationOrder, "VacationOrder").Not.Nullable().Cascade.SaveUpdate().Index("ReturnVacation_VacationOrder");
        }
    }
}
