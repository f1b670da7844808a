/*
 * Backs the settings and recycle-bin screens. It saves and loads financial years, Hijri years and
 * the company, item, voucher, invoice, customer-supplier and real estate settings. It also posts,
 * unposts, restores or permanently deletes vouchers, invoices, orders and maintenance jobs. Most
 * methods create the matching BE or DAO for a single call and return its string result.
 * InvoicePost and MaintenancePost first load the record and set flags on it, then save it.
 * PersistRealEstateSetting resets the lease settings through LeaseBE before writing the new
 * setting.
 */
using System;
using System.Collections.Generic;
using Accounts = Data.VO.Accounts;
using Store = Data.VO.Store;
using Settings = Data.VO.Settings;
using UserAccess = Data.VO.UserAccess;
using Schedular = Data.VO.Schedular;

using Business;
using Business.Accounts;
using StoreBE = Business.Store;
using UserAccessBE = Business.UserAccess;
using SettingsBE = Business.Settings;
using SchedularBE = Business.Schedular;

using Data;
using Data.DAO.Revision;

namespace FDM.Settings
{
    public class SettingsFDM:FDMBase
    {
        /// <summary>
        /// Filter shared by GetBy and GetTransactionBy. Each of them reads a different subset of
        /// these fields.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public string Note { get; set; }
            public int ToCode { get; set; }
            public Data.UserVO User { get; set; }
            public string SpecialNumber { get; set; }
            public string BookNumber { get; set; }
            public string Document { get; set; }
            public Guid ID { get; set; }
            public bool IsPosted { get; set; }
            public Data.VO.Accounts.VoucherVO.VoucherKinds? VoucherKind { get; set; }
            public Data.VO.Store.InvoiceVO.Kinds? InvoiceKind { get; set; }
            public Data.VO.Store.InvoicePropertiesVO InvoiceProperty { get; set; }
            public Data.VO.Accounts.VoucherPropertiesVO VoucherProperty { get; set; }
            public Data.VO.Accounts.Cashup.CashUpPropertyVO CashUpProperty { get; set; }
            public Data.VO.Store.StockTransfer.StockTransferPropertyVO StockTransferProperty { get; set; }
            public Guid? Currency { get; set; }
            public List<Guid> UserIds { get; set; } = new List<Guid>();
        }
        public Data.VO.Settings.FinancialYearVO GetById(Guid finicialYearId)
        {
            // Uses the generic GetEntityById helper with a FinancialYearDAO to load the record by
            // id.
            return Data.DAO.Commons.QueryExtension.GetEntityById<Data.VO.Settings.FinancialYearVO>(new Data.DAO.Settings.FinancialYearDAO(), finicialYearId);
        }
        
        public string Persist(Data.VO.Settings.FinancialYearVO financialYear)
        {
            return new SettingsBE.FinancialYearBE().Persist(financialYear);
        }

