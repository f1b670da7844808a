using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppMain.Commons;
using Data;
using Data.DAO;
using Data.DAO.RealEstate;
using Data.VO.Accounts;
using Data.DAO.Maintenance;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Settings;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using Enterprise.Tests.Settings;
using FDM.Accounts;
using RealEstateApp.Common;
using RealEstateApp.Leases;
using WinControls;
using NHibernate.Linq;
using Xunit;

namespace Enterprise.Tests.RealEstate
{
    /// <summary>
    /// Real estate and maintenance through their screens under Xvfb, each opened as frmRunForm
    /// opens it: a unit type made on frmRealEstateTemplate is given to a unit added under a
    /// property (frmRealEstateList, frmRealEstateItem, frmRealEstateUnitList, frmRealEstateUnit)
    /// that is leased on the property's accounts;
    /// a unit is leased on frmLeaseItem with its entry voucher, and a second lease of the same unit
    /// is refused, and under the CurrentMonth setting its rent is split into earned and unearned
    /// parts; a maintenance request becomes a job that moves through its stages; a maintenance
    /// contract made on frmMaintenanceContract is cancelled on the menu's frmContractCancel dialog.
    /// </summary>
    public partial class RealEstateFormTests : IClassFixture<TestDatabase>
    {
        static AccountVO _root;

        public RealEstateFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            AppBaseEntity.UserCurrentStatic = new UserVO { UserType = UserVO.UserTypes.Admin };
            if (_root != null && new AccountFDM().GetBy(AccountVO.NodeTypes.Main, "Assets").Any()) return;
            var accountFDM = new AccountFDM();
            AccountVO root = accountFDM.GetNewAccount(null);
            root.LocalName = root.EnglishName = "Assets";
            root.Type = AccountVO.NodeTypes.Main;
            accountFDM.Persist(root);
            _root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Assets").First();
        }

