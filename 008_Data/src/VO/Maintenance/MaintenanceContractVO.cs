/*
 * Describes a maintenance contract: its parties, dates, status and level, the cost split between
 * customer, insurer and maintainer, and the order request whose items price it. ContractValue and
 * the description texts are derived when read, while the order, invoice and voucher totals are not
 * mapped here. The map persists the scalar fields and references. It also owns five child
 * collections whose rows carry the MaintenanceContract key and are deleted when removed from their
 * list.
 */
using Data.Mapping;
using Data.VO.Commons;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.RealEstate;
using Data.VO.Resources;
using Data.VO.Store;
using Data.DAO.Commons;

namespace Data.VO.Maintenance
{
    [Audited]
    public class MaintenanceContractVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Statuses
        {
            [DescriptionResourceKey("LeaseVO_Statuses_Inprogress")]
            InProgress,
            [DescriptionResourceKey("DocumentVO_Statuses_Active")]
            Active,
            [DescriptionResourceKey("DocumentVO_Statuses_Expired")]
            Expired,
            [DescriptionResourceKey("DocumentVO_Statuses_Cancel")]
            Cancel,
            [DescriptionResourceKey("MaintenanceContractVO_Statuses_Used")]
            Used,
            /// <summary>
            /// These aliases share the values of the members above: New and Ongoing equal
            /// InProgress, Confirm equals Active, and Canceled equals Cancel. A stored status
            /// therefore can't tell an alias from its member.
            /// </summary>
            New = InProgress,
            Ongoing = InProgress,
            Confirm = Active,
            Canceled = Cancel
        }
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Levels
        {
            [DescriptionResourceKey("Contract_Kinds_Normal")]
            Normal,
            [DescriptionResourceKey("Contract_Kinds_Important")]
            Important,
            [DescriptionResourceKey("Contract_Kinds_Special")]
            Special
        }
        
        private decimal _contractValue;

