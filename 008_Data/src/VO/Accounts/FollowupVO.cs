/*
 * Records a note sent from one user to another about a voucher, order or invoice, with a
 * reference, a status and send and seen times; Envers audits it, and VoucherFollowupMap stores its
 * fields and references. The status text shown to users comes from resources, looked up through
 * the Statuses member's DescriptionResourceKey.
 */
namespace Data.VO.Accounts
{
    using System;
    using DAO.Commons;
    using NHibernate.Envers.Configuration.Attributes;
    using Resources;

    [Audited]
    public class FollowupVO : AppBaseEntity
    {
        /// <summary>
        /// Set to local time when the object is constructed, so a new followup counts as sent at
        /// creation unless SendDate is assigned.
        /// </summary>
        private DateTime _sendDate = DateTime.Now;
        private string _statusDescription;

        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual string Note { get; set; }

        public virtual string Reference { get; set; }

        public virtual DateTime SendDate
        {
            get => _sendDate;
            set => _sendDate = value;
        }

        public virtual DateTime? SeenDate { get; set; }

        public virtual Statuses Status { get; set; }

        public virtual UserVO FromUser { get; set; }

        public virtual UserVO ToUser { get; set; }

        public virtual VoucherVO Voucher { get; set; }

        public virtual Store.OrderVO OrderVO { get; set; }

        public virtual Store.InvoiceVO Invoice { get; set; }

        public virtual string StatusDescription
        {
            // Computed from Status on every read, so it follows the current status. A new object's
            // Status is InProgress, the enum's zero value.
            get => Status.GetDescriptionResource();
            set => _statusDescription = value;
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Statuses
        {
            [DescriptionResourceKey("VoucherFollowupVO_Statuses_InProgress")]
            InProgress,
            [DescriptionResourceKey("VoucherFollowupVO_Statuses_Completed")]
            Completed,
            [DescriptionResourceKey("VoucherFollowupVO_Statuses_Pending")]
            Pending,
            [DescriptionResourceKey("VoucherFollowupVO_Statuses_Rejected")]
            Rejected,
            /// <summary>
            /// Opened by the receiving user (4), added at the end.
            /// </summary>
            Seen
        }
    }
}
