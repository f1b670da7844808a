/*
 * Asks a new ScheduleRecurringBE for the recurring tasks of a schedule, and loads a stored
 * schedule by id through a new ScheduleRecurringDAO.
 */
using System;
using System.Collections.Generic;

namespace FDM.Commons
{
    public class ScheduleRecurringFDM:FDMBase
    {
        public IList<Data.VO.Commons.RecurringTaskVO> CreateTaskRecurring(Data.VO.Commons.ScheduleRecurringVO scheduleRecurring)
        {
            return new Business.Commons.ScheduleRecurringBE().CreateTaskRecurring(scheduleRecurring);
        }
        public Data.VO.Commons.ScheduleRecurringVO GetScheduleRecurring(Guid id)
        {
            return new Data.DAO.Commons.ScheduleRecurringDAO().GetScheduleRecurring(id);
        }
    }
}
