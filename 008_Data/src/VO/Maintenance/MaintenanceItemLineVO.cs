using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Resources;
using Data.VO.Store;

namespace Data.VO.Maintenance
{
    /// <summary>
    /// Common part of the item lines of requests and job stages: the item, its store, quantity,
    /// price, discount and tax, and who pays it (the customer, the insurance company or both).
    /// </summary>
    public abstract class MaintenanceItemLineVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum PaymentKinds
        {
            [DescriptionResourceKey("MaintenanceItem_PaymentKinds_Customer")]
            Customer = 0,
            [DescriptionResourceKey("MaintenanceItem_PaymentKinds_Insurance")]
            Insurance = 1,
            [DescriptionResourceKey("MaintenanceItem_PaymentKinds_Both")]
            Both = 2
        }
        public virtual decimal Quantity { get; set; }
        public virtual decimal ItemPrice { get; set; }
        /// <summary>
        /// The discount amount of the line.
        /// </summary>
        public virtual decimal Discount { get; set; }
        public virtual decimal DiscountedMoney => Discount;
        public virtual decimal PercentageTax { get; set; }
        /// <summary>
        /// Tax on the line after discount; e.g. 2 x 50 less 10 at 15% gives 13.5.
        /// </summary>
        public virtual decimal TaxAmount
        {
            get { return decimal.Round((ItemPrice * Quantity - Discount) * PercentageTax / 100, AppBaseEntity.Fraction); }
            set { }
        }
        public virtual decimal TotalNet
        {
            get { return ItemPrice * Quantity - Discount + TaxAmount; }
            set { }
        }
        public virtual PaymentKinds PaymentKind { get; set; }
        /// <summary>
        /// The amounts typed for a line both pay; a line one party pays goes wholly to it.
        /// </summary>
        public virtual decimal CustomerAmountInput { get; set; }
        public virtual decimal InsuranceAmountInput { get; set; }
        public virtual decimal CustomerAmount
        {
            get
            {
                if (PaymentKind == PaymentKinds.Customer)
                    return TotalNet;
                if (PaymentKind == PaymentKinds.Insurance)
                    return 0;
                return CustomerAmountInput;
            }
        }
        public virtual decimal InsuranceAmount
        {
            get
            {
                if (PaymentKind == PaymentKinds.Insurance)
                    return TotalNet;
                if (PaymentKind == PaymentKinds.Customer)
                    return 0;
                return InsuranceAmountInput;
            }
        }
        public virtual string Note { get; set; }
        public virtual ItemVO Item { get; set; }
        public virtual StoreVO Store { get; set; }
        public virtual TaxVO Tax { get; set; }
    }

    /// <summary>
    /// Maps the common item line columns for the line classes.
    /// </summary>
    public class MaintenanceItemLineMapping<T> : EntityWithIdMapping<T> where T : MaintenanceItemLineVO
    {
        public MaintenanceItemLineMapping()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Quantity);
            Map(e => e.ItemPrice);
            Map(e => e.Discount);
            Map(e => e.PercentageTax);
            Map(e => e.TaxAmount);
            Map(e => e.TotalNet);
            Map(e => e.PaymentKind);
            Map(e => e.CustomerAmountInput);
            Map(e => e.InsuranceAmountInput);
            Map(e => e.Note);
            References(x => x.Item, "Item").Cascade.None().Not.LazyLoad();
            References(x => x.Store, "Store").Cascade.None();
            References(x => x.Tax, "Tax").Cascade.None();
        }
    }
}
