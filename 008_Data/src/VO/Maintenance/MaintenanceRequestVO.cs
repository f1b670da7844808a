/*
 * Defines the audited maintenance request, its requested kinds and its item lines, each with a
 * Fluent NHibernate map. The request owns both lists through inverse, delete-orphan collections
 * keyed on the children's MaintenanceRequest column. Saving a request therefore saves its kinds
 * and lines, and dropping one from a list deletes it. Each child's MaintenanceRequest property
 * writes that key, so it must be set before a flush.
 */
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.RealEstate;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace Data.VO.Maintenance
{
    /// <summary>
    /// A maintenance request of a customer, numbered per request type; its kinds may draw on a
    /// maintenance contract and a job takes it over once confirmed.
    /// </summary>
    [Audited]
    public class MaintenanceRequestVO : AppBaseEntity
    {
        /// <summary>
        /// This enum is also the type of MaintenanceJobVO.Priority, so a change here affects jobs
        /// as well as requests.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Priorities
        {
            [DescriptionResourceKey("MaintenanceRequestVO_Priorities_Normal")]
            Normal = 0,
            [DescriptionResourceKey("MaintenanceRequestVO_Priorities_Important")]
            Important = 1,
            [DescriptionResourceKey("MaintenanceRequestVO_Priorities_Urgent")]
            Urgent = 2
        }
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        /// <summary>
        /// The current local time is set when the object is built; a loaded request gets its stored
        /// date instead.
        /// </summary>
        public virtual DateTime RequestDate { get; set; } = DateTime.Now;
        public virtual string Note { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual string DeletedReason { get; set; }
        public virtual Priorities Priority { get; set; }
        /// <summary>
        /// Status uses the contract's status enum rather than an enum of its own.
        /// </summary>
        public virtual MaintenanceContractVO.Statuses Status { get; set; }
        /// <summary>
        /// Not stored: the sum of the kinds' totals a list row carries.
        /// </summary>
        public virtual decimal Total { get; set; }
        public virtual CustomerSupplierVO Customer { get; set; }
        public virtual CustomerSupplierVO InsuranceCompany { get; set; }
        public virtual CustomerSupplierVO MaintenanceCompany { get; set; }
        public virtual MaintenanceModuleVO MaintenanceElement { get; set; }
        public virtual MaintenanceModuleVO MaintenanceModel { get; set; }
        public virtual RealEstateUnitVO RealEstateUnit { get; set; }
        public virtual MaintenanceContractVO MaintenanceContract { get; set; }
        public virtual MaintenanceRequestPropertyVO MaintenanceRequestProperty { get; set; }
        public virtual IList<MaintenanceRequestKindVO> RequestKinds { get; set; } = new List<MaintenanceRequestKindVO>();
        public virtual IList<MaintenanceRequestItemVO> RequestItems { get; set; } = new List<MaintenanceRequestItemVO>();
    }

    public class MaintenanceRequestMap : EntityWithNameAndUserEditedMapping<MaintenanceRequestVO>
    {
        public MaintenanceRequestMap()
        {
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.RequestDate);
            Map(e => e.Note).Length(750);
            Map(e => e.IsDeleted);
            Map(e => e.DeletedReason);
            Map(e => e.Priority);
            Map(e => e.Status);
            References(x => x.Customer, "Customer").Cascade.None();
            References(x => x.InsuranceCompany, "InsuranceCompany").Cascade.None();
            References(x => x.MaintenanceCompany, "MaintenanceCompany").Cascade.None();
            References(x => x.MaintenanceElement, "MaintenanceElement").Cascade.None();
            References(x => x.MaintenanceModel, "MaintenanceModel").Cascade.None();
            References(x => x.RealEstateUnit, "RealEstateUnit").Cascade.None();
            // Merge is the only cascade here. Merging a detached request merges its contract too,
            // so contract changes made through the request reach the database on merge but not on
            // a plain save.
            References(x => x.MaintenanceContract, "MaintenanceContract").Cascade.Merge();
            // The request-type settings are fetched with the request, not proxied.
            References(x => x.MaintenanceRequestProperty, "MaintenanceRequestProperty").Cascade.None().Not.LazyLoad();
            // BatchSize(25) means that when several requests are loaded, their kind lists are
            // fetched for up to 25 requests per query.
            HasMany(e => e.RequestKinds)
                .KeyColumn("MaintenanceRequest")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
            HasMany(e => e.RequestItems)
                .KeyColumn("MaintenanceRequest")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
        }
    }

    /// <summary>
    /// A kind of maintenance asked for in a request, with the part, defect and photos.
    /// </summary>
    [Audited]
    public class MaintenanceRequestKindVO : AppBaseEntity
    {
        public virtual decimal Quantity { get; set; }
        /// <summary>
        /// This total is mapped and stored on each kind, unlike the request's own Total, which the
        /// map leaves out.
        /// </summary>
        public virtual decimal Total { get; set; }
        /// <summary>
        /// Set once the quantity has been drawn from the contract.
        /// </summary>
        public virtual bool HasDeductedQuantity { get; set; }
        public virtual bool Repeated { get; set; }
        public virtual string Note { get; set; }
        public virtual string FileName { get; set; }
        /// <summary>
        /// Each photo gets an unbounded binary column and is a plain property, so loading a kind
        /// reads all three.
        /// </summary>
        public virtual byte[] Photo1 { get; set; }
        public virtual byte[] Photo2 { get; set; }
        public virtual byte[] Photo3 { get; set; }
        public virtual MaintenanceModuleVO MaintenanceKind { get; set; }
        public virtual MaintenanceModuleVO MaintenancePart { get; set; }
        public virtual MaintenanceModuleVO MaintenanceDefective { get; set; }
        public virtual MaintenanceRequestVO MaintenanceRequest { get; set; }
    }

    public class MaintenanceRequestKindMap : EntityWithIdMapping<MaintenanceRequestKindVO>
    {
        public MaintenanceRequestKindMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Quantity);
            Map(e => e.Total);
            Map(e => e.HasDeductedQuantity);
            Map(e => e.Repeated);
            Map(e => e.Note).Length(750);
            Map(e => e.FileName);
            Map(e => e.Photo1).Length(Int32.MaxValue);
            Map(e => e.Photo2).Length(Int32.MaxValue);
            Map(e => e.Photo3).Length(Int32.MaxValue);
            // The kind node is fetched with the row; part and defect stay proxies until they are
            // touched.
            References(x => x.MaintenanceKind, "MaintenanceKind").Cascade.None().Not.LazyLoad();
            References(x => x.MaintenancePart, "MaintenancePart").Cascade.None();
            References(x => x.MaintenanceDefective, "MaintenanceDefective").Cascade.None();
            References(x => x.MaintenanceRequest, "MaintenanceRequest").Cascade.None();
        }
    }

    /// <summary>
    /// An item line of a request.
    /// </summary>
    [Audited]
    public class MaintenanceRequestItemVO : MaintenanceItemLineVO
    {
        /// <summary>
        /// The request's inverse RequestItems list is built from this key, so an item line left
        /// with null here belongs to no request.
        /// </summary>
        public virtual MaintenanceRequestVO MaintenanceRequest { get; set; }
    }

    public class MaintenanceRequestItemMap : MaintenanceItemLineMapping<MaintenanceRequestItemVO>
    {
        public MaintenanceRequestItemMap()
        {
            References(x => x.MaintenanceRequest, "MaintenanceRequest").Cascade.None();
        }
    }
}
