/*
 * Saves and deletes once-off calculation settings and fills each new one with a number and a code
 * that is not yet taken. Before saving, Persist validates the setting, then replaces its Amount
 * with the result of its math equation. The equation's bracketed terms are filled from dictionary
 * amounts, and [Quantity] is set to 1.
 */
using System.Collections.Generic;
using System;
using Business.Commons;
using Data.VO.HR.HRCommon;
using Data.DAO.HR;
using Data.DAO.HR.HRCommon;
using Data.DAO.Commons;

namespace Business.HR.HRCommon
{
    public class OnceOffCalculationSettingBE
    {
        OnceOffCalculationSettingDAO _dao = new OnceOffCalculationSettingDAO();
        /// <summary>
        /// Deletes the given setting through the DAO and returns the DAO's result.
        /// </summary>
        public string GetOnceOffCalculationSettings(OnceOffCalculationSettingVO onceOffCalculationSetting)
        {
            return _dao.Delete(onceOffCalculationSetting);
        }
        public string Persist(OnceOffCalculationSettingVO onceOffCalculationSetting)
        {
            validate(ref onceOffCalculationSetting);
            calcMathEquation(ref onceOffCalculationSetting);
            return _dao.Persist(onceOffCalculationSetting);
        }

        /// <summary>
        /// An empty equation leaves Amount as entered. Otherwise the equation's result replaces
        /// Amount, so for these settings the formula decides the saved Amount.
        /// </summary>
        public void calcMathEquation(ref OnceOffCalculationSettingVO onceOffCalculationSetting)
        {
            if (String.IsNullOrEmpty(onceOffCalculationSetting.MathEquation))
            {
                return;
            }
            IList<string> _values = onceOffCalculationSetting.MathEquation.GetSubStrings("[", "]");

            Dictionary<string, decimal> _eleObjects = new HRDictionaryDAO().GetAmounts(_values);
            string _sumEquations = onceOffCalculationSetting.MathEquation;
            foreach (var item in _eleObjects)
            {

                _sumEquations = _sumEquations.Replace("[" + item.Key + "]", Convert.ToString(item.Value));
            }
            if (_sumEquations.Contains("[Quantity]"))
            {
                // [Quantity] is set to 1, so the saved Amount is the value for a single unit; for
                // example, "[Rate]*[Quantity]" with Rate 50 gives 50.
                _sumEquations = _sumEquations.Replace("[Quantity]", "1");
            }
            onceOffCalculationSetting.Amount = onceOffCalculationSetting.Amount.EvaluateExpression(_sumEquations);
        }
        private void validate(ref OnceOffCalculationSettingVO onceOffCalculationSetting)
        {
            if (_dao.IsCodeExist(onceOffCalculationSetting.GetType(), onceOffCalculationSetting.Id, onceOffCalculationSetting.Code, "Code", ""))
            {
                throw new BEException(onceOffCalculationSetting.Code, BEException.MessageNumber.CodeExist);
            }
            // A fixed-amount setting must not have an Amount of zero; settings that are not fixed
            // may have zero.
            if (onceOffCalculationSetting.IsFixedAmount && onceOffCalculationSetting.Amount == 0)
            {
                throw new BEException(onceOffCalculationSetting.Code, BEException.MessageNumber.MustBeGreaterThanZero);
            }
        }

        public OnceOffCalculationSettingVO GetNewOnceOffCalculationSetting()
        {
            OnceOffCalculationSettingVO onceOffCalculationSetting = new OnceOffCalculationSettingVO();
            getLastCodeNumber(ref onceOffCalculationSetting);
            return onceOffCalculationSetting;
        }

        /// <summary>
        /// The code starts as the number's text. While that code is already taken, it is passed
        /// through GetLastDigit again, so the loop ends only when the DAO reports the code as free.
        /// </summary>
        private void getLastCodeNumber(ref OnceOffCalculationSettingVO onceOffCalculationSetting)
        {
            onceOffCalculationSetting.Number = _dao.GetLastNumber(onceOffCalculationSetting.GetType());
            onceOffCalculationSetting.Code = onceOffCalculationSetting.Number.ToString();
            while (_dao.IsCodeExist(onceOffCalculationSetting.GetType(), onceOffCalculationSetting.Id, onceOffCalculationSetting.Code, "Code", ""))
            {
                onceOffCalculationSetting.Code = Tools.StringLib.GetLastDigit(onceOffCalculationSetting.Code);
            }
        }
    }
}
