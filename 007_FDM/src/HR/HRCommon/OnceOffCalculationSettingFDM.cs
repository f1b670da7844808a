/*
 * Passes once-off calculation settings between the screens and OnceOffCalculationSettingDAO and
 * OnceOffCalculationSettingBE. Lists and single settings are read through the DAO. New settings,
 * saving, and working out a setting's equation go through the BE. Unlike the other classes here,
 * it does not derive from FDMBase.
 */
using System.Collections.Generic;
using Data.DAO.HR.HRCommon;
using Data.VO.HR.HRCommon;
using System;
using Business.HR.HRCommon;

namespace FDM.HR.HRCommon
{
    public class OnceOffCalculationSettingFDM
    {
        /// <summary>
        /// The code is passed to the DAO as the list filter.
        /// </summary>
        public IList<OnceOffCalculationSettingVO> GetOnceOffCalculationSettings(string code)
        {
            return new OnceOffCalculationSettingDAO().GetOnceOffCalculationSettings(code);
        }
        
        public string Delete(OnceOffCalculationSettingVO onceOffCalculationSetting)
        {
            return new OnceOffCalculationSettingBE().GetOnceOffCalculationSettings(onceOffCalculationSetting);
        }
        public OnceOffCalculationSettingVO GetNewOnceOffCalculationSetting()
        {
             return new OnceOffCalculationSettingBE().GetNewOnceOffCalculationSetting();
        }

        public OnceOffCalculationSettingVO GetOnceOffCalculationSetting(Guid onceOffCalculationSettingId)
        {
            return new OnceOffCalculationSettingDAO().GetOnceOffCalculationSetting(onceOffCalculationSettingId);
        }

        public string Persist(OnceOffCalculationSettingVO onceOffCalculationSetting)
        {
           return new OnceOffCalculationSettingBE().Persist(onceOffCalculationSetting);
        }

        /// <summary>
        /// The setting goes by ref, so the BE's result is written into the caller's variable.
        /// </summary>
        public void calcMathEquation(ref OnceOffCalculationSettingVO onceOffCalculationSetting)
        {
            new OnceOffCalculationSettingBE().calcMathEquation(ref onceOffCalculationSetting);
        }
    }
}
