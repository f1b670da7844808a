/*
 * Reads customers' loyalty point movements with HQL, returning either a filtered list of movement
 * rows or the point balance of one customer.
 */
using Data.VO.Commons;
using Data.VO.Store;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;


namespace Data.DAO.Store
{
    public class LoyaltyPointDAO : RepositoryBase
    {

        public IList GetLoyaltyPointList(DateTime fromDate, DateTime toDate, string code, List<Guid> customerIds, BranchVO branch)
        {
            IQuery query = Session.CreateQuery(@"
			SELECT loyaltyPoint.Id,loyaltyPoint.PointsIn,loyaltyPoint.PointsOut,loyaltyPoint.MovementDate,loyaltyPoint.EarnPoint,loyaltyPoint.ForAmount
            ,customer.Code ,customer.LocalName ,customer.EnglishName
            ,invoice.Id,invoice.Code ,invoice.Kind ,invoice.Type

			FROM LoyaltyPointVO as loyaltyPoint
            LEFT JOIN loyaltyPoint.Invoice as invoice
            LEFT OUTER JOIN invoice.Branch as branch
            LEFT JOIN loyaltyPoint.CustomerSupplier as customer
			WHERE
            (loyaltyPoint.MovementDate BETWEEN :fromDate AND :toDate)
			AND ( customer.Id IN (:customerIds) OR 1=: allcustomer)
            AND (  branch.Id = :branch OR 1= :AllBranch)

			")
                                        .SetParameter("fromDate", fromDate)
                                        .SetParameter("toDate", toDate)
                                        .SetParameterList("customerIds", customerIds.Count > 0 ? customerIds : new List<Guid>() { Guid.Empty })
                                        .SetParameter("allcustomer", customerIds.Count > 0 ? 0 : 1)
                                        .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                                        .SetParameter("AllBranch", branch != null ? 0 : 1)
                                        .SetReadOnly(true);

            return query.List();
        }

        /// <summary>
        /// The balance is total PointsIn minus total PointsOut over the customer's movements; for
        /// example, 150 in and 40 out give 110. Convert.ToInt32 throws OverflowException if the
        /// long result is outside the int range.
        /// </summary>
        public int GetLoyaltyPointBalanceBy(Guid customerId)
        {
            IQuery query = Session.CreateQuery(@"
			SELECT ( SUM(loyaltyPoint.PointsIn) - SUM(loyaltyPoint.PointsOut) )
			FROM LoyaltyPointVO as loyaltyPoint

            LEFT JOIN loyaltyPoint.CustomerSupplier customerSupplier

			WHERE
            customerSupplier.Id =:customerId

			")
                                        .SetParameter("customerId", customerId)
                                        .SetReadOnly(true);
            return Convert.ToInt32(query.UniqueResult<long>());

        }
    }
}
