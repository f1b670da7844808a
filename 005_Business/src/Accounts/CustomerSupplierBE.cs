/*
 * Handles customer and supplier records in the business layer. It builds new records and their
 * numbers, checks and saves them with a ledger account created as needed, and moves records to
 * another group together with their vouchers, invoices, orders and teacher links. It also loads
 * records in batches of codes, totals account balances, checks credit limits, imports rows from a
 * DataTable and fills fields from ID card data. Persist is the central save path: ImportFromExcel
 * calls it once per row, and GetNewCustSupp relies on GetCustomerSupplierCode for numbering. All
 * methods share the one dao field for lookups, saves and single-field updates.
 */
using System.Collections.Generic;
using System.Linq;
using Business.Commons;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.DAO.Settings;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Settings;
using Data.VO.Store;
using Data.DAO.Store;
using Data.VO.HR;
using AE.EmiratesId.IdCard.DataModels;
using System.ServiceModel;
using System;
using System.Data;
using Plugins;
using Plugins.IDReaderUAE2;
using Data.DAO;

namespace Business.Accounts
{
    /// <summary>
    /// One class serves both customers and suppliers; the record's Kind picks the default accounts,
    /// settings and credit-limit rules used below.
    /// </summary>
    public class CustomerSupplierBE: BaseBE<CustomerSupplierVO>
    {
        /// <summary>
        /// Shared data access object. Its Update(vo, path, value) is also used here on order,
        /// invoice, voucher-item and account objects, not only on customer or supplier records.
        /// </summary>
        CustomerSupplierDAO dao = new CustomerSupplierDAO();

        /// <summary>
        /// Returns an unsaved record that is active, sits under the given parent, takes the
        /// parent's branch when it has one, and is numbered by GetCustomerSupplierCode.
        /// AddAcountByDefault is set only when the settings ask for an account per customer or per
        /// supplier and the kind matches.
        /// </summary>
        public CustomerSupplierVO GetNewCustSupp(CustomerSupplierVO parent, CustomerSupplierVO.Kinds kind)
        {
            var custSuppSetting = new CustomerSupplierSettingDAO().GetCustomerSupplierSetting();
            var custSup = new CustomerSupplierVO {IsActive = true,Parent = parent,Kind = kind};
            if (parent != null && parent.Branch != null)
            {
                custSup.Branch = parent.Branch;
            }
            GetCustomerSupplierCode(ref custSup);
            custSup.CustomerSupplierItemPrices = new List<CustomerSupplierItemPricesVO>();

            // Fifty empty price rows are added. Persist later drops every row whose Item is still
            // null, so untouched placeholder rows are never saved.
            for (int i = 0; i < 50; i++)
            {
                custSup.CustomerSupplierItemPrices.Add(new CustomerSupplierItemPricesVO());
            }
            // The property pattern is false when the setting is null, so a missing setting leaves
            // AddAcountByDefault at its default.
            if (custSuppSetting is { AccountForeachCustomer: true } && custSup.Kind == CustomerSupplierVO.Kinds.Customer)
            {
                custSup.AddAcountByDefault = true;
            }
            else if (custSuppSetting is { AccountForeachSupplier: true } && custSup.Kind == CustomerSupplierVO.Kinds.Supplier)
            {
                custSup.AddAcountByDefault = true;
            }
            return custSup;
        }

        /// <summary>
        /// Has three numbering cases, and Code is always the number as text. A record with no
        /// parent gets 10001. The first record in a group gets the parent's number with a digit 1
        /// appended, e.g. parent 10001 gives 100011. Any other record takes the value of
        /// dao.GetLastNumberByGroup for the parent id and kind. Each appended digit multiplies the
        /// number by about ten, so a parent number of ten digits makes Convert.ToInt32 throw
        /// OverflowException.
        /// </summary>
        public void GetCustomerSupplierCode(ref CustomerSupplierVO custSupp)
        {
            if (custSupp.Parent == null)
            {
                custSupp.Number = Convert.ToInt32("10001");
                custSupp.Code = custSupp.Number.ToString();
            }
            else if (dao.isFirstItemInGroup(custSupp.Parent))
            {
                custSupp.Number = Convert.ToInt32(custSupp.Parent.Number + "1");
                custSupp.Code = custSupp.Number.ToString();
            }
            else
            {
                custSupp.Number = dao.GetLastNumberByGroup(custSupp.Parent.Id, custSupp.Kind);
                custSupp.Code = custSupp.Number.ToString();
            }
        }

