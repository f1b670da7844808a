// Stand-in for Topshelf's HostFactory, HostConfigurator and service recovery configurator (the Topshelf
// service host library, which no registry serves here). It runs the configured service in the console,
// as Topshelf's console mode does: it builds the service, calls its start, waits for Ctrl+C or the end
// of standard input, then calls its stop. Installing as a Windows service is not offered.
using System;
using System.Reflection;
using System.Threading;
using Topshelf.HostConfigurators;
using Topshelf.Runtime;
using Topshelf.ServiceConfigurators;

namespace Topshelf
{
    public enum TopshelfExitCode
    {
        Ok = 0,
        AbnormalExit = 1,
        ServiceControlRequestFailed = 1064
    }

    public static class HostFactory
    {
        /// <summary>Configures the host and runs the service in the console until Ctrl+C or end of input.</summary>
        public static TopshelfExitCode Run(Action<HostConfigurator> configureCallback)
        {
            if (configureCallback == null)
                throw new ArgumentNullException(nameof(configureCallback));

            var configurator = new HostConfigurator();
            configureCallback(configurator);
            if (configurator.ServiceHost == null)
                throw new InvalidOperationException("No service was configured.");

            // The process command line is never read here, so arguments such as install,
            // uninstall, start or stop, which Topshelf's HostFactory.Run acts on, are ignored, and
            // every run goes straight to the console host.
            return configurator.ServiceHost.Run(configurator.Settings);
        }
    }

    public interface ServiceRecoveryConfigurator
    {
        ServiceRecoveryConfigurator RestartService(int delayInMinutes);
    }

    internal interface IConsoleServiceHost
    {
        TopshelfExitCode Run(HostSettings settings);
    }
}

namespace Topshelf.HostConfigurators
{
    public class HostConfigurator
    {
        private readonly HostSettings _settings = new HostSettings();

        internal HostSettings Settings => _settings;
        internal IConsoleServiceHost ServiceHost { get; private set; }

        /// <summary>Takes the service name, display name and description from the entry assembly.</summary>
        public void UseAssemblyInfoForServiceInfo()
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
            string name = assembly.GetName().Name;
            _settings.ServiceName = name;
            _settings.DisplayName = assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? name;
            _settings.Description = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description ?? name;
        }

        /// <summary>The account matters only to an installed service; the console run keeps the current user.</summary>
        public void RunAsLocalSystem()
        {
            _settings.Account = "LocalSystem";
        }

        public void SetDisplayName(string name)
        {
            _settings.DisplayName = name;
        }

        public void SetServiceName(string name)
        {
            _settings.ServiceName = name;
        }

        public void SetDescription(string description)
        {
            _settings.Description = description;
        }

        /// <summary>The start mode matters only to an installed service.</summary>
        public void StartAutomatically()
        {
            _settings.StartMode = "Automatic";
        }

        public void Service<T>(Action<ServiceConfigurator<T>> configureCallback) where T : class
        {
            var serviceConfigurator = new ServiceConfigurator<T>();
            configureCallback(serviceConfigurator);
            ServiceHost = new ConsoleServiceHost<T>(serviceConfigurator);
        }

        /// <summary>Recovery options are kept for an installed service; the console run does not restart.</summary>
        public void EnableServiceRecovery(Action<ServiceRecoveryConfigurator> configureCallback)
        {
            var recovery = new RecoveryOptions();
            configureCallback(recovery);
            _settings.RestartDelayMinutes = recovery.RestartDelayMinutes;
        }

        private class RecoveryOptions : ServiceRecoveryConfigurator
        {
            public int? RestartDelayMinutes;

            public ServiceRecoveryConfigurator RestartService(int delayInMinutes)
            {
                // Each call overwrites the single stored delay, so only the last RestartService
                // counts; in Topshelf each call adds a further restart action, for the first,
                // second and later failures in turn.
                RestartDelayMinutes = delayInMinutes;
                return this;
            }
        }
    }

    internal class ConsoleServiceHost<T> : IConsoleServiceHost where T : class
    {
        private readonly ServiceConfigurator<T> _service;

        public ConsoleServiceHost(ServiceConfigurator<T> service)
        {
            _service = service;
        }

        public TopshelfExitCode Run(HostSettings settings)
        {
            Console.WriteLine("Configuration Result: [Success] Name {0}", settings.ServiceName);
            Console.WriteLine("The {0} service is now running, press Control+C to exit.", settings.DisplayName);

            T service = _service.Construct(settings);
            using (var stopRequested = new ManualResetEvent(false))
            {
                ConsoleCancelEventHandler onCancel = (sender, e) =>
                {
                    e.Cancel = true;
                    stopRequested.Set();
                };
                Console.CancelKeyPress += onCancel;
                try
                {
                    _service.Start(service);

                    // The end of standard input asks for the stop as Ctrl+C does.
                    var inputWatcher = new Thread(() =>
                    {
                        try
                        {
                            while (Console.In.ReadLine() != null) { }
                        }
                        catch (Exception) { }
                        try { stopRequested.Set(); } catch (ObjectDisposedException) { }
                    }) { IsBackground = true };
                    inputWatcher.Start();

                    stopRequested.WaitOne();
                    Console.WriteLine("Stopping the {0} service", settings.ServiceName);
                    _service.Stop(service);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("The service threw an exception: " + ex);
                    return TopshelfExitCode.AbnormalExit;
                }
                finally
                {
                    Console.CancelKeyPress -= onCancel;
                }
            }
            Console.WriteLine("The {0} service has stopped.", settings.ServiceName);
            return TopshelfExitCode.Ok;
        }
    }
}

namespace Topshelf.Runtime
{
    /// <summary>What the host knows of the service it runs.</summary>
    public class HostSettings
    {
        public string ServiceName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string Account { get; set; }
        public string StartMode { get; set; }
        public int? RestartDelayMinutes { get; set; }
    }
}

namespace Topshelf.ServiceConfigurators
{
    public class ServiceConfigurator<T> where T : class
    {
        private Func<HostSettings, T> _factory;
        private Action<T> _start;
        private Action<T> _stop;

        public void ConstructUsing(Func<HostSettings, T> factory)
        {
            _factory = factory;
        }

        public void ConstructUsing(Func<T> factory)
        {
            _factory = settings => factory();
        }

        public void WhenStarted(Action<T> start)
        {
            _start = start;
        }

        public void WhenStopped(Action<T> stop)
        {
            _stop = stop;
        }

        internal T Construct(HostSettings settings)
        {
            if (_factory == null)
                throw new InvalidOperationException("The service has no ConstructUsing.");
            return _factory(settings);
        }

        internal void Start(T service)
        {
            if (_start == null)
                throw new InvalidOperationException("The service has no WhenStarted.");
            _start(service);
        }

        internal void Stop(T service)
        {
            _stop?.Invoke(service);
        }
    }
}
