using Data.Mapping;
using Data.VO.Accounts;
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.FixedAsset
{
    /// <summary>
    /// One depreciation of a fixed asset or an amortization: its date, the days it covers, the
    /// amount, the net value left and the voucher that posts it.
    /// </summary>
    [Audited()]
    public class DepreciationVO : AppBaseEntity
    {
        public virtual int Number { get; set; }
        public virtual DateTime DepreciationDate { get; set; }
        public virtual int DepreciationDaysNumber { get; set; }
        public virtual decimal DepreciationAmount { get; set; }
        public virtual decimal AssetNetAmount { get; set; }
        /// <summary>
        /// True for the row that carries the depreciation taken before the asset came in; it gets
        /// no voucher.
        /// </summary>
        public virtual bool IsPreviousDepreciation { get; set; }
        public virtual VoucherVO.GenerationTypes GenerationType { get; set; }
        public virtual FixedAssetVO FixedAsset { get; set; }
        public virtual AmortizationVO Amortization { get; set; }
        public virtual VoucherVO Voucher { get; set; }
    }

    public class DepreciationMap : EntityWithUserEditedMapping<DepreciationVO>
    {
        public DepreciationMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Number);
            Map(e => e.DepreciationDate);
            Map(e => e.DepreciationDaysNumber);
            Map(e => e.DepreciationAmount);
            Map(e => e.AssetNetAmount);
            Map(e => e.IsPreviousDepreciation);
            Map(e => e.GenerationType);
            References(x => x.FixedAsset, "FixedAsset").Cascade.None();
            References(x => x.Amortization, "Amortization").Cascade.None();
            References(x => x.Voucher, "Voucher").Cascade.All();
        }
    }
}
