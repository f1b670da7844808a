/*
 * Describes an audited floor plan entry, a numbered rectangle (position and size) with an optional
 * photo, a cost center id, a kind, a status and a floor level template, and maps it with
 * NHibernate. StatusDescrption turns the current status into localized text through DataHelper,
 * using the resource keys on the Statuses enum. FloorPlanMap persists each scalar, keeps Number
 * unique, and loads the floor level in the same query as the plan.
 */
using Data.DAO.Commons;
using Data.Mapping;
using Data.VO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    [Audited]
    public class FloorPlanVO : AppBaseEntity
    {
        public virtual int Number { get; set; }
        public virtual int PointX { get; set; }
        public virtual int PointY { get; set; }
        public virtual int Width { get; set; }
        public virtual int Height { get; set; }

        public virtual byte[] Photo { get; set; }

        public virtual System.Guid CostCenterId { get; set; }
        public virtual bool Hide { get; set; }

        public virtual TemplateVO FloorLevel { get; set; }
        public virtual Kinds Kind { get; set; }
        public virtual Statuses Status { get; set; }
        /// <summary>
        /// Computed from Status on every read; it has no setter and is not mapped.
        /// </summary>
        public virtual string StatusDescrption
        {
            get { return DataHelper.GetDescriptionResource(Status); }
        }

        public enum Kinds
        {
            CostCenter,
            Partition,
            Reception,
            Flower
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Statuses
        {
            [DescriptionResourceKey("RealEstateUnitVO_Statuses_Available")]
            Available,

            [DescriptionResourceKey("RealEstateUnitVO_Statuses_Booked")]
            Booked,

            [DescriptionResourceKey("DocumentVO_Statuses_Cancel")]
            Canceled,

            [DescriptionResourceKey("VoucherFollowupVO_Statuses_Completed")]
            Completed,
            Resurved = 4,
            Cleaning = 5,
            /// <summary>
            /// Free and Occupied are aliases equal to Available (0) and Booked (1), so a loaded
            /// Free cannot be told apart from Available.
            /// </summary>
            [DescriptionResourceKey("RealEstateUnitVO_Statuses_Available")]
            Free = Available,
            [DescriptionResourceKey("RealEstateUnitVO_Statuses_Booked")]
            Occupied = Booked
        }
    }

    public class FloorPlanMap : EntityWithNameMapping<FloorPlanVO>
    {
        public FloorPlanMap()
        {
            // The unique index makes Number unique across all floor plans, so the database rejects
            // a second plan with the same number.
            Map(e => e.Number).Index("FloorPlanVO_Number").Unique();
            Map(e => e.PointX);
            Map(e => e.PointY);
            Map(e => e.Width);
            Map(e => e.Height);
            Map(e => e.Photo).Length(int.MaxValue);
            Map(e => e.Hide);
            Map(e => e.Status);
            Map(e => e.Kind);
            Map(e => e.CostCenterId);
            // Cascade.None means saving a plan never saves the template; the join fetch loads the
            // floor level together with the plan.
            References(e => e.FloorLevel, "FloorLevel").Cascade.None().Not.LazyLoad().Fetch.Join();
        }
    }
}
