/*
 * Saves a tax setting through a new TaxSettingDAO and returns the DAO's result string.
 */
using Data.DAO.Settings;
using Data.VO.Settings;


namespace Business.Settings {
  public class TaxSettingBE {
    public  string Persist(TaxSettingVO taxSetting) {
        return  new TaxSettingDAO().Persist(taxSetting);
    }
   }
}
