/*
 * A Windows Forms wizard that creates a new company database and then fills in its first records.
 * On load, loadNewCompanySettings sets the texts and defaults of every page. Next on the first
 * page runs createDataBase, which makes a SQL Server or MySQL database, saves its connection and
 * loads the currency fields; Next on the fourth page loads the admin user. Finish checks the main
 * price, then writes the admin, the company, the financial year and the two currencies, in that
 * order, through the one SetupFDM instance. The fields _company, _user, localCurrency and
 * MainCurrency carry each object from its begin-edit method to its end-edit method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data;
using AppServer.AppCode;
using FDM.Commons;
using System.Threading.Tasks;
using Data.VO.Settings;
using AppMain.NewDatabase.Masters;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using static Data.Connection;
using static Data.VO.Accounts.CurrencyVO;
using static Data.VO.Commons.BranchVO;
using FDM;
using AppMain.NewDatabase.backupFiles;
using DevExpress.XtraWizard;

namespace AppMain.NewDatabase
{
    public partial class frmNewCompany : Form
    {
        public frmNewCompany()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Holds the result of the last createDataBase run from the first page; it is read only
        /// right after it is set.
        /// </summary>
        private bool _movetToNext;
        /// <summary>
        /// Shared by createDataBase and releaseDataBase, and each of them reassigns it inside a
        /// using block, so it is disposed after every use.
        /// </summary>
        private SqlConnection con;
        // path of database
        string path = "";
        /// <summary>
        /// Replaced by beginEditCompany and given its image by pictureEdit_EditValueChanged, then
        /// filled and persisted by endEditCompany. An image set before beginEditCompany runs is
        /// lost when the object is replaced.
        /// </summary>
        BranchVO _company = new BranchVO();
        /// <summary>
        /// Every read and write of company data in this form goes through this single instance.
        /// </summary>
        SetupFDM _fdm = new SetupFDM();
        /// <summary>
        /// Loaded by beginEditUserAdmin and written back by EndEditUserAdmin at Finish.
        /// </summary>
        UserVO _user = new UserVO();
        /// <summary>
        /// Filled by beginEditCurrency and searched there for the single local currency and the
        /// single main currency.
        /// </summary>
        IList<CurrencyVO> _listCurrencies = new List<CurrencyVO>();
        /// <summary>
        /// Stays a new, empty currency unless beginEditCurrency finds a stored local currency.
        /// </summary>
        CurrencyVO localCurrency = new CurrencyVO();

        /// <summary>
        /// Stays a new, empty currency unless beginEditCurrency finds a stored main currency.
        /// </summary>
        CurrencyVO MainCurrency = new CurrencyVO();
        /// <summary>
        /// Set from tbDataBase by both create methods, then read by saveConnection's message and by
        /// releaseDataBase.
        /// </summary>
        string DatabaseName = "";
        /// <summary>
        /// A server-level SQL Server string with no Initial Catalog; createDataBase builds it and
        /// releaseDataBase reuses it.
        /// </summary>
        string connectionString = "";
        private void frmNewCompany_Load(object sender, EventArgs e)
        {
            loadNewCompanySettings();
        }

        /// <summary>
        /// Runs on Load and again on every language toggle. Each run calls every page initialiser,
        /// so defaults such as the admin name and password, the main currency names and the end
        /// date are set again.
        /// </summary>
        private void loadNewCompanySettings()
        {
            initialisewizardControl();
            initialisePage1();
            initialisePage2();
            initialisePage3();
            initialisePage4();
            initialisePage5();
        }

        /// <summary>
        /// The admin defaults match the pair that beginEditUserAdmin searches for first. In the
        /// English branch the labels keep their designer values.
        /// </summary>
        private void initialisePage5()
        {
            tbAdminUserName.Text = "admin";
            tbAdminPassword.Text = "123";
            if (AppHelper.RightToLeft)
            {
                tbAdminUserName.Label = "اسم المدير";
                tbAdminPassword.Label = "الرقم السري";
            }
        }

        /// <summary>
        /// The welcome text lists five steps, one for each page between the welcome page and the
        /// completion page.
        /// </summary>
        private void initialisewizardControl()
        {
            if (AppHelper.RightToLeft)
            {
                wizardControl1.Text = "أنشاء ملف شركة جديدة";

                wizardControl1.NextText = "التالي";
                wizardControl1.PreviousText = "السابق";
          

                welcomeWizardPage1.Text = "مرحبا بكم في انشاء ملف شركة جديد. يرجى إتباع الخطوات التالية. و يرجى التأكد من تنزيل محرك قاعدة بيانات SQL";
                welcomeWizardPage1.IntroductionText = "للانشاء شركة / ملف جديد, يرجى إتباع الخطوات التالية";
                welcomeWizardPage1.IntroductionText += "\n الخطوة الاولى : إختار نوع الشركة";
                welcomeWizardPage1.IntroductionText += "\n الخطوة  الثانية : ادخل بيانات الشركة";
                welcomeWizardPage1.IntroductionText += "\n الخطوة الثالثة : حدد السنة المالية";
                welcomeWizardPage1.IntroductionText += "\n الخطوة  الرابعة : حدد نوع العملة المالية";
                welcomeWizardPage1.IntroductionText += "\n الخطوة  الخامسة : عرف اسم المدير و كلمة السر";
            }
            else
            {
                welcomeWizardPage1.Text = "Welcome to the wizard of creating a new Company";
                welcomeWizardPage1.IntroductionText = "This wizard simplifies the implementation of creating a new company.\n Kindly follow up the following steps:";
                welcomeWizardPage1.IntroductionText += "\n Step1 : Select a company kind";
                welcomeWizardPage1.IntroductionText += "\n Step2 : Type a company info";
                welcomeWizardPage1.IntroductionText += "\n Step3 : Select a financial year";
                welcomeWizardPage1.IntroductionText += "\n Step4 : Select a currency";
                welcomeWizardPage1.IntroductionText += "\n Step5 : Identify the user Name and Password";
            }
        }

        /// <summary>
        /// Because this method is async void, Load does not wait for it. The folder setup runs at
        /// once, but everything after the await (the labels, the type selection, the grid) runs
        /// later on the UI thread, after the other pages are already initialised.
        /// </summary>
        async void initialisePage1()
        {
            //get create path
            path = AppDomain.CurrentDomain.BaseDirectory + "DataBases";
            // The DataBases folder beside the executable is made if it is missing. It becomes the
            // default path, and createDataBase uses path as the folder that receives the restored
            // files.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            stbDataBasePath.Text = path;
            //get server
            cbServer.Items.AddRange(await Task.Run(() => AppHelper.GetDataSources()));
            // Selects the first server that was found; when none is found, nothing is selected.
            if (cbServer.Items.Count > 0)
                cbServer.SelectedIndex = 0;
            if (AppHelper.RightToLeft)
            {
                wizardPage1.Text = "نوع الشركة";
                wizardPage1.DescriptionText = "يرجى تحديد نوع الشركة و مسار الملف";
                stbDataBasePath.Label = "مسار قاعدة البيانات";
                cbDBType.Text = "نوع قاعدة البيانات";
                cbServer.Label = "المخدم";
                tbUser.Label = "المستخدم";
                tbPassword.Label = "رقم السري";
                tbDataBase.Label = "اسم قاعدة البيانات";
            }
            // Index 1 is "Microsoft SQL Server", the only type the connection test handles; database
            // creation handles it and index 4, "MySQL 5".
            cbDBType.SelectedIndex = 1;
            // Fills the grid whose focused row createDataBase reads as the backup to restore.
            gcBackupFilesRefresh();

        }

        /// <summary>
        /// Binds the list of SQL Server backup files as read-only. Columns 2 and 3 are hidden by
        /// position, so the bound type must produce at least four columns.
        /// </summary>
        private void gcBackupFilesRefresh()
        {
            IList<MastersFile> dataSource = MastersFile.GetAllSQLBackUpFiles();
            gcBackupFiles.DataSource = dataSource;
            gvBackupFiles.OptionsBehavior.Editable = false;
            gvBackupFiles.Columns[2].Visible = false;
            gvBackupFiles.Columns[3].Visible = false;
            gvBackupFiles.OptionsView.ShowGroupPanel = false;
        }
        /// <summary>
        /// Only the Arabic labels are set here; in English mode the page keeps its designer texts.
        /// </summary>
        void initialisePage2()
        {
            if (AppHelper.RightToLeft)
            {
                wizardPage2.Text = "بيانات الشركة";
                wizardPage2.DescriptionText = "يرجى تحديد بيانات الشركة";
                tbLocalName.Label = "الاسم المحلي";
                tbEnglishName.Label = "الاسم الانكليزي";
                //contact
                tbLandPhone.Label = "الهاتف الارضي";
                tbFax.Label = "الفاكس";

                tbWebSite.Label = "موقع الانترنت";
                tbWorkAdrees.Label = "عنوان العمل";
                tbCellPhone.Label = "المحمول";
                tbEmail.Label = "البريد الالكتروني";
                tbHomeAdrees.Label = "عنوان البيت";
                tbPostCode.Label = "الرمز البريدي";

            }
        }




        /// <summary>
        /// Runs after every Next from the first page, whether or not createDataBase succeeded. The
        /// two name boxes are first filled from the company and then overwritten from its contact,
        /// which is made new when it is missing.
        /// </summary>
        private void beginEditCompany()
        {
            _company = _fdm.GetCompany();
            tbEnglishName.Text = _company.EnglishName;
            tbLocalName.Text = _company.LocalName;
            if (_company.Contact == null)
                _company.Contact = new ContactVO();
            tbEnglishName.Text = _company.Contact.EnglishName;
            tbLocalName.Text = _company.Contact.LocalName;
            tbLandPhone.Text = _company.Contact.LandPhone;
            tbCellPhone.Text = _company.Contact.CellPhone;
            tbFax.Text = _company.Contact.Fax;
            tbEmail.Text = _company.Contact.Email;
            tbWebSite.Text = _company.Contact.WebSite;
            tbHomeAdrees.Text = _company.Contact.HomeAdrees;
            tbWorkAdrees.Text = _company.Contact.WorkAdrees;
            tbPostCode.Text = _company.Contact.PostCode;
        }

        /// <summary>
        /// These texts are set in Arabic whatever the language. The end date defaults to one year
        /// from now; dtStart is not set here.
        /// </summary>
        void initialisePage3()
        {
            wizardPage3.Text = "السنة المالية";
            wizardPage3.DescriptionText = "بيانات السنة المالية";
            dtEnd.Value = DateTime.Now.AddYears(1);
            dtStart.Label = "بداية السنة";
            dtEnd.Label = "نهاية السنة";
        }

        /// <summary>
        /// The main currency names are filled in every time. tbMainPrice is left as it is, so
        /// Finish refuses to continue until the box holds a number or beginEditCurrency has filled
        /// it.
        /// </summary>
        void initialisePage4()
        {
            if (AppHelper.RightToLeft)
            {
                wizardPage4.Text = "بيانات العملات";
                wizardPage4.DescriptionText = "لكل ملف يوجد عملة محلية المتداولة. و عملة أجنبية";
                tbLocalNameCurrency.Label = "الاسم المحلي";
                tbLocalCurrencyEnglishName.Label = "الاسم الانكليزي";
                tbLocalEnglishSubName.Label = "الجزء الانكليزي";
                tbLocalShortName.Label = "الاسم المختصر";
                tbLocalSubName.Label = "اسم الجزء";

                tbMainLocalShortName.Label = "الاختصار";
                tbMainLocalName.Label = "اسم الرئيسية";
                tbMainEnglishName.Label = "الاسم الانكليزي";
                tbMainEnglishShortName.Label = "اسم الجزء";
                tbMainEnglishSubName.Label = "الاختصار";
                tbMainPrice.Label = "التعادل";

            }
            tbMainEnglishName.Text = "Dollar"; 
            tbMainEnglishSubName.Text = "cent";
            tbMainLocalName.Text = "دولار";
            tbMainLocalShortName.Text = "سنت";
        }

        /// <summary>
        /// Closing the form removes nothing; a database and config entry made on the first page
        /// stay in place.
        /// </summary>
        private void wizardControl1_CancelClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When the dialog is cancelled, path keeps its previous value and the box shows that value
        /// again.
        /// </summary>
        private void stbDataBasePath_SelectClick(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                path = folderBrowserDialog.SelectedPath;
            }
            stbDataBasePath.Text = path;
        }

        /// <summary>
        /// The price is checked before anything is written; setting e.Cancel keeps the wizard open.
        /// After that the admin, the company, the financial year and the currencies are written in
        /// that order, and one that throws stops those after it.
        /// </summary>
        private void wizardControl1_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            decimal mainPrice;
            // TryParse and the later Convert.ToDecimal both read the text with the current
            // culture, so any text that passes here also parses in EndEditCurrency.
            if (!decimal.TryParse(tbMainPrice.Text, out mainPrice))
            {
                e.Cancel = true;
                MessageBox.Show("Please type a valid price");
                return;
            }
            EndEditUserAdmin();
            // update company
            endEditCompany();
            // set new financial year
            setFinancialYear();
            // set local currency
            EndEditCurrency();
        }

        /// <summary>
        /// The names are fixed; only the user name and password come from the page. The other
        /// fields of _user come from beginEditUserAdmin.
        /// </summary>
        private void EndEditUserAdmin()
        {
            _user.LocalName = "مدير";
            _user.EnglishName = "admin";
            _user.UserName = tbAdminUserName.Text;
            _user.Password = tbAdminPassword.Text;
            _fdm.AdminPersist(_user);
        }

        /// <summary>
        /// saveConnection calls this once the new database exists. Single throws when more than one
        /// currency has the same type; with none, the empty field object is kept and only its type
        /// is set.
        /// </summary>
        private void beginEditCurrency()
        {
            _listCurrencies = _fdm.GetCurrencies(true, false);
            if (_listCurrencies.Any(o => o.Type == CurrencyVO.Types.Local))
                localCurrency = _listCurrencies.Single(o => o.Type == CurrencyVO.Types.Local);
            // set common properties
            localCurrency.Type = CurrencyVO.Types.Local;
            tbLocalCurrencyEnglishName.Text = localCurrency.EnglishName;
            tbLocalEnglishSubName.Text = localCurrency.EnglishSubName;
            tbLocalNameCurrency.Text = localCurrency.LocalName;
            tbLocalSubName.Text = localCurrency.LocalSubName;
            tbLocalShortName.Text = localCurrency.ShortName;

            // The stored main currency, when there is one, overwrites the defaults that
            // initialisePage4 put in these boxes, including with empty values.
            if (_listCurrencies.Any(o => o.Type == CurrencyVO.Types.Main))
                MainCurrency = _listCurrencies.Single(o => o.Type == CurrencyVO.Types.Main);
            // set common properties
            tbMainEnglishName.Text = MainCurrency.EnglishName;
            tbMainEnglishSubName.Text = MainCurrency.EnglishSubName;
            tbMainLocalName.Text = MainCurrency.LocalName;
            tbMainLocalShortName.Text = MainCurrency.LocalSubName;
            tbMainEnglishShortName.Text = MainCurrency.ShortName;
            tbMainPrice.Text = MainCurrency.Price.ToString();
            MainCurrency.Type = CurrencyVO.Types.Main;
        }

        /// <summary>
        /// Finish calls this last. The local currency always gets a price of 1, and the main
        /// currency gets the typed value; typing 1500 gives the main currency a Price of 1500 and
        /// the local currency a Price of 1.
        /// </summary>
        private void EndEditCurrency()
        {
            // save local currency
            localCurrency.EnglishName = tbLocalCurrencyEnglishName.Text;
            localCurrency.EnglishSubName = tbLocalEnglishSubName.Text;
            localCurrency.LocalName = tbLocalNameCurrency.Text;
            localCurrency.LocalSubName = tbLocalSubName.Text;
            localCurrency.ShortName = tbLocalShortName.Text;
            localCurrency.Price = 1;
            localCurrency.Type = CurrencyVO.Types.Local;
            _fdm.CurrencyPersist(localCurrency);
          
            MainCurrency.EnglishName = tbMainEnglishName.Text;
            MainCurrency.EnglishSubName = tbMainEnglishSubName.Text;
            MainCurrency.LocalName = tbMainLocalName.Text;
            MainCurrency.LocalSubName = tbMainLocalShortName.Text;
            MainCurrency.ShortName = tbMainEnglishShortName.Text;
            // Convert.ToDecimal parses with the current culture and throws FormatException on
            // empty or non-numeric text. Finish checks the price first, so that case stops before
            // the admin, company and financial year are sent.
            MainCurrency.Price = Convert.ToDecimal(tbMainPrice.Text);
            MainCurrency.Type = CurrencyVO.Types.Main;
            _fdm.CurrencyPersist(MainCurrency);
        }

        /// <summary>
        /// A fresh record of kind FinancialYear is taken from _fdm and marked as current. The two
        /// dates are copied as they are, and nothing here compares start with end.
        /// </summary>
        private void setFinancialYear()
        {
            FinancialYearVO financialYear = _fdm.GetNewFinancialYear( FinancialYearVO.Kinds.FinancialYear);
            financialYear.FinancialYearStart = dtStart.Value;
            financialYear.FinancialYearEnd = dtEnd.Value;
            financialYear.EnglishName = "Financial Year";
            financialYear.LocalName = "Financial Year";
            financialYear.IsCurrent = true;
            _fdm.Persist(financialYear);
        }

        /// <summary>
        /// Returns true only when the database and its config entry were both made; false keeps the
        /// first page in use. Any index other than 4 takes the SQL Server path.
        /// </summary>
        bool createDataBase()
        {
            // "MySQL 5": the connection test, the restore of the masters and the release below are
            // SQL Server's.
            if (cbDBType.SelectedIndex == 4)
                return createMySqlDataBase();
            // The steps run in order: pick the focused backup, check the name, create the
            // database, restore unless the empty backup is chosen, update the schema and messages,
            // then save the connection. Any exception goes to the catch below.
            try
            {
                // create database
                // the selected backup file
                MastersFile backupFile = ((IList<MastersFile>)gvBackupFiles.DataSource)
                      [gvBackupFiles.FocusedRowHandle];
                //the database name
                DatabaseName = tbDataBase.Text;
                // the path of source database
                string backupFilePath = backupFile.Path;
                // the message to  user
                string messageError = "The Database is Exist, Please type another name";
                //Connection string
                connectionString = "Data Source=" + cbServer.Text + ";User ID=" + tbUser.Text + ";Password=" + tbPassword.Text;
                // begin to restoring backup file
                using (con = new SqlConnection(connectionString))
                {
                    // The connection has no Initial Catalog, so the count and the CREATE DATABASE
                    // both run at server level.
                    con.Open();
                    int count = 0;
                    // first check if the Database with the same name exist
                    using (SqlCommand command = new SqlCommand("SET NOCOUNT OFF; SELECT COUNT(*) FROM master.dbo.sysdatabases where name=@name", con))
                    {
                        command.Parameters.AddWithValue("@name", DatabaseName);
                        // The name is passed as a parameter, so the result is an exact count of
                        // databases already using it.
                        count = Convert.ToInt32(command.ExecuteScalar());
                    }
                    if (count == 0)
                    {
                        SqlCommand command = con.CreateCommand();
                        // Any closing bracket in the name is doubled inside the brackets, so the
                        // name a]b is sent as [a]]b].
                        command.CommandText = "CREATE DATABASE [" + DatabaseName.Replace("]", "]]") + "]";
                        command.ExecuteNonQuery();
                    }
                    else if (count > 0)
                    {
                        // Returning here leaves the using block, which closes the connection;
                        // nothing has been created yet.
                        if (AppHelper.RightToLeft)
                            messageError = "قاعدة البيانات موجودة سلفا. يرجى تحديد اسم اخر";
                        MessageBox.Show(messageError);
                        return false;
                    }
                    // restore database if not from empty file
                    if (backupFile.BackupFileName != "EmptyCompany")
                    {
                        // The SMO Server is given the server, user and password typed on the page,
                        // so the restore uses the same login as the database creation.
                        Server myServer = new Server(new ServerConnection(cbServer.Text, tbUser.Text, tbPassword.Text));
                        // The data and log files go to the database folder chosen on the first page.
                        backupFilePath = path;
                        // The grid's EmptyCompany entry skips this call and keeps the empty
                        // database made above.
                        RestoreSQL(myServer, backupFilePath, DatabaseName, backupFile.Path);
                    }

                }
                // persist updates
                DataBaseUpdate(new Connection()
                {
                    Server = cbServer.Text,
                    DataBaseName = DatabaseName,
                    User = tbUser.Text,
                    Password = tbPassword.Text,
                    IsAudited = true
                });
                // Runs after the schema update, in the same order as in createMySqlDataBase.
                new Business.Commons.MessageBE().UpdateMessages();
                // create connection configuration
                Connection connection = new Connection();
                // Stores the combo index, here 1, which pbConnectionCheck_Click also tests for.
                connection.DBType = cbDBType.SelectedIndex;
                connection.DataBaseFile = null;
                connection.Server = cbServer.Text;
                connection.DataBaseName = DatabaseName;
                connection.User = tbUser.Text;
                connection.Password = tbPassword.Text;
                // The checkbox is hidden on the page, so this stays at the checkbox's value, which
                // the shown code never changes.
                connection.IntegratedSecurity = MSIntergatedSecurity.Checked;
                connection.DataBaseKind = DataBaseKinds.Empty;
                connection.Dialect = "NHibernate.Dialect.MsSql2005Dialect";
                connection.Driver = "NHibernate.Driver.SqlClientDriver";
                // Unlike connectionString, this one adds Initial Catalog, so it opens the new
                // database itself.
                connection.ConnectionString = "Data Source=" + connection.Server + ";Initial Catalog=" + connection.DataBaseName + ";User ID=" + connection.User + ";Password=" + connection.Password;
                // saveConnection also loads the currency fields; an exception there lands in the
                // catch below even though the config has already been saved.
                saveConnection(connection);
                return true;

            }
            catch (Exception ex)
            {
                // When the failure comes before connectionString is assigned, the release uses the
                // previous value or an empty one, and its own catch hides any error from that.
                releaseDataBase();
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds the new database's connection to config.xml, says it is made and goes on to the
        /// company's currency.
        /// </summary>
        void saveConnection(Connection connection)
        {
            // add connection configuration to Server
            Config config = new Config();
            // The existing connections are read and the new one is appended; nothing checks for an
            // entry with the same name.
            config.Connections = Config.GetConnections();
            config.Connections.Add(connection);
            Config.Save(config);
            // The database name goes in front of this text in the message below.
            string messageError = " Has been cretaed \n Please click on Next to continue...";
            if (AppHelper.RightToLeft)
                messageError = "تم إنشاء قاعدة البيانات بنجاح. اضفط على التالي للاكمال بقية الخطوات";
            MessageBox.Show(DatabaseName + messageError);
            // begin to edit company currency
            beginEditCurrency();
        }

        /// <summary>
        /// The MySQL kind: the database is made on the server typed and brought up to the mappings,
        /// with its message texts, and its connection is saved as the connection form's
        /// MySqlConfig builds it. The masters are SQL Server backups, so nothing is restored.
        /// </summary>
        bool createMySqlDataBase()
        {
            // This path has no release step in its catch, unlike the SQL Server path.
            try
            {
                DatabaseName = tbDataBase.Text;
                string messageError = "The Database is Exist, Please type another name";
                Connection connection = new Connection
                {
                    DBType = cbDBType.SelectedIndex,
                    DataBaseFile = null,
                    Server = cbServer.Text,
                    DataBaseName = DatabaseName,
                    User = tbUser.Text,
                    Password = tbPassword.Text,
                    DataBaseKind = DataBaseKinds.MySQL,
                    Dialect = "NHibernate.Dialect.MySQL5Dialect",
                    Driver = "NHibernate.Driver.MySqlDataDriver"
                };
                // The port is fixed at 3306 and no database is named, so the connection opens even
                // before the new database exists.
                connection.ConnectionStringWithoutDB = string.Format(@"server = {0}; port = 3306; user id = {1}; pooling = true; password={2}",
                                                    connection.Server, connection.User, connection.Password);
                // Appends the database name, giving the string that is saved in the config entry.
                connection.ConnectionString = connection.ConnectionStringWithoutDB + string.Format(@";database={0}", connection.DataBaseName);
                using (MySqlConnection cn = new MySqlConnection(connection.ConnectionStringWithoutDB))
                {
                    cn.Open();
                    // first check if the Database with the same name exist
                    MySqlCommand command = new MySqlCommand("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @name", cn);
                    command.Parameters.AddWithValue("@name", DatabaseName);
                    // A schema with the same name stops the run here, and nothing is created.
                    if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                    {
                        if (AppHelper.RightToLeft)
                            messageError = "قاعدة البيانات موجودة سلفا. يرجى تحديد اسم اخر";
                        MessageBox.Show(messageError);
                        return false;
                    }
                }
                // creates the database, then its schema
                DataBaseUpdate(connection);
                new Business.Commons.MessageBE().UpdateMessages();
                // This call also loads the currency fields from the new database.
                saveConnection(connection);
                return true;
            }
            catch (Exception ex)
            {
                // Returning false keeps the wizard on the first page.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// To use that mode for transfering data in another Server as SaaS 
        /// you have to release the database first to be accessible
        /// </summary>
        void releaseDataBase()
        {
            // All errors are swallowed, so the caller still shows the original exception message.
            try
            {
                // Uses the server-level string, because the ALTER names the database itself.
                using (con = new SqlConnection(connectionString))
                {
                    con.Open();
                    // Puts the database back into multi-user mode with the name in brackets, where
                    // a closing bracket is doubled.
                    new SqlCommand("ALTER DATABASE [" + DatabaseName.Replace("]", "]]") + "] SET Multi_User", con).ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
            }
        }


        // ************************Restoring BackUp File *********************
        public static void RestoreSQL(Server server, string folder, string databaseName, string file)
        {

            // file is the backup chosen in the grid; folder receives the restored data and log files.

            if (!server.Databases.Contains(databaseName))
                new Database(server, databaseName).Create();
            // When called from createDataBase the database already exists, so this takes the
            // existing one. Its recovery model is set to Simple before the restore.
            Database database = server.Databases[databaseName];
            database.RecoveryModel = RecoveryModel.Simple;
            database.Alter();

            Restore restore = new Restore();
            restore.Database = databaseName;
            // ReplaceDatabase lets the restore overwrite the database that was just created under
            // the same name.
            restore.ReplaceDatabase = true;
            restore.Devices.AddDevice(file, DeviceType.File);

            // Each row describes one logical file in the backup, and column 0 holds its logical
            // name. The code takes row 0 as the data file and row 1 as the log file.
            DataTable restoreFilesInfo = restore.ReadFileList(server);

            // The data file goes into the given folder, named from databaseName after
            // WithoutExtension plus .mdf; the log file below gets _log.log instead.
            RelocateFile mdf = new RelocateFile()
            {
                LogicalFileName = restoreFilesInfo.Rows[0][0].ToString(),
                PhysicalFileName = Path.Combine(folder,databaseName.
                WithoutExtension()+".mdf")
            };

            RelocateFile ldf = new RelocateFile()
            {
                LogicalFileName = restoreFilesInfo.Rows[1][0].ToString(),
                PhysicalFileName =Path.Combine(folder, databaseName.WithoutExtension()+"_log.log")
            };

            restore.RelocateFiles.Add(mdf);
            restore.RelocateFiles.Add(ldf);

            // kill connections
            server.KillAllProcesses(databaseName);

            // KillAllProcesses, called just before this, ends any open sessions on the database so
            // that the restore can take it over.
            restore.SqlRestore(server);
        }

        private void pictureEdit_DoubleClick(object sender, EventArgs e)
        {
            // LoadImage opens a file dialog. A chosen image raises EditValueChanged, and that
            // handler stores it in _company.
            pictureEdit.LoadImage();
        }

        /// <summary>
        /// The code is always "1" and the type is always Company. The two name boxes feed both the
        /// company and its contact, and the contact is made new when it is missing.
        /// </summary>
        private void endEditCompany()
        {
            _company.Code ="1";
            _company.EnglishName = tbEnglishName.Text;
            _company.LocalName = tbLocalName.Text;
            _company.Type = BranchVO.Types.Company;
            if (_company.Contact == null)
                _company.Contact = new ContactVO();
            _company.Contact.EnglishName = tbEnglishName.Text;
            _company.Contact.LocalName = tbLocalName.Text;
            _company.Contact.LandPhone = tbLandPhone.Text;
            _company.Contact.CellPhone = tbCellPhone.Text;
            _company.Contact.Fax = tbFax.Text;
            _company.Contact.Email = tbEmail.Text;
            _company.Contact.WebSite = tbWebSite.Text;
            _company.Contact.HomeAdrees = tbHomeAdrees.Text;
            _company.Contact.WorkAdrees = tbWorkAdrees.Text;
            _company.Contact.PostCode = tbPostCode.Text;

            _fdm.CompanyPersist(_company);
        }

        private void pictureEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every change to the picture. The bytes stay in _company until endEditCompany
            // persists them.
            _company.ImageIco = _fdm.ConvertImageToArray(pictureEdit.Image);
        }
        /// <summary>
        /// Only index 1, Microsoft SQL Server, is tested; any other type does nothing and shows no
        /// message. The string names no database, so only the server and the login are checked.
        /// </summary>
        private void pbConnectionCheck_Click(object sender, EventArgs e)
        {

            if (cbDBType.SelectedIndex == 1)
            {
                string checkConnectionString = "Data Source=" + cbServer.Text + ";User ID=" + tbUser.Text + ";Password=" + tbPassword.Text;
                try
                {
                    using (SqlConnection sqlConnection = new SqlConnection(checkConnectionString))
                    {
                        sqlConnection.Open();
                        if (sqlConnection.State == ConnectionState.Open)
                            MessageBox.Show("Test Connection Succeeded");
                        else
                            MessageBox.Show(sqlConnection.State.ToString());
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Pages are matched by their Name strings, so renaming a page in the designer stops these
        /// branches from running.
        /// </summary>
        private void wizardControl1_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            if (e.Page.Name == "wizardPage1")
            {
                // createDataBase runs on the UI thread; the wizard is disabled and the wait cursor
                // shown until it returns.
                Cursor = Cursors.WaitCursor;
                wizardControl1.Enabled = false;
                _movetToNext = createDataBase();
                // On failure the wizard is sent back one page.
                if (_movetToNext == false)
                    wizardControl1.SetPreviousPage();
                Cursor = Cursors.Arrow;
                wizardControl1.Enabled = true;
                // next page company info
                beginEditCompany();

            }
            else if (e.Page.Name == "wizardPage4")
            {
                // Leaving the currency page loads the admin user before the admin page is shown.
                beginEditUserAdmin();
            }
        }

        /// <summary>
        /// Looks for admin with 123 first and then a with a. Only a user from the second lookup, or
        /// a new one, is reset to number 2, code 02, admin with 123 and the Admin type. A user
        /// found by the first lookup is kept as it is.
        /// </summary>
        private void beginEditUserAdmin()
        {
            _user = _fdm.GetUserBy("admin", "123");
            if (_user == null)
            {
                _user = _fdm.GetUserBy("a", "a");
                if (_user == null)
                    _user = new UserVO();
                _user.Number = 2;
                _user.Code = "02";
                _user.LocalName = "admin";
                _user.UserName = "admin";
                _user.Password = "123";
                _user.UserType = UserVO.UserTypes.Admin;
            }
            tbAdminUserName.Text = _user.UserName;
            tbAdminPassword.Text = _user.Password;
        }

        /// <summary>
        /// RightToLeft is a static flag on AppHelper, and every page text in this form is chosen
        /// from it, so all pages are set again at once.
        /// </summary>
        private void cbLanguage_CheckedChanged(object sender, EventArgs e)
        {
            if (cbLanguage.Checked)
                AppHelper.RightToLeft = true;
            else
                AppHelper.RightToLeft = false;
            loadNewCompanySettings();
        }

    }
}
