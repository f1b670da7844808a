using Data.VO.Schedular;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.Schedular
{
    public class AppointmentDAO : RepositoryBase
    {
        /// <summary>
        /// The next appointment number: one past the highest, 1 for the first.
        /// </summary>
        public int GetLastCode()
        {
            return Session.CreateQuery(@"
            SELECT MAX(appointment.Number) FROM AppointmentVO as appointment
            ").UniqueResult<int>() + 1;
        }

        public IList<AppointmentVO> GetAppointmentList()
        {
            return Session.CreateQuery(@"
            FROM AppointmentVO as appointment
            ORDER BY appointment.StartTime ASC
            ").List<AppointmentVO>();
        }

        public AppointmentVO GetAppointmentBy(Guid id)
        {
            return Session.Query<AppointmentVO>().Where(o => o.Id == id).FirstOrDefault();
        }
    }
}
