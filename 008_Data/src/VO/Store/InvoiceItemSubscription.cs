/*
 * Links an invoice item to a subscriber with a subscription period and a status, audited with
 * modified flags. Reading either date also recalculates the invoice item: CalculateDate turns the
 * period length into days and writes it to the item's Count or Quantity, depending on the item
 * class's SubscriptionEffectKind. When the item class has SubscriptionDateTime false, dates are
 * returned without their time part and days are counted between calendar dates. The mapping allows
 * at most one subscription per invoice item and keeps entries in the second-level cache.
 */
using Data.CommonMethods;
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Commons;
using NHibernate.Envers.Configuration.Attributes;
using NHibernate.Type;
using System;
using System.Linq;
using static Data.VO.Store.ItemAttributeVO;

namespace Data.VO.Store
{
    [Audited(TargetAuditMode = NHibernate.Envers.Configuration.Attributes.RelationTargetAuditMode.Audited, WithModifiedFlag = true)]
    public class InvoiceItemSubscriptionVO : AppBaseEntity
    {
        private DateTime? _subscriptionFromDate;
        private DateTime? _subscriptionToDate;
        public virtual DateTime? SubscriptionFromDate 
        { 
            get 
            {
                // Without an item class, the stored value is returned as is and no recalculation
                // runs.
                if (InvoiceItem != null && InvoiceItem.Item != null && InvoiceItem.Item.ItemClass != null)
                {
                    CalculateDate();

                    // The unproxied class is assigned back onto the item before its
                    // SubscriptionDateTime flag is read.
                    InvoiceItem.Item.ItemClass = InvoiceItem.Item.ItemClass.Unproxy();

                    if ((InvoiceItem.Item.ItemClass.SubscriptionDateTime == false))
                        return _subscriptionFromDate?.Date;

                    return _subscriptionFromDate;
                }

                return _subscriptionFromDate; 
            } 
            set { _subscriptionFromDate = value; } 
        }
        public virtual DateTime? SubscriptionToDate 
        { 
            get
            {
                // Unlike the start date, this getter calls CalculateDate without checking the
                // chain first; CalculateDate checks it itself.
                CalculateDate();

                if (InvoiceItem != null && InvoiceItem.Item != null && InvoiceItem.Item.ItemClass != null
                    && (InvoiceItem.Item.ItemClass.SubscriptionDateTime == false))
                        return _subscriptionToDate?.Date;

                return _subscriptionToDate;
            }
            set { _subscriptionToDate = value; }
        }
        public virtual CustomerSupplierVO Subscriber { get; set; }
        public virtual InvoiceItemVO InvoiceItem { get; set; }
        public virtual SubscriptionStatuses SubscriptionStatus { get; set; }
        /// <summary>
        /// The status as text, for the invoice grid's subscription status column.
        /// </summary>
        public virtual string SubscriptionStatusDescription { get { return Data.DAO.Commons.DataHelper.GetDescriptionResource(SubscriptionStatus); } }

        /// <summary>
        /// Active until the subscription is stopped or its period has ended.
        /// </summary>
        public enum SubscriptionStatuses
        {
            Active = 0,
            Stopped = 1,
            Ended = 2
        }

        

        /// <summary>
        /// Does nothing unless both dates are set and the end is after the start. Example: start at
        /// 18:00 on day 1, end at 06:00 on day 3; with SubscriptionDateTime false the time parts
        /// are dropped, giving 48 hours / 24 = 2, and with it true 36 hours / 24 = 1.5. Effect
        /// kinds other than Count and Quantity leave the item untouched.
        /// </summary>
        void CalculateDate()
        {
            if (InvoiceItem != null && InvoiceItem.Item != null && InvoiceItem.Item.ItemClass != null
                && _subscriptionFromDate.HasValue && _subscriptionToDate.HasValue)
            {
                var hours = (_subscriptionToDate.Value - _subscriptionFromDate.Value).TotalHours;
                // Equal or reversed dates keep the previous Count or Quantity.
                if (hours > 0)
                {
                    if (InvoiceItem.Item.ItemClass.SubscriptionEffectKind == SubscriptionEffectKinds.Count)
                        if ((InvoiceItem.Item.ItemClass.SubscriptionDateTime == false))
                            InvoiceItem.Count = Convert.ToDecimal((_subscriptionToDate.Value.Date - _subscriptionFromDate.Value.Date).TotalHours / 24);
                        else
                            InvoiceItem.Count = Convert.ToDecimal((_subscriptionToDate.Value - _subscriptionFromDate.Value).TotalHours / 24);
                    else
                        if (InvoiceItem.Item.ItemClass.SubscriptionEffectKind == SubscriptionEffectKinds.Quantity)
                        if ((InvoiceItem.Item.ItemClass.SubscriptionDateTime == false))
                            InvoiceItem.Quantity = Convert.ToDecimal((_subscriptionToDate.Value.Date - _subscriptionFromDate.Value.Date).TotalHours / 24);
                        else
                            InvoiceItem.Quantity = Convert.ToDecimal((_subscriptionToDate.Value - _subscriptionFromDate.Value).TotalHours / 24);
                }
            }
        }
    }

    public class InvoiceItemSubscriptionMap : EntityWithIdMapping<InvoiceItemSubscriptionVO>
    {
        public InvoiceItemSubscriptionMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.SubscriptionFromDate);
            Map(e => e.SubscriptionToDate);
            Map(e => e.SubscriptionStatus);
            References(x => x.InvoiceItem, "InvoiceItem").Not.Nullable().UniqueKey("InvoiceItemSubscription_InvoiceItem");
            // Both references are required, and the subscriber is loaded with the subscription
            // rather than lazily.
            References(x => x.Subscriber, "Subscriber").Not.LazyLoad().Not.Nullable();
        }
    }
}
