/*
 * Reads bank reconciliations and the ledger movements that can go into them, using the Session and
 * StatelessSession inherited from RepositoryBase. Single reconciliations are found by Id, Code or
 * Number. GetFirst, GetPrevious, GetNext and GetLast each work out a Number and pass it to the
 * lookup by number. The list queries use HQL projections that return object arrays, and a private
 * mapper turns each array into a partly filled VO, so the mapper's indexes must follow the query's
 * SELECT order. getLastNumber gives the next free Number, and GetLastEndingBalance gives the
 * ending balance of an account's highest-numbered reconciliation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using Data.VO.BankReconciliation;
using Data.VO.Accounts;
using Data.VO.Store;

namespace Data.DAO.BankReconciliation
{
    public class ReconciliationDAO : RepositoryBase
    {

        /// <summary>
        /// Returns null when no reconciliation has this Id. SetReadOnly makes the loaded entity
        /// read-only, so the session does not flush changes made to it.
        /// </summary>
        public ReconciliationVO GetReconciliationBy(Guid reconciliationId)
        {

            IQuery iQuery = Session.CreateQuery(@"
			FROM ReconciliationVO as reconciliation
			WHERE reconciliation.Id =:reconciliationId
			")
            .SetReadOnly(true).SetParameter<Guid>("reconciliationId", reconciliationId);

            return (ReconciliationVO)iQuery.UniqueResult();
        }
        /// <summary>
        /// Take(1) limits the result to one row, so SingleOrDefault returns null when nothing
        /// matches and does not throw if the code is shared by several rows.
        /// </summary>
        public ReconciliationVO GetReconciliationBy(string code)
        {

            return Session.QueryOver<ReconciliationVO>().Where(o => (o.Code == code)).Take(1).SingleOrDefault<ReconciliationVO>();
        }
        /// <summary>
        /// Returns null when no reconciliation has this number. GetPrevious, GetNext, GetLast and
        /// GetFirst all end in this lookup.
        /// </summary>
        public ReconciliationVO GetReconciliationBy(int number)
        {

            return Session.QueryOver<ReconciliationVO>().Where(o => (o.Number == number)).Take(1).SingleOrDefault<ReconciliationVO>();
        }
        public int getLastNumber()
        {
            // The highest Number plus one is the next number to assign. For example, with stored
            // numbers 1 to 41 this returns 42; GetLast subtracts the one again to reach 41.
            var reconciliation = Session.QueryOver<ReconciliationVO>().Select(Projections.Max<ReconciliationVO>(o => o.Number)).SingleOrDefault<int>();

            return reconciliation + 1;

        }

        /// <summary>
        /// Lists ledger movements that are still open for reconciliation: a non-zero debit plus
        /// credit, a date in the range, a match on the search text, and no link to a reconciliation
        /// row flagged IsReconciled. An empty id list, or a null branch or voucher kind, switches
        /// off that filter.
        /// </summary>
        public IList<TeacherVO> GetTeacherBy(string code, List<Guid> ids, List<Guid> CustomerIds, List<Guid> costCenterIds,
            DateTime? fromDate, DateTime? ToDate, VO.Commons.BranchVO branch, VoucherVO.VoucherKinds? voucherKind)
        {

            // Each optional filter has the form "matches OR 1 = flag". For an empty list the
            // binding sends a one-element placeholder list, because an empty IN list is not valid,
            // and sets the flag to 1 so the OR holds whatever the placeholder is. A null
            // voucherKind gets a placeholder kind in the same way. The search text is wrapped in %
            // for a substring match. The stateless session keeps the 23 projected columns out of
            // any first-level cache, and getTeacherList reads them by position.
            IList iQuery = StatelessSession.CreateQuery(@"
			SELECT t.LocalDebit,t.LocalCredit,t.MovementDate,t.MovementNumber,t.MovementType,t.Note,t.Reference
			,t.Account.Code,t.Account.LocalName,t.Account.EnglishName,t.Account.Id
			,customer.LocalName,customer.EnglishName
			,voucher.Id,voucher.Code,voucher.SpecialNumber,voucher.VoucherKind
			,invoice.Id,invoice.SpecialNumber,invoice.Code
			,invoiceProperty.Id,invoiceProperty.IsPointOfSale
            ,t.Id

			FROM TeacherVO as t
            LEFT JOIN t.Customer customer
			LEFT JOIN t.Voucher voucher
			LEFT JOIN t.Invoice invoice
			LEFT JOIN invoice.InvoiceProperty as invoiceProperty
			LEFT JOIN t.CostCenter costCenter
            WHERE

			 ( t.CostCenter.Id IN (:costCenterIds) OR 1= :AllcostCenter)
			AND
			(
		    ( t.Customer.Id IN (:CustomerIds) OR 1= :AllCustomerIds )
			AND  ( t.Account.Id IN (:ids) OR 1= :AllIds)
			)
            AND  ( t.MovementDate BETWEEN :fromDate AND :toDate )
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
            AND t.Id NOT IN
            (
                SELECT reconciliationTeacher.Teacher.Id FROM ReconciliationTeacherVO as reconciliationTeacher
                WHERE reconciliationTeacher.IsReconciled= 1
            )
            ORDER BY t.MovementDate, t.MovementNumber
			")

           .SetParameter("code", "%" + code + "%")
           .SetParameter("fromDate", fromDate)
           .SetParameter("toDate", ToDate)
           .SetParameterList("ids", ids.Count() == 0 ? new List<Guid>() { Guid.Empty } : ids)
           .SetParameter("AllIds", ids.Count() != 0 ? 0 : 1)
           .SetParameterList("CustomerIds", CustomerIds.Count() == 0 ? new List<Guid>() { Guid.Empty } : CustomerIds)
           .SetParameter("AllCustomerIds", CustomerIds.Count() != 0 ? 0 : 1)
           .SetParameterList("costCenterIds", costCenterIds.Count() == 0 ? new List<Guid>() { Guid.Empty } : costCenterIds)
           .SetParameter("AllcostCenter", costCenterIds.Count() != 0 ? 0 : 1)
           .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
           .SetParameter("AllBranch", branch != null ? 0 : 1)
           .SetParameter("voucherKind", voucherKind != null ? voucherKind : VoucherVO.VoucherKinds.ChequeVoucher)
            .SetParameter("AllvoucherKind", voucherKind != null ? 0 : 1)
            .SetReadOnly(true)
           .List();

            return getTeacherList(iQuery);
        }
        /// <summary>
        /// Lists reconciliation summaries for the list screen. Rows with a null note are always
        /// kept, whatever note is given. An empty accountId, customerIds or userIds, or a null
        /// branch, disables that filter through the All* flags; a toCode of 0 leaves the number
        /// range open above fromCode.
        /// </summary>
        public IList<ReconciliationVO> GetReconciliationBy(DateTime fromDate, DateTime toDate,
            int fromCode, int toCode, Guid accountId, VO.Commons.BranchVO branch, List<Guid> customerIds, List<Guid>userIds,string note)
        {
            // For example, fromCode 5 with toCode 0 makes the number filter 5 to 2147483647.
            if (toCode == 0)
                toCode = Int32.MaxValue;

            // Selects nine columns in the order populateReconciliationList reads them, so any
            // column added or moved here must change there too. The customer filter checks the
            // bound ids against the customers of the reconciliation's linked teacher rows.
            IList iQuery = Session.CreateQuery(@"
			SELECT reconciliation.Id,reconciliation.Code,reconciliation.ReconciliationDate,reconciliation.BeginningBalance,reconciliation.EndingBalance
            ,reconciliation.DebitSum,reconciliation.CreditSum
            ,account.LocalName,account.EnglishName

			FROM ReconciliationVO as reconciliation
            LEFT JOIN reconciliation.Account account
            WHERE

            ( :CustomerIds IN  (SELECT reconciliationTeacher.Teacher.Customer.Id FROM ReconciliationTeacherVO as reconciliationTeacher WHERE reconciliationTeacher.Reconciliation.Id = reconciliation.Id.Id)  OR 1= :AllCustomerIds )

            AND  ( reconciliation.Account.Id = :ids OR 1= :AllIds)
            AND  ( reconciliation.ReconciliationDate BETWEEN :fromDate AND :toDate )
			AND ( reconciliation.Branch.Id = :branch OR 1= :AllBranch)
            AND  ( reconciliation.Number BETWEEN :fromCode AND :toCode)
            AND  ( reconciliation.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)

            AND
            (
                reconciliation.Note Like : code
                OR reconciliation.Note IS NULL
            )

            ORDER BY reconciliation.ReconciliationDate
			")

          .SetParameter("code", "%" + note + "%")
          .SetParameter("fromDate", fromDate)
          .SetParameter("toDate", toDate)
          .SetParameter("ids", accountId != Guid.Empty ? accountId : Guid.Empty)
          .SetParameter("AllIds", accountId != Guid.Empty ? 0 : 1)
          .SetParameterList("CustomerIds", customerIds.Count() == 0 ? new List<Guid>() { Guid.Empty } : customerIds)
          .SetParameter("AllCustomerIds", customerIds.Count() != 0 ? 0 : 1)
          .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
          .SetParameter("AllBranch", branch != null ? 0 : 1)
          .SetParameter("fromCode", fromCode)
          .SetParameter("toCode", toCode)
          .SetParameterList("userIds", userIds.Count() == 0 ? new List<Guid>() { Guid.Empty } : userIds)
          .SetParameter("AlluserIds", userIds.Count() != 0 ? 0 : 1)
          .List();

            return populateReconciliationList(iQuery);
        }

        /// <summary>
        /// Builds summary VOs from the nine-column rows. The Account gets only its two names and no
        /// Id.
        /// </summary>
        private IList<ReconciliationVO> populateReconciliationList(IList list)
        {
            IList<ReconciliationVO> ReconciliationList = new List<ReconciliationVO>();

            ReconciliationVO ReconciliationVO = null;

            byte i = 0;
            foreach (var row in list)
            {
                // i is reset for each row, so every row is read from column 0.
                i = 0;

                ReconciliationVO = new ReconciliationVO();

                ReconciliationVO.Id = (Guid)((Object[])row)[i++];
                ReconciliationVO.Code = Convert.ToString(((Object[])row)[i++]); ;
                ReconciliationVO.ReconciliationDate = Convert.ToDateTime(((Object[])row)[i++]); ;
                // These casts unbox directly, so the balance and sum columns must not be null; a
                // null value throws here.
                ReconciliationVO.BeginningBalance = (decimal)((Object[])row)[i++];
                ReconciliationVO.EndingBalance = (decimal)((Object[])row)[i++];
                ReconciliationVO.DebitSum = (decimal)((Object[])row)[i++];
                ReconciliationVO.CreditSum = (decimal)((Object[])row)[i++];
                ReconciliationVO.Account = new AccountVO() { LocalName = Convert.ToString(((Object[])row)[i++]), EnglishName = Convert.ToString(((Object[])row)[i++]) };

                ReconciliationList.Add(ReconciliationVO);
            }

            return ReconciliationList;


        }

        public ReconciliationVO GetPrevious(int number)
        {
            // Looks up number minus 1; the assignment changes only the local parameter. Numbering
            // can have gaps: with stored numbers 7 and 9, GetPrevious(9) finds no row 8 and
            // returns null.
            return GetReconciliationBy(number = number - 1);
        }
        /// <summary>
        /// Looks up number plus 1, which is null when that number is not stored.
        /// </summary>
        public ReconciliationVO GetNext(int number)
        {
            return GetReconciliationBy(number = number + 1);
        }
        public ReconciliationVO GetLast()
        {
            // getLastNumber returns the maximum plus one, so subtracting one gives the highest
            // stored number, for example 42 − 1 = 41.
            var number = getLastNumber(); number = number - 1;
            return GetReconciliationBy(number);
        }
        public ReconciliationVO GetFirst()
        {
            // The lowest stored Number is found first and then loaded through the lookup by
            // number.
            var number = Session.QueryOver<ReconciliationVO>().Select(Projections.Min<ReconciliationVO>(o => o.Number)).SingleOrDefault<int>();

            return GetReconciliationBy(number);
        }

        /// <summary>
        /// Maps the 23-column rows from GetTeacherBy by fixed index, so every index must match the
        /// SELECT order.
        /// </summary>
        private IList<TeacherVO> getTeacherList(IList list)
        {
            IList<TeacherVO> TeacherList = new List<TeacherVO>();

            // A new TeacherVO is created after each Add at the end of the loop, so every list
            // entry is a separate object.
            TeacherVO accountTeacher = new TeacherVO();
            foreach (var row in list)
            {
                accountTeacher.LocalDebit = (decimal)((object[])row)[0];
                accountTeacher.LocalCredit = (decimal)((object[])row)[1];
                accountTeacher.MovementDate = (DateTime)((object[])row)[2];
                accountTeacher.MovementNumber = (int)((object[])row)[3];
                accountTeacher.MovementType = (MovementTypes)((object[])row)[4];
                accountTeacher.Note = (string)((object[])row)[5];
                accountTeacher.Reference = (string)((object[])row)[6];
                accountTeacher.Account = new AccountVO() { Code = (long)((object[])row)[7], LocalName = ((object[])row)[8] == null ? null : ((object[])row)[8].ToString(), EnglishName = ((object[])row)[9] == null ? null : ((object[])row)[9].ToString(), Id = (Guid)((object[])row)[10] };
                // Column 11 is null when the movement has no customer, because of the LEFT JOIN;
                // Customer then stays unset.
                if (((object[])row)[11] != null)
                    accountTeacher.Customer = new CustomerSupplierVO() { LocalName = (string)((object[])row)[11], EnglishName = (string)((object[])row)[12] };
                // A non-null voucher Id decides whether a VoucherVO is built. Its Code,
                // SpecialNumber and kind come from columns 14 to 16.
                if (((object[])row)[13] != null)
                    accountTeacher.Voucher = new VoucherVO()
                    {
                        Id = (Guid)((object[])row)[13],
                        Code = (int)((object[])row)[14],
                        SpecialNumber = (string)((object[])row)[15],
                        VoucherKind = (VoucherVO.VoucherKinds)((object[])row)[16]
                    };

                // An invoice is built only when its Id is present. The casts at columns 20 and 21
                // then need that invoice to have an InvoiceProperty row.
                if (((object[])row)[17] != null)
                    accountTeacher.Invoice = new VO.Store.InvoiceVO()
                    {

                        Id = ((object[])row)[17] != null ? (Guid)((object[])row)[17] : Guid.Empty,
                        SpecialNumber = ((object[])row)[18] == null ? null : ((object[])row)[18].ToString(),
                        Code = ((object[])row)[19] == null ? null : ((object[])row)[19].ToString(),
                        InvoiceProperty = new VO.Store.InvoicePropertiesVO() { Id = (Guid)((object[])row)[20], IsPointOfSale = (bool)((object[])row)[21] }
                    };
                accountTeacher.Id = (Guid)((object[])row)[22];
                TeacherList.Add(accountTeacher);
                accountTeacher = new TeacherVO();
            }

            // OrderBy is a stable sort, so movements that share a date keep the movement-number
            // order the query returned.
            return TeacherList.OrderBy(o => o.MovementDate).ToList();
        }

        /// <summary>
        /// Returns the EndingBalance of the account's reconciliation with the highest Number, or 0
        /// when the account has none. The given reconciliation is included in the search if it is
        /// already stored.
        /// </summary>
        public decimal GetLastEndingBalance(ReconciliationVO reconciliation)
        {
            return Session.QueryOver<ReconciliationVO>().Where(o => (o.Account.Id == reconciliation.Account.Id)).OrderBy(o => o.Number).Desc.Select(o => o.EndingBalance).Take(1).SingleOrDefault<decimal>();

        }
    }
}
