using System;
using MySql.Data.MySqlClient;

namespace Enterprise.Tests
{
    /// <summary>
    /// A fresh MariaDB database for one test class (used as its class fixture): made through
    /// Data.Connection with the MySQL kind, its schema brought up by DataBaseUpdate, and dropped
    /// again when the class is done.
    /// </summary>
    public class TestDatabase : IDisposable
    {
        public const string Server = "127.0.0.1";
        public const string User = "root";
        public const string Password = "";

        public global::Data.Connection Connection { get; }

        public string UpdateMessage { get; }

        public TestDatabase()
        {
            // No one is signed in to a new database (a user of an earlier class's database would
            // be stamped on the records as their editor).
            global::Data.AppBaseEntity.UserCurrentStatic = null;
            Connection = new global::Data.Connection
            {
                DataBaseKind = global::Data.Connection.DataBaseKinds.MySQL,
                Server = Server,
                User = User,
                Password = Password,
                DataBaseName = "enterprise_test_" + Guid.NewGuid().ToString("N").Substring(0, 12)
            };
            UpdateMessage = global::Data.Connection.DataBaseUpdate(Connection);
        }

        public void Dispose()
        {
            global::Data.Connection.SessionDiscounect(true);
            using (var cn = new MySqlConnection(string.Format("server={0};port=3306;user id={1};password={2}", Server, User, Password)))
            {
                cn.Open();
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "DROP DATABASE IF EXISTS `" + Connection.DataBaseName + "`";
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
