using CodingSeb.ExpressionEvaluator;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Business.Commons
{
    public static class ExtensionMethods
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T element in source) { action(element); }
        }

        // Method to add an item at the beginning of a list              
        public static void AddToFront<T>(this List<T> list, T item)
        {
            list.Insert(0, item);
        }

        // This method will add all items in a passed-in list to another
        // eliminating any that already exist
        public static void AddList<T>(this IList<T> source,
            IList<T> list)
        {
            // Inserting at the old count keeps new items in their given order after the existing
            // ones. Each insert is seen by later Contains checks, so duplicates within the passed
            // list are dropped too.
            int i = source.Count;
            foreach (var o in list)
                if (!source.Contains(o)) source.Insert(i++, o);
        }

        // This method will add all items in a passed-in list to another
        // allowing any that already exist
        public static void AddListAllowingDuplicates<T>(this IList<T> source,
            IList<T> list)
        {
            int i = source.Count;
            foreach (var o in list)
                source.Insert(i++, o);
        }

        public static IList AddEach<TItem>(this IList<TItem> list)
        {
            foreach (TItem t in list.ToList())
                list.Add(t);

            return list.ToList();
        }

        /// <summary>
        /// The code with its trailing number raised by one, as StringLib.GetLastDigit gives it.
        /// </summary>
        public static string GetLastDigit(this string code)
        {
            return Business.Tools.StringLib.GetLastDigit(code);
        }

        public static bool IsEmailAddressValid(this string emailaddress)
        {
            try
            {
                string patternStrict = @"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,4}$";
                return (Regex.Match(emailaddress, patternStrict)).Success;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public static IList<string> GetSubStrings(this string input,
            string start, string end)
        {
            // Delimiters are escaped so they match literally. The lazy group takes the shortest
            // span, so "[a][b]" with "[" and "]" gives "a" and "b". The dot never crosses a
            // newline.
            Regex r = new Regex(Regex.Escape(start) + "(.*?)" + Regex.Escape(end));
            MatchCollection matches = r.Matches(input);
            IList<string> outputList = new List<string>();
            foreach (Match match in matches)
                outputList.Add(match.Groups[1].Value);
            return outputList;
        }

        public static string NameFormatForIdcardReader(this string input)
        {
            input = input.Replace(",", " ");
            input = input.Replace("   ", " ");
            return input;
        }

        public static string ReplaceWithZero(this string input,
            string start, string end)
        {
            Regex r = new Regex(string.Format(@"\{0}.*?\{1}", start, end));
            return r.Replace(input, "0");
        }

        // Evaluates the given equation and returns its result as a decimal.
        public static decimal EvaluateExpression(this decimal amount,
            string equation)
        {
            ExpressionEvaluator evaluator = new ExpressionEvaluator();
            // Any exception from ScriptEvaluate or from the decimal conversion falls back to
            // Evaluate. A failure there goes to the caller.
            try
            {
                // First attempt parsing as strictly numerical expressions
                // ex: (18 + 25) * 7
                //     ((150 - 23) * 0.60) + (500 - 25) + 3 - 431
                return Convert.ToDecimal(evaluator.ScriptEvaluate(equation));
            }
            catch (Exception)
            {
                // Some expressions contain non-numerical expressions such as Round():
                // ex: round(500000 * .03, 2)
                return Convert.ToDecimal(evaluator.Evaluate(equation));
            }
        }

        public static T EntityClone<T>(this T obj)
        {
            // MemberwiseClone is protected, so it is reached through reflection. The copy is
            // shallow and shares reference fields with the original. A null obj throws on GetType.
            var memberwiseClone = obj.GetType().GetMethod("MemberwiseClone",
                BindingFlags.Instance | BindingFlags.NonPublic);
            return (T)memberwiseClone?.Invoke(obj, null);
        }
    }
}
