/*
 * Defines the audited maintenance job entity and the rows that hang off it, each with its Fluent
 * NHibernate map. A job owns its details, invoice links and voucher links through inverse,
 * delete-orphan collections. Each detail owns one stage through an all-cascade reference, and that
 * stage owns its item lines the same way. Saving a job therefore writes the whole tree, and
 * removing a detail from the job's list deletes the detail, then its stage, then the stage's item
 * lines. Because every collection is inverse, each foreign key is written from the child's back
 * reference, so that reference must be set before a flush.
 */
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.RealEstate;
using Data.VO.Resources;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace Data.VO.Maintenance
{
    /// <summary>
    /// A maintenance job (work order), numbered per job type: its details (kind, part, defect)
    /// each run through a stage whose item lines are invoiced to the customer or the insurance
    /// company.
    /// </summary>
    [Audited]
    public class MaintenanceJobVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Statuses
        {
            [DescriptionResourceKey("MaintenanceJobVO_Statuses_Received")]
            Received = 0,
            [DescriptionResourceKey("MaintenanceJobVO_Statuses_InProgress")]
            InProgress = 1,
            [DescriptionResourceKey("MaintenanceJobVO_Statuses_Completed")]
            Completed = 2,
            [DescriptionResourceKey("MaintenanceJobVO_Statuses_Delivered")]
            Delivered = 3
        }
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        /// <summary>
        /// The initializer runs when the object is built, so a new job starts with the current
        /// local time. When NHibernate loads a job, the stored value replaces it.
        /// </summary>
        public virtual DateTime ReceivedDate { get; set; } = DateTime.Now;
        public virtual string Note { get; set; }
        public virtual string CheckingNote { get; set; }
        public virtual string DeliveryNote { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual string DeletedReason { get; set; }
        /// <summary>
        /// This is typed with the request's priority enum, so a job and the request it takes over
        /// share the same values: Normal 0, Important 1, Urgent 2.
        /// </summary>
        public virtual MaintenanceRequestVO.Priorities Priority { get; set; }
        public virtual Statuses Status { get; set; }
        public virtual string SerialNumber { get; set; }
        public virtual string SpecialNumber { get; set; }
        #region Not stored: the totals a list row carries
        /// <summary>
        /// None of these four totals is mapped below, so NHibernate never reads or writes them.
        /// They stay 0 unless code sets them on the object.
        /// </summary>
        public virtual decimal TotalNet { get; set; }
        public virtual decimal TotalNetInvoiced { get; set; }
        public virtual decimal TotalNetNotInvoiced { get; set; }
        public virtual decimal TotalReceipt { get; set; }
        #endregion
        /// <summary>
        /// Customer, insurance company and maintenance company are all CustomerSupplierVO rows held
        /// in separate columns. Nothing cascades to them, so a new, unsaved one is not saved
        /// through the job.
        /// </summary>
        public virtual CustomerSupplierVO Customer { get; set; }
        public virtual CustomerSupplierVO InsuranceCompany { get; set; }
        public virtual CustomerSupplierVO MaintenanceCompany { get; set; }
        public virtual RealEstateUnitVO RealEstateUnit { get; set; }
        public virtual ItemAttributeVO ItemColor { get; set; }
        public virtual ItemAttributeVO ItemSize { get; set; }
        public virtual MaintenanceModuleVO MaintenanceKind { get; set; }
        public virtual MaintenanceModuleVO MaintenanceModel { get; set; }
        public virtual MaintenanceModuleVO MaintenanceElement { get; set; }
        public virtual MaintenanceRequestVO MaintenanceRequest { get; set; }
        public virtual MaintenanceJobPropertyVO MaintenanceJobProperty { get; set; }
        /// <summary>
        /// The list exists from construction, so a new job can take details without a null check.
        /// NHibernate replaces it with its own collection when a job is loaded or saved.
        /// </summary>
        public virtual IList<MaintenanceJobDetailsVO> MaintenanceJobDetails { get; set; } = new List<MaintenanceJobDetailsVO>();
        public virtual IList<MaintenanceJobInvoiceVO> MaintenanceJobInvoices { get; set; } = new List<MaintenanceJobInvoiceVO>();
        public virtual IList<MaintenanceJobVoucherVO> MaintenanceJobVouchers { get; set; } = new List<MaintenanceJobVoucherVO>();
    }

    public class MaintenanceJobMap : EntityWithNameAndUserEditedMapping<MaintenanceJobVO>
    {
        public MaintenanceJobMap()
        {
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.ReceivedDate);
            // The three note columns are sized to 750 characters.
            Map(e => e.Note).Length(750);
            Map(e => e.CheckingNote).Length(750);
            Map(e => e.DeliveryNote).Length(750);
            Map(e => e.IsDeleted);
            Map(e => e.DeletedReason);
            Map(e => e.Priority);
            Map(e => e.Status);
            Map(e => e.SerialNumber);
            Map(e => e.SpecialNumber);
            References(x => x.Customer, "Customer").Cascade.None();
            References(x => x.InsuranceCompany, "InsuranceCompany").Cascade.None();
            References(x => x.MaintenanceCompany, "MaintenanceCompany").Cascade.None();
            References(x => x.RealEstateUnit, "RealEstateUnit").Cascade.None();
            References(x => x.ItemColor, "ItemColor").Cascade.None();
            References(x => x.ItemSize, "ItemSize").Cascade.None();
            References(x => x.MaintenanceKind, "MaintenanceKind").Cascade.None();
            References(x => x.MaintenanceModel, "MaintenanceModel").Cascade.None();
            References(x => x.MaintenanceElement, "MaintenanceElement").Cascade.None();
            // Merge is the only cascade here. Merging a detached job also merges the request it
            // carries, while save, update and delete on the job leave the request alone.
            References(x => x.MaintenanceRequest, "MaintenanceRequest").Cascade.Merge();
            // The job-type settings are fetched with the job rather than left as a proxy, so they
            // can be read after the session is gone.
            References(x => x.MaintenanceJobProperty, "MaintenanceJobProperty").Cascade.None().Not.LazyLoad();
            // The list is inverse, so each detail's MaintenanceJob column comes from the detail's
            // own MaintenanceJob property. A detail added here without that property set is saved
            // with no job. Delete-orphan deletes a detail once it leaves the list. BatchSize(25)
            // fetches the detail lists of up to 25 loaded jobs in one query.
            HasMany(e => e.MaintenanceJobDetails)
                .KeyColumn("MaintenanceJob")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
            // Removing an invoice link deletes only the link row. The invoice is never cascaded to
            // and must be saved on its own.
            HasMany(e => e.MaintenanceJobInvoices)
                .KeyColumn("MaintenanceJob")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
            HasMany(e => e.MaintenanceJobVouchers)
                .KeyColumn("MaintenanceJob")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
        }
    }

    /// <summary>
    /// One detail of a job: the kind of maintenance, the part and defect, photos, and the stage it
    /// runs through.
    /// </summary>
    [Audited]
    public class MaintenanceJobDetailsVO : AppBaseEntity
    {
        public virtual decimal Quantity { get; set; }
        public virtual bool Repeated { get; set; }
        public virtual string Note { get; set; }
        public virtual string FileName { get; set; }
        /// <summary>
        /// Each photo is a plain, non-lazy property, so loading a detail reads all three images
        /// with it.
        /// </summary>
        public virtual byte[] Photo1 { get; set; }
        public virtual byte[] Photo2 { get; set; }
        public virtual byte[] Photo3 { get; set; }
        public virtual MaintenanceModuleVO MaintenanceKind { get; set; }
        public virtual MaintenanceModuleVO MaintenancePart { get; set; }
        public virtual MaintenanceModuleVO MaintenanceDefective { get; set; }
        public virtual MaintenanceJobStageVO MaintenanceJobStage { get; set; }
        public virtual MaintenanceJobVO MaintenanceJob { get; set; }
    }

    public class MaintenanceJobDetailsMap : EntityWithIdMapping<MaintenanceJobDetailsVO>
    {
        public MaintenanceJobDetailsMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Quantity);
            Map(e => e.Repeated);
            Map(e => e.Note).Length(750);
            Map(e => e.FileName);
            // A length of Int32.MaxValue asks the dialect for its unbounded binary column type
            // rather than a short one.
            Map(e => e.Photo1).Length(Int32.MaxValue);
            Map(e => e.Photo2).Length(Int32.MaxValue);
            Map(e => e.Photo3).Length(Int32.MaxValue);
            // Only the kind is fetched with the detail; part and defect stay proxies until they
            // are touched.
            References(x => x.MaintenanceKind, "MaintenanceKind").Cascade.None().Not.LazyLoad();
            References(x => x.MaintenancePart, "MaintenancePart").Cascade.None();
            References(x => x.MaintenanceDefective, "MaintenanceDefective").Cascade.None();
            // Cascade.All means saving a detail saves its stage, and deleting a detail deletes the
            // stage. The stage's delete-orphan list then deletes its item lines. The stage is
            // fetched with the detail, not proxied.
            References(x => x.MaintenanceJobStage, "MaintenanceJobStage").Cascade.All().Not.LazyLoad();
            References(x => x.MaintenanceJob, "MaintenanceJob").Cascade.None();
        }
    }

    /// <summary>
    /// The stage a job detail is in, who works it and when, and its item lines.
    /// </summary>
    [Audited]
    public class MaintenanceJobStageVO : AppBaseEntity
    {
        /// <summary>
        /// Both dates are nullable, so a stage can be recorded before it starts or ends. The stage
        /// holds no reference back to its detail; that link lives only in the detail's
        /// MaintenanceJobStage column.
        /// </summary>
        public virtual DateTime? StartDate { get; set; }
        public virtual DateTime? EndDate { get; set; }
        public virtual string Note { get; set; }
        public virtual MaintenanceStageVO MaintenanceStage { get; set; }
        public virtual RepresentativeVO Representative { get; set; }
        public virtual IList<MaintenanceStageItemVO> MaintenanceStageItems { get; set; } = new List<MaintenanceStageItemVO>();
    }

    public class MaintenanceJobStageMap : EntityWithIdMapping<MaintenanceJobStageVO>
    {
        public MaintenanceJobStageMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.StartDate);
            Map(e => e.EndDate);
            Map(e => e.Note).Length(750);
            // The catalogue stage is fetched with the job stage. It has no cascade, so a new
            // MaintenanceStageVO must be saved first.
            References(x => x.MaintenanceStage, "MaintenanceStage").Cascade.None().Not.LazyLoad();
            References(x => x.Representative, "Representative").Cascade.None();
            // Each item's own MaintenanceJobStage property writes the key column. Dropping an item
            // from the list deletes its row.
            HasMany(e => e.MaintenanceStageItems)
                .KeyColumn("MaintenanceJobStage")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
        }
    }

    /// <summary>
    /// An item line of a job stage; IsInvoiced is set once it went into an invoice.
    /// </summary>
    [Audited]
    public class MaintenanceStageItemVO : MaintenanceItemLineVO
    {
        /// <summary>
        /// IsInvoiced and ToBeInvoiced are independent columns. Nothing in the entity or its map
        /// ties one to the other.
        /// </summary>
        public virtual bool IsInvoiced { get; set; }
        public virtual bool ToBeInvoiced { get; set; }
        /// <summary>
        /// The stage's inverse item list is built from this key, so an item left with null here
        /// appears under no stage.
        /// </summary>
        public virtual MaintenanceJobStageVO MaintenanceJobStage { get; set; }
    }

    public class MaintenanceStageItemMap : MaintenanceItemLineMapping<MaintenanceStageItemVO>
    {
        public MaintenanceStageItemMap()
        {
            Map(e => e.IsInvoiced);
            Map(e => e.ToBeInvoiced);
            References(x => x.MaintenanceJobStage, "MaintenanceJobStage").Cascade.None();
        }
    }

    /// <summary>
    /// An invoice raised from a job.
    /// </summary>
    [Audited]
    public class MaintenanceJobInvoiceVO : AppBaseEntity
    {
        public virtual InvoiceVO Invoice { get; set; }
        public virtual MaintenanceJobVO MaintenanceJob { get; set; }
    }

    public class MaintenanceJobInvoiceMap : EntityWithIdMapping<MaintenanceJobInvoiceVO>
    {
        public MaintenanceJobInvoiceMap()
        {
            Cache.NonStrictReadWrite();
            References(x => x.Invoice, "Invoice").Cascade.None().Not.LazyLoad();
            // The column is not nullable, so a link cannot be flushed without its job. Set
            // MaintenanceJob before adding the link to the job's list.
            References(x => x.MaintenanceJob, "MaintenanceJob").Cascade.None().Not.Nullable();
        }
    }

    /// <summary>
    /// A receipt voucher paid against a job.
    /// </summary>
    [Audited]
    public class MaintenanceJobVoucherVO : AppBaseEntity
    {
        public virtual VoucherVO Voucher { get; set; }
        public virtual MaintenanceJobVO MaintenanceJob { get; set; }
    }

    public class MaintenanceJobVoucherMap : EntityWithIdMapping<MaintenanceJobVoucherVO>
    {
        public MaintenanceJobVoucherMap()
        {
            Cache.NonStrictReadWrite();
            References(x => x.Voucher, "Voucher").Cascade.None().Not.LazyLoad();
            // As with invoices, the voucher is fetched with the link but never cascaded to, and
            // the job must be set before a flush.
            References(x => x.MaintenanceJob, "MaintenanceJob").Cascade.None().Not.Nullable();
        }
    }
}
