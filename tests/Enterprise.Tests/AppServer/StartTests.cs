/*
 * Runs the program's start-up path against a newly created MySQL database: the connection form
 * saves it and updates it, a session logs in as user a, and the licence check is asked for its
 * action. The constructor moves any existing config.xml aside and creates a uniquely named
 * database. Dispose disconnects, deletes the config the test wrote, restores the original and
 * drops the database. The execute helper opens a connection that names no database and runs those
 * statements.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::AppServer.AppCode;
using global::AppServer.BaseForm;
using global::AppServer.License;
using MySql.Data.MySqlClient;
using Xunit;

namespace Enterprise.Tests.AppServer
{
    /// <summary>
    /// The program's start without the main window: a connection added through frmConnection
    /// (MySQL kind), its database updated, user 'a' logged in, and the licence check answering on
    /// the fresh database.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Twelve hex digits keep the name unique across runs, and the name holds only letters,
        /// digits and underscores, as the backtick-quoted SQL needs.
        /// </summary>
        private readonly string _dataBaseName = "enterprise_start_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        // The file Config reads and writes, kept aside and put back afterwards.
        private readonly string _configFile = Application.StartupPath + @"\config.xml";
        private readonly string _configBackup;

        public StartTests()
        {
            // A unique suffix keeps the backup from clashing with one left behind by another run.
            _configBackup = _configFile + ".starttest-" + Guid.NewGuid().ToString("N");
            if (File.Exists(_configFile))
                File.Move(_configFile, _configBackup);
            execute("CREATE DATABASE `" + _dataBaseName + "`");
        }

        [Fact]
        public void ConnectionSavedUpdatedLoginAndLicenceRequest()
        {
            var form = new frmConnection();
            // frmAnimated is left open for the update; every other window the driver closes is
            // logged, and the log is joined into the failure message.
            var dialogs = new FormDriver().KeepOpen("frmAnimated").Run(form, () =>
            {
                FormDriver.Find<ComboBox>(form, "cbDBType").SelectedIndex = 4;
                FormDriver.Find<TextBox>(form, "MyServer").Text = TestDatabase.Server;
                FormDriver.Find<TextBox>(form, "MyDB").Text = _dataBaseName;
                FormDriver.Find<TextBox>(form, "MyUser").Text = TestDatabase.User;
                FormDriver.Find<TextBox>(form, "MyPassword").Text = TestDatabase.Password;
                FormDriver.Click(form, "tsCreateDataBase", "btnSave");
            }, 300).Closed;
            string seen = string.Join(" | ", dialogs);

            Assert.True(form.IsDisposed, "the form closes when its update is done: " + seen);
            // Besides closing, the form must show its completion title.
            Assert.Equal("Task Completed...", form.Text);
            Assert.Contains(Config.GetConnections(), c => c.DataBaseName == _dataBaseName && c.Server == TestDatabase.Server);

            var connection = Config.GetConnections().Last(c => c.DataBaseName == _dataBaseName);
            // Logs in on the connection last saved for this database name.
            new global::Data.Connection().SessionConnect_Login(connection);
            var user = new global::FDM.UserFDM().GetUserBy("a", "a");
            Assert.NotNull(user);
            Assert.Equal("a", AppHelper.CurrentUser.UserName);
            Assert.Equal(global::Data.UserVO.UserTypes.Manager, AppHelper.CurrentUser.UserType);
            // The update stored the message texts that the refusals show.
            Assert.Equal("this code is exist, please type another one", new global::Data.DAO.Commons.MessageDAO().GetMessage(1));

            // Starts as Licensed, so the assert passes only if LicenseAction itself returns
            // RequestSubmit.
            LicenseActions action = LicenseActions.Licensed;
            // CloseDialogsDuring closes the dialogs the check shows and returns their log, which
            // must include frmLicense.
            var licenceDialogs = FormDriver.CloseDialogsDuring(() => action = new LicenseHelper().LicenseAction());
            Assert.Equal(LicenseActions.RequestSubmit, action);
            Assert.Contains(licenceDialogs, d => d.StartsWith("frmLicense:"));
        }

        public void Dispose()
        {
            // The session is closed before the database it uses is dropped.
            global::Data.Connection.SessionDiscounect(true);
            // The test's own config is deleted first, because File.Move throws when the target
            // file exists.
            if (File.Exists(_configFile))
                File.Delete(_configFile);
            if (File.Exists(_configBackup))
                File.Move(_configBackup, _configFile);
            // IF EXISTS keeps Dispose from throwing when the database is already gone.
            execute("DROP DATABASE IF EXISTS `" + _dataBaseName + "`");
        }

        private static void execute(string sql)
        {
            // The port is fixed at 3306 and no database is named, so CREATE and DROP run at server
            // level.
            using (var cn = new MySqlConnection(string.Format("server={0};port=3306;user id={1};password={2}", TestDatabase.Server, TestDatabase.User, TestDatabase.Password)))
            {
                cn.Open();
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
