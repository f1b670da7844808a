using System;

namespace Data
{
    /// <summary>
    /// Base of the application's entities: local and English names, creation date, the user who
    /// edited last, and the statics of the running session (language direction, current user,
    /// fraction digits, auto-post and auto-translate).
    /// </summary>
    public class AppBaseEntity : EntityBase
    {
        #region statics
        /// <summary>
        /// True when the interface runs in the local (right-to-left) language.
        /// </summary>
        public static bool RightToLeft { get; set; }

        /// <summary>
        /// The logged-in user.
        /// </summary>
        public static UserVO UserCurrentStatic { get; set; }

        /// <summary>
        /// Decimal places used to round amounts (the local currency's fraction).
        /// </summary>
        public static int Fraction { get; set; } = 2;

        public static bool IsAutoPost { get; set; }

        public static bool IsAutoTranslater { get; set; }
        #endregion

        private string _localName;
        private string _englishName;

        public virtual string LocalName
        {
            get { return _localName; }
            set { _localName = value; }
        }

        public virtual string EnglishName
        {
            get { return _englishName; }
            set { _englishName = value; }
        }

        /// <summary>
        /// The name in the interface language, falling back to the other name when it is empty.
        /// Setting it sets the name of the interface language.
        /// </summary>
        public virtual string Name
        {
            get
            {
                if (RightToLeft)
                    return string.IsNullOrEmpty(LocalName) ? EnglishName : LocalName;
                return string.IsNullOrEmpty(EnglishName) ? LocalName : EnglishName;
            }
            set
            {
                if (RightToLeft)
                    LocalName = value;
                else
                    EnglishName = value;
            }
        }

        public virtual DateTime CreatedDate { get; set; } = DateTime.Now;

        public virtual UserVO UserEdited { get; set; }
    }
}
