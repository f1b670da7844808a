using System;

namespace Data.VO.RealEstate
{
    /// <summary>
    /// One month of the lease dashboard: payment counts and amounts, or lease counts of an expiry
    /// kind. Built in memory, not stored.
    /// </summary>
    public class LeaseReportVO
    {
        public enum Kinds
        {
            OnGoing,
            Expired,
            NearExpired,
            ToBeExpired
        }
        public virtual Kinds Kind { get; set; }
        public virtual DateTime StartDate { get; set; }
        /// <summary>
        /// The year and month of StartDate, e.g. "2024/03"; rows of one month merge on it.
        /// </summary>
        public virtual string Month => StartDate.ToString("yyyy/MM");
        public virtual int Count { get; set; }
        public virtual int CashCount { get; set; }
        public virtual decimal CashTotal { get; set; }
        public virtual int CollectdChequeCount { get; set; }
        public virtual decimal CollectdChequeAmountPaid { get; set; }
        public virtual int ReturnedChequeCount { get; set; }
        public virtual decimal ReturnedChequeAmount { get; set; }
        public virtual int LeaseTotalIncludingTaxCount { get; set; }
        public virtual decimal LeaseTotalIncludingTax { get; set; }
    }
}
