/*
 * Handles company-level settings: saving them, checking that the mail settings can send, and
 * loading the reasons kept for deleted entities. Saving the settings first builds an email
 * template and clears the shared reminder instance, then hands the object to the class's single
 * CompanySettingDAO. The email test sends a message with the given settings and turns any failure
 * into false. The deleted-reason list falls back to three built-in entries when nothing is stored.
 */
using Data.DAO.Settings;
using Data.VO.Settings;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data.VO.Accounts;
using Data.VO.Store;
using Data.Emailing;
using System.Net.Mail;
using Data.Emailing.Reminder;

namespace Business.Settings
{
    public class CompanySettingBE
    {
        CompanySettingDAO dao = new CompanySettingDAO();

        public string Persist(CompanySettingVO companySetting)
        {
            // Runs before the DAO save, so it has already happened if the save then fails.
            new EntityEmailTemplate().CreateTemplate("");
            // Clears the static ReminderEmail.Instance before the new settings are stored.
            ReminderEmail.Instance = null;
            return dao.Persist(companySetting);
        }
        public bool EmailTest(CompanySettingVO companySetting) {
            try
            {
                // This overwrites Signature on the caller's object, so the change stays on that
                // object after the test.
                companySetting.Signature = "<br/><br/>Kind Regards,<br/> Example Vendor Team<br/>";

                MailUtility mailUtility = new MailUtility(companySetting.Signature, companySetting.SmtpHost, companySetting.Port, companySetting.Email, companySetting.EmailPassword);
                // The test mail goes to the account's own address, so no other recipient is
                // needed.
                mailUtility.Recipient = companySetting.Email;
                mailUtility.Subject = "Email testing " + companySetting.Name + " Date :" + DateTime.Now.ToLongDateString();
                // Wait blocks until sending finishes; a send failure surfaces here as an exception
                // and the catch turns it into false.
                mailUtility.Send().Wait();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string Persist(IList<EntityDeletedReasonVO> entityDeletedReasons)
        {
            return dao.PersistList(entityDeletedReasons);
        }
        public IList<EntityDeletedReasonVO> getEntityDeletedReasons()
        {
          IList<EntityDeletedReasonVO> list = new EntityDeletedReasonDAO().GetEntityDeletedReasons();
         
        // With nothing stored, three unsaved entries are appended to the DAO's list, each keyed by
        // the type name of VoucherVO, InvoiceVO or OrderVO; they are not persisted here.
        if (list.Count == 0) {

          var entityDeleted = new EntityDeletedReasonVO();
          entityDeleted.LocalName = "السندات";
          entityDeleted.EnglishName = "Voucher";
          entityDeleted.EntityName = typeof(VoucherVO).Name;
          list.Add(entityDeleted);
          entityDeleted = new EntityDeletedReasonVO();
          entityDeleted.LocalName = "الفواتير";
          entityDeleted.EnglishName = "Invoice";
          entityDeleted.EntityName = typeof(InvoiceVO).Name;
          list.Add(entityDeleted);
          entityDeleted = new EntityDeletedReasonVO();
          entityDeleted.LocalName = "الطلبيات";
          entityDeleted.EnglishName = "Order";
          entityDeleted.EntityName = typeof(OrderVO).Name;
          list.Add(entityDeleted);
        }
        return list;
        }
    }
}
