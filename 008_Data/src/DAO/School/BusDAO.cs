using Data.VO.School;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.School
{
    public class BusDAO : RepositoryBase
    {
        public BusVO getBy(Guid busId)
        {
            return Session.Query<BusVO>().Where(o => o.Id == busId).FirstOrDefault();
        }

        /// <summary>
        /// Buses whose code, number or names contain the text and that were created within the
        /// dates.
        /// </summary>
        public IList<BusVO> GetBy(string code, DateTime from, DateTime to)
        {
            return Session.CreateQuery(@"
            FROM BusVO as bus
            WHERE
            (
            bus.Code LIKE :code
            OR bus.Number LIKE :code
            OR bus.LocalName LIKE :code
            OR bus.EnglishName LIKE :code
            )
            AND bus.CreatedDate BETWEEN :from AND :to
            ORDER BY bus.Number ASC
            ")
                .SetParameter("code", "%" + code + "%")
                .SetParameter("from", from)
                .SetParameter("to", to)
                .List<BusVO>();
        }

        public IList<BusVO> GetBy(string text)
        {
            return Session.CreateQuery(@"
            FROM BusVO as bus
            WHERE
            bus.Code LIKE :code
            OR bus.Number LIKE :code
            OR bus.LocalName LIKE :code
            OR bus.EnglishName LIKE :code
            ORDER BY bus.Number ASC
            ")
                .SetParameter("code", "%" + text + "%")
                .List<BusVO>();
        }

        /// <summary>
        /// The fee row the bus charges for the subscription, or null.
        /// </summary>
        public BusFeeVO GetBusFeeBy(Guid busId, EnrollmentManagementVO.BusSubscriptions busSubscription)
        {
            return Session.CreateQuery(@"
            FROM BusFeeVO as busFee
            WHERE busFee.Bus.Id = :busId
            AND busFee.BusSubscription = :busSubscription
            ")
                .SetParameter("busId", busId)
                .SetParameter("busSubscription", busSubscription)
                .SetMaxResults(1)
                .UniqueResult<BusFeeVO>();
        }
    }
}
