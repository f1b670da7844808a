/*
 * Defines the audited settings row for one request type and its map. The allowed users are an
 * inverse, delete-orphan list, keyed on the user rows' MaintenanceRequestProperty column, so each
 * user row needs that reference set.
 */
using Data.Mapping;
using Data.VO.Commons;
using Data.VO.Store;
using Data.VO.UserAccess;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace Data.VO.Maintenance
{
    /// <summary>
    /// Per request-type settings: numbering, icon, branch and the users allowed.
    /// </summary>
    [Audited]
    public class MaintenanceRequestPropertyVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual string Note { get; set; }
        public virtual int IdNumber { get; set; }
        public virtual int IsDefault { get; set; }
        public virtual Byte[] ImageIco { get; set; }

        public virtual BranchVO Branch { get; set; }
        public virtual IList<PropertyUserVO> PropertyUsers { get; set; } = new List<PropertyUserVO>();
    }

    public class MaintenanceRequestPropertyMap : EntityWithNameMapping<MaintenanceRequestPropertyVO>
    {
        public MaintenanceRequestPropertyMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            // Number has a unique constraint, and IdNumber gets a unique key of its own name, so
            // no two request types can share either value. Code is not constrained.
            Map(e => e.Number).Unique();
            Map(e => e.Note);
            Map(e => e.IsDefault);
            Map(e => e.ImageIco).Length(Int32.MaxValue);
            Map(e => e.IdNumber).UniqueKey("IdNumber");

            // Branch stays a lazy proxy until it is touched, unlike the eagerly fetched references
            // elsewhere in these maps.
            References(e => e.Branch, "Branch").Cascade.None().LazyLoad();
            HasMany(e => e.PropertyUsers)
                .KeyColumn("MaintenanceRequestProperty")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
        }
    }
}
