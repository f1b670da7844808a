/*
 * Defines the audited catalogue stage that job stages point to, together with its map. Its allowed
 * users are an inverse, delete-orphan list of the same PropertyUserVO type that the request-type
 * settings use, kept apart by the MaintenanceStage key column.
 */
using Data.Mapping;
using Data.VO.UserAccess;
using NHibernate.Envers.Configuration.Attributes;
using System.Collections.Generic;

namespace Data.VO.Maintenance
{
    /// <summary>
    /// A stage a maintenance job passes through, with the users allowed to work it.
    /// </summary>
    [Audited]
    public class MaintenanceStageVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual int IdNumber { get; set; }
        public virtual string Note { get; set; }
        public virtual IList<PropertyUserVO> PropertyUsers { get; set; } = new List<PropertyUserVO>();
    }

    public class MaintenanceStageMap : EntityWithNameMapping<MaintenanceStageVO>
    {
        public MaintenanceStageMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            // Number is unique across stages, but IdNumber carries no constraint here, unlike in
            // the request-type settings.
            Map(e => e.Number).Unique();
            Map(e => e.IdNumber);
            Map(e => e.Note);
            HasMany(e => e.PropertyUsers)
                .KeyColumn("MaintenanceStage")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
        }
    }
}
