/*
 * Backs the customer and supplier screens. Searches, saves, deletes, transfers between categories,
 * Excel imports and opening-balance updates go to a new CustomerSupplierBE. Direct reads and
 * first, last, next and previous navigation by number go to a new CustomerSupplierDAO.
 * Representative links are removed through RepresentativeBE, and tenant lease rows are read
 * through LeaseDAO. The list screen's search runs the BE search first and, when a customer id is
 * set, narrows that result in memory.
 */
using Business.Accounts;
using Business.Accounts.Representative;
using Data;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using System;
using System.Collections.Generic;
using System.Data;

namespace FDM.Accounts
{
    public class CustomerSupplierFDM : FDMBase
    {
        #region FDM
        /// <summary>
        /// GetBy reads Code, ParentId, Kind, To and RepIds. CustomerId is read only by
        /// GetCustomerSupplyListBy, and neither method reads FromCode, ToCode or From.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { set; get; }
            public int ToCode { set; get; }
            public Guid ParentId { set; get; }
            public List<Guid> RepIds { set; get; }
            public CustomerSupplierVO.Kinds Kind { set; get; }
            /// <summary>
            /// When set, the list screen's search keeps that one record.
            /// </summary>
            public Guid CustomerId { set; get; }
        }
        #endregion

        public IList<CustomerSupplierVO> GetAll(CustomerSupplierVO.Kinds kind, CustomerSupplierVO.NodeTypes nodeType)
        {
            CustomerSupplierDAO dao = new CustomerSupplierDAO();
            return dao.GetAll(kind, nodeType);
        }

        public IList<CustomerSupplierVO> GetBy(Search search)
        {
            var be = new CustomerSupplierBE();
            // Of the inherited range, only the upper bound To reaches the BE, in the order code,
            // parent, kind, To, representative ids.
            return be.GetAll(search.Code, search.ParentId, search.Kind, search.To, search.RepIds);
        }

        public CustomerSupplierVO GetNewCustSupp(CustomerSupplierVO parent, CustomerSupplierVO.Kinds kind)
        {
            CustomerSupplierBE be = new CustomerSupplierBE();
            return be.GetNewCustSupp(parent, kind);
        }

        public IList<CustomerSupplierVO> GetCustomerSuppliersByMainAccount(Guid mainAccountId)
        {
            CustomerSupplierDAO dao = new CustomerSupplierDAO();
            return dao.GetCustomerSuppliersByMainAccount(mainAccountId);
        }

        /// <summary>
        /// addAccount is passed on unchanged. ImportFromExcel takes the same flag and applies it to
        /// the whole import.
        /// </summary>
        public string Persist(CustomerSupplierVO custSupp, bool addAccount)
        {
            CustomerSupplierBE be = new CustomerSupplierBE();
            return be.Persist(custSupp, addAccount);
        }

        public string Delete(CustomerSupplierVO custSupp)
        {
            CustomerSupplierBE be = new CustomerSupplierBE();
            return be.Delete(custSupp);
        }

        public CustomerSupplierVO GetDataFromIdReader(CustomerSupplierVO custSupp)
        {
            CustomerSupplierBE be = new CustomerSupplierBE();

            return be.GetDataFromIdReader(custSupp);
        }

        public string ImportFromExcel(CustomerSupplierVO custSupp, DataTable list, bool addAccount)
        {
            return new CustomerSupplierBE().ImportFromExcel(custSupp, list, addAccount);
        }

        public CustomerSupplierVO GetLast(CustomerSupplierVO.Kinds kind)
        {
            var dao = new CustomerSupplierDAO();
            return dao.GetLast(kind);
        }

        public string Transfer(IList<CustomerSupplierVO> list, CustomerSupplierVO fromCategory, CustomerSupplierVO toCategory)
        {
            var be = new CustomerSupplierBE();
            return be.Transfer(list, fromCategory, toCategory);
        }

        public CustomerSupplierVO GetFirst(CustomerSupplierVO.Kinds kind)
        {
            var dao = new CustomerSupplierDAO();
            return dao.GetFirst(kind);
        }

        /// <summary>
        /// GetNext and GetPrevious step from a record number within one kind, and GetFirst and
        /// GetLast give that kind's ends.
        /// </summary>
        public CustomerSupplierVO GetNext(int number, CustomerSupplierVO.Kinds kind)
        {
            var dao = new CustomerSupplierDAO();
            return dao.GetNext(number, kind);
        }

        public CustomerSupplierVO GetPrevious(int number, CustomerSupplierVO.Kinds kind)
        {
            var dao = new CustomerSupplierDAO();
            return dao.GetPrevious(number, kind);
        }

        /// <summary>
        /// Representative links are removed through RepresentativeBE, not CustomerSupplierBE.
        /// </summary>
        public string DeleteCustomerSupplierRepresentative(Data.VO.Accounts.Representative.CustomerSupplierRepresentativeVO customerSupplierRepresentative)
        {
            return new RepresentativeBE().DeleteCustomerSupplierRepresentative(customerSupplierRepresentative);
        }

        public AccountVO GetCustomerSupplierAccoun(CustomerSupplierVO customerSupplier)
        {
            return new CustomerSupplierBE().GetCustomerSupplierAccoun(customerSupplier);
        }

        /// <summary>
        /// The reference is passed on by ref, so if the BE assigns a different object to it, the
        /// caller's variable ends up holding that object.
        /// </summary>
        public void GetCustomerSupplierCode(ref CustomerSupplierVO custSupp)
        {
            new CustomerSupplierBE().GetCustomerSupplierCode(ref custSupp);
        }

        public void UpdateOpeningBalance(CustomerSupplierVO customerSupplier)
        {
            new CustomerSupplierBE().UpdateOpeningBalance(customerSupplier);
        }

        public IList<CustomerSupplierVO> GetCustomerSuppliersBy(List<string> customerCodes, bool readOnly, IList<CustomerSupplierVO> customerSuppliers)
        {
            return new CustomerSupplierBE().GetCustomerSuppliersBy(customerCodes, readOnly, customerSuppliers);
        }

        public IList<CustomerSupplierVO> GetCustomerSuppliersBy(Guid id)
        {
            var dao = new CustomerSupplierDAO();
            return dao.GetCustomerSuppliersBy(id);
        }

        /// <summary>
        /// The customer and supplier list screen's search: the same filter as GetBy.
        /// </summary>
        public IList<CustomerSupplierVO> GetCustomerSupplyListBy(Search search)
        {
            IList<CustomerSupplierVO> list = GetBy(search);
            // Guid.Empty, the value when CustomerId is never set, means no narrowing, and the BE's
            // list itself is returned.
            if (search.CustomerId == Guid.Empty)
            {
                return list;
            }
            List<CustomerSupplierVO> result = new List<CustomerSupplierVO>();
            // Otherwise, every entry whose Id equals CustomerId is copied into a new list in BE
            // order. For example, five results with one match give a one-item list, and no match
            // gives an empty list rather than null.
            foreach (CustomerSupplierVO customerSupplier in list)
            {
                if (customerSupplier.Id == search.CustomerId)
                {
                    result.Add(customerSupplier);
                }
            }
            return result;
        }

        /// <summary>
        /// One row per lease of the given tenants: lease id, tenant id, real estate name and unit
        /// name, in that order.
        /// </summary>
        public System.Collections.IList getTenantLeaseInfo(List<Guid> customerIds)
        {
            // The rows come back as a non-generic IList, so callers index and cast each row's
            // values themselves.
            return new Data.DAO.RealEstate.LeaseDAO().GetTenantLeaseInfo(customerIds);
        }
    }
}
