/*
 * Facade for school settings: the two reads each build a new SchoolSettingDAO and return its
 * result, while Persist hands the settings to a new SchoolSettingBE and returns its string result.
 */
using Business.Settings;
using Data.DAO.Settings;
using Data.VO.Settings;
using Data.VO.Store;

namespace FDM.Settings
{
    public class SchoolSettingFDM
    {
        public SchoolSettingVO GetSchoolSetting()
        {
           return new SchoolSettingDAO().GetSchoolSetting();
        }

        public InvoicePropertiesVO getSchoolInvoiceProperty()
        {
            return new SchoolSettingDAO().SchoolInvoiceProperty();
        }

        public string Persist(SchoolSettingVO schoolSetting)
        {
            return new SchoolSettingBE().Persist(schoolSetting);
        }
    }
}
