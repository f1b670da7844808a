/*
 * Loads salary calculation settings and makes sure a row exists, creating and storing a default
 * one the first time it is read.
 */
using System.Linq;
using Data.VO.Settings;

namespace Data.DAO.Settings
{
    public class SalaryCalcSettingDAO : RepositoryBase
    {
        public SalaryCalcSettingVO GetSalaryCalcSetting()
        {
            SalaryCalcSettingVO salaryCalcSettingVO;

            salaryCalcSettingVO = Session.QueryOver<SalaryCalcSettingVO>()
             .Take(1).Cacheable().SingleOrDefault();
            // When no row exists, a default VO is stored through a separate SalaryCalcSettingDAO
            // instance. The query then runs again, so the object returned comes from this Session.
            if (salaryCalcSettingVO == null)
            {
                salaryCalcSettingVO = new SalaryCalcSettingVO();
                SalaryCalcSettingDAO salaryCalcSettingDAO = new SalaryCalcSettingDAO();
                salaryCalcSettingDAO.Persist(salaryCalcSettingVO);

                salaryCalcSettingVO = Session.QueryOver<SalaryCalcSettingVO>()
                 .Take(1).Cacheable().SingleOrDefault();
            }
            return salaryCalcSettingVO;
        }

        /// <summary>
        /// Projects only MonthType through QueryOver, without loading the full entity.
        /// </summary>
        public SalaryCalcSettingVO.MonthTypes GetMonthType()
        {
            return Session.QueryOver<SalaryCalcSettingVO>()
                .Select(o => o.MonthType).Cacheable().SingleOrDefault<SalaryCalcSettingVO.MonthTypes>();
        }
    }
}