        /// <summary>
        /// Both categories must be non-null and have different Ids, or a BEException is thrown.
        /// Only items flagged IsToTransfer are moved. Each one is re-parented to toCategory. When
        /// the target has an account, the item's voucher lines, invoices, orders and teacher
        /// records are repointed to it. When the target has no account, only the parent changes.
        /// </summary>
        public string Transfer( IList<CustomerSupplierVO> list, CustomerSupplierVO fromCategory, CustomerSupplierVO toCategory)
        {
            if (fromCategory == null || toCategory == null)
            {
                throw new BEException("From Category is null OR To Category is null", BEException.MessageNumber.FieldIsNull);
            }
            else if (fromCategory.Id == toCategory.Id)
            {
                throw new BEException("the transfer Con NOT From and To the same Category", BEException.MessageNumber.FieldIsNull);
            }
            // Reassigning the parameter only narrows the local view. The caller's list keeps every
            // item, and only the filtered items are merged at the end.
            list = list.Where(o => (o.IsToTransfer)).ToList();
            AccountVO newAccount = null;
            var teacherDAO = new Data.DAO.Accounts.TeacherDAO();
            foreach (var item in list)
            {
                item.Parent = toCategory;
                if (item.Parent.Account != null)
                {
                    newAccount = item.Parent.Account;
                    transferVouchers(item, newAccount);
                    transferInvoices(item, newAccount);
                    transferOrders(item, newAccount);
                    // Teacher records linked to this customer or supplier by its Id get the target
                    // account and are saved in one PersistList call.
                    var teacherList = teacherDAO.GetCustomerSupplierTeachersBy(item.Id);
                    for (int i = 0; i < teacherList.Count; i++)
                    {
                        teacherList[i].Account = newAccount;
                    }
                    teacherDAO.PersistList(teacherList);
                }
            }
            // An empty filtered list returns a message without calling the database. Otherwise the
            // re-parented items are saved together and the merge result string is returned.
            return list.Count>0?dao.MergeList(list):"No data to be transfered";
        }
        /// <summary>
        /// Each returned object is cast to Guid, so the DAO must return boxed order ids. A stub
        /// OrderVO that carries only the Id is enough for dao.Update to set AccountClient.Id.
        /// </summary>
        private void transferOrders(CustomerSupplierVO customerSupplier, AccountVO newAccount)
        {
            var orderDAO = new OrderDAO();
            var orders = orderDAO.GetOrdersForTransferBy(customerSupplier);
            foreach (var item in orders)
            {
                var order = new OrderVO() {Id = (Guid) item};
                dao.Update(order, "AccountClient.Id", newAccount.Id);
            }
        }

        /// <summary>
        /// Each row holds [0] the invoice id and [1] its kind. SalesInvoice, SalesInvoiceByBarcode
        /// and BulkSales have AccountDebit repointed. Sales, PurchaseInvoice and
        /// TotalPurchaseInvoice have AccountCredit repointed. Any other kind is left unchanged.
        /// </summary>
        private  void transferInvoices(CustomerSupplierVO customerSupplier, AccountVO newAccount)
        {
            List<object[]> invoices = new InvoiceDAO().GetInvoiceItemsBy(customerSupplier);
            foreach (var item in invoices)
            {
                var invoice = new InvoiceVO() {Id = (Guid) item[0]};
                var kind = (InvoiceVO.Kinds) item[1];
                if (kind == InvoiceVO.Kinds.SalesInvoice ||
                    kind == InvoiceVO.Kinds.SalesInvoiceByBarcode ||
                    kind == InvoiceVO.Kinds.BulkSales)
                    dao.Update(invoice, "AccountDebit.Id", newAccount.Id);
                else if (kind == InvoiceVO.Kinds.Sales ||
                         kind == InvoiceVO.Kinds.PurchaseInvoice ||
                         kind == InvoiceVO.Kinds.TotalPurchaseInvoice)
                    dao.Update(invoice, "AccountCredit.Id", newAccount.Id);
            }
        }

        /// <summary>
        /// The lookup receives the target account as well as the record. Each returned id is a
        /// voucher line whose Account.Id is set to the target account.
        /// </summary>
        private  void transferVouchers(CustomerSupplierVO customerSupplier, AccountVO newAccount)
        {
            List<object> vouchers = new VoucherDAO().GetvoucherItemsBy(customerSupplier, newAccount);
            foreach (var item in vouchers) //update
            {
                var voucher = new VoucherItemVO() {Id = (Guid) item};
                dao.Update(voucher, "Account.Id", newAccount.Id);
            }
        }

