namespace AppServer.Translataion
{
    /// <summary>
    /// Fills the other-language name of an entity from the one just typed. No translation
    /// service is reached from here: an empty target takes the typed text as it is, and a target
    /// the user already filled is kept.
    /// </summary>
    public static class TranslatHelper
    {
        /// <summary>
        /// The English name for arabicText; english is the English name already in the box.
        /// </summary>
        public static string TranslateToEnglish(string arabicText, string english)
        {
            return fill(arabicText, english);
        }

        /// <summary>
        /// The Arabic name for englishText; arabic is the Arabic name already in the box.
        /// </summary>
        public static string TranslateToArabic(string englishText, string arabic)
        {
            return fill(englishText, arabic);
        }

        private static string fill(string source, string target)
        {
            if (!string.IsNullOrWhiteSpace(target)) return target;
            return source ?? string.Empty;
        }
    }
}
