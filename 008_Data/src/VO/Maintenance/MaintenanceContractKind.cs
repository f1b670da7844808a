/*
 * Tracks, for each contract, a quantity of a maintenance module against the quantity delivered, as
 * an audited entity mapped to a cached table.
 */
using Data.Mapping;
using Data.VO.Commons;
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.Maintenance
{
    [Audited]
    public class MaintenanceContractKindVO : AppBaseEntity
    {
        private decimal _quantityLeft;

        public virtual decimal Quantity { get; set; }
        public virtual decimal QuantityDelivered { get; set; }
        public virtual decimal QuantityLeft
        {
            // The value is recomputed on every read, so a value given to the setter is replaced on
            // the next get. With Quantity 10 and QuantityDelivered 4 it returns 6.
            get { return _quantityLeft = Quantity - QuantityDelivered; }
            set { _quantityLeft = value; }
        }
        public virtual String Note { get; set; }
        public virtual MaintenanceModuleVO MaintenanceKind { get; set; }
        public virtual MaintenanceContractVO MaintenanceContract { get; set; }
    }
    
    public class MaintenanceContractKindMap : EntityWithIdMapping<MaintenanceContractKindVO>
    {
        public MaintenanceContractKindMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Quantity);
            Map(e => e.QuantityDelivered);
            // NHibernate reads this property through its getter when saving, so the column holds
            // the derived difference.
            Map(e => e.QuantityLeft);
            Map(e => e.Note);
            References(x => x.MaintenanceKind, "MaintenanceKind").Cascade.None().Not.Nullable();
            References(x => x.MaintenanceContract, "MaintenanceContract").Cascade.None().Not.Nullable();
        }
    }
}
