/*
 * Passes lease screen requests on to the lease business and data classes. Each method creates a
 * new LeaseBE, LeaseDAO, RealEstateUnitDAO or other helper for that one call and returns its
 * result, so the class keeps no state between calls. Lookups and reports go straight to the DAO
 * classes. Saves, deletes, check-outs, cloning, imports and fee calculations go through LeaseBE.
 * The nested Search holds the filters, which the report and unit methods unpack into long
 * positional argument lists, so their order must match the DAO signatures.
 */
using System;
using System.Collections.Generic;
using Accounts = Data.VO.Accounts;
using RealEstate = Data.VO.RealEstate;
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
using System.Threading.Tasks;
using System.Collections;

namespace FDM.RealEstate
{
    public class LeaseFDM : FDMBase
    {
        /// <summary>
        /// Filter for the unit, report and dashboard queries. Besides code, date, party and status
        /// filters, it carries eleven boolean switches that GetLeaseReportBy(Search) passes on in
        /// the order they are declared.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public Guid ParentId { get; set; }
            public Guid UnitTypeId { get; set; }
            public Data.VO.Accounts.CostCenterVO CostCenter { get; set; }
            public Data.VO.Accounts.CustomerSupplierVO Tenant { get; set; }
            public Data.VO.RealEstate.RentPriceVO.RentalKinds? RentalKind { get; set; }
            public Data.VO.RealEstate.RealEstateUnitVO RealEstateUnit { get; set; }
            public Data.VO.RealEstate.LeaseVO.Statuses? Status { get; set; }
            public Data.VO.RealEstate.LeaseVO.Kinds? Kind { get; set; }
            public Data.VO.RealEstate.LeaseVO.DateSearch DateSearch { get; set; }
            public Data.VO.RealEstate.LeaseVO.LeaseDateSearch LeaseDateSearch { get; set; }
            /// <summary>
            /// Starts as an empty list, so callers can add ids without a null check and the queries
            /// get an empty list rather than null when no real estate is picked.
            /// </summary>
            public List<Guid> RealEstateIds { get; set; } = new List<Guid>();
            public bool PaymentCashCount { get; set; }
            public bool CashTotal { get; set; }
            public bool PaymentChequeCount { get; set; }
            public bool ChequeTotal { get; set; }
            public bool YearlyRentalPrice { get; set; }
            public bool ReturnedChequeCount { get; set; }
            public bool ReturnedChequeAmount { get; set; }
            public bool PDCCount { get; set; }
            public bool PDCAmountLeft { get; set; }
            public bool CollectdChequeCount { get; set; }
            public bool CollectdChequeAmountPaid { get; set; }
        }
        /// <summary>
        /// Works in two steps. The DAO loads units with status Available, filtered by parent, code,
        /// code range, branch and real estate ids. RealEstateUnitBE then runs its own
        /// GetAvailableRealEstateUnits over that list, and that result is returned. The remaining
        /// DAO arguments are fixed values (null, an empty string, Guid.Empty and new Guid()) and
        /// are not taken from search.
        /// </summary>
        public IList<Data.VO.RealEstate.RealEstateUnitVO> GetAvailableRealEstateUnits(LeaseFDM.Search search)
        {
            var realEstateUnits = new Data.DAO.RealEstate.RealEstateUnitDAO().GetAvailableRealEstateUnits(search.ParentId, search.Code, search.FromCode, search.ToCode, null,
                search.Branch, "", Data.VO.RealEstate.RealEstateUnitVO.Statuses.Available, Guid.Empty, null, search.RealEstateIds,new Guid());
            return new Business.RealEstate.RealEstateUnitBE().GetAvailableRealEstateUnits(realEstateUnits);
        }
        /// <summary>
        /// Passes every Search filter and all eleven switches positionally to LeaseDAO. The lease
        /// id slot gets new Guid() here, while the overload further down puts a real lease id in
        /// the same slot.
        /// </summary>
        public IList<Data.VO.RealEstate.LeaseVO> GetLeaseReportBy(Search search)
        {
            return new Data.DAO.RealEstate.LeaseDAO().GetLeaseReportBy(search.Code, search.From, search.To, search.ParentId,
                search.FromCode, search.ToCode, search.CostCenter, search.Tenant, search.RentalKind, search.RealEstateUnit,
                search.Status, search.Kind, search.DateSearch, search.UnitTypeId, search.RealEstateIds, new Guid(),
                search.PaymentCashCount, search.CashTotal, search.PaymentChequeCount, search.ChequeTotal, search.YearlyRentalPrice,
                search.ReturnedChequeCount, search.ReturnedChequeAmount, search.PDCCount, search.PDCAmountLeft, search.CollectdChequeCount, search.CollectdChequeAmountPaid);

        }
        /// <summary>
        /// Only From, To, RealEstateIds and Branch reach LeaseBE. The other Search fields have no
        /// effect on the dashboard.
        /// </summary>
        public ArrayList GetLeasesDashboard(Search search)
        {
            var leaseBE = new Business.RealEstate.LeaseBE();
            return leaseBE.GetLeasesDashboard(search.From, search.To,search.RealEstateIds, search.Branch);
        }
        public string LeaseUpdateClassification(Data.VO.RealEstate.LeaseVO lease) {
            return new Business.RealEstate.LeaseBE().LeaseUpdateClassification(lease);
        }
        public string Delete(Data.VO.RealEstate.LeaseVO lease) {
            return new Business.RealEstate.LeaseBE().Delete(lease);
        } 
        /// <summary>
        /// The DAO result is cast to LeaseVO, so an object of another type would throw
        /// InvalidCastException here. A null result passes through as null.
        /// </summary>
        public Data.VO.RealEstate.LeaseVO GetFirstLease()
        {
            return (Data.VO.RealEstate.LeaseVO)new Data.DAO.RealEstate.LeaseDAO().GetFirstLease();
        }
        public Data.VO.RealEstate.LeaseVO GetLeaseByNumber(int number) {
            return new Data.DAO.RealEstate.LeaseDAO().GetLeaseByNumber(number);
        }
        public Data.VO.RealEstate.LeaseVO GetLastLease()
        {
            return new Data.DAO.RealEstate.LeaseDAO().GetLastLease();
        }

