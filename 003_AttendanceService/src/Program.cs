/*
 * Entry point that installs and runs the attendance importer as a Windows service through
 * Topshelf. The first configured connection is read once and supplies the display name, the
 * service name, and the machine address and port used at start. It is also handed to the service's
 * constructor for the timer and database settings. Recovery restarts the service after a failure,
 * and exceptions caught here are logged and emailed.
 */
using AppServer.AppCode;
using Data.Emailing;
using NLog;
using Topshelf;
using Topshelf.Runtime;
using Topshelf.ServiceConfigurators;

namespace AttendanceService
{
    public class Program
    {
        static void Main(string[] args)
        {            
            try
            {
                var connection = Config.GetFirstConnections();

                HostFactory.Run(hostConfig =>
                {
                    hostConfig.UseAssemblyInfoForServiceInfo();
                    hostConfig.RunAsLocalSystem();
                    hostConfig.SetDisplayName("Ixnono Attendance " + connection.DataBaseName);
                    // A null name from the helper is replaced with an empty string.
                    hostConfig.SetServiceName(AppHelper.getAttendanceName(connection) ?? "");
                    hostConfig.StartAutomatically();
                    hostConfig.Service<IxnonoAttendanceService>(serviceConfig =>
                    {
                        serviceConfig.ConstructUsing(ixnonoAttendanceService => new IxnonoAttendanceService(connection));
                        serviceConfig.WhenStarted(s => s.StartService(connection.IPAddress, connection.MachinePort.ToString()));
                        serviceConfig.WhenStopped(s => s.StopService());
                    });
                    // Topshelf's argument is a delay in minutes, so a failed service is restarted
                    // after 5 minutes.
                    hostConfig.EnableServiceRecovery(recoveryOption => recoveryOption.RestartService(5));
                });

            }
            catch (System.Exception ex)
            {
                Logger logger = LogManager.GetCurrentClassLogger();
                // The message and the inner exception are both written to the log, then the
                // message is sent by email for troubleshooting.
                logger.ErrorException(string.Format("{0}  :\r\n {1} \r\n\r\n\r\n\r\n", ex.Message, ex.InnerException), ex);
                EmailHelper.EmailTroubleShoot("Service", ex.Message, logger);

            }
        }
    }
}
