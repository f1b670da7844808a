/*
 * Defines the row written for one tracked user action and maps it to its table. UserTrackerMap
 * gives each property a column, indexes EntityId, and links the invoice and voucher properties
 * without cascading, so those rows must already be saved.
 */
using System;
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Commons.Reminder;
using Data.VO.Store;

namespace Data
{
    /// <summary>
    /// One tracked user action (log in and out, add, edit or delete of a record): which record,
    /// of which class and kind, by whom and when.
    /// </summary>
    public class UserTrackerVO : AppBaseEntity
    {
        public virtual Guid EntityId { get; set; }

        public virtual string OwnerTypeName { get; set; }

        public virtual string Code { get; set; }

        public virtual string ClassName { get; set; }

        public virtual string Comments { get; set; }

        /// <summary>
        /// The default takes the local clock when the object is built, not when it is saved.
        /// </summary>
        public virtual DateTime EventDate { get; set; } = DateTime.Now;

        public virtual string MachineName { get; set; }

        public virtual ReminderVO.TriggerKinds TransationType { get; set; }

        public virtual InvoiceVO.Kinds Kind { get; set; }

        public virtual VoucherVO.VoucherKinds? VoucherKind { get; set; }

        public virtual InvoicePropertiesVO InvoiceProperty { get; set; }

        public virtual VoucherPropertiesVO VoucherProperty { get; set; }
    }

    public class UserTrackerMap : EntityWithNameAndUserEditedMapping<UserTrackerVO>
    {
        public UserTrackerMap()
        {
            // With this named index, all tracked actions on one record can be found by its
            // EntityId without a full scan.
            Map(e => e.EntityId).Index("UserTrackerVO_EntityId");
            Map(e => e.OwnerTypeName);
            Map(e => e.Code);
            Map(e => e.ClassName);
            // This allows 1000 characters, above the 255 that a string column gets by default.
            Map(e => e.Comments).Length(1000);
            Map(e => e.EventDate);
            Map(e => e.MachineName);
            Map(e => e.TransationType);
            Map(e => e.Kind);
            Map(e => e.VoucherKind);
            References(e => e.InvoiceProperty, "InvoiceProperty").Cascade.None();
            References(e => e.VoucherProperty, "VoucherProperty").Cascade.None();
        }
    }
}