        public string Persist(Data.VO.Settings.HijriYearVO hijriYear)
        {
            // The BE method is named Perisit. This overload is the way to reach it.
            return new SettingsBE.HijriYearBE().Perisit(hijriYear);
        }
        public Data.VO.Settings.HijriYearVO GetHijriYearBy(int year)
        {
            // Cast to HijriYearVO; another object type throws InvalidCastException, while null
            // passes through.
            return (Data.VO.Settings.HijriYearVO)new Data.DAO.Settings.HijriYearDAO().GetHijriYearBy(year);

        }
        public string Persist(Data.VO.Settings.CompanySettingVO companySetting)
        {
            return new SettingsBE.CompanySettingBE().Persist(companySetting);
        }
        public string Persist(Data.VO.Settings.ItemSettingVO itemSetting)
        {
            // Item settings go straight to the DAO with no BE step, and its result is cast to
            // string.
            return (string)new Data.DAO.Settings.ItemSettingDAO().Persist(itemSetting);
        }
        public string PersistRealEstateSetting(Data.VO.Settings.RealEstateSettingVO realEstateSetting)
        {
            Data.DAO.Settings.RealEstateSettingDAO realEstateSettingDAO = new Data.DAO.Settings.RealEstateSettingDAO();
            Business.RealEstate.LeaseBE realestateLeaseBE = new Business.RealEstate.LeaseBE();
            // The lease settings are reset through LeaseBE first. Only after that is the new real
            // estate setting written by the DAO.
            realestateLeaseBE.ResetLeaseSetting();
            return (string)realEstateSettingDAO.Persist(realEstateSetting);
        }
        public Data.VO.Settings.ItemSettingVO GetItemSettings() {
            return (Data.VO.Settings.ItemSettingVO)new Data.DAO.Settings.ItemSettingDAO().GetItemSetting();
        }
        public string Persist(Data.VO.Settings.VoucherSettingsVO voucherSettings)
        {
            return new SettingsBE.VoucherSettingsBE().Persist(voucherSettings);
        }
        public string PersistCustomerSupplierSetting(Data.VO.Settings.CustomerSupplierSettingVO customerSupplierSetting)
        {
            return new SettingsBE.CustomerSupplierSettingBE().Persist(customerSupplierSetting);
        }
        public IList<Data.VO.Settings.TransactionVO> GetBy(Search search)
        {
            // Reads deleted items through GetDeletedItems. The filters used are dates, Currency,
            // code range, UserIds, voucher and invoice kinds, Branch and Note, passed
            // positionally.
            return new Data.DAO.Settings.TransactionDAO().GetDeletedItems(search.From, search.To, search.Currency,
                search.FromCode, search.ToCode, search.UserIds, search.VoucherKind, search.InvoiceKind, search.Branch, search.Note);
        }
        public IList<Data.VO.Settings.EntityDeletedReasonVO> getEntityDeletedReasons()
        {
            return new SettingsBE.CompanySettingBE().getEntityDeletedReasons();
        }
        public string PersistEntityDeletedReason(IList<Data.VO.Settings.EntityDeletedReasonVO> entityDeletedReasons)
        {
            // The whole list goes to one Persist overload on CompanySettingBE.
            return new SettingsBE.CompanySettingBE().Persist(entityDeletedReasons);
        }
        public bool EmailTest(Data.VO.Settings.CompanySettingVO companySetting) {
            // Returns the BE's bool. The settings object is passed in rather than loaded.
            return new SettingsBE.CompanySettingBE().EmailTest(companySetting);
        }

        public string VoucherPostById(Guid id) {
            VoucherBE vBE = new VoucherBE();
            return vBE.VoucherPostById(id);
        }

        public string VoucherDeleteById(Guid id)
        {
            VoucherBE vBE = new VoucherBE();
            return vBE.VoucherDeleteById(id);
        }

        public Data.VO.Settings.InvoiceSettingsVO GetInvoiceSettings() {
            return (Data.VO.Settings.InvoiceSettingsVO)new SettingsBE.InvoiceSettingsBE().GetInvoiceSettings();
        }

        public string Persist(Data.VO.Settings.InvoiceSettingsVO invoiceSettings)
        {
            return new SettingsBE.InvoiceSettingsBE().Persist(invoiceSettings);
        }
        public string InvoicePost(Guid invoiceId)
        {
            StoreBE.InvoiceBE invoiceBE = new StoreBE.InvoiceBE();
            Data.DAO.Store.InvoiceDAO invoiceDAO = new Data.DAO.Store.InvoiceDAO();
            // If no invoice has this id and GetInvoiceById returns null, setting PostAnyway throws
            // NullReferenceException.
            Data.VO.Store.InvoiceVO invoice = invoiceDAO.GetInvoiceById(invoiceId);
            invoice.PostAnyway = true;
            return invoiceBE.Persist(invoice,true);
        }
        /// <summary>
        /// As above, handing the reloaded invoice back to the caller; a restore from the recycle
        /// bin also drops the deletion and its reason.
        /// </summary>
        public string InvoicePost(Guid invoiceId, ref Data.VO.Store.InvoiceVO invoice, bool isRestore)
        {
            // The ref argument is overwritten before it is read, so whatever the caller passed in
            // is discarded and the reloaded invoice takes its place.
            invoice = new Data.DAO.Store.InvoiceDAO().GetInvoiceById(invoiceId);
            invoice.PostAnyway = true;
            if (isRestore)
            {
                invoice.IsDeleted = false;
                invoice.DeletedReason = null;
            }
            return new StoreBE.InvoiceBE().Persist(invoice, true);
        }
        public string InvoiceDelete(Data.VO.Store.InvoiceVO invoice)
        {
            StoreBE.InvoiceBE invoiceBE = new StoreBE.InvoiceBE();
            // Unlike the post and unpost methods, this takes the invoice object, not its id.
            return invoiceBE.DeletePermenant(invoice);
        }