        /// <summary>
        /// The blank lease comes from LeaseBE rather than a plain constructor, so whatever defaults
        /// LeaseBE sets apply to it.
        /// </summary>
        public Data.VO.RealEstate.LeaseVO GetNewLease()
        {
            return new Business.RealEstate.LeaseBE().GetNewLease();
        }
        public Data.VO.RealEstate.RealEstateUnitVO GetRealEstateUnit(Guid id) {
            return (Data.VO.RealEstate.RealEstateUnitVO)new Data.DAO.RealEstate.RealEstateUnitDAO().GetBy(id);
        }
        public string Persist(Data.VO.RealEstate.LeaseVO lease) {
            return new Business.RealEstate.LeaseBE().Persist(lease);
        }
        /// <summary>
        /// One of the lease's invoices to the recycle bin.
        /// </summary>
        public string RemoveInvoiceToRecycle(Data.VO.Store.InvoiceVO invoice) {
            return new StoreBE.InvoiceBE().RemoveToRecycle(invoice);
        }
        public Data.VO.RealEstate.LeaseVO GetLeaseBy(Guid leaseId) {
            return new Data.DAO.RealEstate.LeaseDAO().GetLeaseBy(leaseId);
        }
        /// <summary>
        /// Goes through VoucherBE with the second argument fixed to true.
        /// EnrollmentManagementFDM.RemoveToRecycle makes the same call.
        /// </summary>
        public string RemoveToRecycle(Data.VO.Accounts.VoucherVO voucher) {
            Business.Accounts.VoucherBE voucherBE = new VoucherBE();
            return voucherBE.RemoveToRecycle(voucher, true);
        }
        public Data.VO.Accounts.VoucherPropertiesVO GetVoucherProperty() {
            // The null-conditional returns null when GetRealEstateSetting returns null, instead of
            // throwing.
            return new Data.DAO.Settings.RealEstateSettingDAO().GetRealEstateSetting()?.VoucherProperty;
        }
        /// <summary>
        /// The lease is passed by ref, so if LeaseBE assigns a new LeaseVO to it, the caller's
        /// variable holds that object after the call.
        /// </summary>
        public decimal GetUnearnedRevenueAmount(ref Data.VO.RealEstate.LeaseVO lease) {
            return new Business.RealEstate.LeaseBE().GetUnearnedRevenueAmount(ref lease);
        }
        public string CreateLease(Data.VO.RealEstate.LeaseVO lease) {
            return new Business.RealEstate.LeaseBE().CreateLease(lease);
        }
        public Guid GetVoucherIdByCode(int voucherCode, Guid voucherPropertyId) {
            return new Data.DAO.Accounts.VoucherDAO().GetVoucherIdByCode(voucherCode, voucherPropertyId);
        }
        public string CheckOutLease(Data.VO.RealEstate.LeaseVO lease) {
           return  new Business.RealEstate.LeaseBE().CheckOutLease(lease);
        }
        public Data.VO.RealEstate.LeaseVO LeaseClone(Data.VO.RealEstate.LeaseVO lease) {
            return new Business.RealEstate.LeaseBE().LeaseClone(lease);
        }
        /// <summary>
        /// The whole DataTable goes to LeaseBE in one call, and its string result is returned
        /// unchanged.
        /// </summary>
        public string ImportFromExcel(System.Data.DataTable list)
        {
            return new Business.RealEstate.LeaseBE().ImportFromExcel(list);
        }
        /// <summary>
        /// SettingsFDM.PersistRealEstateSetting makes this same LeaseBE call before it saves a new
        /// real estate setting.
        /// </summary>
        public void ResetLeaseSetting() {
            new Business.RealEstate.LeaseBE().ResetLeaseSetting();
        }
        public Task<IList> GetLeasePaymentInfo(List<Guid> ids)
        {
            // The task from LeaseDAO is returned as is, without awaiting, so the caller must await
            // it to get the payment rows.
            return new Data.DAO.RealEstate.LeaseDAO().GetLeasePaymentInfo(ids);
        }

