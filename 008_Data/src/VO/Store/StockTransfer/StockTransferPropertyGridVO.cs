/*
 * Entity audited by NHibernate Envers that holds one grid column setting for its owning
 * StockTransferPropertyVO: field id, whether shown, width and sort order.
 */
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store.StockTransfer
{
    [AuditedAttribute]
    public class StockTransferPropertyGridVO : AppBaseEntity
    {

        public virtual string FieldId { get; set; }
        public virtual bool IsShow { get; set; }
        public virtual int FieldWidth { get; set; }
        public virtual int SequenceOrder { get; set; }
        public virtual StockTransferPropertyVO StockTransferProperty { get; set; }
    }
}
