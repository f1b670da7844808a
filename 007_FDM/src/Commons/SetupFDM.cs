/*
 * Saves the pieces entered during setup, each through its own business class: currency, admin
 * user, company branch, voucher settings and financial year.
 */
using Business.Accounts;
using Data.VO.Accounts;
using Data.VO.Settings;
using Business.Settings;
using Data;
using Business;

namespace FDM.Commons
{
    public class SetupFDM:FDMBase
    {
        public void CurrencyPersist(CurrencyVO currency)
        {
            new Business.Accounts.CurrencyBE().Persist(currency);
        }

        public void AdminPersist(Data.UserVO user)
        {
            new Business.UserBE().Persist(user, null);
            // This is set only after the save returns, so if Persist throws, the static current
            // user is left as it was. Once it is set, later code in the process sees this user.
            Data.AppBaseEntity.UserCurrentStatic = user;
        }

        public void CompanyPersist(Data.VO.Commons.BranchVO company)
        {
            new Business.Commons.BranchBE().Persist(company);
        }

        public void FinancialYearPersist(VoucherSettingsVO voucherSettings)
        {
            new VoucherSettingsBE().Persist(voucherSettings);
        }
        public string Persist(FinancialYearVO financialYear)
        {
            return new FinancialYearBE().Persist(financialYear);
        }
    }
}
