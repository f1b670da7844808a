using System;
using System.Collections.Generic;
using Data.Mapping;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Commons.Reminder
{
    /// <summary>
    /// A reminder on an entity (vouchers, invoices ...): on add, edit or delete, on a date or
    /// recurring, sent by e-mail, SMS or internally to the customer/supplier, the employee and the
    /// receiver users.
    /// </summary>
    [Audited]
    public class ReminderVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum TriggerKinds
        {
            Add,
            Edit,
            [DescriptionResourceKey("TriggerKinds_Delete")]
            Delete,
            Date,
            BeforeBy,
            Recurring
        }

        public enum ReoccurringKinds
        {
            not_reccuring,
            Daily,
            Weekly,
            Monthly,
            Yearly
        }

        /// <summary>
        /// Class name of the entity (VoucherVO, InvoiceVO ...).
        /// </summary>
        public virtual string EntityName { get; set; }

        /// <summary>
        /// Name of the entity's kind enum member, or null for every kind.
        /// </summary>
        public virtual string EntityKind { get; set; }

        /// <summary>
        /// Name of the entity's type enum member, or null for every type.
        /// </summary>
        public virtual string EntityType { get; set; }

        public virtual TriggerKinds TriggerKind { get; set; }

        public virtual ReoccurringKinds ReoccurringKind { get; set; }

        public virtual byte Repetition { get; set; }

        public virtual bool IsActive { get; set; } = true;

        public virtual bool EmailReminder { get; set; }

        public virtual bool SMSReminder { get; set; }

        public virtual bool InternallyReminder { get; set; }

        public virtual bool SendToCustomerSupplier { get; set; }

        public virtual bool SendToEmployee { get; set; }

        public virtual IList<ReminderReceiverVO> ReminderReceivers { get; set; } = new List<ReminderReceiverVO>();

        public virtual IList<ReminderRecurringVO> ReminderRecurrings { get; set; } = new List<ReminderRecurringVO>();
    }

    public class ReminderMap : EntityWithNameMapping<ReminderVO>
    {
        public ReminderMap()
        {
            Map(e => e.EntityName);
            Map(e => e.EntityKind);
            Map(e => e.EntityType);
            Map(e => e.TriggerKind);
            Map(e => e.ReoccurringKind);
            Map(e => e.Repetition);
            Map(e => e.IsActive);
            Map(e => e.EmailReminder);
            Map(e => e.SMSReminder);
            Map(e => e.InternallyReminder);
            Map(e => e.SendToCustomerSupplier);
            Map(e => e.SendToEmployee);
            HasMany(e => e.ReminderReceivers).KeyColumn("Reminder").Inverse().Cascade.AllDeleteOrphan().Not.LazyLoad();
            HasMany(e => e.ReminderRecurrings).KeyColumn("Reminder").Inverse().Cascade.AllDeleteOrphan().Not.LazyLoad();
        }
    }

    /// <summary>
    /// A user who receives a reminder.
    /// </summary>
    [Audited]
    public class ReminderReceiverVO : AppBaseEntity
    {
        public virtual ReminderVO Reminder { get; set; }

        public virtual UserVO UserReceiver { get; set; }
    }

    public class ReminderReceiverMap : EntityWithNameMapping<ReminderReceiverVO>
    {
        public ReminderReceiverMap()
        {
            References(e => e.Reminder, "Reminder").Cascade.None();
            References(e => e.UserReceiver, "UserReceiver").Cascade.None().Not.LazyLoad();
        }
    }

    /// <summary>
    /// One repetition window of a recurring reminder: days before and after the due date.
    /// </summary>
    [Audited]
    public class ReminderRecurringVO : AppBaseEntity
    {
        public virtual ReminderVO Reminder { get; set; }

        public virtual int DaysBefore { get; set; }

        public virtual int DaysAfter { get; set; }
    }

    public class ReminderRecurringMap : EntityWithNameMapping<ReminderRecurringVO>
    {
        public ReminderRecurringMap()
        {
            Map(e => e.DaysBefore);
            Map(e => e.DaysAfter);
            References(e => e.Reminder, "Reminder").Cascade.None();
        }
    }

    /// <summary>
    /// An entity a reminder can be set on (not stored): its names and class name.
    /// </summary>
    public class ReminderEntityVO : AppBaseEntity
    {
        public virtual string EntityName { get; set; }
    }
}
