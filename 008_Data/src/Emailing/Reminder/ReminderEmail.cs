using Data.DAO;
using Data.DAO.Commons.Reminder;
using Data.DAO.Settings;
using Data.VO.Accounts;
using Data.VO.Commons.Reminder;
using Data.VO.HR.HRCommon;
using Data.VO.RealEstate;
using Data.VO.Settings;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Data.Emailing.Reminder
{
    /// <summary>
    /// Sends reminders by e-mail through the company's mail account, with the entity's template
    /// (EntityEmailTemplate). The mail settings are read once per instance; CompanySettingBE sets
    /// Instance to null when they are saved.
    /// </summary>
    public class ReminderEmail
    {
        private static volatile ReminderEmail instance;
        public static ReminderEmail Instance
        {
            get
            {
                if (instance == null)
                    instance = new ReminderEmail();

                return instance;
            }

            set
            {
                instance = value;
            }
        }

        private CompanySettingVO _emailSetting;

        private CompanySettingVO EmailSetting
        {
            get
            {
                if (_emailSetting == null)
                    _emailSetting = new CompanySettingDAO().getEmailSetting();
                return _emailSetting;
            }
        }

        /// <summary>
        /// Mails the entity's template to the receivers of every active e-mail reminder on it for
        /// the trigger (the reminder's users, the tenant for the customer, the employee), once a
        /// day: the sending is marked in the user tracker (TransationType = trigger, EntityId = the
        /// entity, or a voucher's cheque), and an entity already marked today is not sent again.
        /// isBodyHtml sends the body as HTML, its line breaks as &lt;br/&gt;.
        /// </summary>
        public async Task ReminderFireAsync(ReminderVO.TriggerKinds triggerKind, EntityBase entity, bool isBodyHtml)
        {
            string entityKind = null, entityType = null;
            string entityName = EntityKindAndType(entity, ref entityKind, ref entityType);

            ReminderDAO reminderDAO = new ReminderDAO();
            IList reminders = reminderDAO.GetReminderEntity(entityName, entityKind, entityType, triggerKind, true);
            if (reminders.Count == 0)
                return;

            Guid entityId = (entity as VoucherVO)?.Cheque?.Id ?? entity.Id;
            string mark = string.Format("Reminder {0} {1:yyyy-MM-dd}", triggerKind, DateTime.Today);
            UserTrackerDAO userTrackerDAO = new UserTrackerDAO();
            if (userTrackerDAO.GetBy(mark, entityId).Count > 0)
                return;

            List<string> emails = new List<string>();
            foreach (object[] reminder in reminders)
            {
                foreach (object email in reminderDAO.GetReceiversEmail((Guid)reminder[0], true))
                    emails.Add(Convert.ToString(email));
                if (Convert.ToBoolean(reminder[1]))
                    emails.Add((entity as LeaseVO)?.Tenant?.Email ?? (entity as VoucherVO)?.Lease?.Tenant?.Email);
                if (Convert.ToBoolean(reminder[2]))
                    emails.Add((entity as DocumentVO)?.Employee?.Contact?.Email);
            }
            emails = emails.Where(e => !string.IsNullOrEmpty(e)).Distinct().ToList();
            if (emails.Count == 0)
                return;

            // The default templates are written beside Data.dll (as saving the company settings
            // does) when this installation has none yet.
            if (!System.IO.Directory.Exists(System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("Data.dll", "") + "EntityEmailTemplate"))
                new EntityEmailTemplate().CreateTemplate("");
            EntityEmailTemplate template = new EntityEmailTemplate().Deserialize(TemplateEntityName(entity), TemplateTriggerKind(triggerKind), entity);
            MailUtility mailUtility = new MailUtility(EmailSetting.Signature, EmailSetting.SmtpHost, EmailSetting.Port, EmailSetting.Email, EmailSetting.EmailPassword);
            mailUtility.Recipient = string.Join(",", emails);
            mailUtility.Subject = template.Title;
            mailUtility.Body = isBodyHtml ? template.Body.Replace("\r\n", "<br/>").Replace("\n", "<br/>") : template.Body;
            mailUtility.IsBodyHtml = isBodyHtml;
            await mailUtility.Send();

            UserTrackerVO userTracker = new UserTrackerVO();
            userTracker.EntityId = entityId;
            userTracker.ClassName = entityName;
            userTracker.TransationType = triggerKind;
            userTracker.LocalName = "Reminder";
            userTracker.EnglishName = "Reminder";
            userTracker.Comments = string.Format("{0} {1}: {2}", mark, template.Title, mailUtility.Recipient);
            userTracker.EventDate = DateTime.Now;
            userTracker.MachineName = Environment.MachineName;
            userTrackerDAO.Persist(userTracker);
        }

        /// <summary>
        /// The class name a reminder names (ReminderVO.EntityName), and the kind and type it may
        /// name (null for entities without them).
        /// </summary>
        internal static string EntityKindAndType(EntityBase entity, ref string entityKind, ref string entityType)
        {
            if (entity is VoucherVO voucher)
            {
                entityKind = voucher.VoucherKind.ToString();
                entityType = voucher.VoucherType.ToString();
            }
            return NHibernateUtil.GetClass(entity).Name;
        }

        private static EntityEmailTemplate.EntityNames TemplateEntityName(EntityBase entity)
        {
            if (entity is LeaseVO)
                return EntityEmailTemplate.EntityNames.Lease;
            if (entity is DocumentVO)
                return EntityEmailTemplate.EntityNames.Document;
            switch (((VoucherVO)entity).VoucherKind)
            {
                case VoucherVO.VoucherKinds.Payment:
                    return EntityEmailTemplate.EntityNames.PaymentVoucher;
                case VoucherVO.VoucherKinds.EntryVoucher:
                    return EntityEmailTemplate.EntityNames.EntryVoucher;
                default:
                    return EntityEmailTemplate.EntityNames.ReceiptVoucher;
            }
        }

        /// <summary>
        /// Reminders before a due date and recurring ones use the Date templates; the others have
        /// templates of their own.
        /// </summary>
        private static ReminderVO.TriggerKinds TemplateTriggerKind(ReminderVO.TriggerKinds triggerKind)
        {
            if (triggerKind == ReminderVO.TriggerKinds.BeforeBy || triggerKind == ReminderVO.TriggerKinds.Recurring)
                return ReminderVO.TriggerKinds.Date;
            return triggerKind;
        }
    }
}
