/*
 * Reads order property records through NHibernate HQL queries on the Session that RepositoryBase
 * provides. Some methods load whole entities with Currency, CostCenter, OrderUser, Branch and
 * AccountClient fetched in the same query. Others select a few scalar columns and copy each row
 * into a new, partly filled OrderPropertiesVO. Two helpers derive the next IdNumber or AutoNumber
 * from the highest value stored, and CheckCode reports whether a code is already used within an
 * order type.
 */
using System;
using System.ComponentModel.Design;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.VO.Store;
using Data.VO;
using Data;
using NHibernate;
using NHibernate.Transform;

namespace Data.DAO.Store
{
    public class OrderPropertiesDAO : RepositoryBase
    {
        /// <summary>
        /// Returns lightweight properties whose local or English name contains code, filtered by
        /// what the given user may see. A property passes the user test when it is linked to the
        /// user through PropertyUserVO, when it has no PropertyUserVO links at all, or when
        /// AllUsers is 1. It must also match the user's branch unless AllBranchs is 1.
        /// </summary>
        public IList<OrderPropertiesVO> GetProbertyBy(string code, UserVO user)
        {

            // Admins are handled as if no user were given, so both switch flags below become 1 and
            // every property matching the name is returned.
            if (user.UserType == UserVO.UserTypes.Admin)
            {
                user = null;
            }

            // With no user, the user id is bound to Guid.Empty and "1 = :AllUsers" is true, so
            // only the name filter applies. For a user whose Branch is set, AllBranchs is 0, so a
            // property with no branch gives a null branch.Id, fails the comparison, and is left
            // out.
            var data = Session.CreateQuery(@"
            SELECT Property.Id,Property.IdNumber,Property.LocalName,Property.EnglishName,Property.ImageIco,Property.OrderKind
			FROM OrderPropertiesVO as Property

			LEFT JOIN Property.Branch as branch

			WHERE
			(((Property.Id IN (SELECT propertyUser.OrderProperty.Id from PropertyUserVO as propertyUser WHERE propertyUser.UserProperty.Id = :user )
            OR 1 =:AllUsers)
            OR
            (
                (SELECT COUNT(propertyUser.OrderProperty.Id) from PropertyUserVO as propertyUser WHERE propertyUser.OrderProperty.Id = Property.Id) = 0
            ))
            AND (branch.Id= :branchId OR 1=:AllBranchs))
            AND (Property.LocalName LIKE :code OR Property.EnglishName LIKE :code)
			ORDER BY Property.IdNumber
			")
            .SetParameter("user", user != null ? user.Id : Guid.Empty)
            .SetParameter("AllUsers", user != null ? 0 : 1)
            .SetParameter("code", "%" + code + "%")
            .SetReadOnly(true)
            .SetParameter("branchId", user != null && user.Branch != null ? user.Branch.Id : Guid.Empty)
            .SetParameter("AllBranchs", user != null && user.Branch != null ? 0 : 1)
            .List();

            IList<OrderPropertiesVO> result = new List<OrderPropertiesVO>();

            OrderPropertiesVO column;

            // Each row is an object list in SELECT order: 0 Id, 1 IdNumber, 2 LocalName, 3
            // EnglishName, 4 ImageIco, 5 OrderKind. Changing the SELECT means changing these
            // indexes.
            foreach (IList row in data)
            {
                column = new OrderPropertiesVO();

                column.Id = (Guid)row[0];
                column.IdNumber = Convert.ToInt32(row[1]);
                column.LocalName = Convert.ToString(row[2]);
                column.EnglishName = Convert.ToString(row[3]);
                column.ImageIco = (byte[])row[4];
                // A null OrderKind in the row leaves the property at the value the new instance
                // starts with.
                if (row[5] != null)
                {
                    column.OrderKind = (OrderVO.Kinds)row[5];
                };
                result.Add(column);
            }
            return result;

        }

        /// <summary>
        /// Finds the default or non-default property for an order type and kind, or null when none
        /// matches. A property whose IsTouchScreen is null matches both touch and non-touch
        /// requests. SetMaxResults(1) makes UniqueResult return a single entity even when several
        /// rows qualify.
        /// </summary>
        public OrderPropertiesVO GetDefualtProbertyBy(OrderVO.OrderTypes orderType, bool isDefault = true, bool isTouchScreen = false,OrderVO.Kinds kind= OrderVO.Kinds.Order)
        {
            return Session.CreateQuery(@"
			FROM OrderPropertiesVO as Property

			LEFT JOIN FETCH Property.Currency
			LEFT JOIN FETCH Property.CostCenter
			LEFT JOIN FETCH Property.OrderUser
			LEFT JOIN FETCH Property.Branch
			LEFT JOIN FETCH Property.AccountClient				
			LEFT JOIN FETCH Property.OrderPropertyGrids 	


			WHERE
			Property.OrderType = :orderType
			AND Property.IsDefault = :isDefault
            AND (Property.IsTouchScreen = :isTouchScreen OR Property.IsTouchScreen is null)
            AND Property.OrderKind= :kind
			")
            .SetParameter("orderType", orderType)
            .SetParameter("isDefault", isDefault)
            .SetParameter("isTouchScreen", isTouchScreen)
            .SetParameter("kind", kind)
            .SetMaxResults(1)
            .UniqueResult<OrderPropertiesVO>();
        }
        /// <summary>
        /// Loads one property by its numeric IdNumber with the same related data fetched, or
        /// returns null. The query is marked cacheable.
        /// </summary>
        public OrderPropertiesVO GetByIdNumber(int IdNumber)
        {
            return Session.CreateQuery(@"
			FROM OrderPropertiesVO as Property

			LEFT JOIN FETCH Property.Currency
			LEFT JOIN FETCH Property.CostCenter
			LEFT JOIN FETCH Property.OrderUser
			LEFT JOIN FETCH Property.Branch
			LEFT JOIN FETCH Property.AccountClient				
			LEFT JOIN FETCH Property.OrderPropertyGrids	
			
			WHERE
			Property.IdNumber = :IdNumber
			")
            .SetParameter("IdNumber", IdNumber).SetCacheable(true)
            .UniqueResult<OrderPropertiesVO>();
        }

        /// <summary>
        /// Loads one property by Guid, or returns null. OrderPropertyGrids is not fetched here,
        /// unlike the other full loads.
        /// </summary>
        public OrderPropertiesVO GetById(Guid id)
        {
            return Session.CreateQuery(@"
			FROM OrderPropertiesVO as Property

			LEFT JOIN FETCH Property.Currency
			LEFT JOIN FETCH Property.CostCenter
			LEFT JOIN FETCH Property.OrderUser
			LEFT JOIN FETCH Property.Branch
			LEFT JOIN FETCH Property.AccountClient				

			WHERE
			Property.Id= :Id
			").SetParameter("Id", id)
            .UniqueResult<OrderPropertiesVO>();
        }

        public int getLastIdNumber()
        {
            OrderPropertiesVO property = Session.CreateQuery(@"
			FROM OrderPropertiesVO as prop
			Order BY prop.IdNumber DESC
			")
            .SetMaxResults(1)
            .UniqueResult<OrderPropertiesVO>();
            // An empty table starts numbering at 1. Otherwise the result is the highest IdNumber
            // plus one, so a highest value of 7 gives 8.
            if (property == null) { return 1; }
            // This computes the next value without changing the loaded entity.
            return property.IdNumber + 1;
        }
      
        /// <summary>
        /// Works like getLastIdNumber but on AutoNumber. With no rows it returns 1. A highest
        /// AutoNumber of 12 gives 13.
        /// </summary>
        public int getLastNumber()
        {
            OrderPropertiesVO property = Session.CreateQuery(@"
			FROM OrderPropertiesVO as property
			Order BY property.AutoNumber DESC
			")
            .SetMaxResults(1)
            .UniqueResult<OrderPropertiesVO>();
            if (property == null) { return 1; }
            return property.AutoNumber + 1;
        }
        /// <summary>
        /// Returns full entities whose name contains code, with no user or branch filtering.
        /// </summary>
        public IList<OrderPropertiesVO> GetProbertyBy(string code)
        {
            // Fetching the OrderPropertyGrids collection yields one row per grid line. The
            // distinct transformer collapses these, so a property with three grid lines comes back
            // once.
            return Session.CreateQuery(@"
			FROM OrderPropertiesVO as Property

			LEFT JOIN FETCH Property.Currency
			LEFT JOIN FETCH Property.CostCenter
			LEFT JOIN FETCH Property.OrderUser
			LEFT JOIN FETCH Property.Branch
			LEFT JOIN FETCH Property.AccountClient				
			LEFT JOIN FETCH Property.OrderPropertyGrids	

			WHERE
			Property.LocalName LIKE :code
			OR Property.EnglishName LIKE :code

			ORDER BY Property.IdNumber
			")
            .SetParameter("code", "%" + code + "%")
            .SetCacheable(true)
            .SetResultTransformer(new DistinctRootEntityResultTransformer())
            .List<OrderPropertiesVO>();

        }

        /// <summary>
        /// Returns true when a different property (other Id) of the same OrderType already has
        /// prop.Code. Excluding the record's own Id lets an existing record keep its code when it
        /// is saved again.
        /// </summary>
        public bool CheckCode(OrderPropertiesVO prop)
        {
            long count = Session.CreateQuery(@"
            SELECT COUNT (orderProperty.Id)
			FROM OrderPropertiesVO as orderProperty
			WHERE
			orderProperty.Code = : code
			AND orderProperty.Id <> :id
			AND orderProperty.OrderType = :OrderType
			")
            .SetParameter("code", prop.Code)
            .SetParameter("id", prop.Id)
            .SetParameter("OrderType", prop.OrderType)
            .UniqueResult<long>();
            if (count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Lists lightweight properties of one kind and order type, with no user or branch
        /// filtering. Rows are copied using the same column layout as the filtered GetProbertyBy.
        /// </summary>
        public IList<OrderPropertiesVO> GetProbertiesBy(OrderVO.Kinds kind,OrderVO.OrderTypes orderType)
        {
            var data = Session.CreateQuery(@"
            SELECT Property.Id,Property.IdNumber,Property.LocalName,Property.EnglishName,Property.ImageIco,Property.OrderKind
			FROM OrderPropertiesVO as Property

			LEFT JOIN Property.Branch as branch

			WHERE
			Property.OrderType = :orderType
            AND Property.OrderKind= :kind
			ORDER BY Property.IdNumber
			")
            .SetReadOnly(true)
            .SetParameter("kind", kind)
            .SetParameter("orderType", orderType)
            .List();

            IList<OrderPropertiesVO> result = new List<OrderPropertiesVO>();

            OrderPropertiesVO column;

            foreach (IList row in data)
            {
                column = new OrderPropertiesVO();

                column.Id = (Guid)row[0];
                column.IdNumber = Convert.ToInt32(row[1]);
                column.LocalName = Convert.ToString(row[2]);
                column.EnglishName = Convert.ToString(row[3]);
                column.ImageIco = (byte[])row[4];
                if (row[5] != null)
                {
                    column.OrderKind = (OrderVO.Kinds)row[5];
                };
                result.Add(column);
            }
            return result;
        }
        /// <summary>
        /// Lists every property ordered by IdNumber, without ImageIco, and fills only Id, IdNumber,
        /// the two names and OrderKind.
        /// </summary>
        public IEnumerable<OrderPropertiesVO> GetOrderProperties()
        {
            var data = Session.CreateQuery(@"
            SELECT Property.Id,Property.IdNumber,Property.LocalName,Property.EnglishName,Property.OrderKind
			FROM OrderPropertiesVO as Property

			LEFT JOIN Property.Branch as branch
      
			ORDER BY Property.IdNumber
			")
            .SetReadOnly(true)
            .List();

            IList<OrderPropertiesVO> result = new List<OrderPropertiesVO>();

            OrderPropertiesVO column;

            foreach (IList row in data)
            {
                column = new OrderPropertiesVO();

                column.Id = (Guid)row[0];
                column.IdNumber = Convert.ToInt32(row[1]);
                column.LocalName = Convert.ToString(row[2]);
                column.EnglishName = Convert.ToString(row[3]);
                // Because ImageIco is not selected, OrderKind is at index 4 here, not 5.
                if (row[4] != null)
                {
                    column.OrderKind = (OrderVO.Kinds)row[4];
                };
                result.Add(column);
            }
            return result;
        }
    }
}
