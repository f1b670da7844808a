/*
 * Links a maintenance contract to a voucher with Envers history. Both references are required and
 * loaded eagerly. Neither cascades, so the contract and voucher are saved on their own, and
 * deleting a link leaves both in place.
 */
using Data.Mapping;
using Data.VO.Accounts;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Maintenance
{
    [Audited]
    public class MaintenanceContractVoucherVO : AppBaseEntity
    {
        public virtual MaintenanceContractVO MaintenanceContract { get; set; }
        public virtual VoucherVO MaintenanceVoucher { get; set; }
    }

    public class MaintenanceContractVoucherMap : EntityWithIdMapping<MaintenanceContractVoucherVO>
    {
        public MaintenanceContractVoucherMap()
        {
            Cache.NonStrictReadWrite();
            References(x => x.MaintenanceContract, "MaintenanceContract").Cascade.None()
                .Not.LazyLoad().Not.Nullable();
            References(x => x.MaintenanceVoucher, "MaintenanceVoucher").Cascade.None()
                .Not.LazyLoad().Not.Nullable();
        }
    }
}