        public override string LocalName
        {
            // Built from Code and the customer's name, e.g. Code "A1" and customer "North" give
            // "A1 : North". With no customer the text ends in " : ". The setter passes its value
            // to the base, but this getter never returns that value.
            get { return Code + " : " + Customer?.Name; }
            set { base.LocalName = value; }
        }
        public virtual string Code { get; set; }
        public virtual decimal Rating { get; set; }
        public virtual int Number { get; set; }
        public virtual RentPriceVO.RentalKinds RentalKind { get; set; }
        public virtual Statuses Status { get; set; }
        /// <summary>
        /// The description properties are read-only and are looked up from the current enum value
        /// on each read.
        /// </summary>
        public virtual string StatusDescription => DataHelper.GetDescriptionResource(Status);
        public virtual string RentalKindDescription => DataHelper.GetDescriptionResource(RentalKind);
        public virtual Levels Level { get; set; }
        public virtual string KindDescription => DataHelper.GetDescriptionResource(Level);
        public virtual DateTime ContractDate { get; set; }
        public virtual DateTime StartDate { get; set; }
        public virtual DateTime EndDate { get; set; }
        public virtual DateTime? CanceledDate { get; set; }
        public virtual decimal ContractValue
        {
            get
            {
                // When an order request exists and its item quantities sum above zero, the value
                // is recomputed from the items with positive quantity; otherwise the last assigned
                // or loaded value is returned. Example: items with quantity 2 and total 100 plus
                // quantity -1 and total -50 sum to 1, so the value becomes 100.
                if (OrderRequest != null)
                {
                    if (OrderRequest.OrderItems.Sum(o => o.Quantity) > 0)
                    {
                        _contractValue = OrderRequest.OrderItems
                            .Where(o => o.Quantity > 0).Sum(o => o.Total);
                    }
                }
                return _contractValue;
            }
            set { _contractValue = value; }
        }
        public virtual decimal CustomerPercentage { get; set; }
        public virtual decimal InsuranceCompanyPercentage { get; set; }
        public virtual decimal MaintenancePercentage { get; set; }
        public virtual String Note { get; set; }
        public virtual MaintenanceContractPropertyVO MaintenanceContractProperty { get; set; }
        public virtual CustomerSupplierVO Customer { get; set; }
        public virtual CustomerSupplierVO InsuranceCompany { get; set; }
        public virtual CustomerSupplierVO MaintenanceCompany { get; set; }
        public virtual RepresentativeVO Representative { get; set; }
        public virtual MaintenanceModuleVO MaintenanceElement { get; set; }
        public virtual MaintenanceModuleVO MaintenanceModel { get; set; }
        public virtual RealEstateUnitVO RealEstateUnit { get; set; }
        public virtual CostCenterVO CostCenter { get; set; }
        /// <summary>
        /// These totals are not in the map below, so they hold only what other code sets on the
        /// instance.
        /// </summary>
        public virtual decimal SumOrderTotal { get; set; }
        public virtual decimal SumInvoiceTotal { get; set; }
        public virtual decimal SumVoucherTotal { get; set; }
        /// <summary>
        /// Derived from the two totals: 1000 invoiced and 400 in vouchers leave 600.
        /// </summary>
        public virtual decimal RemainingBalance => SumInvoiceTotal - SumVoucherTotal;
        public virtual IList<OrderItemVO> OrderRequestItems
        {
            get
            {
                // Returns null, not an empty list, when there is no order request. Otherwise it
                // returns the request's own list, so changes to it affect the request.
                if (OrderRequest != null)
                {
                    return OrderRequest.OrderItems;
                }
                return null;
            }
        }
        public virtual OrderVO OrderRequest { get; set; }
        public virtual BranchVO Branch { get; set; }
        /// <summary>
        /// The child lists are not initialised here, so they are null on a new instance until they
        /// are assigned or loaded.
        /// </summary>
        public virtual IList<MaintenanceContractKindVO> ContractKinds { get; set; }
        public virtual IList<ConditionVO> ContractConditions { get; set; }
        public virtual IList<MaintenanceContractOrderVO> ContractOrders { get; set; }
        public virtual IList<MaintenanceContractInvoiceVO> ContractInvoices { get; set; }
        public virtual IList<MaintenanceContractVoucherVO> ContractVouchers { get; set; }
    }

    public class MaintenanceContractMap : EntityWithNameAndUserEditedMapping<MaintenanceContractVO>
    {
        public MaintenanceContractMap()
        {
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.Rating);
            Map(e => e.RentalKind);
            Map(e => e.Status);
            Map(e => e.Level);
            Map(e => e.ContractDate);
            Map(e => e.StartDate);
            Map(e => e.EndDate);
            Map(e => e.CanceledDate);
            // The column is written from the getter, so a value recomputed from the order request
            // replaces the stored one on save.
            Map(e => e.ContractValue);
            Map(e => e.CustomerPercentage);
            Map(e => e.InsuranceCompanyPercentage);
            Map(e => e.MaintenancePercentage);
            Map(e => e.Note).Length(750);
            // The property kind is fetched eagerly with every contract, while the other references
            // keep the default loading.
            References(x => x.MaintenanceContractProperty, "MaintenanceContractProperty").Cascade.None().Not.LazyLoad();
            References(x => x.Customer, "Customer").Cascade.None();
            References(x => x.InsuranceCompany, "InsuranceCompany").Cascade.None();
            References(x => x.MaintenanceCompany, "MaintenanceCompany").Cascade.None();
            References(x => x.Representative, "Representative").Cascade.None();
            References(x => x.MaintenanceElement, "MaintenanceElement").Cascade.None();
            References(x => x.MaintenanceModel, "MaintenanceModel").Cascade.None();
            References(x => x.RealEstateUnit, "RealEstateUnit").Cascade.None();
            References(x => x.CostCenter, "CostCenter").Cascade.None();
            // Merge cascades to the order request, so changes to its items are merged along with
            // the contract.
            References(x => x.OrderRequest, "OrderRequest").Cascade.Merge();
            References(x => x.Branch, "Branch").Cascade.None();
            // Each child collection is inverse, so the MaintenanceContract column of the child row
            // holds the link. Items removed from a list are deleted. Lazily loaded lists are
            // fetched for up to 25 contracts per query.
            HasMany(e => e.ContractKinds)
                .KeyColumn("MaintenanceContract")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
            HasMany(e => e.ContractConditions)
                .KeyColumn("MaintenanceContract")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
            HasMany(e => e.ContractOrders)
                .KeyColumn("MaintenanceContract")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
            HasMany(e => e.ContractInvoices)
                .KeyColumn("MaintenanceContract")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
            HasMany(e => e.ContractVouchers)
                .KeyColumn("MaintenanceContract")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
        }
    }
}
