/*
 * Reads tax settings: a taxable check and the whole settings entity with a default fallback.
 */
using Data.VO.Settings;
using System;

namespace Data.DAO.Settings
{
    public class TaxSettingDAO : RepositoryBase
    {
        /// <summary>
        /// The WHERE clause keeps only rows with TaxEnable set, so a true result means at least one
        /// such row exists.
        /// </summary>
        public bool isCompanyTaxable()
        {
            return Session.CreateQuery(@"
			SELECT tax.TaxEnable
			FROM TaxSettingVO as tax
			WHERE 
			tax.TaxEnable =:taxEnable
			
			")
                .SetMaxResults(1)
           .SetParameter<Boolean>("taxEnable", true)
           .SetCacheable(true)
            .UniqueResult<Boolean>();
        }

        public TaxSettingVO GetTaxSetting()
        {
            var result = Session.CreateQuery(@"
			FROM TaxSettingVO as tax
			").SetMaxResults(1).SetCacheable(true).UniqueResult<TaxSettingVO>();


            // A missing row gives a new default TaxSettingVO instead of null.
            return result == null ? new TaxSettingVO() : result;

        }
    }
}
