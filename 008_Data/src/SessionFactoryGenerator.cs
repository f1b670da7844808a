using System;
using Data.DAO;
using Data.DAO.Commons.NHListener;
using FluentNHibernate.Cfg;
using NHibernate;
using NHibernate.Cfg;

namespace Data
{
    /// <summary>
    /// Builds the NHibernate configuration of a connection (its dialect and driver, every Fluent
    /// mapping of the Data assembly) and keeps the session factories: the program's factory on
    /// the current connection, and the licence factory.
    /// </summary>
    public class SessionFactoryGenerator
    {
        /// <summary>
        /// True when the current connection was opened with auditing switched on.
        /// </summary>
        public static bool _isAudited;

        private static readonly object _lock = new object();

        private static string _factoryKey;

        public static ISessionFactory SessionFactory { get; private set; }

        public static ISessionFactory SessionFactory_License { get; private set; }

        public static NHibernate.Cfg.Configuration BuildConfiguration(Connection connection)
        {
            NHibernate.Cfg.Configuration configuration = new NHibernate.Cfg.Configuration();
            configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionProvider, typeof(NHibernate.Connection.DriverConnectionProvider).AssemblyQualifiedName);
            configuration.SetProperty(NHibernate.Cfg.Environment.Dialect, connection.ResolveDialect());
            configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionDriver, connection.ResolveDriver());
            configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionString, connection.ResolveConnectionString());
            // Reserved words used as property names (Order, Key, Group ...) are quoted.
            configuration.SetProperty(NHibernate.Cfg.Environment.Hbm2ddlKeyWords, "auto-quote");
            configuration.SetProperty(NHibernate.Cfg.Environment.CommandTimeout, "600");
            // Some entities keep public fields besides their mapped properties (not read through
            // proxies), so the proxy validator is not run over them.
            configuration.SetProperty(NHibernate.Cfg.Environment.UseProxyValidator, "false");

            return Fluently.Configure(configuration)
                .Mappings(m => m.FluentMappings.AddFromAssembly(typeof(SessionFactoryGenerator).Assembly))
                .ExposeConfiguration(c => c.SetInterceptor(new AuditableListener()))
                .BuildConfiguration();
        }

        private static string KeyOf(Connection connection)
        {
            return connection.ResolveDialect() + "|" + connection.ResolveConnectionString();
        }

        /// <summary>
        /// Makes the connection current and builds its session factory (from the given
        /// configuration when there is one); the shared session is closed so that the next use
        /// opens on the new factory.
        /// </summary>
        public static void Open(Connection connection, NHibernate.Cfg.Configuration configuration)
        {
            lock (_lock)
            {
                string key = KeyOf(connection);
                if (SessionFactory == null || _factoryKey != key)
                {
                    RepositoryBase.SessionClose();
                    ISessionFactory old = SessionFactory;
                    SessionFactory = (configuration ?? BuildConfiguration(connection)).BuildSessionFactory();
                    _factoryKey = key;
                    if (old != null)
                    {
                        if (SessionFactory_License == old)
                            SessionFactory_License = null;
                        old.Dispose();
                    }
                }
                Connection.CurrentConnection = connection;
                _isAudited = connection.IsAudited;
            }
        }

        public static void Close()
        {
            lock (_lock)
            {
                if (SessionFactory != null)
                {
                    if (SessionFactory_License == SessionFactory)
                        SessionFactory_License = null;
                    SessionFactory.Dispose();
                    SessionFactory = null;
                    _factoryKey = null;
                }
            }
        }

        /// <summary>
        /// A new session on the current connection's factory.
        /// </summary>
        public static ISession OpenSession()
        {
            if (SessionFactory == null)
            {
                if (Connection.CurrentConnection == null)
                    throw new InvalidOperationException("No database connection is open.");
                Open(Connection.CurrentConnection, null);
            }
            return SessionFactory.OpenSession();
        }

        /// <summary>
        /// A new stateless session on the current connection's factory.
        /// </summary>
        public static IStatelessSession OpenStatelessSession()
        {
            if (SessionFactory == null)
            {
                if (Connection.CurrentConnection == null)
                    throw new InvalidOperationException("No database connection is open.");
                Open(Connection.CurrentConnection, null);
            }
            return SessionFactory.OpenStatelessSession();
        }

        /// <summary>
        /// The licence records are kept in the current company database: the licence factory is
        /// the current connection's factory. Returns a new session on it.
        /// </summary>
        public ISession CreateSessionFactory_License()
        {
            if (SessionFactory == null)
            {
                if (Connection.CurrentConnection == null)
                    throw new InvalidOperationException("No database connection is open.");
                Open(Connection.CurrentConnection, null);
            }
            SessionFactory_License = SessionFactory;
            return SessionFactory_License.OpenSession();
        }
    }
}
