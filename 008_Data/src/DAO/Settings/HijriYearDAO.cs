/*
 * Looks up the Hijri year record whose HijriYear equals the given number, returning a new empty
 * HijriYearVO instead of null when none exists.
 */
using Data.VO.Settings;

namespace Data.DAO.Settings
{
    public class HijriYearDAO : RepositoryBase
    {
        public HijriYearVO GetHijriYearBy(int year)
        {
            var hijriYear = Session.CreateQuery(@"
			FROM HijriYearVO as hijri
			WHERE hijri.HijriYear =:year
			")
            .SetParameter("year", year)
            .UniqueResult<HijriYearVO>();

            if (hijriYear == null)
                hijriYear = new HijriYearVO();
            return hijriYear;
        }
    }

}
