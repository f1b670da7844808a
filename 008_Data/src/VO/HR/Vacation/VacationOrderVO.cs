using System;
using System.Collections.Generic;
using Data.Mapping;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Vacation
{
    /// <summary>
    /// An order granting an employee a vacation from FromDate to ToDate; ReturnDate stays null
    /// until the employee's return is recorded.
    /// </summary>
    [Audited]
    public class VacationOrderVO : AppBaseEntity
    {
        /// <summary>
        /// Which date a search range applies to.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum VacationDateTypes
        {
            [DescriptionResourceKey("FromDate")]
            FromDate = 0,
            [DescriptionResourceKey("ToDate")]
            ToDate = 1,
            [DescriptionResourceKey("OrderDate")]
            OrderDate = 2,
        }

        /// <summary>
        /// A row of the order list is an order (Vacation) or a redemption.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum VacationTypes
        {
            [DescriptionResourceKey("Vacation")]
            Vacation = 0,
            [DescriptionResourceKey("VacationRedemption")]
            Redemption = 1,
        }

        /// <summary>
        /// Not mapped: the signature captured when the document is printed.
        /// </summary>
        public virtual SignatureBase SignatureBase { get; } = new SignatureBase();
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime OrderDate { get; set; }
        public virtual DateTime FromDate { get; set; }
        public virtual DateTime ToDate { get; set; }
        public virtual decimal VacationDays { get; set; }
        public virtual decimal Balance { get; set; }
        public virtual decimal Remaining { get; set; }
        public virtual string Note { get; set; }
        public virtual DateTime? ReturnDate { get; set; }
        public virtual string ReturnNote { get; set; }
        /// <summary>
        /// Not mapped: every stored row is an order.
        /// </summary>
        public virtual VacationTypes VacationType { get; set; }

        public virtual EmployeeVO Employee { get; set; }
        public virtual VacationVO Vacation { get; set; }
        public virtual VacationRequestVO VacationRequest { get; set; }
        public virtual VacationOrderVO LastVacationOrderParent { get; set; }
        /// <summary>
        /// The request this earlier order was checked against.
        /// </summary>
        public virtual VacationRequestVO VacationRequestHistory { get; set; }
        public virtual IList<VacationOrderVO> LastVacationOrders { get; set; }
        public virtual IList<VacationOrderDetailVO> VacationOrderDetails { get; set; }

        public VacationOrderVO()
        {
            LastVacationOrders = new List<VacationOrderVO>();
            VacationOrderDetails = new List<VacationOrderDetailVO>();
        }
    }

    public class VacationOrderMap : EntityWithNameAndUserEditedMapping<VacationOrderVO>
    {
        public VacationOrderMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.OrderDate);
            Map(e => e.FromDate);
            Map(e => e.ToDate);
            Map(e => e.VacationDays).Precision(19).Scale(5);
            Map(e => e.Balance).Precision(19).Scale(5);
            Map(e => e.Remaining).Precision(19).Scale(5);
            Map(e => e.Note).Length(750);
            Map(e => e.ReturnDate);
            Map(e => e.ReturnNote).Length(750);
            References(x => x.Employee, "Employee").Not.Nullable().Cascade.None().Index("VacationOrder_Employee");
            References(x => x.Vacation, "Vacation").Not.Nullable().Cascade.None();
            References(x => x.VacationRequest, "VacationRequest").Cascade.None();
            References(x => x.LastVacationOrderParent, "LastVacationOrderParent").Cascade.None();
            References(x => x.VacationRequestHistory, "VacationRequestHistory").Cascade.None();
            // The earlier orders an order was checked against; they are saved with it.
            HasMany(x => x.LastVacationOrders)
                .KeyColumn("LastVacationOrderParent")
                .Inverse()
                .Cascade.Merge();
            HasMany(x => x.VacationOrderDetails)
                .KeyColumn("VacationOrder")
                .Inverse()
                .Cascade.AllDeleteOrphan();
        }
    }
}
