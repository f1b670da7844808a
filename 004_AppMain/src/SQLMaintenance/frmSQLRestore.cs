/*
 * Restores a SQL Server database from a backup file chosen by the user, optionally creating the
 * target database first from server, user, password and name fields shown in a hidden panel. The
 * constructor receives a Connection, and a null connection string switches the form into
 * create-new mode. On Restore, btnRestore_Click builds a new Connection if needed, runs
 * RestoreDatabase on a pool thread, and then closes the form. RestoreDatabase maps the backup's
 * logical files onto the existing database's physical files, forces other sessions off through
 * TerminateDatabaseConnections, and runs the SMO restore. The form fields filePath and _connection
 * carry state from the file picker and constructor into the restore.
 */
using AppMain.NewDatabase;
using AppServer.AppCode;
using Data;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AppMain.SQLMaintenance
{
    public partial class frmSQLRestore : Form
    {
        #region Define Variables
        /// <summary>
        /// filePath is set by the file picker and is the backup file handed to RestoreDatabase;
        /// connectionString is only assigned in createNewSQLDataBase and is copied into the
        /// Connection built for create-new mode.
        /// </summary>
        string fileName = "", filePath = "", connectionString = "";
        Connection _connection = null;
        /// <summary>
        /// Both are assigned each time RestoreDatabase runs and hold the last server and restore
        /// objects it used.
        /// </summary>
        Server srv;
        Restore res;
        #endregion

        #region Constuctors
        public frmSQLRestore(Connection connection)
        {
            InitializeComponent();

            _connection = connection;
            tbDataBaseName.Text = _connection.DataBaseName;
            // A connection with no connection string is treated as having no target database yet,
            // so the user must enter one.
            if (connection.ConnectionString == null)
            {
                cbCreateNew.Checked = true;
                // Setting Checked in code does not raise Click, so the handler is called directly
                // to make the connection panel visible.
                cbCreateNew_Click(null, null);
            }

        }
        private void frmSQLRestore_Load(object sender, EventArgs e)
        {
            initialiseData();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs from Load; the data source lookup runs on a pool thread so the form stays
        /// responsive, and the rest continues on the UI thread after the await.
        /// </summary>
        private async void initialiseData()
        {
            try
            {
                cbServer.Items.AddRange(await Task.Run(() => { return AppHelper.GetDataSources(); }));

                // If no data sources come back, SelectedIndex = 0 throws and the empty catch
                // leaves both combos unselected.
                cbServer.SelectedIndex = 0;
                // Index 1 is "Microsoft SQL Server" in the designer's item list, which is also the
                // only type pbConnectionCheck_Click tests.
                cbDBType.SelectedIndex = 1;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Wraps a name in brackets for use as a T-SQL identifier, doubling any closing bracket and
        /// turning null into an empty name; "a]b" becomes "[a]]b]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        #endregion

        #region Events

        private void stbRestoreFrom_SelectClick(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.ShowDialog();
            // The dialog result is ignored, so a cancelled dialog is detected only by an empty
            // FileName, and earlier choices stay in place.
            if (!string.IsNullOrEmpty(openFileDialog.FileName))
            {
                stbRestoreFrom.Text = filePath = openFileDialog.FileName;
                fileName = openFileDialog.SafeFileName;
            }
        }

        /// <summary>
        /// In create-new mode the database is created and registered first; the restore then always
        /// overwrites whichever database _connection names.
        /// </summary>
        private async void btnRestore_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbCreateNew.Checked)
                {
                    tbDataBaseName.Text = tbDataBase.Text;

                    _connection = new Connection { 
                        ConnectionString = connectionString , 
                        Server = cbServer.Text, 
                        User = tbUser.Text, 
                        Password = tbPassword.Text, 
                        DataBaseKind = Connection.DataBaseKinds.SqlServer, 
                        DataBaseName = tbDataBase.Text 
                    };

                    tbDataBaseName.Text = _connection.DataBaseName;

                    // Any failure here is reported and swallowed inside the method, so the restore
                    // below still runs.
                    CreateDatabaseIfNotExists(_connection.Server, _connection.DataBaseName, _connection.User, _connection.Password);
                }
                progressPanel1.Show();
                progressPanel1.Dock = DockStyle.Fill;
                // RestoreDatabase reports its own failures and returns false, in which case no
                // success message appears but the form still closes.
                var state = await Task.Run(() => RestoreDatabase(_connection.DataBaseName, filePath));
                progressPanel1.Hide();
                if (state)
                {
                    MessageBox.Show("Data Base " + _connection.DataBaseName + " has been restored", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                Close();
            }
            catch (Exception ex)
            {

                // Puts the database back into multi-user mode so an error part-way through does
                // not leave it limited to one connection.
                using (SqlConnection con = new SqlConnection(_connection.ConnectionString))
                {
                    con.Open();

                    SqlCommand setMultiUserCmd = new SqlCommand("ALTER DATABASE " + QuoteName(_connection.DataBaseName) + " SET Multi_User", con);
                    setMultiUserCmd.ExecuteNonQuery();
                }

                progressPanel1.Hide();
                MessageBox.Show(ex.Message);
            }
        }

        private void cbCreateNew_Click(object sender, EventArgs e)
        {
            if (cbCreateNew.Checked)
            {
                panel1.Visible = true;
            }
            else
            {
                panel1.Visible = false;
            }
        }

        /// <summary>
        /// Opens an SMO connection with SQL authentication, creates the database only if the server
        /// has none with that name, and in both cases records the form's server, user, password,
        /// name, type index and integrated-security flag in the XML config.
        /// </summary>
        public void CreateDatabaseIfNotExists(string serverName, string databaseName, string username, string password)
        {
            ServerConnection serverConnection = new ServerConnection(serverName, username, password);
            Server server = new Server(serverConnection);

            try
            {

                if (!server.Databases.Contains(databaseName))
                {
                    // Create a new database with the specified name
                    Database database = new Database(server, databaseName);
                    database.Create();
                    AppHelper.ShowMessage("Database '" + databaseName + "' created successfully.");
                }
                else
                {
                    AppHelper.ShowMessage("Database '" + databaseName + "' already exists.");
                }

                DataBaseHelper.AddtoXMLConfigFile(cbServer.Text, tbUser.Text, tbPassword.Text, tbDataBase.Text,
                    cbDBType.SelectedIndex, MSIntergatedSecurity.Checked);
            }
            catch (Exception ex)
            {
                // Errors are shown and then swallowed, so callers cannot tell whether the database
                // exists.
                AppHelper.ShowException(this, ex);
                // Handle any errors that occur during the check or creation process
            }
            finally
            {
                // Close the connection

                serverConnection.Disconnect();

            }
        }

        private void createNewSQLDataBase()
        {
            var builder = new SqlConnectionStringBuilder { DataSource = cbServer.Text, UserID = tbUser.Text, Password = tbPassword.Text };
            connectionString = builder.ConnectionString;
            using (SqlConnection con = new SqlConnection(connectionString))
            {
                con.Open();
            }

            Server server = new Microsoft.SqlServer.Management.Smo.Server(new ServerConnection(cbServer.Text, tbUser.Text, tbPassword.Text));
            Restore restore = new Restore();

            restore.Action = RestoreActionType.Database;
            restore.Database = tbDataBase.Text;

            BackupDeviceItem deviceItem = new BackupDeviceItem(filePath, DeviceType.File);
            restore.Devices.Add(deviceItem);
            restore.ReplaceDatabase = true;
            DataTable dt = restore.ReadFileList(server);
            restore.RelocateFiles.Add(new RelocateFile(dt.Rows[0][0].ToString(), server.DefaultFile + tbDataBase.Text + ".mdf"));
            restore.RelocateFiles.Add(new RelocateFile(dt.Rows[1][0].ToString(), server.DefaultFile + tbDataBase.Text + "_log"));
            dt.Rows[0][0] = tbDataBase.Text + ".mdf";
            dt.Rows[1][0] = tbDataBase.Text + "_log";

            restore.SqlRestore(server);

            DataBaseHelper.AddtoXMLConfigFile(cbServer.Text, tbUser.Text, tbPassword.Text, tbDataBase.Text, cbDBType.SelectedIndex, MSIntergatedSecurity.Checked);

            AppHelper.ShowMessage(this, this.tbDataBase.Text);
            this.Close();
        }


        private void pbConnectionCheck_Click(object sender, EventArgs e)
        {
            // Only the SQL Server entry is tested; any other selection makes the click do nothing.
            if (cbDBType.SelectedIndex == 1)
            {
                var builder = new SqlConnectionStringBuilder { DataSource = cbServer.Text, UserID = tbUser.Text, Password = tbPassword.Text };
                var checkConnectionString = builder.ConnectionString;
                try
                {
                    using (SqlConnection con = new SqlConnection(checkConnectionString))
                    {
                        con.Open();
                        if (con.State == System.Data.ConnectionState.Open)
                        {
                            MessageBox.Show("Test Connection Succeeded");
                        }
                        else
                        {
                            MessageBox.Show(con.State.ToString());
                        }
                    }

                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Requires the target database to exist already, because its current data and log file
        /// paths become the destinations for the restored files; if the lookup fails, the general
        /// catch reports it and returns false.
        /// </summary>
        public bool RestoreDatabase(string database, string filePath)
        {
            // Restore work goes through the SMO ServerConnection below, built from the server,
            // user and password in _connection.
            using (SqlConnection conn = new SqlConnection(_connection.ConnectionString))
            {
                // Create a server connection
                ServerConnection serverConn = new ServerConnection(_connection.Server, _connection.User, _connection.Password);
                // Create server object
                srv = new Server(serverConn);

                try
                {
                    // Create restore object
                    res = new Restore
                    {
                        Database = database,
                        NoRecovery = false,
                        ReplaceDatabase = true
                    };
                    // Add device to restore object
                    res.Devices.AddDevice(filePath, DeviceType.File);

                    // Create relocate file objects
                    RelocateFile mdfFile = new RelocateFile();
                    // ReadFileList returns one row per file in the backup, with the logical name
                    // in column 0 and the physical path in column 1; row 0 is taken as the data
                    // file and row 1 as the log file.
                    var backupDataFilePath = res.ReadFileList(srv).Rows[0][1].ToString();
                    mdfFile.LogicalFileName = res.ReadFileList(srv).Rows[0][0].ToString();
                    // The restored data file overwrites the existing database's first file in its
                    // first file group, so the restore keeps the same file location on disk.
                    mdfFile.PhysicalFileName = srv.Databases[database].FileGroups[0].Files[0].FileName;

                    RelocateFile ldfFile = new RelocateFile();
                    var backupLogFilePath = res.ReadFileList(srv).Rows[1][1].ToString();
                    ldfFile.LogicalFileName = res.ReadFileList(srv).Rows[1][0].ToString();
                    ldfFile.PhysicalFileName = srv.Databases[database].LogFiles[0].FileName;

                    // Add relocate file objects to restore object
                    res.RelocateFiles.Add(mdfFile);
                    // Other sessions must be disconnected before the restore, since SQL Server
                    // refuses to replace a database that is in use.
                    res.RelocateFiles.Add(ldfFile);

                    // Terminate connections to database
                    TerminateDatabaseConnections(_connection.Server, database, _connection.User, _connection.Password);

                    // Restore database
                    res.SqlRestore(srv);

                    return true;
                }
                catch (SmoException exSmo)
                {
                    string msg = "";

                    // The inner exception usually carries the SQL Server error text, so it is
                    // shown under the SMO message.
                    if (exSmo.InnerException != null) msg = exSmo.InnerException.Message;

                    MessageBox.Show(string.Format("{0}\n\n{1}", exSmo.Message, msg));

                    return false;
                }
                catch (IOException ioex)
                {
                    MessageBox.Show(ioex.Message);
                    return false;
                }
                catch (Exception exGeneral)
                {
                    MessageBox.Show(exGeneral.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs on the pool thread started by btnRestore_Click and returns the database to
        /// multi-user mode once the script has run.
        /// </summary>
        public void TerminateDatabaseConnections(string serverName, string databaseName, string username, string password)
        {
            ServerConnection serverConnection = new ServerConnection(serverName, username, password);
            Server server = new Server(serverConnection);

            // SQL script to terminate connections and alter database to single-user mode
            string script = @"
                        USE master;
                        ALTER DATABASE " + QuoteName(databaseName) + @" SET SINGLE_USER WITH ROLLBACK IMMEDIATE;
                        ALTER DATABASE " + QuoteName(databaseName) + @" SET MULTI_USER;
                    ";

            try
            {
                // Execute the script
                serverConnection.ExecuteNonQuery(script);

                // Both statements have run by this point, so the database is in multi-user mode
                // again. The restore runs on a pool thread, so the alerts go through the form's
                // thread.
                Invoke((Action)(() => AppHelper.ShowMessage("All connections to the database '" + databaseName + "' have been terminated.")));
            }
            catch (Exception ex)
            {
                // Invoke waits for the UI thread, which is free because btnRestore_Click is
                // awaiting the restore task rather than blocking.
                Invoke((Action)(() => AppHelper.ShowException(this, ex)));
            }
            finally
            {
                // Close the connection
                serverConnection.Disconnect();
            }
        }

        private void Restore_PercentComplete(object sender, PercentCompleteEventArgs e)
        {

        }

        #endregion
    }
}
