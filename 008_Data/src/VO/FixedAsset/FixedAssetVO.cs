/*
 * Describes a fixed asset or asset group and maps it for NHibernate, with its accounts, supplier,
 * branch, recurring schedule and depreciation rows. The depreciation rows load with the asset,
 * sorted by date. Two derived values read those rows and fall back to their own stored field when
 * no row answers: AccumulatedDepreciation sums the amounts, and LastDepreciationDate takes the
 * newest saved row. NetAmount then subtracts that sum from Amount. Saving or deleting the asset
 * carries its depreciation rows and recurring schedule with it, while the parent and the accounts
 * must already exist.
 */
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Data.VO.FixedAsset
{
    /// <summary>
    /// A fixed asset (leaf) or a group of assets (node), with its accounts and its depreciations.
    /// </summary>
    [Audited()]
    public class FixedAssetVO : AppBaseEntity
    {
        /// <summary>
        /// A group (Node) or an asset (Leaf); the other names are the screens' words for the same
        /// two.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum NodeTypes
        {
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Node = 0,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Leaf = 1,
            /// <summary>
            /// These aliases share the numbers of Node and Leaf, so they compare equal to them, and
            /// a switch cannot list an alias beside its original as two case labels.
            /// </summary>
            node = Node,
            Main = Node,
            Sub = Leaf
        }
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum DepreciationMethods
        {
            [DescriptionResourceKey("FixedAssetVO_DepreciationMethods_StraightLineMethod")]
            StraightLineMethod = 0,
            [DescriptionResourceKey("FixedAssetVO_DepreciationMethods_DiminishingBalanceMethod")]
            DiminishingBalanceMethod = 1
        }
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual NodeTypes NodeType { get; set; }
        public virtual DepreciationMethods DepreciationMethod { get; set; }
        public virtual decimal DepreciationAnnualPercentage { get; set; }
        /// <summary>
        /// Each new instance starts at today's date with the time cut to midnight; NHibernate
        /// overwrites it with the stored value on load.
        /// </summary>
        public virtual DateTime PurchaseDate { get; set; } = DateTime.Now.Date;
        public virtual decimal Amount { get; set; }
        public virtual Boolean IsDepreciate { get; set; }
        public virtual Boolean AutoCalculation { get; set; }
        public virtual bool IsSold { get; set; }
        public virtual DateTime SaleDate { get; set; }
        public virtual decimal SaleAmount { get; set; }
        public virtual string Note { get; set; }
        public virtual byte[] Photo { get; set; }
        /// <summary>
        /// Not stored: the amount of the depreciation being calculated.
        /// </summary>
        public virtual decimal CurrentDepreciationAmount { get; set; }
        /// <summary>
        /// Depreciation taken before the asset came into the system; it becomes the first
        /// depreciation row.
        /// </summary>
        public virtual decimal PreviousdepreciatedAmount { get; set; }
        /// <summary>
        /// Used only while the asset has no depreciation rows; once any are loaded, the getter
        /// ignores it.
        /// </summary>
        private decimal _accumulatedDepreciation;
        public virtual decimal AccumulatedDepreciation
        {
            get
            {
                // A null list makes the lifted comparison false, so a null list and an empty list
                // both fall back to the field. With rows of 100 and 150 the result is 250,
                // whatever the field holds.
                if (Depreciations?.Count > 0)
                {
                    return Depreciations.Sum(o => o.DepreciationAmount);
                }
                return _accumulatedDepreciation;
            }
            set
            {
                _accumulatedDepreciation = value;
            }
        }
        /// <summary>
        /// For example, an Amount of 1000 with 250 accumulated gives 750.
        /// </summary>
        public virtual decimal NetAmount { get { return Amount - AccumulatedDepreciation; } }
        private DateTime _lastDepreciationDate;
        /// <summary>
        /// The date of the latest saved depreciation; before any, the stored date, or the purchase
        /// date when none is stored.
        /// </summary>
        public virtual DateTime LastDepreciationDate
        {
            get
            {
                // Rows whose Id is still Guid.Empty are skipped, so a depreciation being built but
                // not yet saved does not move the date: with two saved rows and one newer unsaved
                // row, the later saved row's date is returned.
                var dep = Depreciations?.Where(o => o.Id != Guid.Empty).OrderByDescending(x => x.DepreciationDate).FirstOrDefault();
                if (dep != null)
                {
                    return dep.DepreciationDate;
                }
                if (_lastDepreciationDate == DateTime.MinValue)
                {
                    return PurchaseDate;
                }
                return _lastDepreciationDate;
            }
            set
            {
                _lastDepreciationDate = value;
            }
        }
        public virtual FixedAssetVO Parent { get; set; }
        public virtual AccountVO AccountAsset { get; set; }
        public virtual AccountVO AccountCredit { get; set; }
        public virtual AccountVO AccountDebit { get; set; }
        public virtual CustomerSupplierVO Supplier { get; set; }
        public virtual BranchVO Branch { get; set; }
        public virtual ScheduleRecurringVO ScheduleRecurring { get; set; }
        public virtual IList<DepreciationVO> Depreciations { get; set; } = new List<DepreciationVO>();
    }

    public class FixedAssetMap : EntityWithNameAndUserEditedMapping<FixedAssetVO>
    {
        public FixedAssetMap()
        {
            // Code and Number each get their own unique constraint, so a second asset with either
            // value already taken fails at insert.
            Map(e => e.Code).UniqueKey("UK_Code");
            Map(e => e.Number).UniqueKey("UK_Number");
            Map(x => x.NodeType);
            Map(x => x.DepreciationMethod);
            Map(x => x.DepreciationAnnualPercentage);
            Map(x => x.PurchaseDate);
            Map(x => x.Amount);
            Map(x => x.IsDepreciate);
            Map(x => x.AutoCalculation);
            Map(x => x.IsSold);
            Map(x => x.SaleDate);
            Map(x => x.SaleAmount);
            Map(x => x.Note);
            Map(e => e.Photo).Length(Int32.MaxValue);
            Map(x => x.PreviousdepreciatedAmount);
            // NHibernate writes this column from the getter at flush, so it stores the newest
            // saved depreciation date rather than only the value that was set.
            Map(x => x.LastDepreciationDate);
            // The parent and the three accounts are fetched by join in the same query as the
            // asset; none of them is saved through it, so they must already be persistent.
            References(x => x.Parent, "Parent").Cascade.None().Not.LazyLoad().Fetch.Join();
            References(x => x.AccountAsset, "AccountAsset").Cascade.None().Not.LazyLoad().Fetch.Join();
            References(x => x.AccountCredit, "AccountCredit").Cascade.None().Not.LazyLoad().Fetch.Join();
            References(x => x.AccountDebit, "AccountDebit").Cascade.None().Not.LazyLoad().Fetch.Join();
            References(x => x.Supplier, "Supplier").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None();
            // The recurring schedule is the asset's own: saved, updated and deleted with it.
            References(x => x.ScheduleRecurring, "ScheduleRecurring").Cascade.All();
            // Inverse: the foreign key comes from each depreciation's own reference to the asset,
            // not from this list. A row removed from the list is deleted, and with BatchSize the
            // lists of up to 25 loaded assets come in one query.
            HasMany(e => e.Depreciations)
                .KeyColumn("FixedAsset").Not.LazyLoad().Cascade.AllDeleteOrphan()
                .Inverse().OrderBy("DepreciationDate").BatchSize(25);
        }
    }
}
