using System;
using System.Linq;
using System.Windows.Forms;
using global::AppServer.AppCode;
using DevExpress.XtraWizard;
using Enterprise.Tests.AppServer;
using MySql.Data.MySqlClient;

namespace Enterprise.Tests
{
    /// <summary>
    /// A fresh MariaDB company for one test class (used as its class fixture), made as a user makes
    /// one: the new-company wizard (frmNewCompany, kind "MySQL 5") run through its pages, which
    /// leaves the schema, the message texts, the company, the financial year 2023, the Local and
    /// Main currencies and the manager user a/a. Dropped again when the class is done.
    /// </summary>
    public class TestDatabase : IDisposable
    {
        public const string Server = "127.0.0.1";
        public const string User = "root";
        public const string Password = "";

        public global::Data.Connection Connection { get; }

        public TestDatabase()
        {
            // No one is signed in to a new database (a user of an earlier class's database would
            // be stamped on the records as their editor).
            global::Data.AppBaseEntity.UserCurrentStatic = null;
            string name = "enterprise_test_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            var form = new global::AppMain.NewDatabase.frmNewCompany();
            var driver = new FormDriver().Run(form, () => NewCompany(form, name), 300);
            // The wizard leaves its company's connection current (and saved in config.xml).
            Connection = global::Data.Connection.CurrentConnection;
            if (Connection == null || Connection.DataBaseName != name)
                throw new InvalidOperationException("no company made: " + string.Join(" | ", driver.Closed));
        }

        /// <summary>Goes through the wizard's pages as a user fills them, up to Finish.</summary>
        public static void NewCompany(Form form, string name)
        {
            var wizard = FormDriver.Find<WizardControl>(form, "wizardControl1");
            Action next = () => wizard.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().ElementAt(1).PerformClick();
            next();
            // The server list comes in the background; the server is typed once it is there.
            var server = FormDriver.Find<ComboBox>(form, "cbServer");
            for (var until = DateTime.Now.AddSeconds(20); server.Items.Count == 0 && DateTime.Now < until; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
            FormDriver.Find<ComboBox>(form, "cbDBType").SelectedIndex = 4;
            server.Text = Server;
            FormDriver.Find<TextBox>(form, "tbUser").Text = User;
            FormDriver.Find<TextBox>(form, "tbPassword").Text = Password;
            FormDriver.Find<TextBox>(form, "tbDataBase").Text = name;
            next();
            FormDriver.Find<TextBox>(form, "tbLocalName").Text = "الشركة";
            FormDriver.Find<TextBox>(form, "tbEnglishName").Text = "Company";
            next();
            FormDriver.Find<DateTimePicker>(form, "dtStart").Value = new DateTime(2023, 1, 1);
            FormDriver.Find<DateTimePicker>(form, "dtEnd").Value = new DateTime(2023, 12, 31);
            next();
            FormDriver.Find<TextBox>(form, "tbLocalNameCurrency").Text = "ريال";
            FormDriver.Find<TextBox>(form, "tbLocalCurrencyEnglishName").Text = "Riyal";
            FormDriver.Find<TextBox>(form, "tbLocalShortName").Text = "SAR";
            FormDriver.Find<TextBox>(form, "tbMainLocalName").Text = "دولار";
            FormDriver.Find<TextBox>(form, "tbMainEnglishName").Text = "Dollar";
            FormDriver.Find<TextBox>(form, "tbMainLocalShortName").Text = "USD";
            FormDriver.Find<TextBox>(form, "tbMainPrice").Text = "3.75";
            next();
            FormDriver.Find<TextBox>(form, "tbAdminUserName").Text = "a";
            FormDriver.Find<TextBox>(form, "tbAdminPassword").Text = "a";
            next();
            next();
        }

        public void Dispose()
        {
            global::Data.Connection.SessionDiscounect(true);
            var config = new Config { Connections = Config.GetConnections() };
            config.Connections.RemoveAll(c => c.DataBaseName == Connection.DataBaseName);
            Config.Save(config);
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
