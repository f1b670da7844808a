/*
 * Maps per-job-type maintenance settings with Envers history. The type owns its PropertyUserVO
 * rows and saves and deletes them with itself. Its branch and its customer and insurance invoice
 * settings are only referenced and never cascaded. Number and IdNumber are each unique.
 */
using Data.Mapping;
using Data.VO.Commons;
using Data.VO.Store;
using Data.VO.UserAccess;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace Data.VO.Maintenance
{
    /// <summary>
    /// Per job-type settings: numbering, the detail columns the screen hides and the invoice settings of the customer and insurance invoices.
    /// </summary>
    [Audited]
    public class MaintenanceJobPropertyVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual string Note { get; set; }
        public virtual int IdNumber { get; set; }
        /// <summary>
        /// IsDefault is stored as an int, not a bool.
        /// </summary>
        public virtual int IsDefault { get; set; }
        public virtual Byte[] ImageIco { get; set; }
        public virtual bool HideMaintenanceDefective { get; set; }
        public virtual bool HideMaintenancePart { get; set; }
        public virtual bool HidePhoto1 { get; set; }
        public virtual bool HidePhoto2 { get; set; }
        public virtual bool HidePhoto3 { get; set; }
        public virtual InvoicePropertiesVO InvoicePropertyForCustomer { get; set; }
        public virtual InvoicePropertiesVO InvoicePropertyForInsurance { get; set; }
        public virtual BranchVO Branch { get; set; }
        /// <summary>
        /// The list starts empty, not null, on new objects.
        /// </summary>
        public virtual IList<PropertyUserVO> PropertyUsers { get; set; } = new List<PropertyUserVO>();
    }

    public class MaintenanceJobPropertyMap : EntityWithNameMapping<MaintenanceJobPropertyVO>
    {
        public MaintenanceJobPropertyMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            // Two job types cannot share a Number, and saving a duplicate fails at the database.
            Map(e => e.Number).Unique();
            Map(e => e.Note);
            Map(e => e.IsDefault);
            // Length Int32.MaxValue gives a column large enough for a whole image file.
            Map(e => e.ImageIco).Length(Int32.MaxValue);
            // This named unique key covers IdNumber alone, so IdNumber values must differ across
            // job types.
            Map(e => e.IdNumber).UniqueKey("IdNumber");
            Map(e => e.HideMaintenanceDefective);
            Map(e => e.HideMaintenancePart);
            Map(e => e.HidePhoto1);
            Map(e => e.HidePhoto2);
            Map(e => e.HidePhoto3);
            References(x => x.InvoicePropertyForCustomer, "InvoicePropertyForCustomer").Cascade.None();
            References(x => x.InvoicePropertyForInsurance, "InvoicePropertyForInsurance").Cascade.None();
            References(e => e.Branch, "Branch").Cascade.None().LazyLoad();
            // The list is Inverse, so each user's own reference writes the key, and users dropped
            // from the list are deleted on flush. BatchSize 25 loads these lists for up to 25 job
            // types in one query.
            HasMany(e => e.PropertyUsers)
                .KeyColumn("MaintenanceJobProperty")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
        }
    }
}
