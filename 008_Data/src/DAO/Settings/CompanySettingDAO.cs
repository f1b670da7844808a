/*
 * Reads the company settings row from CompanySettingVO through HQL on the NHibernate Session. Some
 * methods load the whole entity and fall back to a new default object when no row exists. Others
 * project single columns, or fill only the email or SMS fields of a fresh CompanySettingVO. Each
 * method runs its own query, so no state is shared between calls.
 */
using Data.VO.Settings;
using System;
using System.Collections.Generic;

namespace Data.DAO.Settings
{
    public class CompanySettingDAO : RepositoryBase
    {
        /// <summary>
        /// Loads the whole settings entity from the query cache where possible, and returns a new
        /// default object when the table is empty, so callers never get null.
        /// </summary>
        public CompanySettingVO getCompanySetting()
        {
            var result = Session.CreateQuery(@"
			FROM CompanySettingVO as companySetting
			").SetCacheable(true).UniqueResult<CompanySettingVO>();

            return result == null ? new CompanySettingVO() : result;


        }

        /// <summary>
        /// Projects only the auto-translate flag, without loading the entity.
        /// </summary>
        public bool IsAutoTranslater()
        {
            return Session.CreateQuery(@"
			SELECT 	companySetting.IsAutoTranslater
			FROM CompanySettingVO as companySetting
			").UniqueResult<bool>();
        }

        /// <summary>
        /// The query is read-only and limited to one row. The result is null when no row or no path
        /// is stored.
        /// </summary>
        public string GetBackgroundImagePath()
        {
            return Session.CreateQuery(@"
			SELECT 	companySetting.BackgroundImagePath
			FROM CompanySettingVO as companySetting
			").SetReadOnly(true).SetMaxResults(1).UniqueResult<string>();
        }

        /// <summary>
        /// Returns a new CompanySettingVO with only the five mail fields set; every other property
        /// keeps its default value.
        /// </summary>
        public CompanySettingVO getEmailSetting()
        {
            var result = Session.CreateQuery(@"
			SELECT 	companySetting.Email,companySetting.EmailPassword,companySetting.SmtpHost,companySetting.Port,companySetting.Signature
			FROM CompanySettingVO as companySetting
			").SetCacheable(true).List();

            CompanySettingVO companySettingVO = new CompanySettingVO();
            // With no settings row, the VO is returned with empty mail fields rather than null.
            if (result.Count > 0)
            {
                // Row values are read by position, so indexes 0 to 4 must follow the order of the
                // SELECT list above.
                companySettingVO.Email = (string)((object[])result[0])[0];
                companySettingVO.EmailPassword = (string)((object[])result[0])[1];
                companySettingVO.SmtpHost = (string)((object[])result[0])[2];
                // Convert.ToInt32 accepts whichever numeric type the column is mapped to, and
                // turns a null port into 0.
                companySettingVO.Port = Convert.ToInt32((((object[])result[0])[3]));
                companySettingVO.Signature = (string)((object[])result[0])[4];
            }

            return companySettingVO;
        }

        /// <summary>
        /// Builds an SMS-only VO the same way as getEmailSetting: six projected columns, read by
        /// position.
        /// </summary>
        public CompanySettingVO getSmsSetting()
        {
            var result = Session.CreateQuery(@"
			SELECT 	companySetting.SmsUserName,companySetting.SmsPassword,companySetting.SmsUserType,companySetting.SmsLanguage
            ,companySetting.SmsSenderName,companySetting.SmsProvider
			FROM CompanySettingVO as companySetting
			").SetCacheable(true).List();

            CompanySettingVO companySettingVO = new CompanySettingVO();
            if (result.Count > 0)
            {
                companySettingVO.SmsUserName = (string)((object[])result[0])[0];
                companySettingVO.SmsPassword = (string)((object[])result[0])[1];
                // Unboxing to the enum types works only if the query returns these columns as
                // those enum types, which means they must stay mapped as enums.
                companySettingVO.SmsUserType = (CompanySettingVO.SmsUserTypes)((object[])result[0])[2];
                companySettingVO.SmsLanguage = (CompanySettingVO.SmsLanguages)((object[])result[0])[3];
                companySettingVO.SmsSenderName = (string)((object[])result[0])[4];
                companySettingVO.SmsProvider = (CompanySettingVO.SmsProviders)((object[])result[0])[5];
            }

            return companySettingVO;
        }

        /// <summary>
        /// Reads the country code of the first row.
        /// </summary>
        public string getCountryCode()
        {
            string result = Session.CreateQuery(@"
			SELECT 	companySetting.CountryCode
			FROM CompanySettingVO as companySetting
			").SetMaxResults(1).UniqueResult<string>();


            // Turns a missing row or a null column into an empty string, so callers can use the
            // value without a null check.
            if (result == null) return "";

            return result;
        }

    }
}
