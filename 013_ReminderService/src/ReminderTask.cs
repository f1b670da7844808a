/*
 * Sends the due reminders for one run. It loads the active BeforeBy reminders, and EntityName
 * decides which records each one looks up: voucher cheques, leases ending in a date window, or
 * documents. Every record found gets an email, plus an SMS when the reminder asks for one. Sends
 * are awaited one after another, so any exception stops the rest of the run and reaches the
 * caller.
 */
using Data;
using Data.DAO.Accounts;
using Data.DAO.Commons.Reminder;
using Data.DAO.HR.HRCommon;
using Data.DAO.RealEstate;
using Data.Emailing;
using Data.Emailing.Reminder;
using Data.VO.Accounts;
using Data.VO.Commons.Reminder;
using Data.VO.HR.HRCommon;
using Data.VO.RealEstate;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ReminderService
{
    public class ReminderTask
    {
        public async Task<string> FireReminderAsync()
        {
            ReminderDAO reminderDAO = new ReminderDAO();
            Console.WriteLine("getting reminders");
            IList<ReminderVO> reminders = reminderDAO.getActieReminders(Data.VO.Commons.Reminder.ReminderVO.TriggerKinds.BeforeBy, true, false);
            Console.WriteLine(string.Format("reminders {0}", reminders.Count));
            // A reminder whose EntityName matches none of the cases below is skipped without
            // notice.
            foreach (ReminderVO currentReminder in reminders)
            {
                switch (currentReminder.EntityName)
                {
                    case "VoucherVO":
                        VoucherChequeDAO voucherChequeDAO = new VoucherChequeDAO();
                        foreach (ReminderRecurringVO currentRecurringVO in currentReminder.ReminderRecurrings)
                        {
                            // Each recurring rule gives a date window from DaysBefore days ago to
                            // DaysAfter days ahead, both cut to midnight; with DaysBefore 3 and
                            // DaysAfter 7 on the 10th, the window runs from the 7th to the 17th.
                            // EntityKind must be a VoucherKinds member name, or Enum.Parse throws
                            // and ends the run.
                            IList<VoucherChequeVO> voucherCheques = voucherChequeDAO.GetChequesForReminder((DateTime.Now.AddDays(-currentRecurringVO.DaysBefore)).Date, (DateTime.Now.AddDays(currentRecurringVO.DaysAfter)).Date, (Data.VO.Accounts.VoucherVO.VoucherKinds) Enum.Parse(typeof(Data.VO.Accounts.VoucherVO.VoucherKinds), currentReminder.EntityKind), null, 0, 0, null, "", "", null, "", currentReminder.ReoccurringKind);
                            Console.WriteLine(string.Format("voucherCheques {0}", voucherCheques.Count));
                            foreach (VoucherChequeVO currentVoucherCheque in voucherCheques)
                            {
                                // The cheque is attached to its voucher, with its local amount as
                                // the total, so the voucher sent onward carries this cheque's
                                // data.
                                currentVoucherCheque.VoucherMain.Cheque = currentVoucherCheque;
                                currentVoucherCheque.VoucherMain.LocalTotal = currentVoucherCheque.LocalAmount;
                                if (currentReminder.SMSReminder)
                                    await ReminderSMS.Instance.ReminderFire(currentReminder.TriggerKind, currentVoucherCheque.VoucherMain);
                                // The email always uses the BeforeBy trigger, while the SMS above
                                // uses the reminder's own TriggerKind.
                                await ReminderEmail.Instance.ReminderFireAsync(ReminderVO.TriggerKinds.BeforeBy, currentVoucherCheque.VoucherMain, true);
                            }
                        }
                        break;

                    case "LeaseVO":
                        LeaseDAO leaseDAO = new LeaseDAO();
                        foreach (ReminderRecurringVO currentRecurringVO in currentReminder.ReminderRecurrings)
                        {
                            IList<LeaseVO> leases = leaseDAO.GetEndLeaseBy((DateTime.Now.AddDays(-currentRecurringVO.DaysBefore)).Date, (DateTime.Now.AddDays(currentRecurringVO.DaysAfter)).Date, LeaseVO.Statuses.Active, currentReminder.ReoccurringKind);
                            Console.WriteLine(string.Format("leases {0}", leases.Count));

                            foreach (LeaseVO currentLease in leases)
                            {
                                if (currentReminder.SMSReminder)
                                    await ReminderSMS.Instance.ReminderFire(currentReminder.TriggerKind, currentLease);
                                await ReminderEmail.Instance.ReminderFireAsync(ReminderVO.TriggerKinds.BeforeBy, currentLease, false);
                            }
                        }
                        break;
                    case "DocumentVO":
                        DocumentDAO documentDAO = new DocumentDAO();
                        foreach (ReminderRecurringVO currentRecurringVO in currentReminder.ReminderRecurrings)
                        {
                            // Unlike the other branches, the upper bound adds one more day, so the
                            // same DaysAfter 7 on the 10th ends the window at the 18th.
                            IList<DocumentVO> documents = documentDAO.GetDocumentBy((DateTime.Now.AddDays(-currentRecurringVO.DaysBefore)).Date, (DateTime.Now.AddDays(currentRecurringVO.DaysAfter + 1)).Date, currentReminder.ReoccurringKind);
                            Console.WriteLine(string.Format("documents {0}", documents.Count));
                            foreach (DocumentVO currentDocument in documents)
                            {
                                if (currentReminder.SMSReminder)
                                    await ReminderSMS.Instance.ReminderFire(currentReminder.TriggerKind, currentDocument);
                                await ReminderEmail.Instance.ReminderFireAsync(ReminderVO.TriggerKinds.BeforeBy, currentDocument, true);
                            }
                        }
                        break;
                }
            }
            // The result is always OK once the loop finishes; failures show up only as exceptions.
            return "OK";
        }  
    }
}
