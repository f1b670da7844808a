/*
 * Lets the user compose a message from templates and bracketed field placeholders, then send it by
 * WhatsApp to one phone or by SMS to a list of recipients. A caller starts with ShowWhatsAppForm,
 * which stores the phone, the starting text and the field names, and collects recipient numbers
 * from the first non-null list among customer/suppliers, employees and leases. Toolbar clicks
 * route to handlers, which read a picker's choice from AppHelper.Obj after its dialog closes.
 * SMSHelper sends one personalised SMS per recipient when the text holds placeholders; otherwise a
 * single SMS goes to the comma-separated numbers gathered at load.
 */
using AppServer.AppCode;
using Business.Commons;
using Data.CommonMethods;
using Data.Emailing.Reminder;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.RealEstate;
using Data.VO.Store;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace AppServer.Commons.Messages
{
   public partial class frmWhatsAppMessage : BaseForm.AppFormBase
   {
      /// <summary>
      /// The single number used by WhatsAppSend; the recipient lists play no part in the WhatsApp
      /// path.
      /// </summary>
      private string _cellPhone;
      /// <summary>
      /// Names offered by the Insert picker; stays null unless the caller passes them.
      /// </summary>
      private string[] _fieldNames;
      /// <summary>
      /// At most one of these three lists is set per loadNumbers call, and SMS_Send checks them in
      /// the same order.
      /// </summary>
      private IList<CustomerSupplierVO> _customerSuppliers;
      private IList<EmployeeVO> _employees;
      private IList<LeaseVO> _leases;
      /// <summary>
      /// Gathers comma-terminated numbers, so customers with "111" and "222" give "111,222,"; each
      /// loadNumbers call appends to it.
      /// </summary>
      private System.Text.StringBuilder _toNumbers = new System.Text.StringBuilder();

      public frmWhatsAppMessage()
      {
         InitializeComponent();

      }

      /// <summary>
      /// Builds the toolbar when the form loads, so its buttons exist before the user can click any
      /// of them.
      /// </summary>
      private void frmWhatsAppMessage_Load(object sender, EventArgs e)
      {
         tsWhatsAppMessageConfig();
      }


      /// <summary>
      /// Adds the insert, WhatsApp, SMS, import and save buttons after HideItems, and the click
      /// handler dispatches on each item's Name.
      /// </summary>
      private void tsWhatsAppMessageConfig()
      {
         this.tsWhatsAppMessage.HideItems(false, true, true, true, true, true);
         this.tsWhatsAppMessage.AddToolStripInsert();
         this.tsWhatsAppMessage.AddToolStripWhatsapp();
         this.tsWhatsAppMessage.AddToolStripSMS();
         this.tsWhatsAppMessage.AddToolStripImport();
         this.tsWhatsAppMessage.AddToolStripSave();
      }

      /// <summary>
      /// Dispatches on the clicked item's Name, and any name not listed is ignored.
      /// </summary>
      private void tsWhatsAppMessage_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
      {
         switch (e.ClickedItem.Name)
         {
            case "btnExit":
               this.Close();
               break;
            case "btnAdd":
               AddTemplate();
               break;
            case "btnWhatsapp":
               WhatsAppSend();
               break;
            case "btnSMS":
               SMS_Send();
               break;

            case "btnInsert":
               // The picker lists _fieldNames, and the chosen name is appended as a bracketed
               // token; choosing "CellPhone" adds "[CellPhone]", which SMS_Send later finds as a
               // placeholder.
               var serverSelectEdit = new BaseForm.frmServerSelect(BaseForm.frmServerSelect.Kinds.FieldNames, _fieldNames);
               serverSelectEdit.ShowDialog();
               // When Obj does not hold a string, the as-cast yields null and the text stays
               // unchanged.
               string fieldName = AppServer.AppCode.AppHelper.Obj as string;
               if (fieldName != null)
               {
                  tbMessage.Text = tbMessage.Text.Insert(tbMessage.Text.Length, "[" + fieldName + "]");


               }
               break;
            case "btnSave":
               // Stores the current text as a WhatsApp-kind template, with the text in LocalName,
               // then shows whatever Persist returns.
               FDM.Commons.TemplateFDM templateFDM = new FDM.Commons.TemplateFDM();
               TemplateVO templateVO = new TemplateVO();
               templateVO.LocalName = tbMessage.Text;
               templateVO.Kind = TemplateVO.Kinds.WhatsApp;
               AppHelper.ShowMessage(this, templateFDM.Persist(templateVO));
               break;
            case "btnImport":
               // Lets the user pick an SMS template and appends its Name between spaces, followed
               // by a new line.
               var serverSelect = new BaseForm.frmServerSelect(BaseForm.frmServerSelect.Kinds.SMSTemplate);
               serverSelect.ShowDialog();
               TemplateVO template = AppServer.AppCode.AppHelper.Obj as TemplateVO;
               if (template != null)
               {
                  if (template != null)
                  {
                     this.tbMessage.Text = this.tbMessage.Text.Insert(this.tbMessage.Text.Length, " " + template.Name + " " + Environment.NewLine);
                     // Places the caret after the appended text.
                     this.tbMessage.SelectionStart = tbMessage.Text.Length + 1;

                  }
               }
                    break;
            default:
               break;
         }
      }

      /// <summary>
      /// Messages with placeholders go through SMSHelper, using the first non-null list in the
      /// order customers, employees, leases. With placeholders and no list, nothing is sent.
      /// Without placeholders, one bulk SMS carries the text unchanged.
      /// </summary>
      private void SMS_Send()
      {
         // Collects the bracketed names, which SMSHelper compares with property names without
         // brackets, such as "Name" or "Account." plus a property name.
         var parameters = tbMessage.Text.GetSubStrings("[", "]");
         if (parameters.Count > 0)
         {
            if (_customerSuppliers != null)
            {
               SMSHelper.SendToCustomerSuppliers(_customerSuppliers, parameters, this.tbMessage.Text);
               return;
            }

            if (_employees != null)
            {
               SMSHelper.SendToEmployees(_employees, parameters, this.tbMessage.Text);
               return;
            }

            if (_leases != null)
            {
               SMSHelper.SendToTenants(_leases, parameters, this.tbMessage.Text);
               return;
            }
         }
         else
         {
            // One send to every number gathered in loadNumbers, with the text exactly as typed.
            ReminderSMS.Instance.SMSSend(_toNumbers, tbMessage.Text);
         }

      }


      private void WhatsAppSend()
      {
         new MessageAPI().WhatsAppOpen(_cellPhone, tbMessage.Text);
      }

      /// <summary>
      /// Works the same way as Import, but the picker lists WhatsApp-kind templates.
      /// </summary>
      private void AddTemplate()
      {
         var serverSelect = new BaseForm.frmServerSelect(BaseForm.frmServerSelect.Kinds.WhatsApp);
         serverSelect.ShowDialog();
         TemplateVO template = AppServer.AppCode.AppHelper.Obj as TemplateVO;
         if (template != null)
         {

            if (template != null)
            {
               this.tbMessage.Text = this.tbMessage.Text.Insert(this.tbMessage.Text.Length, " " + template.Name + " " + Environment.NewLine);
               this.tbMessage.SelectionStart = tbMessage.Text.Length + 1;

            }
         }
      }

      /// <summary>
      /// Entry point: it loads numbers before storing _fieldNames, then opens the form modally when
      /// isDialog is true.
      /// </summary>
      public void ShowWhatsAppForm(string cellPhone, string message = "", bool isDialog = false, IList<CustomerSupplierVO> list = null, string[] fieldNames = null, IList<EmployeeVO> employees = null
         , IList<LeaseVO> leases = null)
      {
         _cellPhone = cellPhone;
         this.tbMessage.Text = message;
         this.loadNumbers(list, employees, leases);
         _fieldNames = fieldNames;
         this.OpenForm(this, isDialog);
      }

      /// <summary>
      /// The form for one mobile number and the rows of a list screen: currentObj holds the
      /// screen's visible rows (employees or leases), whose numbers the message goes to when
      /// customers is null; fieldNames feeds the Insert picker.
      /// </summary>
      public void ShowWhatsAppForm(string mobileNumber, IList<CustomerSupplierVO> customers, IEnumerable<string> fieldNames, object currentObj, string message = "", bool isDialog = false)
      {
         // A currentObj that is neither an employee list nor a lease list leaves both lists null,
         // so only the customers or the single number remain.
         ShowWhatsAppForm(mobileNumber, message, isDialog, customers, fieldNames?.ToArray(),
            currentObj as IList<EmployeeVO>, currentObj as IList<LeaseVO>);
      }

      /// <summary>
      /// The else-if chain means only the first non-null list is used. Entries without a cell phone
      /// (or without a Contact or Tenant) are skipped.
      /// </summary>
      private void loadNumbers(IList<CustomerSupplierVO> list, IList<EmployeeVO> employees, IList<LeaseVO> leases)
      {
         if (list != null)
         {
            _customerSuppliers = list;
            foreach (CustomerSupplierVO item in list)
            {
               if (!string.IsNullOrEmpty(item.CellPhone))
               {
                  _toNumbers.Append(item.CellPhone + ",");
               }
            }
         }
         else if (employees != null)
         {
            _employees = employees;
            foreach (EmployeeVO item in employees)
            {
               if (item.Contact != null && !string.IsNullOrEmpty(item.Contact.CellPhone))
               {
                  _toNumbers.Append(item.Contact.CellPhone + ",");
               }
            }
         }

         else if (leases != null)
         {
            _leases = leases;
            foreach (LeaseVO item in leases)
            {
               if (item.Tenant != null && !string.IsNullOrEmpty(item.Tenant.CellPhone))
               {
                  _toNumbers.Append(item.Tenant.CellPhone + ",");
               }
            }
         }

      }

   }

   /// <summary>
   /// Each method keeps only recipients with a phone and returns when none remain. It reads the
   /// property list from the first item and, for every recipient, replaces each matching "[Prop]"
   /// token with that recipient's value, then sends one SMS to that recipient alone.
   /// </summary>
   public class SMSHelper
   {
      public static void SendToCustomerSuppliers(IList<CustomerSupplierVO> _customerSuppliers, IList<string> parameters, string SMSdMessage)
      {
         // ToList builds a new filtered list, so the caller's list is not changed.
         _customerSuppliers = _customerSuppliers.Where(o => !string.IsNullOrEmpty(o.CellPhone)).ToList();
         if (_customerSuppliers.Count == 0) return;
         // The property list comes from the first item, but values are read through each item's
         // own runtime type.
         var properties = AppServer.AppCode.Reflector2.GetProperties(_customerSuppliers[0]);

         foreach (CustomerSupplierVO item in _customerSuppliers)
         {
            string smsMessage = SMSdMessage;

            foreach (var param in properties)
            {
               if (parameters.Contains(param.Name))
               {
                  // With Name "A1", "Dear [Name]" becomes "Dear A1". A null value removes the
                  // token, because Replace with a null new value deletes every occurrence.
                  smsMessage = smsMessage.Replace("[" + param.Name + "]", item.GetType().GetProperty(param.Name).GetValue(item)?.ToString());
               }
            }

            // Account tokens use the "Account." prefix, so "[Account.X]" is filled from the item's
            // Account.
            AccountVO accountVO = item.Account;

            var accountProperties = AppServer.AppCode.Reflector2.GetProperties(accountVO);
            foreach (var param in accountProperties)
            {
               if (parameters.Contains("Account." + param.Name))
               {
                  smsMessage = smsMessage.Replace("[Account." + param.Name + "]", accountVO.GetType().GetProperty(param.Name).GetValue(accountVO)?.ToString());
               }
            }


            // A new builder for each recipient keeps every SMS addressed to exactly one number.
            var toNumbers = new System.Text.StringBuilder();
            toNumbers.Append(item.CellPhone);
            ReminderSMS.Instance.SMSSend(toNumbers, smsMessage);

         }

      }


      /// <summary>
      /// Same flow as for customers, with the number taken from Contact. Only EmployeeVO's own
      /// properties are substituted, and Account tokens are not.
      /// </summary>
      public static void SendToEmployees(IList<EmployeeVO> employees, IList<string> parameters, string SMSdMessage)
      {
         employees = employees.Where(o => o.Contact != null && !string.IsNullOrEmpty(o.Contact.CellPhone)).ToList();
         if (employees.Count == 0) return;

         var properties = AppServer.AppCode.Reflector2.GetProperties(employees[0]);

         foreach (EmployeeVO item in employees)
         {
            string smsMessage = SMSdMessage;

            foreach (var param in properties)
            {
               if (parameters.Contains(param.Name))
               {
                  smsMessage = smsMessage.Replace("[" + param.Name + "]", item.GetType().GetProperty(param.Name).GetValue(item)?.ToString());
               }
            }
            var toNumbers = new System.Text.StringBuilder();
            toNumbers.Append(item.Contact.CellPhone);
            ReminderSMS.Instance.SMSSend(toNumbers, smsMessage);

         }
      }


      /// <summary>
      /// The number comes from Tenant, and placeholders are matched only against LeaseVO's own
      /// properties.
      /// </summary>
      public static void SendToTenants(IList<LeaseVO> leases, IList<string> parameters, string SMSdMessage)
      {
         leases = leases.Where(o => o.Tenant != null && !string.IsNullOrEmpty(o.Tenant.CellPhone)).ToList();
         if (leases.Count == 0) return;

         var properties = AppServer.AppCode.Reflector2.GetProperties(leases[0]);

         foreach (LeaseVO item in leases)
         {
            string smsMessage = SMSdMessage;

            foreach (var param in properties)
            {
               if (parameters.Contains(param.Name))
               {
                  smsMessage = smsMessage.Replace("[" + param.Name + "]", item.GetType().GetProperty(param.Name).GetValue(item)?.ToString());
               }
            }
            var toNumbers = new System.Text.StringBuilder();
            toNumbers.Append(item.Tenant.CellPhone);
            ReminderSMS.Instance.SMSSend(toNumbers, smsMessage);

         }
      }
   }
}
