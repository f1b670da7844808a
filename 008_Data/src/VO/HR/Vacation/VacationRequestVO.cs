using System;
using System.Collections.Generic;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Vacation
{
    /// <summary>
    /// An employee's request for RequestDays of a vacation type; an order may later be made from
    /// it.
    /// </summary>
    [Audited]
    public class VacationRequestVO : AppBaseEntity
    {
        /// <summary>
        /// Not mapped: the signature captured when the document is printed.
        /// </summary>
        public virtual SignatureBase SignatureBase { get; } = new SignatureBase();
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime RequestDate { get; set; }
        public virtual DateTime FromDate { get; set; }
        public virtual DateTime ToDate { get; set; }
        public virtual decimal RequestDays { get; set; }
        public virtual decimal Balance { get; set; }
        public virtual string Note { get; set; }

        public virtual EmployeeVO Employee { get; set; }
        public virtual VacationVO Vacation { get; set; }
        /// <summary>
        /// Not mapped: the employee's latest orders, loaded for the screen.
        /// </summary>
        public virtual IList<VacationOrderVO> LastVacationOrders { get; set; }
    }

    public class VacationRequestMap : EntityWithNameAndUserEditedMapping<VacationRequestVO>
    {
        public VacationRequestMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.RequestDate);
            Map(e => e.FromDate);
            Map(e => e.ToDate);
            Map(e => e.RequestDays).Precision(19).Scale(5);
            Map(e => e.Balance).Precision(19).Scale(5);
            Map(e => e.Note).Length(750);
            References(x => x.Employee, "Employee").Not.Nullable().Cascade.None();
            References(x => x.Vacation, "Vacation").Not.Nullable().Cascade.None();
        }
    }
}
