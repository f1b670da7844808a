/*
 * Turns percentage text and arithmetic formulas into amounts measured against a total, and amounts
 * back into percentages. FormulaCalculation evaluates formula text through StringToFormula, a
 * wrapper over ExpressionEvaluator, and passes percentage text to ConvertPercentagetoNumber.
 * Errors inside the conversions come back as 0, and FormulaCalculation and
 * ConvertNumberToPercentage also return 0 when a value exceeds the total it is measured against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CodingSeb.ExpressionEvaluator;

namespace Business.Helpers
{
    public class Calculations
    {
        public decimal ConvertPercentagetoNumber(string percentageText, decimal amount)
        {
            try
            {
                // With a leading '%', every '%' becomes '0', so "%5" reads as "05"; with amount
                // 200 that gives 10.
                if (percentageText.StartsWith("%", StringComparison.CurrentCultureIgnoreCase))
                {
                    return Convert.ToDecimal(percentageText.Replace('%', '0')) * amount / 100;
                }
                else if (percentageText.EndsWith("%", StringComparison.CurrentCultureIgnoreCase))
                {
                    // A trailing '%' is cut off, so "12.5%" with amount 200 gives 12.5 * 200 / 100
                    // = 25.
                    return Convert.ToDecimal(percentageText.Remove(percentageText.Length - 1)) * amount / 100;
                }
                else
                {
                    // Text without a '%' at either end is returned as an absolute amount and is
                    // not scaled by amount.
                    return Convert.ToDecimal(percentageText);
                }
            }catch(Exception ex)
            {
                // Unparsable text, or a null percentageText that makes StartsWith throw, ends here
                // as 0.
                return 0;
            }
        }

        public double FormulaCalculation(string formula, decimal total, bool isPercentage = false)
        {
            double value = 0;
            if (formula == null)
            {
                return 0;
            }
            StringToFormula strToF = new StringToFormula();
            if (isPercentage)
            {
                // The formula result is read as a percentage of total, so "5*2" with total 300
                // becomes "10%" and then 30.
                value = strToF.Eval(formula);
                formula = Convert.ToString(value) + "%";
                value = Convert.ToDouble( ConvertPercentagetoNumber(formula, total));
                // A result above total gives 0, while a result equal to total is kept.
                if(value > (double) total)
                {
                    return 0;
                }
                return value;
            }
            // Text containing '%' is not evaluated as arithmetic, so "10%" with total 50 gives 5.
            if (formula.Contains("%"))
            {
                value = Convert.ToDouble(ConvertPercentagetoNumber(formula, total));
                if (value > (double) total)
                {
                    return 0;
                }
                return value;
            }
            value = strToF.Eval(formula);
            if (value > (double) total)
            {
                return 0;
            }
            return value;
        }

        public decimal ConvertNumberToPercentage(decimal number, decimal amount)
        {
            try
            {

                // 30 of 120 gives 25; a zero amount returns 0, either here or through the caught
                // DivideByZeroException.
                if (number > amount)
                {
                    return 0;
                }
                return (number / amount) * 100;
            }
            catch (Exception e)
            {
                return 0;
            }


        }

        public decimal GetOrginalAmount(decimal percentage, decimal TotalAmount)
        {
            try
            {
                // Strips a percentage markup, so 115 at 15 gives 115 / 1.15 = 100; a percentage of
                // -100 divides by zero and returns 0.
                TotalAmount /= (1 + (percentage / 100));

                return TotalAmount;
            }catch(Exception ex)
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Reads a written formula such as "(100 + 50) * 2" as a number.
    /// </summary>
    public class StringToFormula
    {
        /// <summary>
        /// Evaluates the arithmetic in formula; text that is not a formula reads as 0.
        /// </summary>
        public double Eval(string formula)
        {
            if (string.IsNullOrWhiteSpace(formula))
                return 0;
            try
            {
                return Convert.ToDouble(new ExpressionEvaluator().Evaluate(formula));
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
