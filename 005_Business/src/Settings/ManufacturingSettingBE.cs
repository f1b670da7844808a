/*
 * Saves a manufacturing setting by passing it straight to ManufacturingSettingDAO.Persist, with no
 * checks, and returns that call's result string.
 */
using Data.DAO.Settings;
using Data.VO.Settings;

namespace Business.Settings
{
    public class ManufacturingSettingBE
    {
        public string Persist(ManufacturingSettingVO manufacturingSetting)
        {
            ManufacturingSettingDAO dao = new ManufacturingSettingDAO();
            return dao.Persist(manufacturingSetting);
        }
    }
}