        /// <summary>
        /// The same report query, narrowed to one lease. leaseId fills the lease id slot, and the
        /// Search switches are ignored. The first five switches (cash count and total, cheque count
        /// and total, yearly rental price) are forced to true and the other six to false.
        /// </summary>
        public Data.VO.RealEstate.LeaseVO GetLeaseReportBy(Search search,Guid leaseId)
        {
            var result= new Data.DAO.RealEstate.LeaseDAO().GetLeaseReportBy(search.Code, search.From, search.To, search.ParentId,
                search.FromCode, search.ToCode, search.CostCenter, search.Tenant, search.RentalKind, search.RealEstateUnit,
                search.Status, search.Kind, search.DateSearch, search.UnitTypeId, search.RealEstateIds, leaseId, true, true, true, true, true,
                false, false, false, false, false, false);
            // Only the first row is returned. A null or empty list gives null.
            if (result != null && result.Count > 0)
                return result[0];
            else
                return null;

        }

        public Data.VO.UserAccess.UserMenuVO GetCurrentUserMenuFor(string formId)
        {
            return new Data.DAO.UserAccess.UserMenuDAO().GetCurrentUserMenuFor(formId);
        }
        public void CalculateDailyRentalFee(ref Data.VO.RealEstate.LeaseVO lease) {
            // The lease is passed by ref, so LeaseBE can replace the caller's object as well as
            // change its fields.
            new Business.RealEstate.LeaseBE().CalculateDailyRentalFee(ref lease);
        }
        public void getLeasePayments(ref IList<Data.VO.RealEstate.LeaseVO> leases) {
            // The list itself is passed by ref, so LeaseBE can replace the caller's list, not only
            // the leases in it.
            new Business.RealEstate.LeaseBE().getLeasePayments(ref leases);
        }

        public IList getLeasePayment(List<Guid> leaseIds)
        {
            // Calls the id-based LeaseBE overload with its second argument fixed to false and
            // returns an untyped IList.
            return new Business.RealEstate.LeaseBE().getLeasePayments(leaseIds,false);
        }
    }
}
