/*
 * Turns a decimal amount into English or Arabic words together with the names of its currency.
 * CurrencyInfo turns a CurrencyVO into the name forms and the number of fraction digits, taken
 * from a fixed table keyed by code, or otherwise from the currency's own fields. The ToWord
 * constructor rounds the amount and splits it once into whole and fraction parts. Both Convert
 * methods then spell each part in three-digit groups and add the name form that the count
 * requires.
 */
namespace Data.VO.Accounts
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The names an amount is spelled out with: the currency and its fraction in English and in
    /// the Arabic forms for one, two, three to ten and eleven and more. Known currency codes (the
    /// list of the currency screen, for example "ar-SA") take their names from the table; any other
    /// currency uses the names stored on it.
    /// </summary>
    public class CurrencyInfo
    {
        /// <summary>
        /// Keys compare case-insensitively, so "AR-SA" finds the same entry as "ar-SA". The lookup
        /// matches CurrencyVO.CurrencyCode against the key, not against the code stored in each
        /// entry, which is why two different keys both give ZAR.
        /// </summary>
        private static readonly Dictionary<string, CurrencyInfo> Known = new Dictionary<string, CurrencyInfo>(StringComparer.OrdinalIgnoreCase)
        {
            { "ar-AE", new CurrencyInfo("AED", "UAE Dirham", "UAE Dirhams", "Fils", "Fils", "درهم إماراتي", "درهمان إماراتيان", "دراهم إماراتية", "درهماً إماراتياً", "فلس", "فلسان", "فلوس", "فلساً", 2) },
            { "ar-SA", new CurrencyInfo("SAR", "Saudi Riyal", "Saudi Riyals", "Halala", "Halalas", "ريال سعودي", "ريالان سعوديان", "ريالات سعودية", "ريالاً سعودياً", "هللة", "هللتان", "هللات", "هللة", 2) },
            { "ar-KW", new CurrencyInfo("KWD", "Kuwaiti Dinar", "Kuwaiti Dinars", "Fils", "Fils", "دينار كويتي", "ديناران كويتيان", "دنانير كويتية", "ديناراً كويتياً", "فلس", "فلسان", "فلوس", "فلساً", 3) },
            { "ar-EG", new CurrencyInfo("EGP", "Egyptian Pound", "Egyptian Pounds", "Piaster", "Piasters", "جنيه مصري", "جنيهان مصريان", "جنيهات مصرية", "جنيهاً مصرياً", "قرش", "قرشان", "قروش", "قرشاً", 2) },
            { "ar-SY", new CurrencyInfo("SYP", "Syrian Pound", "Syrian Pounds", "Piaster", "Piasters", "ليرة سورية", "ليرتان سوريتان", "ليرات سورية", "ليرة سورية", "قرش", "قرشان", "قروش", "قرشاً", 2) },
            { "en-ZA", new CurrencyInfo("ZAR", "South African Rand", "South African Rands", "Cent", "Cents", "راند جنوب أفريقي", "راندان", "راندات", "راندًا", "سنت", "سنتان", "سنتات", "سنتاً", 2) },
            { "en-US", new CurrencyInfo("USD", "US Dollar", "US Dollars", "Cent", "Cents", "دولار أمريكي", "دولاران أمريكيان", "دولارات أمريكية", "دولاراً أمريكياً", "سنت", "سنتان", "سنتات", "سنتاً", 2) },
            { "GBP", new CurrencyInfo("GBP", "Pound Sterling", "Pounds Sterling", "Penny", "Pence", "جنيه إسترليني", "جنيهان إسترلينيان", "جنيهات إسترلينية", "جنيهاً إسترلينياً", "بنس", "بنسان", "بنسات", "بنساً", 2) },
            { "Baht", new CurrencyInfo("THB", "Baht", "Baht", "Satang", "Satang", "بات", "باتان", "باتات", "باتاً", "ساتانج", "ساتانجان", "ساتانجات", "ساتانجاً", 2) },
            { "Swaziland-Franc", new CurrencyInfo("SZL", "Lilangeni", "Emalangeni", "Cent", "Cents", "ليلانجيني", "ليلانجينيان", "ليلانجينيات", "ليلانجيني", "سنت", "سنتان", "سنتات", "سنتاً", 2) },
            { "Euro", new CurrencyInfo("EUR", "Euro", "Euros", "Cent", "Cents", "يورو", "يوروان", "يوروات", "يورو", "سنت", "سنتان", "سنتات", "سنتاً", 2) },
            { "Rand", new CurrencyInfo("ZAR", "Rand", "Rands", "Cent", "Cents", "راند", "راندان", "راندات", "راندًا", "سنت", "سنتان", "سنتات", "سنتاً", 2) }
        };

        public string CurrencyCode { get; private set; }

        public string EnglishCurrencyName { get; private set; }

        public string EnglishPluralCurrencyName { get; private set; }

        public string EnglishCurrencyPartName { get; private set; }

        public string EnglishPluralCurrencyPartName { get; private set; }

        public string Arabic1CurrencyName { get; private set; }

        public string Arabic2CurrencyName { get; private set; }

        public string Arabic310CurrencyName { get; private set; }

        public string Arabic1199CurrencyName { get; private set; }

        public string Arabic1CurrencyPartName { get; private set; }

        public string Arabic2CurrencyPartName { get; private set; }

        public string Arabic310CurrencyPartName { get; private set; }

        public string Arabic1199CurrencyPartName { get; private set; }

        /// <summary>
        /// The number of fraction digits, for example 2 for halalas and 3 for fils of a dinar.
        /// </summary>
        public int PartPrecision { get; private set; }

        /// <summary>
        /// Because this constructor is private, outside code can only get a CurrencyInfo from the
        /// CurrencyVO constructor, which copies either a table entry or a fallback built here.
        /// </summary>
        private CurrencyInfo(string code, string english, string englishPlural, string englishPart, string englishPartPlural,
            string arabic1, string arabic2, string arabic310, string arabic1199,
            string arabicPart1, string arabicPart2, string arabicPart310, string arabicPart1199, int partPrecision)
        {
            CurrencyCode = code;
            EnglishCurrencyName = english;
            EnglishPluralCurrencyName = englishPlural;
            EnglishCurrencyPartName = englishPart;
            EnglishPluralCurrencyPartName = englishPartPlural;
            Arabic1CurrencyName = arabic1;
            Arabic2CurrencyName = arabic2;
            Arabic310CurrencyName = arabic310;
            Arabic1199CurrencyName = arabic1199;
            Arabic1CurrencyPartName = arabicPart1;
            Arabic2CurrencyPartName = arabicPart2;
            Arabic310CurrencyPartName = arabicPart310;
            Arabic1199CurrencyPartName = arabicPart1199;
            PartPrecision = partPrecision;
        }

        /// <summary>
        /// Takes the table entry of currency.CurrencyCode when there is one. Otherwise the names
        /// come from the currency itself (LocalName, EnglishName and their sub names), and a null
        /// currency gives empty names with 2 fraction digits.
        /// </summary>
        public CurrencyInfo(CurrencyVO currency)
        {
            CurrencyInfo known;
            // A null currency or an empty code skips the lookup, and a code not found in the table
            // falls through to the fallback below.
            if (currency != null && !string.IsNullOrEmpty(currency.CurrencyCode) && Known.TryGetValue(currency.CurrencyCode, out known))
            {
                CopyFrom(known);
                return;
            }
            string english = currency?.EnglishName ?? "";
            string englishPart = currency?.EnglishSubName ?? "";
            string arabic = currency?.LocalName ?? "";
            string arabicPart = currency?.LocalSubName ?? "";
            // The fallback has one form per language: the English singular and plural both use
            // EnglishName, and all four Arabic forms use LocalName. ShortName is preferred over
            // CurrencyCode. A Fraction of zero or less becomes 2, so with Fraction 0, 10.5 still
            // splits into 10 and 50.
            CopyFrom(new CurrencyInfo(currency?.ShortName ?? currency?.CurrencyCode ?? "", english, english, englishPart, englishPart,
                arabic, arabic, arabic, arabic, arabicPart, arabicPart, arabicPart, arabicPart,
                currency != null && currency.Fraction > 0 ? currency.Fraction : 2));
        }

        /// <summary>
        /// A constructor cannot replace this, so the chosen entry is copied one property at a time.
        /// A property added to the class must also be copied here, or it stays at its default.
        /// </summary>
        private void CopyFrom(CurrencyInfo other)
        {
            CurrencyCode = other.CurrencyCode;
            EnglishCurrencyName = other.EnglishCurrencyName;
            EnglishPluralCurrencyName = other.EnglishPluralCurrencyName;
            EnglishCurrencyPartName = other.EnglishCurrencyPartName;
            EnglishPluralCurrencyPartName = other.EnglishPluralCurrencyPartName;
            Arabic1CurrencyName = other.Arabic1CurrencyName;
            Arabic2CurrencyName = other.Arabic2CurrencyName;
            Arabic310CurrencyName = other.Arabic310CurrencyName;
            Arabic1199CurrencyName = other.Arabic1199CurrencyName;
            Arabic1CurrencyPartName = other.Arabic1CurrencyPartName;
            Arabic2CurrencyPartName = other.Arabic2CurrencyPartName;
            Arabic310CurrencyPartName = other.Arabic310CurrencyPartName;
            Arabic1199CurrencyPartName = other.Arabic1199CurrencyPartName;
            PartPrecision = other.PartPrecision;
        }
    }

    /// <summary>
    /// Spells out an amount with its currency, for printed vouchers, cheques and invoices. For
    /// example 1250.50 riyals gives "One Thousand Two Hundred Fifty Saudi Riyals and Fifty
    /// Halalas" in English. A negative amount is spelled as its absolute value.
    /// </summary>
    public class ToWord
    {
        private static readonly string[] EnglishOnes =
        {
            "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve",
            "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen"
        };

        /// <summary>
        /// The array is indexed by the tens digit. Entries 0 and 1 are empty because numbers below
        /// 20 come from EnglishOnes.
        /// </summary>
        private static readonly string[] EnglishTens =
        {
            "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety"
        };

        /// <summary>
        /// The index counts three-digit groups from the right, so the whole part must stay below
        /// 10^15 for the group index to stay within these five entries.
        /// </summary>
        private static readonly string[] EnglishGroups = { "", "Thousand", "Million", "Billion", "Trillion" };

        /// <summary>
        /// Unlike EnglishOnes, index 0 here is empty: zero is handled in ArabicWithName, and the
        /// digit helpers only read indexes above 0.
        /// </summary>
        private static readonly string[] ArabicOnes =
        {
            "", "واحد", "اثنان", "ثلاثة", "أربعة", "خمسة", "ستة", "سبعة", "ثمانية", "تسعة", "عشرة",
            "أحد عشر", "اثنا عشر", "ثلاثة عشر", "أربعة عشر", "خمسة عشر", "ستة عشر", "سبعة عشر", "ثمانية عشر", "تسعة عشر"
        };

        private static readonly string[] ArabicTens =
        {
            "", "", "عشرون", "ثلاثون", "أربعون", "خمسون", "ستون", "سبعون", "ثمانون", "تسعون"
        };

        /// <summary>
        /// Each hundreds digit has its own full word, so 200 gets its own form instead of being
        /// built from two and hundred.
        /// </summary>
        private static readonly string[] ArabicHundreds =
        {
            "", "مائة", "مئتان", "ثلاثمائة", "أربعمائة", "خمسمائة", "ستمائة", "سبعمائة", "ثمانمائة", "تسعمائة"
        };

        // Singular, dual, plural (3 to 10) and the form after eleven and more, per group.
        private static readonly string[][] ArabicGroups =
        {
            new[] { "", "", "", "" },
            new[] { "ألف", "ألفان", "آلاف", "ألفاً" },
            new[] { "مليون", "مليونان", "ملايين", "مليوناً" },
            new[] { "مليار", "ملياران", "مليارات", "ملياراً" },
            new[] { "ترليون", "ترليونان", "ترليونات", "ترليوناً" }
        };

        private readonly CurrencyInfo _currency;
        private readonly long _integerPart;
        private readonly int _fractionPart;

        public ToWord(decimal number, CurrencyInfo currency)
        {
            _currency = currency;
            // The amount is rounded to the currency's precision, with midpoints away from zero,
            // before Abs is applied. So 1250.505 SAR becomes 1250.51, and so does -1250.505. A
            // null currency throws here, because PartPrecision is read at once.
            decimal value = Math.Abs(Math.Round(number, currency.PartPrecision, MidpointRounding.AwayFromZero));
            // The cast to long throws OverflowException when the whole part is outside the range
            // of long.
            _integerPart = (long)Math.Truncate(value);
            // The remainder is already exact to PartPrecision digits, so scaling gives a whole
            // count. For example, 0.51 × 100 = 51 halalas, and for KWD 12.5 gives 0.500 × 1000 =
            // 500 fils.
            _fractionPart = (int)((value - _integerPart) * (decimal)Math.Pow(10, currency.PartPrecision));
        }

        public string ConvertToEnglish()
        {
            // Only a whole part of exactly 1 takes the singular name. So 0 gives "Zero Saudi
            // Riyals" and 21 gives "Twenty-One Saudi Riyals".
            string result = EnglishNumber(_integerPart) + " " +
                (_integerPart == 1 ? _currency.EnglishCurrencyName : _currency.EnglishPluralCurrencyName);
            // A zero fraction is left out completely, so 5.00 reads "Five Saudi Riyals".
            if (_fractionPart > 0)
            {
                result += " and " + EnglishNumber(_fractionPart) + " " +
                    (_fractionPart == 1 ? _currency.EnglishCurrencyPartName : _currency.EnglishPluralCurrencyPartName);
            }
            // Trim removes the trailing space left behind when the currency name is empty, as in
            // the fallback for a null currency.
            return result.Trim();
        }

        public string ConvertToArabic()
        {
            string result = ArabicWithName(_integerPart, _currency.Arabic1CurrencyName, _currency.Arabic2CurrencyName,
                _currency.Arabic310CurrencyName, _currency.Arabic1199CurrencyName);
            if (_fractionPart > 0)
            {
                // The Arabic conjunction is attached directly to the fraction words. The fraction
                // gets its own name form by count, so 51 halalas takes the eleven-and-more form.
                result += " و" + ArabicWithName(_fractionPart, _currency.Arabic1CurrencyPartName, _currency.Arabic2CurrencyPartName,
                    _currency.Arabic310CurrencyPartName, _currency.Arabic1199CurrencyPartName);
            }
            return result.Trim();
        }

        private static string EnglishNumber(long number)
        {
            if (number == 0)
                return EnglishOnes[0];
            List<string> parts = new List<string>();
            int group = 0;
            while (number > 0)
            {
                // Each pass takes the lowest three digits and skips groups that are zero, so
                // 1000005 gives "One Million Five" with no empty Thousand.
                int hundreds = (int)(number % 1000);
                if (hundreds > 0)
                {
                    string words = EnglishHundreds(hundreds);
                    // Groups are read from the lowest up, so each one is inserted at the front:
                    // for 1250, "Two Hundred Fifty" comes first and "One Thousand" is then put
                    // before it.
                    parts.Insert(0, group > 0 ? words + " " + EnglishGroups[group] : words);
                }
                number /= 1000;
                group++;
            }
            return string.Join(" ", parts);
        }

        private static string EnglishHundreds(int number)
        {
            List<string> words = new List<string>();
            // The hundreds digit is spelled first, then whatever remains below 100, so 105 gives
            // "One Hundred Five" and 340 gives "Three Hundred Forty".
            if (number >= 100)
            {
                words.Add(EnglishOnes[number / 100] + " Hundred");
                number %= 100;
            }
            if (number >= 20)
            {
                // Tens and units are joined with a hyphen, so 45 gives "Forty-Five", while an
                // exact ten such as 40 stays a single word.
                words.Add(number % 10 > 0 ? EnglishTens[number / 10] + "-" + EnglishOnes[number % 10] : EnglishTens[number / 10]);
            }
            else if (number > 0)
            {
                words.Add(EnglishOnes[number]);
            }
            return string.Join(" ", words);
        }

        /// <summary>
        /// The number followed by the currency name in the form its count takes: one and two are
        /// said by the name alone ("ريال سعودي", "ريالان سعوديان"), 3 to 10 take the plural and
        /// the others the singular accusative.
        /// </summary>
        private static string ArabicWithName(long number, string name1, string name2, string name310, string name1199)
        {
            // Zero is written as the zero word followed by the eleven-and-more form of the name.
            // ConvertToArabic only reaches this case for the whole part, because it passes the
            // fraction only when it is above 0.
            if (number == 0)
                return "صفر " + name1199;
            if (number == 1)
                return name1;
            if (number == 2)
                return name2;
            // The name form depends on the last two digits, not on the whole number: 105 takes
            // name310, 102 and 1001 take name1, and 111 and 1250 take name1199.
            int lastTwo = (int)(number % 100);
            string name = lastTwo >= 3 && lastTwo <= 10 ? name310 : (lastTwo == 1 || lastTwo == 2 ? name1 : name1199);
            return ArabicNumber(number) + " " + name;
        }

        private static string ArabicNumber(long number)
        {
            List<string> parts = new List<string>();
            int group = 0;
            while (number > 0)
            {
                int hundreds = (int)(number % 1000);
                if (hundreds > 0)
                {
                    parts.Insert(0, ArabicGroup(hundreds, group));
                }
                number /= 1000;
                group++;
            }
            // Groups are joined by the Arabic conjunction, which attaches to the first word of the
            // next group.
            return string.Join(" و", parts);
        }

        private static string ArabicGroup(int number, int group)
        {
            // Groups above the units add their group word in the form the group's count requires:
            // 1000 is the bare singular, 2000 the dual, 5000 the count with the plural, and 11000
            // or 100000 the count with the accusative form.
            if (group > 0)
            {
                if (number == 1)
                    return ArabicGroups[group][0];
                if (number == 2)
                    return ArabicGroups[group][1];
                if (number >= 3 && number <= 10)
                    return ArabicHundreds3(number) + " " + ArabicGroups[group][2];
                return ArabicHundreds3(number) + " " + ArabicGroups[group][3];
            }
            return ArabicHundreds3(number);
        }

        private static string ArabicHundreds3(int number)
        {
            List<string> words = new List<string>();
            if (number >= 100)
            {
                words.Add(ArabicHundreds[number / 100]);
                number %= 100;
            }
            if (number >= 20)
            {
                // In Arabic the units come before the tens, so 45 is written as the word for five,
                // the conjunction, and then the word for forty.
                words.Add(number % 10 > 0 ? ArabicOnes[number % 10] + " و" + ArabicTens[number / 10] : ArabicTens[number / 10]);
            }
            else if (number > 0)
            {
                words.Add(ArabicOnes[number]);
            }
            // The hundreds word and the rest are joined with the same conjunction, so 250 is the
            // hundreds word for 2 followed by the tens word for 50.
            return string.Join(" و", words);
        }
    }
}
