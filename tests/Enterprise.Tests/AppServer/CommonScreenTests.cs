/*
 * Drives the application's shared screens end to end in xUnit tests, each against the shared test
 * database and logged in as a manager. Each test builds a FormDriver, registering with On handlers
 * that fill and press buttons on forms of a given name, then calls run. run opens the caller's
 * screen from a blank host form, as the application's menu would. Values worth checking are
 * captured into locals inside the steps or handlers and asserted only after run returns. Failure
 * messages join the driver's Closed entries so a failed check shows which forms and messages were
 * seen.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::AppServer.AppCode;
using global::AppServer.BaseForm;
using global::AppServer.Commons;
using global::AppServer.Commons.CommForms;
using global::AppServer.Commons.Documents;
using global::Data.VO.HR.HRCommon;
using global::Data.VO.Commons;
using global::Data.VO.HR;
using global::Data.VO.Schedular;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Enterprise.Tests.AppServer
{
    /// <summary>
    /// The shared screens of 002_AppServer, each opened as its caller opens it and driven through
    /// its own buttons: classifications (frmClassificationList / frmClassification), documents
    /// (frmDocumentList, frmDocumentItemMain, frmDocumentItem, a file attached
    /// through the open-file dialog), appointments (frmAppointmentList) and a recurring schedule
    /// with an added task (frmScheduleRecurring / frmRecurringTask, as frmFixedAsset opens them), templates
    /// (frmTemplateIndex / frmTemplateItem) and the print dialog that a list's Print opens, whose
    /// default reports are each mailed to their own recipients as it opens, and whose receivers
    /// tab adds no one when the user picker is cancelled.
    /// </summary>
    public class CommonScreenTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// xUnit makes a new instance of this class for each test, so this login runs again before
        /// every fact; the fixture's database is shared by all of them.
        /// </summary>
        public CommonScreenTests(TestDatabase db)
        {
            TestLogin.ManagerA();
        }

        /// <summary>Runs steps on a host form while the screens named stay open.</summary>
        private static FormDriver run(Action<AppFormBase> steps, params string[] keepOpen) => run(new FormDriver(), steps, keepOpen);

        /// <summary>
        /// Builds a fresh host for each call, registers the names to keep open before Run starts,
        /// and returns the driver so the caller can read Closed afterwards.
        /// </summary>
        private static FormDriver run(FormDriver driver, Action<AppFormBase> steps, params string[] keepOpen)
        {
            var host = new AppFormBase();
            foreach (var name in keepOpen) driver.KeepOpen(name);
            // The finally closes the host even when a step or an assertion inside the steps
            // throws, so Run is not left waiting on an open host; the host is disposed only after
            // Run has returned.
            driver.Run(host, () => { try { steps(host); } finally { host.Close(); } }, 120);
            host.Dispose();
            return driver;
        }

        /// <summary>
        /// Takes the last form of that type in Application.OpenForms, which after an Add or Edit
        /// click is the item just shown; Last throws if none of that type is open.
        /// </summary>
        private static T open<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        /// <summary>
        /// Uses 0 to RowCount-1 as row handles and returns the first whose data object matches, or
        /// -1 through DefaultIfEmpty. For example, with three rows and the match on the second it
        /// returns 1, and with no match it returns -1.
        /// </summary>
        private static int rowOf(GridView view, Func<object, bool> match) =>
            Enumerable.Range(0, view.RowCount).Where(i => match(view.GetRow(i))).DefaultIfEmpty(-1).First();

        [Fact]
        public void ClassificationAddEditDelete()
        {
            // A six-character hex suffix from a new Guid keeps the name apart from rows left by
            // other runs in the shared database.
            string name = "Sea view " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Both start at values the asserts reject (null and 0, not -1), so a test whose steps
            // stop early still fails.
            string edited = null;
            int afterDelete = 0;
            var driver = run(host =>
            {
                // As frmRunForm opens "frmClassificationList_UnitFeature".
                new frmClassificationList().ClassificationListShow(ClassificationVO.ClassificationTypes.UNIT_FEATURE, false);
                var list = open<frmClassificationList>();
                var view = (GridView)FormDriver.Find<DevExpress.XtraGrid.GridControl>(list, "gcClassification").MainView;
                // Recomputed on every call, because after each save or delete the classification's
                // row can move or disappear; the code C1 is what identifies it.
                Func<int> row = () => rowOf(view, o => ((ClassificationVO)o).Code == "C1");

                // Add opens a frmClassification, which open picks up as the newest of its type.
                FormDriver.Click(list, "tsClassification", "btnAdd");
                var item = open<frmClassification>();
                FormDriver.Find<Control>(item, "tbCode").Text = "C1";
                FormDriver.Find<Control>(item, "tbLocalName").Text = name;
                FormDriver.Find<Control>(item, "tbEnglishName").Text = name;
                FormDriver.Click(item, "tsClassification", "btnSave");
                Assert.True(item.IsDisposed, "the item closes after its save");
                Assert.True(row() >= 0, "the new classification is listed");

                // Focuses the new row first so that the Edit, and later the Delete, click works on
                // this classification and not on whatever row had focus.
                view.FocusedRowHandle = row();
                FormDriver.Click(list, "tsClassification", "btnEdit");
                item = open<frmClassification>();
                FormDriver.Find<Control>(item, "tbEnglishName").Text = "Garden view";
                FormDriver.Click(item, "tsClassification", "btnSave");
                // Read back from the list's own row after the save, so it checks what the list now
                // holds rather than the text typed.
                edited = ((ClassificationVO)view.GetRow(row())).EnglishName;

                view.FocusedRowHandle = row();
                FormDriver.Click(list, "tsClassification", "btnDelete");
                // -1 here means the row is no longer in the grid after the delete.
                afterDelete = row();
                list.Close();
            }, "frmClassificationList", "frmClassification");

            // Asserted outside run, once the driver is done; on failure the message lists every
            // entry the driver recorded as closed.
            Assert.True(edited == "Garden view", string.Join(" | ", driver.Closed));
            Assert.Equal(-1, afterDelete);
        }
    
        [Fact]
        public void DocumentFolderAndDocumentWithFile()
        {
            // The user's files folder (set on the user form) and a scan to attach.
            AppHelper.CurrentUser.FilesPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "appa-files-" + Guid.NewGuid().ToString("N"))).FullName;
            // A uniquely named file whose known text is read back from the stored copy later,
            // proving the attachment's contents reach the path recorded on the document.
            string scan = Path.Combine(Path.GetTempPath(), "scan" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".pdf");
            File.WriteAllText(scan, "scanned page");
            // Switched to edit before the Edit click, so the one frmDocumentItem handler either
            // fills a new document or only renames an existing one.
            string stage = "add";
            string listed = null;
            int afterDelete = 0;
            var driver = new FormDriver()
                .On("frmDocumentItemMain", f =>
                {
                    FormDriver.Find<Control>(f, "tbLocalName").Text = "Contracts";
                    FormDriver.Find<Control>(f, "tbEnglishName").Text = "Contracts";
                    FormDriver.Click(f, "tsEmployeeDocument", "btnSave");
                })
                .On("DialogForm", f =>
                {
                    // Mono's OpenFileDialog: the file name typed into its name box, then Open.
                    var all = descendants(f).ToList();
                    // The name box is the only combo whose style is DropDown; the Open button is
                    // matched with its ampersand removed, since the ampersand only marks the
                    // keyboard shortcut letter.
                    all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = scan;
                    all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                })
                .On("frmDocumentItem", f =>
                {
                    // In the add stage the document gets its names, then its file through btnAdd,
                    // whose open-file dialog the DialogForm handler answers with the scan's path.
                    if (stage == "add")
                    {
                        FormDriver.Find<Control>(f, "tbLocalName").Text = "Lease contract";
                        FormDriver.Find<Control>(f, "tbEnglishName").Text = "Lease contract";
                        FormDriver.Find<Button>(f, "btnAdd").PerformClick();
                        FormDriver.Click(f, "tsEmployeeDocument", "btnSave");
                        // A new document saved leaves the form blank for the next one.
                        FormDriver.Click(f, "tsEmployeeDocument", "btnExit");
                    }
                    else
                    {
                        // The edit stage changes only the English name, so the later check can
                        // show that the document's code survives an edit.
                        FormDriver.Find<Control>(f, "tbEnglishName").Text = "Shop lease";
                        FormDriver.Click(f, "tsEmployeeDocument", "btnSave");
                    }
                });
            run(driver, host =>
            {
                // As frmRunForm opens "frmDocumentList".
                var list = (frmDocumentList)host.ShowReportIndex<frmDocumentList>();
                var tree = FormDriver.Find<DevExpress.XtraTreeList.TreeList>(list, "tvDocument");
                var view = (GridView)FormDriver.Find<DevExpress.XtraGrid.GridControl>(list, "gcDocumentList").MainView;
                // The add-main click opens frmDocumentItemMain, whose handler saves the Contracts
                // folder; that folder is then focused in the tree so the document is added under
                // it.
                FormDriver.Find<Button>(list, "btnAddMain").PerformClick();
                // Single throws unless exactly one folder is named Contracts, so a second folder
                // of that name would stop the test here.
                tree.FocusedNode = tree.GetNodeList().Single(n => ((DocumentVO)tree.GetDataRecordByNode(n)).LocalName == "Contracts");

                FormDriver.Click(list, "tsDocumentList", "btnAdd");
                // Only the one new document should be listed under the focused folder.
                Assert.Equal(1, view.RowCount);
                // Reloads the saved document by id through the data layer, so its parent, files
                // and file path come from storage and not from the grid row.
                var saved = new global::FDM.HR.HRCommon.DocumentFDM().GetEmployeeDocumentBy(((DocumentVO)view.GetRow(0)).Id);
                // Joins parent name, file count and the stored file's text; the expected value is
                // Contracts, 1 and the text written above, bar-separated.
                listed = saved.Parent?.LocalName + "|" + saved.Files.Count + "|" + File.ReadAllText(saved.Files[0].Path);

                stage = "edit";
                // The code is kept to show the edit does not change it.
                string code = ((DocumentVO)view.GetRow(0)).Code;
                view.FocusedRowHandle = 0;
                FormDriver.Click(list, "tsDocumentList", "btnEdit");
                Assert.Equal("Shop lease", ((DocumentVO)view.GetRow(0)).EnglishName);
                Assert.Equal(code, ((DocumentVO)view.GetRow(0)).Code);

                FormDriver.Click(list, "tsDocumentList", "btnDelete");
                // A row count of 0 after the delete shows the folder is left empty.
                afterDelete = view.RowCount;
                list.Close();
            }, "frmDocumentList");

            Assert.True(listed != null, string.Join(" | ", driver.Closed));
            Assert.Equal("Contracts|1|scanned page", listed);
            Assert.True(afterDelete == 0, string.Join(" | ", driver.Closed));
            File.Delete(scan);
            // Deletes the user's files folder with everything saved under it, since the stored
            // copy of the scan is written there.
            Directory.Delete(AppHelper.CurrentUser.FilesPath, true);
        }

        [Fact]
        public void AppointmentAddEditDelete()
        {
            // An employee of a department (with its account), as the HR screens save one.
            var account = new global::Data.VO.Accounts.AccountVO { Code = new global::Data.DAO.Accounts.AccountDAO().GetLastRootCode(), LocalName = "Salaries", EnglishName = "Salaries", Type = global::Data.VO.Accounts.AccountVO.NodeTypes.Sub, AccountType = global::Data.VO.Accounts.AccountVO.AccountTypes.Expenses, AccountLevel = 1 };
            new global::Data.DAO.Accounts.AccountDAO().Persist(account);
            new global::FDM.HR.HRDictionaryFDM().Persist(new HRDictionaryVO { EntityKind = HRDictionaryVO.EntityKinds.Department, Code = "D1", LocalName = "Sales", EnglishName = "Sales", Account = account });
            var employeeFdm = new global::FDM.HR.EmployeeFDM();
            var employee = employeeFdm.GetNewEmployee(null);
            employee.LocalName = employee.EnglishName = "Karim";
            // The department is read back by its name, so the employee holds the saved department;
            // Single fails if more than one is found.
            employee.Department = new global::Data.DAO.HR.HRDictionaryDAO().GetBy(HRDictionaryVO.EntityKinds.Department, "Sales").Single();
            employeeFdm.Persist(employee);

            string subject = "Dentist " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string location = null;
            int afterDelete = 0;
            var driver = run(host =>
            {
                // As frmRunForm opens "frmAppointmentList"; cells are typed or picked in the grid.
                var list = (global::AppServer.Commons.Appointment.frmAppointmentList)host.ShowReportIndex<global::AppServer.Commons.Appointment.frmAppointmentList>();
                var view = (GridView)FormDriver.Find<DevExpress.XtraGrid.GridControl>(list, "gcAppointment").MainView;
                // Finds a lookup value through the column's repository editor: it casts that
                // editor's DataSource to a sequence and takes the single item that matches.
                // pick("Employee", name is Karim) returns the saved EmployeeVO that the cell then
                // holds.
                Func<string, Func<object, bool>, object> pick = (column, match) => ((System.Collections.IEnumerable)((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)view.Columns[column].ColumnEdit).DataSource).Cast<object>().Single(match);
                Func<int> row = () => rowOf(view, o => ((AppointmentVO)o).Subject == subject);
                FormDriver.Click(list, "tsAppointment", "btnAdd");
                // The Add click focuses the new grid row, so the focused handle is where the cells
                // are typed.
                int added = view.FocusedRowHandle;
                view.SetRowCellValue(added, "Subject", subject);
                view.SetRowCellValue(added, "Employee", pick("Employee", o => ((EmployeeVO)o).LocalName == "Karim"));
                // The manager the new-company wizard saved (user a, named "admin").
                view.SetRowCellValue(added, "UserSelected", pick("UserSelected", o => ((global::Data.UserVO)o).EnglishName == "admin"));
                // After the refresh the list is reloaded, so finding the subject shows the row was
                // stored, not just left in the grid.
                FormDriver.Click(list, "tsAppointment", "btnRefresh");
                Assert.True(row() >= 0, "the new appointment is listed after a refresh");

                // The location is typed straight into the cell and checked after another refresh,
                // which again reloads the list.
                view.SetRowCellValue(row(), "Location", "Clinic");
                FormDriver.Click(list, "tsAppointment", "btnRefresh");
                location = ((AppointmentVO)view.GetRow(row())).Location;

                view.FocusedRowHandle = row();
                FormDriver.Click(list, "tsAppointment", "btnDelete");
                afterDelete = row();
                list.Close();
            }, "frmAppointmentList");

            Assert.True(location == "Clinic", string.Join(" | ", driver.Closed));
            Assert.Equal(-1, afterDelete);
        }

        [Fact]
        public void RecurringScheduleAndAddedTask()
        {
            // A new asset whose schedule is what the two dialogs build; its ScheduleRecurring is
            // read back after run.
            var asset = new global::Data.VO.FixedAsset.FixedAssetVO();
            int scheduled = -1;
            // Looks up the task grid on whichever form is passed in, here the schedule dialog.
            Func<Form, GridView> tasks = f => (GridView)FormDriver.Find<DevExpress.XtraGrid.GridControl>(f, "gcRecurringTasks").MainView;
            var driver = new FormDriver()
                .On("frmScheduleRecurring", f =>
                {
                    ((WinControls.WinComboBox)FormDriver.Find<Control>(f, "cbKinds")).SelectedValue = ScheduleRecurringVO.Kinds.Monthly;
                    FormDriver.Find<Control>(f, "tbEvery").Text = "1";
                    FormDriver.Find<Control>(f, "tbOccurrenceNumber").Text = "3";
                    scheduled = tasks(f).RowCount;
                    FormDriver.Find<Button>(f, "btnAddRecurringTask").PerformClick();
                })
                .On("frmRecurringTask", f =>
                {
                    // A date two years on marks the added task so the last-task check can tell it
                    // from the generated ones.
                    FormDriver.Find<DateTimePicker>(f, "dtTaskDate").Value = DateTime.Today.AddYears(2);
                    FormDriver.Find<Button>(f, "btnAddRecurringTask").PerformClick();
                });
            run(driver, host =>
            {
                // frmFixedAsset's auto calculation box, then its add-task button.
                AppHelper.ScheduleRecurring = asset.ScheduleRecurring;
                host.ShowFormDialog<frmScheduleRecurring>(asset, true);
                asset.ScheduleRecurring = AppHelper.ScheduleRecurring;
                AppHelper.Obj = null;
                host.ShowFormDialog<frmRecurringTask>(asset, true);
            });
            // Resets the static afterwards so other tests do not start with this asset's schedule.
            AppHelper.ScheduleRecurring = null;

            // Checked after run with the count and driver log in the message, because a handler's
            // assert would not stop the test directly.
            Assert.True(scheduled == 3, scheduled + " " + string.Join(" | ", driver.Closed));
            // The asset's schedule lists the three made and the one added, numbered on.
            Assert.Equal(new[] { 1, 2, 3, 4 }, asset.ScheduleRecurring.RecurringTasks.Select(o => o.TaskNumber));
            // Compares only the date part, since the stored task date may carry a time.
            Assert.Equal(DateTime.Today.AddYears(2), asset.ScheduleRecurring.RecurringTasks.Last().TaskDate.Date);
            // Assert.Same checks reference identity: the schedule points back to this very asset
            // instance, not a copy.
            Assert.Same(asset, asset.ScheduleRecurring.FixedAsset);
        }

        [Fact]
        public void TemplateAddEditDelete()
        {
            // A unique name keeps this template's row apart from others in the shared database.
            string name = "Rent terms " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string stage = "add", edited = null;
            int afterDelete = 0;
            // Records whether the item was still open after the first, nameless save.
            bool openAfterEmpty = false;
            var driver = new FormDriver().On("frmTemplateItem", f =>
            {
                // In the add stage the kind is chosen and a save is tried before any name; after
                // that refusal the names are filled, and the save at the end of the handler runs
                // in both stages.
                if (stage == "add")
                {
                    ((WinControls.WinComboBox)FormDriver.Find<Control>(f, "cbKind")).SelectedValue = TemplateVO.Kinds.ContractCondition;
                    // Refused without a name: the item stays open.
                    FormDriver.Click(f, "tsTemplate", "btnSave");
                    openAfterEmpty = !f.IsDisposed;
                    FormDriver.Find<Control>(f, "tbLocalName").Text = name;
                    FormDriver.Find<Control>(f, "tbEnglishName").Text = name;
                }
                else
                    FormDriver.Find<Control>(f, "tbEnglishName").Text = "Lease terms";
                FormDriver.Click(f, "tsTemplate", "btnSave");
            });
            run(driver, host =>
            {
                // As frmRunForm opens "frmTemplateIndex".
                var index = (frmTemplateIndex)host.ShowFormIndex<frmTemplateIndex>(0, 0);
                var view = (GridView)FormDriver.Find<DevExpress.XtraGrid.GridControl>(index, "gcTemplate").MainView;
                Func<int> row = () => rowOf(view, o => ((TemplateVO)o).LocalName == name);
                // Add opens frmTemplateItem, whose handler fills and saves it; the row is then
                // searched for by its local name.
                FormDriver.Click(index, "tsTemplate", "btnAdd");
                Assert.True(row() >= 0, "the new template is listed");

                stage = "edit";
                view.FocusedRowHandle = row();
                FormDriver.Click(index, "tsTemplate", "btnEdit");
                // Read from the index's row after the edit save, checked outside run against the
                // name the edit stage typed.
                edited = ((TemplateVO)view.GetRow(row())).EnglishName;

                view.FocusedRowHandle = row();
                FormDriver.Click(index, "tsTemplate", "btnDelete");
                afterDelete = row();
                index.Close();
            }, "frmTemplateIndex");

            Assert.True(openAfterEmpty && edited == "Lease terms", string.Join(" | ", driver.Closed));
            Assert.Equal(-1, afterDelete);
        }

        [Fact]
        public void PrintDialogListsTheFormsReports()
        {
            // One report stored for frmTemplateIndex, which its print dialog should list first.
            new global::Data.DAO.Commons.ReportDAO().Persist(new ReportVO { FormID = "frmTemplateIndex", Number = 1, LocalName = "Template list", EnglishName = "Template list" });
            string[] listed = null;
            var driver = new FormDriver().On("frmPrintDialog", f =>
            {
                var view = (GridView)FormDriver.Find<DevExpress.XtraGrid.GridControl>(f, "gcPrintDialog").MainView;
                // Each grid row becomes FormID, colon, LocalName; the blank row for a new layout
                // gives the form id followed by an empty name.
                listed = Enumerable.Range(0, view.RowCount).Select(i => ((ReportVO)view.GetRow(i)).FormID + ":" + ((ReportVO)view.GetRow(i)).LocalName).ToArray();
                FormDriver.Click(f, "tsPrintDialog", "btnSave");
                // The driver's timer sees the alert before the dialog (its owner) closes.
                for (var until = DateTime.Now.AddSeconds(1); DateTime.Now < until; System.Threading.Thread.Sleep(20)) Application.DoEvents();
                f.Close();
            });
            run(driver, host =>
            {
                var index = host.ShowFormIndex<frmTemplateIndex>(0, 0);
                FormDriver.Click(index, "tsTemplate", "btnPrint");
                index.Close();
            }, "frmTemplateIndex");

            // The form's saved report, then the blank row for a new layout; Save, the report having
            // no layout file, is refused with the refusal's own message (name, new line, text).
            Assert.Equal(new[] { "frmTemplateIndex:Template list", "frmTemplateIndex:" }, listed);
            // Passes only if a closed entry begins with the error form's caption and holds a line
            // break between name and text.
            Assert.Contains(driver.Closed, c => c.StartsWith("Form: Error") && c.Contains("\n"));
        }

        /// <summary>
        /// Two layouts of a form kept on the server: the first designed and saved, then the second
        /// designed and closed unsaved, which keeps its own layout.
        /// </summary>
        [Fact]
        public void PrintDialogDesignClosedUnsavedKeepsItsServerLayout()
        {
            // A unique form id so only this test's two reports are listed in the dialog.
            string form = "frmLayouts" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var names = new[] { "First", "Second" };
            // Each report carries its own name as its stored layout bytes, so which layout a row
            // holds can be read straight back.
            foreach (var name in names)
                new global::Data.DAO.Commons.ReportDAO().Persist(new ReportVO { FormID = form, Number = 1, LocalName = name, EnglishName = name, ReportPath = name + ".repx", SaveReportServer = true, ReportFile = System.Text.Encoding.UTF8.GetBytes(name) });
            int designs = 0;
            byte[] second = null;
            var driver = new FormDriver().On("XRDesignForm", designer =>
            {
                // The counter is tested then incremented: the first designer opened saves and
                // closes, the second only closes; both are counted, giving the expected 2.
                if (designs++ == 0) designer.Controls.OfType<ToolStrip>().Single().Items["btnSave"].PerformClick();
                designer.Close();
            }).On("frmPrintDialog", f =>
            {
                var view = (GridView)FormDriver.Find<DevExpress.XtraGrid.GridControl>(f, "gcPrintDialog").MainView;
                foreach (var name in names)
                {
                    // Focuses each report's row by name before Design, so First is designed before
                    // Second.
                    view.FocusedRowHandle = rowOf(view, o => ((ReportVO)o).LocalName == name);
                    FormDriver.Click(f, "tsPrintDialog", "btnDesign");
                }
                // After the loop the focused row is Second, so its stored bytes should still be
                // its own name.
                second = ((ReportVO)view.GetRow(view.FocusedRowHandle)).ReportFile;
                f.Close();
            });
            run(driver, host =>
            {
                // Naming the host after the form id matches the FormID the reports were saved
                // with; btnPrintClcik is then called as the Print button would.
                host.Name = form;
                AppFormBase.currentObj = new ReportVO();
                host.btnPrintClcik();
            });

            Assert.Equal(2, designs);
            Assert.Equal("Second", System.Text.Encoding.UTF8.GetString(second));
        }

        /// <summary>
        /// Two default layouts of a form, printed as its print dialog opens, each with its own
        /// address; the company's mail goes to a small SMTP receiver on this machine.
        /// </summary>
        [Fact]
        public void PrintDialogMailsEachDefaultReportToItsOwnRecipients()
        {
            string form = "frmDefaults" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The using block disposes the local receiver once the recipients are checked.
            using (var receiver = new Enterprise.Tests.Services.ReminderServiceTests.SmtpReceiver())
            {
                // Points the company's outgoing mail at the receiver's port on the loopback
                // address.
                Enterprise.Tests.Settings.SettingsFormTests.SaveMailSettings("erp@company.test", "secret", "127.0.0.1", receiver.Port);
                var names = new[] { "Invoice", "Delivery" };
                // Numbers 1 and 2, both marked default, each with an address built from its
                // lower-cased name.
                for (int i = 0; i < names.Length; i++)
                    new global::Data.DAO.Commons.ReportDAO().Persist(new ReportVO { FormID = form, Number = i + 1, LocalName = names[i], EnglishName = names[i], ReportPath = names[i] + ".repx", IsDefault = true, EmailTo = names[i].ToLower() + "@customer.test" });
                run(host =>
                {
                    host.Name = form;
                    AppFormBase.currentObj = new ReportVO();
                    // frmPrintDialog is kept open and needs no handler here, since the mails are
                    // sent as it opens.
                    host.btnPrintClcik();
                }, "frmPrintDialog");

                // Expects two mails in report order, each with a single recipient.
                Assert.Equal(new[] { "invoice@customer.test", "delivery@customer.test" }, receiver.Mails.Select(o => string.Join(",", o.Recipients)));
            }
        }

        [Fact]
        public void PrintDialogReceiverPickerCancelledAddsNoReceiver()
        {
            string form = "frmReceivers" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The only report of this form, so it is row 0 in the dialog.
            new global::Data.DAO.Commons.ReportDAO().Persist(new ReportVO { FormID = form, Number = 1, LocalName = "Statement", EnglishName = "Statement", ReportPath = "Statement.repx" });
            ReportVO report = null;
            var driver = new FormDriver().On("frmPrintDialog", f =>
            {
                var view = (GridView)FormDriver.Find<DevExpress.XtraGrid.GridControl>(f, "gcPrintDialog").MainView;
                view.FocusedRowHandle = 0;
                // Calls the grid's private click handler through reflection, with the view as
                // sender, so the dialog treats row 0 as picked.
                f.GetType().GetMethod("gvPrintDialog_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { view, EventArgs.Empty });
                // The receivers tab is selected before its add button is pressed.
                FormDriver.Find<DevExpress.XtraTab.XtraTabControl>(f, "xtraTabControl1").SelectedTabPage = FormDriver.Find<DevExpress.XtraTab.XtraTabPage>(f, "TabPageReceivers");
                // The user picker (frmServerSelect) is closed unpicked.
                FormDriver.Find<Button>(f, "btnAddReceivers").PerformClick();
                // Read after the cancelled picker; its receiver list is expected empty.
                report = (ReportVO)view.GetRow(0);
                f.Close();
            });
            run(driver, host =>
            {
                host.Name = form;
                AppFormBase.currentObj = new ReportVO();
                host.btnPrintClcik();
            });

            Assert.Equal("Statement", report.LocalName);
            Assert.Empty(report.ReportReceivers);
        }

        /// <summary>
        /// Walks the whole control tree depth first, each child followed by all its descendants, so
        /// controls nested in panels of the file dialog are found.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(o => new[] { o }.Concat(descendants(o)));
    }
}
