using Data.DAO.Settings;
using Data.VO.Settings;
using NLog;
using System;
using System.Net.Mail;

namespace Data.Emailing
{
    /// <summary>
    /// Mails sent outside the reminders: a report exported to mail, and the trouble-shooting mail
    /// of a service that failed to start. Both go through the company's mail settings.
    /// </summary>
    public static class EmailHelper
    {
        /// <summary>
        /// Sends the report's mail (recipients, subject and attachments as the caller built them).
        /// Without a sender the company's account is the sender.
        /// </summary>
        public static void EmailReport(MailMessage msg)
        {
            CompanySettingVO emailSetting = new CompanySettingDAO().getEmailSetting();
            if (msg.From == null)
                msg.From = new MailAddress(emailSetting.Email);
            MailUtility.Send(msg, emailSetting.SmtpHost, emailSetting.Port, emailSetting.Email, emailSetting.EmailPassword);
        }

        /// <summary>
        /// Mails the failure of a service to the company's own account. When that is not possible
        /// (no database session, no mail settings, no server) the reason goes to the log instead.
        /// </summary>
        public static void EmailTroubleShoot(string source, string message, Logger logger)
        {
            try
            {
                CompanySettingVO emailSetting = new CompanySettingDAO().getEmailSetting();
                MailUtility mailUtility = new MailUtility(emailSetting.Signature, emailSetting.SmtpHost, emailSetting.Port, emailSetting.Email, emailSetting.EmailPassword);
                mailUtility.Recipient = emailSetting.Email;
                mailUtility.Subject = string.Format("{0} trouble shoot {1} {2}", source, Environment.MachineName, DateTime.Now);
                mailUtility.Body = message;
                mailUtility.Send().Wait();
            }
            catch (Exception ex)
            {
                logger.Error(ex, string.Format("{0} trouble shoot mail not sent: {1}", source, ex.GetBaseException().Message));
            }
        }
    }
}
