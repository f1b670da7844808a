using Data.VO.Settings;

namespace Data.DAO.Settings
{
    public class VoucherSettingsDAO : RepositoryBase
    {
        /// <summary>
        /// The single voucher settings row; an empty table gives a new default settings object,
        /// so callers never get null.
        /// </summary>
        public VoucherSettingsVO GetVoucherSettings()
        {
            var result = Session.CreateQuery(@"
			FROM VoucherSettingsVO as voucherSettings
			").SetMaxResults(1).SetCacheable(true).UniqueResult<VoucherSettingsVO>();

            return result == null ? new VoucherSettingsVO() : result;
        }

        /// <summary>
        /// The number of voucher settings rows; there should be one at most.
        /// </summary>
        public long GetRowsCount()
        {
            return Session.CreateQuery(@"
			SELECT COUNT(*)
			FROM VoucherSettingsVO as voucherSettings
			").UniqueResult<long>();
        }
    }
}
