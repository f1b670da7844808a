/*
 * Loads the single manufacturing settings row and falls back to a new default object, so callers
 * never receive null.
 */
using Data.VO.Settings;
using System.Linq;

namespace Data.DAO.Settings
{
    public class ManufacturingSettingDAO : RepositoryBase
    {
        public ManufacturingSettingVO GetManufacturingSetting()
        {
            ManufacturingSettingVO setting = Session.QueryOver<ManufacturingSettingVO>().SingleOrDefault();
            if (setting == null)
                setting = new ManufacturingSettingVO();
            return setting;
        }
    }
}
