/*
 * Drives each settings page of frmSettings the way a user would, then checks the stored setting
 * through the code that uses it. OnPage is the common path: it opens frmSettings under a
 * FormDriver, selects a page by its list text, hands the page's single UserControl to the test's
 * steps and closes the form, returning the texts of whatever the driver closed. Dialogs a page
 * opens, such as selection lists and item editors, are answered by handlers registered with
 * FormDriver.On before OnPage runs, and tests share state with those handlers through captured
 * locals. NewVoucher and Shop build the accounts, voucher types, store and item that the voucher,
 * tax, loyalty and point of sale tests post against. The service registration tests lay the
 * service files beside the build and delete every folder they create in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Data;
using Data.DAO.Settings;
using Data.VO.Accounts;
using Data.VO.Settings;
using Data.VO.Store;
using Enterprise.Tests.AppServer;
using FDM;
using FDM.Accounts;
using NHibernate.Linq;
using Settings;
using Xunit;

namespace Enterprise.Tests.Settings
{
    /// <summary>
    /// The settings pages of frmSettings under Xvfb, each opened as frmSettings opens it (chosen in
    /// its page list), changed through its own controls, saved with its own button and read back by
    /// the code that uses it: the company's voucher numbering setting by VoucherFDM, the tax
    /// settings by a new invoice and by voucher posting, a financial year by the lease code's
    /// current year end, the SMS settings by the SMS reader, the Hijri year by its DAO, the
    /// reminder service's and an attendance machine's registration by the config.xml their
    /// services read (the machine first connected: the Plugins stand-in's punch file), the display
    /// screen by a point of sale sale, which finds no pole display on the port, the invoice
    /// settings' loyalty points by a posted sale, and a reminder added on the Reminders page by the
    /// reminder mail's query; a deleted voucher listed in the menu's recycle bin (frmRecycleBin) and
    /// restored. The steps that save the invoice, real estate and mail settings on their pages serve
    /// the other test classes too.
    /// </summary>
    public class SettingsFormTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// xunit builds a new instance for each test, so this runs before every test: it confirms
        /// the class fixture's database is the connection in use and signs in a newly persisted
        /// admin user.
        /// </summary>
        public SettingsFormTests(TestDatabase database)
        {
            // Every DAO and FDM below works on Connection.CurrentConnection, so the test stops
            // here if the fixture's database is not the current one.
            Assert.Same(database.Connection, Connection.CurrentConnection);
            // Static state shared by every test in the process, set here before any form of this
            // test is created.
            AppBaseEntity.RightToLeft = false;
            // The program always runs with a signed-in user: a manager of this database.
            var manager = new UserVO { LocalName = "مدير", EnglishName = "Manager", UserName = "manager" + Guid.NewGuid().ToString("N").Substring(0, 6), Password = "1", UserType = UserVO.UserTypes.Admin };
            // Persisted before it is made current, so the current user is a stored row; the six
            // hex characters taken from a new Guid give each test's manager a different user name.
            new global::Data.DAO.UserDAO().Persist(manager);
            AppBaseEntity.UserCurrentStatic = manager;
        }

        /// <summary>
        /// Reads a private instance field of owner by name, which is how the tests reach the
        /// controls of a page or form. GetField returns null for a wrong name, so GetValue then
        /// throws NullReferenceException; a field of another type fails the cast with
        /// InvalidCastException.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Opens frmSettings, chooses the page named page in its list and hands the page's control
        /// to steps; the form closes after. Returns what the driver closed (messages, alerts).
        /// </summary>
        internal static List<string> OnPage(string page, Action<UserControl> steps, FormDriver driver = null)
        {
            // A new form for each call, disposed after the run, so no page state carries from one
            // OnPage call into the next.
            var form = new frmSettings();
            // Callers that registered handlers for dialogs the page opens pass their own driver;
            // otherwise a plain one is used. Either way its Closed list is what OnPage returns.
            driver = driver ?? new FormDriver();
            driver.Run(form, () =>
            {
                // The page list is found through FormDriver, while the page's own fields are read
                // with Field from the page control.
                var list = FormDriver.Find<ListBox>(form, "lbPages");
                // Pages are chosen by their text. IndexOf gives -1 for a name that is not in the
                // list, which clears the selection instead of throwing.
                list.SelectedIndex = list.Items.IndexOf(page);
                // Lets the selection change be processed before the page control is looked up.
                Application.DoEvents();
                // Single requires exactly one UserControl directly on the form, the page shown for
                // the selected entry; none or several throw.
                steps(form.Controls.OfType<UserControl>().Single());
                // Closed after the steps; they run synchronously, so every click they made has
                // completed by this point.
                form.Close();
            }, 60);
            // Disposed only after Run returns, so the page control handed to steps stays usable
            // for the whole run.
            form.Dispose();
            // The texts of the messages and alerts the driver closed during the run, which callers
            // check directly or put in assertion messages.
            return driver.Closed;
        }

        static void Click(Control control, string button)
        {
            // PerformClick raises the Click event synchronously, so a page's save has run when
            // this returns. It does nothing if the button cannot be selected, so the page must be
            // shown and the button enabled.
            Field<Button>(control, button).PerformClick();
        }

        /// <summary>
        /// The invoice settings that invoices read, saved on the Invoices page with the inventory
        /// system given (more fills other fields first).
        /// </summary>
        public static List<string> SaveInvoiceSettings(InvoiceSettingsVO.InventorySystems system, Action<UserControl> more = null)
        {
            return OnPage("Invoices", page =>
            {
                // SelectedValue picks the combo entry whose value is the given enum member; more
                // then fills further fields, and the single Save below stores them all together.
                Field<WinControls.WinComboBox>(page, "cbInventorySystem").SelectedValue = system;
                more?.Invoke(page);
                Click(page, "btnSave");
            });
        }

        /// <summary>
        /// The company's mail account that the reminder mails go out through, saved on the Email
        /// page and, when tryIt, tried with the page's test button (a mail to itself).
        /// </summary>
        public static List<string> SaveMailSettings(string email, string password, string host, int port, bool tryIt = false)
        {
            return OnPage("Email", page =>
            {
                Field<TextBox>(page, "tbEmail").Text = email;
                Field<TextBox>(page, "tbEmailPassword").Text = password;
                Field<TextBox>(page, "tbSmtpHost").Text = host;
                // The port goes in as text, as the page holds it in a TextBox.
                Field<TextBox>(page, "tbPort").Text = port.ToString();
                Click(page, "btnSave");
                // Save comes before the test button, so the test runs with the account already
                // stored; tryIt defaults to false, so callers that only need the account stored
                // send no mail.
                if (tryIt) Click(page, "btnTest");
            });
        }

        /// <summary>
        /// The real estate settings that leases read, saved on the Real Estate page: the unearned
        /// revenue kind, and the receipt and entry voucher types picked by name in their selection
        /// lists (left as they are when null).
        /// </summary>
        public static List<string> SaveRealEstateSettings(RealEstateSettingVO.UnearnedRevenueKinds kind, string receipt = null, string entry = null)
        {
            // The name to choose in the next selection list: the loop below sets it before each
            // select click, and the frmServerSelect handler reads it when that list opens.
            string pick = null;
            // One handler serves both selection lists: it focuses the single row whose Name equals
            // pick and calls the form's SelectedItem, as choosing a row does. Single throws when
            // no row, or more than one, carries that name.
            var driver = new FormDriver().On("frmServerSelect", f =>
            {
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvSelect");
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((AppBaseEntity)view.GetRow(i)).Name == pick);
                // Searched among public and non-public instance methods, so it is found however it
                // is declared.
                f.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(f, null);
            });
            return OnPage("Real Estate", page =>
            {
                // Receipt type first, entry type second; each pair names the WinButtonEdit field
                // and the name to choose in its list.
                foreach (var choice in new[] { Tuple.Create("stbVoucherProperty", receipt), Tuple.Create("stbEntryVoucherProperty", entry) })
                {
                    // A null name skips that selection, leaving the value the page loaded.
                    if (choice.Item2 == null) continue;
                    pick = choice.Item2;
                    // OnSelectClick is the non-public handler behind the edit's button; invoking
                    // it opens the selection list that the driver's handler answers with pick.
                    typeof(WinControls.WinButtonEdit).GetMethod("OnSelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<WinControls.WinButtonEdit>(page, choice.Item1), new object[] { EventArgs.Empty });
                }
                // Set after both selections so the Save below stores the kind and the two chosen
                // types together.
                Field<WinControls.WinComboBox>(page, "cbUnearnedRevenueKind").SelectedValue = kind;
                Click(page, "btnSave");
            }, driver);
        }

        /// <summary>
        /// The connection NewVoucher last made its accounts for. Being static, it outlives the
        /// per-test instances; comparing it by reference with the current connection makes the
        /// account setup run once per database.
        /// </summary>
        static Connection _accountsMade;

        /// <summary>Two accounts (once per database), and a new entry voucher of 100 between them
        /// in the new-company wizard's local currency.</summary>
        static VoucherVO NewVoucher(DateTime date)
        {
            // The Riyal currency by code; First throws if the database has none.
            var currency = new CurrencyFDM().GetBy(new CurrencyFDM.Search { Code = "Riyal" }).First();
            if (_accountsMade != Connection.CurrentConnection)
            {
                // Marked before the accounts are made, so if a step below throws, later calls on
                // the same connection do not try the setup again.
                _accountsMade = Connection.CurrentConnection;
                var accountFDM = new AccountFDM();
                // GetNewAccount with a null parent gives a new top-level account, which becomes
                // the Assets main account.
                AccountVO root = accountFDM.GetNewAccount(null);
                root.LocalName = root.EnglishName = "Assets";
                root.Type = AccountVO.NodeTypes.Main;
                accountFDM.Persist(root);
                // Read back after Persist, so Cash and Capital below are made from the stored
                // Assets account, found by its type and name.
                root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Assets").First();
                foreach (var name in new[] { "Cash", "Capital" })
                {
                    // Each child is made from root, so Cash and Capital are accounts under Assets;
                    // the voucher lines below find them again by name as Sub accounts.
                    AccountVO account = accountFDM.GetNewAccount(root);
                    account.LocalName = account.EnglishName = name;
                    accountFDM.Persist(account);
                }
                // Creates the default voucher types, which GetVoucherPropertyDefault below needs
                // to find an entry voucher type.
                new VoucherPropertiesFDM().CreateDefualtVouchers();
            }
            var fdm = new VoucherFDM();
            // An unsaved entry voucher built from the default entry voucher type; callers decide
            // whether to persist it.
            var voucher = fdm.GetNew(VoucherVO.VoucherKinds.EntryVoucher, fdm.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher));
            voucher.Currency = currency;
            // An equivalent of 1, as the voucher is in the local currency.
            voucher.CurrencyEquivalent = 1;
            voucher.VoucherDate = date;
            // Balanced lines: 100 debit to Cash and 100 credit to Capital, each pointing back at
            // its voucher.
            voucher.VoucherItems = new List<VoucherItemVO>
            {
                new VoucherItemVO { Account = new AccountFDM().GetBy(AccountVO.NodeTypes.Sub, "Cash").First(), InputDebit = 100, VoucherMain = voucher },
                new VoucherItemVO { Account = new AccountFDM().GetBy(AccountVO.NodeTypes.Sub, "Capital").First(), InputCredit = 100, VoucherMain = voucher }
            };
            return voucher;
        }

        [Fact]
        public void CompanyNewNumberSettingLetsAVoucherWithoutNumberTakeTheNext()
        {
            // Code 0 is a voucher with no number; with the company setting still off, persisting
            // it must throw.
            var voucher = NewVoucher(new DateTime(2023, 1, 15));
            voucher.Code = 0;
            Assert.ThrowsAny<Exception>(() => new VoucherFDM().Persist(voucher));

            OnPage("Company", page =>
            {
                // Turning this on is the only change made on the Company page before its Save.
                Field<CheckBox>(page, "cbNewGlNumberIfDoublicated").Checked = true;
                Click(page, "btnSave");
            });

            // The stored setting is checked before the behaviour, so a failure shows whether the
            // save or the numbering went wrong.
            Assert.True(new VoucherSettingsDAO().GetVoucherSettings().NewGlNumberIfDoublicated);
            // A new voucher a day later, again with no number; this time Persist must succeed and
            // leave a positive Code on the same object.
            voucher = NewVoucher(new DateTime(2023, 1, 16));
            voucher.Code = 0;
            new VoucherFDM().Persist(voucher);
            Assert.True(voucher.Code > 0);
        }

        [Fact]
        public void TaxSettingsGiveNewInvoicesTheSalesTaxAndLockEarlierVouchers()
        {
            OnPage("Tax", page =>
            {
                // Sales tax at 15 and purchase tax at 5, each under its own names, plus a lock
                // date; all are stored by the one Save below.
                Field<CheckBox>(page, "cbTaxEnable").Checked = true;
                Field<TextBox>(page, "tbPercentageTax").Text = "15";
                Field<TextBox>(page, "tbEnglishName").Text = Field<TextBox>(page, "tbLocalName").Text = "VAT";
                Field<TextBox>(page, "tbPercentagePurchase").Text = "5";
                Field<TextBox>(page, "tbEnglishNamePurchase").Text = Field<TextBox>(page, "tbLocalNamePurchase").Text = "Input VAT";
                // The lock date, which the end of the test looks for in the error message.
                Field<WinControls.DevExpressControls.DevDateEdit>(page, "dtLockTransactions").DateTime = new DateTime(2023, 1, 10);
                Click(page, "btnSave");
            });

            // A sales invoice type in riyals, persisted so GetNewInvoice can build an invoice from
            // it.
            var property = new InvoicePropertiesVO { Code = "S1", LocalName = "مبيعات", EnglishName = "Sales", InvoiceKind = InvoiceVO.Kinds.Sales, Currency = new CurrencyFDM().GetBy(new CurrencyFDM.Search { Code = "Riyal" }).First() };
            new global::Data.DAO.Store.InvoicePropertiesDAO().Persist(property);
            InvoiceVO invoice = new FDM.Store.InvoiceFDM().GetNewInvoice(property);
            // The new invoice's first line already carries the 15 percent sales tax set on the
            // page.
            Assert.Equal(15m, invoice.InvoiceItems[0].PercentageTax);
            // The purchase rate is read from the default purchase tax rather than from an invoice.
            Assert.Equal(5m, new global::Data.DAO.Accounts.TaxDAO().GetDefaultTax(TaxVO.TaxKinds.Purchase).PercentageTax);

            // Dated five days before the lock date, so persisting it must throw.
            var voucher = NewVoucher(new DateTime(2023, 1, 5));
            var error = Assert.ThrowsAny<Exception>(() => new VoucherFDM().Persist(voucher));
            // The check expects the lock date, in the form ToShortDateString gives under the
            // current culture, somewhere in the error message.
            Assert.Contains(new DateTime(2023, 1, 10).ToShortDateString(), error.Message);
        }

        [Fact]
        public void CurrentFinancialYearAddedOnItsPageIsTheYearTheLeasesEnd()
        {
            // Tells the frmFinancialYear handler which opening it is answering: false for the edit
            // of the current year, true for the add.
            bool adding = false;
            var driver = new FormDriver().On("frmFinancialYear", f =>
            {
                // The wizard's year first stops being the current one, then 2024 is added as it.
                FormDriver.Find<CheckBox>(f, "cbIsCurrent").Checked = adding;
                if (adding)
                {
                    FormDriver.Find<TextBox>(f, "tbLocalName").Text = FormDriver.Find<TextBox>(f, "tbEnglishName").Text = "2024";
                    FormDriver.Find<DateTimePicker>(f, "dtStart").Value = new DateTime(2024, 1, 1);
                    FormDriver.Find<DateTimePicker>(f, "dtEnd").Value = new DateTime(2024, 12, 31);
                }
                // Both the edit and the add are saved through the form's toolstrip button, as a
                // user would.
                FormDriver.Click(f, "tsFinancialYear", "btnSave");
            });
            OnPage("Financial Years", page =>
            {
                var view = FormDriver.Find<DevExpress.XtraGrid.GridControl>(page, "gcFinancialYear").MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                // Single requires exactly one current year, the wizard's, to be listed; it is
                // focused so Edit opens it.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((FinancialYearVO)view.GetRow(i)).IsCurrent);
                FormDriver.Click(page, "tsFinancialYear", "btnEdit");
                // adding must change between the two clicks: Edit opens the form while it is still
                // false, so the old year is saved as no longer current before Add saves the new
                // year as current.
                adding = true;
                FormDriver.Click(page, "tsFinancialYear", "btnAdd");
            }, driver);

            // Saved as a current year beside the new-company wizard's 2023; a lease of 2024 ends with it.
            Assert.True(new FinancialYearDAO().GetAll(FinancialYearVO.Kinds.FinancialYear).Single(o => o.FinancialYearEnd == new DateTime(2024, 12, 31)).IsCurrent);
            // A lease date inside the new year yields that year's end.
            Assert.Equal(new DateTime(2024, 12, 31), new FinancialYearDAO().GetLeaseFinancialYearEnd(new DateTime(2024, 3, 1)));
        }

        [Fact]
        public void SmsSettingsSavedOnTheirPageAreWhatTheSmsSenderReads()
        {
            OnPage("SMS", page =>
            {
                Field<TextBox>(page, "tbSmsUserName").Text = "sender";
                Field<TextBox>(page, "tbSmsPassword").Text = "secret";
                Field<TextBox>(page, "tbSmsSenderName").Text = "Shop";
                Click(page, "btnSave");
            });

            // getSmsSetting reads the company settings row that the SMS page saved; the three
            // values are compared in one array so a mismatch shows them together.
            CompanySettingVO sms = new CompanySettingDAO().getSmsSetting();
            Assert.Equal(new[] { "sender", "secret", "Shop" }, new[] { sms.SmsUserName, sms.SmsPassword, sms.SmsSenderName });
        }

        /// <summary>
        /// The Reminders page's Add opens the reminder item (ucReminderItem): a mail reminder on
        /// the leases, saved there, is listed on the page and is what the reminder mail reads.
        /// </summary>
        [Fact]
        public void MailReminderAddedOnTheRemindersPageIsListedAndReadForLeases()
        {
            // The company mail account is saved first, on its own page, with a local SMTP host on
            // port 25.
            SaveMailSettings("erp@company.test", "secret", "127.0.0.1", 25);
            // Two handlers: frmServerSelect focuses the entity row named LeaseVO and selects it,
            // and ucReminderItem, opened by the page's Add, opens that selection through its
            // entity edit and then saves an active mail reminder.
            var driver = new FormDriver().On("frmServerSelect", f =>
            {
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvSelect");
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((global::Data.VO.Commons.Reminder.ReminderEntityVO)view.GetRow(i)).EntityName == "LeaseVO");
                f.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(f, null);
            }).On("ucReminderItem", f =>
            {
                // Opening the entity selection raises frmServerSelect, which the handler above
                // answers with the lease entity before the remaining fields are set.
                typeof(WinControls.WinButtonEdit).GetMethod("OnSelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(FormDriver.Find<WinControls.WinButtonEdit>(f, "stbEntityName"), new object[] { EventArgs.Empty });
                FormDriver.Find<WinControls.WinComboBox>(f, "cbTriggerKind").SelectedValue = global::Data.VO.Commons.Reminder.ReminderVO.TriggerKinds.BeforeBy;
                FormDriver.Find<CheckBox>(f, "cbIsActive").Checked = true;
                FormDriver.Find<CheckBox>(f, "cbEmailReminder").Checked = true;
                FormDriver.Find<CheckBox>(f, "cbSendToCustomerSupplier").Checked = true;
                FormDriver.Click(f, "tsReminderItem", "btnSave");
            });
            // Read inside the run, while the page and its grid still exist.
            int listed = 0;
            OnPage("Reminders", page =>
            {
                FormDriver.Click(page, "tsReminder", "btnAdd");
                // Counted after Add returns, so it includes the reminder the item editor just
                // saved.
                listed = ((DevExpress.XtraGrid.Views.Grid.GridView)FormDriver.Find<DevExpress.XtraGrid.GridControl>(page, "gcReminder").MainView).RowCount;
            }, driver);

            // On failure the message joins the texts of every box the driver closed during the
            // run.
            Assert.True(listed == 1, string.Join(" | ", driver.Closed));
            // The reminder query, asked for active BeforeBy reminders on LeaseVO, must find
            // exactly this one.
            Assert.Equal(1, new global::Data.DAO.Commons.Reminder.ReminderDAO().GetReminderEntity("LeaseVO", null, null, global::Data.VO.Commons.Reminder.ReminderVO.TriggerKinds.BeforeBy, true).Count);
        }

        /// <summary>
        /// A saved reminder on receipt vouchers, opened again and moved to the orders: the voucher
        /// kind is not read as an order kind, and it saves.
        /// </summary>
        [Fact]
        public void SavedVoucherReminderMovedToOrders()
        {
            // Stored as a receipt voucher reminder triggered on Add before the editor opens, so
            // the editor starts from a saved entity name and kind.
            var reminder = new global::Data.VO.Commons.Reminder.ReminderVO { LocalName = "Receipts", EnglishName = "Receipts", EntityName = "VoucherVO", EntityKind = "Receipt", TriggerKind = global::Data.VO.Commons.Reminder.ReminderVO.TriggerKinds.Add };
            new global::Data.DAO.Commons.Reminder.ReminderDAO().Persist(reminder);
            // The item editor is built directly on the saved reminder instead of through the
            // Reminders page.
            var form = new global::Settings.Reminder.ucReminderItem(reminder);
            // The selection handler picks OrderVO, so the entity changes from vouchers to orders
            // while EntityKind still holds the receipt kind.
            var driver = new FormDriver().On("frmServerSelect", f =>
            {
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvSelect");
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((global::Data.VO.Commons.Reminder.ReminderEntityVO)view.GetRow(i)).EntityName == "OrderVO");
                f.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(f, null);
            }).Run(form, () =>
            {
                // Opens the entity selection, answered above with OrderVO, then saves with nothing
                // else changed.
                typeof(WinControls.WinButtonEdit).GetMethod("OnSelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(FormDriver.Find<WinControls.WinButtonEdit>(form, "stbEntityName"), new object[] { EventArgs.Empty });
                FormDriver.Click(form, "tsReminderItem", "btnSave");
            }, 60);
            form.Dispose();

            // Read back by Id and refreshed before the checks, so they see the values the editor's
            // save stored.
            var saved = new global::Data.DAO.Commons.Reminder.ReminderDAO().GetReminder(reminder.Id);
            global::Data.DAO.RepositoryBase.RefreshEntity(saved);
            Assert.True(saved.EntityName == "OrderVO", string.Join(" | ", driver.Closed));
            // The receipt kind must not survive the move to orders.
            Assert.NotEqual("Receipt", saved.EntityKind);
        }

        [Fact]
        public void HijriMonthLengthsSavedForTheirYear()
        {
            OnPage("Hijri Date", page =>
            {
                // The year is set before the month length, and the Save stores the length for that
                // year.
                Field<NumericUpDown>(page, "nYears").Value = 1446;
                Field<NumericUpDown>(page, "nRamadan").Value = 29;
                Click(page, "btnSave");
            });

            // Read back by year through the Hijri DAO.
            Assert.Equal(29, new HijriYearDAO().GetHijriYearBy(1446).Ramadan9);
        }

        /// <summary>
        /// The folder of a service's files as the build lays it beside the program (name/), put
        /// where the code names it here: BaseDirectory + name, xunit's domain giving no closing
        /// slash. Registering copies them under C:/ (relative to the working folder here).
        /// </summary>
        static string LayService(string name)
        {
            // Plain concatenation rather than Path.Combine: with a BaseDirectory of /work/bin and
            // the name ReminderService this gives /work/binReminderService, a sibling of the built
            // folder /work/bin/ReminderService that is copied from below.
            string folder = AppDomain.CurrentDomain.BaseDirectory + name;
            Directory.CreateDirectory(folder);
            // Each file at the top level of the built folder is copied across, overwriting earlier
            // copies; subfolders are not copied.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name)))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
            // Callers delete this folder in their finally blocks.
            return folder;
        }

        [Fact]
        public void RegisteringTheReminderServiceWritesTheConfigItReads()
        {
            string laid = LayService("ReminderService");
            // The registration target is named after the current database, so each test database
            // gets its own folder.
            string target = "C:/SampleSoftService/" + Connection.CurrentConnection.DataBaseName;
            try
            {
                OnPage("Reminder Service", page =>
                {
                    // An interval of 15 minutes, which the config's connection later holds as
                    // text.
                    Field<TextBox>(page, "tbIntervalMinute").Text = "15";
                    Click(page, "btnSave");
                });

                // Registering copied the executable and a non-empty EntityEmailTemplate folder
                // into the target.
                Assert.True(File.Exists(target + "/ReminderService.exe"));
                Assert.NotEmpty(Directory.GetFiles(target + "/EntityEmailTemplate"));
                global::ReminderService.Settings.Config config;
                // Deserialized into the service's own Config type.
                using (var reader = new StreamReader(target + "/config.xml"))
                    config = (global::ReminderService.Settings.Config)new XmlSerializer(typeof(global::ReminderService.Settings.Config)).Deserialize(reader);
                // Exactly one connection is expected: the current database, whose
                // DefaultExpiration holds the saved interval.
                Connection saved = config.Connections.Single();
                Assert.Equal(Connection.CurrentConnection.DataBaseName, saved.DataBaseName);
                Assert.Equal("15", saved.DefaultExpiration);
            }
            finally
            {
                // The target exists only if registering got that far; the laid folder always
                // exists, as LayService created it.
                if (Directory.Exists(target)) Directory.Delete(target, true);
                Directory.Delete(laid, true);
            }
        }

        [Fact]
        public void AttendanceMachineAddedAndRegisteredWritesTheConfigItsServiceReads()
        {
            string laid = LayService("AttendanceService");
            // Answers frmAttendanceMachine, which the page's Add opens: a machine named Gate at a
            // local address, port 4370 and an interval of 5 minutes, saved through its toolstrip.
            var driver = new FormDriver().On("frmAttendanceMachine", f =>
            {
                FormDriver.Find<TextBox>(f, "tbDeviceName").Text = "Gate";
                FormDriver.Find<TextBox>(f, "tbIpAddress").Text = "127.0.0.1";
                FormDriver.Find<TextBox>(f, "tbPort").Text = "4370";
                FormDriver.Find<TextBox>(f, "tbIntervalMinute").Text = "5";
                FormDriver.Click(f, "tsAttendanceMachine", "btnSave");
            });
            // Registering writes under a folder named after the machine.
            string target = "C:/ContosoService/AttendanceService/Gate";
            // The machine at that address: the Plugins stand-in's punch file.
            string devices = Path.Combine(Path.GetTempPath(), "devices-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(devices);
            // An empty file named after the machine's address and port, in the folder the device
            // store reads.
            File.WriteAllText(Path.Combine(devices, "127.0.0.1_4370.txt"), "");
            // The device store finds its folder through this environment variable; finally clears
            // it again.
            Environment.SetEnvironmentVariable(Plugins.AttendanceMachine.Utilities.DeviceStore.FolderEnvironmentVariable, devices);
            try
            {
                var closed = OnPage("Attendance Machines", page =>
                {
                    FormDriver.Click(page, "tsAttendanceMachine", "btnAdd");
                    var grid = FormDriver.Find<DevExpress.XtraGrid.GridControl>(page, "gcAttendanceMachine");
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                    // The Add left exactly one machine on the page, which is focused for Connect
                    // and Register.
                    Assert.Equal(1, view.RowCount);
                    view.FocusedRowHandle = 0;
                    // The main window, over which AppHelper shows the page's messages.
                    var dash = new Form { Name = "frmDashBoard" };
                    dash.Show();
                    // Connect before Register; the closed texts checked after the run must include
                    // a message from each.
                    FormDriver.Click(page, "tsAttendanceMachine", "btnConnect");
                    FormDriver.Click(page, "tsAttendanceMachine", "btnRegister");
                    var until = DateTime.Now.AddMilliseconds(600);
                    // Pumps the message loop for about 600 ms, so the messages raised by Connect
                    // and Register are shown and closed while the dashboard is still open.
                    while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    dash.Close();
                }, driver);

                // closed holds the texts the driver closed during the run.
                Assert.Contains(closed, o => o.Contains("Attendance Machine Gate is connected"));
                Assert.Contains(closed, o => o.Contains("The Service has been registered for Gate"));

                global::AppServer.AppCode.Config config;
                using (var reader = new StreamReader(target + "/config.xml"))
                    config = (global::AppServer.AppCode.Config)new XmlSerializer(typeof(global::AppServer.AppCode.Config)).Deserialize(reader);
                Connection saved = config.Connections.Single();
                // The port is compared as an int and the interval as text, as the config holds
                // them.
                Assert.Equal(new object[] { "127.0.0.1", 4370, "5" }, new object[] { saved.IPAddress, saved.MachinePort, saved.DefaultExpiration });
                Assert.True(File.Exists(target + "/AttendanceService.exe"));
            }
            finally
            {
                // Clears the variable, then deletes the device folder, the target and the laid
                // folder, even when an assertion failed.
                Environment.SetEnvironmentVariable(Plugins.AttendanceMachine.Utilities.DeviceStore.FolderEnvironmentVariable, null);
                Directory.Delete(devices, true);
                if (Directory.Exists(target)) Directory.Delete(target, true);
                Directory.Delete(laid, true);
            }
        }

        /// <summary>
        /// A store selling the item PEN at 5, and the invoice type property of it (saved), written
        /// in riyals between the cash account and itself.
        /// </summary>
        static InvoicePropertiesVO Shop(InvoicePropertiesVO property)
        {
            // Called for its side effects: the Cash and Capital accounts and the default voucher
            // types, made once per database; the voucher it returns is never persisted.
            NewVoucher(DateTime.Today);
            var dao = new global::Data.DAO.Store.StoreDAO();
            // Unit code 1 and class code 2; both attributes are persisted through the store DAO
            // like the rest.
            var unit = new ItemAttributeVO { Code = 1, LocalName = "حبة", EnglishName = "Piece", Kind = ItemAttributeVO.Kinds.Unit };
            dao.Persist(unit);
            var store = new StoreVO { Code = "S1", Number = 1, LocalName = "الرئيسي", EnglishName = "Main", Kind = StoreVO.Kinds.Store, Type = StoreVO.NodeTypes.Sub, IsMain = true };
            dao.Persist(store);
            var cash = new AccountFDM().GetBy(AccountVO.NodeTypes.Sub, "Cash").First();
            var goods = new ItemAttributeVO { Code = 2, LocalName = "بضاعة", EnglishName = "Goods", Kind = ItemAttributeVO.Kinds.Class };
            dao.Persist(goods);
            // PEN sells at 5 with Cash as its sale account; its single unit has a conversion rate
            // of 1 and the same price, so one unit is one pen at 5.
            var pen = new ItemVO { Code = "PEN", Number = "PEN", LocalName = "PEN", EnglishName = "PEN", SalePrice = 5, SaleAccount = cash, ItemClass = goods };
            pen.Units.Add(new ItemUnitVO { Item = pen, Unit = unit, ConversionRate = 1, SalePrice = 5 });
            dao.Persist(pen);
            property.Store = store;
            property.Currency = new FDM.Accounts.CurrencyFDM().GetBy(new CurrencyFDM.Search { Code = "Riyal" }).First();
            // Both sides of the invoice type go to Cash.
            property.AccountDebit = property.AccountCredit = cash;
            // The caller's property is filled and persisted here, then returned as the same
            // object.
            dao.Persist(property);
            return property;
        }

        /// <summary>
        /// Loyalty points of 1 for every 10 saved on the Invoices page: a posted sale of 20 pens at
        /// 5 to a customer earns 10 points; to a customer of the Gold classification, whose row on
        /// that page gives 1 more for each 5 points, 12.
        /// </summary>
        [Fact]
        public void LoyaltyPointsSavedOnTheInvoicesPageAreEarnedByASale()
        {
            // Created before the Invoices page opens, so its classification row is among the
            // loyalty rows the page lists.
            var gold = new global::Data.VO.Commons.ClassificationVO { Code = "GOLD", LocalName = "ذهبي", EnglishName = "Gold", ClassificationType = global::Data.VO.Commons.ClassificationVO.ClassificationTypes.Customer, NodeType = AccountVO.NodeTypes.Sub };
            new global::Data.DAO.Store.StoreDAO().Persist(gold);
            SaveInvoiceSettings(InvoiceSettingsVO.InventorySystems.Periodc, page =>
            {
                Field<CheckBox>(page, "cbIsLoyaltyPointsEnabled").Checked = true;
                Field<TextBox>(page, "tbEarnPoint").Text = "1";
                // 1 point for every 10 of the sale's amount.
                Field<TextBox>(page, "tbForAmount").Text = "10";
                var rates = Field<DevExpress.XtraGrid.Views.Grid.GridView>(page, "gvLoyaltyPointSettings");
                // Finds the gold row by classification Id; Single throws unless the page lists
                // exactly one row for it.
                int row = Enumerable.Range(0, rates.RowCount).Single(i => ((LoyaltyPointSettingVO)rates.GetRow(i)).Classification.Id == gold.Id);
                rates.SetRowCellValue(row, rates.Columns["EarnPoint"], 1m);
                // Gold customers earn 1 more point for each 5 points: 10 base points give 2 more.
                rates.SetRowCellValue(row, rates.Columns["ForEachPoint"], 5m);
            });
            // A posted sale type with loyalty points on; Shop adds the store, currency, accounts
            // and the PEN item.
            var property = Shop(new InvoicePropertiesVO { Code = "SL", LocalName = "مبيعات", EnglishName = "Loyal sales", InvoiceKind = InvoiceVO.Kinds.Sale, IsPost = true, IsLoyaltyPointsEnabled = true });
            var customer = new CustomerSupplierVO { Code = "C9", LocalName = "Loyal", EnglishName = "Loyal", Kind = CustomerSupplierVO.Kinds.Customer };
            new global::Data.DAO.Store.StoreDAO().Persist(customer);
            // 20 pens at 5 is 100, and 100 / 10 × 1 gives 10 points.
            Assert.Equal(10, Sale(property, customer).LoyaltyPoint.PointsIn);
            customer = new CustomerSupplierVO { Code = "C10", LocalName = "Golden", EnglishName = "Golden", Kind = CustomerSupplierVO.Kinds.Customer, Classification = gold };
            new global::Data.DAO.Store.StoreDAO().Persist(customer);
            // The same 100 for a gold customer: 10 base points plus 10 / 5 × 1 = 2, so 12.
            Assert.Equal(12, Sale(property, customer).LoyaltyPoint.PointsIn);
        }

        /// <summary>A posted cash sale of 20 pens at 5, untaxed, to the customer; its points read back.</summary>
        static InvoiceVO Sale(InvoicePropertiesVO property, CustomerSupplierVO customer)
        {
            var fdm = new FDM.Store.InvoiceFDM();
            // The new invoice comes with a first line, filled below.
            InvoiceVO invoice = fdm.GetNewInvoice(property);
            invoice.CustomerSupplier = customer;
            invoice.Type = InvoiceVO.InvoiceTypes.Cash;
            invoice.InvoiceDate = new DateTime(2023, 1, 15);
            var line = invoice.InvoiceItems[0];
            // The item is queried from the session by its code; Single throws unless exactly one
            // PEN exists.
            line.Item = global::Data.DAO.RepositoryBase.Session.Query<ItemVO>().Single(o => o.Code == "PEN");
            // The item's first unit, the piece Shop added.
            line.Unit = line.Item.Units[0].Unit;
            line.Store = property.Store;
            // Untaxed, whatever the tax page left (the tax account is no part of this).
            line.Tax = null;
            line.PercentageTax = 0;
            line.Quantity = 20;
            line.ItemPrice = 5;
            // Dialogs raised while persisting are closed, and their texts come back for the
            // assertion message.
            var closed = FormDriver.CloseDialogsDuring(() => fdm.Persist(invoice));

            // The posted sale must carry a loyalty point record; on failure the closed dialogs'
            // texts are shown.
            Assert.True(invoice.LoyaltyPoint != null, string.Join(" | ", closed));
            // A non-empty Id shows the invoice was stored.
            Assert.NotEqual(Guid.Empty, invoice.Id);
            return invoice;
        }

        [Fact]
        public void DisplayScreenSavedOnItsPageIsTriedByThePointOfSaleSale()
        {
            // The display settings file beside the program, deleted in finally so the active
            // display does not carry into later tests; File.Delete does not throw when the file is
            // missing.
            string file = Path.Combine(Application.StartupPath, "ConfigDisplayScreen.xml");
            try
            {
                // No pole display is on this port: Mono's serial port can't open a pseudo-terminal
                // either (its RTS ioctl fails), so the sale meets the display's no-device path.
                OnPage("Display Screen", page =>
                {
                    // Active on this port, so the sale below tries to reach a display there.
                    Field<ComboBox>(page, "cbPortName").Text = "/dev/ttyS7";
                    Field<CheckBox>(page, "cbIsActive").Checked = true;
                    Click(page, "btnSave");
                });

                // A point of sale till selling one item of 5.
                var property = Shop(new InvoicePropertiesVO { Code = "POS", LocalName = "نقطة بيع", EnglishName = "Shop till", InvoiceKind = InvoiceVO.Kinds.SellingStore, IsPointOfSale = true });

                // Both are filled inside the handler and checked after the run, when the till is
                // gone.
                global::AppServer.DisplayScreen.Vfd display = null;
                string total = null;
                // A plain form the driver runs; the till is opened from the run's action, and the
                // handler closes both.
                var host = new Form();
                var closed = new FormDriver().On("frmPointOfSale", f =>
                {
                    Field<DevExpress.XtraEditors.SearchControl>(f, "searchControl").Text = "PEN";
                    // The search control's key handler is invoked with Return, as pressing Enter
                    // after typing PEN would.
                    f.GetType().GetMethod("searchControl_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, new KeyEventArgs(Keys.Return) });
                    // Read before the till closes: the total's text and the display object the
                    // till holds.
                    total = Field<Control>(f, "tbTotal").Text;
                    display = Field<global::AppServer.DisplayScreen.Vfd>(f, "vfd");
                    f.Close();
                    host.Close();
                }).Run(host, () => new AccountsProj.PointOfSale.frmPointOfSale().ShowForm(new global::Data.DAO.Store.InvoicePropertiesDAO().GetBy(property.Id))).Closed;

                // decimal.Parse reads the total under the current culture; a total above 0 shows
                // the item reached the sale.
                Assert.True(total != null && decimal.Parse(total) > 0, string.Join(" | ", closed));
                Assert.Equal("/dev/ttyS7", display.PortName);
                // The display kept the saved port but is not connected.
                Assert.False(display.IsConnected);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DeletedVoucherIsListedInTheRecycleBinAndRestored()
        {
            var voucher = NewVoucher(new DateTime(2023, 1, 20));
            // Persisted first, so it has an Id and a Code to find again.
            new VoucherFDM().Persist(voucher);
            // Deleted as the voucher list deletes it.
            Assert.DoesNotContain("cascade", new VoucherFDM().RemoveToRecycle(new VoucherFDM().GetVoucherById(voucher.Id)));

            // The recycle bin as the menu opens it, searched from the voucher's month.
            List<string> listed = null, left = null;
            // An MDI container, since the recycle bin is looked up among its MDI children.
            var main = new Form { IsMdiContainer = true };
            var closed = new FormDriver().KeepOpen("frmRecycleBin").Run(main, () =>
            {
                new global::AppMain.Commons.frmRunForm().ShowForm("frmRecycleBin", main);
                // Single: exactly one recycle bin among the container's children.
                var bin = main.MdiChildren.OfType<global::AppMain.Admin.frmRecycleBin>().Single();
                var view = FormDriver.Find<DevExpress.XtraGrid.GridControl>(bin, "gcRecycleBin").MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                // Reads the Code of every grid row; used for the listing before the restore and
                // again after it.
                Func<List<string>> codes = () => Enumerable.Range(0, view.RowCount).Select(i => ((TransactionVO)view.GetRow(i)).Code).ToList();
                // Searching from the first of the voucher's month brings the deleted voucher into
                // range.
                FormDriver.Find<DateTimePicker>(bin, "dtFrom").Value = new DateTime(2023, 1, 1);
                FormDriver.Click(bin, "tsRecycleBin", "btnRefresh");
                // Only this voucher must be listed.
                listed = codes();
                FormDriver.Click(bin, "tsRecycleBin", "btnSelectAll");
                // Restores every selected row; the grid must then be empty, as the check on left
                // shows.
                FormDriver.Click(bin, "tsRecycleBin", "btnRestore");
                left = codes();
                // Closing the container ends the run.
                main.Close();
            }).Closed;

            // listed stays null only if the run never reached the listing; the message then shows
            // the closed boxes.
            Assert.True(listed != null, string.Join(" | ", closed));
            Assert.Equal(new[] { voucher.Code.ToString() }, listed);
            Assert.True(left.Count == 0, string.Join(" | ", closed));
            // Clearing the session makes getById read the voucher from the database rather than
            // any instance the session still holds.
            global::Data.DAO.RepositoryBase.SessionClear();
            var restored = new global::Data.DAO.Accounts.VoucherDAO().getById(voucher.Id);
            Assert.False(restored.IsDeleted);
            // The restored voucher comes back undeleted and still posted.
            Assert.True(restored.IsPost);
        }

        [Fact]
        public void OnceOffLateSettingAddedOnItsPageIsOfferedToEmployees()
        {
            // Answers the once-off calculation form: a Late setting from 10 to 60 minutes, saved
            // through its toolstrip (named tsAttendanceMachine on this form) and then closed by
            // the handler itself.
            var driver = new FormDriver().On("frmOnceOffCalculationSetting", f =>
            {
                FormDriver.Find<TextBox>(f, "tbLocalName").Text = FormDriver.Find<TextBox>(f, "tbEnglishName").Text = "Late";
                FormDriver.Find<WinControls.WinLookUpEdit>(f, "cbType").EditValue = (int)global::Data.VO.HR.HRCommon.OnceOffCalculationSettingVO.Types.Late;
                FormDriver.Find<NumericUpDown>(f, "tbFromMinute").Value = 10;
                FormDriver.Find<NumericUpDown>(f, "tbToMinute").Value = 60;
                FormDriver.Click(f, "tsAttendanceMachine", "btnSave");
                f.Close();
            });
            OnPage("Once-off Calculations", page =>
            {
                // Add opens the form, the handler saves and closes it, and the page's grid then
                // lists the one setting.
                FormDriver.Click(page, "tsOnceOffCalculationSetting", "btnAdd");
                var grid = FormDriver.Find<DevExpress.XtraGrid.GridControl>(page, "gcOnceOffCalculationSetting");
                Assert.Equal(1, ((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).RowCount);
            }, driver);

            // An empty search string, and Single: exactly one setting is stored.
            var setting = new global::Data.DAO.HR.HRCommon.OnceOffCalculationSettingDAO().GetOnceOffCalculationSettings("").Single();
            Assert.Equal(global::Data.VO.HR.HRCommon.OnceOffCalculationSettingVO.Types.Late, setting.Type);
            // Both bounds compared in one array.
            Assert.Equal(new[] { 10, 60 }, new[] { setting.FromMinute, setting.ToMinute });
        }

        [Fact]
        public void SchoolInvoicePropertyChosenOnItsPageIsTheEnrolmentsInvoiceProperty()
        {
            // A sale invoice type named School fees, persisted so the selection list can offer it.
            var property = new InvoicePropertiesVO { Code = "SF", LocalName = "رسوم", EnglishName = "School fees", InvoiceKind = InvoiceVO.Kinds.Sale };
            new global::Data.DAO.Store.InvoicePropertiesDAO().Persist(property);
            var driver = new FormDriver().On("frmServerSelect", f =>
            {
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvSelect");
                // The row is matched by Name against School fees; Single throws unless exactly one
                // row matches.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((AppBaseEntity)view.GetRow(i)).Name == "School fees");
                f.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(f, null);
            });
            OnPage("Schools", page =>
            {
                // Opens the invoice type selection, answered by the handler above, before the
                // page's Save.
                typeof(WinControls.WinButtonEdit).GetMethod("OnSelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<WinControls.WinButtonEdit>(page, "stbInvoiceProperty"), new object[] { EventArgs.Empty });
                Click(page, "btnSave");
            }, driver);

            // The enrolment code's school invoice type is the one chosen on the page.
            Assert.Equal(property.Id, new FDM.School.EnrollmentManagementFDM().getSchoolInvoiceProperty().Id);
        }
    }
}
