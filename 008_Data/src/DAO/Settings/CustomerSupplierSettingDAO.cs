/*
 * Reads customer and supplier display settings from the first CustomerSupplierSettingVO row: the
 * whole entity, a per-kind list limit, or a set of ledger flags returned by name.
 */
using Data.VO.Accounts;
using Data.VO.Settings;
using NHibernate.Transform;
using System.Collections.Generic;

namespace Data.DAO.Settings
{
    public class CustomerSupplierSettingDAO : RepositoryBase
    {
        public CustomerSupplierSettingVO GetCustomerSupplierSetting()
        {
            // Take(1) with SingleOrDefault yields the first row or null; a null result is replaced
            // by a new default object.
            CustomerSupplierSettingVO customerSupplierSettingVO = Session.QueryOver<CustomerSupplierSettingVO>()
          .Take(1).Cacheable().SingleOrDefault<CustomerSupplierSettingVO>();
            return customerSupplierSettingVO ?? new CustomerSupplierSettingVO();
        }

        public int GetCustomerSupplierLimit(CustomerSupplierVO.Kinds kind)
        {
            // Picks the column to project. Supplier uses SupplierShowLimit, and every other kind
            // uses CustomerShowLimit.
            string limitColumn = "CustomerShowLimit";

            if (kind == CustomerSupplierVO.Kinds.Supplier)
                limitColumn = "SupplierShowLimit";


            var SettingLimit = Session.CreateQuery(@"
			SELECT " + limitColumn + " from CustomerSupplierSettingVO"
			).SetMaxResults(1).SetReadOnly(true).UniqueResult<int>();

            // A stored limit of 0 means no limit. For example, CustomerShowLimit = 0 returns
            // int.MaxValue, while 50 returns 50.
            if (SettingLimit == 0)
                SettingLimit = int.MaxValue;

            return SettingLimit;

        }
        public Dictionary<string, bool> GetLedgerSetting()
        {
            var result = Session.CreateQuery(@"
			SELECT setting.GroupByDate ,setting.PreviousBalance ,setting.AggregationAccounts ,setting.AggregationEntryVouchers
            from CustomerSupplierSettingVO setting"
			).SetMaxResults(1).SetReadOnly(true).List();

            // Keys are the fixed names GroupByDate, PreviousBalance, AggregationAccounts and
            // AggregationEntryVouchers. If the table is empty, the dictionary stays empty, so
            // callers must check that a key exists.
            Dictionary<string, bool> dic = new Dictionary<string, bool>();

            // SetMaxResults(1) means this loop runs at most once, so Add never meets a duplicate
            // key. Convert.ToBoolean turns a null column into false.
            foreach (object[] row in result)
            {
                dic.Add("GroupByDate", System.Convert.ToBoolean(row[0]));
                dic.Add("PreviousBalance", System.Convert.ToBoolean(row[1]));
                dic.Add("AggregationAccounts", System.Convert.ToBoolean(row[2]));
                dic.Add("AggregationEntryVouchers", System.Convert.ToBoolean(row[3]));
            }

            return dic;
        }
    }
}
