using Data.VO.Accounts;
using Data.VO.Resources;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Commons
{
    /// <summary>
    /// A reusable text or layout of one kind (SMS and WhatsApp texts, voucher notes, contract
    /// conditions, floor plan tables ...), optionally for a branch and an order property.
    /// </summary>
    [Audited]
    public class TemplateVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds
        {
            [DescriptionResourceKey("TemplateVO_Kinds_All")]
            AllKinds,
            Account,
            AccountsLedger,
            Classification,
            ContractCondition,
            Voucher,
            EntryVoucher,
            EntryVoucherNote,
            PaymentVoucher,
            PaymentVoucherNote,
            ReceiptVoucher,
            ReceiptVoucherNote,
            Invoice,
            Order,
            MaintenanceRequest,
            Warehouses,
            FloorPlan,
            SMS,
            WhatsApp
        }

        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual Kinds Kind { get; set; }

        public virtual TemplateVO Parent { get; set; }

        public virtual AccountVO.NodeTypes NodeType { get; set; }

        public virtual BranchVO Branch { get; set; }

        public virtual OrderPropertiesVO OrderProperty { get; set; }
    }
}
