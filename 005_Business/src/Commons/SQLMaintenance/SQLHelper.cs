/*
 * Backs up a SQL Server database to a .bak file in a chosen folder and returns a message naming
 * the database and the folder.
 */
using NLog;
using System;
using System.Data.SqlClient;
using System.IO;

namespace Business.Commons.SQLMaintenance
{
    public class SQLHelper
    {
        /// <summary>
        /// SQL back up
        /// </summary>
        /// <param name="_connection">Connection</param>
        /// <param name="selectedPath">Selected path</param>
        /// <returns>Returns back up msg</returns>
        public string SQLDatabaseBackUp(Data.Connection _connection, string selectedPath, string dataBaseName)
        {
            if (string.IsNullOrWhiteSpace(selectedPath))
            {
                throw new Exception("Please selected The Path ");
            }
            // The folder is created on the machine that runs this code, while BACKUP TO DISK
            // writes to the path as the database server sees it.
            if (!Directory.Exists(selectedPath))
            {
                Directory.CreateDirectory(selectedPath);
            }

            // The using blocks close the connection and dispose the command even if the backup
            // throws.
            using (SqlConnection _conn = new SqlConnection(_connection.ConnectionString))
            {
                using (SqlCommand _cmd = new SqlCommand("BACKUP DATABASE @databaseName TO DISK=@backupPath", _conn))
                {
                    // The database backed up is the connection's DataBaseName, while the
                    // dataBaseName argument only names the file and the message.
                    _cmd.Parameters.AddWithValue("@databaseName", _connection.DataBaseName);
                    // A folder "Backups" and the name "Shop" give "Backups\Shop.bak".
                    _cmd.Parameters.AddWithValue("@backupPath", selectedPath + @"\" + dataBaseName + ".bak");
                    _conn.Open();
                    _cmd.ExecuteNonQuery();
                }
            }


            return "Data base " + dataBaseName + " has been backup to " + selectedPath;
        }
    }
}
