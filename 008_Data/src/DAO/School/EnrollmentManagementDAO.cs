using Data.VO.School;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.School
{
    public class EnrollmentManagementDAO : RepositoryBase
    {
        public EnrollmentManagementVO getBy(Guid enrollmentId)
        {
            return Session.Query<EnrollmentManagementVO>().Where(o => o.Id == enrollmentId).FirstOrDefault();
        }

        /// <summary>
        /// Rows of id, code, number, student number, bus subscription, then code, local name and
        /// English name of the student, the guardian and the bus.
        /// </summary>
        public IList GetEnrollmentsBy(string code, DateTime from, DateTime to)
        {
            return Session.CreateQuery(@"
            SELECT enrollment.Id, enrollment.Code, enrollment.Number, enrollment.StudentNumber, enrollment.BusSubscription
            ,student.Code, student.LocalName, student.EnglishName
            ,guardian.Code, guardian.LocalName, guardian.EnglishName
            ,bus.Code, bus.LocalName, bus.EnglishName
            FROM EnrollmentManagementVO as enrollment
            left join enrollment.Student as student
            left join enrollment.Guardian as guardian
            left join enrollment.Bus as bus
            WHERE
            (
            enrollment.Code LIKE :code
            OR enrollment.Number LIKE :code
            OR student.Code LIKE :code
            OR student.LocalName LIKE :code
            OR student.EnglishName LIKE :code
            )
            AND enrollment.CreatedDate BETWEEN :from AND :to
            ORDER BY enrollment.Number ASC
            ")
                .SetParameter("code", "%" + code + "%")
                .SetParameter("from", from)
                .SetParameter("to", to)
                .SetReadOnly(true)
                .List();
        }

        public EnrollmentManagementVO GetEnrollmentsBy(string code)
        {
            return Session.CreateQuery(@"
            FROM EnrollmentManagementVO as enrollment
            WHERE enrollment.Code = :code
            ")
                .SetParameter("code", code)
                .SetMaxResults(1)
                .UniqueResult<EnrollmentManagementVO>();
        }

        /// <summary>
        /// Seats left for fetching: the bus capacity less the enrollments that ride it one way to
        /// school or both ways.
        /// </summary>
        public int GetFetchingLeft(BusVO bus)
        {
            return bus.CapacityFetching - countRiders(bus, EnrollmentManagementVO.BusSubscriptions.Fetching);
        }

        /// <summary>
        /// Seats left for dropping: the bus capacity less the enrollments that ride it back home
        /// or both ways.
        /// </summary>
        public int GetDroppingLeft(BusVO bus)
        {
            return bus.CapacityDropping - countRiders(bus, EnrollmentManagementVO.BusSubscriptions.Dropping);
        }

        private int countRiders(BusVO bus, EnrollmentManagementVO.BusSubscriptions way)
        {
            return (int)Session.CreateQuery(@"
            SELECT COUNT(enrollment.Id)
            FROM EnrollmentManagementVO as enrollment
            WHERE enrollment.Bus.Id = :busId
            AND enrollment.BusSubscription IN (:way, :both)
            ")
                .SetParameter("busId", bus.Id)
                .SetParameter("way", way)
                .SetParameter("both", EnrollmentManagementVO.BusSubscriptions.Both)
                .UniqueResult<long>();
        }
    }
}
