/*
 * Forwards manufacturing setting saves to ManufacturingSettingBE, creating a new one for each call
 * and returning its message.
 */
namespace FDM.Settings
{
    using Business.Settings;
    using Data.VO.Settings;

    /// <summary>
    /// ManufacturingSettingFDM
    ///
    ///  FDM class for ManufacturingSettingBE ---> persistManufacturingSetting
    ///  ManufacturingSettingVO
    /// </summary>
    public class ManufacturingSettingFDM : FDMBase
    {
        /// <summary>
        /// The setting object is passed on unchanged.
        /// </summary>
        public string Persist(ManufacturingSettingVO manufacturingSetting)
        {
            return new ManufacturingSettingBE().Persist(manufacturingSetting);
        }
    }
}
