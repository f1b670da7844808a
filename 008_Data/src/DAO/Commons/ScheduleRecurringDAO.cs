using System;
using Data.VO.Commons;

namespace Data.DAO.Commons
{
    public class ScheduleRecurringDAO : RepositoryBase
    {
        public ScheduleRecurringVO GetScheduleRecurring(Guid id)
        {
            return Session.Get<ScheduleRecurringVO>(id);
        }
    }
}
