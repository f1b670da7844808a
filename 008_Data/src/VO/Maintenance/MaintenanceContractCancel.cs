/*
 * Records the cancellation of a maintenance contract as an audited entity and maps it to a table
 * with Fluent NHibernate. ContractCancelMap declares the columns and the link to the cancelled
 * contract, and serves rows from the second-level cache.
 */
using Data.Mapping;
using Data.VO.Commons;
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.Maintenance
{
    [Audited]
    public class ContractCancelVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual string SpecialNumber { get; set; }
        public virtual string Note { get; set; }
        public virtual DateTime CanceledDate { get; set; }
        public virtual DateTime EventDate { get; set; }
        public virtual MaintenanceContractVO MaintenanceContract { get; set; }
    }
    public class ContractCancelMap : EntityWithUserEditedMapping<ContractCancelVO>
    {
        public ContractCancelMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Index("Code"); ;
            // Number gets a unique constraint, so no two cancellation rows can share a number.
            Map(e => e.Number).Unique(); ;
            Map(e => e.SpecialNumber);
            Map(e => e.Note).Length(750);
            Map(e => e.CanceledDate);
            Map(e => e.EventDate);
            // Merge cascades to the contract, so merging a cancellation also merges its contract,
            // which is fetched eagerly with each cancellation.
            References(x => x.MaintenanceContract, "MaintenanceContract").Cascade.Merge()
                .Not.LazyLoad();
        }
    }
}
