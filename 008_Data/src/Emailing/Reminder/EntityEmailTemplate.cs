/*
 * Builds notification email texts for business records and stores them as XML files.
 * CreateTemplate writes a set of default templates, one per record kind and trigger, through
 * Serialize. Deserialize later loads the file for a given kind and trigger. It then swaps
 * parenthesised placeholders in the title and body for values read from the record passed in, plus
 * the company name from a branch lookup. Writer and reader agree on two things: the file name,
 * which is the kind name followed by the trigger name plus ".xml" in an EntityEmailTemplate folder
 * beside the executing assembly, and the exact placeholder spellings. A template file must
 * therefore exist before Deserialize can fill it.
 */
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Commons.Reminder;
using Data.VO.HR.HRCommon;
using Data.VO.RealEstate;
using Data.VO.Store;
using NHibernate.Linq;
using System;

namespace Data.Emailing.Reminder
{
    /// <summary>
    /// One type plays two roles. Its four public properties are the stored template content, and
    /// its methods write and read templates. Serialize and CreateTemplate read or set this
    /// instance's DirectoryPath. Deserialize ignores the instance it is called on and works only on
    /// new objects and its arguments.
    /// </summary>
    public class EntityEmailTemplate
    {
        /// <summary>
        /// The enum member name of the trigger forms the second half of the file name. EntityName
        /// PaymentVoucher with TriggerKind Date gives "PaymentVoucherDate.xml". Renaming a trigger
        /// member changes which file is looked up.
        /// </summary>
        public ReminderVO.TriggerKinds TriggerKind { get; set; }

        /// <summary>
        /// The loaded file's own value of this property is what Deserialize switches on, not the
        /// name passed to it. A file whose stored name differs from its file name is filled by the
        /// rules for the stored name.
        /// </summary>
        public EntityEmailTemplate.EntityNames EntityName{ get; set; }

        /// <summary>
        /// Deserialize replaces only "(code)" in the title. Any other parenthesised word in a title
        /// stays as written.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Which placeholders are filled depends on the entity case in Deserialize. A token with no
        /// matching Replace call in that case stays in the text unchanged.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Serialize is the only reader of this property and CreateTemplate the only writer.
        /// Deserialize never consults it and always reads from the folder built in FileName.
        /// </summary>
        public string DirectoryPath { get; set; }

