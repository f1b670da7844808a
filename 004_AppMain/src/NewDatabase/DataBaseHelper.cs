using System;
using System.IO;
using System.Linq;
using AppServer.AppCode;
using Data;
using System.Data.SqlClient;
using System.Data;
using Microsoft.SqlServer.Management.Smo;
using AppMain.NewDatabase.Masters;

namespace AppMain.NewDatabase
{
    public class DataBaseHelper
    {
        private static Server GetServer(string serverName, string serverUserName, string serverPass, bool integratedSecurity)
        {
            Server server = new Server(serverName);
            if (!integratedSecurity)
            {
                server.ConnectionContext.LoginSecure = false;
                server.ConnectionContext.Login = serverUserName;
                server.ConnectionContext.Password = serverPass;
            }
            return server;
        }

        public static string CreateSQLDataBase(AppMain.NewDatabase.backupFiles.MastersFile master, string serverName, string serverUserName, string serverPass,
                                                string databaseName, int DBType, bool MSIntergatedSecurity)
        {
            // The name of the folder that include the Backup file to restore it 
            string DBfolderName = master.Path;
            string message = "The Database is Exist, Please type another name";
            using (var connection = new SqlConnection("Data Source=" + serverName +
                (MSIntergatedSecurity ? ";Integrated Security=True" : ";User ID=" + serverUserName + ";Password=" + serverPass)))
            {
                connection.Open();
                var databaseExists = 0;
                // The existence check and the CREATE share one open connection, so the name is
                // checked just before it is created.
                using (var command = new SqlCommand("SET NOCOUNT OFF; SELECT COUNT(*) FROM master.dbo.sysdatabases where name=@name", connection))
                {
                    // A null name is sent as an empty string, which matches no row, so the check
                    // reports 0.
                    command.Parameters.AddWithValue("@name", (object)databaseName ?? string.Empty);
                    databaseExists = Convert.ToInt32(command.ExecuteScalar());
                }
                if (databaseExists == 0)
                {
                    SqlCommand command = connection.CreateCommand();
                    // The name is bracket-quoted and each "]" doubled, so "a]b" becomes [a]]b]; a
                    // parameter cannot stand in for an identifier here.
                    command.CommandText = "CREATE DATABASE [" + (databaseName ?? string.Empty).Replace("]", "]]") + "]";
                    command.ExecuteNonQuery();
                }
                else if (databaseExists > 0)
                {
                    if (AppHelper.RightToLeft)
                    {
                        message = "قاعدة البيانات موجودة سلفا. يرجى تحديد اسم اخر";
                    }
                    throw new Exception(message);
                }
                // Only the "EmptyCompany" template skips the restore and keeps the blank database
                // made above.
                if (master.BackupFileName != "EmptyCompany")
                {
                    Server server = GetServer(serverName, serverUserName, serverPass, MSIntergatedSecurity);

                    // The folder from master.Path is replaced here; the restore reads the chosen
                    // master's backup file (master.Path), and the .mdf and log files are written
                    // to the application's NewDatabase\Masters folder.
                    DBfolderName = AppDomain.CurrentDomain.BaseDirectory + "NewDatabase\\Masters\\";

                    // Restore the empty database from the backup file into the selected SQL server            
                    RestoreSQL(server, DBfolderName, databaseName, master.Path);
                }

            }
            // This entry, without DBType or dialect, is passed to DataBaseUpdate below; the fuller
            // entry is the one saved to the configuration.
            Connection newdatabase = new Connection();
            newdatabase.Server = serverName;
            newdatabase.DataBaseName = databaseName;
            newdatabase.User = serverUserName;
            newdatabase.Password = serverPass;
            newdatabase.IntegratedSecurity = MSIntergatedSecurity;

            Connection con = new Connection();
            con.DBType = DBType;
            con.DataBaseFile = null;
            con.Server = serverName;
            con.DataBaseName = databaseName;
            con.User = serverUserName;
            con.Password = serverPass;
            con.IntegratedSecurity = MSIntergatedSecurity;
            con.DataBaseKind = Connection.DataBaseKinds.SelbedexVoice;
            con.Dialect = "NHibernate.Dialect.MsSql2005Dialect";
            con.Driver = "NHibernate.Driver.SqlClientDriver";
            // Uses integrated security when MSIntergatedSecurity is true, otherwise the user name
            // and password.
            con.ConnectionString = "Data Source=" + con.Server + ";" + "Initial Catalog=" + con.DataBaseName + ";" +
                                   (MSIntergatedSecurity ? "Integrated Security=True" : "User ID=" + con.User + ";" + "Password=" + con.Password);
            Config config = new Config();
            // Existing connections are loaded first so that saving appends the new one instead of
            // overwriting the list.
            config.Connections = Config.GetConnections();
            config.Connections.Add(con);
            Config.Save(config);
            message = " Has been cretaed \n Please click on Next to continue...";
            if (AppHelper.RightToLeft)
            {
                message = "تم إنشاء قاعدة البيانات بنجاح. اضفط على التالي للاكمال بقية الخطوات";
            }
            // Runs after the configuration is saved, so a failure here still leaves the connection
            // recorded.
            Data.Connection.DataBaseUpdate(newdatabase);
            return message;
        }

