/*
 * Holds the business rules for reminders. Reads and deletes pass straight to ReminderDAO, while
 * Persist runs validation first, so an invalid reminder throws BEException and nothing is saved.
 * GetReminderEntity builds a fixed list of eight kinds of entity a reminder can target. Each pairs
 * an Arabic and an English display name with the short type name of the matching VO class.
 */
using Data.DAO;
using Data.DAO.Commons.Reminder;
using Data.VO.Accounts;
using Data.VO.Commons.Reminder;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using Data.VO.HR.Salary;
using Data.VO.RealEstate;
using Data.VO.Store;
using System.Collections.Generic;
using System.Linq;
using static Data.VO.Commons.Reminder.ReminderVO;

namespace Business.Commons.Reminder
{
    public class ReminderBE
    {
        /// <summary>
        /// One DAO per instance, shared by every method.
        /// </summary>
        ReminderDAO _dao = new ReminderDAO();

        public IList<ReminderVO> getReminders(string str)
        {
            return _dao.getReminders(str);
        }

        public ReminderVO GetNewReminder()
        {
            return new ReminderVO();
        }

        public string Persist(ReminderVO reminder)
        {
            validation(reminder);
            return _dao.Persist(reminder);
        }

        private void validation(ReminderVO reminder)
        {
            // A reminder must name the entity it is attached to, and an empty or null name is
            // refused.
            if (string.IsNullOrEmpty(reminder.EntityName))
            {
                throw new BEException(reminder.EntityName, BEException.MessageNumber.ProvideEntity);
            }

            // A date-triggered reminder needs at least one recurrence entry, while other trigger
            // kinds may have none.
            if (reminder.TriggerKind == TriggerKinds.Date && reminder.ReminderRecurrings.Count == 0)
            {
                throw new BEException(reminder.EntityName, BEException.MessageNumber.ProvideDate);
            }
            // Each recurrence entry is capped at 255 days either side. DaysBefore 255 passes,
            // while 300 throws and the error text ends with " > 255".
            if (reminder.ReminderRecurrings.Any(o => o.DaysBefore > 255 || o.DaysAfter > 255))
            {
                throw new BEException(reminder.EntityName + " > 255", BEException.MessageNumber.NumberDaysMustNotBeLonger);
            }

        }

        public string Delete(ReminderVO reminder)
        {
            return _dao.Delete(reminder);
        }
        /// <summary>
        /// The list is rebuilt on every call in a fixed order, whatever text is passed.
        /// </summary>
        public IList<ReminderEntityVO> GetReminderEntity(string text)
        {
            List<ReminderEntityVO> reminderEntities = new List<ReminderEntityVO>();
            ReminderEntityVO entity = new ReminderEntityVO();
            entity.LocalName = "السندات";
            entity.EnglishName = "Voucher";
            // Type.Name gives the class name without its namespace, here "VoucherVO", and that
            // string is the stored EntityName.
            entity.EntityName = typeof(VoucherVO).Name;
            reminderEntities.Add(entity);

            entity = new ReminderEntityVO();
            entity.LocalName = "الفواتير";
            entity.EnglishName = "Invoice";
            entity.EntityName = typeof(InvoiceVO).Name;
            reminderEntities.Add(entity);

            entity = new ReminderEntityVO();
            entity.LocalName = "الطلبيات";
            entity.EnglishName = "Order";
            entity.EntityName = typeof(OrderVO).Name;
            reminderEntities.Add(entity);


            entity = new ReminderEntityVO();
            entity.LocalName = "العملاء & الموردين";
            entity.EnglishName = "Customer & Supplier";
            entity.EntityName = typeof(CustomerSupplierVO).Name;
            reminderEntities.Add(entity);

            entity = new ReminderEntityVO();
            entity.LocalName = "الموظفين";
            entity.EnglishName = "Employee";
            entity.EntityName = typeof(EmployeeVO).Name;
            reminderEntities.Add(entity);

            entity = new ReminderEntityVO();
            entity.LocalName = "الوثائق";
            entity.EnglishName = "Document";
            entity.EntityName = typeof(DocumentVO).Name;
            reminderEntities.Add(entity);

            entity = new ReminderEntityVO();
            entity.LocalName = "إحتساب الرواتب";
            entity.EnglishName = "Salary Calculation";
            entity.EntityName = typeof(SalaryCalculationVO).Name;
            reminderEntities.Add(entity);

            entity = new ReminderEntityVO();
            entity.LocalName = "العقود";
            entity.EnglishName = "Leases";
            entity.EntityName = typeof(LeaseVO).Name;
            reminderEntities.Add(entity);

            return reminderEntities;
        }
    }
}
