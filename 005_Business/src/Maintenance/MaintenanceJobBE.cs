/*
 * Builds, loads, validates and saves maintenance jobs, and turns their stage items into customer
 * and insurance invoices. Jobs from GetNew and GetMaintenanceJobById come padded with blank rows
 * for editing; validate, run by Persist, and CreateMaintenanceJobInvoice strip those rows again by
 * their own filters before saving through the single MaintenanceJobDAO. Invoices are built through
 * InvoiceBE and then linked back to the job as MaintenanceJobInvoiceVO rows, and the job is merged
 * afterwards. GetMaintenanceJobItems_FromRequest copies a maintenance request's header and kinds
 * into a job.
 */
using Business.Store;
using Data;
using Data.CommonMethods;
using Data.DAO.Maintenance;
using Data.DAO.Store;
using Data.VO.Maintenance;
using Data.VO.Store;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Business.Maintenance
{
    public class MaintenanceJobBE
    {
        /// <summary>
        /// Shared by every method here for numbering, duplicate checks and merging.
        /// </summary>
        MaintenanceJobDAO _dao = new MaintenanceJobDAO();

        /// <summary>
        /// Fifty empty detail rows are added; validate later drops every detail whose
        /// MaintenanceKind is still null, so unused padding never reaches the database.
        /// </summary>
        public MaintenanceJobVO GetNew(MaintenanceJobPropertyVO maintenanceJobProperty)
        {
            MaintenanceJobVO maintenanceJob = new MaintenanceJobVO();
            maintenanceJob.MaintenanceJobProperty = maintenanceJobProperty;
            getLastCodeNumber(ref maintenanceJob);
            maintenanceJob.MaintenanceJobDetails = new List<MaintenanceJobDetailsVO>();
            for (int i = 0; i < 50; i++)
            {
                maintenanceJob.MaintenanceJobDetails.Add(new MaintenanceJobDetailsVO());
            }
            return maintenanceJob;
        }
        /// <summary>
        /// Number becomes the last number of this job property plus one, e.g. 41 gives 42. The code
        /// from the DAO is passed through GetLastDigit and re-passed until isCodeExist is false, so
        /// the loop ends only if each call yields a code not yet in use.
        /// </summary>
        private void getLastCodeNumber(ref MaintenanceJobVO maintenanceJob)
        {

            maintenanceJob.Number = _dao.GetLastNumber(maintenanceJob.MaintenanceJobProperty.Id) + 1;
            maintenanceJob.Code = _dao.GetMaintenanceJobCode(maintenanceJob.MaintenanceJobProperty.Id);
            maintenanceJob.Code = Tools.StringLib.GetLastDigit(maintenanceJob.Code);
            while (_dao.isCodeExist(maintenanceJob))
            {
                maintenanceJob.Code = Tools.StringLib.GetLastDigit(maintenanceJob.Code);
            }
        }
        /// <summary>
        /// Every detail gets a stage and item list if it lacks one, then 50 blank stage items are
        /// appended after its existing ones. For example, 3 items become 53, the new ones at
        /// positions 3 to 52. One blank detail with no stage or kind is added at the end. validate
        /// later drops stage items with no Item and details with no kind.
        /// </summary>
        public MaintenanceJobVO GetMaintenanceJobById(Guid maintenanceJobId)
        {
            MaintenanceJobVO maintenanceJob = _dao.GetMaintenanceJobById(maintenanceJobId);
            MaintenanceJobDetailsVO maintenanceJobDetails = new MaintenanceJobDetailsVO();
            foreach (var item in maintenanceJob.MaintenanceJobDetails)
            {
                if (item.MaintenanceJobStage == null)
                {
                    item.MaintenanceJobStage = new MaintenanceJobStageVO();
                    item.MaintenanceJobStage.MaintenanceStageItems = new List<MaintenanceStageItemVO>();
                }
                int rowCount = item.MaintenanceJobStage.MaintenanceStageItems.Count;
                for (int i = 0; i < 50; i++)
                {
                    item.MaintenanceJobStage.MaintenanceStageItems.Insert(rowCount++, new MaintenanceStageItemVO());
                }
            }
            maintenanceJob.MaintenanceJobDetails.Add(new MaintenanceJobDetailsVO());
            // The padded job is edited apart from the session and saved by merge; the save walks
            // its invoices, so they are loaded first.
            NHibernate.NHibernateUtil.Initialize(maintenanceJob.MaintenanceJobInvoices);
            MaintenanceJobDAO.Evict(maintenanceJob);
            return maintenanceJob;
        }
        /// <summary>
        /// Soft delete: an already deleted job returns "IsDeleted" without touching the database.
        /// Otherwise a deletion reason is required before the flag is set and the job is merged,
        /// and the merge's result string is returned.
        /// </summary>
        public string Delete(MaintenanceJobVO maintenanceJob)
        {
            if (maintenanceJob.IsDeleted)
            {
                return "IsDeleted";
            }
            if (string.IsNullOrEmpty(maintenanceJob.DeletedReason))
            {
                throw new BEException(maintenanceJob.Code, BEException.MessageNumber.NoteIsNull);
            }
            maintenanceJob.IsDeleted = true;
            return _dao.Merge(maintenanceJob);
        }

        /// <summary>
        /// Bills every stage item not yet invoiced. Customer items go onto one new invoice and
        /// Insurance items onto another. Each invoice with items is saved locked, reloaded and
        /// linked to the job, and the job is merged only if at least one invoice was made.
        /// </summary>
        public void CreateMaintenanceJobInvoice(ref  MaintenanceJobVO maintenanceJob)
        {
            validateJobInvoice(ref maintenanceJob);
            InvoiceBE invoiceBE = new InvoiceBE();
            InvoiceVO invoiceCustomer, invoiceInsurance;
            GetNewInvoiceForJob(out invoiceCustomer, out invoiceInsurance, ref maintenanceJob, invoiceBE);
            if (maintenanceJob.MaintenanceJobInvoices == null)
            {
                maintenanceJob.MaintenanceJobInvoices = new List<MaintenanceJobInvoiceVO>();
            }
            // Reassigning the lists removes the blank padding from GetMaintenanceJobById. Details
            // without a stage and stage items with an empty Id, that is never saved, are not
            // billed.
            maintenanceJob.MaintenanceJobDetails = maintenanceJob.MaintenanceJobDetails.Where(o => o.MaintenanceJobStage != null).ToList();
            foreach (var item in maintenanceJob.MaintenanceJobDetails)
            {
                item.MaintenanceJobStage.MaintenanceStageItems = item.MaintenanceJobStage.MaintenanceStageItems.Where(o => o.Id != Guid.Empty).ToList();
                foreach (var stageItem in item.MaintenanceJobStage.MaintenanceStageItems)
                {
                    // insert into Invoice , replace rule : if paymentKind = Customer insert into InvoiceCustomer,if paymentKind = Insurance insert into InvoiceInsurance
                    if (!stageItem.IsInvoiced)
                    {
                        // A tax amount or percentage needs a tax account. For example, TaxAmount 5
                        // with Tax null throws, while zero amounts with Tax null pass.
                        if (stageItem.Tax == null && (stageItem.TaxAmount > 0 || stageItem.PercentageTax > 0))
                        {
                            throw new BEException("Tax for " + stageItem.Item.Name, BEException.MessageNumber.SelectAccount);
                        }
                        InvoiceItemVO invoiceItem = new InvoiceItemVO();
                        invoiceItem.Item = stageItem.Item;
                        // Uses the item's base unit, the one with conversion rate 1. The unit is
                        // null when the item has no such unit.
                        invoiceItem.Unit = stageItem.Item.Units.FirstOrDefault(o => o.ConversionRate == 1)?.Unit;
                        invoiceItem.ItemPrice = stageItem.ItemPrice;
                        invoiceItem.PercentageTax = stageItem.PercentageTax;
                        invoiceItem.Quantity = stageItem.Quantity;
                        invoiceItem.Store = stageItem.Store;
                        invoiceItem.Tax = stageItem.Tax;
                        invoiceItem.TaxAmount = stageItem.TaxAmount;
                        invoiceItem.DiscountedMoney = stageItem.DiscountedMoney;
                        // Both kinds set the flag, so a later call skips these items and does not
                        // bill them twice.
                        stageItem.IsInvoiced = stageItem.PaymentKind == MaintenanceStageItemVO.PaymentKinds.Customer
                            || stageItem.PaymentKind == MaintenanceStageItemVO.PaymentKinds.Insurance;

                        // Only Customer and Insurance items reach an invoice; items of any other
                        // kind, such as Both, stay not invoiced and are billed on neither.
                        if (stageItem.PaymentKind == MaintenanceStageItemVO.PaymentKinds.Customer)
                        {
                            if (maintenanceJob.Customer == null)
                            {
                                throw new BEException(HelperName.Client, BEException.MessageNumber.FieldIsNull);
                            }
                            invoiceCustomer.InvoiceItems.Add(invoiceItem);
                        }
                        else if (stageItem.PaymentKind == MaintenanceStageItemVO.PaymentKinds.Insurance)
                        {
                            if (maintenanceJob.InsuranceCompany == null)
                            {
                                throw new BEException(HelperName.InsuranceCompany, BEException.MessageNumber.FieldIsNull);
                            }
                            invoiceInsurance.InvoiceItems.Add(invoiceItem);
                        }
                    }
                }
            }
            // Only invoices that received items are saved; an empty one is discarded.
            if (invoiceCustomer.InvoiceItems.Count > 0)
            {
                invoiceCustomer.Type = InvoiceVO.InvoiceTypes.Normal;
                invoiceCustomer.CustomerSupplier = maintenanceJob.Customer;
                invoiceCustomer.ClientName = maintenanceJob.Customer.Name;
                invoiceCustomer.ClientPhone = maintenanceJob.Customer.CellPhone;
                // When the customer has no account of its own, its parent's account is debited.
                if (maintenanceJob.Customer.Account != null)
                {
                    invoiceCustomer.AccountDebit = maintenanceJob.Customer.Account;
                }
                else
                {
                    invoiceCustomer.AccountDebit = maintenanceJob.Customer.Parent.Account;
                }
                invoiceCustomer.IsLocked = true;
                // After saving, the invoice is read back by code and property, and that stored
                // instance is the one linked to the job.
                invoiceBE.Persist(invoiceCustomer, true);
                invoiceCustomer = new InvoiceDAO().GetInvoiceByCode(invoiceCustomer.Code, invoiceCustomer.InvoiceProperty);
                MaintenanceJobInvoiceVO maintenanceJobInvoice = new MaintenanceJobInvoiceVO();
                maintenanceJobInvoice.Invoice = invoiceCustomer;
                maintenanceJobInvoice.MaintenanceJob = maintenanceJob;
                maintenanceJob.MaintenanceJobInvoices.Add(maintenanceJobInvoice);
            }
            if (invoiceInsurance.InvoiceItems.Count > 0)
            {
                invoiceInsurance.Type = InvoiceVO.InvoiceTypes.Normal;
                invoiceInsurance.CustomerSupplier = maintenanceJob.InsuranceCompany;
                // The insurance company is the invoice's counterparty, but the client name and
                // phone are taken from the job's customer.
                invoiceInsurance.ClientName = maintenanceJob.Customer.Name;
                invoiceInsurance.ClientPhone = maintenanceJob.Customer.CellPhone;
                if (maintenanceJob.InsuranceCompany.Account != null)
                {
                    invoiceInsurance.AccountDebit = maintenanceJob.InsuranceCompany.Account;
                }
                else
                {
                    invoiceInsurance.AccountDebit = maintenanceJob.InsuranceCompany.Parent.Account;
                }
                invoiceInsurance.IsLocked = true;
                invoiceBE.Persist(invoiceInsurance, true);
                invoiceInsurance = new InvoiceDAO().GetInvoiceByCode(invoiceInsurance.Code, invoiceInsurance.InvoiceProperty);
                MaintenanceJobInvoiceVO maintenanceJobInvoice = new MaintenanceJobInvoiceVO();
                maintenanceJobInvoice.Invoice = invoiceInsurance;
                maintenanceJobInvoice.MaintenanceJob = maintenanceJob;
                maintenanceJob.MaintenanceJobInvoices.Add(maintenanceJobInvoice);
            }
            // With nothing billed, the job is not merged, and the trimmed lists exist only on the
            // in-memory object.
            if (invoiceCustomer.InvoiceItems.Count > 0 || invoiceInsurance.InvoiceItems.Count > 0)
            {
                _dao.Merge(maintenanceJob);
            }
        }

        private void validateJobInvoice(ref  MaintenanceJobVO maintenanceJob)
        {
        }

        /// <summary>
        /// Each invoice uses the invoice property set on the job's property for that payer, or the
        /// default Simple invoice property when none is set.
        /// </summary>
        private void GetNewInvoiceForJob(out InvoiceVO invoiceCustomer, out InvoiceVO invoiceInsurance,
            ref MaintenanceJobVO maintenanceJob, InvoiceBE invoiceBE)
        {
            InvoicePropertiesDAO invoicePropertiesDAO = new InvoicePropertiesDAO();
            if (maintenanceJob.MaintenanceJobProperty.InvoicePropertyForCustomer == null)
            {
                invoiceCustomer = invoiceBE.GetNewInvoice(invoicePropertiesDAO.GetInvoicePropertyDefault(InvoiceVO.Kinds.Simple, false));
            }
            else
            {
                invoiceCustomer = invoiceBE.GetNewInvoice(maintenanceJob.MaintenanceJobProperty.InvoicePropertyForCustomer);
            }
            // Items that GetNewInvoice may have prefilled are cleared so the invoice holds only
            // billed stage items. SpecialNumber carries the job's code.
            invoiceCustomer.InvoiceItems.Clear();
            invoiceCustomer.SpecialNumber = maintenanceJob.Code;

            if (maintenanceJob.MaintenanceJobProperty.InvoicePropertyForInsurance == null)
            {
                invoiceInsurance = invoiceBE.GetNewInvoice(invoicePropertiesDAO.GetInvoicePropertyDefault(InvoiceVO.Kinds.Simple, false));
            }
            else
            {
                invoiceInsurance = invoiceBE.GetNewInvoice(maintenanceJob.MaintenanceJobProperty.InvoicePropertyForInsurance);
            }
            invoiceInsurance.InvoiceItems.Clear();
            invoiceInsurance.SpecialNumber = maintenanceJob.Code;
        }

        public string Persist(MaintenanceJobVO maintenanceJob)
        {
            validate(maintenanceJob);
            return _dao.Merge(maintenanceJob);
        }
        /// <summary>
        /// Besides checking, this edits the job before the merge: it drops details without a kind,
        /// numbers a new job, links details and stage items back to their parents, marks the
        /// request used and fills missing invoice times.
        /// </summary>
        private void validate(MaintenanceJobVO maintenanceJob)
        {
            // The property is checked first because the Hide flags and numbering below read it.
            if (maintenanceJob.MaintenanceJobProperty == null)
                throw new BEException(maintenanceJob.Code, BEException.MessageNumber.MaintenanceJobProperty);
            if (maintenanceJob.MaintenanceElement == null)
                throw new BEException(HelperName.MaintenanceElement, BEException.MessageNumber.FieldIsNull);
            if (maintenanceJob.MaintenanceModel == null)
                throw new BEException(HelperName.Model, BEException.MessageNumber.FieldIsNull);
            if (maintenanceJob.Customer == null)
                throw new BEException(HelperName.Client, BEException.MessageNumber.FieldIsNull);
            if (_dao.isCodeExist(maintenanceJob))
                throw new BEException(maintenanceJob.Code, BEException.MessageNumber.CodeIsDuplicate);
            if (_dao.isNumberExist(maintenanceJob))
                throw new BEException(maintenanceJob.Number.ToString(), BEException.MessageNumber.CodeIsDuplicate);
            if (maintenanceJob.MaintenanceJobDetails.Count == 0)
                throw new BEException(maintenanceJob.Code, BEException.MessageNumber.ItemCountZero);
            // Strips the blank padding rows added by GetNew and GetMaintenanceJobById.
            maintenanceJob.MaintenanceJobDetails = maintenanceJob.MaintenanceJobDetails.Where(o => o.MaintenanceKind != null).ToList();
            if (maintenanceJob.MaintenanceJobDetails.Any(o => o.MaintenanceKind == null))
                throw new BEException(HelperName.MaintenanceKind, BEException.MessageNumber.ItemCountZero);
            // Only a job never saved, with an empty Id and Number 0, is numbered here, as the last
            // number of its property plus one.
            if (maintenanceJob.Number == 0 && maintenanceJob.Id == Guid.Empty)
                maintenanceJob.Number = _dao.GetLastNumber(maintenanceJob.MaintenanceJobProperty.Id) + 1;
            if (maintenanceJob.MaintenanceJobDetails.Count == 0)
                throw new BEException(HelperName.MaintenanceKind, BEException.MessageNumber.FieldIsNull);
            foreach (var item in maintenanceJob.MaintenanceJobDetails)
            {
                // Defective and part are required on each detail unless the job property hides
                // those fields.
                if (!maintenanceJob.MaintenanceJobProperty.HideMaintenanceDefective && item.MaintenanceDefective == null)
                    throw new BEException(HelperName.MaintenanceDefective, BEException.MessageNumber.FieldIsNull);
                if (!maintenanceJob.MaintenanceJobProperty.HideMaintenancePart && item.MaintenancePart == null)
                    throw new BEException(HelperName.MaintenancePart, BEException.MessageNumber.FieldIsNull);
                item.MaintenanceJob = maintenanceJob;
                // Details copied from a request by GetMaintenanceJobItems_FromRequest have no
                // stage, so one must be set on each before saving or this throws.
                if (item.MaintenanceJobStage == null)
                    throw new BEException(HelperName.MaintenanceStage, BEException.MessageNumber.FieldIsNull);
                if (item.MaintenanceJobStage.MaintenanceStageItems != null)
                {
                    // Stage item rows with no Item chosen are treated as blank and removed.
                    item.MaintenanceJobStage.MaintenanceStageItems = item.MaintenanceJobStage.MaintenanceStageItems.Where(o => o.Item != null).ToList();
                    foreach (var stageItem in item.MaintenanceJobStage.MaintenanceStageItems)
                    {
                        stageItem.MaintenanceJobStage = item.MaintenanceJobStage;
                        // For Both, the customer and insurance amounts may not exceed TotalNet by
                        // 0.001 or more. For example, TotalNet 100 with 60 and 40.5 throws, while
                        // 60 and 39 pass. Customer uses the same rule on CustomerAmount alone, and
                        // Insurance requires InsuranceAmount to equal TotalNet exactly.
                        if (stageItem.PaymentKind == MaintenanceStageItemVO.PaymentKinds.Both && stageItem.CustomerAmount + stageItem.InsuranceAmount - stageItem.TotalNet >= 0.001M)
                            throw new BEException(HelperName.TotalNetCaption, BEException.MessageNumber.AmountMustBeEqualTo);
                        else if (stageItem.PaymentKind == MaintenanceStageItemVO.PaymentKinds.Customer && stageItem.CustomerAmount - stageItem.TotalNet >= 0.001M)
                            throw new BEException(HelperName.CustomerAmount, BEException.MessageNumber.AmountMustBeEqualTo);
                        else if (stageItem.PaymentKind == MaintenanceStageItemVO.PaymentKinds.Insurance && stageItem.InsuranceAmount != stageItem.TotalNet)
                            throw new BEException(HelperName.InsuranceAmount, BEException.MessageNumber.AmountMustBeEqualTo);
                    }
                }
            }
            // A job made from a request consumes it: the request's status is set to Used and is
            // saved along with the job by the merge.
            if (maintenanceJob.MaintenanceRequest != null && maintenanceJob.MaintenanceRequest.Status != MaintenanceContractVO.Statuses.Used)
            {
                maintenanceJob.MaintenanceRequest.Status = MaintenanceContractVO.Statuses.Used;
            }
            if (maintenanceJob.MaintenanceJobInvoices != null)
            {
                foreach (var item in maintenanceJob.MaintenanceJobInvoices)
                {
                    if (item.Invoice is null)
                        continue;
                    // A year before 2000, such as DateTime.MinValue, counts as unset. The time is
                    // then rebuilt from the invoice date with the current hour, minute and second.
                    if (item.Invoice.InvoiceTime.Year < 2000)
                    {
                        item.Invoice.InvoiceTime = new DateTime(item.Invoice.InvoiceDate.Year,
                            item.Invoice.InvoiceDate.Month, item.Invoice.InvoiceDate.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing without a job or request. The request is reloaded by Id so that its full
        /// data is copied, not whatever the caller's instance held.
        /// </summary>
        public void GetMaintenanceJobItems_FromRequest(ref MaintenanceJobVO maintenanceJob)
        {
            if (maintenanceJob == null || maintenanceJob.MaintenanceRequest == null)
                return;
            maintenanceJob.MaintenanceRequest = (new MaintenanceRequestDAO()).GetMaintenanceRequestById(maintenanceJob.MaintenanceRequest.Id);
            maintenanceJob.Customer = maintenanceJob.MaintenanceRequest.Customer;
            maintenanceJob.InsuranceCompany = maintenanceJob.MaintenanceRequest.InsuranceCompany;
            maintenanceJob.MaintenanceCompany = maintenanceJob.MaintenanceRequest.MaintenanceCompany;
            maintenanceJob.MaintenanceElement = maintenanceJob.MaintenanceRequest.MaintenanceElement;
            maintenanceJob.MaintenanceModel = maintenanceJob.MaintenanceRequest.MaintenanceModel;
            maintenanceJob.Note = maintenanceJob.MaintenanceRequest.Note;
            maintenanceJob.Priority = maintenanceJob.MaintenanceRequest.Priority;
            maintenanceJob.RealEstateUnit = maintenanceJob.MaintenanceRequest.RealEstateUnit;
            // When the request lists no kinds, the job keeps its existing details and only the
            // header fields above are replaced.
            if (maintenanceJob.MaintenanceRequest.RequestKinds == null || maintenanceJob.MaintenanceRequest.RequestKinds.Count == 0)
                return;
            // Existing details, including blank padding, are replaced by one detail per request
            // kind.
            maintenanceJob.MaintenanceJobDetails.Clear();
            foreach (var item in maintenanceJob.MaintenanceRequest.RequestKinds)
            {
                MaintenanceJobDetailsVO maintenanceJobDetails = new MaintenanceJobDetailsVO();
                maintenanceJobDetails.MaintenanceJob = maintenanceJob;
                maintenanceJobDetails.MaintenanceKind = item.MaintenanceKind;
                maintenanceJobDetails.MaintenancePart = item.MaintenancePart;
                maintenanceJobDetails.MaintenanceDefective = item.MaintenanceDefective; ;
                maintenanceJobDetails.Note = item.Note;
                maintenanceJobDetails.FileName = item.FileName;
                maintenanceJobDetails.Photo1 = item.Photo1;
                maintenanceJobDetails.Photo2 = item.Photo2;
                maintenanceJobDetails.Photo3 = item.Photo3;
                maintenanceJobDetails.Quantity = item.Quantity;
                maintenanceJobDetails.Repeated = item.Repeated;
                maintenanceJob.MaintenanceJobDetails.Add(maintenanceJobDetails);
            }
        }
    }
}
