/*
 * Drives the 002_AppServer tool screens end to end. Each test registers FormDriver handlers keyed
 * by form name, opens a screen through frmRunForm or directly inside a window the driver runs, and
 * lets the handlers fill and click each form as it appears. It then checks the database, the
 * files, or the values the handlers captured. WithMainWindow supplies the MDI parent and returns
 * the driver's Closed list, which the tests join into a string named seen and put in assertion
 * messages. Tests that write PaymentMachines.xml or config.xml beside the application first move
 * the existing file to a .appb backup and move it back in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AppMain.Commons;
using ClosedXML.Excel;
using global::AppServer.AppCode;
using global::AppServer.BaseForm;
using global::AppServer.License;
using Data;
using Data.DAO;
using Data.VO.Store;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using WinControls;
using Xunit;

namespace Enterprise.Tests.AppServer
{
    /// <summary>
    /// The shared tool screens of 002_AppServer under Xvfb, each opened as its caller or
    /// frmRunForm opens it: the password change of the signed-in user (login then takes the new
    /// password only), the delete confirmation of a list screen (frmStoreIndex deletes only when
    /// the user answers Yes), a caption translated through frmTranslat from a form's tool strip
    /// and shown on its next opening, employees imported from a ClosedXML sheet through
    /// frmImportFromExcel from the employee list, a payment machine added through
    /// frmPaymentMachines and offered as a new invoice type's card terminal, the licence request /
    /// list / suspension screens with the licence check still refusing, the WhatsApp message
    /// form, the map, and the company tiles of config.xml.
    /// </summary>
    public class ToolScreenTests : IClassFixture<TestDatabase>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the static admin user and the
        /// left-to-right layout are reset before each one. db is not used here; taking it as a
        /// class fixture makes xUnit create the shared TestDatabase before the first test.
        /// </summary>
        public ToolScreenTests(TestDatabase db)
        {
            AppBaseEntity.RightToLeft = false;
            AppBaseEntity.UserCurrentStatic = new UserVO { UserType = UserVO.UserTypes.Admin };
        }

        /// <summary>No one stays signed in for the classes that follow.</summary>
        public void Dispose()
        {
            // The signed-in user is static and outlives the instance, so it is cleared on each
            // disposal, which xUnit runs after every test.
            AppBaseEntity.UserCurrentStatic = null;
        }

        /// <summary>Runs steps with an MDI main window, as frmRunForm sees it.</summary>
        static List<string> WithMainWindow(FormDriver driver, Action<Form> steps)
        {
            // A fresh MDI container for each call; screens that frmRunForm opens are then looked
            // up among its MdiChildren.
            var main = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            // Settle runs inside the try, before the finally, so alerts raised by the last step
            // still reach the driver's handlers. main is closed even when a step or an assertion
            // throws.
            driver.Run(main, () => { try { steps(main); Settle(); } finally { main.Close(); } });
            main.Dispose();
            // Closed is whatever the driver recorded during the run; callers only join it into
            // failure messages.
            return driver.Closed;
        }

        /// <summary>Lets the driver's timer see the alerts and dialogs shown meanwhile.</summary>
        static void Settle()
        {
            // Waits 600 ms, pumped in 20 ms slices (about 30 DoEvents calls), so timer ticks and
            // queued messages are processed while the test thread waits.
            var until = DateTime.Now.AddMilliseconds(600);
            while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        internal static void ClickButton(Control form, string text)
        {
            // Searches every nested control, not just direct children, and drops the mnemonic
            // ampersand, so a button captioned &Yes matches "Yes". First throws
            // InvalidOperationException when no visible button has the text, which fails the test.
            all(form).OfType<Button>().First(b => b.Visible && b.Text.Replace("&", "") == text).PerformClick();
        }

        static IEnumerable<Control> all(Control parent)
        {
            // Depth-first and pre-order: a control is yielded before its children, so
            // ClickButton's first match is the outermost one in Controls order.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in all(c)) yield return child;
            }
        }

        [Fact]
        public void PasswordChangedThroughItsFormLogsInWithTheNewOneOnly()
        {
            // The user is stored with the old password and checked to log in with it. The later
            // refusal of that password therefore shows the change took effect, not that the insert
            // failed.
            var user = new UserVO { LocalName = "pw", UserName = "pwuser", Password = "old1", Code = "pw1", Number = 7, UserType = UserVO.UserTypes.Manager };
            new UserDAO().Persist(user);
            Assert.NotNull(new FDM.UserFDM().GetUserBy("pwuser", "old1"));

            var driver = new FormDriver().On("frmPasswordChange", f =>
            {
                FormDriver.Find<WinTextBox>(f, "tbOldPassword").Text = "old1";
                FormDriver.Find<WinTextBox>(f, "tbNewPassword").Text = "new2";
                FormDriver.Find<WinTextBox>(f, "tbConfirmPass").Text = "new2";
                FormDriver.Click(f, "tsUserItem", "btnSave");
            });
            // seen carries the names the driver recorded, so a failing assertion shows which forms
            // and alerts appeared.
            string seen = string.Join(" | ", WithMainWindow(driver, main => new frmRunForm().ShowForm("frmPasswordChange", main)));

            Assert.True(new FDM.UserFDM().GetUserBy("pwuser", "old1") == null, "old password refused: " + seen);
            Assert.Equal("pwuser", new FDM.UserFDM().GetUserBy("pwuser", "new2")?.UserName);
        }

        [Fact]
        public void StoreListDeletesOnlyWhenTheConfirmationIsAnsweredYes()
        {
            var fdm = new FDM.Store.StoreFDM();
            var store = fdm.GetNewStore(StoreVO.Kinds.Store);
            // Five hex digits of a new Guid keep the code apart from stores left by other tests on
            // the shared database, giving ST followed by five hex digits.
            store.Code = "ST" + Guid.NewGuid().ToString("N").Substring(0, 5);
            store.LocalName = store.EnglishName = "Main Store";
            // saved is the text Persist returns; it is shown only if the store is missing from the
            // list.
            string saved = Task.Run(() => fdm.Persist(store)).Result;

            // The message box handler reads answer when the box appears. Changing it inside the
            // loop therefore answers the first delete No and the second Yes.
            string answer = "No";
            var asked = new List<string>();
            var driver = new FormDriver().KeepOpen("frmStoreIndex").On("MessageBoxForm", box =>
            {
                asked.Add(box.Text);
                ClickButton(box, answer);
            });
            var rows = new List<int>();
            WithMainWindow(driver, main =>
            {
                new frmRunForm().ShowForm("frmStoreIndex", main);
                var index = main.MdiChildren.OfType<AccountsProj.Store.frmStoreIndex>().Last();
                var view = (GridView)FormDriver.Find<GridControl>(index, "gcIndex").MainView;
                // row() rescans the view on every call and returns the store's row handle, or -1
                // once it is gone, through DefaultIfEmpty(-1).
                Func<int> row = () => Enumerable.Range(0, view.RowCount).Where(i => ((StoreVO)view.GetRow(i)).Code == store.Code).DefaultIfEmpty(-1).First();
                foreach (string a in new[] { "No", "Yes" })
                {
                    answer = a;
                    // The store's row is focused before each delete click; the assertion stops the
                    // loop if the grid no longer lists it.
                    view.FocusedRowHandle = row();
                    Assert.True(view.FocusedRowHandle >= 0, "store listed: " + saved);
                    FormDriver.Click(index, "tsIndex", "btnDelete");
                    // Gives the confirmation box time to appear and be answered before the row is
                    // looked up again.
                    Settle();
                    rows.Add(row());
                }
                index.Close();
            });

            // One confirmation per click. rows holds the handle found after No, then -1 after Yes,
            // and the DAO lookup shows the store also left the database.
            Assert.Equal(2, asked.Count);
            Assert.True(rows[0] >= 0, "kept after No");
            Assert.Equal(-1, rows[1]);
            Assert.Null(new global::Data.DAO.Store.StoreDAO().GetByCode(StoreVO.Kinds.Store, store.Code));
        }

        [Fact]
        public void CaptionTranslatedThroughItsToolStripIsShownOnTheNextOpening()
        {
            string label = null;
            var driver = new FormDriver()
                .On("frmTranslat", translat =>
                {
                    var view = (GridView)FormDriver.Find<GridControl>(translat, "gcTranslat").MainView;
                    // Single requires exactly one translation row for tbNewPassword and throws if
                    // there are none or several.
                    int row = Enumerable.Range(0, view.RowCount).Single(i => ((global::Data.VO.TranslationVO)view.GetRow(i)).ControlID == "tbNewPassword");
                    view.FocusedRowHandle = row;
                    view.SetRowCellValue(row, "EnglishName", "Fresh Password");
                    FormDriver.Click(translat, "tbTranslat", "btnSave");
                })
                .On("frmPasswordChange", f =>
                {
                    // The label is read before frmTranslat is opened, so on the first opening it
                    // holds the caption as it was.
                    label = FormDriver.Find<WinTextBox>(f, "tbNewPassword").Label;
                    FormDriver.Click(f, "tsUserItem", "btnTranslation");
                    f.Close();
                });
            string seen = string.Join(" | ", WithMainWindow(driver, main =>
            {
                new frmRunForm().ShowForm("frmPasswordChange", main);
                // The first opening still shows the untranslated caption.
                Assert.Equal("New Pass", label);
                // The second opening gets a handler that only reads the label and closes the form,
                // so frmTranslat is not opened again.
                driver.On("frmPasswordChange", f => { label = FormDriver.Find<WinTextBox>(f, "tbNewPassword").Label; f.Close(); });
                new frmRunForm().ShowForm("frmPasswordChange", main);
            }));
            // label now holds the value read on the second opening.
            Assert.True(label == "Fresh Password", label + ": " + seen);
        }

        [Fact]
        public void ToolStripItemTranslatedOnAnIndexIsShownOnItsNextOpening()
        {
            string text = null;
            List<string> listed = null;
            var driver = new FormDriver().KeepOpen("frmStoreIndex").On("frmTranslat", translat =>
            {
                var view = (GridView)FormDriver.Find<GridControl>(translat, "gcTranslat").MainView;
                // Each control, the grid's columns too, is listed once and translated on its one row.
                listed = Enumerable.Range(0, view.RowCount).Select(i => ((global::Data.VO.TranslationVO)view.GetRow(i)).ControlID).ToList();
                // Each change focuses its control's row and sets only the English name. IndexOf
                // gives that row because listed was read in row order.
                foreach (var change in new[] { Tuple.Create("btnAdd", "New store"), Tuple.Create("colName", "Store name") })
                {
                    view.FocusedRowHandle = listed.IndexOf(change.Item1);
                    view.SetRowCellValue(listed.IndexOf(change.Item1), "EnglishName", change.Item2);
                }
                FormDriver.Click(translat, "tbTranslat", "btnSave");
            });
            string seen = string.Join(" | ", WithMainWindow(driver, main =>
            {
                new frmRunForm().ShowForm("frmStoreIndex", main);
                var index = main.MdiChildren.OfType<AccountsProj.Store.frmStoreIndex>().Last();
                FormDriver.Click(index, "tsIndex", "btnTranslation");
                index.Close();
                new frmRunForm().ShowForm("frmStoreIndex", main);
                index = main.MdiChildren.OfType<AccountsProj.Store.frmStoreIndex>().Last();
                // btnAdd is read from the reopened index, so its text can only come from the saved
                // translation.
                text = FormDriver.Find<ToolStrip>(index, "tsIndex").Items["btnAdd"].Text;
                // The grid's columns are built by the form's Load, the translation comes after; a column
                // left untranslated keeps its caption.
                var columns = ((GridView)FormDriver.Find<GridControl>(index, "gcIndex").MainView).Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().ToList();
                // Joined as btnAdd/colName/colCode, for example New store/Store name/Code when
                // both translations take and colCode keeps its own caption.
                text += "/" + columns.Single(c => c.Name == "colName").Caption + "/" + columns.Single(c => c.Name == "colCode").Caption;
                index.Close();
            }));
            Assert.True(text == "New store/Store name/Code", text + ": " + seen);
            // Compared with its distinct form, listed fails if any control id appears on two rows.
            Assert.Equal(listed.Distinct(), listed);
        }

        [Fact]
        public void EmployeesImportedFromASheetThroughTheEmployeeList()
        {
            var accounts = new global::Data.DAO.Accounts.AccountDAO();
            // A root expense account and the department D9 bound to it are stored first, so the
            // sheet's DepartmentCode has a department to resolve to.
            var account = new global::Data.VO.Accounts.AccountVO { Code = accounts.GetLastRootCode(), LocalName = "رواتب", EnglishName = "Wages", Type = global::Data.VO.Accounts.AccountVO.NodeTypes.Sub, AccountType = global::Data.VO.Accounts.AccountVO.AccountTypes.Expenses, AccountLevel = 1 };
            accounts.Persist(account);
            new FDM.HR.HRDictionaryFDM().Persist(new global::Data.VO.HR.HRDictionaryVO { EntityKind = global::Data.VO.HR.HRDictionaryVO.EntityKinds.Department, Code = "D9", LocalName = "Imports", EnglishName = "Imports", Account = account });
            string file = Path.Combine(Path.GetTempPath(), "employees-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var book = new XLWorkbook())
            {
                var sheet = book.AddWorksheet("Employees");
                var cells = new[] { "Code", "LocalName", "EnglishName", "DepartmentCode", "MaritalStatus", "E901", "موظف مستورد", "Imported One", "D9", "Married" };
                // The ten cells fill two rows of five, with row = i / 5 + 1 and column = i % 5 +
                // 1. For example, i = 7 gives row 2, column 3, which puts Imported One under
                // EnglishName.
                for (int i = 0; i < cells.Length; i++) sheet.Cell(i / 5 + 1, i % 5 + 1).Value = cells[i];
                book.SaveAs(file);
            }

            var driver = new FormDriver().KeepOpen("frmEmpoyeeIndex")
                .On("DialogForm", picker =>
                {
                    // The file picker's editable name box is its visible DropDown combo box;
                    // typing the full path and clicking Open selects the temporary workbook.
                    all(picker).OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    ClickButton(picker, "Open");
                })
                .On("frmImportFromExcel", import =>
                {
                    ClickButton(import, "Open Excel");
                    ClickButton(import, "Import");
                });
            string seen = string.Join(" | ", WithMainWindow(driver, main =>
            {
                new frmRunForm().ShowForm("frmEmpoyeeIndex", main);
                var index = main.MdiChildren.OfType<HRApp.frmEmpoyeeIndex>().Last();
                FormDriver.Click(index, "tsEmpoyeeIndex", "btnImport");
                index.Close();
            }));
            File.Delete(file);

            // SingleOrDefault returns null when E901 was not imported, so the next assertion
            // reports seen instead of failing on a null dereference.
            var employee = new global::Data.DAO.HR.EmployeeDAO().GetEmployeeByCodes(new[] { "E901" }).SingleOrDefault();
            Assert.True(employee != null, seen);
            Assert.Equal("Imported One", employee.EnglishName);
            Assert.Equal("D9", employee.Department.Code);
            Assert.Equal(global::Data.VO.HR.EmployeeVO.MaritalStatuses.Married, employee.MaritalStatus);
        }

        [Fact]
        public void PaymentMachineAddedThroughItsListIsStoredAndListed()
        {
            // The existing file beside the application is moved aside so the machine list starts
            // empty, which is why listed must be exactly T-77.
            string file = Application.StartupPath + @"\PaymentMachines.xml", backup = file + ".appb";
            if (File.Exists(file)) File.Move(file, backup);
            try
            {
                List<string> offered = null;
                var driver = new FormDriver().KeepOpen("frmPaymentMachines").On("frmPaymentMachine", item =>
                {
                    FormDriver.Find<Control>(item, "tbTerminalId").Text = "T-77";
                    FormDriver.Find<Control>(item, "tbServer").Text = "10.0.0.5";
                    FormDriver.Find<Control>(item, "tbPortName").Text = "COM3";
                    FormDriver.Find<CheckBox>(item, "cbIsDefault").Checked = true;
                    FormDriver.Click(item, "tsPaymentMachine", "btnSave");
                }).On("frmInvoiceProperty", type =>
                {
                    // A new invoice type offers the machine as its card terminal.
                    type.Close();
                    // The lookup's DataSource is cast with as. If it is not a list of
                    // PaymentMachine, offered stays null and the later == true check fails instead
                    // of throwing.
                    offered = (FormDriver.Find<DevExpress.XtraEditors.LookUpEdit>(type, "cbTerminalId").Properties.DataSource as IList<global::Data.CommonMethods.PaymentMachine>)?.Select(o => o.TerminalId).ToList();
                });
                var listed = new List<string>();
                string seen = string.Join(" | ", WithMainWindow(driver, main =>
                {
                    new frmRunForm().ShowForm("frmPaymentMachines", main);
                    var list = main.MdiChildren.OfType<global::AppServer.Commons.PaymentMachines.frmPaymentMachines>().Last();
                    FormDriver.Click(list, "tsPaymentMachines", "btnAdd");
                    var view = (GridView)FormDriver.Find<GridControl>(list, "gcPaymentMachines").MainView;
                    // Every row's TerminalId is collected after Add returns, so a duplicate or a
                    // leftover machine would show up in the comparison.
                    for (int i = 0; i < view.RowCount; i++) listed.Add((string)view.GetRowCellValue(i, "TerminalId"));
                    list.Close();
                    main.Name = "frmDashBoard";
                    new frmRunForm().ShowForm("frmInvoicePropertyIndex", main);
                    FormDriver.Click(main.MdiChildren.OfType<AccountsProj.Store.frmInvoicePropertyIndex>().Last(), "tsInvoicePropertyIndex", "btnAdd");
                }));

                Assert.True(listed.SequenceEqual(new[] { "T-77" }), seen);
                Assert.True(offered?.SequenceEqual(new[] { "T-77" }) == true, seen);
                // Read back from the stored configuration rather than the grid, to check that
                // server, port and the default flag were saved.
                var machine = PaymentMachinesConfig.GetFirstConnections("T-77");
                Assert.Equal("10.0.0.5", machine.server);
                Assert.Equal("COM3", machine.PortName);
                Assert.True(machine.IsDefault);
            }
            finally
            {
                // The test's file is deleted before the backup is moved back, since File.Move does
                // not overwrite an existing file.
                if (File.Exists(file)) File.Delete(file);
                if (File.Exists(backup)) File.Move(backup, file);
            }
        }

        [Fact]
        public void LicenceScreensOpenAndTheCheckStillRefuses()
        {
            // LicenseAction is taken before and after the licence screens are used, and both
            // results must be RequestSubmit.
            var actions = new List<LicenseActions>();
            int listed = -1;
            string suspended = null;
            var driver = new FormDriver()
                .On("frmLicense", f =>
                {
                    FormDriver.Find<Control>(f, "tbCompany").Text = "Test Co";
                    FormDriver.Find<Control>(f, "tbRequestedBy").Text = "Tester";
                    FormDriver.Find<Button>(f, "btnSubmit").PerformClick();
                    f.Close();
                })
                .On("frmLicenseList", f =>
                {
                    // Loaded, then refreshed, with the Status box left empty.
                    FormDriver.Click(f, "tsLicenseList", "btnRefresh");
                    FormDriver.Find<WinLookUpEdit>(f, "cbStatus").EditValue = global::Data.VO.License.CompanyLicenseVO.ApprovedStatuses.ALL;
                    FormDriver.Click(f, "tsLicenseList", "btnRefresh");
                    // The grid's row count after the refresh with status ALL; 0 means the request
                    // submitted through frmLicense was not stored.
                    listed = ((GridView)FormDriver.Find<GridControl>(f, "gcSalaryElementIndex").MainView).RowCount;
                    f.Close();
                })
                .On("frmLicenseSuspend", f =>
                {
                    suspended = FormDriver.Find<Control>(f, "btnSuspended").Text;
                    FormDriver.Find<Button>(f, "btnClose").PerformClick();
                });
            string seen = string.Join(" | ", WithMainWindow(driver, main =>
            {
                actions.Add(new LicenseHelper().LicenseAction());
                // Each ShowDialog returns once the handler registered for that form closes it.
                new frmLicenseList().ShowDialog();
                new frmLicenseSuspend().ShowDialog();
                actions.Add(new LicenseHelper().LicenseAction());
            }));

            Assert.Equal(new[] { LicenseActions.RequestSubmit, LicenseActions.RequestSubmit }, actions.ToArray());
            Assert.True(listed == 0, "no request stored: " + seen);
            // "Object reference" begins the message of a NullReferenceException, so no alert shown
            // during the run may carry one.
            Assert.DoesNotContain("Object reference", seen);
            Assert.False(string.IsNullOrEmpty(suspended));
        }

        [Fact]
        public void WhatsAppMessageFromTheEmployeeListIsSavedAsATemplate()
        {
            // No employee chosen, so no number: the WhatsApp button opens nothing.
            string saved = null;
            WithMainWindow(new FormDriver().KeepOpen("frmEmpoyeeIndex").KeepOpen("frmWhatsAppMessage"), main =>
            {
                new frmRunForm().ShowForm("frmEmpoyeeIndex", main);
                var index = main.MdiChildren.OfType<HRApp.frmEmpoyeeIndex>().Last();
                FormDriver.Click(index, "tsEmpoyeeIndex", "btnWhatsapp");
                // Single requires that exactly one WhatsApp message form is open.
                var message = main.MdiChildren.OfType<global::AppServer.Commons.Messages.frmWhatsAppMessage>().Single();
                FormDriver.Find<Control>(message, "tbMessage").Text = "Salaries are paid";
                FormDriver.Click(message, "tsWhatsAppMessage", "btnSave");
                FormDriver.Click(message, "tsWhatsAppMessage", "btnWhatsapp");
                // Looked up by the message text and the WhatsApp kind, so the template from the
                // save click is found even though the send click opens nothing.
                saved = new global::Data.DAO.Commons.TemplateDAO().GetBy("Salaries are paid", global::Data.VO.Commons.TemplateVO.Kinds.WhatsApp).SingleOrDefault()?.LocalName;
                message.Close();
                index.Close();
            });
            Assert.Equal("Salaries are paid", saved);
        }

        [Fact]
        public void MapOpenedOnAPlaceShowsItsAddressAndCloseDropsIt()
        {
            string title = null;
            // The place is set on the shared AppHelper.LocationInformation, which is also what
            // ShowMap is given.
            AppHelper.LocationInformation = new global::Data.VO.Commons.LocationInformationVO { Address = "King Fahd Rd, Riyadh", Latitude = 24.7, Longitude = 46.7 };
            var host = new Form();
            // The handler records the window title, then closes the map through its own Close
            // button.
            new FormDriver().On("frmMapping", f => { title = f.Text; FormDriver.Find<Button>(f, "btnClose").PerformClick(); })
                .Run(host, () => { try { new global::AppServer.Mapping.frmMapping().ShowMap(AppHelper.LocationInformation); } finally { host.Close(); } });
            // The title is the address that was given, and closing through btnClose leaves
            // AppHelper.LocationInformation null.
            Assert.Equal("King Fahd Rd, Riyadh", title);
            Assert.Null(AppHelper.LocationInformation);
        }

        [Fact]
        public void CompanyDashboardShowsATileForEachConnectionOfConfig()
        {
            // config.xml is kept aside and put back; the images are read beside the runner.
            string images = Path.GetDirectoryName(Application.ExecutablePath) + "/images/";
            // Every file in the test output's images folder is copied, overwriting, into the
            // images folder beside the executable, where the dashboard reads them.
            Directory.CreateDirectory(images);
            foreach (string image in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images")))
                File.Copy(image, images + Path.GetFileName(image), true);
            string config = Application.StartupPath + @"\config.xml", backup = config + ".appb";
            if (File.Exists(config)) File.Move(config, backup);
            try
            {
                // config.xml is rewritten with a single MySQL connection, so exactly one company
                // tile is expected.
                Config.Save(new Config { Connections = new List<Connection> { new Connection { DataBaseKind = Connection.DataBaseKinds.MySQL, Server = "127.0.0.1", DataBaseName = "company_tiles" } } });
                var board = new global::AppServer.DashBoard.ucDashBoardCompany(800, 600, true);
                var window = new Form { Width = 800, Height = 600 };
                window.Controls.Add(board);
                var tiles = new List<Connection>();
                string shown = null;
                new FormDriver().Run(window, () =>
                {
                    var tileControl = FormDriver.Find<DevExpress.XtraEditors.TileControl>(board, "tileControl1");
                    // Tiles are gathered across all groups; only those whose Tag is a Connection
                    // count.
                    tiles.AddRange(tileControl.Groups.Cast<DevExpress.XtraEditors.TileGroup>().SelectMany(g => g.Items.Cast<DevExpress.XtraEditors.TileItem>()).Select(t => t.Tag).OfType<Connection>());
                    // The tile shows the company's number and name and its server.
                    shown = tileControl.Controls.OfType<Button>().Single(b => ((DevExpress.XtraEditors.TileItem)b.Tag).Tag is Connection).Text;
                    window.Close();
                });
                // One tile, for company_tiles. Its text puts "1-" and the database name on the
                // first line and the server on the second.
                Assert.Equal(new[] { "company_tiles" }, tiles.Select(c => c.DataBaseName).ToArray());
                Assert.Equal("1- company_tiles" + Environment.NewLine + "Server: 127.0.0.1", shown);
            }
            finally
            {
                // The written config is deleted before the backup is restored, since File.Move
                // does not overwrite.
                if (File.Exists(config)) File.Delete(config);
                if (File.Exists(backup)) File.Move(backup, config);
            }
        }
    }
}
