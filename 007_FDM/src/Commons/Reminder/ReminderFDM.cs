/*
 * Front for reminders. Blank reminders, saving, deleting and text search go through a new
 * ReminderBE, while a single reminder by id is read from a new ReminderDAO.
 */
using System;
using System.Collections.Generic;
using static Data.VO.Commons.Reminder.ReminderVO;

namespace FDM.Commons.Reminder
{
    public class ReminderFDM : FDMBase
    {
        public Data.VO.Commons.Reminder.ReminderVO GetNewReminder()
        {
            return new Business.Commons.Reminder.ReminderBE().GetNewReminder();
        }
        public Data.VO.Commons.Reminder.ReminderVO GetReminder(Guid id)
        {
            return new Data.DAO.Commons.Reminder.ReminderDAO().GetReminder(id);
        }

        public string Persist(Data.VO.Commons.Reminder.ReminderVO reminder)
        {
            return new Business.Commons.Reminder.ReminderBE().Persist(reminder);
        }

        /// <summary>
        /// Unlike the id lookup, this search goes through the business layer rather than the DAO;
        /// str is passed unchanged.
        /// </summary>
        public IList<Data.VO.Commons.Reminder.ReminderVO> getReminders(string str)
        {
            return new Business.Commons.Reminder.ReminderBE().getReminders(str);
        }
        public string Delete( Data.VO.Commons.Reminder.ReminderVO reminder)
        {
            return new Business.Commons.Reminder.ReminderBE().Delete(reminder);
        }
    }
}
