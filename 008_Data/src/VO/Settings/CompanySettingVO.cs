/*
 * Holds the company-wide appearance, e-mail and SMS settings in one audited, cached entity and
 * maps each field to its own column. The e-mail fields describe the SMTP account. The SMS fields
 * describe the gateway account, with its user type, language and provider stored as enums.
 */
namespace Data.VO.Settings
{
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// The single company-wide settings row: appearance, mail and SMS accounts.
    /// </summary>
    [Audited]
    public class CompanySettingVO : AppBaseEntity
    {
        public virtual string BackgroundImagePath { get; set; }

        public virtual string CountryCode { get; set; }

        public virtual bool IsAutoTranslater { get; set; }

        public virtual bool IsSewingCompany { get; set; }

        public virtual bool DeleteTemplateAfterOpenning { get; set; }

        #region e-mail
        public virtual string Email { get; set; }

        public virtual string EmailPassword { get; set; }

        public virtual string SmtpHost { get; set; }

        /// <summary>
        /// The SMTP port, kept as a plain number; a new row holds 0 until it is set.
        /// </summary>
        public virtual int Port { get; set; }

        public virtual string Signature { get; set; }
        #endregion

        #region sms
        public virtual string SmsUserName { get; set; }

        public virtual string SmsPassword { get; set; }

        public virtual string SmsSenderName { get; set; }

        public virtual string SmsPhoneNumber { get; set; }

        public virtual string SmsUrl { get; set; }

        public virtual string SmsApiParameter { get; set; }

        public virtual SmsUserTypes SmsUserType { get; set; }

        public virtual SmsLanguages SmsLanguage { get; set; }

        public virtual SmsProviders SmsProvider { get; set; }
        #endregion

        /// <summary>
        /// The same values as the SMS service's UserType.
        /// </summary>
        public enum SmsUserTypes
        {
            /// <summary>
            /// Members take the implicit values 0 and 1 in order. SmsUserType is persisted by the
            /// mapping, so renaming or reordering these members changes how stored rows read back;
            /// the same holds for the two enums below.
            /// </summary>
            Admin,
            User
        }

        /// <summary>
        /// The same values as the SMS service's SmsLanguage.
        /// </summary>
        public enum SmsLanguages
        {
            Arabic,
            English
        }

        /// <summary>
        /// The SMS gateways Data has clients for: Data.SmsService and Data.Jawalbsms.
        /// </summary>
        public enum SmsProviders
        {
            /// <summary>
            /// Stored through SmsProvider, so changing these members changes which gateway a saved
            /// row selects.
            /// </summary>
            Waselny,
            Jawalbsms
        }
    }

    public class CompanySettingMap : EntityWithNameMapping<CompanySettingVO>
    {
        public CompanySettingMap()
        {
            // Non-strict read-write caching keeps the row in NHibernate's second-level cache and
            // refreshes it after updates without locking, so another session may briefly read old
            // values.
            Cache.NonStrictReadWrite();
            Map(e => e.BackgroundImagePath);
            Map(e => e.CountryCode);
            Map(e => e.IsAutoTranslater);
            Map(e => e.IsSewingCompany);
            Map(e => e.DeleteTemplateAfterOpenning);
            Map(e => e.Email);
            Map(e => e.EmailPassword);
            Map(e => e.SmtpHost);
            Map(e => e.Port);
            // Signature is given 4000 characters so that a long mail signature fits; the other
            // strings keep the mapping's default length.
            Map(e => e.Signature).Length(4000);
            Map(e => e.SmsUserName);
            Map(e => e.SmsPassword);
            Map(e => e.SmsSenderName);
            Map(e => e.SmsPhoneNumber);
            Map(e => e.SmsUrl);
            Map(e => e.SmsApiParameter);
            Map(e => e.SmsUserType);
            Map(e => e.SmsLanguage);
            Map(e => e.SmsProvider);
        }
    }
}
