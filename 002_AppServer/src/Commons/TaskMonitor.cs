/*
 * Shows a waiting form while a delegate runs on the thread pool and closes it once the task
 * completes, checking every 10 milliseconds. The TaskMonitor extension wraps an existing task this
 * way and then returns its result.
 */
using System;
using System.Threading.Tasks;

namespace AppServer.Commons
{
    public class TaskMonitor
    {
        public Task _task;
        frmWaitingForm waitingForm;

        public TaskMonitor(Func<Task> taskFunc)
        {
            MonitorTaskStatus(taskFunc);
        }

        /// <summary>
        /// The constructor calls this without awaiting it, but Task.Run runs before the first
        /// await, so _task is already set when the constructor returns; the extension below depends
        /// on that.
        /// </summary>
        private async void MonitorTaskStatus(Func<Task> taskFunc)
        {
            waitingForm = new frmWaitingForm();

            waitingForm.Show();

            _task = Task.Run(taskFunc);

            TaskStatus previousStatus = _task.Status;

            while (!_task.IsCompleted)
            {
                await Task.Delay(10);

                if (_task.Status != previousStatus)
                {
                    previousStatus = _task.Status;
                }
            }

            waitingForm.Close();
        }


    }

    public static class TaskExtensions
    {
        public async static Task<T> TaskMonitor<T>(this Task<T> task)
        {
            TaskMonitor taskMonitor = new TaskMonitor(async () =>
            {
                await task;
            });

            // If the task faulted, this await throws its exception before the result is read, so
            // the waiting form is closed first.
            await taskMonitor._task;

            return await task;
        }
    }
}
