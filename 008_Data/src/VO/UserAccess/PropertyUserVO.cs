/*
 * Grants one user the use of one property or stage. There is one reference per kind of property,
 * all nullable, so a row fills only the one it belongs to. No reference cascades, so neither the
 * user nor the property is saved through this row. The OrderProperty column here is the key of the
 * PropertyUsers list in OrderPropertiesMap, which adds and removes these rows with the property.
 */
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.HR.HRCommon;
using Data.VO.Maintenance;
using Data.VO.Store;
using Data.VO.Store.Manufacturing;
using Data.VO.Store.StockTransfer;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.UserAccess
{
    /// <summary>
    /// A user allowed to use one property (template): of invoices, orders, vouchers, transfers,
    /// maintenance or employee requests. Only the property it belongs to is set.
    /// </summary>
    [Audited]
    public class PropertyUserVO : AppBaseEntity
    {
        /// <summary>
        /// The permitted user; the map loads it eagerly, so the user is at hand wherever the row is
        /// read.
        /// </summary>
        public virtual UserVO UserProperty { get; set; }

        public virtual InvoicePropertiesVO InvoiceProperty { get; set; }

        public virtual OrderPropertiesVO OrderProperty { get; set; }

        public virtual VoucherPropertiesVO VoucherProperty { get; set; }

        public virtual StockTransferPropertyVO StockTransferProperty { get; set; }

        /// <summary>
        /// A maintenance stage and a manufacturing stage (below) can be granted through the same
        /// row type as the properties.
        /// </summary>
        public virtual MaintenanceStageVO MaintenanceStage { get; set; }

        public virtual MaintenanceRequestPropertyVO MaintenanceRequestProperty { get; set; }

        public virtual MaintenanceJobPropertyVO MaintenanceJobProperty { get; set; }

        public virtual MaintenanceContractPropertyVO MaintenanceContractProperty { get; set; }

        public virtual EmployeeRequestPropertyVO EmployeeRequestProperty { get; set; }

        public virtual ManufacturingStageVO ManufacturingStage { get; set; }
    }

    public class PropertyUserMap : EntityWithNameMapping<PropertyUserVO>
    {
        public PropertyUserMap()
        {
            // Not lazy: reading a row also reads its user.
            References(e => e.UserProperty, "UserProperty").Cascade.None().Not.LazyLoad();
            // Left nullable, like every property reference below, which is what lets one row fill
            // just one of them.
            References(e => e.InvoiceProperty, "InvoiceProperty").Cascade.None();
            References(e => e.OrderProperty, "OrderProperty").Cascade.None();
            References(e => e.VoucherProperty, "VoucherProperty").Cascade.None();
            References(e => e.StockTransferProperty, "StockTransferProperty").Cascade.None();
            References(e => e.MaintenanceStage, "MaintenanceStage").Cascade.None();
            References(e => e.MaintenanceRequestProperty, "MaintenanceRequestProperty").Cascade.None();
            References(e => e.MaintenanceJobProperty, "MaintenanceJobProperty").Cascade.None();
            References(e => e.MaintenanceContractProperty, "MaintenanceContractProperty").Cascade.None();
            References(e => e.EmployeeRequestProperty, "EmployeeRequestProperty").Cascade.None();
            References(e => e.ManufacturingStage, "ManufacturingStage").Cascade.None();
        }
    }
}