        /// <summary>
        /// Trace with an assembly at "C:\app\bin\Data.dll". Removing "Data.dll" leaves
        /// "C:\app\bin\". GetDirectoryName of that gives "C:\app\bin". With EntryVoucher and Add
        /// the result is "C:\app\bin\EntityEmailTemplate\EntryVoucherAdd.xml". This is the same
        /// folder CreateTemplate uses when given no path.
        /// </summary>
        private string FileName
        {
            get
            {
                return
                    $@"{System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("Data.dll", ""))}\EntityEmailTemplate\" + 
                    $"{EntityName.ToString()}{TriggerKind.ToString()}.xml";
            }
        }
        /// <summary>
        /// The folder comes from this instance's DirectoryPath, but the file name comes from the
        /// argument's EntityName and TriggerKind. When DirectoryPath is empty, the argument's
        /// private FileName supplies the whole path. CreateTemplate always sets DirectoryPath
        /// before calling here, so its writes take the second branch, e.g. "D:\t\LeaseDate.xml" for
        /// directory "D:\t".
        /// </summary>
        public void Serialize(EntityEmailTemplate entityEmailTemplate)
        {
            if (string.IsNullOrEmpty(DirectoryPath))
                XMLExtension.Serialize(entityEmailTemplate, entityEmailTemplate.FileName);
            else
                XMLExtension.Serialize(entityEmailTemplate, $@"{DirectoryPath}\{entityEmailTemplate.EntityName.ToString()}{entityEmailTemplate.TriggerKind.ToString()}.xml");
        }
        /// <summary>
        /// Loads the template file for the given name and trigger. It then fills placeholders with
        /// String.Replace, which is case-sensitive and replaces every occurrence. Replacements run
        /// in the written order, so a value inserted early that happens to contain a later token's
        /// spelling would itself be replaced.
        /// </summary>
        public EntityEmailTemplate Deserialize(EntityNames entityName, ReminderVO.TriggerKinds triggerKind, EntityBase entity)
        {
            // This scratch object exists only to carry the name and trigger so that FileName can
            // build the path. It is discarded when the loaded object takes its place.
            EntityEmailTemplate template = new EntityEmailTemplate();
            template.EntityName = entityName;
            template.TriggerKind = triggerKind;
            // From here on, every property comes from the file. That includes EntityName and
            // TriggerKind as stored there.
            template = XMLExtension.Deserialize<EntityEmailTemplate>(template.FileName);
            // The company lookup runs once, before the switch, and its Name fills "(company name)"
            // in every case below. It runs even for entity names that have no case.
            BranchVO branch = new DAO.Commons.BranchDAO().GetCompanyName();
            // The entity names RequestPurchase, RequestSale, Employee and SalaryCalculation have
            // no case. For them the loaded text comes back with no placeholder replaced.
            switch (template.EntityName)
            {
                case EntityNames.EntryVoucher:
                case EntityNames.PaymentVoucher:
                case EntityNames.ReceiptVoucher:
                    // All three voucher kinds and every trigger share one list of replacements. A
                    // token absent from a given body, such as "(ChequeNumber)" in an Add body,
                    // makes its Replace call a no-op. The entity must be a VoucherVO: otherwise
                    // the "as" cast gives null and the first member access below throws
                    // NullReferenceException.
                    var voucher = entity as VoucherVO;
                    template.Title = template.Title.Replace("(code)", Convert.ToString(voucher.Code));
                    template.Body = template.Body.Replace("(book)", voucher.BookNumber);
                    template.Body = template.Body.Replace("(code)", voucher.Code.ToString());
                    template.Body = template.Body.Replace("(date)", voucher.VoucherDate.ToShortDateString());
                    // decimal.Round with two places uses banker's rounding: 10.125 becomes 10.12
                    // and 10.135 becomes 10.14. ToString then formats the result in the current
                    // culture.
                    template.Body = template.Body.Replace("(amount)", decimal.Round(voucher.LocalTotal, 2).ToString());
                    // When no editing user is attached, the replacement value is null and
                    // String.Replace removes the token, leaving "created by " with nothing after
                    // it.
                    template.Body = template.Body.Replace("(userName)", voucher.UserEdited?.Name);
                    template.Body = template.Body.Replace("(company name)", branch.Name);
                    // Date bodies contain "(client)" twice, in the greeting and as the
                    // beneficiary. Because Replace covers every occurrence, both get the same
                    // account name.
                    template.Body = template.Body.Replace("(client)", voucher.OppositeAccount?.Name);
                    // When the voucher has no cheque, each of these cheque lookups yields null, or
                    // an empty string through Convert.ToString. The matching token is removed, so
                    // a Date body for a voucher without a cheque loses number, date, bank and
                    // amount.
                    template.Body = template.Body.Replace("(ChequeNumber)", voucher?.Cheque?.ChequeNumber);
                    template.Body = template.Body.Replace("(ChequeDate)", voucher?.Cheque?.ChequeDate.ToShortDateString());
                    template.Body = template.Body.Replace("(BankName)", voucher?.Cheque?.Bank?.Name);
                    // The cheque amount is converted as stored, without the two-place rounding
                    // applied to "(amount)".
                    template.Body = template.Body.Replace("(LocalAmount)", Convert.ToString(voucher?.Cheque?.LocalAmount));
                    // The calendar days from today to the cheque date: a cheque due in ten days
                    // gives 10. With no cheque the subtraction is null and "(days)" is removed.
                    template.Body = template.Body.Replace("(days)", (voucher?.Cheque?.ChequeDate.Date - DateTime.Today)?.Days.ToString());
                    break;
                case EntityNames.InvoiceSale:
                case EntityNames.InvoicePurchase:
                case EntityNames.InvoiceReturnSale:
                case EntityNames.InvoiceReturnPurchase:
                case EntityNames.InvoiceDeliveryNote:
                case EntityNames.InvoiceGoodsReceiptNote:
                    // Six invoice kinds share this case, and the entity must be an InvoiceVO. Code
                    // is used directly as a string, and "(client)" comes from ClientName, not from
                    // a nested account.
                    var invoice = entity as InvoiceVO;
                    template.Title = template.Title.Replace("(code)", invoice.Code);
                    template.Body = template.Body.Replace("(book)", invoice.BookNumber);
                    template.Body = template.Body.Replace("(code)", invoice.Code);
                    template.Body = template.Body.Replace("(date)", invoice.InvoiceDate.ToShortDateString());
                    // The invoice amount is InvoiceTotalNet rounded the same way as the voucher
                    // total.
                    template.Body = template.Body.Replace("(amount)", decimal.Round(invoice.InvoiceTotalNet, 2).ToString());
                    template.Body = template.Body.Replace("(userName)", invoice.UserEdited?.Name);
                    template.Body = template.Body.Replace("(company name)", branch.Name);
                    template.Body = template.Body.Replace("(client)", invoice.ClientName);
                    break;


                case EntityNames.OrderPurchase:
                case EntityNames.OrderSale:
                    // Orders take the same token set as invoices, read from OrderDate,
                    // OrderTotalNet and ClientName. The entity must be an OrderVO.
                    var order = entity as OrderVO;
                    template.Title = template.Title.Replace("(code)", order.Code);
                    template.Body = template.Body.Replace("(book)", order.BookNumber);
                    template.Body = template.Body.Replace("(code)", order.Code);
                    template.Body = template.Body.Replace("(date)", order.OrderDate.ToShortDateString());
                    template.Body = template.Body.Replace("(amount)", decimal.Round(order.OrderTotalNet, 2).ToString());
                    template.Body = template.Body.Replace("(userName)", order.UserEdited?.Name);
                    template.Body = template.Body.Replace("(company name)", branch.Name);
                    template.Body = template.Body.Replace("(client)", order.ClientName);
                    break;
                case EntityNames.Lease:
                    // The entity must be a LeaseVO. "(RealEstate)" and "(RealEstateUnit)" do not
                    // collide, because each token ends with its closing parenthesis. If the lease
                    // has no unit, both tokens are removed. "(days)" turns negative once EndDate
                    // has passed: three days after it gives -3.
                    var lease = entity as LeaseVO;
                    template.Title = template.Title.Replace("(code)", lease.Code);
                    template.Body = template.Body.Replace("(RentalKind)", lease.RentalKindDescription);
                    template.Body = template.Body.Replace("(code)", lease.Code);
                    template.Body = template.Body.Replace("(RealEstate)", lease.RealEstateUnit?.RealEstate?.Name);
                    template.Body = template.Body.Replace("(RealEstateUnit)", lease.RealEstateUnit?.Name);
                    template.Body = template.Body.Replace("(ContractDate)", lease.ContractDate.ToShortDateString());
                    template.Body = template.Body.Replace("(StartDate)", lease.StartDate.ToShortDateString());
                    template.Body = template.Body.Replace("(EndDate)", lease.EndDate.ToShortDateString());
                    // The lease amount is RentalValue rounded to two places with the same banker's
                    // rounding.
                    template.Body = template.Body.Replace("(amount)", decimal.Round(lease.RentalValue, 2).ToString());
                    template.Body = template.Body.Replace("(userName)", lease.UserEdited?.Name);
                    template.Body = template.Body.Replace("(company name)", branch.Name);
                    template.Body = template.Body.Replace("(client)", lease.Tenant?.Name);
                    // As with vouchers, the calendar days from today to the end date.
                    template.Body = template.Body.Replace("(days)", (lease.EndDate.Date - DateTime.Today).Days.ToString());
                    break;
                case EntityNames.Document:
                    // Document has no "(code)" replacement in the body, only in the title. Its
                    // "(days)" counts to ExpiryDate, so a document that expired yesterday shows
                    // -1.
                    var Document = entity as DocumentVO;
                    template.Title = template.Title.Replace("(code)", Document.Code);
                    template.Body = template.Body.Replace("(DocumentType)", Document.DocumentType?.Name);
                    template.Body = template.Body.Replace("(Document)", Document.Name);
                    template.Body = template.Body.Replace("(ExpiryDate)", Document.ExpiryDate.ToShortDateString());
                    // The calendar days from today to the expiry date: tomorrow gives 1.
                    template.Body = template.Body.Replace("(days)",(Document.ExpiryDate.Date - DateTime.Today).Days.ToString());
                    // When no employee is linked, the null name removes "(employee)".
                    template.Body = template.Body.Replace("(employee)", Document.Employee?.Name);
                    template.Body = template.Body.Replace("(company name)", branch.Name);
                    break;
                case EntityNames.Customer:
                case EntityNames.Supplier:
                    // Customer and Supplier share the CustomerSupplierVO cast and the same tokens.
                    // "(name)" is filled only in this case.
                    var CustomerSupplier = entity as CustomerSupplierVO;
                    template.Title = template.Title.Replace("(code)", CustomerSupplier.Code);
                    template.Body = template.Body.Replace("(name)", CustomerSupplier.Name);
                    template.Body = template.Body.Replace("(code)", CustomerSupplier.Code);
                    template.Body = template.Body.Replace("(userName)", CustomerSupplier.UserEdited?.Name);
                    template.Body = template.Body.Replace("(company name)", branch.Name);
                    break;

            }
            // The returned object is a new instance from the file. The instance Deserialize was
            // called on is not changed.
            return template;
        }
        /// <summary>
        /// Writes the default template set: 43 files across fourteen entity names. The files cover
        /// Add, Edit and Delete for most kinds, plus Date for the two cheque vouchers, Lease and
        /// Document. Only when no directoryPath is given do the files land where Deserialize reads
        /// them. The chosen folder stays in DirectoryPath for later Serialize calls on this
        /// instance.
        /// </summary>
        public string CreateTemplate(string directoryPath = "")
        {
            if (string.IsNullOrEmpty(directoryPath))
                DirectoryPath = System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("Data.dll", "") + "EntityEmailTemplate";
            else
                DirectoryPath = directoryPath;
            // The folder has to exist before the first Serialize call writes into it.
            // CreateDirectory also creates any missing parent folders.
            if (!System.IO.Directory.Exists(DirectoryPath))
                System.IO.Directory.CreateDirectory(DirectoryPath);

            // Each block assigns a fresh instance, so no title or body from the previous block
            // carries over. The name and trigger set here decide the file written,
            // "EntryVoucherAdd.xml" in this case.
            EntityEmailTemplate entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.EntryVoucher;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Entry Voucher – New Code: (code)";
            // A verbatim string keeps its source line breaks and leading spaces. The indentation
            // before each continuation line becomes part of the stored email body.
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Entry Voucher, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Edit bodies use the same tokens as Add, so Deserialize's voucher case fills both in
            // the same way. Only the wording and the title differ.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.EntryVoucher;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Entry Voucher – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Entry Voucher, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // The file is "EntryVoucherDelete.xml". Its tokens match the Add and Edit versions.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.EntryVoucher;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Entry Voucher – Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Entry Voucher, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Payment vouchers go through the same voucher case as entry vouchers, filling book,
            // code, date, amount, user and company.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.PaymentVoucher;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Payment Voucher – New Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Payment Voucher, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.PaymentVoucher;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Payment Voucher – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Payment Voucher, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.PaymentVoucher;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Payment Voucher – Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Payment Voucher, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // This Date template is filled by the cheque lines of the voucher case: number, date,
            // bank, cheque amount and "(days)". It uses "(LocalAmount)" rather than "(amount)", so
            // the voucher total is not shown here.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.PaymentVoucher;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Date;
            // Only "(code)" in this title is replaced by Deserialize.
            entityEmailTemplate.Title = "Payment (voucher) – Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :(client)
            Please note that payable cheque No: (ChequeNumber) beneficiary name: (client), Cheque Date: (ChequeDate),
            Bank name: (BankName)
            in the total amount of (LocalAmount) is due to the date in (days) days.

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Receipt voucher templates mirror the payment voucher ones and are filled by the same
            // case.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.ReceiptVoucher;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Receipt Voucher – New Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Receipt Voucher, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.ReceiptVoucher;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Receipt Voucher – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Receipt Voucher, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.ReceiptVoucher;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Receipt Voucher – Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Receipt Voucher, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Identical tokens to the payment Date template. With no cheque attached, the cheque
            // details and day count are blanked.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.ReceiptVoucher;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Date;
            entityEmailTemplate.Title = "Receipt (voucher) – Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :(client)
            Please note that receivable cheque No: (ChequeNumber) beneficiary name: (client), Cheque Date: (ChequeDate),
            Bank name: (BankName)
            in the total amount of (LocalAmount) is due to the date in (days) days.

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);


