/*
 * Describes a bus and maps it for NHibernate, with Envers auditing and a non-strict read-write
 * second-level cache. The bus owns two kinds of rows: its contact row, which is loaded at once and
 * saved and deleted with the bus, and its fee rows, which live and die with the bus through the
 * BusFees list.
 */
using Data.Mapping;
using Data.VO.Commons;
using NHibernate.Envers.Configuration.Attributes;
using System.Collections.Generic;

namespace Data.VO.School
{
    /// <summary>
    /// A school bus: its crew, route, seats for fetching and dropping, and one fee row per
    /// subscription.
    /// </summary>
    [Audited]
    public class BusVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual string Driver { get; set; }
        public virtual string DrivingWay { get; set; }
        public virtual string PlateNumber { get; set; }
        public virtual string Supervisor { get; set; }
        public virtual string SupervisorPhone { get; set; }
        public virtual int CapacityFetching { get; set; }
        public virtual int CapacityDropping { get; set; }
        public virtual string Note { get; set; }
        /// <summary>
        /// Starts as a new contact, so a new bus always has a contact for the cascade on Contact to
        /// save.
        /// </summary>
        public virtual ContactVO Contact { get; set; } = new ContactVO();
        public virtual IList<BusFeeVO> BusFees { get; set; } = new List<BusFeeVO>();
    }

    public class BusMap : EntityWithNameMapping<BusVO>
    {
        public BusMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.Driver);
            Map(e => e.DrivingWay);
            Map(e => e.PlateNumber);
            Map(e => e.Supervisor);
            Map(e => e.SupervisorPhone);
            Map(e => e.CapacityFetching);
            Map(e => e.CapacityDropping);
            Map(e => e.Note);
            References(x => x.Contact, "Contact").Cascade.All().Not.LazyLoad();
            // Each fee row carries the Bus key itself (Inverse), and that key may neither be null
            // nor change, so a fee can't move to another bus. Removing a fee from the list deletes
            // its row, and the fees of up to 25 buses load in one query.
            HasMany(e => e.BusFees)
                .KeyColumn("Bus")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .Not.KeyNullable()
                .Not.KeyUpdate()
                .BatchSize(25);
        }
    }
}