        public string OrderPost(Guid orderId)
        {
            StoreBE.OrderBE orderBE = new Business.Store.OrderBE();
            // Orders are posted by id through OrderBE, with no loading here.
            return orderBE.OrderPost(orderId);
        }
        public IList<Data.VO.Settings.TransactionVO> GetTransactionBy(SettingsFDM.Search search)
        {
            Data.DAO.Settings.TransactionDAO transactionDAO = new Data.DAO.Settings.TransactionDAO();
            // The code range, dates, User, IsPosted, both kinds and the four property objects are
            // passed positionally in this order.
            return transactionDAO.GetTransactionBy(search.FromCode,search.ToCode,search.From,search.To,search.User,search.IsPosted
                ,search.VoucherKind,search.InvoiceKind,search.InvoiceProperty, search.VoucherProperty, search.CashUpProperty, search.StockTransferProperty);
        }
        public string Delete(Data.VO.Settings.FinancialYearVO financialYear)
        {
            return new SettingsBE.FinancialYearBE().Delete(financialYear);
        }

        public string VoucherUnpostById(Guid vucherId)
        {
            return new VoucherBE().VoucherUnpostById(vucherId);
        }
        public string OrderDelete(Guid orderId)
        {
            StoreBE.OrderBE orderBE = new Business.Store.OrderBE();
            return orderBE.OrderDelete(orderId);
        }
        public string InvoiceUnpost(Guid InvoiceId)
        {
            // The second argument to InvoiceUnpost is always null from here.
            return new StoreBE.InvoiceBE().InvoiceUnpost(InvoiceId,null);
        }
        public void SessionClear()
        {
            Data.DAO.Settings.FinancialYearDAO financialYearDAO = new Data.DAO.Settings.FinancialYearDAO();
            // The clear is reached through a FinancialYearDAO instance made only for this call.
            financialYearDAO.SessionClear();
        }

        /// <summary>
        /// Recalculates the average price of every item from its stock movements.
        /// </summary>
        public string CalculateAveragePrice()
        {
            return new StoreBE.ItemBE().CalculateAveragePrice();
        }

        /// <summary>
        /// Restores a maintenance job from the recycle bin.
        /// </summary>
        public string MaintenancePost(Guid maintenanceJobId)
        {
            Business.Maintenance.MaintenanceJobBE maintenanceJobBE = new Business.Maintenance.MaintenanceJobBE();
            Data.VO.Maintenance.MaintenanceJobVO maintenanceJob = maintenanceJobBE.GetMaintenanceJobById(maintenanceJobId);
            // Only IsDeleted is changed. The job is then saved through MaintenanceJobBE.Persist.
            maintenanceJob.IsDeleted = false;
            return maintenanceJobBE.Persist(maintenanceJob);
        }

        /// <summary>
        /// Deletes a maintenance job from the recycle bin for good.
        /// </summary>
        public string MaintenanceDelete(Guid maintenanceJobId)
        {
            Data.VO.Maintenance.MaintenanceJobVO maintenanceJob = new Business.Maintenance.MaintenanceJobBE().GetMaintenanceJobById(maintenanceJobId);
            // The job is loaded through the BE but deleted directly through MaintenanceJobDAO.
            return new Data.DAO.Maintenance.MaintenanceJobDAO().Delete(maintenanceJob);
        }
    }
}
