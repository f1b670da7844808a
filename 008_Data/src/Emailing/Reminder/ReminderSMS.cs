/*
 * Sends reminder and free-text messages by SMS through SOAP clients. ReminderFire collects
 * receiver numbers for the SMS reminders that match an entity and a trigger, builds the message
 * body through SmsBody, and hands one comma-joined list of distinct numbers to SMSSend. SMSSend
 * reads the company settings on each call and picks the client from the provider. It uses an
 * explicit binding and endpoint when SmsUrl is set, and the client's configured endpoint when it
 * is not. The only shared state is the lazily created Instance.
 */
using Data.DAO.Commons.Reminder;
using Data.DAO.Settings;
using Data.VO.Accounts;
using Data.VO.Commons.Reminder;
using Data.VO.HR.HRCommon;
using Data.VO.RealEstate;
using Data.VO.Settings;
using NLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;

namespace Data.Emailing.Reminder
{
    /// <summary>
    /// Sends reminders and free messages by SMS through the gateway of the company's SMS settings
    /// (Data.SmsService for Waselny, Data.Jawalbsms), at the settings' SmsUrl when one is given.
    /// </summary>
    public class ReminderSMS
    {
        private static volatile ReminderSMS instance;
        public static ReminderSMS Instance
        {
            get
            {
                // Created on the first read that finds no instance, and on the read after null was
                // assigned.
                if (instance == null)
                    instance = new ReminderSMS();

                return instance;
            }

            // Setting null makes the next use start from the saved settings again.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Sends the entity's message to the receivers of every active SMS reminder on it for the
        /// trigger: the reminder's users, the tenant when the reminder goes to the customer, the
        /// employee when it goes to the employee.
        /// </summary>
        public Task ReminderFire(ReminderVO.TriggerKinds triggerKind, EntityBase entity)
        {
            string entityKind = null, entityType = null;
            // EntityKindAndType fills kind and type through the ref arguments and returns the
            // name; all three select the reminders.
            string entityName = ReminderEmail.EntityKindAndType(entity, ref entityKind, ref entityType);

            ReminderDAO reminderDAO = new ReminderDAO();
            // Each row is an object array: [0] is the reminder's Guid, [1] is the customer flag
            // and [2] is the employee flag, as the loop reads them.
            IList reminders = reminderDAO.GetReminderEntitySMS(entityName, entityKind, entityType, triggerKind, true);
            // With no matching reminder, nothing is built and no settings are read.
            if (reminders.Count == 0)
                return Task.CompletedTask;

            List<string> numbers = new List<string>();
            foreach (object[] reminder in reminders)
            {
                // Convert.ToString turns a null cell into an empty string, which the cleanup below
                // removes.
                foreach (object cellPhone in reminderDAO.GetReceiversCellPhone((Guid)reminder[0], true))
                    numbers.Add(Convert.ToString(cellPhone));
                // The tenant comes from a lease, or from a voucher's lease; for any other entity
                // this adds null.
                if (Convert.ToBoolean(reminder[1]))
                    numbers.Add((entity as LeaseVO)?.Tenant?.CellPhone ?? (entity as VoucherVO)?.Lease?.Tenant?.CellPhone);
                // Only a DocumentVO supplies an employee number; other entities add null here.
                if (Convert.ToBoolean(reminder[2]))
                    numbers.Add((entity as DocumentVO)?.Employee?.Contact?.CellPhone);
            }
            // Drops the nulls and empty strings added above, so a reminder whose targets have no
            // phone sends nothing.
            numbers.RemoveAll(string.IsNullOrEmpty);
            if (numbers.Count == 0)
                return Task.CompletedTask;

            // The body stays empty when the entity is none of the three handled types or SmsBody
            // leaves it empty, and then nothing is sent.
            string smsBodyContent = "";
            if (entity is VoucherVO)
                SmsBody.Instance.GetVoucherSmsBody((VoucherVO)entity, triggerKind, ref smsBodyContent);
            else if (entity is LeaseVO)
                SmsBody.Instance.GetLeaseSmsBody((LeaseVO)entity, triggerKind, ref smsBodyContent);
            else if (entity is DocumentVO)
                SmsBody.Instance.GetDocumentSmsBody((DocumentVO)entity, triggerKind, ref smsBodyContent);
            if (string.IsNullOrEmpty(smsBodyContent))
                return Task.CompletedTask;

            // The HashSet drops repeated numbers: "0501", "0502", "0501" become the two numbers
            // "0501" and "0502". SMSSend's answer is discarded here, so a failure shows only in
            // the log.
            SMSSend(new StringBuilder(string.Join(",", new HashSet<string>(numbers))), smsBodyContent);
            // All work above runs before this point, so the returned task is already complete.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Sends the message to the numbers (comma separated) and returns the gateway's answer; a
        /// failure is logged and its message returned.
        /// </summary>
        public string SMSSend(StringBuilder toNumbers, string message)
        {
            try
            {
                // Settings are read on every send, so a changed provider or password applies to
                // the next message.
                CompanySettingVO smsSetting = new CompanySettingDAO().getCompanySetting();
                // Every provider value other than the Jawalbsms case takes the default branch.
                switch (smsSetting.SmsProvider)
                {
                    case CompanySettingVO.SmsProviders.Jawalbsms:
                        // The using block disposes the client after the single call.
                        using (Jawalbsms.ServicesSoapClient client = string.IsNullOrEmpty(smsSetting.SmsUrl)
                            ? new Jawalbsms.ServicesSoapClient()
                            : new Jawalbsms.ServicesSoapClient(Binding(smsSetting.SmsUrl), new EndpointAddress(smsSetting.SmsUrl)))
                        {
                            Jawalbsms.ArrayOfString result = client.Send_SMS(smsSetting.SmsUserName, smsSetting.SmsPassword, smsSetting.SmsSenderName, toNumbers.ToString(), message);
                            // A null answer gives an empty string; otherwise the answer's strings
                            // are joined with commas.
                            return result == null ? "" : string.Join(",", result);
                        }
                    default:
                        using (SmsService.ServiceSoapClient client = string.IsNullOrEmpty(smsSetting.SmsUrl)
                            ? new SmsService.ServiceSoapClient()
                            : new SmsService.ServiceSoapClient(Binding(smsSetting.SmsUrl), new EndpointAddress(smsSetting.SmsUrl)))
                        {
                            // Language and user type are cast through int, so the settings' enums
                            // must keep the same numeric values as the service's enums.
                            return client.SendHttpSMS(smsSetting.SmsUserName, smsSetting.SmsPassword, toNumbers.ToString(), message,
                                (SmsService.SmsLanguage)(int)smsSetting.SmsLanguage, smsSetting.SmsSenderName, (SmsService.UserType)(int)smsSetting.SmsUserType);
                        }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Error(ex, "SMS not sent to " + toNumbers + ": " + ex.Message);
                // No exception leaves this method; the caller gets the exception message in place
                // of the gateway's answer.
                return ex.Message;
            }
        }

        private static BasicHttpBinding Binding(string url)
        {
            return new BasicHttpBinding(url.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
        }
    }
}