        public static void RestoreSQL(Server server, string folder, string databaseName, string file)
        {
            // file is the chosen template's backup; folder receives the restored data and log files.
            string DBFilePath = file;

            // CreateSQLDataBase has usually already issued CREATE DATABASE, so this creation only
            // runs when the method is called on its own.
            if (!server.Databases.Contains(databaseName))
            {
                Database db = new Database(server, databaseName);

                // Create a database with the name same as our selected restore database
                db.Create();
            }
           

            // The restored Database
            Database databaseRestore = server.Databases[databaseName];

            // The recovery model of the restored database
            databaseRestore.RecoveryModel = RecoveryModel.Simple;
            databaseRestore.Alter();

            // The actual restore 
            Restore sqlRestore = new Restore();

            // the name of the Database to restore it
            sqlRestore.Database = databaseName;

            // True: replace the existing database
            sqlRestore.ReplaceDatabase = true;

            // The restore device
            sqlRestore.Devices.AddDevice(DBFilePath, DeviceType.File);

            // Information about the Restored files in the restore device
            System.Data.DataTable dtfile = sqlRestore.ReadFileList(server);

            // Specify the database files that I want to restore the physical files for
            RelocateFile DataFile = new RelocateFile { LogicalFileName = dtfile.Rows[0][0].ToString(), PhysicalFileName = Path.Combine(folder, databaseName.WithoutExtension() + ".mdf") };
            RelocateFile LogFile = new RelocateFile { LogicalFileName = dtfile.Rows[1][0].ToString(), PhysicalFileName = Path.Combine(folder, databaseName.WithoutExtension() + "_log.log") };

            // Restore the database into his physical files
            sqlRestore.RelocateFiles.Add(DataFile);
            sqlRestore.RelocateFiles.Add(LogFile);

            // Ends every session on the target database; the restore replaces it and would fail
            // while connections are open.
            server.KillAllProcesses(databaseName);

            sqlRestore.SqlRestore(server);
        }



        /// <summary>
        /// Creates an empty database through SMO with no existence check and writes no
        /// configuration; AddtoXMLConfigFile records the connection separately.
        /// </summary>
        public static string CreateSQLDataBase(string serverName, string serverUserName, string serverPass,
                                                string databaseName, int DBType, bool MSIntergatedSecurity)
        {
            Server server = GetServer(serverName, serverUserName, serverPass, MSIntergatedSecurity);
            Database db = new Database(server, databaseName);
            // Create a database with the name same as our selected restore database
            db.Create();
            string message = " Has been cretaed";
            if (AppHelper.RightToLeft)
            {
                message = "تم إنشاء قاعدة البيانات بنجاح. ";
            }
            return message;
        }

        /// <summary>
        /// Builds the same saved entry as CreateSQLDataBase and appends it; calling it twice for
        /// one database adds a duplicate entry.
        /// </summary>
        public static void AddtoXMLConfigFile(string serverName, string serverUserName, string serverPass,
                                                string databaseName, int DBType, bool MSIntergatedSecurity)
        {

            //Put New database Id inside the Database Connections button
            Connection con = new Connection();
            con.DBType = DBType;
            con.DataBaseFile = null;
            con.Server = serverName;
            con.DataBaseName = databaseName;
            con.User = serverUserName;
            con.Password = serverPass;
            con.IntegratedSecurity = MSIntergatedSecurity;
            con.DataBaseKind = Connection.DataBaseKinds.SelbedexVoice;
            con.Dialect = "NHibernate.Dialect.MsSql2005Dialect";
            con.Driver = "NHibernate.Driver.SqlClientDriver";
            con.ConnectionString = "Data Source=" + con.Server + ";" + "Initial Catalog=" + con.DataBaseName + ";" +
                                   (MSIntergatedSecurity ? "Integrated Security=True" : "User ID=" + con.User + ";" + "Password=" + con.Password);
            Config config = new Config();
            config.Connections = Config.GetConnections();
            config.Connections.Add(con);
            Config.Save(config);
        }
    }
}
