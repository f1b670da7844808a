/*
 * Holds a depreciating asset as an audited persistent entity and maps it to the database with
 * FluentNHibernate. Several derived values (previous amount, accumulated total, last date, current
 * days) are read from the Depreciations list when it has entries and otherwise fall back to stored
 * backing fields. The map persists some of these computed getters, so a save writes the
 * list-derived value whenever entries exist. The collection is loaded ordered by DepreciationDate,
 * which the "last element" logic depends on.
 */
using Data.Mapping;
using FluentNHibernate.Mapping;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using Data.VO.Resources;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.RealEstate;

namespace Data.VO.FixedAsset
{
    /// <summary>
    /// Envers records a revision of this entity in audit tables on each change.
    /// </summary>
    [Audited()]
    public class AmortizationVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual Boolean IsDepreciate { get; set; }
        /// <summary>
        /// Only two distinct values exist: Item, Normal and ChildNode equal Sub, and ParentNode
        /// equals Main, so a comparison with any alias matches its base value.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum NodeTypes
        {
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Main,
            Item = Sub,
            Normal = Sub,
            ChildNode = Sub,
            ParentNode = Main
        }
        public virtual NodeTypes NodeType { get; set; }
        public virtual DateTime StartingDate { get; set; }
        public virtual DateTime FirstDepreciation { get; set; }
        public virtual DateTime DepreciateToDate { get; set; }
        /// <summary>
        /// Counts whole days between LastDepreciationDate and DepreciateToDate, ignoring time of
        /// day; last date on the 10th and to-date on the 25th of the same month gives 15. The
        /// result is negative when DepreciateToDate is earlier.
        /// </summary>
        public virtual int DepreciationDays
        {
            get { return (DepreciateToDate.Date - LastDepreciationDate.Date).Days; }
        }
        public virtual decimal Amount { get; set; }
        public virtual decimal FirstDepreciationAmount { get; set; }
        public virtual decimal DepreciationPerDay { get; set; }
        public virtual decimal CurrentDepreciationAmount { get; set; }
        public virtual string Note { get; set; }
        public virtual byte[] Photo { get; set; }
        public virtual Boolean AutoCalculation { get; set; }
        public virtual bool IsStopped { get; set; }
        public virtual DateTime StoppedDate { get; set; }
        public virtual decimal SaleAmount { get; set; }
        private decimal _previousdepreciatedAmount;
        /// <summary>
        /// Returns the amount of the list's final entry, not a total; after a load that is the
        /// latest-dated one, but entries added in memory sit after it. The backing field is used
        /// only when the list is null or empty.
        /// </summary>
        public virtual decimal PreviousdepreciatedAmount
        {
            get
            {
                if (Depreciations?.Count > 0)
                {                
                    return Depreciations[Depreciations.Count - 1].DepreciationAmount;
                }
                return _previousdepreciatedAmount;            
            }
            set
            {
                _previousdepreciatedAmount = value;
            }
        }
        private decimal _accumulatedDepreciation;
        /// <summary>
        /// Sums every entry, saved or not; amounts 100 and 150 give 250. With no entries it falls
        /// back to the field, which is not mapped, so it holds only what was set in memory.
        /// </summary>
        public virtual decimal AccumulatedDepreciation
        {
            get
            {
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
        /// Amount 1000 with 250 accumulated gives 750.
        /// </summary>
        public virtual decimal NetAmount { get { return Amount - AccumulatedDepreciation; } }
        public virtual DateTime FirstPreviousDepreciationDate { get; set; }
        private DateTime _lastDepreciationDate;
        /// <summary>
        /// Uses the latest DepreciationDate among saved entries (non-empty Id); a list with only
        /// unsaved entries yields FirstDepreciation. With no list, DateTime.MinValue in the field
        /// means unset and also yields FirstDepreciation.
        /// </summary>
        public virtual DateTime LastDepreciationDate
        {
            get
            {
                if (Depreciations?.Count > 0)
                {
                    if (FirstDepreciationAmount > 0 || Depreciations?.Count > 0)
                    {
                        var dep = Depreciations.Where(o => o.Id != Guid.Empty).OrderByDescending(x => x.DepreciationDate)
                            .FirstOrDefault();
                        if (dep != null)
                        {
                            return dep.DepreciationDate;
                        }
                        return FirstDepreciation;
                    }                   
                    
                }
                if (_lastDepreciationDate == DateTime.MinValue)
                {
                    return FirstDepreciation;
                }
                return _lastDepreciationDate;
            }
            set
            {
                _lastDepreciationDate = value;
            }
        }
        /// <summary>
        /// Reports DepreciationDaysNumber of the earliest-dated unsaved entry, or 0 when there is
        /// none; the setter discards its value.
        /// </summary>
        public virtual int CurrentDepreciationDays
        {
            get
            {
                if (Depreciations?.Count > 0)
                {
                    if (Depreciations.Any(o => o.Id == Guid.Empty))
                    {
                        var dep= Depreciations.Where(o => o.Id == Guid.Empty).OrderBy(x => x.DepreciationDate).FirstOrDefault();
                        return dep !=null ? dep.DepreciationDaysNumber : 0;
                    }                    
                }
                return 0;
            }
            set
            {
                
            }

        }
        public virtual AmortizationVO Parent { get; set; }
        public virtual AccountVO AccountCredit { get; set; }
        public virtual AccountVO AccountDebit { get; set; }
        public virtual CostCenterVO CostCenterCredit { get; set; }
        public virtual CostCenterVO CostCenterDebit { get; set; }
        public virtual CustomerSupplierVO Supplier { get; set; }
        public virtual RealEstateVO RealEstate { get; set; }
        public virtual LeaseVO Lease { get; set; }
        public virtual BranchVO Branch { get; set; }
        public virtual ScheduleRecurringVO ScheduleRecurring { get; set; }
        /// <summary>
        /// Starts as an empty list so the count checks above see zero rather than null on a new
        /// instance.
        /// </summary>
        public virtual IList<DepreciationVO> Depreciations { get; set; } = new List<DepreciationVO>();
    }
    public class AmortizationMap : EntityWithNameAndUserEditedMapping<AmortizationVO>
    {
        public AmortizationMap()
        {
            // Code and Number each get their own named unique constraint, so a duplicate of either
            // is rejected independently.
            Map(e => e.Code).UniqueKey("UK_Code");
            Map(e => e.Number).UniqueKey("UK_Number");
            Map(x => x.NodeType);
            Map(x => x.StartingDate);           
            Map(x => x.Amount);
            Map(x => x.DepreciationPerDay);
            // These two columns are written from their getters, so with entries present the stored
            // value is the list-derived one; on load the setter fills the backing field.
            Map(x => x.LastDepreciationDate);
            Map(x => x.PreviousdepreciatedAmount);
            Map(x => x.FirstDepreciation);            
            Map(x => x.DepreciateToDate);
            Map(x => x.Note);
            Map(e => e.Photo).Length(Int32.MaxValue);
            Map(e => e.AutoCalculation);
            Map(e => e.IsStopped);
            Map(e => e.SaleAmount);
            Map(e => e.StoppedDate);
            // These references are joined in the same query and loaded eagerly; the cost centers
            // use default loading.
            References(x => x.Parent, "Parent").Cascade.None().Not.LazyLoad().Fetch.Join();
            References(x => x.AccountCredit, "AccountCredit").Cascade.None().Not.LazyLoad().Fetch.Join();
            References(x => x.AccountDebit, "AccountDebit").Cascade.None().Not.LazyLoad().Fetch.Join();
            References(x => x.CostCenterCredit, "CostCenterCredit").Cascade.None();
            References(x => x.CostCenterDebit, "CostCenterDebit").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None().Not.LazyLoad().Fetch.Join();
            References(x => x.Supplier, "Supplier").Cascade.None().Not.LazyLoad().Fetch.Join();
            // Cascade all makes saving or deleting an amortization save or delete its schedule
            // too.
            References(x => x.ScheduleRecurring, "ScheduleRecurring").Cascade.All().Not.LazyLoad().Fetch.Join();
            References(x => x.Lease, "Lease").Cascade.None().LazyLoad().Fetch.Join();
            References(x => x.RealEstate, "RealEstate").Cascade.None().LazyLoad().Fetch.Join();
            // Inverse means each depreciation row owns the Amortization foreign key;
            // AllDeleteOrphan deletes rows removed from the list, and children load ordered by
            // date in batches of 25.
            HasMany(e => e.Depreciations)
                .KeyColumn("Amortization").Not.LazyLoad().Fetch.Join().Cascade.AllDeleteOrphan()
                .Inverse().Not.KeyNullable().Not.KeyUpdate().OrderBy("DepreciationDate").BatchSize(25);
           
        }
    }
}
