/*
 * Stores a free-text condition note tied to a maintenance contract, as an audited entity mapped to
 * a cached table.
 */
using Data.Mapping;
using Data.VO.Commons;
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.Maintenance
{
    [Audited]
    public class MaintenanceContractConditionVO : AppBaseEntity
    {
        public virtual String Note { get; set; }
        public virtual MaintenanceContractVO MaintenanceContract { get; set; }
    }

    public class MaintenanceContractConditionMap : EntityWithIdMapping<MaintenanceContractConditionVO>
    {
        public MaintenanceContractConditionMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Note).Length(750);
            // Every condition row must point to a contract, and saving a condition never saves
            // that contract.
            References(x => x.MaintenanceContract, "MaintenanceContract").Cascade.None().Not.Nullable();
        }
    }
} 
