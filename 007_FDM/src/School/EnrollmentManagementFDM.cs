/*
 * Serves the school enrollment screen. Search, save, delete, new records and lookup by id go
 * through a new EnrollmentManagementBE per call, while lookup by code goes straight to
 * EnrollmentManagementDAO. It also passes on helper queries the screen needs from other areas:
 * child ids under a customer-supplier record, remaining fetching and dropping counts per bus, the
 * school invoice property, purchased item attributes and recycling a voucher.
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
using Business.Schedular;

using Data.VO.School;

namespace FDM.School
{
    public class EnrollmentManagementFDM : FDMBase
    {
        /// <summary>
        /// Search filter for GetEnrollmentsBy.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public Data.UserVO User { get; set; }
        }
        /// <summary>
        /// Only Code, From and To from the search reach the BE.
        /// </summary>
        public IList<EnrollmentManagementVO> GetEnrollmentsBy(Search search)
        {
            Business.School.EnrollmentManagementBE enrollmentManagementBE = new Business.School.EnrollmentManagementBE();
            return enrollmentManagementBE.GetEnrollmentBy(search.Code, search.From, search.To);
        }

        public string Delete(EnrollmentManagementVO enrollment)
        {
            Business.School.EnrollmentManagementBE enrollmentManagementBE = new Business.School.EnrollmentManagementBE();
            return enrollmentManagementBE.Delete(enrollment);
        }

        public string Persist(EnrollmentManagementVO enrollment)
        {
            Business.School.EnrollmentManagementBE enrollmentManagementBE = new Business.School.EnrollmentManagementBE();
            return enrollmentManagementBE.Persist(enrollment);
        }

        public EnrollmentManagementVO GetNewEnrollment()
        {
            Business.School.EnrollmentManagementBE enrollmentManagementBE = new Business.School.EnrollmentManagementBE();
            return enrollmentManagementBE.GetNew();
        }

        /// <summary>
        /// Lookup by id goes through the BE. The string overload further down goes straight to the
        /// DAO.
        /// </summary>
        public EnrollmentManagementVO getEnrollmentBy(Guid enrollmentId)
        {
            Business.School.EnrollmentManagementBE enrollmentManagementBE = new Business.School.EnrollmentManagementBE();
            return enrollmentManagementBE.getBy(enrollmentId);
        }

        public List<Guid> GetAllChildrenIds(Guid parentId)
        {
            Data.DAO.Accounts.CustomerSupplierDAO customerSupplierDAO = new Data.DAO.Accounts.CustomerSupplierDAO();
            // Returns the ids of the records under parentId, as a List<Guid> from
            // CustomerSupplierDAO.
            return customerSupplierDAO.GetAllChildrenIds(parentId);
        }

        /// <summary>
        /// The count is worked out by the DAO from the bus passed in.
        /// </summary>
        public int GetFetchingLeft(BusVO bus) {
            return new Data.DAO.School.EnrollmentManagementDAO().GetFetchingLeft(bus);
        }
        /// <summary>
        /// Same as GetFetchingLeft but for dropping. Both return a plain int count.
        /// </summary>
        public int GetDroppingLeft(BusVO bus)
        {
            return new Data.DAO.School.EnrollmentManagementDAO().GetDroppingLeft(bus);
        }
        public Data.VO.Store.InvoicePropertiesVO getSchoolInvoiceProperty()
        {
            // The property comes from SchoolSettingBE, not from a DAO.
            return new Business.Settings.SchoolSettingBE().SchoolInvoiceProperty();
        }
        /// <summary>
        /// The result is typed object, so the caller must cast it to the type it expects for the
        /// given kind.
        /// </summary>
        public object GetItemAttributeInnerPurchased(Data.VO.Store.ItemAttributeVO.Kinds kind, Guid itemId, Data.VO.Store.StoreVO store)
        {
            Data.DAO.Store.ItemAttributeDAO itemAttributeDAO = new Data.DAO.Store.ItemAttributeDAO();
            return itemAttributeDAO.GetItemAttributeInnerPurchased(kind, itemId, store);
        }

        /// <summary>
        /// Sends the voucher to the recycle bin with the flag set to true.
        /// </summary>
        public string RemoveToRecycle(Data.VO.Accounts.VoucherVO voucher) {
            VoucherBE voucherBE = new VoucherBE();
            return voucherBE.RemoveToRecycle(voucher, true);
        }

        /// <summary>
        /// Same method name as the id lookup, but takes a code string and calls the DAO's
        /// GetEnrollmentsBy, which returns a single record.
        /// </summary>
        public EnrollmentManagementVO getEnrollmentBy(string code)
        {
            return new Data.DAO.School.EnrollmentManagementDAO().GetEnrollmentsBy(code);
        }
    }

}
