/*
 * Saves voucher settings, then refreshes the in-memory auto-post flag and the lease settings that
 * depend on them.
 */
using Business.Tools;
using Data;
using Data.DAO;
using Data.DAO.Commons;
using Data.DAO.Settings;
using Data.VO;
using Data.VO.Settings;

namespace Business.Settings
{
    public class VoucherSettingsBE
    {
        #region Methods

        public string Persist(VoucherSettingsVO voucherSettings)
        {
            VoucherSettingsDAO voucherSettingsDAO = new VoucherSettingsDAO();

            // Saving is refused once the stored row count is above one.
            if (voucherSettingsDAO.GetRowsCount() > 1)
                throw new BEException("", BEException.MessageNumber.VoucherSettingsExist);
           
            string lastCode = voucherSettingsDAO.Persist(voucherSettings);

            // The static flag is updated only after the DAO save returns.
            AppBaseEntity.IsAutoPost = voucherSettings.IsPost;

            Business.RealEstate.LeaseBE leaseBe = new RealEstate.LeaseBE();
            leaseBe.ResetLeaseSetting();
            return lastCode;
        }

        #endregion
    }
}
