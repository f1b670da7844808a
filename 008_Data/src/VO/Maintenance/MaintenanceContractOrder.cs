/*
 * Links a maintenance contract to an order as a separate audited row, so one contract can reach
 * many orders through MaintenanceContractVO.ContractOrders.
 */
using Data.Mapping;
using Data.VO.Commons;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.Maintenance
{
    [Audited]
    public class MaintenanceContractOrderVO : AppBaseEntity
    {
        public virtual MaintenanceContractVO MaintenanceContract { get; set; }
        public virtual OrderVO MaintenanceOrder { get; set; }
    }

    public class MaintenanceContractOrderMap : EntityWithIdMapping<MaintenanceContractOrderVO>
    {
        public MaintenanceContractOrderMap()
        {
            Cache.NonStrictReadWrite();
            // Both ends are required and loaded eagerly, and the named index on the contract
            // column speeds up fetching all links of one contract.
            References(x => x.MaintenanceContract, "MaintenanceContract").Cascade.None()
                .Not.LazyLoad().Not.Nullable().Index("MaintenanceContractOrder"); ;
            References(x => x.MaintenanceOrder, "MaintenanceOrder").Cascade.None()
                .Not.LazyLoad().Not.Nullable();
        }
    }
} 
