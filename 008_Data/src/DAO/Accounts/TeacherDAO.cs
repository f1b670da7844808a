/*
 * Reads ledger movement rows stored as TeacherVO through NHibernate HQL queries and returns them
 * as entities, as projected rows, or as debit and credit sums. Most filters follow one pattern: an
 * empty id list is replaced by a one-element list holding Guid.Empty, and a matching "All" flag is
 * set to 1, so the OR 1=:AllX branch turns the filter off while the IN clause still gets a
 * non-empty list. The currency type decides which column pair (Local, Main or Other) is selected
 * or summed. GetTeacherBy builds a long projection that getTeacherList maps back into objects by
 * column position, so the SELECT list and those indexes must change together. No method here
 * writes data, and several catch any exception and return a default value instead.
 */
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using NHibernate;
using NHibernate.Transform;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Data.DAO.Accounts
{
    /// <summary>
    /// Every query runs on Session except GetCustomerSupplierTeachersBy, which uses
    /// StatelessSession; neither is declared in this class.
    /// </summary>
    public class TeacherDAO : RepositoryBase
    {
        /// <summary>
        /// Sums local and main debit and credit over the rows that match every filter and returns
        /// them wrapped in TeacherVO objects. A filter is disabled by an empty list, a null branch
        /// or a null voucherKind. A fromNo of 0 stays 0 and a toNo of 0 becomes int.MaxValue, so 0
        /// means "no limit" on that end. Rows whose local credit plus debit is not above zero are
        /// excluded.
        /// </summary>
        public IList<TeacherVO> GetPreviousBalance(string code, List<Guid> ids, List<Guid> CustomerIds, DateTime? fromDate, DateTime? ToDate, CurrencyVO Currency, int fromNo, int toNo, BranchVO branch, VoucherVO.VoucherKinds? voucherKind)
        {
            // The code text is wrapped as "%code%" and matched against the account's two names and
            // the local amounts, so a null or empty code becomes "%%" and matches every non-null
            // value. The branch filter accepts a row whose voucher or whose invoice belongs to the
            // branch.
            var q = Session.CreateQuery(@"
			SELECT  SUM(t.LocalDebit), SUM(t.LocalCredit) , SUM(t.MainDebit), SUM(t.MainCredit)
			FROM TeacherVO as t
            left  join  t.Account acc
			left  join  t.Customer customer
			left  join  t.Voucher voucher
			left  join  t.Invoice invoice
            WHERE

            ( t.Account.Id IN (:ids) OR 1= :AllIds)
			AND ( customer.Id IN (:CustomerIds) OR 1= :AllCustomerIds)
            AND (t.MovementDate BETWEEN :fromDate AND :toDate)
			AND (t.MovementNumber BETWEEN :fromNo AND :toNo)
			AND ( voucher.Branch.Id = :branch OR invoice.Branch.Id = :branch OR 1= :AllBranch)
			AND ( voucher.VoucherKind =: voucherKind OR 1= :AllvoucherKind)
            AND
            (
            acc.LocalName Like : code
            OR acc.EnglishName Like : code
            OR t.LocalCredit Like : code
            OR t.LocalDebit Like : code
            )
            AND (t.LocalCredit + t.LocalDebit) > 0
			").SetParameter("code", "%" + code + "%")
                  .SetParameter("fromDate", fromDate)
                  .SetParameter("toDate", ToDate)
                  .SetParameter("fromNo", fromNo != 0 ? fromNo : 0)
                  .SetParameter("toNo", toNo != 0 ? toNo : int.MaxValue)
                  .SetParameterList("ids", ids.Count == 0 ? new List<Guid>() { Guid.Empty } : ids)
                  .SetParameter("AllIds", ids.Count == 0 ? 1 : 0)
                  .SetParameterList("CustomerIds", CustomerIds.Count == 0 ? new List<Guid>() { Guid.Empty } : CustomerIds)
                  .SetParameter("AllCustomerIds", CustomerIds.Count == 0 ? 1 : 0)
                  .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                  .SetParameter("AllBranch", branch != null ? 0 : 1)
                  .SetParameter("voucherKind", voucherKind.HasValue ? voucherKind : VoucherVO.VoucherKinds.ChequeVoucher)
                  .SetParameter("AllvoucherKind", voucherKind.HasValue ? 0 : 1);
            // An aggregate query without GROUP BY returns a single row, so the result normally
            // holds one TeacherVO.
            var result = new List<TeacherVO>();
            // When no row matches, each SUM comes back null, and Convert.ToDecimal turns a null
            // into 0, so the caller gets zeros rather than nulls.
            foreach (object[] item in q.List())
            {
                result.Add(new TeacherVO()
                {
                    LocalDebit = Convert.ToDecimal(item[0]),
                    LocalCredit = Convert.ToDecimal(item[1]),
                    MainDebit = Convert.ToDecimal(item[2]),
                    MainCredit = Convert.ToDecimal(item[3])
                });
            }
            return result;
        }
        /// <summary>
        /// Returns a four-element array in the order local debit, local credit, main debit, main
        /// credit for one account, with no other filter applied.
        /// </summary>
        public object[] GetAccountSums(Guid id)
        {
            var q = Session.CreateQuery(@"
			SELECT  SUM(t.LocalDebit), SUM(t.LocalCredit) , SUM(t.MainDebit), SUM(t.MainCredit)
			FROM TeacherVO as t
            left  join t.Account acc

            WHERE
            t.Account.Id =:id
			")
                  .SetParameter("id", id);
            // The elements stay null unless the loop below runs. It runs once for the single
            // aggregate row.
            var sums = new object[4];

            foreach (object[] item in q.List())
            {
                // A SUM over no rows is null and is stored as 0.0M here. For example, an account
                // with no movements yields {0, 0, 0, 0}.
                sums[0] = item[0] != null ? item[0] : 0.0M;
                sums[1] = item[1] != null ? item[1] : 0.0M;
                sums[2] = item[2] != null ? item[2] : 0.0M;
                sums[3] = item[3] != null ? item[3] : 0.0M;
            }

            return sums;
        }
        /// <summary>
        /// Loads full entities for one customer through the stateless session, with the customer
        /// fetched in the same query. The returned objects are not tracked by any session.
        /// </summary>
        public IList<TeacherVO> GetCustomerSupplierTeachersBy(Guid customerId)
        {
            var q = StatelessSession.CreateQuery(@"
			FROM TeacherVO as t
            LEFT JOIN FETCH t.Customer customer
            WHERE
			t.Customer.Id = :customerId

			")
                  .SetParameter("customerId", customerId);
            return q.List<TeacherVO>();
        }

        /// <summary>
        /// Returns one raw row per account that has movements, shaped as object[] {local debit,
        /// local credit, main debit, main credit, account id}. Accounts with no rows do not appear
        /// in the result. CacheMode.Get lets the query read from the query cache without adding
        /// entries to it.
        /// </summary>
        public System.Collections.IList GetAccountSums(List<Guid> ids)
        {
            var q = Session.CreateQuery(@"
			SELECT  SUM(t.LocalDebit), SUM(t.LocalCredit) , SUM(t.MainDebit), SUM(t.MainCredit), t.Account.Id
			FROM TeacherVO as t
            left  join t.Account acc

            WHERE
            t.Account.Id IN(:ids)
			GROUP BY  t.Account.Id
			")
                  .SetParameterList("ids", ids)
                  .SetCacheable(true)
                  .SetCacheMode(CacheMode.Get);
            return q.List();
        }

        /// <summary>
        /// Returns rows shaped as {four sums, customer id, account id}, grouped by customer and
        /// account, for rows that match either list and are dated up to toDate. On any exception it
        /// returns null.
        /// </summary>
        public System.Collections.IList GetAccountSumForCustomerSupply(List<Guid> idsCustomerSupply, List<Guid> accountIds, DateTime? toDate = default(DateTime?))
        {
            try
            {
                // A missing toDate, or one on or before 1900-01-01, is treated as "no upper
                // bound". For example, 0001-01-01 becomes DateTime.MaxValue.
                if (!toDate.HasValue || toDate <= new DateTime(1900, 1, 1))
                {
                    toDate = DateTime.MaxValue;
                }
                if (accountIds.Count == 0)
                {
                    // When accountIds is empty, a freshly generated Guid is added so the IN list
                    // is not empty; it matches no account. This adds the Guid to the caller's own
                    // list.
                    accountIds.Add(Guid.NewGuid());
                }
                var q = Session.CreateQuery(@"
			SELECT  SUM(t.LocalDebit), SUM(t.LocalCredit) , SUM(t.MainDebit), SUM(t.MainCredit), t.Customer.Id, account.Id
			FROM TeacherVO as t
            left join t.Customer customer
			left join t.Account account

            WHERE
            (customer.Id IN(:ids)
			OR account.Id IN(:accountIds))
			AND (t.LocalDebit + t.LocalCredit > 0)
            AND  ( t.MovementDate <= :toDate  )
			GROUP BY  t.Customer.Id,account.Id
			")
                      .SetParameterList("ids", idsCustomerSupply)
                      .SetParameterList("accountIds", accountIds)
                      .SetParameter("toDate", toDate)
                      .SetCacheable(true)
                      .SetReadOnly(true)
                      .SetCacheMode(CacheMode.Get);
                // Blocks the calling thread until the asynchronous list completes.
                return q.ListAsync().Result;

            }
            catch (Exception ex)
            {
                // Callers must check for null here, because any failure in building or running the
                // query ends up in this branch.
                return null;
            }
        }

        /// <summary>
        /// Returns local debit minus local credit for a customer/supplier, counting rows linked
        /// either to the customer or to its account, and leaving out the given voucher. When the
        /// party has no account, Guid.Empty is used for accountId, so only the customer match
        /// applies. Rows with no voucher have a null voucher.Id, and since the &lt;&gt; comparison
        /// is then not true, those rows are left out as well.
        /// </summary>
        public decimal GetCustomerSupplyBalance(CustomerSupplierVO customerSupplier, Guid voucherId)
        {
            try
            {
                var q = Session.CreateQuery(@"
			SELECT  SUM(t.LocalDebit) - SUM(t.LocalCredit)
            FROM TeacherVO as t
            left join t.Customer customer
			left join t.Account account
            LEFT JOIN t.Voucher voucher

            WHERE
            ( customer.Id =:id OR account.Id =:accountId)
			AND (t.LocalDebit + t.LocalCredit > 0)
            AND voucher.Id <> :voucherId
			")
                      .SetParameter("id", customerSupplier.Id)
                      .SetParameter("accountId", customerSupplier.Account != null ? customerSupplier.Account.Id : Guid.Empty)
                      .SetParameter("voucherId", voucherId).SetReadOnly(true)
                      ;
                return q.UniqueResult<decimal>();
            }
            catch (Exception ex)
            {
                // Any exception gives 0, which cannot be told apart from a real zero balance.
                return 0.0m;
            }
        }
        /// <summary>
        /// Passes the call to a new AccountDAO instance and returns what it returns.
        /// </summary>
        public AccountVO GetAccount_ForTeacherBy(Guid accountId)
        {
            return new Accounts.AccountDAO().GetAccount_ForTeacherBy(accountId);
        }

        /// <summary>
        /// Writes the party's total local debit and credit into the ref arguments. The signature
        /// lists credit first while the query selects debit first; each value is assigned by name
        /// below.
        /// </summary>
        public void GetCustomerSupplyAccountBalance(CustomerSupplierVO customerSupplier, ref decimal sumLocalCredit, ref decimal sumLocalDebit)
        {
            try
            {
                var q = Session.CreateQuery(@"
			SELECT  SUM(t.LocalDebit) , SUM(t.LocalCredit)
            FROM TeacherVO as t
            left join t.Customer customer
			left join t.Account account
            LEFT JOIN t.Voucher voucher

            WHERE
            (customer.Id =:id OR account.Id =:accountId)
			AND (t.LocalDebit + t.LocalCredit > 0)

			")
                      .SetParameter("id", customerSupplier.Id)
                      .SetParameter("accountId", customerSupplier.Account != null ? customerSupplier.Account.Id : Guid.Empty)
                      .SetReadOnly(true);
                // The aggregate returns one row. The ref values are changed only when a row
                // arrives, and on an exception they keep whatever the caller passed in.
                foreach (object[] item in q.List())
                {
                    sumLocalDebit = item[0] != null ? Convert.ToDecimal(item[0]) : 0.0m;
                    sumLocalCredit = item[1] != null ? Convert.ToDecimal(item[1]) : 0.0m;

                }

            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Returns one TeacherVO per matching row, ordered by date, number and item order, built
        /// from a wide projection by getTeacherList. Empty lists, a null branch, a null voucherKind
        /// and an empty propertyID each disable their filter. Unlike the other overloads, the
        /// branch filter here checks only the voucher's branch.
        /// </summary>
        public async Task<IList<TeacherVO>> GetTeacherBy(string code, List<Guid> ids, List<Guid> CustomerIds, List<Guid> costCenterIds, DateTime? fromDate, DateTime? ToDate,
           CurrencyVO Currency, int fromNo, int toNo, BranchVO branch, VoucherVO.VoucherKinds? voucherKind, bool aggregationAccounts, string note, string reference, Guid propertyID, string bookNumber = "")
        {
            // For Local and Main currency, columns 0 and 1 hold the chosen pair. getTeacherList
            // stores them in LocalDebit and LocalCredit, so in Main currency those two properties
            // carry the main amounts.
            string debit = "LocalDebit";
            string credit = "LocalCredit";
            string otherColumns = "";
            if (Currency.Type == CurrencyVO.Types.Main)
            {
                debit = "MainDebit";
                credit = "MainCredit";
            }
            else if (Currency.Type == CurrencyVO.Types.Other)
            {
                // Other currency keeps the local pair and appends three columns at positions 53 to
                // 55. getTeacherList reads these only when the row is long enough.
                otherColumns = ",t.OtherDebit,t.OtherCredit,voucherCurrency.Id";
            }
            if (string.IsNullOrEmpty(note))
            {
                // Turning an empty note into null sets AllNote to 1. The pattern becomes "%%"
                // because concatenating a null string adds nothing.
                note = null;
            }
            if (string.IsNullOrEmpty(reference))
            {
                reference = null;
            }
            // The column order in this SELECT is the contract with getTeacherList: index 0 is the
            // debit column, index 29 is t.Id, and indexes 41 to 52 are the branch, beneficiary and
            // representative names. Inserting a column shifts every later index.
            var q = Session.CreateQuery(@"
			SELECT t." + debit + @",t." + credit + @",t.MovementDate,t.MovementNumber,t.MovementType,t.Note,t.Reference
			,account.Code,account.LocalName,account.EnglishName,account.Id
			,customer.LocalName,customer.EnglishName,customer.Code
			,voucher.Id,voucher.Code,voucher.SpecialNumber,voucher.VoucherKind
			,invoice.Id,invoice.SpecialNumber,invoice.Code
			,invoiceProperty.Id,invoiceProperty.IsPointOfSale,invoiceProperty.IsTouchScreen

			,costCenter.Code,costCenter.LocalName,costCenter.EnglishName,costCenter.ApproximateCost,costCenter.Id
            ,t.Id
            ,customerSupplier.LocalName,customerSupplier.EnglishName
            ,voucher.Note
            ,invoice.Note
            ,t.ItemOrder
            ,voucher.BookNumber
            ,invoice.BookNumber
            ,voucher.Document
            ,invoice.Document
            ,voucher.VoucherType
            ,invoice.Type
            ,voucherBranch.Code,voucherBranch.LocalName,voucherBranch.EnglishName
            ,invoiceBranch.Code,invoiceBranch.LocalName,invoiceBranch.EnglishName
            ,beneficiary.LocalName,beneficiary.EnglishName
            ,voucherRepresentative.LocalName,voucherRepresentative.EnglishName
            ,invoiceRepresentative.LocalName,invoiceRepresentative.EnglishName
            " + otherColumns + @"

			FROM TeacherVO as t
            LEFT JOIN t.Customer customer
            LEFT JOIN t.Account account
			LEFT JOIN t.Voucher voucher
			LEFT JOIN t.Invoice invoice
			LEFT OUTER JOIN invoice.InvoiceProperty as invoiceProperty
            LEFT outer JOIN invoice.CustomerSupplier as customerSupplier
			LEFT JOIN t.CostCenter costCenter
            LEFT outer JOIN voucher.Currency as voucherCurrency
            LEFT outer JOIN voucher.Branch as voucherBranch
            LEFT outer JOIN invoice.Branch as invoiceBranch
            LEFT OUTER JOIN voucher.VoucherProperty voucherProperty
            LEFT OUTER JOIN voucher.Beneficiary as beneficiary
            LEFT OUTER JOIN voucher.Representative as voucherRepresentative
            LEFT OUTER JOIN invoice.Representative as invoiceRepresentative
            WHERE

			( t.CostCenter.Id IN (:costCenterIds) OR 1= :AllcostCenter)
			AND
			(
				 ( t.Customer.Id IN (:CustomerIds) OR 1= :AllCustomerIds )
			AND  ( t.Account.Id IN (:ids) OR 1= :AllIds)
			)
            AND  ( t.MovementDate BETWEEN :fromDate AND :toDate  )
			AND (t.MovementNumber BETWEEN :fromNo AND :toNo)
			AND ( t.Voucher.Branch.Id = :branch OR 1= :AllBranch)

            AND ( (voucherProperty.Id = :voucher OR 1= :AllVoucher) OR (invoiceProperty.Id = :voucher OR 1= :AllVoucher))

			AND ( t.Voucher.VoucherKind =: voucherKind OR 1= :AllvoucherKind)

            AND (t.LocalCredit + t.LocalDebit) > 0

            AND
            (t.Note LIKE :note OR 1=: AllNote)

            AND (t.Reference LIKE :reference OR 1=: AllReference)
            AND ((voucher.BookNumber LIKE :voucherBookNumber OR invoice.BookNumber LIKE :invoiceBookNumber ))

            ORDER BY t.MovementDate, t.MovementNumber , t.ItemOrder
			")
                                .SetParameter("note", "%" + note + "%")
                                .SetParameter("AllNote", note != null ? 0 : 1)
                                .SetParameter("reference", "%" + reference + "%")
                                .SetParameter("AllReference", reference != null ? 0 : 1)
                                .SetParameter("voucherBookNumber", "%" + bookNumber + "%")
                                .SetParameter("invoiceBookNumber", "%" + bookNumber + "%")
                .SetParameter("fromDate", fromDate)
                                .SetParameter("toDate", ToDate)
                                .SetParameter("fromNo", fromNo != 0 ? fromNo : 0)
                                .SetParameter("toNo", toNo != 0 ? toNo : int.MaxValue)
                                .SetParameterList("ids", ids.Count == 0 ? new List<Guid>() { Guid.Empty } : ids)
                                  .SetParameter("AllIds", ids.Count == 0 ? 1 : 0)
                                  .SetParameterList("CustomerIds", CustomerIds.Count == 0 ? new List<Guid>() { Guid.Empty } : CustomerIds)
                                  .SetParameter("AllCustomerIds", CustomerIds.Count == 0 ? 1 : 0)
                                  .SetParameterList("costCenterIds", costCenterIds.Count == 0 ? new List<Guid>() { Guid.Empty } : costCenterIds)
                                  .SetParameter("AllcostCenter", costCenterIds.Count == 0 ? 1 : 0)
                                  .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                                  .SetParameter("AllBranch", branch != null ? 0 : 1)
                                  .SetParameter("voucher", propertyID != Guid.Empty ? propertyID : Guid.Empty)
                                  .SetParameter("AllVoucher", propertyID != Guid.Empty ? 0 : 1)
                                  .SetParameter("voucherKind", voucherKind.HasValue ? voucherKind : VoucherVO.VoucherKinds.ChequeVoucher)
                                  .SetParameter("AllvoucherKind", voucherKind.HasValue ? 0 : 1);
            // The bookNumber default of "" gives "%%" for both book-number patterns. That still
            // requires the voucher or the invoice to have a non-null BookNumber, because LIKE
            // never matches a null.
            var list = await q.ListAsync();
            // The rows are object arrays whose layout depends on the currency type, and
            // getTeacherList checks their length for the optional columns.
            return await getTeacherList(list, aggregationAccounts);

        }

        /// <summary>
        /// Returns full entities with customer, voucher, invoice, invoice property, cost center and
        /// account fetched in one query, using the same sentinel filters as GetTeacherBy. It adds
        /// the "%code%" match on the account names and local amounts. The task completes
        /// synchronously, since no step is awaited.
        /// </summary>
        public async Task<IList<TeacherVO>> GetFullFetchedTeacherBy(string code, List<Guid> ids, List<Guid> CustomerIds, List<Guid> costCenterIds, DateTime? fromDate, DateTime? ToDate,
           CurrencyVO Currency, int fromNo, int toNo, BranchVO branch, VoucherVO.VoucherKinds? voucherKind, bool aggregationAccounts, string note, string reference)
        {
            if (string.IsNullOrEmpty(note))
            {
                note = null;
            }
            if (string.IsNullOrEmpty(reference))
            {
                reference = null;
            }
            var q = Session.CreateQuery(@"
			FROM TeacherVO as t
            LEFT JOIN FETCH t.Customer customer
			LEFT JOIN FETCH t.Voucher voucher
			LEFT JOIN FETCH t.Invoice invoice
			LEFT JOIN FETCH invoice.InvoiceProperty as invoiceProperty
			LEFT JOIN FETCH t.CostCenter costCenter
            LEFT JOIN FETCH t.Account account

            WHERE

			 ( t.CostCenter.Id IN (:costCenterIds) OR 1= :AllcostCenter)
			AND
			(
				 ( t.Customer.Id IN (:CustomerIds) OR 1= :AllCustomerIds )
			AND  ( t.Account.Id IN (:ids) OR 1= :AllIds)
			)
            AND  ( t.MovementDate BETWEEN :fromDate AND :toDate )
			AND (t.MovementNumber BETWEEN :fromNo AND :toNo)
			AND ( t.Voucher.Branch.Id = :branch OR 1= :AllBranch)

			AND ( t.Voucher.VoucherKind =: voucherKind OR 1= :AllvoucherKind)
            AND
            (
            t.Account.LocalName Like : code
            OR t.Account.EnglishName Like : code
            OR t.LocalCredit Like : code
            OR t.LocalDebit Like : code
            )
            AND (t.LocalCredit + t.LocalDebit) > 0
            AND
            (t.Note LIKE :note OR 1=: AllNote)

            AND (t.Reference LIKE :reference OR 1=: AllReference)
            ORDER BY t.MovementDate, t.MovementNumber, t.ItemOrder
			")
                .SetParameter("note", "%" + note + "%")
                .SetParameter("AllNote", note != null ? 0 : 1)
                .SetParameter("reference", "%" + reference + "%")
                .SetParameter("AllReference", reference != null ? 0 : 1)
                .SetParameter("code", "%" + code + "%")
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", ToDate)
                .SetParameter("fromNo", fromNo != 0 ? fromNo : 0)
                .SetParameter("toNo", toNo != 0 ? toNo : int.MaxValue)
                .SetParameterList("ids", ids.Count == 0 ? new List<Guid>() { Guid.Empty } : ids)
                  .SetParameter("AllIds", ids.Count == 0 ? 1 : 0)
                  .SetParameterList("CustomerIds", CustomerIds.Count == 0 ? new List<Guid>() { Guid.Empty } : CustomerIds)
                  .SetParameter("AllCustomerIds", CustomerIds.Count == 0 ? 1 : 0)
                  .SetParameterList("costCenterIds", costCenterIds.Count == 0 ? new List<Guid>() { Guid.Empty } : costCenterIds)
                  .SetParameter("AllcostCenter", costCenterIds.Count == 0 ? 1 : 0)
                  .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                  .SetParameter("AllBranch", branch != null ? 0 : 1)
                  .SetParameter("voucherKind", voucherKind.HasValue ? voucherKind : VoucherVO.VoucherKinds.ChequeVoucher)
                  .SetParameter("AllvoucherKind", voucherKind.HasValue ? 0 : 1);
            // Read-only entities are not dirty-checked by the session. The fetch size of 100 only
            // controls how many rows are read per round trip.
            return q.SetFetchSize(100).SetReadOnly(true).List<TeacherVO>();

        }

        /// <summary>
        /// Returns raw rows shaped as {debit sum, credit sum, group id}, grouped by account id, or
        /// by cost center id when isGroupByAccount is false. The currency type picks Local, Main or
        /// Other columns. Unlike the other queries, this one has no filter requiring amounts above
        /// zero.
        /// </summary>
        public System.Collections.IList GetPreviousBalance(string code, List<Guid> ids, List<Guid> CustomerIds, List<Guid> costCenterIds, DateTime? fromDate, DateTime? ToDate,
          CurrencyVO Currency, int fromNo, int toNo, BranchVO branch, VoucherVO.VoucherKinds? voucherKind, bool isGroupByAccount)
        {
            var accountFieldName = "account.Id";
            if (!isGroupByAccount)
            {
                // This name is inserted into both the SELECT list and the GROUP BY, so the third
                // column of each row is a cost center id in this case.
                accountFieldName = "costCenter.Id";
            }
            string debit = "LocalDebit";
            string credit = "LocalCredit";
            if (Currency.Type == CurrencyVO.Types.Main)
            {
                debit = "MainDebit";
                credit = "MainCredit";
            }
            else if (Currency.Type == CurrencyVO.Types.Other)
            {
                debit = "OtherDebit";
                credit = "OtherCredit";
            }
            var q = Session.CreateQuery(@"
			SELECT SUM(t." + debit + @") , SUM(t." + credit + @")," + accountFieldName + @"

			FROM TeacherVO as t
            LEFT JOIN t.Customer customer
			LEFT JOIN t.Voucher voucher
			LEFT JOIN t.Invoice invoice
			LEFT JOIN invoice.InvoiceProperty as invoiceProperty
			LEFT JOIN t.CostCenter costCenter
            left join t.Account account
            WHERE

			 ( t.CostCenter.Id IN (:costCenterIds) OR 1= :AllcostCenter)
            AND ( t.Account.Id IN (:ids) OR 1= :AllIds)
			AND ( t.Customer.Id IN (:CustomerIds) OR 1= :AllCustomerIds)
            AND  ( t.MovementDate BETWEEN :fromDate AND :toDate )
			AND (t.MovementNumber BETWEEN :fromNo AND :toNo)
			AND ( t.Voucher.Branch.Id = :branch OR 1= :AllBranch)

			AND ( t.Voucher.VoucherKind =: voucherKind OR 1= :AllvoucherKind)
            AND
            (
            t.Account.LocalName Like : code
            OR t.Account.EnglishName Like : code
            OR t.LocalCredit Like : code
            OR t.LocalDebit Like : code

            )
            GROUP BY  " + accountFieldName + @"
			")
                      .SetParameter("code", "%" + code + "%")
                      .SetParameter("fromDate", fromDate)
                      .SetParameter("toDate", ToDate)
                      .SetParameter("fromNo", fromNo != 0 ? fromNo : 0)
                      .SetParameter("toNo", toNo != 0 ? toNo : int.MaxValue)
                      .SetParameterList("ids", ids.Count == 0 ? new List<Guid>() { Guid.Empty } : ids)
                      .SetParameter("AllIds", ids.Count == 0 ? 1 : 0)
                      .SetParameterList("CustomerIds", CustomerIds.Count == 0 ? new List<Guid>() { Guid.Empty } : CustomerIds)
                      .SetParameter("AllCustomerIds", CustomerIds.Count == 0 ? 1 : 0)
                      .SetParameterList("costCenterIds", costCenterIds.Count == 0 ? new List<Guid>() { Guid.Empty } : costCenterIds)
                      .SetParameter("AllcostCenter", costCenterIds.Count == 0 ? 1 : 0)
                      .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                      .SetParameter("AllBranch", branch != null ? 0 : 1)
                      .SetParameter("voucherKind", voucherKind.HasValue ? voucherKind : VoucherVO.VoucherKinds.ChequeVoucher)
                      .SetParameter("AllvoucherKind", voucherKind.HasValue ? 0 : 1).SetReadOnly(true); ;
            return q.List();

        }
        /// <summary>
        /// Maps each projected row from GetTeacherBy onto a new TeacherVO by fixed index, then
        /// sorts the results by MovementDate. The casts require the column types produced by that
        /// query, for example a long account code at index 7 and an int voucher code at index 15.
        /// </summary>
        async Task<IList<TeacherVO>> getTeacherList(System.Collections.IList list, bool aggregationAccounts)
        {
            IList<TeacherVO> result = new List<TeacherVO>();
            // A new instance is created after every Add, so each row gets its own object even
            // though the variable sits outside the loop.
            TeacherVO teacher = new TeacherVO();

            foreach (object[] item in list)
            {
                teacher.LocalDebit = (decimal)item[0];
                teacher.LocalCredit = (decimal)item[1];
                teacher.MovementDate = (DateTime)item[2];
                teacher.MovementNumber = (int)item[3];
                teacher.MovementType = (MovementTypes)item[4];
                teacher.Note = (string)item[5];
                teacher.Reference = (string)item[6];

                // Account, Customer, Voucher and Branch are always created, even when their
                // columns are null, so callers never see null for these four.
                teacher.Account = new VO.Accounts.AccountVO();
                teacher.Account.Code = (long)item[7];
                teacher.Account.LocalName = item[8]?.ToString();
                teacher.Account.EnglishName = item[9]?.ToString();
                teacher.Account.Id = (System.Guid)item[10];

                teacher.Customer = new VO.Accounts.CustomerSupplierVO();
                teacher.Customer.LocalName = (string)item[11];
                teacher.Customer.EnglishName = (string)item[12];
                teacher.Customer.Code = Convert.ToString(item[13]);


                teacher.Voucher = new VoucherVO();
                // Unboxing requires a voucher id in every row; a null value would throw here.
                teacher.Voucher.Id = (System.Guid)item[14];
                teacher.Voucher.Code = (int)item[15];
                teacher.Voucher.SpecialNumber = (string)item[16];
                teacher.Voucher.VoucherKind = (VoucherVO.VoucherKinds)item[17];
                teacher.Voucher.Note = Convert.ToString(item[32]);
                // The note falls back first to the voucher note and then, in the invoice block, to
                // the invoice note. For example, an empty row note with voucher note "A" becomes
                // "A".
                if (string.IsNullOrEmpty(teacher.Note))
                {
                    teacher.Note = Convert.ToString(item[32]);
                }
                // The voucher's book number and document are stored first and are replaced by the
                // invoice's values when the row has an invoice.
                teacher.BookNumber = Convert.ToString(item[35]);
                teacher.Document = Convert.ToString(item[37]);
                teacher.VoucherType = (VoucherVO.VoucherTypes)item[39];
                // The voucher branch fills Branch first. A non-null invoice branch code at index
                // 44 then overwrites it.
                teacher.Branch = new BranchVO();
                if (item[41] != null)
                {
                    teacher.Branch.Code = Convert.ToString(item[41]);
                    teacher.Branch.LocalName = Convert.ToString(item[42]);
                    teacher.Branch.EnglishName = Convert.ToString(item[43]);
                }

                //invoice
                if (item[18] != null)
                {
                    // Invoice is created only when an invoice id exists. The invoice property id
                    // at index 21 is unboxed without a null check, so an invoice row needs a
                    // property.
                    teacher.Invoice = new InvoiceVO();
                    teacher.Invoice.Id = (System.Guid)item[18];
                    teacher.Invoice.SpecialNumber = Convert.ToString(item[19]); ;
                    teacher.Invoice.Code = Convert.ToString(item[20]);
                    teacher.Invoice.InvoiceProperty = new InvoicePropertiesVO()
                    {
                        Id = (System.Guid)item[21],
                        IsPointOfSale = Convert.ToBoolean(item[22]),
                        IsTouchScreen = Convert.ToBoolean(item[23])
                    };
                    teacher.Invoice.Note = Convert.ToString(item[33]);
                    if (string.IsNullOrEmpty(teacher.Note))
                    {
                        teacher.Note = Convert.ToString(item[33]);
                    }
                    teacher.BookNumber = Convert.ToString(item[36]);
                    teacher.Document = Convert.ToString(item[38]);
                    teacher.InvoiceType = (InvoiceVO.InvoiceTypes)item[40];
                }


                if (item[24] != null)
                {
                    // The cost center block runs only when a code is present. Its LocalName and
                    // ApproximateCost are read without null checks.
                    teacher.CostCenter = new CostCenterVO()
                    {
                        Code = item[24].ToString(),
                        LocalName = item[25].ToString(),
                        EnglishName = item[26]?.ToString(),
                        ApproximateCost = (decimal)item[27],
                        Id = (System.Guid)item[28]
                    };
                }
                teacher.Id = (System.Guid)item[29];

                if (item[30] != null)
                {
                    // The CustomerSupplier column comes from an invoice join, so it is non-null
                    // only when teacher.Invoice was created above. It also becomes the row's
                    // CustomerSupplier.
                    teacher.Invoice.CustomerSupplier = new CustomerSupplierVO();
                    teacher.Invoice.CustomerSupplier.LocalName = (string)item[30];
                    teacher.Invoice.CustomerSupplier.EnglishName = (string)item[31];
                    teacher.CustomerSupplier = teacher.Invoice.CustomerSupplier;
                }
                // Convert.ToInt32 turns a null item order into 0.
                teacher.ItemOrder = Convert.ToInt32(item[34]);

                if (item[44] != null)
                {
                    teacher.Branch.Code = Convert.ToString(item[44]);
                    teacher.Branch.LocalName = Convert.ToString(item[45]);
                    teacher.Branch.EnglishName = Convert.ToString(item[46]);
                }
                if (item[47] != null)
                {
                    // A voucher beneficiary at index 47 replaces any invoice customer/supplier set
                    // earlier.
                    teacher.CustomerSupplier = new CustomerSupplierVO();
                    teacher.CustomerSupplier.LocalName = (string)item[47];
                    teacher.CustomerSupplier.EnglishName = (string)item[48];
                }
                if (item[49] != null)
                {
                    teacher.Representative = new Data.VO.Accounts.Representative.RepresentativeVO();
                    teacher.Representative.LocalName = (string)item[49];
                    teacher.Representative.EnglishName = (string)item[50];
                }
                // When both a voucher and an invoice representative exist, the invoice
                // representative is set last and is the one kept.
                if (item[51] != null)
                {
                    teacher.Representative = new Data.VO.Accounts.Representative.RepresentativeVO();
                    teacher.Representative.LocalName = (string)item[51];
                    teacher.Representative.EnglishName = (string)item[52];
                }
                // The length checks guard indexes 53 to 55, which exist only for Other currency.
                // In that case the voucher currency id becomes the row's Currency.
                if (item.Length > 53 && item[53] != null)
                {
                    teacher.OtherDebit = Convert.ToDecimal(item[53]);
                }
                if (item.Length > 54 && item[54] != null)
                {
                    teacher.OtherCredit = Convert.ToDecimal(item[54]);
                }
                if (item.Length > 55 && item[55] != null)
                {
                    teacher.Currency = new CurrencyVO()
                    {
                        Id = (Guid)item[55]
                    };
                }

                result.Add(teacher);
                teacher = new TeacherVO();
            }
            // LINQ OrderBy is stable, so rows that share a date keep the query's number and item
            // order.
            return result.OrderBy(o => o.MovementDate).ToList();
        }
        /// <summary>
        /// Takes one movement number of the account and reports true only if it is above zero. No
        /// rows, a movement number of 0, or any exception all give false.
        /// </summary>
        public bool GetAccountHasMovement(AccountVO account)
        {
            var q = Session.CreateQuery(@"
			SELECT t.MovementNumber
			FROM TeacherVO as t
			WHERE t.Account.Id = : id
			")
                      .SetParameter("id", account.Id).SetMaxResults(1);
            try
            {
                if (q.UniqueResult<int>() > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the highest movement number plus one, so a maximum of 57 gives 58.
        /// </summary>
        public int GetLastMovementNumber()
        {
            var q = Session.CreateQuery(@"
	        SELECT max(t.MovementNumber)
	        FROM TeacherVO as t
		    ")
                      .SetMaxResults(1).SetReadOnly(true);
            try
            {
                return (int)q.UniqueResult() + 1;
            }
            catch (Exception ex)
            {
                // With no rows the maximum is null, and unboxing it throws, so an empty ledger
                // yields 1 here.
                return 1;
            }
        }
        /// <summary>
        /// Returns the movement number of one row of the voucher. With no rows the null result
        /// fails the unboxing, and the exception goes to the caller.
        /// </summary>
        public int GetMovementNumberByVoucherId(Guid voucherId)
        {
            var q = Session.CreateQuery(@"
			SELECT t.MovementNumber
			FROM TeacherVO as t
			WHERE t.Voucher.Id = : id
			")
                      .SetParameter("id", voucherId).SetMaxResults(1).SetReadOnly(true);
            return (int)q.UniqueResult();
        }
        /// <summary>
        /// Returns the cost-centered rows in the date range whose account names or amounts match
        /// "%code%", ordered by cost center code. A costCenterId of Guid.Empty selects every cost
        /// center. Rows without a cost center are always excluded.
        /// </summary>
        public IList<TeacherVO> GetCostCenterBy(string code, Guid costCenterId, DateTime fromDate, DateTime toDate)
        {
            var entries = Session.CreateQuery(@"
			FROM TeacherVO as t
            left  join fetch t.Account acc
            WHERE

            ( t.CostCenter.Id =: costCenterId OR 1=: AllCostCenter)
            AND t.CostCenter is NOT Null
            AND (t.MovementDate BETWEEN :fromDate AND :toDate)
            AND
            (
            acc.LocalName Like : code
            OR acc.EnglishName Like : code
            OR t.LocalCredit Like : code
            OR t.LocalDebit Like : code
            )
            ORDER By t.CostCenter.Code
			")
                      .SetParameter("code", "%" + code + "%")
                      .SetParameter("costCenterId", costCenterId)
                      .SetParameter("fromDate", fromDate).SetParameter("toDate", toDate)
                      .SetParameter("AllCostCenter", costCenterId == Guid.Empty ? 1 : 0).List<TeacherVO>();
            // A synthetic row with account name "Total" and the summed local credit and debit is
            // appended last. Callers iterating the list see it as an ordinary entry, and an empty
            // result still returns this one row with zeros.
            TeacherVO totalRow = new TeacherVO()
            {
                Account = new AccountVO()
                {
                    LocalName = "Total"
                }
                ,
                LocalCredit = entries.Sum(o => o.LocalCredit),
                LocalDebit = entries.Sum(o => o.LocalDebit),

            };
            entries.Add(totalRow);
            return entries;
        }
        /// <summary>
        /// Returns exactly the rows that the "&gt; 0" filters elsewhere leave out: both local
        /// amounts are zero.
        /// </summary>
        public IList<TeacherVO> GetZeroItems()
        {
            return Session.CreateQuery(@"
			FROM TeacherVO as t
            WHERE
            t.LocalCredit = 0
            AND t.LocalDebit = 0
			")
                      .List<TeacherVO>();
        }
        /// <summary>
        /// Returns the non-zero rows of one movement. Sorting by LocalCredit puts the pure debit
        /// rows, whose credit is 0, first.
        /// </summary>
        public IList<TeacherVO> GetTeacherBy(int moveNumber)
        {
            return Session.CreateQuery(@"
			FROM TeacherVO as t
            left  join fetch t.Account acc
            WHERE
            t.MovementNumber= :moveNumber
            AND (t.LocalCredit + t.LocalDebit) > 0
            ORDER By t.MovementNumber ASC,t.LocalCredit
			")
                      .SetParameter("moveNumber", moveNumber).List<TeacherVO>();
        }

        /// <summary>
        /// A voucherId of Guid.Empty sets AllVouchers to 1 and returns the non-zero rows of every
        /// voucher.
        /// </summary>
        public IList<TeacherVO> GetByVoucherId(Guid voucherId)
        {
            return Session.CreateQuery(@"
			FROM TeacherVO as t
            left  join fetch t.Account acc
            WHERE
            (t.Voucher.Id= :voucherId OR 1=:AllVouchers)
            AND (t.LocalCredit + t.LocalDebit) > 0
            ORDER By t.LocalCredit, t.LocalDebit ASC
			")
                      .SetParameter("voucherId", voucherId)
                      .SetParameter("AllVouchers", voucherId == Guid.Empty ? 1 : 0)
                      .List<TeacherVO>();

        }

        /// <summary>
        /// Returns rows shaped as {account type, English name, debit minus credit}, one per type
        /// and name, for movements in the period.
        /// </summary>
        public IList GetAccountStatmentSummary(DateTime fromDate, DateTime toDate, AccountVO.AccountTypes accountType)
        {
            // The start is moved to 12:00 on its own day, so movements earlier that day are not
            // counted. The end date is used as given.
            fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, 12, 0, 0);
            var q = Session.CreateQuery(@"
            SELECT
            account.AccountType,account.EnglishName,Sum(teacher.LocalDebit)- Sum(teacher.LocalCredit)
			FROM TeacherVO as teacher
            LEFT JOIN  teacher.Account as account
             WHERE
			(teacher.MovementDate BETWEEN :fromDate AND :toDate)
            AND ((account.AccountType = :accountType and isnull(:accountType,'')<>'')
or ((account.AccountType in('Income','Income') and isnull(:accountType,'')='')))
            GROUP BY  account.AccountType,account.EnglishName
			")
                      .SetParameter("fromDate", fromDate)
                      .SetParameter("toDate", toDate)
                      .SetParameter("accountType", accountType).SetReadOnly(true).SetCacheRegion("TeacherVO")
                      ;
            return q.List();

        }


        /// <summary>
        /// Same shape and period rule as GetAccountStatmentSummary, limited to Income and Expense
        /// accounts.
        /// </summary>
        public System.Collections.IList GetRevenseIncomeSummary(DateTime fromDate, DateTime toDate)
        {
            // As above, the start becomes noon of its day.
            fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, 12, 0, 0);
            var q = Session.CreateQuery(@"
            SELECT
            account.AccountType,account.EnglishName,Sum(teacher.LocalDebit)- Sum(teacher.LocalCredit)
			FROM TeacherVO as teacher
            LEFT JOIN  teacher.Account as account
             WHERE
			(teacher.MovementDate BETWEEN :fromDate AND :toDate)
            AND (account.AccountType in('Income','Expense'))
            GROUP BY  account.AccountType,account.EnglishName
			")
                      .SetParameter("fromDate", fromDate)
                      .SetParameter("toDate", toDate).SetReadOnly(true).SetCacheRegion("TeacherVO")
                      ;
            return q.List();
        }

        /// <summary>
        /// Returns rows shaped as {debit sum, credit sum, movement date, kind}, one per distinct
        /// MovementDate for customers of the given kind. Because grouping uses the full timestamp,
        /// two movements on the same day but at different times form separate rows.
        /// </summary>
        public System.Collections.IList GetCustomerSupplierBalance(DateTime fromDate, DateTime toDate, CustomerSupplierVO.Kinds kind)
        {
            // The start is moved to noon of its day, so that day's earlier movements are excluded.
            fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, 12, 0, 0);
            var q = Session.CreateQuery(@"
             SELECT  SUM(Teacher.LocalDebit), SUM(Teacher.LocalCredit),Teacher.MovementDate,Customer.Kind
             FROM TeacherVO as Teacher
             left join Teacher.Customer as Customer
             where
             Customer.Kind = :Kind
             and (Teacher.MovementDate BETWEEN :fromDate AND :toDate)
             GROUP BY (Teacher.MovementDate),Customer.Kind
			")
                      .SetParameter("fromDate", fromDate)
                      .SetParameter("toDate", toDate).SetParameter("Kind", kind).SetReadOnly(true).SetCacheRegion("TeacherVO")
                      ;
            return q.List();
        }

    }
}
