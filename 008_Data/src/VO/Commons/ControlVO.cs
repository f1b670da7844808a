/*
 * Defines ControlVO, the saved layout of one form, and its map. The ControlDetails collection is
 * inverse, so each detail's ControlParent must be set before saving, and details removed from the
 * list are deleted.
 */
using System.Collections.Generic;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Commons
{
    /// <summary>
    /// The saved layout of one form (optionally for one property/template): its controls'
    /// positions, sizes and visibility.
    /// </summary>
    [Audited]
    public class ControlVO : AppBaseEntity
    {
        /// <summary>
        /// Invoice 0, Order 1, Voucher 2.
        /// </summary>
        public enum PropertyKinds
        {
            Invoice,
            Order,
            Voucher
        }

        public virtual string FormID { get; set; }

        /// <summary>
        /// Held as a string here, while ReportVO keeps its PropertyId as a nullable Guid.
        /// </summary>
        public virtual string PropertyId { get; set; }

        public virtual PropertyKinds PropertyKind { get; set; }

        public virtual IList<ControlDetailsVO> ControlDetails { get; set; } = new List<ControlDetailsVO>();
    }

    public class ControlMap : EntityWithNameMapping<ControlVO>
    {
        public ControlMap()
        {
            Map(e => e.FormID);
            Map(e => e.PropertyId);
            Map(e => e.PropertyKind);
            HasMany(e => e.ControlDetails).KeyColumn("ControlParent").Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
