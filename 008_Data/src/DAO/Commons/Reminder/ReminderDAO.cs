/*
 * Queries reminder settings through the inherited Session. Besides plain lookups and a duplicate
 * check, it tells whether email or SMS reminders are usable by cross-joining reminders with
 * company settings, so results are empty unless the matching company credentials are non-empty.
 * GetReminderEntity and GetReminderEntitySMS return rows of a reminder's Id and two send flags for
 * an entity event. That Id is what GetReceiversEmail and GetReceiversCellPhone take to fetch the
 * receivers' addresses. Several queries are cacheable and read-only, so their results may come
 * from NHibernate's query cache.
 */
using Data.DAO.Commons.NHListener;
using Data.VO.Commons.Reminder;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO.Commons.Reminder
{
    public class ReminderDAO : RepositoryBase
    {
        /// <summary>
        /// UniqueResult returns null when no reminder has the id.
        /// </summary>
        public ReminderVO GetReminder(Guid id)
        {
            return Session.CreateQuery(@"
			FROM ReminderVO as reminder
			WHERE
			reminder.Id =: id
			")
            .SetParameter("id", id).UniqueResult<ReminderVO>();
        }

        /// <summary>
        /// Substring match on any of the three names. An empty searchText binds "%%", which matches every
        /// reminder whose name is not null.
        /// </summary>
        public IList<ReminderVO> getReminders(string searchText)
        {
            return Session.CreateQuery(@"
			FROM ReminderVO as reminder
			WHERE

			reminder.EntityName LIKE :code
			OR reminder.LocalName LIKE :code
		    OR reminder.EnglishName LIKE :code

			")

                   .SetParameter("code", "%" + searchText + "%")

                   .List<ReminderVO>();

        }

        /// <summary>
        /// All four conditions are equality tests, so the flags must match exactly. For example, a
        /// reminder set for both email and SMS is found only when both arguments are true.
        /// </summary>
        public IList<ReminderVO> getActieReminders(ReminderVO.TriggerKinds triggerKind, bool isEmailReminder, bool isSMSReminder)
        {
            return Session.CreateQuery(@"
			FROM ReminderVO as reminder
			WHERE
			reminder.IsActive = :isActive
            AND reminder.TriggerKind= :TriggerKind
            AND reminder.EmailReminder = :EmailReminder
            AND reminder.SMSReminder = :SMSReminder
			")
                    .SetParameter("isActive", true)
                    .SetParameter("TriggerKind", triggerKind)
                    .SetParameter("EmailReminder", isEmailReminder)
                    .SetParameter("SMSReminder", isSMSReminder)
                    .SetReadOnly(true)
                    .List<ReminderVO>();

        }

        /// <summary>
        /// Returns true when another reminder, with a different Id, has the same entity name, kind,
        /// trigger and type; for example, a count of 1 returns true. Leaving out the reminder's own
        /// Id lets an edited reminder be saved without clashing with itself.
        /// </summary>
        public bool checkEntityName(ReminderVO reminder)
        {
            if (Session.CreateQuery(@"
			SELECT COUNT(*) FROM ReminderVO as reminder

            WHERE reminder.EntityName= :entityName
            AND reminder.EntityKind= :EntityKind
            AND reminder.TriggerKind= :TriggerKind
            AND reminder.EntityType= :entityType

            AND reminder.Id <> :id
			")
            .SetParameter("id", reminder.Id)
            .SetParameter("entityName", reminder.EntityName)
            .SetParameter("EntityKind", reminder.EntityKind)
            .SetParameter("TriggerKind", reminder.TriggerKind)
            .SetParameter("entityType", reminder.EntityType)
            .UniqueResult<long>() == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Counts reminder and company-setting pairs from a cross join. The result is true when
        /// some SMS reminder has at least one recipient (customer or supplier, employee, or listed
        /// receivers) and a setting row has a non-empty SMS user name and password.
        /// </summary>
        public bool IsSMSSetup()
        {
            if (Session.CreateQuery(@"
			SELECT COUNT(*)
            FROM ReminderVO as reminder, CompanySettingVO as companySetting

            WHERE
            (
            reminder.SendToCustomerSupplier = 1
            OR reminder.SendToEmployee = 1
            OR (SELECT COUNT(*) FROM reminder.ReminderReceivers) > 0
            )
            AND Length (companySetting.SmsUserName ) > 0
            AND Length (companySetting.SmsPassword ) > 0
            AND reminder.SMSReminder = :sMSReminder
			")
          .SetParameter("sMSReminder", true)
         .SetCacheable(true)
         .SetReadOnly(true)
         .UniqueResult<long>() > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Runs the same test against the email credentials. Unlike IsSMSSetup it does not check
        /// the EmailReminder flag, so any reminder with recipients counts.
        /// </summary>
        public bool IsEmailSetup()
        {
            if (Session.CreateQuery(@"
			SELECT COUNT(*)
            FROM ReminderVO as reminder, CompanySettingVO as companySetting

            WHERE
            (
            reminder.SendToCustomerSupplier = 1
            OR reminder.SendToEmployee = 1
            OR (SELECT COUNT(*) FROM reminder.ReminderReceivers) > 0
            )
            AND Length (companySetting.Email ) > 0
            AND Length (companySetting.EmailPassword ) > 0
			")
         .SetCacheable(true)
         .SetReadOnly(true)
         .UniqueResult<long>() > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Finds email reminders for an entity event whose IsActive equals isActive. A reminder
        /// with a null EntityKind or EntityType matches any kind or type passed in. Each row is an
        /// object array of Id, SendToCustomerSupplier and SendToEmployee. Because of the cross
        /// join, a reminder appears once for each setting row that has email credentials.
        /// </summary>
        public IList GetReminderEntity(string name, string entityKind, string entityType, ReminderVO.TriggerKinds triggerKind, bool isActive)
        {
            return Session.CreateQuery(@"
			SELECT reminder.Id, reminder.SendToCustomerSupplier, reminder.SendToEmployee
            FROM ReminderVO as reminder, CompanySettingVO as companySetting

            WHERE reminder.EntityName= :entityName
            AND ( reminder.EntityKind= :EntityKind OR reminder.EntityKind IS NULL)
            AND (reminder.TriggerKind= :TriggerKind)
            AND ( reminder.EntityType= :entityType OR reminder.EntityType IS NULL)
            AND reminder.IsActive = :isActive
            AND reminder.EmailReminder = :emailReminder
            AND
            (
            reminder.SendToCustomerSupplier = 1
            OR reminder.SendToEmployee = 1
            OR (SELECT COUNT(*) FROM reminder.ReminderReceivers) > 0
            )
            AND Length (companySetting.Email ) > 0
            AND Length (companySetting.EmailPassword ) > 0
			")
            .SetParameter("isActive", isActive)
            .SetParameter("entityName", name)
            .SetParameter("EntityKind", entityKind)
            .SetParameter("TriggerKind", triggerKind)
            .SetParameter("entityType", entityType)
            .SetParameter("emailReminder", true)
            .SetCacheable(true)
            .SetReadOnly(true)
            .List();
        }

        /// <summary>
        /// Returns the receivers' email strings for one reminder. The length test needs at least
        /// two characters, and nothing is returned unless the reminder is flagged for email and its
        /// IsActive equals isActive.
        /// </summary>
        public IList GetReceiversEmail(Guid reminderId, bool isActive)
        {
            return Session.CreateQuery(@"
			SELECT userReceiver.Email
            FROM ReminderReceiverVO as reminderReceiver
            LEFT JOIN  reminderReceiver.Reminder as reminder
            LEFT JOIN  reminderReceiver.UserReceiver as userReceiver

            WHERE
            reminder.Id= :reminderId
            AND reminder.IsActive = :isActive
            AND Length (userReceiver.Email ) > 1
            AND reminder.EmailReminder = :emailReminder
			")
            .SetParameter("isActive", isActive)
            .SetParameter("reminderId", reminderId)
            .SetParameter("emailReminder", true)
             .SetCacheable(true)
            .SetReadOnly(true)
            .List();
        }

        /// <summary>
        /// Returns the user receivers' cell phone values only when the company settings hold SMS
        /// credentials and the reminder is SMS-enabled. Unlike the email version, the values are
        /// not filtered by length. The cross join repeats rows for each setting row that has
        /// credentials.
        /// </summary>
        public IList GetReceiversCellPhone(Guid reminderId, bool isActive)
        {
            return Session.CreateQuery(@"
			SELECT userReceiver.CellPhone
            FROM ReminderReceiverVO as reminderReceiver , CompanySettingVO as companySetting
            LEFT JOIN  reminderReceiver.Reminder as reminder
            LEFT JOIN  reminderReceiver.UserReceiver as userReceiver

            WHERE
            reminder.Id= :reminderId
            AND reminder.IsActive = :isActive
            AND Length (companySetting.SmsUserName ) > 0
            AND Length (companySetting.SmsPassword ) > 0
            AND reminder.SMSReminder = :SMSReminder
			")
            .SetParameter("isActive", isActive)
            .SetParameter("reminderId", reminderId)
            .SetParameter("SMSReminder", true)
             .SetCacheable(true)
            .SetReadOnly(true)
            .List();
        }

        /// <summary>
        /// Works like GetReminderEntity, with the same row shape and the same rule that a null
        /// EntityKind or EntityType matches anything, but it requires the SMS flag and SMS
        /// credentials instead of the email ones.
        /// </summary>
        public IList GetReminderEntitySMS(string name, string entityKind, string entityType, ReminderVO.TriggerKinds triggerKind, bool isActive)
        {
            return Session.CreateQuery(@"
			SELECT reminder.Id, reminder.SendToCustomerSupplier, reminder.SendToEmployee
            FROM ReminderVO as reminder, CompanySettingVO as companySetting

            WHERE reminder.EntityName= :entityName
            AND ( reminder.EntityKind= :EntityKind OR reminder.EntityKind IS NULL)
            AND (reminder.TriggerKind= :TriggerKind)
            AND ( reminder.EntityType= :entityType OR reminder.EntityType IS NULL)
            AND reminder.IsActive = :isActive
            AND reminder.SMSReminder = :sMSReminder
            AND
            (
            reminder.SendToCustomerSupplier = 1
            OR reminder.SendToEmployee = 1
            OR (SELECT COUNT(*) FROM reminder.ReminderReceivers) > 0
            )
            AND Length (companySetting.SmsUserName ) > 0
            AND Length (companySetting.SmsPassword ) > 0
			")
            .SetParameter("isActive", isActive)
            .SetParameter("entityName", name)
            .SetParameter("EntityKind", entityKind)
            .SetParameter("TriggerKind", triggerKind)
            .SetParameter("entityType", entityType)
            .SetParameter("sMSReminder", true)
            .SetCacheable(true)
            .SetReadOnly(true)
            .List();
        }
    }
}
