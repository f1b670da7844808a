/*
 * Gathers connection settings for the database kind chosen in cbDBType, builds a Data.Connection
 * with NHibernate dialect and driver names plus two connection strings (with and without the
 * database part), and test-opens it. The toolbar's Save button dispatches on the combo index to
 * one per-kind method; only the SQL Server and MySQL methods add the connection to the saved
 * configuration and may start a background database update. That update runs dateBaseUpdate on
 * backgroundWorker1 while _frmAnimated is shown, and RunWorkerCompleted then closes both forms.
 * _connection is rebuilt on every Save, static _create picks which connection string is tested,
 * and the global right-to-left flag is forced off while the form is open and restored when it
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Resources;
using Data;

using MySql.Data.MySqlClient;  

namespace AppServer.BaseForm
{
    /// <summary>
    /// DataBase Connection Parameter Input Form
    /// </summary> 
    public partial class frmConnection : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced by a new object at the start of every Save attempt, before its test open, so
        /// Connection returns the last settings built even when that test failed.
        /// </summary>
        Data.Connection _connection;
        public Data.Connection Connection { get { return _connection; } }
        /// <summary>
        /// When set, the connection is tested without the database name
        /// </summary>
        public static bool _create = false;
        /// <summary>
        /// Progress window shown while the background update runs; created once with the form and
        /// closed in backgroundWorker1_RunWorkerCompleted.
        /// </summary>
        frmAnimated _frmAnimated = new frmAnimated();
        bool _isRightToLeft;

        /// <summary>
        /// Constructor
        /// </summary> 
        public frmConnection()
        {
            // Keeps the application-wide right-to-left value so frmConnection_FormClosing can put
            // it back after this form forces left-to-right.
            _isRightToLeft = AppBaseEntity.RightToLeft;
             
                AppBaseEntity.RightToLeft = false;
            

            // Runs after the flag is cleared, so the controls are created while right-to-left is
            // off.
            InitializeComponent();
        }

        void AccessConfig()
        {
            // Only the type index and the audit flag come from the form here; DataBaseName keeps
            // whatever value a new Data.Connection starts with.
            _connection = new Data.Connection {
                DBType = cbDBType.SelectedIndex, 
                DataBaseFile = null,
                IsAudited = cbIsAudited.Checked

            };
            Data.Connection connection = _connection;
             _connection.Dialect = "NHibernate.JetDriver.JetDialect,NHibernate.JetDriver";
            _connection.Driver = "NHibernate.JetDriver.JetDriver,NHibernate.JetDriver";
            // Example: with StartupPath C:\App and DataBaseName data\db.mdb, Path.Combine gives
            // C:\App\data, then the file name is appended, giving Data
            // Source="C:\App\data\db.mdb".
            _connection.ConnectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=""{0}"";Persist Security Info=True;", System.IO.Path.Combine(Application.StartupPath + @"\", System.IO.Path.GetDirectoryName(connection.DataBaseName)) + @"\" + System.IO.Path.GetFileName(connection.DataBaseName));
            // When _create is set no test open is made; the settings are only kept in _connection.
            if (_create == false)
            {
                 System.Data.OleDb.OleDbConnection cn = new System.Data.OleDb.OleDbConnection(_connection.ConnectionString);
                try
                {
                    cn.Open();
                    cn.Close();
                     MessageBox.Show("Data base Hase been saved.\r\n\r\n" + connection.DataBaseName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Please, check your connection parameters.\r\n\r\n" + ex.Message);
  
                }
                finally
                {
                    cn.Dispose();
                }
                
            }

        }
  
        void DB2UDBConfig()
        {
            // Reads the MySQL panel controls, which cbDBType_SelectedIndexChanged shows for index
            // 6, and tags the kind as MySQL; IsAudited is not set on this path.
            _connection = new Data.Connection
            {
                DBType = cbDBType.SelectedIndex,
                DataBaseFile = null,  
                Server = MyServer.Text,
                DataBaseName = MyDB.Text,
                User = MyUser.Text,
                Password = MyPassword.Text,
                DataBaseKind = Data.Connection.DataBaseKinds.MySQL 
            };
            Data.Connection connection = _connection;
            _connection.Dialect = "NHibernate.Dialect.DB2Dialect"; 
            _connection.Driver = "NHibernate.Driver.OdbcDriver"; 
            // Appended to the value the new object starts with, using a fixed port 3306 and
            // pooling. Example: server db1, user u, password p gives "server = db1; port = 3306;
            // user id = u; pooling = true; password=p".
            _connection.ConnectionStringWithoutDB += string.Format(@"server = {0}; port = 3306; user id = {1}; pooling = true; password={2}",
                                                  connection.Server,
                                                    connection.User,
                                                    connection.Password);

            // Same text plus ";database=<name>", so the two strings differ only by the database
            // part that _create leaves out of the test.
            _connection.ConnectionString = _connection.ConnectionStringWithoutDB + string.Format(@";database={0}", connection.DataBaseName);



            // The test opens a MySQL client connection; on success or failure only a message is
            // shown, and nothing is added to the saved configuration.
            MySqlConnection cn = new MySqlConnection(_create == true ? _connection.ConnectionStringWithoutDB : _connection.ConnectionString);
            try
            {
                cn.Open();
                cn.Close();
                MessageBox.Show("Data base Hase been saved.\r\n\r\n" + connection.DataBaseName);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Please, check your connection parameters.\r\n\r\n" + ex.Message);

            }
            finally
            {
                cn.Dispose();
            }

        }
        /// <summary>
        /// Follows the same steps as DB2UDBConfig, storing Firebird client names as dialect and
        /// driver: MySQL panel fields, MySQL-style string on port 3306, MySQL client test, no save.
        /// </summary>
        void FirebirdConfig()
        {
            _connection = new Data.Connection
            {
                DBType = cbDBType.SelectedIndex,
                DataBaseFile = null,
                Server = MyServer.Text,
                DataBaseName = MyDB.Text,
                User = MyUser.Text,
                Password = MyPassword.Text,
                DataBaseKind = Data.Connection.DataBaseKinds.MySQL
            };
            Data.Connection connection = _connection;
            _connection.Dialect = "FirebirdSql.Data.FirebirdClient"; 
            _connection.Driver = "FirebirdSql.Data.FirebirdClient";   
            _connection.ConnectionStringWithoutDB += string.Format(@"server = {0}; port = 3306; user id = {1}; pooling = true; password={2}",
                                                  connection.Server,
                                                    connection.User,
                                                    connection.Password);

            _connection.ConnectionString = _connection.ConnectionStringWithoutDB + string.Format(@";database={0}", connection.DataBaseName);



            // Opening and closing is the whole test; the message box shows on success, the catch
            // shows the exception text otherwise.
            MySqlConnection cn = new MySqlConnection(_create == true ? _connection.ConnectionStringWithoutDB : _connection.ConnectionString);
            try
            {
                cn.Open();
                cn.Close();
                MessageBox.Show("Data base Hase been saved.\r\n\r\n" + connection.DataBaseName);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Please, check your connection parameters.\r\n\r\n" + ex.Message);

            }
            finally
            {
                cn.Dispose();
            }

        }
        /// <summary>
        /// Same steps as DB2UDBConfig with the NHibernate SQLite dialect and driver names; reached
        /// from Save at index 3.
        /// </summary>
        void SQLiteConfig()
        {
            _connection = new Data.Connection
            {
                DBType = cbDBType.SelectedIndex,
                DataBaseFile = null,
                Server = MyServer.Text,
                DataBaseName = MyDB.Text,
                User = MyUser.Text,
                Password = MyPassword.Text,
                DataBaseKind = Data.Connection.DataBaseKinds.MySQL
            };
            Data.Connection connection = _connection;
            _connection.Dialect = "NHibernate.Dialect.SQLiteDialect"; 
            _connection.Driver = "NHibernate.Driver.SQLiteDriver"; 
            _connection.ConnectionStringWithoutDB += string.Format(@"server = {0}; port = 3306; user id = {1}; pooling = true; password={2}",
                                                  connection.Server,
                                                    connection.User,
                                                    connection.Password);

            _connection.ConnectionString = _connection.ConnectionStringWithoutDB + string.Format(@";database={0}", connection.DataBaseName);



            MySqlConnection cn = new MySqlConnection(_create == true ? _connection.ConnectionStringWithoutDB : _connection.ConnectionString);
            try
            {
                cn.Open();
                cn.Close();
                MessageBox.Show("Data base Hase been saved.\r\n\r\n" + connection.DataBaseName);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Please, check your connection parameters.\r\n\r\n" + ex.Message);

            }
            finally
            {
                cn.Dispose();
            }

        }
        /// <summary>
        /// Same steps as DB2UDBConfig with the NHibernate PostgreSQL dialect and Npgsql driver
        /// names; reached from Save at index 2.
        /// </summary>
        void PostgreSQLConfig()
        {
            _connection = new Data.Connection
            {
                DBType = cbDBType.SelectedIndex,
                DataBaseFile = null,
                Server = MyServer.Text,
                DataBaseName = MyDB.Text,
                User = MyUser.Text,
                Password = MyPassword.Text,
                DataBaseKind = Data.Connection.DataBaseKinds.MySQL
            };
            Data.Connection connection = _connection;
            _connection.Dialect = "NHibernate.Dialect.PostgreSQLDialect"; 
            _connection.Driver = "NHibernate.Driver.NpgsqlDriver"; 
            _connection.ConnectionStringWithoutDB += string.Format(@"server = {0}; port = 3306; user id = {1}; pooling = true; password={2}",
                                                  connection.Server,
                                                    connection.User,
                                                    connection.Password);

            _connection.ConnectionString = _connection.ConnectionStringWithoutDB + string.Format(@";database={0}", connection.DataBaseName);



            MySqlConnection cn = new MySqlConnection(_create == true ? _connection.ConnectionStringWithoutDB : _connection.ConnectionString);
            try
            {
                cn.Open();
                cn.Close();
                MessageBox.Show("Data base Hase been saved.\r\n\r\n" + connection.DataBaseName);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Please, check your connection parameters.\r\n\r\n" + ex.Message);

            }
            finally
            {
                cn.Dispose();
            }

        }


        /// <summary>
        /// Besides SQLServerConfig, the only path that persists the connection: after a successful
        /// test it reloads the stored connections, appends this one, saves, then starts the
        /// background update.
        /// </summary>
        void MySqlConfig()
        {
            _connection = new Data.Connection
            {
                DBType = cbDBType.SelectedIndex,
                DataBaseFile = null,
                IsAudited = cbIsAudited.Checked,
                Server = MyServer.Text,
                DataBaseName = MyDB.Text,
                User = MyUser.Text,
                Password = MyPassword.Text,
                DataBaseKind = Data.Connection.DataBaseKinds.MySQL
            };
            Data.Connection connection = _connection;
            _connection.Dialect = "NHibernate.Dialect.MySQL5Dialect";
            _connection.Driver = "NHibernate.Driver.MySqlDataDriver";
            // Example: server db1, user u, password p, database app gives "server = db1; port =
            // 3306; user id = u; pooling = true; password=p" and, on the next line, that text plus
            // ";database=app".
            _connection.ConnectionStringWithoutDB +=  string.Format(@"server = {0}; port = 3306; user id = {1}; pooling = true; password={2}",
                                                  connection.Server,
                                                    connection.User,
                                                    connection.Password);

            _connection.ConnectionString =  _connection.ConnectionStringWithoutDB  + string.Format(@";database={0}", connection.DataBaseName);



            // Any exception from opening, saving or starting the worker falls into the catch
            // below, so a failed save shows the same parameters message.
            MySqlConnection cn = new MySqlConnection(_create == true ? _connection.ConnectionStringWithoutDB : _connection.ConnectionString);
            try
            {
                cn.Open();
                cn.Close();
                MessageBox.Show("Data base Hase been saved.\r\n\r\n" + connection.DataBaseName);


                // The form is not closed here; closing happens in
                // backgroundWorker1_RunWorkerCompleted once the update ends.
                AppServer.AppCode.Config _config = new AppServer.AppCode.Config();
                _config.Connections = AppServer.AppCode.Config.GetConnections();
                _config.Connections.Add(_connection);

                AppServer.AppCode.Config.Save(_config);
                // The MySQL panel has no "Update Database" box: its database is always brought up
                // to the mappings, which also makes the first manager user.
                runDataBaseUpdate();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please, check your connection parameters.\r\n\r\n" + ex.Message);

            }
            finally
            {
                cn.Dispose();
            }

        }

        /// <summary>
        /// Reads the SQL Server panel; the server comes from the combo's text, so both a listed and
        /// a typed name are accepted.
        /// </summary>
        void SQlServerConfig()
        {
            _connection = new Data.Connection {
                DBType = cbDBType.SelectedIndex , 
                DataBaseFile = null,
                IsAudited = cbIsAudited.Checked,
                Server = cbMSServer.Text,
                DataBaseName = MSDatabase.Text,
                User = MSUser.Text,
                Password = MSPassword.Text,
                IntegratedSecurity = MSIntergatedSecurity.Checked,
                DataBaseKind = Data.Connection.DataBaseKinds.MsSQL 
            };
            Data.Connection connection = _connection;
            _connection.Dialect = "NHibernate.Dialect.MsSql2005Dialect";
            _connection.Driver = "NHibernate.Driver.SqlClientDriver";

            // An empty user name yields only the Data Source part, leaving authentication to the
            // Integrated Security flag; otherwise user and password are embedded.
            if (connection.User.Length == 0)
            {
                _connection.ConnectionStringWithoutDB = string.Format(@"Data Source={0}", connection.Server);
            }
            else
                _connection.ConnectionStringWithoutDB = string.Format(@"Data Source={0};User ID={1};Password={2}",
                                                      connection.Server,
                                                        connection.User,
                                                        connection.Password);

            // Example: server srv, empty user, box checked, database App gives "Data
            // Source=srv;Integrated Security=True" and then "Data Source=srv;Integrated
            // Security=True;Initial Catalog=App".
            if (connection.IntegratedSecurity == true)
                _connection.ConnectionStringWithoutDB += ";Integrated Security=True";

                _connection.ConnectionString =  _connection.ConnectionStringWithoutDB + string.Format(@";Initial Catalog={0}", connection.DataBaseName);



                // With _create set the test omits Initial Catalog, so it can pass before the
                // database exists.
                SqlConnection cn = new SqlConnection(_create == true ? _connection.ConnectionStringWithoutDB : _connection.ConnectionString);
            try
            {
                cn.Open();
                cn.Close();


                // Reached only after the test open succeeds, so failed settings are never written;
                // existing stored connections are loaded first and kept.
                AppServer.AppCode.Config _config = new AppServer.AppCode.Config();
                _config.Connections = AppServer.AppCode.Config.GetConnections();
                _config.Connections.Add(_connection);

                AppServer.AppCode.Config.Save(_config);

                MessageBox.Show("Data base Hase been saved.\r\n\r\n" + connection.DataBaseName);
                // The update runs only when "Update Database" is checked; without it the form
                // simply closes.
                if (cbUpdateDataBase.Checked)
                {
                    runDataBaseUpdate();
                }
                // Runs right after RunWorkerAsync returns, without waiting for the worker; a
                // failed test skips it and leaves the form open for correction.
                Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Please, check your connection parameters.\r\n\r\n" + ex.Message);

            }
            finally
            {
                cn.Dispose();
            }
        }
        /// <summary>
        /// Disables the toolbar so Save cannot call RunWorkerAsync again while the worker is busy,
        /// which BackgroundWorker rejects with an exception; RunWorkerCompleted re-enables it.
        /// </summary>
        void runDataBaseUpdate()
        {

            this.tsCreateDataBase.Enabled = false;
            _frmAnimated.StartPosition = FormStartPosition.CenterScreen;
            _frmAnimated.BringToFront();
            _frmAnimated.TopMost = true;
            _frmAnimated.Focus();
            // Shown modelessly so the UI thread keeps processing messages and can receive
            // RunWorkerCompleted.
            _frmAnimated.Show();
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Builds a Data Source plus user and password string and an Initial Catalog variant, then
        /// tests with the Oracle client; like the other non-SQL Server, non-MySQL paths it saves
        /// nothing to the configuration.
        /// </summary>
        void OracelConfig()
        {
            _connection = new Data.Connection
            {
                DBType = cbDBType.SelectedIndex,
                DataBaseFile = null,
                IsAudited = cbIsAudited.Checked,
                Server = ORServer.Text,
                DataBaseName = ORDatabase.Text,
                User = ORUser.Text,
                Password = ORPassword.Text,
                DataBaseKind = Data.Connection.DataBaseKinds.Oracle
            };
            Data.Connection connection = _connection;
            _connection.Dialect = "NHibernate.Dialect.Oracle9Dialect"; 
            _connection.Driver = "NHibernate.Driver.OracleClientDriver"; 
            _connection.ConnectionStringWithoutDB = string.Format(@"Data Source={0};User ID={1};Password={2}",
                                                  connection.Server,
                                                    connection.User,
                                                    connection.Password);

            _connection.ConnectionString =  _connection.ConnectionStringWithoutDB + string.Format(@";Initial Catalog={0}", connection.DataBaseName);



            OracleConnection cn = new OracleConnection(_create == true ? _connection.ConnectionStringWithoutDB : _connection.ConnectionString);
            try
            {
                cn.Open();
                cn.Close();
                MessageBox.Show("Data base Hase been saved.\r\n\r\n" + connection.DataBaseName);


            }
            catch (Exception ex)
            {
                MessageBox.Show("Please, check your connection parameters.\r\n\r\n" + ex.Message);

            }
            finally
            {
                cn.Dispose();
            }

        }

        /// <summary>
        /// Shrinks the window from the designer's 930x485 to 340x330, so only the top-left area
        /// shows; the selection handler moves the visible panel into that area.
        /// </summary>
        void frmConnection_Load(object sender, EventArgs e)
        {
            Height = 330;
            Width = 340;

            // Setting the index fires cbDBType_SelectedIndexChanged, so SQL Server is the starting
            // choice and its server list begins loading.
            cbDBType.SelectedIndex = 1;

            StartPosition = FormStartPosition.CenterScreen;
        }
        /// <summary>
        /// Hides all three panels, then shows one at (8, 110): Oracle for index 0, SQL Server for
        /// 1, and the shared MySQL panel for 2 through 6.
        /// </summary>
        async void cbDBType_SelectedIndexChanged(object sender, EventArgs e)
        {

            panelmsSql.Visible = false;
            panelMySql.Visible = false;

            panelOracle.Visible = false;
            if (cbDBType.SelectedIndex == 0)
            {
                panelOracle.Location = new System.Drawing.Point(8, 110);
                panelOracle.Visible = true;
            }
            else if (cbDBType.SelectedIndex == 1)
            {
                panelmsSql.Location = new System.Drawing.Point(8, 110);
                panelmsSql.Visible = true;

                // GetDataSources runs on a pool thread so the form stays responsive; the await
                // resumes on the UI thread before the combo is touched. Setting SelectedIndex to 0
                // needs at least one item in the list.
                cbMSServer.Items.AddRange(await Task.Run(() => AppServer.AppCode.AppHelper.GetDataSources()));
                cbMSServer.SelectedIndex = 0;
            }
            else if (cbDBType.SelectedIndex == 2)
            {
                panelMySql.Location = new System.Drawing.Point(8, 110);
                panelMySql.Visible = true;

            }
            else if (cbDBType.SelectedIndex == 3)
            {
                panelMySql.Location = new System.Drawing.Point(8, 110);
                panelMySql.Visible = true;

            }
            else if (cbDBType.SelectedIndex == 4)
            {
                panelMySql.Location = new System.Drawing.Point(8, 110);
                panelMySql.Visible = true;

            }
            else if (cbDBType.SelectedIndex == 5)
            {
                panelMySql.Location = new System.Drawing.Point(8, 110);
                panelMySql.Visible = true;

            }
            else if (cbDBType.SelectedIndex == 6)
            {
                panelMySql.Location = new System.Drawing.Point(8, 110);
                panelMySql.Visible = true;

            }

        }
        /// <summary>
        /// Toolstrip tool buttons clicked
        /// </summary> 
        private void tsCreateDataBase_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Cases match the clicked item's Name string, so a toolbar button whose name differs
            // reaches no case.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnSave":
                     
                    // Index order follows the cbDBType item list: 0 Oracle, 1 SQL Server, 2
                    // PostgreSQL, 3 SQLite, 4 MySQL, 5 Firebird, 6 DB2UDB; index 7 calls
                    // AccessConfig.
                    if (cbDBType.SelectedIndex == 0)
                    {
                        OracelConfig();
                    }
                    else if (cbDBType.SelectedIndex == 1)
                    {
                        SQlServerConfig();
                    }
                    else if (cbDBType.SelectedIndex == 2)
                    {
                        PostgreSQLConfig();
                    }
                    else if (cbDBType.SelectedIndex == 3)
                    {
                        SQLiteConfig();
                    }
                    else if (cbDBType.SelectedIndex == 4)
                    {
                        MySqlConfig();
                    }
                    else if (cbDBType.SelectedIndex == 5)
                    {
                        FirebirdConfig();
                    }
                    else if (cbDBType.SelectedIndex == 6)
                    {
                        DB2UDBConfig();
                    }
                    else if (cbDBType.SelectedIndex == 7)
                    {
                        AccessConfig();
                    }
                    break;
                case "btnDelete":
                      
                    break;

                case "btnPrint":
                   
                    break;
            }

        }

         /// <summary>
         /// Runs on the worker thread: applies the schema update for the current connection,
         /// refreshes messages, then makes sure a manager account exists.
         /// </summary>
         void dateBaseUpdate()
        {
            try
            {

                this.Connection.Server = _connection.Server;
                this.Connection.DataBaseName = _connection.DataBaseName;
                this.Connection.User = _connection.User;
                this.Connection.Password = _connection.Password;
                Data.Connection.DataBaseUpdate(this.Connection);
                new Business.Commons.MessageBE().UpdateMessages();

                Data.DAO.UserDAO userDAO = new Data.DAO.UserDAO();
                // A manager is created only when GetUserAdmin returns null, so running the update
                // on a database that already has one adds no user. It is set as the current user
                // before Persist.
                if (userDAO.GetUserAdmin() == null)
                {
                    UserVO managerUser = new UserVO();
                    managerUser.LocalName = "a";
                    managerUser.UserName = "a";
                    managerUser.Password = "a";
                    managerUser.Code = "a";
                    managerUser.Number = 1;
                    managerUser.UserType = UserVO.UserTypes.Manager;
                    AppBaseEntity.UserCurrentStatic = managerUser;
                    userDAO.Persist(managerUser);
                }
                
            }
            catch (Exception ex)
            {
                // Exceptions stop here, so the worker ends without an error and RunWorkerCompleted
                // shows "Task Completed..." even after a failure in this method.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the UI thread; the title shows cancelled, failed or completed, then the toolbar
        /// is re-enabled and both the progress window and this form are closed.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.Text = "Task Cancelled.";
            }
            else if (e.Error != null)
            {
                this.Text = "Error while performing background operation.";
            }
            else
            {
                this.Text = "Task Completed...";
            }
            this.tsCreateDataBase.Enabled = true;
            _frmAnimated.Close();

            Close();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reads nothing from e and sets no result, so RunWorkerCompleted only sees
            // cancellation or an escaped exception.
            dateBaseUpdate();

        }
        private void ACSelect_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Restores the value saved in the constructor on every closing path, including Exit, a
        /// successful SQL Server save and the end of the background update.
        /// </summary>
        private void frmConnection_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppBaseEntity.RightToLeft = _isRightToLeft;
        }

    }
}
