/*
 * Records a batch of sale-price changes with one line per item, and maps both to tables. The
 * header holds the list of lines, and each line points back through ItemPriceChange. Because that
 * list is inverse, the back reference writes the key column, not the list. Header and lines share
 * the Statuses enum, so each line can be marked changed on its own.
 */
using System;
using System.Collections.Generic;
using Data.DAO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    /// <summary>
    /// A scheduled change of sale prices: from EffectDate on, each detail's item takes its
    /// NewSalePrice. ChangedDate is when the change was carried out.
    /// </summary>
    [Audited]
    public class ItemPriceChangeVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        /// <summary>
        /// Set when the object is constructed, so a new change takes effect at once unless another
        /// date is given; NHibernate overwrites it with the stored value when it loads a row.
        /// </summary>
        public virtual DateTime EffectDate { get; set; } = DateTime.Now;
        public virtual DateTime? ChangedDate { get; set; }
        public virtual Statuses Status { get; set; }
        public virtual string StatusesDescrption { get { return DataHelper.GetDescriptionResource(Status); } }
        /// <summary>
        /// Counts the lines held in memory, so a lazy list may load on first read. A null list
        /// gives 0 instead of an exception.
        /// </summary>
        public virtual int ItemsCount { get { return ItemPriceChangeDetails != null ? ItemPriceChangeDetails.Count : 0; } }
        public virtual IList<ItemPriceChangeDetailVO> ItemPriceChangeDetails { get; set; } = new List<ItemPriceChangeDetailVO>();

        /// <summary>
        /// Scheduled: nothing changed yet; Partially: some details changed; Changed: all done.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Statuses
        {
            [DescriptionResourceKey("ItemPriceChangeVO_Statuses_Scheduled")]
            Scheduled = 0,
            /// <summary>
            /// Uses the invoice payment key for Partially, so editing that resource text changes
            /// the wording in both places.
            /// </summary>
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Partially")]
            Partially = 1,
            [DescriptionResourceKey("ItemPriceChangeVO_Statuses_Changed")]
            Changed = 2
        }
    }

    /// <summary>
    /// One item of a price change with its sale price before and after.
    /// </summary>
    [Audited]
    public class ItemPriceChangeDetailVO : AppBaseEntity
    {
        public virtual int ItemSequence { get; set; }
        public virtual decimal OldSalePrice { get; set; }
        public virtual decimal NewSalePrice { get; set; }
        public virtual ItemPriceChangeVO.Statuses Status { get; set; }
        public virtual ItemVO Item { get; set; }
        public virtual ItemPriceChangeVO ItemPriceChange { get; set; }
    }

    public class ItemPriceChangeMap : Data.Mapping.EntityWithNameMapping<ItemPriceChangeVO>
    {
        public ItemPriceChangeMap()
        {
            Map(e => e.Code).Index("ItemPriceChangeVO_Code");
            Map(e => e.Number);
            Map(e => e.EffectDate);
            Map(e => e.ChangedDate);
            Map(e => e.Status);
            // Each line must have ItemPriceChange set before saving, since that column is not
            // nullable. A line taken out of the list is deleted when the header is saved.
            HasMany(e => e.ItemPriceChangeDetails).KeyColumn("ItemPriceChange").Cascade.AllDeleteOrphan().Inverse();
        }
    }

    public class ItemPriceChangeDetailMap : Data.Mapping.EntityWithIdMapping<ItemPriceChangeDetailVO>
    {
        public ItemPriceChangeDetailMap()
        {
            Map(e => e.ItemSequence);
            Map(e => e.OldSalePrice);
            Map(e => e.NewSalePrice);
            Map(e => e.Status);
            // Neither reference cascades, so the item and the header must already be persistent.
            References(x => x.Item, "Item").Not.Nullable().Cascade.None();
            References(x => x.ItemPriceChange, "ItemPriceChange").Not.Nullable().Cascade.None();
        }
    }
}
