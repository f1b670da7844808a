/*
 * Backs up the database of the Connection given to the constructor to the file named in the form,
 * with progress reported by SMO. The Backup button calls BackupDatabase, which opens its own
 * ServerConnection for each run and always disconnects it. Errors are shown inside that method, so
 * the caller only sees true or false.
 */
using System;
using System.Windows.Forms;
using AppServer.AppCode;
using Data;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace AppMain.SQLMaintenance
{
    /// <summary>
    /// Backs up the SQL Server database of a saved connection to a .bak file through SMO (a SQL
    /// Server job: another database kind has no SMO backup).
    /// </summary>
    public partial class frmSQLBackup : Form
    {
        #region Define Variables
        Connection _connection = null;
        #endregion

        #region Constuctors
        public frmSQLBackup(Connection connection)
        {
            InitializeComponent();

            _connection = connection;
            tbDataBaseName.Text = _connection.DataBaseName;
            // The default name adds a yyyyMMdd_HHmm stamp: a database Sales backed up at 14:05
            // gets Sales_, the day as yyyyMMdd, _1405, then .bak.
            tbBackupTo.Text = _connection.DataBaseName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".bak";
        }
        #endregion

        #region Methods
        /// <summary>
        /// Backs the database up to filePath on the server's own disk. It returns true only when
        /// SqlBackup completes; a failure is shown and returns false.
        /// </summary>
        public bool BackupDatabase(string database, string filePath)
        {
            // Integrated security logs on with the current Windows account; otherwise the saved
            // user and password are used.
            ServerConnection serverConnection = _connection.IntegratedSecurity
                ? new ServerConnection(_connection.Server)
                : new ServerConnection(_connection.Server, _connection.User, _connection.Password);
            Server server = new Server(serverConnection);
            try
            {
                // Initialize set to true makes the backup overwrite the existing backup sets in
                // the file instead of appending to them.
                Backup backup = new Backup
                {
                    Action = BackupActionType.Database,
                    Database = database,
                    Initialize = true
                };
                backup.Devices.AddDevice(filePath, DeviceType.File);
                // Subscribed before SqlBackup runs so progress reaches the bar; Percent fits the
                // bar's default 0 to 100 range.
                backup.PercentComplete += backup_PercentComplete;
                backup.SqlBackup(server);
                return true;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
                return false;
            }
            finally
            {
                // Runs after both success and failure, so no connection is left open.
                serverConnection.Disconnect();
            }
        }
        #endregion

        #region Events
        private void backup_PercentComplete(object sender, PercentCompleteEventArgs e)
        {
            progressBar1.Value = e.Percent;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Backup (*.bak)|*.bak";
            saveFileDialog.FileName = tbBackupTo.Text;
            // The dialog starts from the current path; cancelling leaves the text as it was.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                tbBackupTo.Text = saveFileDialog.FileName;
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            // BackupDatabase catches its own exceptions, so the cursor is always restored; on
            // failure the form stays open for another try.
            Cursor = Cursors.WaitCursor;
            bool state = BackupDatabase(_connection.DataBaseName, tbBackupTo.Text);
            Cursor = Cursors.Default;
            if (state)
            {
                MessageBox.Show("Data Base " + _connection.DataBaseName + " has been backed up to " + tbBackupTo.Text, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
