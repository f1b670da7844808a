/*
 * Looks up representatives and their links to customers or suppliers with HQL through the
 * inherited Session. Searches match a text fragment against names, code and number, and in GetAll
 * a customer or supplier with linked representatives takes precedence over the text search. Other
 * members fetch one representative or link by id, return flat rows for list display, check that a
 * code or local name is not used by another record, and compute the next representative number.
 */
using System;
using System.Collections.Generic;
using Data.VO.Accounts.Representative;
using Data.VO.Accounts;

using System.Collections;
using System.Linq;

namespace Data.DAO.Accounts.Representative
{
    public class RepresentativeDAO : RepositoryBase
    {
        /// <summary>
        /// Returns the representatives linked to customerSupplier when there is at least one,
        /// ignoring code and nodeType; otherwise it falls back to the text search restricted to
        /// nodeType.
        /// </summary>
        public IList<RepresentativeVO> GetAll(string code, AccountVO.NodeTypes nodeType,CustomerSupplierVO customerSupplier)
        {
            IList<RepresentativeVO> reps = null ;
            if (customerSupplier != null)
            {
                reps= getCustSuppRepresentative(customerSupplier)
                      .Select(o => o.Representative).ToList();
            }

            if (reps != null && reps.Count > 0)
                return reps;


           // The code is wrapped in wildcards, so "ab" becomes "%ab%", and a null code gives "%%",
           // which matches any non-null value.
           reps = Session.CreateQuery(@"
			FROM RepresentativeVO as rep
			LEFT JOIN FETCH rep.Parent

            WHERE rep.NodeType =:nodeType
            AND
            (
            rep.LocalName LIKE :code
            OR rep.EnglishName LIKE :code
            OR rep.Code LIKE :code
            OR rep.Number LIKE :code
            )
			Order BY  rep.Code ASC,rep.NodeType ASC
			")
                .SetParameter("nodeType", nodeType)
                .SetParameter("code", "%" + code + "%")
                .SetCacheable(true)
                .List<RepresentativeVO>();

               return reps;
        }

        /// <summary>
        /// Shared fetch clause that loads the parent, contact, bank and nationality together with
        /// the representative.
        /// </summary>
        string LeftJoinFetch()
        {
            return @"
            LEFT JOIN FETCH rep.Parent
            LEFT JOIN FETCH rep.Contact
            LEFT JOIN FETCH rep.Bank
            LEFT JOIN FETCH rep.Nationality";
        }

        public RepresentativeVO GetRepresentativeBy(Guid id)
        {
            return Session.CreateQuery(@"
			FROM RepresentativeVO as rep
			"+LeftJoinFetch()+@"
			WHERE rep.Id =:id
			")
                  .SetParameter("id", id)
                  .SetCacheMode(NHibernate.CacheMode.Get)
                  .SetCacheable(true)
                  .UniqueResult<RepresentativeVO>();
        }

        /// <summary>
        /// Returns untyped rows of eleven values in the order of the SELECT list (Id first, Email
        /// last), limited to Sub nodes. Any exception yields null instead of a list, so callers
        /// must check for it.
        /// </summary>
        public IList GetBy(Guid parentId, string code)
        {
            try
            {
                string nationalId = "";

                // A plain LEFT JOIN keeps representatives that have no contact, with their contact
                // columns null.
                string left = @"SELECT rep.Id,rep.Number,rep.Code,rep.LocalName,rep.EnglishName,rep.Note,rep.Photo
            ,contact.CellPhone,contact.LandPhone,contact.Fax,contact.Email
            FROM RepresentativeVO as rep
            LEFT JOIN rep.Contact as contact";

                NHibernate.IQuery query = null;

                // An empty parentId means no parent filter and ordering by Number; otherwise only
                // children or grandchildren of parentId are returned, ordered by Code.
                if (parentId == Guid.Empty)
                {
                    query = Session.CreateQuery(@"
            " + left + @"

            WHERE " + nationalId + @"
            rep.NodeType =:nodeType
            AND
            (
            rep.LocalName LIKE :code
            OR rep.EnglishName LIKE :code
            OR rep.Code LIKE :code
            OR rep.Number LIKE :code
            )

            Order BY rep.Number ASC
            ")
                    .SetParameter("nodeType", AccountVO.NodeTypes.Sub)
                    .SetParameter("code", "%" + code + "%")
                    .SetCacheable(true);

                }

                else {

                    query = Session.CreateQuery(@"

            " + left + @"

            WHERE
			( rep.Parent.Id =:parentId OR rep.Parent.Parent.Id =:parentId OR rep.Parent.Parent.Id =:parentId )
            AND rep.NodeType =:nodeType

            AND
            (
            rep.LocalName LIKE :code
            OR rep.EnglishName LIKE :code
            OR rep.Code LIKE :code
            OR rep.Number LIKE :code
            )

            Order BY rep.Code ASC
            ")
                    .SetParameter("nodeType", AccountVO.NodeTypes.Sub)
                    .SetParameter("parentId", parentId)
                    .SetParameter("code", "%" + code + "%")
                    .SetCacheable(true);
                }



                return query.List();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// custSupp must not be null, because its Id is read before the query runs.
        /// </summary>
        public IList<CustomerSupplierRepresentativeVO> getCustSuppRepresentative( CustomerSupplierVO custSupp )
        {
            return Session.CreateQuery( @"
            FROM CustomerSupplierRepresentativeVO as rep
            LEFT JOIN FETCH rep.CustomerSupplier as custSupp
            LEFT JOIN FETCH rep.Representative as representative

			WHERE
            custSupp.Id =:customerSupplierId
			Order BY  representative.Number ASC
			" )
                .SetParameter("customerSupplierId" , custSupp.Id)
                .SetCacheable(true)
                .List<CustomerSupplierRepresentativeVO>();
        }

        public CustomerSupplierRepresentativeVO getCustSuppRepresentativeById(Guid customerSupplierRepresentativeId)
        {
            return Session.CreateQuery(@"
            FROM CustomerSupplierRepresentativeVO as rep
            LEFT JOIN FETCH rep.CustomerSupplier as custSupp
            LEFT JOIN FETCH rep.Representative as representative

			WHERE
            rep.Id =:customerSupplierRepresentativeId

			")
                  .SetParameter("customerSupplierRepresentativeId", customerSupplierRepresentativeId)
                  .UniqueResult<CustomerSupplierRepresentativeVO>();
        }

        /// <summary>
        /// Returns true when a different record (another Id) already has the same code; excluding
        /// the record's own Id lets an edited representative keep its code.
        /// </summary>
        public bool IsCodeExist(RepresentativeVO representative)
        {
            if (Session.CreateQuery(@"
			FROM RepresentativeVO  as rep
			WHERE
			rep.Code =:code
			AND rep.Id <> :id
			Order BY rep.Code DESC
			")
                .SetParameter("code", representative.Code)
                .SetParameter("id", representative.Id)
                .List<RepresentativeVO>().Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same rule as IsCodeExist, applied to LocalName.
        /// </summary>
        public bool IsExistName(RepresentativeVO representative)
        {
            if (Session.CreateQuery(@"
			FROM RepresentativeVO as rep
			WHERE
			rep.LocalName =:localName
			AND rep.Id <> :id
			Order BY rep.Code DESC
			")
                .SetParameter("localName", representative.LocalName)
                .SetParameter("id", representative.Id)
                .List<RepresentativeVO>().Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the highest Number plus one, and 1 when the maximum read is 0; a maximum of 7
        /// gives 8.
        /// </summary>
        public int GetLastNumber()
        {
            int length = Session.CreateQuery(@"
			 SELECT MAX  (Number)
            FROM RepresentativeVO as rep
			")
                .UniqueResult<int>();

            if ( length == 0 )
            {
                return 1;
            }

            return ++length;
        }
    }
}