            // Delivery notes are filled by the invoice case. "(client)" takes the invoice's
            // ClientName.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceDeliveryNote;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Delivery Note – New Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Delivery Note, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceDeliveryNote;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Delivery Note – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Delivery Note, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceDeliveryNote;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Delivery Note – Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Delivery Note, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Goods receipt notes write files named "InvoiceGoodsReceiptNote" plus the trigger,
            // and are filled by the invoice case.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceGoodsReceiptNote;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Goods Receipt Note – New Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Goods Receipt Note, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceGoodsReceiptNote;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Goods Receipt Note – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Goods Receipt Note, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceGoodsReceiptNote;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Goods Receipt Note – Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Goods Receipt Note, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Purchase invoices write files named "InvoicePurchase" plus the trigger. Their amount
            // is InvoiceTotalNet rounded to two places.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoicePurchase;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Purchase Invoice – New Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Purchase Invoice, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoicePurchase;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Purchase Invoice – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Purchase Invoice, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoicePurchase;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Purchase Invoice– Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Purchase Invoice, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Sale invoices use the same token set as purchase invoices and the same invoice case.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceSale;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Sale Invoice– New Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Sale Invoice, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceSale;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Sale Invoice – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Sale Invoice, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceSale;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Sale Invoice– Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Sale Invoice, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Purchase returns are stored as "InvoiceReturnPurchaseAdd.xml" and so on, and filled
            // by the invoice case.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceReturnPurchase;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Return Purchase– New Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Return Purchase, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceReturnPurchase;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Return Purchase – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Return Purchase, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceReturnPurchase;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Return Purchase– Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Return Purchase, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Sale returns follow the same pattern under the InvoiceReturnSale name.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceReturnSale;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Return Sale– New Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Return Sale, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceReturnSale;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Return Sale – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Return Sale, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.InvoiceReturnSale;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Return Sale– Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Return Sale, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Orders use the same tokens as invoices but are filled from OrderVO fields such as
            // OrderDate and OrderTotalNet.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.OrderPurchase;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Purchase Order– New Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Purchase Order, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.OrderPurchase;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Purchase Order – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Purchase Order, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.OrderPurchase;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Purchase Order– Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Purchase Order, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Sale orders write "OrderSaleAdd.xml", "OrderSaleEdit.xml" and "OrderSaleDelete.xml".
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.OrderSale;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Sale Order– New Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Sale Order, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.OrderSale;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Sale Order – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Sale Order, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.OrderSale;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Sale Order– Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Sale Order, Book: (book), Code: (code), date: (date),
            in the total amount of (amount) For (client) has been amendment by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Lease bodies carry no "(book)" token. Their dates come from ContractDate, StartDate
            // and EndDate in Deserialize's lease case.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.Lease;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Lease– New Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Lease, Rental Kind: (RentalKind), Code: (code), date: (ContractDate),
            Start Date: (StartDate), EndDate: (EndDate)
            for for: (RealEstate), unite Name: (RealEstateUnit)
            in the total amount of (amount) For (client) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.Lease;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Lease – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Lease, Rental Kind: (RentalKind), Code: (code), date: (ContractDate),
            Start Date: (StartDate), EndDate: (EndDate)
            for for: (RealEstate), unite Name: (RealEstateUnit)
            in the total amount of (amount) For (client) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.Lease;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Lease Order– Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Lease, Rental Kind: (RentalKind), Code: (code), date: (ContractDate),
            Start Date: (StartDate), EndDate: (EndDate)
            for for: (RealEstate), unite Name: (RealEstateUnit)
            in the total amount of (amount) For (client) has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // The Date version adds "(days)". It is negative once EndDate has passed: three days
            // after it gives -3.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.Lease;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Date;
            entityEmailTemplate.Title = "Lease Code: (code)";
            // "(days)" is filled with the days from today to EndDate.
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Lease, Rental Kind: (RentalKind), Code: (code), date: (ContractDate),
            Start Date: (StartDate), EndDate: (EndDate)
            for for: (RealEstate), unite Name: (RealEstateUnit)
            in the total amount of (amount) For (client)
            Will expire after (days) days

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // Document gets only a Date template. Its "(days)" counts to ExpiryDate and
            // "(employee)" names the linked employee.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.Document;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Date;
            entityEmailTemplate.Title = "Document Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Document :(Document),as a Document Type: (DocumentType), for : (employee)
            Will expire after (days) days, on (ExpiryDate)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            // These three blocks write Customer files only. Deserialize's shared Customer and
            // Supplier case would fill a file named "SupplierAdd.xml" with the same tokens.
            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.Customer;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Add;
            entityEmailTemplate.Title = "Customer – New Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Customer: (name), Code: (code)
            has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.Customer;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Edit;
            entityEmailTemplate.Title = "Customer Voucher – Edit Code: (code)";
            entityEmailTemplate.Body =
            @"Dear Sir :
            Please note that Customer: (name), Code: (code)
            has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);

