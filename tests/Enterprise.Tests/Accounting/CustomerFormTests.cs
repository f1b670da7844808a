using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccountsProj.Accounts;
using AccountsProj.Accounts.Representative;
using AppMain.Commons;
using Data;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using DevExpress.XtraEditors;
using Enterprise.Tests.AppServer;
using FDM.Accounts;
using Xunit;
using static Enterprise.Tests.Accounting.AccountingSteps;

namespace Enterprise.Tests.Accounting
{
    /// <summary>
    /// The customer / supplier and representative screens of 001_AccountsProj under Xvfb, opened
    /// through AppMain's dispatcher (frmRunForm) or their callers: frmCustSuppIndex with
    /// frmCustSuppItem adds, edits and deletes a customer of a customer group; frmRepresentativeList
    /// with frmRepresentativeItem adds a group and a representative in it, edits and deletes it; the
    /// index's Contact Report (frmContactReport) lists the focused customer's contacts; the index's
    /// Transfer (frmCustomerSupplierTransfer) moves a customer to another group with its January
    /// 2023 sale; frmInvoice's customer picker (frmAccountingShow) adds a customer in
    /// frmCustomerSimple, and its shipping address box picks a contact in frmContactSelect; the
    /// index's radial menu Payment and Receipt do nothing on an empty group; the index's Print reload
    /// by code (CustomerSupplierFDM) fetches a customer whose code follows 4000 others.
    /// </summary>
    public class CustomerFormTests : IClassFixture<TestDatabase>
    {
        public CustomerFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            TestLogin.ManagerA();
        }

        static CustomerSupplierVO _group;

        /// <summary>Once per database: a customer group, on a company whose customer settings were never saved.</summary>
        static CustomerSupplierVO CustomerGroup()
        {
            if (_group != null)
                return _group;
            return _group = NewCustomerGroup("Retail", 10001);
        }

