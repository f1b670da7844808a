/*
 * Defines a configurable kind of maintenance contract. It holds flags that hide tabs and company
 * fields, a forced-order switch, the default request, order and invoice settings, an icon, and the
 * users attached to it. The map persists each of these in a cached, audited row, and keeps the
 * users as a child collection whose PropertyUserVO rows own the link.
 */
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using Data.VO.UserAccess;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace Data.VO.Maintenance
{
    [Audited]
    public class MaintenanceContractPropertyVO : AppBaseEntity
    {
        /// <summary>
        /// The values IsDefault holds.
        /// </summary>
        public enum Defaults
        {
            /// <summary>
            /// IsDefault is stored as an int, so it is compared with these values after a cast,
            /// e.g. (int)Defaults.Yes == 1.
            /// </summary>
            No = 0,
            Yes = 1
        }
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual string Note { get; set; }
        public virtual int IdNumber { get; set; }
        public virtual int IsDefault { get; set; }
        public virtual Byte[] ImageIco { get; set; }
        public virtual bool HideTabRequest { get; set; }
        public virtual bool HideTabOrder { get; set; }
        public virtual bool HideTabInvoice { get; set; }
        public virtual bool HideTabVoucher { get; set; }
        public virtual bool HideTabMaintenanceKind { get; set; }
        public virtual bool HideInsuranceCompany { get; set; }
        public virtual bool HideMaintenanceCompany { get; set; }
        public virtual bool ForceOrder { get; set; }
        public virtual BranchVO Branch { get; set; }
        public virtual OrderPropertiesVO RequestProperty { get; set; }
        public virtual OrderPropertiesVO OrderProperty { get; set; }        
        public virtual InvoicePropertiesVO InvoiceProperty { get; set; }
        /// <summary>
        /// The list starts empty, so a new instance can take users without a null check.
        /// </summary>
        public virtual IList<PropertyUserVO> PropertyUsers { get; set; } = new List<PropertyUserVO>();
    }
    public class MaintenanceContractPropertyMap : EntityWithNameMapping<MaintenanceContractPropertyVO>
    {
        public MaintenanceContractPropertyMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number).Unique();
            Map(e => e.IsDefault);
            Map(e => e.Note);           
            Map(e => e.HideTabInvoice);
            Map(e => e.HideTabOrder);
            Map(e => e.HideTabRequest);
            Map(e => e.HideTabVoucher);
            Map(e => e.HideTabMaintenanceKind);
            Map(e => e.ForceOrder);
            Map(e => e.HideInsuranceCompany);
            Map(e => e.HideMaintenanceCompany);
            // A length of Int32.MaxValue lets the icon column hold large binary data instead of
            // the default length.
            Map(e => e.ImageIco).Length(Int32.MaxValue);
            // This is a named unique key, and IdNumber is the only column in this map that belongs
            // to it.
            Map(e => e.IdNumber).UniqueKey("IdNumber");
            // Branch is loaded lazily, while the request and order settings below are fetched
            // eagerly with each property.
            References(e => e.Branch, "Branch").Cascade.None().LazyLoad();
            References(e => e.RequestProperty, "RequestProperty").Cascade.None().Not.LazyLoad();
            References(e => e.OrderProperty, "OrderProperty").Cascade.None().Not.LazyLoad();
            References(x => x.InvoiceProperty, "InvoiceProperty").Cascade.None();
            // The collection is inverse, with a key that can't be null or updated. Each
            // PropertyUserVO row carries its owning property, and that link is written only on
            // insert. Removing an item from the list deletes its row on flush.
            HasMany(e => e.PropertyUsers)
                .KeyColumn("MaintenanceContractProperty")
                .LazyLoad()
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .Not.KeyNullable()
                .Not.KeyUpdate()
                .Fetch.Join().BatchSize(25);
        }
    }
}
