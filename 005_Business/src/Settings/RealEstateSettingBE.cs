/*
 * Declares the business class for real estate settings; it has no members.
 */
using Data.DAO.Settings;
using Data.VO.Settings;

namespace Business.Settings
{
    public class RealEstateSettingBE {
    }
}