        [Fact]
        public void CustomerAddedEditedDeletedThroughTheIndex()
        {
            CustomerSupplierVO group = CustomerGroup();
            string stage = null;
            var driver = new FormDriver().On("frmCustSuppItem", item =>
            {
                if (stage == "edit")
                    Assert.Equal("Ali", Field<TextEdit>(item, "txtEnglishName").Text);
                Field<TextEdit>(item, "txtName").Text = stage;
                Field<TextEdit>(item, "txtEnglishName").Text = stage == "edit" ? "Ali Hasan" : "Ali";
                Field<TextEdit>(item, "txtCellPhone").Text = "0500000001";
                FormDriver.Click(item, "tsItem", "btnSave");
            });
            RunFromMenu<frmCustSuppIndex>("CustSuppIndex", driver, index =>
            {
                stage = "add";
                FormDriver.Click(index, "tsCustSuppIndex", "btnAdd");
                WaitFor(() => Rows<CustomerSupplierVO>(index, "gvCustSuppIndex").Any(o => o.EnglishName == "Ali"));
                var ali = Rows<CustomerSupplierVO>(index, "gvCustSuppIndex").Single(o => o.EnglishName == "Ali");
                Assert.Equal("0500000001", ali.CellPhone);
                // Added into the group chosen in the tree, posting to its account.
                CustomerSupplierVO saved = new CustomerSupplierFDM().GetCustomerSupplierBy(ali.Id);
                Assert.Equal(group.Id, saved.Parent.Id);
                Assert.NotNull(new CustomerSupplierFDM().GetCustomerSupplierAccoun(saved));

                stage = "edit";
                FocusRow<CustomerSupplierVO>(index, "gvCustSuppIndex", o => o.Id == ali.Id);
                FormDriver.Click(index, "tsCustSuppIndex", "btnEdit");
                WaitFor(() => Rows<CustomerSupplierVO>(index, "gvCustSuppIndex").Any(o => o.EnglishName == "Ali Hasan"));

                FocusRow<CustomerSupplierVO>(index, "gvCustSuppIndex", o => o.Id == ali.Id);
                FormDriver.Click(index, "tsCustSuppIndex", "btnDelete");
                WaitFor(() => !Rows<CustomerSupplierVO>(index, "gvCustSuppIndex").Any(o => o.Id == ali.Id));
                Assert.Null(new CustomerSupplierFDM().GetCustomerSupplierBy(ali.Id));
            });
        }
        [Fact]
        public void SupplierGetsAnAccountOfItsOwnWhenTheSettingsAskForIt()
        {
            CustomerGroup();
            // The customer settings page: an account for each supplier.
            using (var host = new Form())
            {
                var settings = new global::Settings.Accounting.ucCustomerSupplier { Dock = DockStyle.Fill };
                host.Controls.Add(settings);
                new FormDriver().Run(host, () =>
                {
                    Field<CheckBox>(settings, "cbAccountForeachSupplier").Checked = true;
                    Field<CheckBox>(settings, "cbCreditLimitShowMessage").Checked = true;
                    Field<Button>(settings, "btnSave").PerformClick();
                    host.Close();
                });
            }
            // An account typed with the code the next main account would take.
            var accounts = new AccountFDM();
            AccountVO typed = accounts.GetNewAccount(Root());
            typed.Code = accounts.GetNewAccount(null).Code;
            typed.LocalName = typed.EnglishName = "Typed Code";
            accounts.Persist(typed);
            CustomerSupplierVO vendors = NewCustomerGroup("Vendors", 20002, CustomerSupplierVO.Kinds.Supplier);
            // The group's main account takes a code no other account has.
            Assert.Single(new global::Data.DAO.Accounts.AccountDAO().GetAll(), o => o.Code == new CustomerSupplierFDM().GetCustomerSupplierBy(vendors.Id).Account.Parent.Code);
            // A supplier added in the index with its group node (or "All", no group) chosen.
            FormDriver AddSupplier(string name, Func<TreeView, TreeNode> node)
            {
                var driver = new FormDriver().On("frmCustSuppItem", item =>
                {
                    Field<TextEdit>(item, "txtName").Text = Field<TextEdit>(item, "txtEnglishName").Text = name;
                    FormDriver.Click(item, "tsItem", "btnSave");
                    if (!item.IsDisposed) item.Close();
                });
                RunFromMenu<frmCustSuppIndex>("frmsupplierIndex", driver, index =>
                {
                    var tree = Field<TreeView>(index, "tvCustSuppIndex");
                    WaitForRefresh(index);
                    tree.SelectedNode = node(tree);
                    WaitForRefresh(index);
                    FormDriver.Click(index, "tsCustSuppIndex", "btnAdd");
                });
                return driver;
            }
            var closed = AddSupplier("Paper Co", tree => tree.Nodes.Find(vendors.Id.ToString(), true).Single()).Closed;
            var fdm = new CustomerSupplierFDM();
            var paper = fdm.GetAll(CustomerSupplierVO.Kinds.Supplier, CustomerSupplierVO.NodeTypes.Sub).SingleOrDefault(o => o.EnglishName == "Paper Co");
            Assert.True(paper != null, string.Join(" | ", closed));
            paper = fdm.GetCustomerSupplierBy(paper.Id);
            vendors = fdm.GetCustomerSupplierBy(vendors.Id);
            Assert.Equal(vendors.Id, paper.Parent.Id);
            // Its own ledger account, beside the group's under the group's main account.
            Assert.NotNull(paper.Account);
            Assert.NotEqual(vendors.Account.Id, paper.Account.Id);
            Assert.Equal(vendors.Account.Parent.Id, paper.Account.Parent.Id);

            // A supplier without a group saves with an account of its own.
            closed = AddSupplier("Ink Co", tree => tree.Nodes[0]).Closed;
            var ink = fdm.GetAll(CustomerSupplierVO.Kinds.Supplier, CustomerSupplierVO.NodeTypes.Sub).SingleOrDefault(o => o.EnglishName == "Ink Co");
            Assert.True(ink != null, string.Join(" | ", closed));
            Assert.NotNull(fdm.GetCustomerSupplierBy(ink.Id).Account);
        }

