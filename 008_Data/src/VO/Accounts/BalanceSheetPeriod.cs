namespace Data.VO.Accounts
{
    using System;

    /// <summary>
    /// One period column of a comparative balance sheet: its order number and date range.
    /// </summary>
    public class BalanceSheetPeriod
    {
        public virtual int Number { get; set; }

        public virtual DateTime FromDate { get; set; }

        public virtual DateTime ToDate { get; set; }
    }
}
