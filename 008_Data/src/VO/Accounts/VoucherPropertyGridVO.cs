/*
 * Holds one grid column's settings for a voucher setup: the field it shows, whether it is visible
 * or read-only, its width and its SequenceOrder position.
 */
namespace Data.VO.Accounts
{
    using NHibernate.Envers.Configuration.Attributes;

    [Audited]
    public class VoucherPropertyGridVO: AppBaseEntity
    {
        public virtual string FieldId { get; set; }

        public virtual bool IsShow { get; set; }
        public virtual bool IsReadOnly { get; set; }

        public virtual int FieldWidth { get; set; }

        public virtual int SequenceOrder { get; set; }

        public virtual VoucherPropertiesVO VoucherProperty { get; set; }
    }
}