        static AccountVO account(string name, AccountVO.AccountTypes type = default)
        {
            var fdm = new AccountFDM();
            AccountVO account = fdm.GetNewAccount(_root);
            account.LocalName = account.EnglishName = name;
            if (type != default) account.AccountType = type;
            fdm.Persist(account);
            return RepositoryBase.Session.Query<AccountVO>().First(o => o.EnglishName == name);
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void Invoke(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Clicks the tool-strip button, then lets the messages it shows (alerts) come up, so the
        /// driver records them.
        /// </summary>
        static void Click(Form form, string strip, string button)
        {
            Field<ToolStrip>(form, strip).Items[button].PerformClick();
            for (var end = DateTime.Now.AddMilliseconds(600); DateTime.Now < end; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
        }

        /// <summary>Presses the selection button of a WinButtonEdit.</summary>
        static void Select(Form form, string box)
        {
            typeof(WinButtonEdit).GetMethod("OnSelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<WinButtonEdit>(form, box), new object[] { EventArgs.Empty });
        }

        /// <summary>Focuses the grid row whose object matches; false when none does.</summary>
        static bool Focus(GridView grid, Func<object, bool> match)
        {
            for (int i = 0; i < grid.RowCount; i++)
                if (match(grid.GetRow(i)))
                {
                    grid.FocusedRowHandle = i;
                    return true;
                }
            return false;
        }

        /// <summary>A handler for frmServerSelect that picks the row whose name is name.</summary>
        static Action<Form> Pick(string name)
        {
            return f =>
            {
                Assert.True(Focus(Field<GridView>(f, "gvSelect"), o => ((AppBaseEntity)o).Name == name), name + " is not offered");
                Invoke(f, "SelectedItem");
            };
        }

        /// <summary>
        /// Opens a screen in an MDI main window (open: as frmRunForm or its caller does) and hands
        /// the screen of type T to work; the driver closes message boxes and hands the named
        /// dialogs to their handlers. Returns what the driver closed.
        /// </summary>
        static List<string> Run<T>(FormDriver driver, Action<Form> open, Action<T> work) where T : Form
        {
            var main = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            driver.KeepOpen(typeof(T).Name).Run(main, () =>
            {
                try
                {
                    // Mono's MDI manager may throw while it places a new child, or its client refuse
                    // the child (seen on frmLeaseItem); that child never opens, so it is opened again.
                    for (int attempt = 0; attempt < 3 && !Application.OpenForms.OfType<T>().Any(); attempt++)
                    {
                        try { open(main); }
                        catch (ArgumentException) when (attempt < 2) { }
                    }
                    work(Application.OpenForms.OfType<T>().Last());
                }
                finally
                {
                    foreach (var f in Application.OpenForms.OfType<T>().ToList()) f.Close();
                    main.Close();
                }
            });
            main.Dispose();
            return driver.Closed;
        }

        static Action<Form> Menu(string entry)
        {
            return main => new frmRunForm().ShowForm(entry, main);
        }

        /// <summary>
        /// Leases > from 1 Jan 2023 > Refresh, then the lease of the unit focused and Edit pressed
        /// that many times; the driver handles the lease screen. Returns what the driver closed.
        /// </summary>
        static List<string> EditLease(FormDriver driver, string unit, int times = 1)
        {
            return Run<frmLeaseList>(driver, Menu("frmLeaseList"), list =>
            {
                Field<DateTimePicker>(list, "dtFrom").Value = new DateTime(2023, 1, 1);
                Click(list, "tsMain", "btnRefresh");
                for (var i = 0; i < times; i++)
                {
                    Assert.True(Focus(Field<GridView>(list, "gvMain"), o => ((LeaseVO)o).RealEstateUnit.Name == unit));
                    Click(list, "tsMain", "btnEdit");
                }
            });
        }

        /// <summary>
        /// A unit type made from the menu's template entry (no tax kind), a building and a property
        /// under it with its posting accounts (frmRealEstateItem), a unit of the type with its
        /// yearly rent, listed with its amount; a building added on "All" stands at the root. The
        /// unit's lease takes the property's accounts, and its own picker offers posting accounts.
        /// </summary>
        [Fact]
        public void UnitOfAMenuTemplateTypeIsLeasedOnItsPropertysAccounts()
        {
            leaseData();
            var names = new[] { "Block owner", "Block rent", "Block unearned", "Block deposits", "Block management", "Block fees" };
            foreach (var name in names) account(name);
            var driver = new FormDriver().On("frmRealEstateTemplate", f =>
            {
                Field<TextBox>(f, "tbCode").Text = "FL2";
                Field<TextBox>(f, "tbLocalName").Text = "شقة غرفتين";
                Field<TextBox>(f, "tbEnglishName").Text = "Two-room flat";
                Click(f, "tsTemplate", "btnSave");
            });
            Run<frmRealEstateTemplateIndex>(driver, Menu("frmRealEstateTemplateIndex"), index =>
            {
                Click(index, "tsTemplate", "btnAdd");
                Assert.Contains("Two-room flat", Field<DataGridView>(index, "dgTemplate").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["Name"].Value));
            });

            // The building and two properties under it, each through frmRealEstateItem, then a
            // building added on "All".
            var items = new Queue<Tuple<string, string, RealEstateVO.NodeTypes>>(new[] {
                Tuple.Create("TA", "Tower A", RealEstateVO.NodeTypes.Building), Tuple.Create("TA1", "Block 1", RealEstateVO.NodeTypes.Registered),
                Tuple.Create("TA2", "Block 2", RealEstateVO.NodeTypes.Registered), Tuple.Create("TB", "Tower B", RealEstateVO.NodeTypes.Building) });
            var seen = Run<RealEstateApp.RealEstates.frmRealEstateList>(picking(names.Select(named).Concat(new[] { named("Two-room flat") }).ToArray()).KeepOpen("frmRealEstateUnitList")
                .On("frmRealEstateItem", f =>
                {
                    var item = items.Dequeue();
                    Field<TextBox>(f, "tbCode").Text = item.Item1;
                    Field<TextBox>(f, "tbLocalName").Text = Field<TextBox>(f, "tbEnglishName").Text = item.Item2;
                    Field<WinComboBox>(f, "cbNodeType").SelectedValue = item.Item3;
                    if (item.Item1 == "TA1")
                        foreach (var box in new[] { "stbPropertyOwner", "stbPropertyRevenue", "stbUnearnedRevenue", "stbTenantInsurance", "stbManagementRevenue", "stbOtherRevenue" })
                            Select(f, box);
                    Click(f, "tsMain", "btnSave");
                    f.Close();
                })
                .On("frmRealEstateUnit", f =>
                {
                    Field<TextBox>(f, "tbLocalName").Text = "شقة 1";
                    Field<TextBox>(f, "tbEnglishName").Text = "Flat 1";
                    Select(f, "stbUnitType");
                    var prices = Field<GridView>(f, "gvRentPrice");
                    Assert.True(Focus(prices, o => ((RentPriceVO)o).RentalKind == RentPriceVO.RentalKinds.Yearly));
                    prices.SetRowCellValue(prices.FocusedRowHandle, "Price", 12000m);
                    Click(f, "tsRealEstateUnit", "btnSave");
                    f.Close();
                }),
                Menu("frmRealEstateList"), list =>
                {
                    Click(list, "tsRealEstateIndex", "btnAdd");
                    var tree = Field<TreeView>(list, "tvRealEstateIndex");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(o => o.Text.EndsWith("Tower A"));
                    Click(list, "tsRealEstateIndex", "btnAdd");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(o => o.Text.EndsWith("Tower A"));
                    Click(list, "tsRealEstateIndex", "btnAdd");
                    tree.SelectedNode = tree.Nodes[0];
                    Click(list, "tsRealEstateIndex", "btnAdd");
                    Assert.Contains(tree.Nodes.Cast<TreeNode>(), o => o.Text.EndsWith("Tower B"));
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(o => o.Text.EndsWith("Tower A"));
                    var grid = Field<GridView>(list, "gvRealEstate");
                    Assert.True(Focus(grid, o => ((RealEstateVO)o).Name == "Block 1"));
                    Invoke(list, "gcRealEstateIndex_DoubleClick", list, EventArgs.Empty);
                    var units = Application.OpenForms.OfType<RealEstateApp.RealEstateUnit.frmRealEstateUnitList>().Single();
                    Click(units, "tsMain", "btnAdd");
                    var rows = Field<GridView>(units, "gvMain");
                    Assert.Equal(1, rows.RowCount);
                    var unit = (RealEstateUnitVO)rows.GetRow(0);
                    // The list names the unit's building (the property's parent) and its yearly rent.
                    Assert.Equal(new[] { "Flat 1", "Tower A", "Two-room flat" }, new[] { unit.Name, unit.RealEstate.Name, unit.UnitType.Name });
                    Assert.Equal(12000m, rows.GetRowCellValue(0, "YearlyRentalPrice"));
                    units.Close();
                });
            var saved = RepositoryBase.Session.Query<RealEstateUnitVO>().ToList().Single(o => o.Name == "Flat 1");
            Assert.True("Two-room flat" == saved.UnitType?.Name, string.Join(" | ", seen));
            Assert.Equal("Block 1", saved.RealEstate.Name);

            // The lease: the unit, the tenant, and the other fees account from its own picker.
            var picks = new Queue<string>(new[] { "Tenant One", "Other fees" });
            seen = Run<frmLeaseItem>(leaseDriver().On("frmAccountingShow", f =>
            {
                Assert.True(Focus(Field<GridView>(f, "gvSelect"), named(picks.Dequeue())));
                Invoke(f, "SelectedItem");
            }), Menu("frmLeaseItem"), lease =>
            {
                fillLease(lease, "Flat 1");
                Select(lease, "stbOtherFeeAccount");
                Click(lease, "tsLeaseItem", "btnLeaseCreate");
            });
            var leases = leasesOf("Flat 1");
            Assert.True(leases.Count == 1, string.Join(" | ", seen));
            Assert.Equal(new[] { "Block owner", "Block rent", "Block deposits", "Other fees" }, new[] { leases[0].PropertyOwner.Name, leases[0].PropertyRevenue.Name, leases[0].InsuranceAccount.Name, leases[0].OtherFeeAccount.Name });
            Assert.Equal(12000m, leases[0].EntryVoucher.VoucherItems.Where(o => o.Account.Name == "Block rent").Sum(o => o.InputCredit));
        }

        static TemplateHolder _leaseData;

        /// <summary>What the lease tests share: the accounts and the unit type.</summary>
        class TemplateHolder
        {
            public AccountVO Revenue;
            public RealEstateVO Property;
            public RealEstateTemplateVO UnitType;
        }

        /// <summary>
        /// The company data a lease rests on (made as the settings screens would): the local
        /// currency, a contract and an entry voucher type, the real estate setting, a property
        /// with its posting accounts, and a tenant under a group that holds the tenants' account.
        /// </summary>
        static TemplateHolder leaseData()
        {
            if (_leaseData != null) return _leaseData;
            var dao = new RealEstateTemplateDAO();
            // The local currency of the new-company wizard.
            CurrencyVO currency = new CurrencyFDM().GetBy(new CurrencyFDM.Search { Code = "Riyal" }).First();
            var properties = new Dictionary<VoucherVO.VoucherKinds, VoucherPropertiesVO>();
            int n = 1;
            foreach (var kind in new[] { VoucherVO.VoucherKinds.Receipt, VoucherVO.VoucherKinds.EntryVoucher })
            {
                properties[kind] = new VoucherPropertiesVO { Code = n.ToString(), Number = n, IdNumber = n++, SpecialNumber = 1, BookNumber = "A", VoucherKind = kind, LocalName = kind.ToString(), EnglishName = kind.ToString(), IsDefault = 1, IsPost = true, Currency = currency };
                dao.Persist(properties[kind]);
            }
            SettingsFormTests.SaveRealEstateSettings(RealEstateSettingVO.UnearnedRevenueKinds.NoDistribution, "Receipt", "EntryVoucher");

            var data = new TemplateHolder { Revenue = account("Rent revenue") };
            var tenants = account("Tenants", AccountVO.AccountTypes.Recivable);
            data.UnitType = new RealEstateTemplateVO { Code = "SH", Number = 90, LocalName = "محل", EnglishName = "Shop", Kind = RealEstateTemplateVO.Kinds.UnitType, TaxKind = RealEstateTemplateVO.TaxKinds.NoTax };
            dao.Persist(data.UnitType);
            data.Property = new RealEstateVO { Code = "ML", Number = 90, LocalName = "السوق", EnglishName = "Mall", NodeType = RealEstateVO.NodeTypes.Registered, Kind = RealEstateVO.Kinds.Investment,
                PropertyRevenue = data.Revenue, PropertyOwner = account("Owner"), UnearnedRevenue = account("Unearned rent"), TenantInsurance = account("Deposits"), ManagementRevenue = account("Management"), OtherRevenue = account("Other fees") };
            dao.Persist(data.Property);
            var group = new CustomerSupplierVO { Code = "TG", Number = 1, LocalName = "المستأجرون", EnglishName = "Tenants", Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Main, Account = tenants };
            dao.Persist(group);
            dao.Persist(new CustomerSupplierVO { Code = "T1", Number = 2, LocalName = "مستأجر", EnglishName = "Tenant One", Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Sub, Parent = group });
            return _leaseData = data;
        }

        static RealEstateUnitVO shop(string name)
        {
            var data = leaseData();
            var unit = new RealEstateUnitVO { Code = name, Number = new RealEstateUnitDAO().GetLastNumber(), LocalName = name, EnglishName = name, RealEstate = data.Property, UnitType = data.UnitType };
            unit.RentPrices.Add(new RentPriceVO { RentalKind = RentPriceVO.RentalKinds.Yearly, Price = 12000, RealEstateUnit = unit });
            new RealEstateTemplateDAO().Persist(unit);
            return unit;
        }

        static string _unitToPick;

        /// <summary>The lease screen's dialogs: the unit and the tenant.</summary>
        static FormDriver leaseDriver()
        {
            return new FormDriver()
                .On("frmLeaseSelect", f =>
                {
                    var units = Field<GridView>(f, "gvMain");
                    Assert.True(Focus(units, o => ((RealEstateUnitVO)o).Name == _unitToPick), _unitToPick + " is not offered");
                    Assert.Equal(12000m, units.GetRowCellValue(units.FocusedRowHandle, "YearlyRentalPrice"));
                    Invoke(f, "selectFocused");
                })
                .On("frmAccountingShow", f =>
                {
                    Assert.True(Focus(Field<GridView>(f, "gvSelect"), o => ((AppBaseEntity)o).Name == "Tenant One"));
                    Invoke(f, "SelectedItem");
                })
                ;
        }

        /// <summary>
        /// Fills a new lease on frmLeaseItem: the unit through frmLeaseSelect (listed with its
        /// yearly rent, which the lease takes), the tenant through frmAccountingShow, a year from
        /// 1 January 2023 at the yearly rent, and a deposit.
        /// </summary>
        static void fillLease(Form lease, string unit)
        {
            _unitToPick = unit;
            Select(lease, "stbRealEstateUnit");
            // The new lease takes the unit's yearly rent.
            Assert.Equal(12000m, decimal.Parse(Field<TextBox>(lease, "tbLeaseTotalRentalFee").Text));
            Select(lease, "stbLeaseTenant1");
            Field<DateTimePicker>(lease, "dtContractDate").Value = Field<DateTimePicker>(lease, "dtLeaseStartDate").Value = new DateTime(2023, 1, 1);
            Field<DateTimePicker>(lease, "dtLeaseEndDate").Value = new DateTime(2023, 12, 31);
            var rent = Field<TextBox>(lease, "tbLeaseTotalRentalFee");
            rent.Focus();
            rent.Text = "12000";
            Field<TextBox>(lease, "tbInsurance").Text = "1000";
        }

        /// <summary>Shows the lease's Lease tab, where its rental kind and fees are typed.</summary>
        static void leaseTab(Form lease)
        {
            Field<DevExpress.XtraBars.Navigation.TabPane>(lease, "tabPaneLease").SelectedPage = Field<DevExpress.XtraBars.Navigation.TabNavigationPage>(lease, "tabLease");
        }

        /// <summary>Shows the lease's Payments tab, where its payments are added and deleted.</summary>
        static void paymentsTab(Form lease)
        {
            Field<DevExpress.XtraBars.Navigation.TabPane>(lease, "tabPaneLease").SelectedPage = Field<DevExpress.XtraBars.Navigation.TabNavigationPage>(lease, "tabPayments");
        }

        static IList<LeaseVO> leasesOf(string unit)
        {
            RepositoryBase.SessionClear();
            return RepositoryBase.Session.Query<LeaseVO>().ToList().Where(o => o.RealEstateUnit.Name == unit).ToList();
        }

        [Fact]
        public void UnitIsLeasedWithItsEntryVoucher()
        {
            shop("Shop 1");
            var seen = Run<frmLeaseItem>(leaseDriver(), Menu("frmLeaseItem"), lease =>
            {
                fillLease(lease, "Shop 1");
                Click(lease, "tsLeaseItem", "btnLeaseCreate");
            });

            var saved = leasesOf("Shop 1");
            Assert.True(saved.Count == 1, string.Join(" | ", seen));
            LeaseVO leased = saved[0];
            Assert.Equal(LeaseVO.Statuses.Current, leased.Status);
            Assert.Equal(RealEstateUnitVO.Statuses.Rented, leased.RealEstateUnit.Status);
            var entry = leased.EntryVoucher.VoucherItems;
            Assert.Equal(13000m, entry.Sum(o => o.InputDebit));
            Assert.Equal(12000m, entry.Where(o => o.Account.Id == leaseData().Revenue.Id).Sum(o => o.InputCredit));
            Assert.Equal(13000m, entry.Sum(o => o.InputCredit));

            // Reopened from Leases > Edit, its note changed and its other fee emptied: Save shows
            // the error and stores nothing. Then its note and other fee changed and saved: its one
            // entry voucher rebuilt, its rent kept.
            string emptied = null;
            seen = EditLease(new FormDriver().On("frmLeaseItem", lease =>
            {
                if (emptied == null)
                {
                    Field<TextBox>(lease, "tbLeaseNote").Text = "Empty fee";
                    Field<TextBox>(lease, "tbOtherFee").Text = "";
                    Click(lease, "tsLeaseItem", "btnSave");
                    lease.Close();
                    emptied = leasesOf("Shop 1").Single().Note ?? "";
                    return;
                }
                Field<TextBox>(lease, "tbLeaseNote").Text = "Corner shop";
                Field<TextBox>(lease, "tbOtherFee").Text = "250";
                Click(lease, "tsLeaseItem", "btnSave");
                lease.Close();
            }), "Shop 1", 2);
            var changed = leasesOf("Shop 1").Single();
            Assert.NotEqual("Empty fee", emptied);
            Assert.True(changed.Note == "Corner shop", string.Join(" | ", seen));
            Assert.Equal(leased.EntryVoucher.Id, changed.EntryVoucher.Id);
            Assert.Equal(new[] { changed.FinalTotal, 250m, 12000m }, new[] { changed.EntryVoucher.VoucherItems.Sum(o => o.InputCredit), changed.EntryVoucher.VoucherItems.Where(o => o.Account.Name == "Other fees").Sum(o => o.InputCredit), changed.RentalValue });
        }

        /// <summary>
        /// Two contract-only leases made one after the other: the first, opened from Leases > Edit,
        /// shows the second on Next.
        /// </summary>
        [Fact]
        public void OpenedLeaseBrowsesToTheNext()
        {
            foreach (var name in new[] { "Shop 5", "Shop 6" })
            {
                shop(name);
                Run<frmLeaseItem>(leaseDriver(), Menu("frmLeaseItem"), lease =>
                {
                    fillLease(lease, name);
                    Field<WinLookUpEdit>(lease, "cbLeaseType").EditValue = LeaseVO.LeaseTypes.ContractOnly;
                    Click(lease, "tsLeaseItem", "btnLeaseCreate");
                });
            }
            string shown = null;
            var seen = EditLease(new FormDriver().On("frmLeaseItem", lease =>
            {
                Click(lease, "tsLeaseItem", "btnNext");
                shown = Field<TextBox>(lease, "tbLeaseNumber").Text;
                lease.Close();
            }), "Shop 5");
            Assert.True(leasesOf("Shop 6").Single().Number.ToString() == shown, string.Join(" | ", seen));
        }

        /// <summary>
        /// Two units made one after the other: the first, opened from the property's unit list,
        /// shows the second on Next.
        /// </summary>
        [Fact]
        public void OpenedUnitBrowsesToTheNext()
        {
            shop("Shop 7");
            shop("Shop 8");
            string shown = null;
            var seen = Run<RealEstateApp.RealEstateUnit.frmRealEstateUnitList>(new FormDriver().On("frmRealEstateUnit", unit =>
            {
                Click(unit, "tsRealEstateUnit", "btnNext");
                shown = Field<TextBox>(unit, "tbEnglishName").Text;
                unit.Close();
            }), main =>
            {
                global::AppServer.AppCode.AppHelper.Obj = leaseData().Property;
                Menu("frmRealEstateUnitList")(main);
            }, units =>
            {
                Assert.True(Focus(Field<GridView>(units, "gvMain"), o => ((RealEstateUnitVO)o).Name == "Shop 7"));
                Click(units, "tsMain", "btnEdit");
            });
            Assert.True("Shop 8" == shown, string.Join(" | ", seen));
        }

        /// <summary>
        /// Under the CurrentMonth setting the lease's rent is split as LeaseBE computes it: a daily
        /// fee of 12000 / 365 = 32.88, the start month's 30 days (its end less the start) earned
        /// and the other 335 days unearned; the entry voucher posts the two parts.
        /// </summary>
        [Fact]
        public void LeaseRentIsSplitIntoEarnedAndUnearnedParts()
        {
            shop("Shop 3");
            SettingsFormTests.SaveRealEstateSettings(RealEstateSettingVO.UnearnedRevenueKinds.CurrentMonth);
            List<string> seen;
            try
            {
                seen = Run<frmLeaseItem>(leaseDriver(), Menu("frmLeaseItem"), lease =>
                {
                    fillLease(lease, "Shop 3");
                    Click(lease, "tsLeaseItem", "btnLeaseCreate");
                });
            }
            finally
            {
                SettingsFormTests.SaveRealEstateSettings(RealEstateSettingVO.UnearnedRevenueKinds.NoDistribution);
            }
            var saved = leasesOf("Shop 3");
            Assert.True(saved.Count == 1, string.Join(" | ", seen));
            Assert.Equal(new[] { 32.88m, 11014.80m, 985.20m }, new[] { saved[0].DailyRentalFee, saved[0].UnearnedRevenueAmount, saved[0].EarnedRevenueAmount });
            var entry = saved[0].EntryVoucher.VoucherItems;
            Assert.Equal(985.20m, entry.Where(o => o.Account.Id == leaseData().Revenue.Id).Sum(o => o.InputCredit));
            Assert.Equal(11014.80m, entry.Where(o => o.Account.Name == "Unearned rent").Sum(o => o.InputCredit));
            Assert.Equal(13000m, entry.Sum(o => o.InputDebit));
        }

        /// <summary>
        /// The entry voucher type dated 15 Feb 2023 on its screen, a lease opened from the lease list
        /// checks out that day (the user answering Yes): its check-out voucher takes the type's date.
        /// </summary>
        [Fact]
        public void LeaseChecksOutOnItsEntryTypesDate()
        {
            shop("Shop 4");
            Run<frmLeaseItem>(leaseDriver(), Menu("frmLeaseItem"), lease =>
            {
                fillLease(lease, "Shop 4");
                Click(lease, "tsLeaseItem", "btnLeaseCreate");
            });
            var dated = new FormDriver().On("frmVoucherPropertyItem", item =>
            {
                Field<DevExpress.XtraEditors.DateEdit>(item, "dtVoucherDate").DateTime = new DateTime(2023, 2, 15);
                Click(item, "tsItem", "btnSave");
            });
            Accounting.AccountingSteps.RunFromMenu<AccountsProj.Accounts.frmVoucherPropertyIndex>("frmVoucherPropertyIndex", dated, index =>
            {
                Accounting.AccountingSteps.FocusRow<VoucherPropertiesVO>(index, "gvVoucherPropertyIndex", o => o.EnglishName == "EntryVoucher");
                Click(index, "tsVoucherPropertyIndex", "btnEdit");
            });
            var seen = EditLease(Accounting.AccountingSteps.Answering(() => "Yes").On("frmLeaseItem", lease =>
            {
                Field<DateTimePicker>(lease, "dtCheckOutDate").Value = new DateTime(2023, 2, 15);
                Click(lease, "tsLeaseItem", "btnCheckOut");
                lease.Close();
            }), "Shop 4");
            var checkedOut = leasesOf("Shop 4").Single();
            Assert.True(checkedOut.EntryVoucherCheckOut != null, string.Join(" | ", seen));
            Assert.Equal(new DateTime(2023, 2, 15), checkedOut.EntryVoucherCheckOut.VoucherDate);
            Assert.Equal(LeaseVO.Statuses.UnderDemolition, checkedOut.Status);
            // The tenant is credited with the rent of the days not used.
            Assert.Equal(checkedOut.BalanceCheckOut, checkedOut.EntryVoucherCheckOut.VoucherItems.Where(o => o.Account.Name == "Tenants").Sum(o => o.InputCredit));
            Assert.True(checkedOut.BalanceCheckOut > 10000m);
        }

        /// <summary>
        /// A new lease of a unit priced only by the year, its rental kind changed to Monthly: the
        /// end date moves to a month after the start and the rent typed stays.
        /// </summary>
        [Fact]
        public void RentalKindWithNoPriceKeepsTheTypedRent()
        {
            shop("Shop 9");
            Run<frmLeaseItem>(leaseDriver(), Menu("frmLeaseItem"), lease =>
            {
                fillLease(lease, "Shop 9");
                leaseTab(lease);
                var kind = Field<WinComboBox>(lease, "cbLeaseRentalKind");
                kind.Focus();
                kind.SelectedValue = RentPriceVO.RentalKinds.Monthly;
                Assert.Equal(new DateTime(2023, 1, 31), Field<DateTimePicker>(lease, "dtLeaseEndDate").Value);
                Assert.Equal(12000m, decimal.Parse(Field<TextBox>(lease, "tbLeaseTotalRentalFee").Text));
            });
        }

        /// <summary>
        /// On a new lease the daily fee cleared, then 20 typed: the rent is 20 a day over the
        /// lease's days.
        /// </summary>
        [Fact]
        public void ClearedDailyFeeTakesTheFeeTypedNext()
        {
            shop("Shop 10");
            Run<frmLeaseItem>(leaseDriver(), Menu("frmLeaseItem"), lease =>
            {
                fillLease(lease, "Shop 10");
                leaseTab(lease);
                var daily = Field<TextBox>(lease, "tbLeaseDailyRentalFee");
                daily.Focus();
                daily.Text = "";
                daily.Text = "20";
                Assert.Equal(20m * int.Parse(Field<TextBox>(lease, "tbLeaseDaysNumber").Text), decimal.Parse(Field<TextBox>(lease, "tbLeaseTotalRentalFee").Text));
            });
        }

        /// <summary>
        /// On a new lease the end date moved to 30 June: the total shows the rent of the new days
        /// (32.88 a day over 181 days) plus the deposit.
        /// </summary>
        [Fact]
        public void MovedEndDateTotalsTheNewRent()
        {
            shop("Shop 13");
            Run<frmLeaseItem>(leaseDriver(), Menu("frmLeaseItem"), lease =>
            {
                fillLease(lease, "Shop 13");
                leaseTab(lease);
                var end = Field<DateTimePicker>(lease, "dtLeaseEndDate");
                end.Focus();
                end.Value = new DateTime(2023, 6, 30);
                Assert.Equal(5951.28m, decimal.Parse(Field<TextBox>(lease, "tbLeaseTotalRentalFee").Text));
                Assert.Equal(6951.28m, decimal.Parse(Field<TextBox>(lease, "tbFinalTotal").Text));
            });
        }

        /// <summary>
        /// A lease made with a payment of 500 added on its Payments tab (frmVoucher), reopened from
        /// Leases > Edit: its payment, the first and only row, deleted (the user answering Yes)
        /// goes to the recycle bin and leaves the grid.
        /// </summary>
        [Fact]
        public void FirstPaymentOfALeaseIsDeleted()
        {
            shop("Shop 11");
            var cash = account("Lease cash");
            var made = Run<frmLeaseItem>(leaseDriver().On("frmVoucher", voucher =>
            {
                Field<DevExpress.XtraEditors.LookUpEdit>(voucher, "lkpOppositeAccount").EditValue = cash.Id;
                Field<DevExpress.XtraEditors.LookUpEdit>(voucher, "lkpDiscountAccount").EditValue = cash.Id;
                Field<DevExpress.XtraEditors.TextEdit>(voucher, "txtAmount").Text = "500";
                Field<DevExpress.XtraEditors.SimpleButton>(voucher, "btnAddRow").PerformClick();
                Click(voucher, "tsVoucher", "btnSave");
            }), Menu("frmLeaseItem"), lease =>
            {
                fillLease(lease, "Shop 11");
                paymentsTab(lease);
                Field<DevExpress.XtraEditors.SimpleButton>(lease, "btnAddPayment").PerformClick();
                Click(lease, "tsLeaseItem", "btnLeaseCreate");
            });
            var paid = leasesOf("Shop 11").Single().Vouchers;
            Assert.True(paid.Count == 1, string.Join(" | ", made));
            Guid payment = paid[0].Id;
            int left = -1;
            var seen = EditLease(Accounting.AccountingSteps.Answering(() => "Yes").On("frmLeaseItem", lease =>
            {
                paymentsTab(lease);
                var payments = Field<GridView>(lease, "gvPayments");
                payments.FocusedRowHandle = 0;
                Field<DevExpress.XtraEditors.SimpleButton>(lease, "btnDeletePayment").PerformClick();
                left = payments.RowCount;
                lease.Close();
            }), "Shop 11");
            RepositoryBase.SessionClear();
            Assert.True(left == 0 && RepositoryBase.Session.Get<VoucherVO>(payment).IsDeleted, string.Join(" | ", seen));
        }

        /// <summary>
        /// A new lease's payment of 500, not saved yet, picked in the payments grid and edited: the
        /// voucher dialog, which opens it as a new voucher, saves 400 on its own, which the lease
        /// does not take; the user is told.
        /// </summary>
        [Fact]
        public void PaymentNotYetSavedThatIsEditedTellsTheUser()
        {
            shop("Shop 14");
            var cash = account("Lease cash 14");
            var amounts = new Queue<string>(new[] { "500", "400" });
            var seen = Run<frmLeaseItem>(leaseDriver().On("frmVoucher", voucher =>
            {
                Field<DevExpress.XtraEditors.DateEdit>(voucher, "dtVoucherDate").DateTime = new DateTime(2023, 1, 15);
                // The edit opens with no account row, the payment with the tenant's.
                foreach (var box in new[] { "lkpAccount", "lkpOppositeAccount", "lkpDiscountAccount" })
                    Field<DevExpress.XtraEditors.LookUpEdit>(voucher, box).EditValue = Field<DevExpress.XtraEditors.LookUpEdit>(voucher, box).EditValue ?? cash.Id;
                Field<DevExpress.XtraEditors.TextEdit>(voucher, "txtAmount").Text = amounts.Dequeue();
                Field<DevExpress.XtraEditors.SimpleButton>(voucher, "btnAddRow").PerformClick();
                Click(voucher, "tsVoucher", "btnSave");
            }), Menu("frmLeaseItem"), lease =>
            {
                fillLease(lease, "Shop 14");
                paymentsTab(lease);
                Field<DevExpress.XtraEditors.SimpleButton>(lease, "btnAddPayment").PerformClick();
                Field<GridView>(lease, "gvPayments").FocusedRowHandle = 0;
                var lines = Enterprise.Tests.PointOfSale.PointOfSaleFormTests.Lines(Field<DevExpress.XtraGrid.GridControl>(lease, "gcPayments"));
                lines.Focus();
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lines, new object[] { EventArgs.Empty });
                Field<DevExpress.XtraEditors.SimpleButton>(lease, "btnEditPayment").PerformClick();
                for (var end = DateTime.Now.AddMilliseconds(600); DateTime.Now < end; System.Threading.Thread.Sleep(20))
                    Application.DoEvents();
            });
            Assert.True(amounts.Count == 0 && seen.Any(o => o.StartsWith("Form: Info")), string.Join(" | ", seen));
        }

        /// <summary>
        /// A lease reopened from Leases > Edit, its check-out discount typed as 500 and then
        /// cleared: the box shows 0 and Save stores no discount.
        /// </summary>
        [Fact]
        public void ClearedCheckOutDiscountIsSavedAsNone()
        {
            shop("Shop 12");
            Run<frmLeaseItem>(leaseDriver(), Menu("frmLeaseItem"), lease =>
            {
                fillLease(lease, "Shop 12");
                Click(lease, "tsLeaseItem", "btnLeaseCreate");
            });
            string shown = null;
            var seen = EditLease(new FormDriver().On("frmLeaseItem", lease =>
            {
                Field<DevExpress.XtraBars.Navigation.TabPane>(lease, "tabPaneLease").SelectedPage = Field<DevExpress.XtraBars.Navigation.TabNavigationPage>(lease, "tabCkeckOut");
                var discount = Field<TextBox>(lease, "tbDiscount");
                discount.Focus();
                discount.Text = "500";
                discount.Text = "";
                shown = discount.Text;
                Click(lease, "tsLeaseItem", "btnSave");
                lease.Close();
            }), "Shop 12");
            Assert.True(shown == "0" && leasesOf("Shop 12").Single().Discount == 0m, shown + ": " + string.Join(" | ", seen));
        }

        [Fact]
        public void SecondLeaseOfAUnitIsRefused()
        {
            shop("Shop 2");
            var seen = Run<frmLeaseItem>(leaseDriver(), Menu("frmLeaseItem"), first =>
            {
                fillLease(first, "Shop 2");
                Menu("frmLeaseItem")(first.MdiParent);
                var second = Application.OpenForms.OfType<frmLeaseItem>().Last();
                Assert.NotSame(first, second);
                fillLease(second, "Shop 2");
                Click(first, "tsLeaseItem", "btnLeaseCreate");
                Click(second, "tsLeaseItem", "btnLeaseCreate");
            });

            Assert.True(leasesOf("Shop 2").Count == 1, string.Join(" | ", seen));
            // The second is refused (RealEstateUnitIsNotAvailable) after the first is created.
            Assert.Equal(2, seen.Count);
            Assert.StartsWith("Form: Info", seen[1]);
        }

        /// <summary>
        /// frmServerSelect handed the rows to pick in turn, each by a match on the listed object.
        /// </summary>
        static FormDriver picking(params Func<object, bool>[] picks)
        {
            var queue = new Queue<Func<object, bool>>(picks);
            return new FormDriver().On("frmServerSelect", f =>
            {
                Assert.True(Focus(Field<GridView>(f, "gvSelect"), queue.Dequeue()), "not offered");
                Invoke(f, "SelectedItem");
            });
        }

        static Func<object, bool> named(string name)
        {
            return o => ((AppBaseEntity)o).Name == name;
        }

        /// <summary>
        /// A building's two properties listed on frmRealEstateList, sorted by code descending:
        /// Delete on the focused first-numbered one deletes that one.
        /// </summary>
        [Fact]
        public void DeleteInASortedListRemovesTheFocusedProperty()
        {
            var dao = new RealEstateTemplateDAO();
            var building = new RealEstateVO { Code = "SX", Number = 95, LocalName = "برج", EnglishName = "Sort Tower", NodeType = RealEstateVO.NodeTypes.Building };
            dao.Persist(building);
            foreach (var n in new[] { 1, 2 })
                dao.Persist(new RealEstateVO { Code = "SX" + n, Number = 95 + n, LocalName = "Sort " + n, EnglishName = "Sort " + n, NodeType = RealEstateVO.NodeTypes.Registered, Parent = building });
            var seen = Run<RealEstateApp.RealEstates.frmRealEstateList>(new FormDriver(), Menu("frmRealEstateList"), list =>
            {
                var tree = Field<TreeView>(list, "tvRealEstateIndex");
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(o => o.Text.EndsWith("Sort Tower"));
                var grid = Field<GridView>(list, "gvRealEstate");
                grid.Columns["Code"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                grid.RefreshData();
                Assert.Equal("Sort 2", ((RealEstateVO)grid.GetRow(0)).Name);
                Assert.True(Focus(grid, o => ((RealEstateVO)o).Name == "Sort 1"));
                list.ActiveControl = Field<DevExpress.XtraGrid.GridControl>(list, "gcRealEstateIndex");
                Click(list, "tsRealEstateIndex", "btnDelete");
                // Unsorted again, so the layout saved on closing leaves the next lists unsorted.
                grid.Columns["Code"].SortOrder = DevExpress.Data.ColumnSortOrder.None;
            });
            RepositoryBase.SessionClear();
            Assert.True(new[] { "Sort 2" }.SequenceEqual(RepositoryBase.Session.Query<RealEstateVO>().ToList().Where(o => o.Code.StartsWith("SX") && o.Code != "SX").Select(o => o.Name)), string.Join(" | ", seen));
        }

        [Fact]
        public void RequestBecomesAJobThatMovesThroughItsStages()
        {
            leaseData();
            var dao = new MaintenanceRequestDAO();
            var requestType = new MaintenanceRequestPropertyVO { Code = "R", Number = 1, IdNumber = 1, LocalName = "إصلاح", EnglishName = "Repairs" };
            var jobType = new MaintenanceJobPropertyVO { Code = "J", Number = 1, IdNumber = 1, LocalName = "ورشة", EnglishName = "Workshop" };
            dao.Persist(requestType);
            dao.Persist(jobType);
            int n = 1;
            foreach (var stage in new[] { "Received", "Repaired" })
                dao.Persist(new MaintenanceStageVO { Code = "S" + n, Number = n, IdNumber = n++, LocalName = stage, EnglishName = stage });
            dao.Persist(new MaintenanceModuleVO { Code = "K1", Number = 1, LocalName = "شاشة", EnglishName = "Screen repair", ModuleType = MaintenanceModuleVO.ModuleTypes.MaintenanceKindModule, NodeType = AccountVO.NodeTypes.SubAccount });
            dao.Persist(new MaintenanceModuleVO { Code = "M1", Number = 3, LocalName = "طراز", EnglishName = "Model X", ModuleType = MaintenanceModuleVO.ModuleTypes.MaintenanceModelModule, NodeType = AccountVO.NodeTypes.SubAccount });
            dao.Persist(new MaintenanceModuleVO { Code = "P1", Number = 5, LocalName = "شاشة جديدة", EnglishName = "New screen", ModuleType = MaintenanceModuleVO.ModuleTypes.MaintenancePartModule, NodeType = AccountVO.NodeTypes.SubAccount });
            dao.Persist(new MaintenanceModuleVO { Code = "D1", Number = 4, LocalName = "كسر", EnglishName = "Cracked", ModuleType = MaintenanceModuleVO.ModuleTypes.MaintenanceDefectiveModule, NodeType = AccountVO.NodeTypes.SubAccount });
            dao.Persist(new MaintenanceModuleVO { Code = "E1", Number = 2, LocalName = "هاتف", EnglishName = "Phone", ModuleType = MaintenanceModuleVO.ModuleTypes.MaintenanceElementModule, NodeType = AccountVO.NodeTypes.SubAccount });

            var seen = Run<MaintenanceApp.MaintenanceRequest.frmMaintenanceRequest>(picking(named("Tenant One"), named("Phone"), named("Model X"), named("Screen repair"), named("New screen"), named("Cracked")),
                main => new frmRunForm().ShowForm("frmMaintenanceRequest", main, requestType.Id), request =>
                {
                    Select(request, "stbCustomer");
                    Select(request, "stbMaintenanceElement");
                    Select(request, "stbMaintenanceModel");
                    Select(request, "stbMaintenanceKind");
                    Select(request, "stbMaintenancePart");
                    Select(request, "stbMaintenanceDefective");
                    Click(request, "tsMain", "btnSave");
                });
            RepositoryBase.SessionClear();
            var saved = RepositoryBase.Session.Query<MaintenanceRequestVO>().ToList();
            Assert.True(saved.Count == 1, string.Join(" | ", seen));
            // Reopened with Last, its quantity changed and saved again.
            seen = Run<MaintenanceApp.MaintenanceRequest.frmMaintenanceRequest>(new FormDriver(), main => new frmRunForm().ShowForm("frmMaintenanceRequest", main, requestType.Id), request =>
            {
                Click(request, "tsMain", "btnLast");
                Field<GridView>(request, "gvMain").SetRowCellValue(0, "Quantity", 3m);
                Click(request, "tsMain", "btnSave");
            });
            RepositoryBase.SessionClear();
            Assert.True(RepositoryBase.Session.Query<MaintenanceRequestKindVO>().Single().Quantity == 3m, string.Join(" | ", seen));

            seen = Run<MaintenanceApp.MaintenanceJob.frmMaintenanceJob>(picking(o => ((MaintenanceRequestVO)o).Id == saved[0].Id, named("Received"), named("Repaired")),
                main => new frmRunForm().ShowForm("frmMaintenanceJob", main, jobType.Id), job =>
                {
                    Select(job, "stbMaintenanceRequest");
                    Field<GridView>(job, "gvMain").FocusedRowHandle = 0;
                    Select(job, "stbMaintenanceStage");
                    Click(job, "tsMain", "btnSave");
                    // Reopened (Last loads the stored job), Repaired and Completed.
                    Click(job, "tsMain", "btnLast");
                    Field<GridView>(job, "gvMain").FocusedRowHandle = 0;
                    Select(job, "stbMaintenanceStage");
                    Field<WinComboBox>(job, "cbStatus").SelectedValue = MaintenanceJobVO.Statuses.Completed;
                    Click(job, "tsMain", "btnSave");
                });
            RepositoryBase.SessionClear();
            var jobs = RepositoryBase.Session.Query<MaintenanceJobVO>().ToList();
            Assert.True(jobs.Count == 1, string.Join(" | ", seen));
            Assert.Equal(saved[0].Id, jobs[0].MaintenanceRequest.Id);
            Assert.True(jobs[0].Status == MaintenanceJobVO.Statuses.Completed, string.Join(" | ", seen));
            var detail = jobs[0].MaintenanceJobDetails.Single();
            Assert.Equal(new[] { "Screen repair", "Repaired", "Tenant One" }, new[] { detail.MaintenanceKind.Name, detail.MaintenanceJobStage.MaintenanceStage.Name, jobs[0].Customer.Name });

            // The request deleted from its list, a reason typed.
            seen = Run<MaintenanceApp.MaintenanceRequest.frmMaintenanceRequestList>(new FormDriver().On("frmDeleteConfirmation", f =>
            {
                var confirm = typeof(global::AppServer.BaseForm.frmAppDeleteConfirmation);
                ((TextBox)confirm.GetField("tbDeletedReason", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Text = "Withdrawn";
                ((Button)confirm.GetField("btnYes", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).PerformClick();
            }), Menu("frmMaintenanceRequestList"), list =>
            {
                Field<WinComboBox>(list, "cbStatus").SelectedIndex = 0;
                Click(list, "tsMaintenanceRequestList", "btnRefresh");
                Assert.True(Focus(Field<GridView>(list, "gvMaintenanceRequestList"), o => ((MaintenanceRequestVO)o).Id == saved[0].Id));
                Click(list, "tsMaintenanceRequestList", "btnDelete");
            });
            RepositoryBase.SessionClear();
            var deleted = RepositoryBase.Session.Get<MaintenanceRequestVO>(saved[0].Id);
            Assert.True(deleted.IsDeleted, string.Join(" | ", seen));
            Assert.Equal("Withdrawn", deleted.DeletedReason);
        }

        [Fact]
        public void ContractIsMadeForACustomerThenCancelled()
        {
            leaseData();
            var property = new MaintenanceContractPropertyVO { Code = "C", Number = 1, IdNumber = 1, IsDefault = 1, LocalName = "صيانة", EnglishName = "Service" };
            new MaintenanceRequestDAO().Persist(property);
            Form window = null;
            string code = null;
            var driver = picking(named("Tenant One"), o => ((MaintenanceContractVO)o).Code == code)
                .On("frmContractCancel", f =>
                {
                    Select(f, "stbMaintenanceContract");
                    Field<DateTimePicker>(f, "dtCanceledDate").Value = new DateTime(2023, 1, 20);
                    Click(f, "tsMain", "btnSave");
                    f.Close();
                });
            var seen = Run<MaintenanceApp.MaintenanceContract.frmMaintenanceContract>(driver, main => new frmRunForm().ShowForm("frmMaintenanceContract", window = main, property.Id), contract =>
            {
                Select(contract, "stbCustomer");
                code = Field<TextBox>(contract, "tbCode").Text;
                Click(contract, "tsMaintenanceContract", "btnSave");
                // The cancellation is a dialog of the menu (frmRunForm.ShowFormDialog).
                Menu("frmContractCancel")(window);
            });
            RepositoryBase.SessionClear();
            var saved = RepositoryBase.Session.Query<MaintenanceContractVO>().ToList();
            Assert.True(saved.Count == 1, string.Join(" | ", seen));
            Assert.Equal("Tenant One", saved[0].Customer.Name);
            Assert.Equal(MaintenanceContractVO.Statuses.Canceled, saved[0].Status);
            Assert.Equal(new DateTime(2023, 1, 20), saved[0].CanceledDate);
            Assert.Equal(saved[0].Id, RepositoryBase.Session.Query<ContractCancelVO>().Single().MaintenanceContract.Id);
        }
    }
}
