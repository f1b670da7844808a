/*
 * Searches ContactVO records by name and cell phone, and in the two list methods also by home
 * address and land phone. Each query fetches the linked CustomerSupplier in the same round trip.
 * Terms are wrapped in % for contains matching, so an empty term matches every non-null value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using NHibernate;
using Data.VO.Commons;
using Data.VO.Store;
using Data.VO.Accounts;
using Data.VO.Reports;

namespace Data.DAO.Commons
{
    public class ContactDAO : RepositoryBase
    {

        #region Methods

        /// <summary>
        /// Search about one or more words in LocalName or EnglishName or CellPhone
        /// </summary>
        public IList<ContactVO> GetContactBy(List<Guid> customerIds, DateTime from, DateTime to, string code, BranchVO branch)
        {


            // An empty customerIds list means all customers: the flag becomes 1 so the OR passes,
            // and a Guid.Empty placeholder keeps the IN list from being empty. For example, no ids
            // and code "05" return up to 1000 contacts whose names or cell phone contain "05".
            var query = Session.CreateQuery(@"
			FROM ContactVO as contact
           left  join FETCH contact.CustomerSupplier customer
			WHERE
			(
                ( customer.Id IN (:CustomerIds) OR 1= :AllCustomerIds)
                AND (
			         contact.LocalName LIKE :code
			        OR contact.EnglishName LIKE :code
			        OR contact.CellPhone LIKE :code
                    )
			)
			")
            .SetParameterList("CustomerIds", customerIds.Count == 0 ? new List<Guid>() { Guid.Empty } : customerIds)
            .SetParameter<int>("AllCustomerIds", customerIds.Count == 0 ? 1 : 0)
             .SetParameter<string>("code", "%" + code + "%")


            .SetCacheable(true)
            .SetMaxResults(1000);
            return query.List<ContactVO>();
        }


        public IList<ContactVO> getContactListByCustomerSupplier(Guid customerSupplierId, string search)
        {
            // This is limited to one customer or supplier, and the search also covers HomeAdrees
            // and LandPhone.
            return Session.CreateQuery(@"
		   FROM ContactVO as contact
           left  join FETCH contact.CustomerSupplier customer
		   WHERE
           customer.Id =:CustomerId
            AND
            (
                contact.LocalName LIKE :code
			    OR contact.EnglishName LIKE :code
			    OR contact.CellPhone LIKE :code
                OR contact.HomeAdrees LIKE :code
                OR contact.LandPhone LIKE :code
            )
		   ")
            .SetParameter<Guid>("CustomerId", customerSupplierId)
            .SetParameter<string>("code", "%" + search + "%")
            .SetCacheable(true)
            .List<ContactVO>();
        }
        public IList<ContactVO> getContactListByCustomerSupplier(string search)
        {
            // This runs the same search over all contacts. Through the left join, contacts without
            // a CustomerSupplier are included.
            return Session.CreateQuery(@"
		   FROM ContactVO as contact
           left  join FETCH contact.CustomerSupplier customer
		   WHERE
            (
                contact.LocalName LIKE :code
			    OR contact.EnglishName LIKE :code
			    OR contact.CellPhone LIKE :code
                OR contact.HomeAdrees LIKE :code
                OR contact.LandPhone LIKE :code
            )
		   ")
            .SetParameter<string>("code", "%" + search + "%")
            .SetCacheable(true)
            .List<ContactVO>();
        }

        #endregion
    }

}
