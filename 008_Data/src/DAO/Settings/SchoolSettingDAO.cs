/*
 * Reads school settings from the first SchoolSettingVO row: the whole entity with a default
 * fallback, or just its sale invoice properties.
 */
using Data.VO.Settings;
using Data.VO.Store;

namespace Data.DAO.Settings
{
    public class SchoolSettingDAO : RepositoryBase
    {
        public SchoolSettingVO GetSchoolSetting()
        {
            var result = Session.CreateQuery(@"
			FROM SchoolSettingVO as schoolSetting
			").SetMaxResults(1).SetCacheable(true).UniqueResult<SchoolSettingVO>();

            return result == null ? new SchoolSettingVO() : result;
        }


        /// <summary>
        /// Returns the InvoiceSaleProperty object linked to the first settings row, or null when
        /// there is no row.
        /// </summary>
        public InvoicePropertiesVO SchoolInvoiceProperty()
        {
            return Session.CreateQuery(@"
            SELECT schoolSetting.InvoiceSaleProperty
			FROM SchoolSettingVO as schoolSetting
			").SetMaxResults(1).SetCacheable(true).UniqueResult<InvoicePropertiesVO>();
        }

    }
}
