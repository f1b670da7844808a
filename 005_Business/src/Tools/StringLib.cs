/*
 * Produces the next code in a sequence by incrementing the trailing number of a given code, and
 * returns "0001" for empty input or any error.
 */
using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Timers;
using KellermanSoftware.CompareNetObjects;
using Data.DAO;

namespace Business.Tools
{
    public class StringLib
    {
        public static string GetLastDigit(string code)
        {
            try
            {
                if (code == null || string.IsNullOrEmpty(code))
                {
                    return "0001";
                }
                // Splitting on runs of non-digits leaves the numeric groups; e.g. "AB12" gives ""
                // and "12", so the prefix is "AB" and the result is "AB13".
                string[] digits = Regex.Split(code, @"\D+");
                Int64 number = 0;
                int lenght = 0;

                if (!string.IsNullOrEmpty(digits[digits.Length - 1]))
                {
                    number = Convert.ToInt64(digits[digits.Length - 1]);
                    lenght = code.Length - digits[digits.Length - 1].Length;
                }
                else
                {
                    // When the code ends in letters, e.g. "12AB", the first group is incremented
                    // and returned alone as "13", without a prefix.
                    number = Convert.ToInt64(digits[0]);
                    lenght = code.Length - digits[0].Length;
                    number = number + 1;
                    return Convert.ToString(number);
                }

                string prefix = code.Substring(0, lenght);
                number += 1;

                return prefix + number;
            }
            catch (Exception)
            {
                // Reached e.g. for "AB", whose groups are all empty so conversion fails, or when
                // the number does not fit in Int64.
                return "0001";
            }

        }
    }
}
