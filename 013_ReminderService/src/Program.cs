/*
 * Entry point that installs and runs the reminder service under Topshelf, set up from the first
 * connection in the settings file. That connection supplies the service and display names, and
 * host start and stop map to IxnonoReminderService.StartService and StopService.
 */
using AppServer;
using AppServer.AppCode;
using Data.Emailing;
using NLog;

using System;
using Topshelf;

namespace ReminderService
{
    public class Program
    {
        static void Main(string[] args)
        {
            try
            {
                Data.Connection connection = Config.GetFirstConnections();

                HostFactory.Run(hostConfig => {
                hostConfig.UseAssemblyInfoForServiceInfo();
                hostConfig.RunAsLocalSystem();
                hostConfig.SetDisplayName("Ixnono Reminder " + connection.DataBaseName);
                hostConfig.SetServiceName(AppHelper.getReminderServiceName(connection) ?? "");
                hostConfig.StartAutomatically();
                    hostConfig.Service<IxnonoReminderService>(serviceConfig =>
                {
                    serviceConfig.ConstructUsing(() => new IxnonoReminderService(connection));
                    serviceConfig.WhenStarted(s => s.StartService());
                    serviceConfig.WhenStopped(s => s.StopService());
                });
                // If the service fails, the service manager restarts it after a delay of 5
                // minutes.
                hostConfig.EnableServiceRecovery(recoveryOption => recoveryOption.RestartService(5));

            });
            }
            catch (Exception ex)
            {
                NLog.Logger logger = LogManager.GetCurrentClassLogger();
                logger.ErrorException(string.Format("{0}  :\r\n {1} \r\n\r\n\r\n\r\n", ex.Message, ex.InnerException) , ex);

                // Setup failures are both logged and sent as a troubleshooting email carrying the
                // exception message.
                EmailHelper.EmailTroubleShoot("Service", ex.Message, logger);
            }
        }
    }
}
