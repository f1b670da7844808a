using System;
using Data.VO.Accounts;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    /// <summary>
    /// One movement of a customer's loyalty points: points earned (PointsIn) or spent (PointsOut)
    /// by an invoice, with the earning rate in force at the time.
    /// </summary>
    [Audited]
    public class LoyaltyPointVO : AppBaseEntity
    {
        public virtual int PointsIn { get; set; }
        public virtual int PointsOut { get; set; }
        public virtual DateTime MovementDate { get; set; } = DateTime.Now;
        /// <summary>
        /// Points earned for each ForAmount of the invoice.
        /// </summary>
        public virtual decimal EarnPoint { get; set; }
        public virtual decimal ForAmount { get; set; }
        /// <summary>
        /// The rate of the customer's classification, fixed when the invoice first earns points.
        /// </summary>
        public virtual decimal ClassificationEarnPoint { get; set; }
        public virtual decimal ClassificationForEachPoint { get; set; }

        public virtual CustomerSupplierVO CustomerSupplier { get; set; }
        public virtual InvoiceVO Invoice { get; set; }
    }

    public class LoyaltyPointMap : Data.Mapping.EntityWithIdMapping<LoyaltyPointVO>
    {
        public LoyaltyPointMap()
        {
            Map(e => e.PointsIn);
            Map(e => e.PointsOut);
            Map(e => e.MovementDate);
            Map(e => e.EarnPoint);
            Map(e => e.ForAmount);
            Map(e => e.ClassificationEarnPoint);
            Map(e => e.ClassificationForEachPoint);
            References(x => x.CustomerSupplier, "CustomerSupplier").Cascade.None().Index("LoyaltyPointVO_CustomerSupplier");
            References(x => x.Invoice, "Invoice").Cascade.None();
        }
    }
}
