/*
 * Loads the real estate settings entity, and returns null instead of a default when loading fails.
 */
using Data.VO.RealEstate;
using Data.VO.Settings;
using System;

namespace Data.DAO.Settings
{
    public class RealEstateSettingDAO : RepositoryBase
    {
        public RealEstateSettingVO GetRealEstateSetting()
        {
            // Any exception from the query is caught and turned into null, so callers must check
            // for null instead of expecting an exception.
            try
            {
                return Session.CreateQuery(@"
				FROM RealEstateSettingVO as realEstateSetting
				").SetMaxResults(1).SetCacheable(true).UniqueResult<RealEstateSettingVO>();
            }
            catch (Exception)
            {
                return null;
            }


        }


    }
}
