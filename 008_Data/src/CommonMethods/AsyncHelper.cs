/*
 * Blocks a synchronous caller until an asynchronous delegate finishes, by starting the delegate on
 * the thread pool and waiting on the task it returns.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Data.CommonMethods
{
    public static class AsyncHelper
    {
        private static readonly TaskFactory _taskFactory = new
            TaskFactory(CancellationToken.None,
                        TaskCreationOptions.None,
                        TaskContinuationOptions.None,
                        TaskScheduler.Default);

        /// <summary>
        /// Unwrap yields the delegate's own task; GetAwaiter().GetResult() rethrows its exception
        /// directly rather than wrapped in an AggregateException.
        /// </summary>
        public static TResult RunSync<TResult>(Func<Task<TResult>> func) =>
            _taskFactory
              .StartNew(func)
              .Unwrap()
              .GetAwaiter()
              .GetResult();

        public static void RunSync(Func<Task> func) =>
            _taskFactory
              .StartNew(func)
              .Unwrap()
              .GetAwaiter()
              .GetResult();
    }
}
