/*
 * Saves a Hijri year through a new HijriYearDAO and returns the DAO's result string.
 */
using Data.DAO.Settings;
using Data.VO.Settings;


namespace Business.Settings
{
    public class HijriYearBE
    {
      public string Perisit(HijriYearVO hijriYear) {
        return  new HijriYearDAO().Persist(hijriYear);
      }
    }
}
