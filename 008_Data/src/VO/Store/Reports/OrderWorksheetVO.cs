/*
 * Carries one row of figures for an item: code and number, pending quantity, actual balance, last
 * purchase, minimum order quantity, seven dated sales quantities and seven week-numbered sales
 * quantities, with links to currency, branch, cost center, supplier, item group, item and unit.
 * Read-only string properties join each rounded quantity with its short date for display, and they
 * treat any date before 1900 as unset. Supplier, ItemGroup, Item and Unit start as new empty
 * objects, while Currency, Branch and CostCenter start null.
 */
using System;
using Data.VO.Accounts;

namespace Data.VO.Store.Reports
{
    public class OrderWorksheetVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual decimal PendingQuantity { get; set; }
        public virtual decimal ActualBalance { get; set; }
        public virtual decimal LastPurchase { get; set; }

        public virtual DateTime LastPurchaseDate { get; set; }
        /// <summary>
        /// Shows the last purchase quantity even when there is no date. A default LastPurchaseDate
        /// (year 1) is below 1900, so 12.345 gives "12.34"; a real date gives "12.34 ,Date: " plus
        /// the short date in the current culture. Decimal.Round rounds halves to even, which is why
        /// 12.345 drops to 12.34.
        /// </summary>
        public string LastPurchaseQuantityDate
        {
            get
            {
                return LastPurchaseDate.Year < 1900 ? string.Format("{0}", Decimal.Round(LastPurchase, 2)) : string.Format("{0} ,Date: {1}", Decimal.Round(LastPurchase, 2), LastPurchaseDate.ToShortDateString());
            }
        }

        public virtual decimal MinimumOrderQuantity { get; set; }
        /// <summary>
        /// SalesDate1 to SalesDate7 pair by number with SalesQuantity1 to SalesQuantity7 below, and
        /// the SalesQuantityDate properties read each pair together.
        /// </summary>
        public virtual DateTime SalesDate1 { get; set; }
        public virtual DateTime SalesDate2 { get; set; }
        public virtual DateTime SalesDate3 { get; set; }
        public virtual DateTime SalesDate4 { get; set; }
        public virtual DateTime SalesDate5 { get; set; }
        public virtual DateTime SalesDate6 { get; set; }
        public virtual DateTime SalesDate7 { get; set; }

        public virtual decimal SalesQuantity1 { get; set; }
        public virtual decimal SalesQuantity2 { get; set; }
        public virtual decimal SalesQuantity3 { get; set; }
        public virtual decimal SalesQuantity4 { get; set; }
        public virtual decimal SalesQuantity5 { get; set; }
        public virtual decimal SalesQuantity6 { get; set; }
        public virtual decimal SalesQuantity7 { get; set; }

        /// <summary>
        /// Returns an empty string when the date is before 1900, so an unset slot hides its
        /// quantity even if that quantity is nonzero. Otherwise 5.005 with a date gives "5.00
        /// ,Date: " followed by the short date.
        /// </summary>
        public string SalesQuantityDate1
        {
            get
            {
                return SalesDate1.Year < 1900 ? "" : string.Format("{0} ,Date: {1}", Decimal.Round(SalesQuantity1, 2), SalesDate1.ToShortDateString());
            }
        }
        /// <summary>
        /// Slots 2 to 7 repeat slot 1's rule with their own date and quantity, so a format change
        /// must be made in all seven.
        /// </summary>
        public string SalesQuantityDate2
        {
            get
            {
                return SalesDate2.Year < 1900 ? "" : string.Format("{0} ,Date: {1}", Decimal.Round(SalesQuantity2, 2), SalesDate2.ToShortDateString());
            }
        }
        public string SalesQuantityDate3
        {
            get
            {
                return SalesDate3.Year < 1900 ? "" : string.Format("{0} ,Date: {1}", Decimal.Round(SalesQuantity3, 2), SalesDate3.ToShortDateString());
            }
        }
        public string SalesQuantityDate4
        {
            get
            {
                return SalesDate4.Year < 1900 ? "" : string.Format("{0} ,Date: {1}", Decimal.Round(SalesQuantity4, 2), SalesDate4.ToShortDateString());
            }
        }
        public string SalesQuantityDate5
        {
            get
            {
                return SalesDate5.Year < 1900 ? "" : string.Format("{0} ,Date: {1}", Decimal.Round(SalesQuantity5, 2), SalesDate5.ToShortDateString());
            }
        }
        public string SalesQuantityDate6
        {
            get
            {
                return SalesDate6.Year < 1900 ? "" : string.Format("{0} ,Date: {1}", Decimal.Round(SalesQuantity6, 2), SalesDate6.ToShortDateString());
            }
        }
        public string SalesQuantityDate7
        {
            get
            {
                return SalesDate7.Year < 1900 ? "" : string.Format("{0} ,Date: {1}", Decimal.Round(SalesQuantity7, 2), SalesDate7.ToShortDateString());
            }
        }

        /// <summary>
        /// Week numbers pair by index with SalesWeekQuantity1 to 7, and unlike the dated slots they
        /// have no formatted string counterpart.
        /// </summary>
        public virtual int SalesWeek1 { get; set; }
        public virtual int SalesWeek2 { get; set; }
        public virtual int SalesWeek3 { get; set; }
        public virtual int SalesWeek4 { get; set; }
        public virtual int SalesWeek5 { get; set; }
        public virtual int SalesWeek6 { get; set; }
        public virtual int SalesWeek7 { get; set; }
        public virtual decimal SalesWeekQuantity1 { get; set; }
        public virtual decimal SalesWeekQuantity2 { get; set; }
        public virtual decimal SalesWeekQuantity3 { get; set; }
        public virtual decimal SalesWeekQuantity4 { get; set; }
        public virtual decimal SalesWeekQuantity5 { get; set; }
        public virtual decimal SalesWeekQuantity6 { get; set; }
        public virtual decimal SalesWeekQuantity7 { get; set; }

        public virtual CurrencyVO Currency { get; set; }
        public virtual Commons.BranchVO Branch { get; set; }
        public virtual CostCenterVO CostCenter { get; set; }

        /// <summary>
        /// These four are created as empty objects, so code can read their members on a freshly
        /// constructed row without a null check.
        /// </summary>
        public virtual CustomerSupplierVO Supplier { get; set; } = new CustomerSupplierVO();
        public virtual StoreVO ItemGroup { get; set; } = new StoreVO();
        public virtual ItemVO Item { get; set; } = new ItemVO();
        public virtual ItemAttributeVO Unit { get; set; } = new ItemAttributeVO();

    }
}
