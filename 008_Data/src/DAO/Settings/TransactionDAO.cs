/*
 * Builds NHibernate multi-queries over vouchers, invoices, orders and cheques, and turns their
 * rows into TransactionVO lists or returns the raw result sets. Optional filters use one pattern
 * throughout: each value parameter is paired with an "All..." flag, and binding the flag to 1
 * makes the "OR 1 = :All..." branch true so that filter is skipped. GetDeletedItems and
 * GetTransactionBy both pass their multi-query result to convertToTransaction.
 * convertToTransaction reads the result sets by position: vouchers first, invoices second, orders
 * third. GetSearchFor instead returns four raw result sets in a fixed order and leaves their
 * interpretation to the caller.
 */
using Data.VO.Settings;
using System;
using System.Collections.Generic;
using Data.VO.Commons;
using Data.DAO.Commons;
using Data.VO.Accounts;
using Data.VO.Store;
using System.Collections;
using NHibernate;

namespace Data.DAO.Settings
{
    /// <summary>
    /// Holds no state of its own; every method runs its queries through the inherited Session.
    /// </summary>
    public class TransactionDAO : RepositoryBase
    {
        /// <summary>
        /// Finds soft-deleted vouchers, invoices and orders that match the given filters, merged
        /// into one TransactionVO list. A null or empty argument turns its filter off.
        /// </summary>
        public IList<TransactionVO> GetDeletedItems(DateTime fromDate, DateTime toDate, Guid? currency, int fromCode, int toCode, List<Guid> userIds
            , VoucherVO.VoucherKinds? voucherKind, InvoiceVO.Kinds? invoiceKind, BranchVO branch, string note)
        {

            // A zero upper code means no upper bound. For example, fromCode 5 with toCode 0
            // searches codes 5 through 2147483647.
            if (toCode == 0)
                toCode = int.MaxValue;

            // Queries are added in the order that convertToTransaction expects: vouchers, then
            // invoices, then orders.
            var query = Session.CreateMultiQuery();

            // Voucher rows select eleven columns, with Code last, which matches the index layout
            // in the first loop of convertToTransaction. The InvoiceVoucher kind is excluded here,
            // while invoices come from the second query.
            var  temp = query.Add
               (@"
            SELECT vou.Id,vou.VoucherDate,vou.Note,vou.VoucherKind,vou.Number,vou.IsPost,vou.UserEdited.LocalName,vou.UserEdited.EnglishName
            ,vou.LocalTotal, vou.DeletedReason
            ,vou.Code
			FROM VoucherVO as vou

			WHERE
			vou.IsDeleted =1
            AND (vou.VoucherDate BETWEEN :fromDate AND :toDate)
            AND (vou.Currency.Id =: currencyId OR 1= :AllCurrency)
            AND (vou.Code BETWEEN :fromCode AND :toCode)
            AND (vou.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)
            AND ( vou.VoucherKind =: voucherKind OR 1=:AllvoucherKind )
            AND (  vou.Branch.Id = :branch OR 1= :AllBranch)

            AND
            vou.VoucherKind <> :invoiceVoucher
			AND
            (
			vou.SpecialNumber Like : code
            OR vou.Number Like : code
			OR vou.Code Like : code
            OR  vou.Note LIKE :note
            )
            AND ( vou.Note LIKE :note OR 1= :AllNote)

			")
            .SetParameter("fromDate", fromDate)
            .SetParameter("toDate", toDate)
            .SetParameter("voucherKind", voucherKind)
            .SetParameter("AllvoucherKind", voucherKind != null ? 0 : 1)
            .SetParameter("fromCode", fromCode)
            .SetParameter("toCode", toCode)
            .SetParameter("note", "%" + note + "%")
            .SetParameter("AllNote", string.IsNullOrEmpty(note) ? 1 : 0);
            // A null currency is bound as Guid.Empty, and AllCurrency then skips the currency
            // filter.
            temp.SetParameter("currencyId", currency ?? Guid.Empty);
            // The currency test is skipped when no currency is given, because AllCurrency becomes
            // 1.
            temp.SetParameter("AllCurrency", currency != null ? 0 : 1);
            // A bare "%%" pattern matches any non-null string, so the grouped LIKE block passes
            // whenever one of those four fields has a value.
            temp.SetParameter("code", "%%");
            // An empty userIds list is replaced by a single Guid.Empty, which keeps the IN list
            // non-empty. AlluserIds = 1 then makes the user test pass for every row.
            temp.SetParameter("invoiceVoucher", VoucherVO.VoucherKinds.InvoiceVoucher)
            .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("AllBranch", (branch != null) ? 0 : 1)
            .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid>() { Guid.Empty } : userIds)
            .SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1);

