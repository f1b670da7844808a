using System.Collections.Generic;
using Data.VO.UserAccess;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store.Manufacturing
{
    /// <summary>
    /// A stage of manufacturing that raw materials are used in, with the users allowed to it.
    /// </summary>
    [Audited]
    public class ManufacturingStageVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual IList<PropertyUserVO> PropertyUsers { get; set; } = new List<PropertyUserVO>();
    }

    public class ManufacturingStageMap : Data.Mapping.EntityWithNameMapping<ManufacturingStageVO>
    {
        public ManufacturingStageMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Index("ManufacturingStageVO_Code");
            Map(e => e.Number);
            // The user rows own the key column, so each one points back at its stage.
            HasMany(e => e.PropertyUsers).KeyColumn("ManufacturingStage").Cascade.AllDeleteOrphan().Inverse();
        }
    }
}