        /// <summary>
        /// Validates the record in a fixed order: code duplicate, number duplicate, email format
        /// when an email is given, mandatory cell phone, then unique cell phone. The first failure
        /// throws a BEException. After that it may create accounts, trims the price rows, applies
        /// the automatic credit limit and merges the record, returning the merge result.
        /// </summary>
        public string Persist(CustomerSupplierVO custSupp, bool addAccount)
        {
            AccountDAO accountDAO = new AccountDAO();
            AccountFinalDAO accountFinalDAO = new AccountFinalDAO();
            AccountDefaultDAO accountDefaultDAO = new AccountDefaultDAO();
            CustomerSupplierSettingVO customerSupplierSetting =
                new CustomerSupplierSettingDAO().GetCustomerSupplierSetting();
            if (dao.IsCodeExist(custSupp, custSupp.Kind))
            {
                throw new BEException(custSupp.Code, BEException.MessageNumber.CodeExist);
            }
            else if (dao.IsNumberExist(custSupp, custSupp.Kind))
            {
                throw new BEException(custSupp.Number + "", BEException.MessageNumber.NumerExist);
            }
            else if (!string.IsNullOrEmpty(custSupp.Email) &&  !custSupp.Email.IsEmailAddressValid())
            {
                throw new BEException(custSupp.Number+"",BEException.MessageNumber.InValidEmailAddress);
            }
            else if (customerSupplierSetting.IsCellPhoneMandatory && string.IsNullOrEmpty(custSupp.CellPhone))
            {
                throw new BEException(string.Format("{0}\n Cell Phone ", custSupp.Number), BEException.MessageNumber.FieldIsNull);
            }
            else if (customerSupplierSetting.IsCellPhoneUnique && !string.IsNullOrEmpty(custSupp.CellPhone) && dao.IsCodeExist(custSupp.GetType(), custSupp.Id, custSupp.CellPhone, "CellPhone", ""))
            {
                throw new BEException(string.Format("{0}\n Cell Phone ", custSupp.Number), BEException.MessageNumber.NumerExist);
            }
            else if (custSupp.Classification != null && custSupp.Classification.Id == Guid.Empty)
            {
                custSupp.Classification = null;
            }

            var newAccount = new AccountVO();
            //assign account if not exists
            if ((custSupp.Id == Guid.Empty & addAccount) || (custSupp.Id == Guid.Empty && custSupp.NodeType == CustomerSupplierVO.NodeTypes.Group))
            {
                // A new group first gets its own group account under the default Customers or
                // Suppliers account. That account is named after the record and persisted at once.
                // The record's ledger account is then generated beneath it.
                if (custSupp.Id == Guid.Empty && custSupp.NodeType == CustomerSupplierVO.NodeTypes.Group)
                {
                    var parentGroupAccount = new AccountVO();
                    if (custSupp.Kind == CustomerSupplierVO.Kinds.Customer)
                    {
                        parentGroupAccount.Parent = accountDefaultDAO.GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes.Customers);
                        // The parent found above is only an argument here. The object returned by
                        // AccountBE.GetNewAccount replaces parentGroupAccount. For a kind that is
                        // neither customer nor supplier, neither branch runs, and the group
                        // account keeps a null parent and level 1.
                        parentGroupAccount = new AccountBE().GetNewAccount(parentGroupAccount.Parent);
                        parentGroupAccount.AccountType = AccountVO.AccountTypes.Customer;
                    }
                    else if (custSupp.Kind == CustomerSupplierVO.Kinds.Supplier)
                    {
                        parentGroupAccount.Parent = accountDefaultDAO.GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes.Suppliers);
                        parentGroupAccount = new AccountBE().GetNewAccount(parentGroupAccount.Parent);
                        parentGroupAccount.AccountType = AccountVO.AccountTypes.Supplier;
                    }
                    parentGroupAccount.Type = AccountVO.NodeTypes.Group; 
                    parentGroupAccount.AccountFinal =
                        accountFinalDAO.GetBy(parentGroupAccount.AccountType);
                    // The level is one below the parent: a parent at level 2 gives 3, and no
                    // parent gives 1.
                    parentGroupAccount.AccountLevel = parentGroupAccount.Parent == null ? 1 : parentGroupAccount.Parent.AccountLevel + 1;
                    parentGroupAccount.LocalName = custSupp.LocalName;
                    parentGroupAccount.EnglishName = custSupp.EnglishName;
                    dao.Persist(parentGroupAccount);

                    newAccount.Parent = parentGroupAccount;
                    newAccount = new AccountBE().GetNewAccount(newAccount.Parent);
                }
                // A Code of 0 means no account has been generated yet. The account is then placed
                // beside the group's account, under that account's parent, so
                // custSupp.Parent.Account must be loaded here; one without a group goes under the
                // default Customers or Suppliers account.
                if(newAccount.Code == 0)
                {
                    // With no parent group the ?. chain yields null. With a parent group whose
                    // account has a null Parent it also yields null. In both cases ?? falls back
                    // to the default Customers or Suppliers account for the record's kind.
                    newAccount = new AccountBE().GetNewAccount(custSupp.Parent?.Account.Parent ?? accountDefaultDAO.GetAccountByDefaultTypes(
                        custSupp.Kind == CustomerSupplierVO.Kinds.Customer ? AccountDefaultVO.DefaultAccountsTypes.Customers : AccountDefaultVO.DefaultAccountsTypes.Suppliers));
                }
                // Whichever path created it, the record's own account is a leaf. This includes a
                // new group, whose group account was made separately above.
                newAccount.Type = AccountVO.NodeTypes.Ledger; //leaf node
                if (custSupp.Kind == CustomerSupplierVO.Kinds.Customer)
                {
                    // This fallback applies only when the generated account came back with no
                    // parent.
                    if (newAccount.Parent == null)
                    {
                        newAccount.Parent = accountDefaultDAO.GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes.Customers); // section  will be CUSTOMERS
                    }
                    newAccount.AccountType = AccountVO.AccountTypes.Customer;
                }
                else if (custSupp.Kind == CustomerSupplierVO.Kinds.Supplier)
                {
                    if (newAccount.Parent == null)
                    {
                        newAccount.Parent = accountDefaultDAO.GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes.Suppliers); // section  will be  SUPPLIERS
                    }
                    newAccount.AccountType = AccountVO.AccountTypes.Supplier;
                }
                    // The final account is looked up by account type. For a kind that is neither
                    // customer nor supplier, AccountType keeps its default.
                    newAccount.AccountFinal = accountFinalDAO.GetBy(newAccount.AccountType);
                    newAccount.AccountLevel = (newAccount.Parent==null)?1:newAccount.Parent.AccountLevel + 1;
                // The ledger account is attached to the record and named after it. This method
                // does not persist it separately, unlike the group account.
                custSupp.Account = newAccount;
                custSupp.Account.LocalName = custSupp.LocalName;
                custSupp.Account.EnglishName = custSupp.EnglishName;
            }
            // This drops the placeholder rows from GetNewCustSupp and any row without an item.
            // CustomerSupplierItemPrices must not be null here.
            if (custSupp.CustomerSupplierItemPrices.Count > 0)
            {
                custSupp.CustomerSupplierItemPrices = (from o in custSupp.CustomerSupplierItemPrices
                                                       where o.Item != null
                                                       select o).ToList();
            }

            // The credit limit is set just before the merge. It overwrites any limit the caller
            // supplied on a new record, including one read from an import row.
            setAutoCreditLimit(ref custSupp);
            return dao.Merge(custSupp);
        }
        /// <summary>
        /// Existing records (non-empty Id) return at once, so their limits are never changed here.
        /// For a new customer, the customer amount is used when customer auto limits are on and the
        /// amount is above zero. Suppliers follow the same rule with the supplier setting.
        /// </summary>
        private void setAutoCreditLimit(ref CustomerSupplierVO custSupp)
        {
            if (custSupp.Id != Guid.Empty)
            {
                return;
            }
            var customerSupplierSetting =
                new CustomerSupplierSettingDAO().GetCustomerSupplierSetting();
            if (customerSupplierSetting.CustomerAutoCreditLimit && customerSupplierSetting.CustomerAutoCreditLimitAmount > 00 &&
                custSupp.Kind == CustomerSupplierVO.Kinds.Customer)
            {
                custSupp.CreditLimit = customerSupplierSetting.CustomerAutoCreditLimitAmount;
            }
            else if (customerSupplierSetting.SupplierAutoCreditLimit && customerSupplierSetting.SupplierAutoCreditLimitAmount > 00 &&
                       custSupp.Kind == CustomerSupplierVO.Kinds.Supplier)
            {
                custSupp.CreditLimit = customerSupplierSetting.SupplierAutoCreditLimitAmount;
            }
        }
        /// <summary>
        /// Writes the opening balance to the record. When it has an account, the same value is
        /// written into both the account's OpeningCredit and its OpeningDebit, as separate updates.
        /// </summary>
        public void UpdateOpeningBalance(CustomerSupplierVO customerSupplier)
        {
            dao.Update(customerSupplier, "OpeningBalance", customerSupplier.OpeningBalance);
            if (customerSupplier.Account != null)
            {
                dao.Update(customerSupplier.Account, "OpeningCredit", customerSupplier.OpeningBalance);
                dao.Update(customerSupplier.Account, "OpeningDebit", customerSupplier.OpeningBalance);
            }
        }

        /// <summary>
        /// Loads records by code in batches of at most 2000, using the Kind of the first grid
        /// entry, so the grid must not be empty when codes are given. For 4500 codes the batches
        /// are 0–1999, 2000–3999 and 4000–4499; the offset then reaches 4500, the size becomes 0
        /// and the loop ends. With no codes the size starts at 0 and nothing is queried.
        /// </summary>
        public IList<CustomerSupplierVO> GetCustomerSuppliersBy(List<string> customerCodes, bool readOnly, IList<CustomerSupplierVO> customerSupplierGrid)
        {
            IList<CustomerSupplierVO> result = new List<CustomerSupplierVO>();
            var offsetIndex = 0;
            var fetchLength = customerCodes.Count;
            if (customerCodes.Count > 2000)
                fetchLength = 2000;
            while (customerCodes.Count >= fetchLength && fetchLength != 0)
            {
                List<string> tmpCodes = customerCodes.GetRange(offsetIndex, fetchLength).ToList();
                result.AddList(dao.GetCustomerSuppliersBy(tmpCodes, readOnly,customerSupplierGrid[0].Kind));
                offsetIndex += fetchLength;
                if (offsetIndex + 2000 > customerCodes.Count)
                {
                    fetchLength = (customerCodes.Count - offsetIndex);
                }
                else
                    fetchLength = 2000;
            }
            // Accounts are then taken from the grid entries with matching Ids.
            bindCustomerSupplierBalance(ref result,ref customerSupplierGrid);
            return result;
        }

        /// <summary>
        /// Each loaded record takes the Account of the grid entry with the same Id. Every loaded
        /// record needs such an entry: when there is none, FirstOrDefault yields null and reading
        /// .Account throws NullReferenceException.
        /// </summary>
        private void bindCustomerSupplierBalance(ref IList<CustomerSupplierVO> customerSuppliers,ref IList<CustomerSupplierVO> customerSupplierGrid)
        {
            Guid id = Guid.Empty;
            for (int i = 0; i < customerSuppliers.Count; i++)
            {
                id = customerSuppliers[i].Id;
                customerSuppliers[i].Account = customerSupplierGrid.FirstOrDefault(o => o.Id == id).Account;
            }
        }

        /// <summary>
        /// Returns the record's own account first, then its parent's loaded account. Otherwise it
        /// reloads the parent by Id and returns that parent's account, which may itself be null.
        /// The argument must be non-null, and when it has no account it must have a parent.
        /// </summary>
        public AccountVO GetCustomerSupplierAccoun(CustomerSupplierVO customerSupplier)
        {
            if (customerSupplier != null && customerSupplier.Account != null)
                return customerSupplier.Account;
            else if (customerSupplier.Parent != null && customerSupplier.Parent.Account != null)
                return customerSupplier.Parent.Account;
            else
                customerSupplier.Parent = dao.GetCustomerSupplierBy(customerSupplier.Parent.Id);
            return customerSupplier.Parent.Account;
        }

        /// <summary>
        /// Creates one ledger record per row, with the kind and parent of custSupp, and saves each
        /// through Persist with the same addAccount flag. A null table returns " is null", since
        /// the null argument formats as empty. The LocalName, EnglishName and NationalityCode
        /// columns must exist or the indexer throws. A Persist failure stops the import, and
        /// earlier rows stay saved.
        /// </summary>
        public string ImportFromExcel(CustomerSupplierVO custSupp, DataTable dataTable, bool addAccount)
        {
            if (dataTable == null)
            {
                return string.Format("{0} is null", dataTable);
            }
            IList<NationalityVO> nationalities = new NationalityDAO().GetAllNationality(string.Empty);
            foreach (DataRow dr in dataTable.Rows)
            {
                CustomerSupplierVO custSuppTmp = new CustomerSupplierVO();
                // The number comes from dao.GetLastNumber for the kind. It is requested again for
                // every row, after the previous row has been persisted.
                custSuppTmp.Number = dao.GetLastNumber(custSupp.Kind);
                custSuppTmp.IsActive = true;
                custSuppTmp.Parent = custSupp.Parent;
                custSuppTmp.Kind = custSupp.Kind;
                custSuppTmp.NodeType = CustomerSupplierVO.NodeTypes.Ledger;
                // A non-empty Code cell is used as given. Otherwise the code comes from
                // dao.GetLastCode for the kind.
                if (dr.Table.Columns.Contains("Code") && !string.IsNullOrEmpty(dr["Code"].ToString()))
                    custSuppTmp.Code = Convert.ToString(dr["Code"]);
                else
                    custSuppTmp.Code = dao.GetLastCode(custSupp.Kind);
                custSuppTmp.LocalName = Convert.ToString(dr["LocalName"]);
                custSuppTmp.EnglishName = Convert.ToString(dr["EnglishName"]);
                // The cell is cast directly, so a DateOfBirth column that holds text rather than
                // DateTime values throws InvalidCastException.
                if (dr.Table.Columns.Contains("DateOfBirth") && !string.IsNullOrEmpty(dr["DateOfBirth"].ToString()))
                    custSuppTmp.DateOfBirth = (DateTime)dr["DateOfBirth"];
                if (dr.Table.Columns.Contains("TaxNumber") && !string.IsNullOrEmpty(dr["TaxNumber"].ToString()))
                    custSuppTmp.TaxNumber = Convert.ToString(dr["TaxNumber"]);
                if (dr.Table.Columns.Contains("LandPhone") && !string.IsNullOrEmpty(dr["LandPhone"].ToString()))
                    custSuppTmp.LandPhone = Convert.ToString(dr["LandPhone"]);
                if (dr.Table.Columns.Contains("CellPhone") && !string.IsNullOrEmpty(dr["CellPhone"].ToString()))
                    custSuppTmp.CellPhone = Convert.ToString(dr["CellPhone"]);
                if (dr.Table.Columns.Contains("Fax") && !string.IsNullOrEmpty(dr["Fax"].ToString()))
                    custSuppTmp.Fax = Convert.ToString(dr["Fax"]);
                if (dr.Table.Columns.Contains("Email") && !string.IsNullOrEmpty(dr["Email"].ToString()))
                    custSuppTmp.Email = Convert.ToString(dr["Email"]);
                if (dr.Table.Columns.Contains("PostCode") && !string.IsNullOrEmpty(dr["PostCode"].ToString()))
                    custSuppTmp.PostCode = Convert.ToString(dr["PostCode"]);
                // Optional columns are copied only when the column exists and the cell is not
                // empty. CreditDays and CreditLimit must convert to numbers or Convert throws.
                if (dr.Table.Columns.Contains("CreditDays") && !string.IsNullOrEmpty(dr["CreditDays"].ToString()))
                    custSuppTmp.CreditDays = Convert.ToInt32(dr["CreditDays"]);
                if (dr.Table.Columns.Contains("CreditLimit") && !string.IsNullOrEmpty(dr["CreditLimit"].ToString()))
                    custSuppTmp.CreditLimit = Convert.ToDecimal(dr["CreditLimit"]);
                if (dr.Table.Columns.Contains("Note") && !string.IsNullOrEmpty(dr["Note"].ToString()))
                    custSuppTmp.Note = Convert.ToString(dr["Note"]);
                if (dr.Table.Columns.Contains("HomeAdrees") && !string.IsNullOrEmpty(dr["HomeAdrees"].ToString()))
                    custSuppTmp.HomeAdrees = Convert.ToString(dr["HomeAdrees"]);
                if (dr.Table.Columns.Contains("WorkAdrees") && !string.IsNullOrEmpty(dr["WorkAdrees"].ToString()))
                    custSuppTmp.WorkAdrees = Convert.ToString(dr["WorkAdrees"]);
                if (dr.Table.Columns.Contains("WebSite") && !string.IsNullOrEmpty(dr["WebSite"].ToString()))
                    custSuppTmp.WebSite = Convert.ToString(dr["WebSite"]);

                // A NationalityCode that matches no loaded nationality leaves Nationality null.
                custSuppTmp.Nationality = nationalities.FirstOrDefault(o => o.Code == dr["NationalityCode"].ToString());
                // Every row gets the same price list instance. Persist then assigns each record a
                // new filtered list, so custSupp's own list is not changed.
                custSuppTmp.CustomerSupplierItemPrices = custSupp.CustomerSupplierItemPrices;
                Persist(custSuppTmp, addAccount);
            }
            // The count is every row in the table.
            return string.Format("{0} have been imported", dataTable.Rows.Count);
        }

        /// <summary>
        /// Passes the record straight to the DAO and returns its result string.
        /// </summary>
        public string Delete(CustomerSupplierVO custSupp)
        {
            return dao.Delete(custSupp);
        }

        /// <summary>
        /// Loads the matching records, then adds account totals from GetAccountSumForCustomerSupply
        /// to each record's account. Records with no account of their own can receive a new account
        /// object built from their parent group's rows.
        /// </summary>
        public IList<CustomerSupplierVO> GetAll(string code, Guid parentId, CustomerSupplierVO.Kinds kind, DateTime? toDate, List<Guid> repIds) 
        {
            var teacherDAO = new Data.DAO.Accounts.TeacherDAO();

            IList<CustomerSupplierVO> results = dao.GetAllAsync(code, parentId, kind, repIds: repIds);
            List<Guid> customerNoAccount = results.Where(o => o.Account == null).Select(o => o.Id).ToList();
            List<Guid> customerWithAccountIds = results.Where(o => o.Account != null).Select(o => o.Account.Id).ToList();
            // When every record has an account, a freshly generated id is added so the loop still
            // runs once and the ids of records with accounts are still sent.
            if (customerNoAccount.Count == 0)
                customerNoAccount.Add(Guid.NewGuid());
            // Each result row holds [0] local debit, [1] local credit, [2] main debit, [3] main
            // credit, [4] the customer id when the account comes from the parent group and null
            // otherwise, and [5] the account id. Records without an account are sent in slices of
            // 2000 ids. Records that have an account are sent with the first slice only.
            while (customerNoAccount.Count > 0)
            {
                List<Guid> ids = customerNoAccount.Take(2000).ToList();
                customerNoAccount.RemoveRange(0, ids.Count);
                var resultSub = teacherDAO.GetAccountSumForCustomerSupply(ids, customerWithAccountIds, toDate);
                // Clearing the list after the first call means later slices send only ids of
                // records without an account.
                customerWithAccountIds.Clear();
                // A null result returns the records with the totals added so far. This skips
                // TeacherDAO.SessionClear below.
                if (resultSub == null) return results; ;
                foreach (object[] item in resultSub)
                {
                    // A row for a record's own account is matched by account id, and its four
                    // amounts are added to that account's values. Single throws when no record, or
                    // more than one, holds that account id.
                    if (item[4] == null)//account from entity.Account
                    {
                        var id = (Guid)item[5];//account id
                        results.Where(o => o.Account != null).Single(o => o.Account.Id == id).Account.LocalDebit += (decimal)item[0];
                        results.Where(o => o.Account != null).Single(o => o.Account.Id == id).Account.LocalCredit += (decimal)item[1];
                        results.Where(o => o.Account != null).Single(o => o.Account.Id == id).Account.MainDebit += (decimal)item[2];
                        results.Where(o => o.Account != null).Single(o => o.Account.Id == id).Account.MainCredit += (decimal)item[3];
                    
                    }
                    else //account from parent group
                    {
                        // Here item[4] is the customer id. The first row for a record without an
                        // account creates an AccountVO with id item[5] and sets the amounts. Later
                        // rows for the same record add to it: rows with local debit 100 and then
                        // 50 leave LocalDebit at 150.
                        var id = (Guid)item[4];
                        if (results.Where(o => o.Account != null).Any(o => o.Id == id))
                        {
                            results.Where(o => o.Account != null).Single(o => o.Id == id).Account.LocalDebit += (decimal)item[0];
                            results.Where(o => o.Account != null).Single(o => o.Id == id).Account.LocalCredit += (decimal)item[1];
                            results.Where(o => o.Account != null).Single(o => o.Id == id).Account.MainDebit += (decimal)item[2];
                            results.Where(o => o.Account != null).Single(o => o.Id == id).Account.MainCredit += (decimal)item[3];
                        }
                        else
                        {
                            results.Single(o => o.Id == id).Account = new AccountVO();
                            results.Single(o => o.Id == id).Account.Id = (Guid)item[5];
                            results.Single(o => o.Id == id).Account.LocalDebit = (decimal)item[0];
                            results.Single(o => o.Id == id).Account.LocalCredit = (decimal)item[1];
                            results.Single(o => o.Id == id).Account.MainDebit = (decimal)item[2];
                            results.Single(o => o.Id == id).Account.MainCredit = (decimal)item[3];

                        }
                    }
                }
            }
            // Runs only after every slice has been processed.
            TeacherDAO.SessionClear();

            return results;
        }
        /// <summary>
        /// Throws CustomerNotFound for a null record and otherwise does nothing.
        /// </summary>
        public void CheckCustomerExistence(CustomerSupplierVO customerSupplier)
        {
            if (customerSupplier == null)
            {
                throw new BEException("", BEException.MessageNumber.CustomerNotFound);
            }

        }
        /// <summary>
        /// Returns a one-entry dictionary keyed by the loaded record, with a warning message or
        /// null. No balance is computed when the setting is missing or both credit-limit options
        /// are off. The stored balance excludes the given voucher and is then adjusted by that
        /// voucher's lines.
        /// </summary>
        public IDictionary<CustomerSupplierVO, string> GetCustomerByid(Guid customerSupplierId, VoucherVO voucher=null)
        {
            IDictionary<CustomerSupplierVO, string> resultMessages = new Dictionary<CustomerSupplierVO, string>();
            CustomerSupplierVO customerSupplier =
              dao.GetCustomerSupplierBy(customerSupplierId);
            var customerSupplierSetting =
                new CustomerSupplierSettingDAO().GetCustomerSupplierSetting();
            if (customerSupplierSetting == null || (!customerSupplierSetting.CreditLimitShowMessage && !customerSupplierSetting.CreditLimitStopTransaction))
            {
                resultMessages.Add(customerSupplier,null);
                return resultMessages;
            }

          
            var balance = new TeacherDAO().GetCustomerSupplyBalance(customerSupplier,voucher==null? Guid.Empty:voucher.Id);
            if (voucher != null)
            {
                // The voucher's lines for this customer adjust the balance: InputDebit is added
                // and InputCredit subtracted. A stored balance of 800 with line debits of 300 and
                // credits of 100 gives 1000. With a CreditLimit of 1000 that reaches the limit,
                // since the test is >=.
                var debit = voucher.VoucherItems.Where(o => o.CustomerSupplier != null && o.CustomerSupplier.Id == customerSupplierId).Sum(o => o.InputCredit);

                var credit = voucher.VoucherItems.Where(o => o.CustomerSupplier != null && o.CustomerSupplier.Id == customerSupplierId).Sum(o => o.InputDebit);
                balance += credit;
                balance -= debit;
            }
            // The limit is checked only when CreditLimitShowMessage is on and the limit is above
            // zero. With CreditLimitStopTransaction also on, the call throws; with show-message
            // alone, it returns the message. With only CreditLimitStopTransaction set, this test
            // fails and a null message is returned.
            if (customerSupplierSetting.CreditLimitShowMessage && customerSupplier.CreditLimit>0 && (balance) >= customerSupplier.CreditLimit)
            {
                if (customerSupplierSetting.CreditLimitStopTransaction)
                {
                    throw new BEException($"customer: {customerSupplier.Name}, balance: {balance} > CreditLimit: {customerSupplier.CreditLimit}", BEException.MessageNumber.CreditLimitExceeded);
                }
                else if (customerSupplierSetting.CreditLimitShowMessage)
                {
                    resultMessages.Add(customerSupplier,$"customer: {customerSupplier.Name}, balance: {balance} > CreditLimit: {customerSupplier.CreditLimit}");
                    return resultMessages;
                }
            }
            else
                resultMessages.Add(customerSupplier, null);
            return resultMessages;
        }
    
        /// <summary>
        /// Gets the card's public data from IDCardReaderV2.InitializeToolkit and copies it into the
        /// given record, which is returned.
        /// </summary>
        public CustomerSupplierVO GetDataFromIdReader(CustomerSupplierVO customerSupplier)
        {

            var cardPublicDataObj = new IDCardReaderV2().InitializeToolkit();
            FillPublicDataTextFields(cardPublicDataObj, ref customerSupplier);
            return customerSupplier;
        }

        /// <summary>
        /// Copies card data section by section, and each section is read only when the card object
        /// has it. The non-modifiable part gives ids, dates, names, gender, nationality and birth
        /// date. The modifiable part gives the photo, occupation, sponsor and residency fields.
        /// Home and work addresses fill a ContactVO that is always appended to ContactList, as an
        /// empty contact when both addresses are null. ContactList must not be null.
        /// </summary>
        public void FillPublicDataTextFields(CardPublicData cardPublicDataObj, ref CustomerSupplierVO customerSupplier)
        {

            #region NonModifiablePublicData Fields values
            if (cardPublicDataObj.NonModifiablePublicData != null)
            {
                customerSupplier.IdNumber = cardPublicDataObj.IdNumber;
                customerSupplier.CardNumber = cardPublicDataObj.CardNumber;
                customerSupplier.CardIssueDate = cardPublicDataObj.NonModifiablePublicData.IssueDate;
                customerSupplier.CardExpiryDate = cardPublicDataObj.NonModifiablePublicData.ExpiryDate;
                // A missing name becomes an empty string, so NameFormatForIdcardReader always
                // receives a string.
                customerSupplier.LocalName = cardPublicDataObj.NonModifiablePublicData.FullNameArabic == null ? "" : cardPublicDataObj.NonModifiablePublicData.FullNameArabic;
                customerSupplier.LocalName = customerSupplier.LocalName.NameFormatForIdcardReader();
                customerSupplier.EnglishName = cardPublicDataObj.NonModifiablePublicData.FullNameEnglish == null ? "" : cardPublicDataObj.NonModifiablePublicData.FullNameEnglish;
                customerSupplier.EnglishName = customerSupplier.EnglishName.NameFormatForIdcardReader();
                // Only "M" maps to Male; any other gender value becomes Female.
                if (cardPublicDataObj.NonModifiablePublicData.Gender.Equals("M"))
                {
                    customerSupplier.Gender = EmployeeVO.Genders.Male;
                }
                else
                {
                    customerSupplier.Gender = EmployeeVO.Genders.Female;
                }

                // Nationality is built by NationalityBE.GetNewByName from the Arabic and English
                // nationality names on the card.
                customerSupplier.Nationality = new NationalityBE().GetNewByName(cardPublicDataObj.NonModifiablePublicData.NationalityArabic,
                          cardPublicDataObj.NonModifiablePublicData.NationalityEnglish);
                customerSupplier.DateOfBirth = ConvertToDate(cardPublicDataObj.NonModifiablePublicData.DateOfBirth);

            }
            #endregion

            #region ModifiablePublicData Fields values
            if (cardPublicDataObj.ModifiablePublicData != null)
            {
                customerSupplier.Photo = cardPublicDataObj.CardHolderPhoto.ToArray();
                // The occupation types are written into the address fields first. The home and
                // work address blocks below overwrite them when those addresses are present.
                customerSupplier.WorkAdrees = cardPublicDataObj.ModifiablePublicData.OccupationTypeArabic;
                customerSupplier.HomeAdrees = cardPublicDataObj.ModifiablePublicData.OccupationTypeEnglish;
                customerSupplier.SponsorName = cardPublicDataObj.ModifiablePublicData.SponsorName;
                customerSupplier.SponsorType = cardPublicDataObj.ModifiablePublicData.SponsorTypeCode;

                customerSupplier.SponsorNumber = cardPublicDataObj.ModifiablePublicData.SponsorUnifiedNumber;
                customerSupplier.ResidencyNumber = cardPublicDataObj.ModifiablePublicData.ResidencyNumber;
                customerSupplier.ResidencyExpiryDate = ConvertToDate(cardPublicDataObj.ModifiablePublicData.ResidencyExpiryDate);
                customerSupplier.ResidencyType = cardPublicDataObj.ModifiablePublicData.ResidencyTypeCode;

            }

            var contact = new ContactVO();
            if (cardPublicDataObj.HomeAddress != null)
            {
                // The mobile number goes to both the record and the contact. The home address
                // joins the area with each non-empty street, building and flat part using " / ":
                // area A, street S, no building and flat 12 give "A / S / 12". The area is not
                // checked, so an empty area leaves a leading " / ".
                customerSupplier.CellPhone = contact.CellPhone = cardPublicDataObj.HomeAddress.MobilePhoneNumber;
                contact.HomeAdrees = cardPublicDataObj.HomeAddress.AreaArabic;
                if (!string.IsNullOrEmpty(cardPublicDataObj.HomeAddress.StreetArabic))
                {
                    contact.HomeAdrees = contact.HomeAdrees + " / " + cardPublicDataObj.HomeAddress.StreetArabic;
                }
                if (!string.IsNullOrEmpty(cardPublicDataObj.HomeAddress.BuildingNameArabic))
                {
                    contact.HomeAdrees = contact.HomeAdrees + " / " + cardPublicDataObj.HomeAddress.BuildingNameArabic;
                }
                if (!string.IsNullOrEmpty(cardPublicDataObj.HomeAddress.FlatNumber))
                {
                    contact.HomeAdrees = contact.HomeAdrees + " / " + cardPublicDataObj.HomeAddress.FlatNumber;
                }
                customerSupplier.HomeAdrees = contact.HomeAdrees;
            }

            if (cardPublicDataObj.WorkAddress != null)
            {
                customerSupplier.Email = contact.Email = cardPublicDataObj.WorkAddress.Email;
                customerSupplier.PostCode = contact.PostCode = cardPublicDataObj.WorkAddress.PoBox;
                customerSupplier.LandPhone = contact.LandPhone = cardPublicDataObj.WorkAddress.LandPhoneNumber;
                // The work address is built only when CityArabic is not empty. City, street and
                // building are joined with two spaces, and street and building are not checked for
                // empty.
                if (!string.IsNullOrEmpty(cardPublicDataObj.WorkAddress.CityArabic))
                    customerSupplier.WorkAdrees = contact.WorkAdrees = cardPublicDataObj.WorkAddress.CityArabic + "  " + cardPublicDataObj.WorkAddress.StreetArabic + "  " + cardPublicDataObj.WorkAddress.BuildingNameArabic;
            }
            customerSupplier.ContactList.Add(contact);
            #endregion
        }
        /// <summary>
        /// Parses with Convert.ToDateTime under the current culture. A string that cannot be parsed
        /// returns the current time instead of throwing. A null string gives DateTime.MinValue,
        /// because Convert.ToDateTime returns that for null rather than throwing.
        /// </summary>
        private DateTime ConvertToDate(string stringDate)
        {
            try
            {
                return Convert.ToDateTime(stringDate);
            }
            catch (Exception ex)
            {
                return DateTime.Now;
            }

        }
    }

}