        static void FocusNode(frmRepresentativeList list, string englishName)
        {
            var tree = Field<DevExpress.XtraTreeList.TreeList>(list, "tvRepresentative");
            tree.FocusedNode = tree.GetNodeList().Single(n => ((RepresentativeVO)tree.GetDataRecordByNode(n)).EnglishName == englishName);
            // A click on the tree loads the focused group's representatives into the grid.
            list.GetType().GetMethod("tvRepresentative_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { tree, EventArgs.Empty });
        }

        [Fact]
        public void RepresentativeAddedEditedDeletedThroughTheList()
        {
            string stage = null;
            Guid parentShown = Guid.Empty;
            var driver = new FormDriver().On("frmRepresentativeItem", item =>
            {
                parentShown = (Guid?)Field<LookUpEdit>(item, "lkpParent").EditValue ?? Guid.Empty;
                Field<TextEdit>(item, "txtName").Text = stage;
                Field<TextEdit>(item, "txtEnglishName").Text = stage;
                FormDriver.Click(item, "tsItem", "btnSave");
            });
            RunFromMenu<frmRepresentativeList>("frmRepresentativeList", driver, list =>
            {
                // Added with "All" focused: a group of the tree.
                stage = "North";
                FormDriver.Click(list, "tsRepresentative", "btnAdd");
                FocusNode(list, "North");
                Guid north = ((RepresentativeVO)Field<DevExpress.XtraTreeList.TreeList>(list, "tvRepresentative").GetDataRecordByNode(
                    Field<DevExpress.XtraTreeList.TreeList>(list, "tvRepresentative").FocusedNode)).Id;
                // Added with the group focused: a representative of it, in the grid.
                stage = "Sami";
                FormDriver.Click(list, "tsRepresentative", "btnAdd");
                Assert.Equal(north, parentShown);
                FocusNode(list, "North");
                var sami = Rows<RepresentativeVO>(list, "gvRepresentative").Single();
                Assert.Equal("Sami", sami.EnglishName);

                stage = "Sami Omar";
                FocusRow<RepresentativeVO>(list, "gvRepresentative", o => o.Id == sami.Id);
                FormDriver.Click(list, "tsRepresentative", "btnEdit");
                FocusNode(list, "North");
                Assert.Equal("Sami Omar", Rows<RepresentativeVO>(list, "gvRepresentative").Single().EnglishName);
                Assert.Equal(north, new FDM.Accounts.Representative.RepresentativeFDM().GetRepresentativeBy(sami.Id).Parent.Id);
                // No customer was picked in its customer box: none is saved.
                Assert.Null(new FDM.Accounts.Representative.RepresentativeFDM().GetRepresentativeBy(sami.Id).CustomerSupplier);

                FocusRow<RepresentativeVO>(list, "gvRepresentative", o => o.Id == sami.Id);
                FormDriver.Click(list, "tsRepresentative", "btnDelete");
                FocusNode(list, "North");
                Assert.Empty(Rows<RepresentativeVO>(list, "gvRepresentative"));
            });
        }
        /// <summary>A customer of group saved as the customer screen saves it, with one contact (an address).</summary>
        static CustomerSupplierVO NewCustomer(CustomerSupplierVO group, string name, string contact)
        {
            var fdm = new CustomerSupplierFDM();
            var customer = fdm.GetNewCustSupp(fdm.GetCustomerSupplierBy(group.Id), CustomerSupplierVO.Kinds.Customer);
            customer.LocalName = customer.EnglishName = name;
            // Own numbers: a group emptied by a transfer numbers its next member as its first again.
            customer.Number = 300000 + name.Length * 100 + name[0];
            customer.Code = customer.Number.ToString();
            customer.ContactList = new List<ContactVO>
            {
                new ContactVO { LocalName = contact, EnglishName = contact, CellPhone = "0551234567", CustomerSupplier = customer }
            };
            fdm.Persist(customer, false);
            return fdm.GetAll(CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.Sub).Single(o => o.EnglishName == name);
        }

        static void WaitForRow(frmCustSuppIndex index, Guid id)
        {
            WaitFor(() => Rows<CustomerSupplierVO>(index, "gvCustSuppIndex").Any(o => o.Id == id));
            // The screen's own queries share the session with a load still running (first-commit Task.Run).
            WaitForRefresh(index);
            FocusRow<CustomerSupplierVO>(index, "gvCustSuppIndex", o => o.Id == id);
        }

        [Fact]
        public void ContactReportListsTheFocusedCustomersContacts()
        {
            CustomerSupplierVO customer = NewCustomer(CustomerGroup(), "Omar", "Omar Warehouse");
            NewCustomer(CustomerGroup(), "Huda", "Huda Office");
            RunFromMenu<frmCustSuppIndex>("CustSuppIndex", new FormDriver().KeepOpen("frmContactReport"), index =>
            {
                WaitForRow(index, customer.Id);
                FormDriver.Click(index, "tsCustSuppIndex", "btnContactReport");
                var report = Application.OpenForms.OfType<frmContactReport>().Single();
                try
                {
                    var contact = Rows<ContactVO>(report, "gvContactReport").Single();
                    Assert.Equal("Omar Warehouse", contact.EnglishName);
                    Assert.Equal("0551234567", contact.CellPhone);
                    Assert.Equal("Omar", contact.CustomerSupplier.EnglishName);
                }
                finally { report.Close(); }
            });
        }

        [Fact]
        public void CustomersReloadedByMoreThan4000CodesAreAllFetched()
        {
            CustomerSupplierVO customer = NewCustomer(CustomerGroup(), "Rashid", "Rashid Store");
            var fdm = new CustomerSupplierFDM();
            IList<CustomerSupplierVO> grid = fdm.GetAll(CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.Sub);
            // The index's Print reloads its rows by code in slices of 2000: the customer's code comes after 4000 others.
            List<string> codes = Enumerable.Range(1, 4000).Select(i => "P" + i).Concat(new[] { customer.Code }).ToList();
            Assert.Contains(fdm.GetCustomerSuppliersBy(codes, true, grid), o => o.Id == customer.Id);
        }

        [Fact]
        public void CustomerTransferredToAnotherGroup()
        {
            CustomerSupplierVO retail = CustomerGroup();
            var fdm = new CustomerSupplierFDM();
            CustomerSupplierVO wholesale = NewCustomerGroup("Wholesale", 20001);
            CustomerSupplierVO customer = NewCustomer(retail, "Nasser", "Nasser Shop");
            // A credit sale of 500 on 10 Jan 2023 on the customer, posted to its group's account.
            Currencies();
            var accountFDM = new AccountFDM();
            AccountVO sales = accountFDM.GetNewAccount(null);
            sales.LocalName = sales.EnglishName = "Customer Sales";
            sales.Type = AccountVO.NodeTypes.Sub;
            accountFDM.Persist(sales);
            sales = accountFDM.GetBy(AccountVO.NodeTypes.Sub, "Customer Sales").Single(o => o.EnglishName == "Customer Sales");
            var voucherFDM = new VoucherFDM();
            if (voucherFDM.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher) == null)
                new VoucherPropertiesFDM().CreateDefualtVouchers();
            VoucherVO voucher = voucherFDM.GetNew(VoucherVO.VoucherKinds.EntryVoucher, voucherFDM.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher));
            voucher.VoucherDate = new DateTime(2023, 1, 10);
            voucher.VoucherItems = new List<VoucherItemVO>
            {
                new VoucherItemVO { Account = fdm.GetCustomerSupplierAccoun(fdm.GetCustomerSupplierBy(customer.Id)), InputDebit = 500, CustomerSupplier = customer, VoucherMain = voucher },
                new VoucherItemVO { Account = sales, InputCredit = 500, VoucherMain = voucher }
            };
            voucherFDM.Persist(voucher);
            var driver = new FormDriver().On("frmCustomerSupplierTransfer", transfer =>
            {
                // The focused customer comes ticked, from its own group.
                Assert.Equal(retail.Id, Field<LookUpEdit>(transfer, "lkpFromCategory").EditValue);
                Assert.True(Rows<CustomerSupplierVO>(transfer, "gvCustomerSupplier").Single(o => o.Id == customer.Id).IsToTransfer);
                Field<LookUpEdit>(transfer, "lkpToCategory").EditValue = wholesale.Id;
                Field<Button>(transfer, "btnTransfer").PerformClick();
                Assert.DoesNotContain(Rows<CustomerSupplierVO>(transfer, "gvCustomerSupplier"), o => o.Id == customer.Id);
                transfer.Close();
            });
            RunFromMenu<frmCustSuppIndex>("CustSuppIndex", driver, index =>
            {
                WaitForRow(index, customer.Id);
                FormDriver.Click(index, "tsCustSuppIndex", "btnTransfer");
                // In the new group the customer shows with its sale, which moved to that group's account.
                var tree = Field<TreeView>(index, "tvCustSuppIndex");
                // A refresh asked for while one loads is dropped: the transfer's refresh ends first.
                WaitForRefresh(index);
                tree.SelectedNode = tree.Nodes.Find(wholesale.Id.ToString(), true).Single();
                WaitForRow(index, customer.Id);
                Assert.Equal(500m, Rows<CustomerSupplierVO>(index, "gvCustSuppIndex").Single(o => o.Id == customer.Id).Account.LocalDebit);
            });
            Assert.Equal(wholesale.Id, fdm.GetCustomerSupplierBy(customer.Id).Parent.Id);
            // No line of the customer stays off the new group's account.
            Assert.Empty(new global::Data.DAO.Accounts.VoucherDAO().GetvoucherItemsBy(customer, fdm.GetCustomerSupplierBy(wholesale.Id).Account));
        }
        [Fact]
        public void CustomerAddedInTheSimpleFormFromTheInvoicesCustomerPicker()
        {
            CustomerSupplierVO group = CustomerGroup();
            CustomerSupplierVO customer = NewCustomer(group, "Fahad", "Fahad Home");
            // frmInvoice's customer box opens this picker with the invoice type's properties.
            var picker = new AccountsProj.Common.frmAccountingShow(AccountsProj.Common.frmAccountingShow.Kinds.Customer, null,
                new global::Data.VO.Store.InvoicePropertiesVO { CustomerFormType = global::Data.VO.Store.InvoicePropertiesVO.CustomerFormTypes.Simple });
            var driver = new FormDriver().On("frmCustomerSimple", simple =>
            {
                Field<Control>(simple, "tbLocalName").Text = "Karim";
                Field<Control>(simple, "tbCellPhone").Text = "0509876543";
                FormDriver.Click(simple, "tsCustSupp", "btnSave");
                simple.Close();
            });
            driver.Run(picker, () =>
            {
                WaitFor(() => Rows<CustomerSupplierVO>(picker, "gvSelect").Any(o => o.Id == customer.Id));
                FocusRow<CustomerSupplierVO>(picker, "gvSelect", o => o.Id == customer.Id);
                picker.GetType().GetMethod("btnNew_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { picker, EventArgs.Empty });
                WaitFor(() => Rows<CustomerSupplierVO>(picker, "gvSelect").Any(o => o.LocalName == "Karim"));
                picker.Close();
            });
            // A new customer has no discount card expiry date: the form opened it without an error.
            Assert.DoesNotContain(driver.Closed, o => o.Contains("Nullable object"));
            // Saved in the focused customer's group.
            var karim = new CustomerSupplierFDM().GetAll(CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.Sub).Single(o => o.LocalName == "Karim");
            Assert.Equal(group.Id, karim.Parent.Id);
            Assert.Equal("0509876543", karim.CellPhone);
        }
        [Fact]
        public void SimpleFormKeepsItsCustomerWhenPreviousFindsNone()
        {
            CustomerSupplierVO group = CustomerGroup();
            // No customer holds the number just before this one.
            CustomerSupplierVO customer = NewCustomer(group, "Zaid", "Zaid Home");
            var driver = new FormDriver().On("frmCustomerSimple", simple =>
            {
                FormDriver.Click(simple, "tsCustSupp", "btnPrevious");
                Field<Control>(simple, "tbCellPhone").Text = "0501112222";
                FormDriver.Click(simple, "tsCustSupp", "btnSave");
                simple.Close();
            });
            using (var host = new Form())
                driver.Run(host, () => { new frmCustomerSimple().ShowForm(customer.Id, group, CustomerSupplierVO.Kinds.Customer); host.Close(); });
            Assert.Equal("0501112222", new CustomerSupplierFDM().GetCustomerSupplierBy(customer.Id).CellPhone);
        }
        static void Invoke(Form form, string method)
        {
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        [Fact]
        public void PaymentAndReceiptOfTheRadialMenuDoNothingWithNoCustomerFocused()
        {
            CustomerSupplierVO empty = NewCustomerGroup("No Members", 30003);
            RunFromMenu<frmCustSuppIndex>("CustSuppIndex", new FormDriver(), index =>
            {
                var tree = Field<TreeView>(index, "tvCustSuppIndex");
                WaitForRefresh(index);
                tree.SelectedNode = tree.Nodes.Find(empty.Id.ToString(), true).Single();
                // The group's load (none) replaces the rows shown before.
                WaitFor(() => Rows<CustomerSupplierVO>(index, "gvCustSuppIndex").Count == 0);
                WaitForRefresh(index);
                // The radial menu's Payment and Receipt on the empty grid.
                foreach (string item in new[] { "barButtonItem1_ItemClick", "barButtonItem2_ItemClick" })
                    index.GetType().GetMethod(item, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(index, new object[] { index, null });
            });
        }

        [Fact]
        public void ShippingAddressPickedFromTheInvoiceCustomersContacts()
        {
            CustomerSupplierVO customer = NewCustomer(CustomerGroup(), "Salem", "Salem Depot");
            // A sales invoice type, as InvoiceFormTests sets one up: company branch, invoice settings, currency, store, tax.
            var dao = new global::Data.DAO.Settings.CustomerSupplierSettingDAO();
            dao.Persist(new global::Data.VO.Commons.BranchVO { Code = "C1", LocalName = "Company", EnglishName = "Company", Type = global::Data.VO.Commons.BranchVO.Types.Company });
            Enterprise.Tests.Settings.SettingsFormTests.SaveInvoiceSettings(global::Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Periodc);
            CurrencyVO local = Currencies();
            var store = new global::Data.VO.Store.StoreVO { Code = "1", Number = 1, LocalName = "Main", EnglishName = "Main", Kind = global::Data.VO.Store.StoreVO.Kinds.Store, Type = global::Data.VO.Store.StoreVO.NodeTypes.Sub, IsMain = true };
            dao.Persist(store);
            var tax = new global::Data.VO.Accounts.TaxVO { Code = "VAT", LocalName = "VAT", EnglishName = "VAT", TaxKind = global::Data.VO.Accounts.TaxVO.TaxKinds.Sale, PercentageTax = 15 };
            dao.Persist(tax);
            var property = new global::Data.VO.Store.InvoicePropertiesVO { Code = "SAL", LocalName = "SAL", EnglishName = "SAL", InvoiceKind = global::Data.VO.Store.InvoiceVO.Kinds.Sales, IsDefault = 1, Currency = local, Store = store, DefaultTax = tax };
            dao.Persist(property);

            var driver = new FormDriver().KeepOpen("frmInvoice")
                .On("frmAccountingShow", picker =>
                {
                    WaitFor(() => Rows<CustomerSupplierVO>(picker, "gvSelect").Any(o => o.Id == customer.Id));
                    FocusRow<CustomerSupplierVO>(picker, "gvSelect", o => o.Id == customer.Id);
                    Invoke(picker, "gvSelect_DoubleClick");
                })
                .On("frmContactSelect", select =>
                {
                    FocusRow<ContactVO>(select, "gvContact", o => o.EnglishName == "Salem Depot");
                    // A double click on the row (Mono's ToolStripItem.PerformClick raises no ItemClicked on a plain ToolStrip).
                    Invoke(select, "gvContact_DoubleClick");
                });
            using (var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 })
                driver.Run(host, () =>
                {
                    new frmRunForm().ShowForm("frmInvoice", host, property.Id);
                    var invoice = Application.OpenForms.OfType<AccountsProj.Store.frmInvoice>().Last();
                    try
                    {
                        WaitFor(() => invoice._invoice != null && !Field<bool>(invoice, "cbTypeSkip"));
                        Invoke(invoice, "stbCustomer_SelectClick");
                        Assert.Equal(customer.Id, invoice._invoice.CustomerSupplier.Id);
                        Invoke(invoice, "stbShippingAddress_SelectClick");
                        Assert.Equal("Salem Depot", invoice._invoice.ShippingAddress.EnglishName);
                        Assert.Equal("Salem Depot", Field<Control>(invoice, "stbShippingAddress").Text);
                    }
                    finally { invoice.Close(); host.Close(); }
                });
        }
    }
}
