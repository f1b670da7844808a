/*
 * Links a maintenance contract to an invoice as a separate audited row, so one contract can reach
 * many invoices through MaintenanceContractVO.ContractInvoices.
 */
using Data.Mapping;
using Data.VO.Commons;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.Maintenance
{
    [Audited]
    public class MaintenanceContractInvoiceVO : AppBaseEntity
    {
        public virtual MaintenanceContractVO MaintenanceContract { get; set; }
        public virtual InvoiceVO MaintenanceInvoice { get; set; }
    }

    public class MaintenanceContractInvoiceMap : EntityWithIdMapping<MaintenanceContractInvoiceVO>
    {
        public MaintenanceContractInvoiceMap()
        {
            Cache.NonStrictReadWrite();
            // Both ends are required and loaded eagerly, and the named index on the contract
            // column speeds up fetching all links of one contract.
            References(x => x.MaintenanceContract, "MaintenanceContract").Cascade.None()
                .Not.LazyLoad().Not.Nullable().Index("MaintenanceContractInvoice"); ;
            References(x => x.MaintenanceInvoice, "MaintenanceInvoice").Cascade.None()
                .Not.LazyLoad().Not.Nullable();
        }
    }
} 
