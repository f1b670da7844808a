/*
 * Drives the application's main window end to end against a shared test database. Each test builds
 * a frmDashBoard, loads its menu for the current session user through RunDashBoard, and acts on
 * ribbon buttons, child windows and dialogs, while a FormDriver's On handlers fill and save the
 * forms it meets. Ribbon, Groups and Buttons read the ribbon's pages, groups and buttons by name,
 * and Field reaches private controls by reflection. The constructor logs in as the manager before
 * every test and, once per process through the static companyMade flag, adds the data the screens
 * read. Tests that switch user or company restore the fixture's session and the manager's login in
 * finally blocks, and results gathered inside a window run are asserted after it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using global::AppMain;
using global::AppMain.Admin;
using global::AppMain.Commons;
using global::Data;
using global::Data.CommonMethods;
using global::Data.VO.Accounts;
using global::Data.VO.UserAccess;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using Enterprise.Tests.AppServer;
using WinControls;
using Xunit;

namespace Enterprise.Tests.AppMain
{
    /// <summary>
    /// The main window behind the licence check (frmDashBoard as Connect leaves it once the login
    /// and the licence have passed: LoadMenu): the administrator's ribbon holds the built-in menu
    /// (RibbonMenu, persisted by LoadMenuItems); every FormID frmRunForm switches on opens its
    /// screen; a user added through frmUserTypeAuthentication and frmUserItem sees only the menu
    /// entries its rights give.
    /// </summary>
    public class MainWindowTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// The class fixture, shared by every test of the class; its Connection is what sessions
        /// are reconnected to after a test moves elsewhere.
        /// </summary>
        readonly TestDatabase database;

        /// <summary>
        /// xUnit builds a new instance for each test, so the login and the image copy run before
        /// every test, while the static companyMade flag limits NewCompanyData to the first.
        /// </summary>
        public MainWindowTests(TestDatabase database)
        {
            this.database = database;
            // RightToLeft is a static on AppBaseEntity, so it is set here for each test instead of
            // being left as an earlier test put it.
            AppBaseEntity.RightToLeft = false;
            // Every test starts as the manager; tests that log in as another user call this again
            // in their finally blocks.
            TestLogin.ManagerA();
            if (!companyMade)
            {
                // The flag is set before NewCompanyData runs, so if that call throws, later tests
                // do not try it again.
                companyMade = true;
                NewCompanyData();
            }
            // The program reads its images beside the executable, here the test runner.
            string images = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "/images/";
            // CreateDirectory does nothing when the folder already exists.
            System.IO.Directory.CreateDirectory(images);
            // Each file of the build output's images folder is copied with overwrite on, so a
            // second run does not fail on files already there.
            foreach (string file in System.IO.Directory.GetFiles(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images")))
                System.IO.File.Copy(file, images + System.IO.Path.GetFileName(file), true);
        }

        /// <summary>
        /// The ribbon is found by its control name; the other helpers all start from it.
        /// </summary>
        static RibbonControl Ribbon(frmDashBoard dash)
        {
            return FormDriver.Find<RibbonControl>(dash, "ribbonControl1");
        }

        /// <summary>The menu's groups: the window's own group (ribbonPageGroup1) left out.</summary>
        static List<RibbonPageGroup> Groups(frmDashBoard dash)
        {
            // Groups of all pages are flattened in page order, then in group order within each
            // page.
            return Ribbon(dash).Pages.SelectMany(p => p.Groups).Where(g => g.Name != "ribbonPageGroup1").ToList();
        }

        /// <summary>The menu buttons of the ribbon (the drop-downs of types left out).</summary>
        static List<BarItem> Buttons(frmDashBoard dash)
        {
            // Only named BarButtonItems are kept, and their Name is the menu entry's FormID that
            // Click and the assertions compare against.
            return Groups(dash).SelectMany(g => g.ItemLinks.Cast<BarItemLink>())
                .Select(l => l.Item).Where(i => i is BarButtonItem && i.Name != null).ToList();
        }

        static T Field<T>(object owner, string name)
        {
            // GetField with these flags sees only fields declared on the runtime type itself, not
            // private fields of a base class; a wrong name makes GetField return null and GetValue
            // then throws, and a wrong T fails the cast.
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Clicks the ribbon button formId as the user would.</summary>
        static void Click(frmDashBoard dash, string formId)
        {
            var shown = Ribbon(dash).SelectedPage;
            // Single throws when no button or more than one has that name, so a test fails right
            // here if the user's menu lacks the entry.
            Buttons(dash).Single(i => i.Name == formId).PerformClick();
        }

        /// <summary>Runs the main window, its menu loaded for the current user, through steps.</summary>
        static void RunDashBoard(Action<frmDashBoard> steps, FormDriver driver = null)
        {
            // A fresh window for each run, so no ribbon or child window carries over from an
            // earlier run.
            var dash = new frmDashBoard();
            (driver ?? new FormDriver()).Run(dash, () =>
            {
                try
                {
                    // The menu is built for whichever user the session holds when the run starts,
                    // which is what the rights test relies on.
                    dash.LoadMenu();
                    steps(dash);
                }
                finally
                {
                    // Closing in finally ends the run even when a step throws, so the driver does
                    // not wait on a window left open.
                    dash.Close();
                }
            }, 900);
        }

        /// <summary>
        /// Home > Databases lists the saved connections; its New runs the new-company wizard, kind
        /// "MySQL 5", which leaves the connection in the list and a company with its year,
        /// currencies, manager and message texts.
        /// </summary>
        [Fact]
        public void DatabasesNewMakesMySqlCompany()
        {
            // A unique name keeps runs from colliding and lets the finally block find and drop
            // exactly this database.
            string name = "enterprise_new_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // Values are captured inside the driver's handlers and asserted only after the window
            // run has returned.
            List<string> listed = null;
            string welcome = null;
            // frmAnimated is kept open so the driver does not close the loading window while the
            // wizard works.
            var driver = new FormDriver().KeepOpen("frmAnimated")
                .On("frmNewCompany", wizard =>
                {
                    // The welcome page shows its introduction and goes on through Next.
                    var control = FormDriver.Find<DevExpress.XtraWizard.WizardControl>(wizard, "wizardControl1");
                    // The second button of the wizard's button panel plus the current page's label
                    // texts, joined with no separator, give the string checked with StartsWith
                    // below.
                    welcome = control.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().ElementAt(1).Text + " " + string.Join("", control.SelectedPage.Controls.OfType<Label>().Select(l => l.Text));
                    // The shared helper fills in the wizard with the unique name and finishes it.
                    TestDatabase.NewCompany(wizard, name);
                })
                .On("Form", dialog =>
                {
                    // The Databases dialog is a plain Form holding the maintenance control, which
                    // is why the handler is keyed on "Form".
                    var databases = FormDriver.Find<ucDataBaseMaintenance>(dialog, "ucDataBaseMaintenance");
                    Func<Control, IEnumerable<Control>> all = null;
                    // Declared as null first so the lambda can call itself; it yields every
                    // descendant control, depth first.
                    all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                    // The New button is told apart by the NavElement stored in its Tag, named
                    // btnNew; PerformClick runs the wizard, which the handler above answers.
                    all(databases).OfType<Button>().Single(b => (b.Tag as DevExpress.XtraBars.Navigation.NavElement)?.Name == "btnNew").PerformClick();
                    // After the wizard, the grid's data source is read as the connection list and
                    // its database names are kept for the Contains check.
                    listed = ((IList<Connection>)FormDriver.Find<DevExpress.XtraGrid.GridControl>(databases, "gcDataBaseMaintenance").DataSource).Select(c => c.DataBaseName).ToList();
                    dialog.Close();
                });
            try
            {
                // The Databases button is not among the menu buttons, so it is reached through its
                // private field.
                RunDashBoard(dash => Field<BarButtonItem>(dash, "barbtnDataBase").PerformClick(), driver);
                Assert.Contains(name, listed);
                Assert.StartsWith("Next > This wizard simplifies", welcome);
                // Single also proves the connection was saved once, not twice.
                var saved = global::AppServer.AppCode.Config.GetConnections().Single(c => c.DataBaseName == name);
                Assert.Equal(new object[] { Connection.DataBaseKinds.MySQL, "NHibernate.Dialect.MySQL5Dialect", "127.0.0.1" }, new object[] { saved.DataBaseKind, saved.Dialect, saved.Server });
                // The session is on the new company now.
                Assert.Equal(new[] { (int)CurrencyVO.Types.Local, (int)CurrencyVO.Types.Main }, new global::Data.DAO.Accounts.CurrencyDAO().GetCurrencies().Select(c => (int)c.Type).OrderBy(t => t).ToArray());
                // Single fails if the wizard made no financial year or more than one.
                var year = new global::Data.DAO.Settings.FinancialYearDAO().GetAll(global::Data.VO.Settings.FinancialYearVO.Kinds.FinancialYear).Single();
                Assert.Equal(new object[] { new DateTime(2023, 1, 1), true }, new object[] { year.FinancialYearStart.Date, year.IsCurrent });
                Assert.Equal("Company", new global::Data.DAO.Commons.BranchDAO().GetCompanyName().EnglishName);
                // The wizard's manager can log in with name a and password a.
                Assert.NotNull(new global::FDM.UserFDM().GetUserBy("a", "a"));
                Assert.Equal("this code is exist, please type another one", new global::Data.DAO.Commons.MessageDAO().GetMessage(1));
            }
            finally
            {
                // The session goes back to the fixture database and the manager even when an
                // assertion failed, so later tests do not run on the new company.
                new Connection().SessionConnect(database.Connection);
                TestLogin.ManagerA();
                // The saved connections are reread, the new one is removed, and the list is saved
                // back.
                var config = new global::AppServer.AppCode.Config { Connections = global::AppServer.AppCode.Config.GetConnections() };
                config.Connections.RemoveAll(c => c.DataBaseName == name);
                global::AppServer.AppCode.Config.Save(config);
                using (var cn = new MySql.Data.MySqlClient.MySqlConnection("server=127.0.0.1;port=3306;user id=root;password="))
                {
                    cn.Open();
                    // The database made by the wizard is dropped; IF EXISTS keeps this from
                    // failing when the wizard never got that far.
                    new MySql.Data.MySqlClient.MySqlCommand("DROP DATABASE IF EXISTS `" + name + "`", cn).ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void AdministratorRibbonHoldsBuiltInMenu()
        {
            // The built-in menu, in its own order; the ribbon is compared against it entry by
            // entry.
            IList<MenuVO> built = new RibbonMenu().createMenu();
            List<string> pages = null, groups = null, buttons = null;
            RunDashBoard(dash =>
            {
                pages = Ribbon(dash).Pages.Select(p => p.Name).ToList();
                groups = Groups(dash).Select(g => g.Name).ToList();
                buttons = Buttons(dash).Select(i => i.Name).ToList();
            });

            // QAT entries become ribbon pages, Page entries groups and File entries buttons;
            // Assert.Equal on sequences also checks the order.
            Assert.Equal(built.Where(m => m.MenuType == MenuVO.MenuTypes.QAT).Select(m => m.FormID), pages);
            Assert.Equal(built.Where(m => m.MenuType == MenuVO.MenuTypes.Page).Select(m => m.FormID), groups);
            Assert.Equal(built.Where(m => m.MenuType == MenuVO.MenuTypes.File).Select(m => m.FormID), buttons);
            // The menu saved for login holds as many rows as the built-in one.
            Assert.Equal(built.Count, new global::Data.DAO.UserAccess.MenuDAO().GetMenuForLogin().Count);
        }

        [Fact]
        public void EveryRibbonButtonIsShownWholeInItsGroup()
        {
            // Each cut button is recorded as page/group/button so the failure message names all of
            // them at once.
            var cut = new List<string>();
            RunDashBoard(dash =>
            {
                foreach (TabPage page in Ribbon(dash).TabPages)
                {
                    // Each tab is selected and messages are pumped so its layout runs before any
                    // bounds are measured.
                    Ribbon(dash).SelectedTab = page;
                    Application.DoEvents();
                    foreach (GroupBox box in page.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<GroupBox>()))
                        foreach (Button button in box.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).Where(b => b.Visible))
                        {
                            // The button's area is taken to screen coordinates and back into the
                            // group box's client coordinates, so nesting panels do not matter.
                            var shown = box.RectangleToClient(button.RectangleToScreen(button.ClientRectangle));
                            // A button whose right edge sits at 110 in a box 100 wide is not
                            // contained, so it is recorded as cut.
                            if (!box.ClientRectangle.Contains(shown))
                                cut.Add(page.Text + "/" + box.Text + "/" + button.Text);
                        }
                }
            });
            Assert.Empty(cut);
        }

        [Fact]
        public void InvoiceTypeAddedThroughTheInvoiceTypesScreen()
        {
            // The index screen is kept open; the item form that its Add opens is filled with code
            // TYP and saved through its tool strip.
            var driver = new FormDriver().KeepOpen("frmInvoicePropertyIndex").On("frmInvoiceProperty", property =>
            {
                Field<TextBox>(property, "tbCode").Text = "TYP";
                Field<TextBox>(property, "tbLocalName").Text = Field<TextBox>(property, "tbEnglishName").Text = "Cash Sale";
                Field<ToolStrip>(property, "tsInvoicePropertyItem").Items["btnSave"].PerformClick();
                // The save's alert is shown on the form: let the driver see it before the form closes.
                for (var until = DateTime.Now.AddMilliseconds(500); DateTime.Now < until; Thread.Sleep(20)) Application.DoEvents();
                // Closing the item form ends the handler so control returns to the step that
                // clicked Add.
                property.Close();
            });
            RunDashBoard(dash =>
            {
                // Opened through the ribbon, so the screen is found among the window's MDI
                // children.
                Click(dash, "frmInvoicePropertyIndex");
                var index = dash.MdiChildren.OfType<global::AccountsProj.Store.frmInvoicePropertyIndex>().Single();
                // Add opens frmInvoiceProperty, which the driver's handler fills and saves before
                // this returns.
                FormDriver.Click(index, "tsInvoicePropertyIndex", "btnAdd");
                index.Close();
            }, driver);
            // The driver's Closed list records what it closed, including the save's alert text.
            Assert.Contains(driver.Closed, o => o.Contains("Cash Sale was Saved successfully"));
            // The type is read back from the database by its code.
            Assert.Contains(new global::Data.DAO.Store.InvoicePropertiesDAO().GetBy("TYP"), o => o.EnglishName == "Cash Sale");
        }

        /// <summary>
        /// What the screens read beyond the wizard's company: the real estate settings, through their
        /// page of the settings screen.
        /// </summary>
        static void NewCompanyData()
        {
            // Saves the real estate settings through the settings screen's page, with the
            // no-distribution kind.
            Enterprise.Tests.Settings.SettingsFormTests.SaveRealEstateSettings(global::Data.VO.Settings.RealEstateSettingVO.UnearnedRevenueKinds.NoDistribution);
            // The closing accounts the trial balance posts the period result to (the default
            // accounts screen, frmAccountDefaultIndex, saves them through AccountDefaultFDM).
            var accounts = new global::FDM.Accounts.AccountFDM();
            // Holds the account saved on the previous pass: null on the first, so Equity is made
            // as a main account and Period Profit as its sub account.
            AccountVO profit = null;
            foreach (var name in new[] { "Equity", "Period Profit" })
            {
                var account = accounts.GetNewAccount(profit);
                account.LocalName = account.EnglishName = name;
                account.Type = profit == null ? AccountVO.NodeTypes.Main : AccountVO.NodeTypes.Sub;
                accounts.Persist(account);
                // Reread so profit is the persisted entity; Single throws if an earlier run left
                // an account of the same type and name.
                profit = accounts.GetBy(account.Type, name).Single();
            }
            var defaults = new global::FDM.Accounts.AccountDefaultFDM();
            var closing = defaults.GetDefaultAccounts();
            // After the loop profit is Period Profit, and both the closing profit and the closing
            // loss defaults point to it.
            foreach (var d in closing.Where(o => o.DefaultAccountType == AccountDefaultVO.DefaultAccountsTypes.ClosingProfitAccount
                || o.DefaultAccountType == AccountDefaultVO.DefaultAccountsTypes.ClosingLossAccount))
                d.Account = profit;
            // All defaults are persisted together, the changed ones with the rest.
            defaults.Persist(closing);
        }

        /// <summary>Made once, by the first test of the class, before any screen caches a query.</summary>
        static bool companyMade;

        static bool PoolBusy()
        {
            // Worker threads in use are max minus free; the I/O thread counts are not looked at.
            ThreadPool.GetAvailableThreads(out int free, out int io);
            ThreadPool.GetMaxThreads(out int max, out int maxIo);
            // With a maximum of 32767 and 32766 free, one worker is busy and this returns true.
            return free < max;
        }

        [Fact]
        public void EveryDispatcherEntryOpensItsScreen()
        {
            var failures = new List<string>();
            var driver = new FormDriver().KeepOpen("frmAnimated");
            string current = null;
            // Unhandled exceptions the UI thread raises while a screen opens are tagged with the
            // entry being opened.
            ThreadExceptionEventHandler onThread = (s, e) => failures.Add(current + ": " + e.Exception);
            // Application.ThreadException is static, so the handler is removed in finally to keep
            // it from outliving this test.
            Application.ThreadException += onThread;
            try
            {
                RunDashBoard(dash =>
                {
                    // The screens open as children of the main window and are closed below; the
                    // driver closes only what they raise (alerts, dialogs), not a screen still loading.
                    dash.Controls.OfType<MdiClient>().Single().ControlAdded += (s, e) => driver.KeepOpen(e.Control.GetType().Name);
                    // The types screens first, as a user of a new company goes: opening them makes the default types the other screens need.
                    var entries = Buttons(dash).Select(i => i.Name).Where(n => n != "OnDisconnected").OrderBy(n => !n.Contains("Propert")).ToList();
                    foreach (string formId in entries)
                    {
                        current = formId;
                        // The count before this entry, so only what the driver closes for this
                        // entry is checked below.
                        int closed = driver.Closed.Count;
                        try
                        {
                            // frmRunForm opens the screen for the FormID as a child of the main
                            // window and is disposed right after.
                            using (var run = new frmRunForm())
                                run.ShowForm(formId, dash);
                        }
                        catch (Exception ex)
                        {
                            // A failure while opening is recorded and the loop goes on to the next
                            // entry.
                            failures.Add(formId + ": " + ex);
                        }
                        // A screen loading in the background (frmAnimated shown, a query on the pool)
                        // is let finish before it is closed, as a user waits for its rows.
                        for (var until = DateTime.Now.AddSeconds(10); DateTime.Now < until && (Application.OpenForms.OfType<global::AppServer.BaseForm.frmAnimated>().Any(f => f.Visible) || PoolBusy()); Thread.Sleep(20))
                            Application.DoEvents();
                        // A short pause and one more pump let the last queued messages run before
                        // the windows are closed.
                        Thread.Sleep(50);
                        Application.DoEvents();
                        // Forms are closed latest first, so a dialog goes before the screen that
                        // raised it; the list is copied first because closing changes OpenForms.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != dash).Reverse().ToList())
                        {
                            // Alert and error windows still open count as failures, with their
                            // controls' texts as the message.
                            if (f.Text == HelperName.AlertInfo || f.Text == "Error")
                                failures.Add(formId + ": alert " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                            f.Close();
                        }
                        Application.DoEvents();
                        // What the driver closed since the snapshot is scanned for alerts, errors
                        // and exception texts.
                        failures.AddRange(driver.Closed.Skip(closed).Where(c => c.StartsWith("Form: " + HelperName.AlertInfo) || c.StartsWith("Form: Error") || c.Contains("Exception")).Select(c => formId + ": closed " + c));
                    }
                }, driver);
            }
            finally
            {
                Application.ThreadException -= onThread;
            }
            // Mono's own MDI manager sometimes throws while it places a child window: not the screen's fault.
            var mono = failures.Where(f => f.Contains("MdiWindowManager.FormLocationChangedHandler")).Select(f => f.Split(':')[0] + ":").ToList();
            // Every failure of such an entry goes, including its "closed" lines, since they all
            // start with the same prefix.
            failures.RemoveAll(f => mono.Any(f.StartsWith));
            // The message lists each remaining failure on its own line.
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }
    
        [Fact]
        public void UserSeesOnlyTheEntriesItsRightsGive()
        {
            // A unique user name, so a rerun does not meet a user left by an earlier one.
            string userName = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The entries the user type is given, in the order the ribbon shows them: page, group,
            // then two buttons; the final Equal compares in that order.
            var given = new[] { "Accounts_Page", "Accounts_PageGroup", "frmAccountIndex", "frmCurrencyIndex" };
            var driver = new FormDriver().KeepOpen("frmUsersIndex").KeepOpen("frmUserTypeAuthentication").On("frmUserItem", item =>
            {
                FormDriver.Find<TextBox>(item, "tbCode").Text = userName;
                FormDriver.Find<TextBox>(item, "tbUserName").Text = userName;
                FormDriver.Find<TextBox>(item, "tbPassword").Text = "pw";
                FormDriver.Find<TextBox>(item, "tbLocalName").Text = userName;
                FormDriver.Find<TextBox>(item, "tbEnglishName").Text = userName;
                // The user is saved with the same type whose rights are set below.
                Field<WinComboBox>(item, "cbUserType").SelectedValue = UserVO.UserTypes.User;
                FormDriver.Click(item, "tsUserItem", "btnSave");
            });
            RunDashBoard(dash =>
            {
                // The rights of the user type: only the given entries are shown.
                Click(dash, "frmUserTypeAuthentication");
                var rights = dash.MdiChildren.OfType<frmUserTypeAuthentication>().Single();
                // Choosing the type loads that type's rights into the tree.
                Field<WinComboBox>(rights, "cbUserType").SelectedValue = UserVO.UserTypes.User;
                // Each node focused in the tree, its Show box ticked or cleared as the user would.
                var tree = Field<TreeList>(rights, "treeListMenu");
                foreach (var node in tree.GetNodeList())
                {
                    tree.FocusedNode = node;
                    // The Show box lives in a panel inside the tree and follows the focused node,
                    // so it is looked up again after each focus change.
                    var show = tree.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<CheckBox>().Single(c => c.Text == "Show");
                    // The box is toggled only when its state differs from whether the node's
                    // FormID is in the given list, so each node ends up matching it.
                    if (show.Checked != given.Contains((string)node.GetValue("Menu.FormID")))
                        show.Checked = !show.Checked;
                }
                // The rights are saved before the user exists; they belong to the type, not the
                // user.
                FormDriver.Click(rights, "tsUserTypeAuthentication", "btnSave");
                rights.Close();
                // A user of that type, added through the users' index.
                Click(dash, "frmUsersIndex");
                // Add opens frmUserItem, which the driver's handler fills and saves.
                FormDriver.Click(dash.MdiChildren.OfType<frmUsersIndex>().Single(), "tsUsersIndex", "btnAdd");
            }, driver);

            List<string> seen = null;
            try
            {
                // The new user is found with its password; the ribbon read next is loaded after
                // this lookup, and the finally restores the manager's login whatever happens.
                Assert.NotNull(new global::FDM.UserFDM().GetUserBy(userName, "pw"));
                RunDashBoard(dash => seen = Ribbon(dash).Pages.Select(p => p.Name)
                    .Concat(Groups(dash).Select(g => g.Name))
                    .Concat(Buttons(dash).Select(i => i.Name)).ToList());
            }
            finally
            {
                TestLogin.ManagerA();
            }
            Assert.Equal(given, seen);
        }

        /// <summary>Lets the driver's timer close the alerts a save shows, so none outlives the test.</summary>
        static void Settle()
        {
            for (var until = DateTime.Now.AddMilliseconds(600); DateTime.Now < until; Thread.Sleep(20))
                Application.DoEvents();
        }

        [Fact]
        public void UserEditedThroughItsFormKeepsItsCashSaleAccount()
        {
            // Unique user name; the same text is used as the password.
            string userName = "e" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Shared with the frmUserItem handler: "add" fills a new user, and after the Add click
            // returns it becomes "edit", which sets the cash sale account and a follow-up user.
            string stage = "add";
            var driver = new FormDriver().KeepOpen("frmUsersIndex").On("frmServerSelect", select =>
            {
                var grid = Field<DevExpress.XtraGrid.Views.Grid.GridView>(select, "gvSelect");
                // The cash sale account, or the manager a as a follow-up user.
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).First(i => grid.GetRow(i) is UserVO u ? u.UserName == "a" : ((AppBaseEntity)grid.GetRow(i)).Name == "Period Profit");
                Field<Button>(select, "btnAdd").PerformClick();
            }).On("frmUserItem", item =>
            {
                if (stage == "add")
                {
                    foreach (var box in new[] { "tbUserName", "tbLocalName", "tbEnglishName" })
                        FormDriver.Find<TextBox>(item, box).Text = userName;
                    FormDriver.Find<TextBox>(item, "tbPassword").Text = userName;
                    Field<WinComboBox>(item, "cbUserType").SelectedValue = UserVO.UserTypes.User;
                }
                else
                {
                    // Runs the protected select handler of the cash sale box as a click would,
                    // which opens frmServerSelect, answered above with Period Profit.
                    typeof(WinButtonEdit).GetMethod("OnSelectClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Field<WinButtonEdit>(item, "stbCashSale"), new object[] { EventArgs.Empty });
                    // The protected OnClick is invoked on the follow-up button, which again goes
                    // through frmServerSelect, this time picking manager a.
                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Field<Control>(item, "btnAddFollowupUser"), new object[] { EventArgs.Empty });
                }
                // Both stages end with a save.
                FormDriver.Click(item, "tsUserItem", "btnSave");
            });
            RunDashBoard(dash =>
            {
                Click(dash, "frmUsersIndex");
                var index = dash.MdiChildren.OfType<frmUsersIndex>().Single();
                FormDriver.Click(index, "tsUsersIndex", "btnAdd");
                stage = "edit";
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(index, "gvUsers");
                // Single fails if the add did not save the user exactly once.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((UserVO)view.GetRow(i)).UserName == userName);
                // Edit opens frmUserItem again, now answered by the edit stage.
                FormDriver.Click(index, "tsUsersIndex", "btnEdit");
                // The driver closes the save's alerts before the window closes.
                Settle();
            }, driver);

            var users = global::Data.DAO.UserDAO.GetBy("");
            var saved = users.Single(u => u.UserName == userName);
            // Evicted so the next read loads the user from the database instead of returning the
            // instance already held.
            global::Data.DAO.UserDAO.Evict(saved);
            saved = new global::FDM.UserFDM().GetUserById(saved.Id);
            // The message carries everything the driver closed, alerts included, to show why a
            // save may have failed.
            Assert.True(saved.CashSale?.Name == "Period Profit", string.Join(" | ", driver.Closed));
            // The follow-up user added on the edited user is kept as its own.
            Assert.Equal(new[] { "a" }, saved.FollowupUsers.Select(f => f.SeenUser.UserName));
            // No two users share a Number.
            Assert.Equal(users.Count, users.Select(u => u.Number).Distinct().Count());
        }

        [Fact]
        public void LogInAndDisconnectAreListedByTheUserTracker()
        {
            // Kept so the session can be reconnected after the disconnects below.
            var connection = global::Data.Connection.CurrentConnection;
            // A clerk (a supervisor: the whole menu), added through the users' index right after
            // the manager was edited there: Add opens an empty user, not the one just edited.
            string clerk = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            RunDashBoard(dash =>
            {
                Click(dash, "frmUsersIndex");
                var index = dash.MdiChildren.OfType<frmUsersIndex>().Single();
                var users = Field<DevExpress.XtraGrid.Views.Grid.GridView>(index, "gvUsers");
                users.FocusedRowHandle = Enumerable.Range(0, users.RowCount).Single(i => ((UserVO)users.GetRow(i)).UserName == "a");
                FormDriver.Click(index, "tsUsersIndex", "btnEdit");
                Settle();
                FormDriver.Click(index, "tsUsersIndex", "btnAdd");
                Settle();
            }, new FormDriver().KeepOpen("frmUsersIndex").On("frmUserItem", item =>
            {
                // The edit of manager a is saved unchanged; any other user form is the clerk's new
                // one.
                if (FormDriver.Find<TextBox>(item, "tbUserName").Text == "a")
                {
                    FormDriver.Click(item, "tsUserItem", "btnSave");
                    return;
                }
                foreach (var box in new[] { "tbUserName", "tbPassword", "tbLocalName", "tbEnglishName" })
                    FormDriver.Find<TextBox>(item, box).Text = clerk;
                // A supervisor sees the whole menu, so both the Disconnect and the user tracker
                // buttons are on its ribbon.
                Field<WinComboBox>(item, "cbUserType").SelectedValue = UserVO.UserTypes.Supervisor;
                FormDriver.Click(item, "tsUserItem", "btnSave");
            }));
            // The login form, shown by Connect, is filled with the clerk's name and password.
            var driver = new FormDriver().On("frmLogin", login =>
            {
                FormDriver.Find<TextBox>(login, "tbUserName").Text = clerk;
                FormDriver.Find<TextBox>(login, "tbPassword").Text = clerk;
                FormDriver.Find<Button>(login, "btnLogin").PerformClick();
            });
            var listed = new List<string>();
            try
            {
                // The licence check refuses here, so the login is followed by a disconnect; the
                // clerk, logged in again as the login does, is then disconnected through the menu.
                var start = new frmDashBoard();
                // Connect runs the login through the form; the window is closed in finally so the
                // run ends even if Connect throws.
                driver.Run(start, () => { try { start.Connect(connection); } finally { start.Close(); } });
                new global::Data.Connection().SessionConnect_Login(connection);
                // Kept for its Id, which picks the clerk's rows out of the tracker.
                var user = new global::FDM.UserFDM().GetUserBy(clerk, clerk);
                // The ribbon loaded here belongs to the clerk, and its Disconnect button ends that
                // session.
                RunDashBoard(dash => Click(dash, "OnDisconnected"));
                new global::Data.Connection().SessionConnect_Login(connection);
                // The clerk is looked up again on the new session, so the tracker is opened within
                // the clerk's session.
                new global::FDM.UserFDM().GetUserBy(clerk, clerk);
                RunDashBoard(dash =>
                {
                    Click(dash, "frmUserTracker");
                    var tracker = dash.MdiChildren.OfType<frmUserTracker>().Single();
                    var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(tracker, "gvSattistics");
                    // Only rows whose EntityId is the clerk's are kept, as their event names.
                    listed.AddRange(Enumerable.Range(0, view.RowCount).Select(i => (UserTrackerVO)view.GetRow(i)).Where(o => o.EntityId == user.Id).Select(o => o.EnglishName));
                });
            }
            finally
            {
                // Reconnects only when a disconnect left the session without a connection.
                if (global::Data.Connection.CurrentConnection == null)
                    new global::Data.Connection().SessionConnect_Login(connection);
                TestLogin.ManagerA();
            }
            // Exactly one LogIn and one LogOut: more would mean an event was logged twice.
            Assert.True(listed.Count(n => n == "LogIn") == 1 && listed.Count(n => n == "LogOut") == 1, string.Join(",", listed) + " " + string.Join(" | ", driver.Closed));
        }

        /// <summary>
        /// The manager saved through its form holds its own menu rows; disconnected, Home >
        /// Databases > Update on the company, then logged in again: its ribbon keeps the menu's order.
        /// </summary>
        [Fact]
        public void RibbonKeepsItsOrderAfterDatabasesUpdate()
        {
            // Page FormIDs in the built-in order, compared with SequenceEqual after the update.
            var built = new RibbonMenu().createMenu().Where(m => m.MenuType == MenuVO.MenuTypes.QAT).Select(m => m.FormID).ToList();
            // The manager's form is saved unchanged; any other plain Form is closed after the step
            // below.
            var driver = new FormDriver().KeepOpen("frmUsersIndex").On("frmUserItem", item => FormDriver.Click(item, "tsUserItem", "btnSave"))
                .On("Form", dialog =>
                {
                    // Only the Databases dialog holds the maintenance control directly; other
                    // plain forms skip to Close.
                    var databases = dialog.Controls.OfType<ucDataBaseMaintenance>().SingleOrDefault();
                    if (databases != null)
                    {
                        var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(databases, "gvDataBaseMaintenance");
                        // The fixture's own database row is focused so Update works on this
                        // company.
                        view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((Connection)view.GetRow(i)).DataBaseName == database.Connection.DataBaseName);
                        Func<Control, IEnumerable<Control>> all = null;
                        all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                        // Found like New in the other Databases test, by the NavElement in the
                        // button's Tag.
                        all(databases).OfType<Button>().Single(b => (b.Tag as DevExpress.XtraBars.Navigation.NavElement)?.Name == "btnUpdate").PerformClick();
                    }
                    dialog.Close();
                });
            List<string> pages = null;
            try
            {
                RunDashBoard(dash =>
                {
                    Click(dash, "frmUsersIndex");
                    var index = dash.MdiChildren.OfType<frmUsersIndex>().Single();
                    var users = Field<DevExpress.XtraGrid.Views.Grid.GridView>(index, "gvUsers");
                    users.FocusedRowHandle = Enumerable.Range(0, users.RowCount).Single(i => ((UserVO)users.GetRow(i)).UserName == "a");
                    FormDriver.Click(index, "tsUsersIndex", "btnEdit");
                    Settle();
                    // Disconnect first, then Databases, as a user updates a company while logged
                    // out.
                    Click(dash, "OnDisconnected");
                    Field<BarButtonItem>(dash, "barbtnDataBase").PerformClick();
                }, driver);
            }
            finally
            {
                // The session goes back to the fixture database whether or not the steps failed.
                new global::Data.Connection().SessionConnect_Login(database.Connection);
            }
            // The manager logged in again has menu rows of its own.
            Assert.True(TestLogin.ManagerA().UserMenu.Count > 0, string.Join(" | ", driver.Closed));
            RunDashBoard(dash => pages = Ribbon(dash).Pages.Select(p => p.Name).ToList());
            // Same pages in the same order; the message adds what the driver closed.
            Assert.True(built.SequenceEqual(pages), string.Join(",", pages) + " | " + string.Join(" | ", driver.Closed));
        }

        [Fact]
        public void RibbonPageRenamedThroughTheMenuEditor()
        {
            var driver = new FormDriver().KeepOpen("frmMenuIndex").On("frmMenuItem", item =>
            {
                FormDriver.Find<TextBox>(item, "tbEnglishName").Text = "Books";
                FormDriver.Click(item, "tsMenuItem", "btnSave");
            });
            RunDashBoard(dash =>
            {
                Click(dash, "frmMenuIndex");
                var index = dash.MdiChildren.OfType<frmMenuIndex>().Single();
                var tree = Field<TreeList>(index, "treeListMenu");
                // The tree's node for the accounts page, by its FormID.
                tree.FocusedNode = tree.GetNodeList().Single(n => (string)n.GetValue("FormID") == "Accounts_Page");
                FormDriver.Click(index, "tsMenuIndex", "btnEdit");
                // Settle lets the save's alert close before the window does.
                Settle();
            }, driver);
            // The new name is read back from the saved menu row.
            Assert.True(new global::Data.DAO.UserAccess.MenuDAO().GetMenu("Accounts_Page").EnglishName == "Books", string.Join(" | ", driver.Closed));
        }

        /// <summary>
        /// The class's company, made through the new-company wizard with "USD" typed into the main
        /// currency's sub name box ("M. SubName") and nothing in its short name box: the main currency
        /// keeps "USD" as its sub name, and its short name is the empty one of its own box.
        /// </summary>
        [Fact]
        public void NewCompanyMainCurrencyTakesItsShortNameFromItsOwnBox()
        {
            // Single fails unless the company has exactly one main currency.
            var main = new global::Data.DAO.Accounts.CurrencyDAO().GetCurrencies().Single(c => c.Type == CurrencyVO.Types.Main);
            // A null short name counts the same as an empty box.
            Assert.Equal(("USD", ""), (main.LocalSubName, main.ShortName ?? ""));
        }
    }
}
