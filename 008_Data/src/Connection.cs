using System;
using System.Text;
using System.Xml.Serialization;
using Data.DAO;
using NHibernate.Tool.hbm2ddl;

namespace Data
{
    /// <summary>
    /// One saved database connection (serialized into config.xml) and the current connection of
    /// the running program: schema update, session connect and disconnect.
    /// </summary>
    public class Connection
    {
        public enum DataBaseKinds
        {
            Empty,
            MsSQL,
            SqlServer,
            MySQL,
            Oracle,
            SelbedexVoice
        }

        #region saved settings
        /// <summary>
        /// Index of the database type chosen in the connection form.
        /// </summary>
        public int DBType { get; set; }

        public DataBaseKinds DataBaseKind { get; set; }

        public string Server { get; set; }

        public string DataBaseName { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public bool IntegratedSecurity { get; set; }

        public string DataBaseFile { get; set; }

        public bool IsAudited { get; set; }

        public string Dialect { get; set; }

        public string Driver { get; set; }

        public string ConnectionString { get; set; }

        public string ConnectionStringWithoutDB { get; set; }

        /// <summary>
        /// Attendance machine address and port registered for this connection.
        /// </summary>
        public string IPAddress { get; set; }

        public int MachinePort { get; set; }

        /// <summary>
        /// Reminder service interval in minutes.
        /// </summary>
        public string DefaultExpiration { get; set; }
        #endregion

        /// <summary>
        /// The connection the program's sessions run on.
        /// </summary>
        [XmlIgnore]
        public static Connection CurrentConnection { get; set; }

        #region resolved settings
        private bool IsMySql
        {
            get
            {
                return DataBaseKind == DataBaseKinds.MySQL
                    || (!string.IsNullOrEmpty(Dialect) && Dialect.IndexOf("MySQL", StringComparison.OrdinalIgnoreCase) >= 0);
            }
        }

        /// <summary>
        /// The NHibernate dialect: MySQL5Dialect (with its MariaDB schema reader) for the MySQL
        /// kind, otherwise the saved dialect or the kind's default.
        /// </summary>
        internal string ResolveDialect()
        {
            if (IsMySql)
                return typeof(Data.DAO.FNHConfig.MariaDbDialect).AssemblyQualifiedName;
            if (!string.IsNullOrEmpty(Dialect))
                return Dialect;
            if (DataBaseKind == DataBaseKinds.Oracle)
                return typeof(NHibernate.Dialect.Oracle9iDialect).AssemblyQualifiedName;
            return typeof(NHibernate.Dialect.MsSql2005Dialect).AssemblyQualifiedName;
        }

        internal string ResolveDriver()
        {
            if (IsMySql)
                return typeof(NHibernate.Driver.MySqlDataDriver).AssemblyQualifiedName;
            if (!string.IsNullOrEmpty(Driver))
                return Driver;
            if (DataBaseKind == DataBaseKinds.Oracle)
                return typeof(NHibernate.Driver.OracleClientDriver).AssemblyQualifiedName;
            return typeof(NHibernate.Driver.SqlClientDriver).AssemblyQualifiedName;
        }

        /// <summary>
        /// The server part of the connection string, without a database.
        /// </summary>
        internal string ResolveConnectionStringWithoutDB()
        {
            if (!string.IsNullOrEmpty(ConnectionStringWithoutDB))
                return ConnectionStringWithoutDB;
            if (IsMySql)
                return string.Format("server = {0}; port = 3306; user id = {1}; pooling = true; password={2}", Server, User, Password);
            if (IntegratedSecurity)
                return string.Format("Data Source={0};Integrated Security=True", Server);
            return string.Format("Data Source={0};User ID={1};Password={2}", Server, User, Password);
        }

        internal string ResolveConnectionString()
        {
            if (IsMySql)
            {
                string connectionString = !string.IsNullOrEmpty(ConnectionString)
                    ? ConnectionString
                    : ResolveConnectionStringWithoutDB() + string.Format(";database={0}", DataBaseName);
                // MySQL5Dialect keeps Guid ids in BINARY(16) columns, which MySql.Data reads and
                // writes as Guids only with Old Guids on.
                if (connectionString.IndexOf("old guids", StringComparison.OrdinalIgnoreCase) < 0
                    && connectionString.IndexOf("oldguids", StringComparison.OrdinalIgnoreCase) < 0)
                    connectionString += ";Old Guids=true";
                return connectionString;
            }
            if (!string.IsNullOrEmpty(ConnectionString))
                return ConnectionString;
            return ResolveConnectionStringWithoutDB() + string.Format(";Initial Catalog={0}", DataBaseName);
        }
        #endregion

        /// <summary>
        /// Creates the MySQL database when it does not exist yet (the schema itself comes from the
        /// mappings).
        /// </summary>
        private void CreateMySqlDataBase()
        {
            if (string.IsNullOrEmpty(DataBaseName))
                return;
            using (var cn = new MySql.Data.MySqlClient.MySqlConnection(ResolveConnectionStringWithoutDB()))
            {
                cn.Open();
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "CREATE DATABASE IF NOT EXISTS `" + DataBaseName.Replace("`", "``") + "` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Brings the database schema up to the mappings of the Data assembly (NHibernate
        /// SchemaUpdate), then makes the connection current so that the DAOs work on it. Returns
        /// the message to show: success, or the errors the update met.
        /// </summary>
        public static string DataBaseUpdate(Connection connection)
        {
            StringBuilder message = new StringBuilder();
            if (connection.IsMySql)
                connection.CreateMySqlDataBase();

            NHibernate.Cfg.Configuration configuration = SessionFactoryGenerator.BuildConfiguration(connection);
            SchemaUpdate schemaUpdate = new SchemaUpdate(configuration);
            schemaUpdate.Execute(false, true);

            if (schemaUpdate.Exceptions.Count > 0)
            {
                message.AppendLine(AppBaseEntity.RightToLeft ? "تم تحديث قاعدة البيانات مع أخطاء:" : "Data base has been updated with errors:");
                foreach (Exception ex in schemaUpdate.Exceptions)
                {
                    message.AppendLine(ex.Message);
                }
            }
            else
            {
                message.Append(AppBaseEntity.RightToLeft ? "تم تحديث قاعدة البيانات بنجاح" : "Data base has been updated successfully");
                message.Append(" : " + connection.DataBaseName);
            }

            SessionFactoryGenerator.Open(connection, configuration);
            return message.ToString();
        }

        /// <summary>
        /// Opens the program's session on the chosen connection before the login.
        /// </summary>
        public void SessionConnect_Login(Connection connection)
        {
            SessionConnect(connection);
        }

        /// <summary>
        /// Makes the connection current and opens the shared session on it.
        /// </summary>
        public void SessionConnect(Connection connection)
        {
            SessionFactoryGenerator.Open(connection, null);
            RepositoryBase.Session.GetType();
        }

        /// <summary>
        /// Closes the shared session. With closeFactory the session factory is released too and no
        /// connection stays current.
        /// </summary>
        public static void SessionDiscounect(bool closeFactory)
        {
            RepositoryBase.SessionClose();
            if (closeFactory)
            {
                SessionFactoryGenerator.Close();
                CurrentConnection = null;
            }
        }
    }
}
