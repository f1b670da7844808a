/*
 * Runs the attendance import on a repeating timer inside a hosted service. The timer interval is
 * the connection's DefaultExpiration in minutes, and every tick calls StartService with the
 * connection's machine address and port. Each run connects the database session, runs the
 * attendance task, logs its result and disconnects the session. Any exception in a run is logged
 * rather than rethrown. StopService logs, disconnects and stops the timer.
 */
using Data;
using NLog;
using System;
using System.Timers;

namespace AttendanceService
{
    public class IxnonoAttendanceService
    {
        private readonly System.Timers.Timer _timer;
        private Connection _connection;
        public IxnonoAttendanceService(Connection connection)
        {
            // DefaultExpiration is read as minutes, so 15 gives an interval of 900000 ms;
            // AutoReset keeps it firing after every interval.
            _timer = new System.Timers.Timer(TimeSpan.FromMinutes(Convert.ToDouble(connection.DefaultExpiration)).TotalMilliseconds) { AutoReset = true };
            _timer.Elapsed += (object sender, System.Timers.ElapsedEventArgs eventArgs) =>
            {
                StartService(connection.IPAddress, connection.MachinePort.ToString());
            };
            _connection = connection;

        }

        /// <summary>
        /// Being async void, callers such as the timer handler and the host's start callback cannot
        /// await it, so failures surface only through the catch below.
        /// </summary>
        public async void StartService(string iPAddress, string port = "4370")
        {
            try
            {
                // The timer is enabled before the work, so a later run is still scheduled when
                // this one throws.
                _timer.Start();
                DataBaseConnection(_connection);
                AttendanceTask attendanceTask = new AttendanceTask();
                string result = await attendanceTask.FireAttendanceTaskAsync(iPAddress, port);
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Log(LogLevel.Info, result);
                logger.Log(LogLevel.Info, " Finished at  " + DateTime.Now.ToString() + " \r\n\r\n\r\n\r\n");
                // Reached only after a successful run; an exception jumps past this disconnect to
                // the catch.
                Connection.SessionDiscounect(false);
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Log(LogLevel.Error, ex, ex.Message);
            }
        }
        public void StopService()
        {
            LogManager.GetCurrentClassLogger().Log(LogLevel.Info, " Finished at  " + DateTime.Now.ToString() + " \r\n\r\n\r\n\r\n");
            Connection.SessionDiscounect(false);
            _timer.Stop();
        }

        /// <summary>
        /// Only IOException is swallowed here; any other exception from SessionConnect reaches
        /// StartService's catch and skips the task.
        /// </summary>
        public void DataBaseConnection(Connection connection)
        {
            try
            {
                Console.WriteLine("Start connecting....." + connection.Server + " , " + connection.DataBaseName + " , Minutes: " + connection.DefaultExpiration);
                connection.SessionConnect(connection);
                Console.WriteLine("it is connected.....");
                LogManager.GetCurrentClassLogger().Log(LogLevel.Info, " " + connection.DataBaseName + "  :connected at  " + DateTime.Now.ToString() + " \r\n\r\n\r\n\r\n");
            }
            catch (System.IO.IOException ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
