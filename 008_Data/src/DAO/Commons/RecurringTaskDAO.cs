using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Data.VO.Commons;

namespace Data.DAO.Commons
{
    public class RecurringTaskDAO : RepositoryBase
    {
        /// <summary>
        /// The tasks due by today (task date not after today) that are, or are not, done, oldest
        /// first.
        /// </summary>
        public async Task<IList<RecurringTaskVO>> GetTasks(bool isDone)
        {
            return await Session.CreateQuery(@"
			FROM RecurringTaskVO as task
			WHERE task.IsDone = :isDone
			AND task.TaskDate <= :today
			Order BY task.TaskDate, task.TaskNumber
			")
            .SetParameter("isDone", isDone)
            .SetParameter("today", DateTime.Now.Date.AddDays(1).AddTicks(-1))
            .ListAsync<RecurringTaskVO>();
        }
    }
}
