using System;
using System.Collections;
using System.Collections.Generic;
using Data.DAO;
using Data.DAO.Commons;
using Data.VO.Accounts;
using Data.VO.Store;

namespace Business.Commons
{
    /// <summary>
    /// Shared lookups: turns the rows the common queries return into entities for the screens'
    /// drop-downs.
    /// </summary>
    public class CommonBE
    {
        /// <summary>
        /// Cost center rows (Id, LocalName, EnglishName, Code) or loaded cost centers, as cost
        /// centers.
        /// </summary>
        public static IList<CostCenterVO> GetCostCenters(IList rows)
        {
            IList<CostCenterVO> costCenters = new List<CostCenterVO>();
            if (rows == null)
                return costCenters;
            foreach (object row in rows)
            {
                if (row is CostCenterVO costCenter)
                {
                    costCenters.Add(costCenter);
                }
                else if (row is object[] columns)
                {
                    costCenters.Add(new CostCenterVO
                    {
                        Id = (Guid)columns[0],
                        LocalName = Convert.ToString(columns[1]),
                        EnglishName = Convert.ToString(columns[2]),
                        Code = Convert.ToString(columns[3])
                    });
                }
            }
            return costCenters;
        }

        /// <summary>
        /// The currencies of a result set, in their order.
        /// </summary>
        public static IList<CurrencyVO> Getcurrencies(IList rows)
        {
            IList<CurrencyVO> currencies = new List<CurrencyVO>();
            if (rows == null)
                return currencies;
            foreach (object row in rows)
            {
                if (row is CurrencyVO currency)
                    currencies.Add(currency);
            }
            return currencies;
        }

        /// <summary>
        /// Every stored entity of the type, for a drop-down.
        /// </summary>
        public static IList<T> GetEntitySelect<T>(Type type)
        {
            return RepositoryBase.Session.CreateCriteria(type).SetCacheable(true).List<T>();
        }

        /// <summary>
        /// The Arabic name of the day of the week.
        /// </summary>
        public static string DayOfWeekArabic(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday: return "الأحد";
                case DayOfWeek.Monday: return "الإثنين";
                case DayOfWeek.Tuesday: return "الثلاثاء";
                case DayOfWeek.Wednesday: return "الأربعاء";
                case DayOfWeek.Thursday: return "الخميس";
                case DayOfWeek.Friday: return "الجمعة";
                default: return "السبت";
            }
        }

        /// <summary>
        /// Every document property (invoice, voucher, order, maintenance contract, request and job,
        /// stock transfer and cash-up), as properties with their names and icons; invoice
        /// properties keep their invoice kind.
        /// </summary>
        public IList<InvoicePropertiesVO> GetPropertAll(string text)
        {
            return toProperties(CommonDAO.GetPropertAll(text), text);
        }

        /// <summary>
        /// The invoice and voucher properties only, the same way.
        /// </summary>
        public IList<InvoicePropertiesVO> GetProperty_Invoice_Voucher(string text)
        {
            return toProperties(CommonDAO.GetProperty_Invoice_Voucher(text), text);
        }

        private IList<InvoicePropertiesVO> toProperties(IList resultSets, string text)
        {
            IList<InvoicePropertiesVO> properties = new List<InvoicePropertiesVO>();
            if (resultSets == null)
                return properties;
            for (int set = 0; set < resultSets.Count; set++)
            {
                foreach (object[] row in (IList)resultSets[set])
                {
                    InvoicePropertiesVO property = new InvoicePropertiesVO
                    {
                        Id = (Guid)row[0],
                        LocalName = Convert.ToString(row[1]),
                        EnglishName = Convert.ToString(row[2]),
                        ImageIco = row[3] as byte[]
                    };
                    if (set == 0)
                    {
                        property.InvoiceKind = (InvoiceVO.Kinds)row[4];
                        property.IsPointOfSale = Convert.ToBoolean(row[5]);
                    }
                    // The text narrows the list by name, as the search box of the list expects.
                    if (!string.IsNullOrEmpty(text)
                        && (property.LocalName ?? "").IndexOf(text, StringComparison.CurrentCultureIgnoreCase) < 0
                        && (property.EnglishName ?? "").IndexOf(text, StringComparison.CurrentCultureIgnoreCase) < 0)
                        continue;
                    properties.Add(property);
                }
            }
            return properties;
        }
    }
}
