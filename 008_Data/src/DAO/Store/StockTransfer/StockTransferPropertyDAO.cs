/*
 * Manages the stock transfer properties that group and number transfer documents. It provides code
 * and name search, the next IdNumber, lookup by id, a code-clash check and the default property.
 * GetStockTransferProperty also works out which properties a given user may see, using the
 * property's branch and PropertyUserVO links.
 */
using Data.VO.Store.StockTransfer;
using System;
using System.Collections.Generic;
using System.Collections;

namespace Data.DAO.Store.StockTransfer
{
    public class StockTransferPropertyDAO : RepositoryBase
    {

        /// <summary>
        /// Matches when the local name, English name or code contains the text; a null code becomes
        /// "%%".
        /// </summary>
        public IList<StockTransferPropertyVO> GetProbertyBy(String code)
        {
            return Session.CreateQuery(@"
			FROM StockTransferPropertyVO as stockTransferProperty
			WHERE
			stockTransferProperty.LocalName LIKE :code
			OR stockTransferProperty.EnglishName LIKE :code
			OR stockTransferProperty.Code LIKE :code
			")
                                                                      .SetParameter("code", "%" + code + "%")
                                                                      .List<StockTransferPropertyVO>();
        }

        /// <summary>
        /// Reads the single highest IdNumber by sorting in descending order. A top value of 7 gives
        /// 8, and a result of 0 gives 1.
        /// </summary>
        public int getLastIdNumber()
        {
            var lastNumber = Session.CreateQuery(@"
            SELECT stockTransferProperty.IdNumber
			FROM StockTransferPropertyVO as stockTransferProperty
			Order BY stockTransferProperty.IdNumber DESC
			")
                                     .SetMaxResults(1)
                                     .SetReadOnly(true)
                                     .UniqueResult<int>();

            if (lastNumber == 0)
            {
                return 1;
            }
            else
            {
                return lastNumber = lastNumber + 1;
            }
        }

        /// <summary>
        /// Returns the property with this id, or null when none exists.
        /// </summary>
        public StockTransferPropertyVO GetBy(Guid propertyId)
        {
            return Session.CreateQuery(@"
			FROM StockTransferPropertyVO as stockTransferProperty
			WHERE
			stockTransferProperty.Id =:propertyId

			")
                          .SetParameter("propertyId", propertyId)
                          .UniqueResult<StockTransferPropertyVO>();
        }


        /// <summary>
        /// Returns true when a different property already uses this code; the property's own Id is
        /// excluded, so editing it without changing the code returns false.
        /// </summary>
        public bool CheckCode(StockTransferPropertyVO prop)
        {
            long wCount = Session.CreateQuery(@"
            SELECT COUNT (stockTransferProperty.Id)
			FROM StockTransferPropertyVO as stockTransferProperty
			WHERE
			stockTransferProperty.Code = : code
			AND stockTransferProperty.Id <> :id
			")
                                             .SetParameter("code", prop.Code)
                                             .SetParameter("id", prop.Id)
                                             .SetReadOnly(true)
                                             .UniqueResult<Int64>();

            if (wCount == 0)
            {
                return false;
            }

            return true;
        }

        public bool CheckIsUniqueDefault(StockTransferPropertyVO prop)
        {
            long wCount = Session.CreateQuery(@"
            SELECT COUNT (*)
			FROM StockTransferPropertyVO as stockTransferProperty
			WHERE

            stockTransferProperty.IsDefault = 1
			AND stockTransferProperty.Id <> :id

			")
                                       .SetParameter("id", prop.Id)
                                       .SetReadOnly(true)
                                       .UniqueResult<Int64>();

            if (wCount >= 1 || wCount == 0)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Returns the first property flagged as default, or null when none is.
        /// </summary>
        public StockTransferPropertyVO GetDefault()
        {
            return Session.CreateQuery(@"
			FROM StockTransferPropertyVO as stockTransferProperty
			WHERE
			stockTransferProperty.IsDefault = 1

			")
                          .SetMaxResults(1)
                          .SetReadOnly(true)
                          .UniqueResult<StockTransferPropertyVO>();
        }

        /// <summary>
        /// currentUser must not be null because UserType is read. An Admin is treated as having no
        /// user, which sets both flags to 1 and lists every property.
        /// </summary>
        public IList<StockTransferPropertyVO> GetStockTransferProperty(UserVO currentUser)
        {
            if (currentUser.UserType == UserVO.UserTypes.Admin)
            {
                currentUser = null;
            }
            IList<StockTransferPropertyVO> properties = new List<StockTransferPropertyVO>();
            // For other users, a property is listed when it belongs to the user's branch and
            // either links to this user through PropertyUserVO or has no user links at all. When
            // the user has a branch, properties with no branch are left out, because the joined
            // branch Id is null.
            IList results = Session.CreateQuery(@"
            SELECT stockTransferProperty.Id,stockTransferProperty.LocalName,stockTransferProperty.EnglishName,stockTransferProperty.ImageIco
			FROM StockTransferPropertyVO as stockTransferProperty

            LEFT JOIN stockTransferProperty.Branch as branch

			WHERE
            (branch.Id= :branchId OR 1=:AllBranchs)
            AND
            (
                stockTransferProperty.Id IN (SELECT propertyUser.StockTransferProperty.Id from PropertyUserVO as propertyUser WHERE propertyUser.UserProperty.Id = :user)
                OR 1 =:AllUsers
                OR
                (
                    (SELECT COUNT(*) from PropertyUserVO as propertyUser WHERE propertyUser.StockTransferProperty.Id = stockTransferProperty.Id) = 0
                )
            )
			")
                                       .SetParameter("user", currentUser != null ? currentUser.Id : Guid.Empty)
                                       .SetParameter("AllUsers", currentUser != null ? 0 : 1)
                                       .SetParameter("branchId", currentUser != null && currentUser.Branch != null ? currentUser.Branch.Id : Guid.Empty)
                                       .SetParameter("AllBranchs", (currentUser != null && currentUser.Branch != null) ? 0 : 1)
                                       .SetReadOnly(true)
                                       .List();

            // Each projected row is read through IList by index, in SELECT order: id, local name,
            // English name and icon bytes.
            foreach (IList result in results)
            {
                StockTransferPropertyVO prop = new StockTransferPropertyVO();
                prop.Id = ((Guid)result[0]);
                prop.LocalName = Convert.ToString(result[1]);
                prop.EnglishName = Convert.ToString(result[2]);
                prop.ImageIco = ((byte[])result[3]);
                properties.Add(prop);
            }

            return properties;
        }
    }
}
