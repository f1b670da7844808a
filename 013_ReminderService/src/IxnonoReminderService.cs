/*
 * Runs the reminder job as a recurring service: each run connects to the database, sends reminders
 * through ReminderTask, logs, and disconnects. The constructor sets up a repeating timer whose
 * Elapsed handler calls StartService again, so after the first start the whole cycle repeats every
 * DefaultExpiration minutes until StopService stops the timer.
 */
using Data;
using NLog;
using System;
using System.Threading;
using System.Timers;


namespace ReminderService
{
    public class IxnonoReminderService
    {
        private readonly System.Timers.Timer _timer;
        private Connection _connection;

        public IxnonoReminderService(Connection connection)
        {

            // DefaultExpiration is read as minutes; for example 30 gives an interval of 1,800,000
            // ms. AutoReset keeps the timer firing after every interval rather than only once.
            _timer = new System.Timers.Timer(TimeSpan.FromMinutes(Convert.ToDouble(connection.DefaultExpiration)).TotalMilliseconds) { AutoReset = true };
            _timer.Elapsed += (sender, eventArgs) => { StartService(); };

            _connection = connection;

        }
        public void StartService()
        {
            _timer.Start();
            // Connecting happens outside the try below, and DataBaseConnection absorbs only
            // IOException, so any other connection failure leaves StartService before reminders
            // run or the session is disconnected.
            DataBaseConnection(_connection);

            ReminderTask reminderTask = new ReminderTask();
            // This call is waited on, so the logging and disconnect below run only after
            // reminders have been sent.
            try
            {
                reminderTask.FireReminderAsync().GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Log(LogLevel.Error, ex, " Reminders failed at  " + System.DateTime.Now.ToString());
            }

            LogManager.GetCurrentClassLogger().Log(LogLevel.Info, " Finished at  " + System.DateTime.Now.ToString() + " \r\n\r\n\r\n\r\n");
            Connection.SessionDiscounect(false);
        }

        public void StopService()
        {
            LogManager.GetCurrentClassLogger().Log(LogLevel.Info, " Finished at  " + System.DateTime.Now.ToString() + " \r\n\r\n\r\n\r\n");
            Connection.SessionDiscounect(false);
            _timer.Stop();
        }

        public void DataBaseConnection(Connection connection)
        {
            try
            {
                Console.WriteLine("Start connecting....." + connection.Server + " , " + connection.DataBaseName + " , Minutes: " + connection.DefaultExpiration);
                connection.SessionConnect(connection);

                Console.WriteLine("it is connected.....");

                LogManager.GetCurrentClassLogger().Log(LogLevel.Info, " " + connection.DataBaseName + "  :connected at  " + System.DateTime.Now.ToString() + " \r\n\r\n\r\n\r\n");

            }
            catch (System.IO.IOException ex)
            {
                // Only I/O failures are caught here, and their message goes to the console alone,
                // so the run then carries on into sending reminders.
                Console.WriteLine(ex.Message);
            }
        }

    }
}