            entityEmailTemplate = new EntityEmailTemplate();
            entityEmailTemplate.EntityName = EntityNames.Customer;
            entityEmailTemplate.TriggerKind = ReminderVO.TriggerKinds.Delete;
            entityEmailTemplate.Title = "Customer – Delete Code: (code)";
            entityEmailTemplate.Body = @"Dear Sir :
            Please note that Customer: (name), Code: (code)
            has been created by (userName)

            Sincerely,
            (company name)";
            Serialize(entityEmailTemplate);


            // The method returns "Ok" on every path. A failure creating the folder or writing a
            // file surfaces as an exception instead.
            return "Ok";
        }

        /// <summary>
        /// The member names appear verbatim in template file names. Renaming a member changes which
        /// file Deserialize looks for.
        /// </summary>
        public enum EntityNames
        {
            /// <summary>
            /// The value is set explicitly to 0. Each following member counts up by one, so Lease
            /// is 18.
            /// </summary>
            EntryVoucher = 0,
            PaymentVoucher,
            ReceiptVoucher,
            InvoiceSale,
            InvoicePurchase,
            InvoiceReturnSale,
            InvoiceReturnPurchase,
            InvoiceDeliveryNote,
            InvoiceGoodsReceiptNote,
            OrderPurchase,
            OrderSale,
            /// <summary>
            /// RequestPurchase and RequestSale, like Employee and SalaryCalculation, have no case
            /// in Deserialize and no file from CreateTemplate.
            /// </summary>
            RequestPurchase,
            RequestSale,
            Customer,
            Supplier,
            Employee,
            Document,
            SalaryCalculation,
            Lease,

        }
    }

}
