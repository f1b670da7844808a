using System;
using System.Collections.Generic;
using System.Linq;
using Data;
using Data.VO.Store;
using Data.Mapping;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;


namespace Data.VO.Commons
{
    /// <summary>
    /// حسم
    /// </summary>
    public class DiscountVO : AppBaseEntity
    {
        public virtual string Code { set; get; } // ك ن م
        public virtual int Number { set; get; } // رقم
        /// <summary>
        /// Which of Amount or Percentage applies is chosen by this value.
        /// </summary>
        public virtual DiscountVO.DiscountTypes DiscountType { set; get; }
        public virtual decimal Amount { set; get; } // كمية
        public virtual decimal Percentage { set; get; } // نسبة
        public virtual string Note { set; get; } // بيان
        public virtual bool ApprovalNeeded { set; get; }
        
        public virtual IList<DiscountItemGroupVO> DiscountItemGroups { get; set; }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum DiscountTypes
        {

            /// <summary>
            /// Display text comes from LocalResources by this key; renaming the key without the
            /// resource breaks the description.
            /// </summary>
            [DescriptionResourceKey("AmountKinds_Amount")]
            Amount,
            [DescriptionResourceKey("AmountKinds_Percentage")]
            Percentage

        }


        public class DiscountMap : EntityBaseMapping<DiscountVO>
        {
            public DiscountMap()
            {
                // Code and Number are each unique across all discounts, so saving a duplicate
                // fails at the database.
                this.Map(x => x.Code).Unique().Index("DiscountCode");
                this.Map(x => x.Number).Unique();
                this.Map(x => x.DiscountType);
                this.Map(x => x.Amount);
                this.Map(x => x.Percentage);
                this.Map(x => x.Note);
                this.Map(x => x.ApprovalNeeded);

                // The child side owns the Discount column (Inverse), so each item group must have
                // its Discount set before saving. Removing a group from the list deletes its row,
                // and groups load eagerly in batches of 25.
                this.HasMany(e => e.DiscountItemGroups).KeyColumn("Discount").Not.LazyLoad().Not.KeyNullable().Not.KeyUpdate().Inverse().Cascade.AllDeleteOrphan().BatchSize(25).Cache.NonStrictReadWrite();
            }
        }


    }
}