            #region  QueryInv

            // Invoice rows use the same eleven-column layout as vouchers. Unlike the voucher
            // query, this query has no code-range filter, and it filters by invoiceKind rather
            // than voucherKind.
            query.Add(@"
            SELECT invoice.Id,invoice.InvoiceDate,invoice.Note,invoice.Kind,invoice.Number,invoice.IsPost,invoice.UserEdited.LocalName,invoice.UserEdited.EnglishName
            ,invoice.InvoiceTotal, invoice.DeletedReason
            ,invoice.Code
            FROM InvoiceVO as invoice

			WHERE
			invoice.IsDeleted =1
            AND (invoice.InvoiceDate BETWEEN :fromDate AND :toDate)
            AND (invoice.Currency.Id =: currencyId OR 1= :AllCurrency)
            AND ( invoice.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)
            AND (  invoice.Kind = :kind OR 1= :AllKind)
            AND (  invoice.Branch.Id = :branch OR 1= :AllBranch)

			AND
            (
			invoice.SpecialNumber Like : code
            OR invoice.Number Like : code
			OR invoice.Code Like : code
            OR  invoice.Note LIKE :note
            )
            AND ( invoice.Note LIKE :note OR 1= :AllNote)

			")
            .SetParameter("fromDate", fromDate)
            .SetParameter("toDate", toDate)
            .SetParameter("currencyId", currency ?? Guid.Empty)
            .SetParameter("AllCurrency", currency != null ? 0 : 1)
            .SetParameter("code", "%%")
            .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid>() { Guid.Empty } : userIds)
            .SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1)
            .SetParameter("note", "%" + note + "%")
            .SetParameter("AllNote", string.IsNullOrEmpty(note) ? 1 : 0)
            .SetParameter("kind", invoiceKind)
            .SetParameter("AllKind", invoiceKind != null ? 0 : 1)
            .SetParameter("branch", branch != null? branch.Id : Guid.Empty)
            .SetParameter("AllBranch", (branch != null) ? 0 : 1);
            #endregion
            #region QueryOrder
            // Order rows have their own column order (Number second, Date third, Kind and
            // OrderType next). The third loop of convertToTransaction depends on that order. This
            // query applies neither a kind filter nor a code range.
            query.Add(@"
            SELECT ord.Id, ord.Number, ord.OrderDate, ord.Kind, ord.OrderType,ord.Note,ord.OrderTotalNet
            ,ord.UserEdited.LocalName,ord.UserEdited.EnglishName, ord.DeletedReason
            ,ord.Code

			FROM OrderVO as ord

			WHERE
			ord.IsDeleted = 1
            AND (ord.OrderDate BETWEEN :fromDate AND :toDate)
            AND (ord.Currency.Id =: currencyId OR 1= :AllCurrency)
            AND ( ord.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)

            AND (  ord.Branch.Id = :branch OR 1= :AllBranch)

			AND (ord.Note LIKE :note OR 1= :AllNote)

			")
             .SetParameter("fromDate", fromDate)
             .SetParameter("toDate", toDate)
             .SetParameter("currencyId", currency ?? Guid.Empty)
             .SetParameter("AllCurrency", currency != null ? 0 : 1)
             .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid>() { Guid.Empty } : userIds)
             .SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1)
             .SetParameter("note", "%" + note + "%")
             .SetParameter("AllNote", string.IsNullOrEmpty(note) ? 1 : 0)
            .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("AllBranch", (branch != null) ? 0 : 1); ;

            #endregion
            #region QueryAll
            // List returns one inner list per added query, in the order the queries were added.
            IList list = query.List();
            return convertToTransaction(list);
            #endregion
        }
        /// <summary>
        /// Maps the multi-query results by position into TransactionVO objects. Each loop depends
        /// on the column order of the matching SELECT.
        /// </summary>
        private IList<TransactionVO> convertToTransaction(IList list)
        {
            IList<TransactionVO> transactionVO = new List<TransactionVO>();
            try
            {
                // list[0] holds the voucher rows, each an object array in the layout of the
                // voucher SELECT.
                foreach (object[] objs in list[0] as IList)
                {
                    TransactionVO transaction = new TransactionVO();
                    transaction.Id = (Guid)objs[0];
                    transaction.ItemDate = (DateTime)objs[1];
                    transaction.Note = (string)objs[2];
                    // ItemKind holds the display text for the kind.
                    transaction.ItemKind = DataHelper.GetDescriptionResource((VoucherVO.VoucherKinds)objs[3]);
                    // MovementType is resolved by name. A voucher kind with no MovementTypes
                    // member of the same name throws here, and the catch below ends the
                    // conversion.
                    transaction.MovementType = (MovementTypes)Enum.Parse(typeof(MovementTypes), ((VoucherVO.VoucherKinds)objs[3]).ToString());
                    transaction.ItemType = TransactionVO.ItemTypes.Voucher;
                    transaction.Number = (int)objs[4];
                    transaction.IsPost = (Boolean)objs[5];
                    // A null local name is taken to mean there is no edited-by user, so UserEdited
                    // is left unset.
                    if (objs[6] != null)
                    {
                        transaction.UserEdited = new UserVO();
                        transaction.UserEdited.LocalName = (string)objs[6];
                        transaction.UserEdited.EnglishName = (string)objs[7];
                    }
                    transaction.LocalTotal = (decimal)objs[8];
                    transaction.DeletedReason = Convert.ToString(objs[9]);
                    // The guard covers queries that select only ten columns, such as those in
                    // GetTransactionBy, where Code stays unset.
                    if (objs.Length > 10)
                        transaction.Code = Convert.ToString(objs[10]);
                    transactionVO.Add(transaction);
                }
                // list[1] holds the invoice rows. They have the same layout as voucher rows, but
                // use InvoiceVO.Kinds and the Invoice item type.
                foreach (object[] objs in list[1] as IList)
                {
                    TransactionVO transaction = new TransactionVO();
                    transaction.Id = (Guid)objs[0];
                    transaction.ItemDate = (DateTime)objs[1];
                    transaction.Note = (string)objs[2];
                    transaction.ItemKind = DataHelper.GetDescriptionResource((InvoiceVO.Kinds)objs[3]);
                    transaction.MovementType = (MovementTypes)Enum.Parse(typeof(MovementTypes), ((InvoiceVO.Kinds)objs[3]).ToString());
                    transaction.ItemType = TransactionVO.ItemTypes.Invoice;
                    transaction.Number = (int)objs[4];
                    transaction.IsPost = (Boolean)objs[5];
                    if (objs[6] != null)
                    {
                        transaction.UserEdited = new UserVO();
                        transaction.UserEdited.LocalName = (string)objs[6];
                        transaction.UserEdited.EnglishName = (string)objs[7];
                    }
                    transaction.LocalTotal = (decimal)objs[8];
                    transaction.DeletedReason = Convert.ToString(objs[9]);
                    if (objs.Length > 10)
                        transaction.Code = Convert.ToString(objs[10]);
                    transactionVO.Add(transaction);
                }
                // list[2] holds the order rows, read with the order query's own index layout.
                foreach (object[] objs in list[2] as IList)
                {
                    TransactionVO transaction = new TransactionVO();
                    transaction.Id = (Guid)objs[0];
                    transaction.Number = (int)objs[1];
                    transaction.ItemDate = (DateTime)objs[2];
                    transaction.ItemKind = DataHelper.GetDescriptionResource((OrderVO.Kinds)objs[3]);
                    // The order's kind and order type are joined into one ItemKind string
                    // separated by ", ".
                    transaction.ItemKind = transaction.ItemKind + ", " + DataHelper.GetDescriptionResource((OrderVO.OrderTypes)objs[4]);
                    transaction.Note = (string)objs[5];
                    // Convert.ToDecimal is used for the order total here, while the other two
                    // loops use a direct decimal cast.
                    transaction.LocalTotal = Convert.ToDecimal(objs[6]);
                    transaction.ItemType = TransactionVO.ItemTypes.Order;
                    if (objs[7] != null)
                    {
                        transaction.UserEdited = new UserVO();
                        transaction.UserEdited.LocalName = (string)objs[7];
                        transaction.UserEdited.EnglishName = (string)objs[8];
                    }
                    transaction.DeletedReason = Convert.ToString(objs[9]);
                    // Code is read without a length check because the order query always selects
                    // eleven columns.
                    transaction.Code = Convert.ToString(objs[10]);
                    transactionVO.Add(transaction);
                }
                return transactionVO;
            }
            catch (Exception)
            {
                return transactionVO;
            }
        }

        /// <summary>
        /// Lists non-deleted vouchers and invoices whose IsPost equals isPosted. The range and
        /// kind/property filters are optional. The user parameter is not used in either query.
        /// </summary>
        public IList<TransactionVO> GetTransactionBy(int fromCode, int toCode, DateTime fromDate, DateTime toDate, UserVO user,
            bool isPosted, VoucherVO.VoucherKinds? voucherKind, InvoiceVO.Kinds? invoiceKind, Data.VO.Store.InvoicePropertiesVO invoiceProperty, Data.VO.Accounts.VoucherPropertiesVO voucherProperty, Data.VO.Accounts.Cashup.CashUpPropertyVO cashUpProperty, Data.VO.Store.StockTransfer.StockTransferPropertyVO stockTransferProperty)
        {
            // A zero upper bound again means open-ended up to int.MaxValue.
            if (toCode == 0)
                toCode = int.MaxValue;

            var query = Session.CreateMultiQuery();
            // The left joins keep vouchers that have no user or no cash-up. When no cash-up
            // property is given, AllCashUpProperty = 1 lets those rows through. Ten columns are
            // selected, so Code is not mapped.
            query.Add(@"
            SELECT vou.Id,vou.VoucherDate,vou.Note,vou.VoucherKind,vou.Number,vou.IsPost,userEdited.LocalName,userEdited.EnglishName,vou.LocalTotal
            ,vou.DeletedReason
			FROM VoucherVO as vou
            LEFT JOIN  vou.UserEdited as userEdited
            LEFT OUTER JOIN vou.CashUp as cashUp
            LEFT OUTER JOIN cashUp.CashUpProperty as cashUpProperty

			WHERE
            vou.IsDeleted =:isDeleted
			AND vou.IsPost = :isPosted
			AND (vou.VoucherDate BETWEEN :fromDate AND :toDate)
			AND (vou.Code BETWEEN :fromCode AND :toCode)
			AND ( vou.VoucherKind =: voucherKind OR 1=:AllvoucherKind )
            AND ( vou.VoucherProperty.Id = :voucherProperty OR 1=:AllVoucherProperty )
            AND ( cashUpProperty.Id = :cashUpProperty OR 1=:AllCashUpProperty)
            AND vou.VoucherKind <> :invoiceVoucher

			")
            .SetParameter("invoiceVoucher", VoucherVO.VoucherKinds.InvoiceVoucher)
            .SetParameter("isPosted", isPosted)
            .SetParameter("isDeleted", false)
            .SetParameter("fromDate", fromDate)
            .SetParameter("toDate", toDate)
            .SetParameter("fromCode", fromCode)
            .SetParameter("toCode", toCode)
            .SetParameter("voucherKind", voucherKind)
            .SetParameter("AllvoucherKind", voucherKind != null ? 0 : 1)
            .SetParameter("voucherProperty", voucherProperty != null ? voucherProperty.Id : Guid.Empty)
            .SetParameter("AllVoucherProperty", voucherProperty != null ? 0 : 1)
            .SetParameter("cashUpProperty", cashUpProperty != null ? cashUpProperty.Id : Guid.Empty)
            .SetParameter("AllCashUpProperty", cashUpProperty != null ? 0 : 1);


            #region  QueryInv
            // The code range is applied to invoice.Number here, while vouchers use vou.Code.
            query.Add(@"
            SELECT invoice.Id,invoice.InvoiceDate,invoice.Note,invoice.Kind,invoice.Number,invoice.IsPost,userEdited.LocalName,userEdited.EnglishName,invoice.InvoiceTotal
            ,invoice.DeletedReason
            FROM InvoiceVO as invoice
            LEFT JOIN  invoice.UserEdited as userEdited
            LEFT OUTER JOIN invoice.InvoiceProperty as invoiceProperty

			WHERE
			invoice.IsPost=:isPosted
            AND invoice.IsDeleted = :isDeleted
			AND (invoice.InvoiceDate BETWEEN :fromDate AND :toDate)
			AND (invoice.Number BETWEEN :fromCode AND :toCode)
			AND ( invoice.Kind =: invoiceKind OR 1=:AllinvoiceKind )
            AND ( invoiceProperty.Id = :invoiceProperty OR 1=:AllInvoiceProperty )
			")
           .SetParameter("isPosted", isPosted)
            .SetParameter("isDeleted", false)
           .SetParameter("fromDate", fromDate)
           .SetParameter("toDate", toDate)
           .SetParameter("fromCode", fromCode)
           .SetParameter("toCode", toCode)
           .SetParameter("invoiceKind", invoiceKind)
           .SetParameter("AllinvoiceKind", invoiceKind != null ? 0 : 1)
           .SetParameter("invoiceProperty", invoiceProperty != null ? invoiceProperty.Id : Guid.Empty)
           .SetParameter("AllInvoiceProperty", invoiceProperty != null ? 0 : 1);
            #endregion

            // Two result sets come back: vouchers at position 0 and invoices at position 1.
            IList list = query.List();
            return convertToTransaction(list);

        }

        /// <summary>
        /// Searches vouchers, invoices, orders and cheques in a date range by one value, which is
        /// interpreted according to searchParameter. The currency, userIds, kind and branch
        /// arguments are not used in any query.
        /// </summary>
        public IList GetSearchFor(DateTime fromDate, DateTime toDate, Guid? currency, List<Guid> userIds
            , VoucherVO.VoucherKinds? voucherKind, InvoiceVO.Kinds? invoiceKind, BranchVO branch, string code, bool isVoucher
            , bool isInvoice, bool isOrder, TransactionVO.SearchParameters searchParameter)
        {
            var query = Session.CreateMultiQuery();

            IQuery transactionVou;
            IQuery transactionInv;
            IQuery transactionOrd;

            // These defaults make an equality match on Code. They remain in effect for the default
            // branch.
            string voucherSearch = "AND vou.Code = :code";
            string invoiceSearch = "AND invoice.Code = :code";
            string orderSearch = "AND ord.Code = :code";
            string chequeSearch = " AND(cheque.ChequeNumber = :code)";

            // The switch only chooses the extra WHERE fragments. Every fragment binds the same
            // :code parameter.
            switch (searchParameter)
            {

                // An amount matches when a header total equals it, or when any line item's amount
                // rounded to two decimals equals it.
                case TransactionVO.SearchParameters.Amount:

                    voucherSearch = @"AND (
                         vou.LocalTotal = : code
                         OR (SELECT COUNT (*) FROM VoucherItemVO as voucherItem WHERE voucherItem.VoucherMain.Id= vou.Id AND ( (ROUND(voucherItem.LocalCredit ,2)) = :code OR (ROUND(voucherItem.LocalDebit ,2)) = :code)) > 0
                         )";

                    chequeSearch = @"
                         AND (ROUND(cheque.LocalAmount ,2)) = :code
                         ";
                    invoiceSearch = "AND (" + @"
                        (invoice.InvoiceTotal = : code OR (ROUND(invoice.InvoiceTotalNet ,2)) = : code OR (ROUND(invoice.InvoiceTaxTotal ,2)) = : code OR (ROUND(invoice.TotalNetExcludingTax ,2))  = : code)
                        OR
                        (SELECT COUNT (*) FROM InvoiceItemVO as invoiceItem WHERE invoiceItem.Invoice.Id = invoice.Id AND (ROUND(invoiceItem.Total ,2)) = :code ) > 0
                        )" + "";

                    orderSearch = @" AND (
                        ( (ROUND(ord.OrderTotalNet ,2)) = :code OR (ROUND(ord.OrderTotal ,2)) = :code OR (ROUND(ord.TotalGross ,2)) = :code)
                        OR
                        (SELECT COUNT (*) FROM OrderItemVO as orderItem WHERE orderItem.OrderParent.Id = ord.Id AND (ROUND(orderItem.Total ,2)) = :code ) > 0
                        )";


                    // With no amount given, the method returns null before any query is built or
                    // run.
                    if (string.IsNullOrEmpty(code))
                    {
                        return null;
                    }

                    break;
                // Code and ChequeNumber share the same exact-match fragments.
                case TransactionVO.SearchParameters.Code:
                case TransactionVO.SearchParameters.ChequeNumber:
                    voucherSearch = "AND vou.Code = :code";
                    invoiceSearch = "AND invoice.Code = :code";
                    orderSearch = "AND ord.Code = :code";
                    chequeSearch = " AND(cheque.ChequeNumber = :code)";
                    break;
                // A note search is a contains match, built by concatenating '%' around :code in
                // the query. It checks the header note or any line item's note.
                case TransactionVO.SearchParameters.Note:
                    voucherSearch = @"AND (vou.Note LIKE  '%' || :code || '%'
                        OR (SELECT COUNT (*) FROM VoucherItemVO as voucherItem WHERE voucherItem.VoucherMain.Id= vou.Id AND voucherItem.Note LIKE '%' || :code || '%') > 0
                        )";
                    invoiceSearch = "AND (" + @" invoice.Note LIKE '%' || :code || '%'
                        OR
                        (SELECT COUNT (*) FROM InvoiceItemVO as invoiceItem WHERE invoiceItem.Invoice.Id = invoice.Id AND invoiceItem.Note LIKE '%' || :code || '%' ) > 0
                        )" + "";
                    orderSearch = "AND (" + @"ord.Note LIKE '%' || :code || '%'
                        OR
                        (SELECT COUNT (*) FROM OrderItemVO as orderItem WHERE orderItem.OrderParent.Id = ord.Id AND orderItem.Note LIKE '%' || :code || '%' ) > 0
                        )" + "";
                    break;
                // SpecialNumber changes only the voucher, invoice and order fragments. The cheque
                // search stays on ChequeNumber.
                case TransactionVO.SearchParameters.SpecialNumber:
                    voucherSearch = "AND vou.SpecialNumber = :code"; ;
                    invoiceSearch = "AND invoice.SpecialNumber = :code"; ;
                    orderSearch = "AND ord.SpecialNumber = :code"; ;
                    break;
                default:
                    break;
            }

            // The cheque query is always built and added, whatever the isVoucher, isInvoice and
            // isOrder flags are. Its left join keeps cheques that have no voucher.
            IQuery transactionCheque = Session.CreateQuery(@"
            SELECT

            cheque.Id , cheque.ChequeNumber, cheque.Number ,vou.SpecialNumber, cheque.ChequeDate ,vou.Note ,vou.VoucherKind,vou.IsPost
            , cheque.LocalAmount
            , cheque.chequeStatus
            ,vou.Id
            ,vou.UserEdited.LocalName,vou.UserEdited.EnglishName
            ,vou.VoucherProperty.LocalName,vou.VoucherProperty.EnglishName

			FROM VoucherChequeVO as cheque
            LEFT JOIN  cheque.VoucherMain as vou
            WHERE

             (cheque.ChequeDate BETWEEN :fromDate AND :toDate)

            " + chequeSearch + @"
            ORDER BY cheque.Number
			").SetParameter("fromDate", fromDate)
            .SetParameter("toDate", toDate)
            .SetParameter("code", code)
            .SetReadOnly(true);

            // Unlike the queries in GetDeletedItems, these search queries do not filter on
            // IsDeleted.
            if (isVoucher)
            {
                transactionVou = Session.CreateQuery(@"
            SELECT vou.Id, vou.Code, vou.Number, vou.SpecialNumber,vou.VoucherDate,vou.Note,vou.VoucherKind,vou.IsPost,vou.LocalTotal
            ,vou.UserEdited.LocalName,vou.UserEdited.EnglishName
            ,vou.VoucherProperty.LocalName,vou.VoucherProperty.EnglishName

			FROM VoucherVO as vou

			WHERE

            (vou.VoucherDate BETWEEN :fromDate AND :toDate)
			" + voucherSearch + @"
			").SetParameter("fromDate", fromDate)
            .SetParameter("toDate", toDate)
            .SetParameter("code", code)
            .SetReadOnly(true);
            }
            else
            {
                // When a kind is not requested, this single-Id placeholder query keeps its slot in
                // the result, so the positions of the other sets do not shift.
                transactionVou = Session.CreateQuery(@"
            SELECT vou.Id
			FROM VoucherVO as vou
			").SetMaxResults(1).SetReadOnly(true); ;
            }

            if (isInvoice)
            {

                transactionInv = Session.CreateQuery(@"
            SELECT invoice.Id,invoice.Code,invoice.Number,invoice.SpecialNumber,invoice.InvoiceDate,invoice.Note,invoice.Kind,invoice.IsPost,invoice.InvoiceTotal
            ,invoice.UserEdited.LocalName,invoice.UserEdited.EnglishName
            ,invoice.InvoiceProperty.LocalName,invoice.InvoiceProperty.EnglishName,invoice.InvoiceProperty.IsPointOfSale,invoice.InvoiceProperty.IsTouchScreen

            FROM InvoiceVO as invoice

			WHERE

            (invoice.InvoiceDate BETWEEN :fromDate AND :toDate)
            " + invoiceSearch + @"

			")
             .SetParameter("fromDate", fromDate)
             .SetParameter("toDate", toDate)
             .SetParameter("code", code)
             .SetReadOnly(true);
            }
            else
            {
                // Placeholder for an invoice search that was not requested, holding position 1.
                transactionInv = Session.CreateQuery(@"
            SELECT invoice.Id
            FROM InvoiceVO as invoice
			").SetMaxResults(1).SetReadOnly(true);
            }

            // The order query selects DeletedReason twice, and callers index rows by that column
            // layout.
            if (isOrder)
            {
                transactionOrd = Session.CreateQuery(@"
            SELECT ord.Id,ord.Code, ord.Number,ord.SpecialNumber, ord.OrderDate, ord.Kind, ord.OrderType,ord.Note,ord.OrderTotalNet
            ,ord.UserEdited.LocalName,ord.UserEdited.EnglishName, ord.DeletedReason
            ,ord.OrderProperty.LocalName,ord.OrderProperty.EnglishName, ord.DeletedReason

			FROM OrderVO as ord

			WHERE

            (ord.OrderDate BETWEEN :fromDate AND :toDate)
			" + orderSearch + @"

			")
             .SetParameter("fromDate", fromDate)
             .SetParameter("toDate", toDate)
             .SetParameter("code", code)
             .SetReadOnly(true);
            }
            else
            {
                // Placeholder for an order search that was not requested, holding position 2.
                transactionOrd = Session.CreateQuery(@"
            SELECT ord.Id
			FROM OrderVO as ord
			").SetMaxResults(1).SetReadOnly(true);
            }

            // The order of these Add calls fixes the result positions: vouchers 0, invoices 1,
            // orders 2, cheques 3.
            query.Add(transactionVou);
            query.Add(transactionInv);
            query.Add(transactionOrd);
            query.Add(transactionCheque);
            // The raw list of four inner lists is returned. Callers read each set by position and
            // must ignore placeholder sets.
            return query.List();

        }

    }
}
