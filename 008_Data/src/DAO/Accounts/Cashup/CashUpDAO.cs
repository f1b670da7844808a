/*
 * Builds and reads cash-up records through the inherited Session. CashUpByCashier totals a
 * cashier's posted invoices by payment type since that cashier's last cash-up, which
 * GetLastDateCashUp supplies, and returns an unsaved CashUpVO holding the counts, totals and start
 * date. Cash-up numbers are allocated per cash-up property as the current maximum plus one. The
 * lookup methods load a cash-up by number, by id, or as a filtered list projected into partly
 * filled CashUpVO objects. MergeAsyncTask saves through RepositoryBase.Merge.
 */
namespace Data.DAO.Accounts.Cashup
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Data.VO.Accounts.Cashup;
    using Data.VO.Commons;
    using Data.VO.Store;
    using Data.VO.Accounts;

    public class CashUpDAO : RepositoryBase
    {
        /// <summary>
        /// Numbering is per property: the maximum is taken only over cash-ups of cashUpPropertyId,
        /// so two properties can each have a cash-up numbered 5.
        /// </summary>
        public int getLastNumber(Guid cashUpPropertyId)
        {
            return Session.CreateQuery(
                @"
			SELECT MAX (cashUp.Number)
            FROM CashUpVO as cashUp
            where cashUp.CashUpProperty.Id = :cashUpPropertyId
			")
                .SetMaxResults(1).SetParameter("cashUpPropertyId", cashUpPropertyId).UniqueResult<int>() + 1;
        }

        public CashUpVO CashUpByCashier(UserVO cashier)
        {
            // The window starts at the cashier's last cash-up creation time and ends one hour
            // after the current time, so invoices dated slightly ahead of now are still counted.
            var startDate = this.GetLastDateCashUp(cashier);

            var cashUpMultQuery = Session.CreateMultiQuery();

            // The four queries differ only in invoice type and in the column summed. Each counts
            // and sums posted invoices whose UserEdited is this cashier inside the window.
            var cashInvoiceQuery =
                Session.CreateQuery(
                    @"
			SELECT  COUNT(*),SUM(inv.CashPaid)
			FROM InvoiceVO as inv

            WHERE
            inv.InvoiceDate BETWEEN :fromDate AND :toDate
			AND inv.Type =: type
			AND inv.UserEdited.Id =: cashierId
			AND inv.IsPost =: isPost
			")
                .SetParameter("fromDate", startDate)
                .SetParameter("toDate", DateTime.Now.AddHours(1))
                .SetParameter("type", InvoiceVO.InvoiceTypes.Cash)
                .SetParameter("cashierId", cashier.Id)
                .SetParameter("isPost", true);


            var cardInvoiceQuery =
                Session.CreateQuery(
                    @"
			SELECT  COUNT(*),SUM(inv.AmountCardPaid)
			FROM InvoiceVO as inv

            WHERE
            inv.InvoiceDate BETWEEN :fromDate AND :toDate
			AND inv.Type =: type
			AND inv.UserEdited.Id =: cashierId
			AND inv.IsPost =: isPost
			")
                .SetParameter("fromDate", startDate)
                .SetParameter("toDate", DateTime.Now.AddHours(1))
                .SetParameter("type", InvoiceVO.InvoiceTypes.CreditCard)
                .SetParameter("cashierId", cashier.Id)
                .SetParameter("isPost", true);



            var multiInvoiceQuery =
                Session.CreateQuery(
                    @"
			SELECT  COUNT(*),SUM(inv.CashPaid),SUM(inv.AmountCardPaid)
			FROM InvoiceVO as inv

            WHERE
            inv.InvoiceDate BETWEEN :fromDate AND :toDate
			AND inv.Type =: type
			AND inv.UserEdited.Id =: cashierId
			AND inv.IsPost =: isPost
			")
                .SetParameter("fromDate", startDate)
                .SetParameter("toDate", DateTime.Now.AddHours(1))
                .SetParameter("type", InvoiceVO.InvoiceTypes.MultiPayment)
                .SetParameter("cashierId", cashier.Id)
                .SetParameter("isPost", true);



            var creditInvoiceQueryAsync =
                Session.CreateQuery(
                    @"
			SELECT  COUNT(*),SUM(inv.InvoiceTotal)
			FROM InvoiceVO as inv

            WHERE
            inv.InvoiceDate BETWEEN :fromDate AND :toDate
			AND inv.Type =: type
			AND inv.UserEdited.Id =: cashierId
			AND inv.IsPost =: isPost
			")
                .SetParameter("fromDate", startDate)
                .SetParameter("toDate", DateTime.Now.AddHours(1))
                .SetParameter("type", InvoiceVO.InvoiceTypes.Credit)
                .SetParameter("cashierId", cashier.Id)
                .SetParameter("isPost", true);



            // The Add order fixes the result positions read below: 0 cash, 1 card, 2
            // multi-payment, 3 credit.
            cashUpMultQuery.Add(cashInvoiceQuery);
            cashUpMultQuery.Add(cardInvoiceQuery);
            cashUpMultQuery.Add(multiInvoiceQuery);
            cashUpMultQuery.Add(creditInvoiceQueryAsync);

            // One round trip returns a list of four result lists; each aggregate query has no
            // GROUP BY, so it yields a single row.
            var query = cashUpMultQuery.List();


            var cashUpResult = new CashUpVO();
            // SUM is null when no invoice matches, and Convert.ToDecimal turns null into 0, so an
            // empty window gives zero totals. Convert.ToInt16 throws OverflowException if a count
            // exceeds 32767.
            foreach (object[] filds in (IList)query[0])
            {
                cashUpResult.CashInvoiceCount = Convert.ToInt16(filds[0]);
                cashUpResult.CashTotal = Convert.ToDecimal(filds[1]);
            }

            foreach (object[] filds in (IList)query[1])
            {
                cashUpResult.CardInvoiceCount = Convert.ToInt16(filds[0]);
                cashUpResult.CardTotal = Convert.ToDecimal(filds[1]);
            }

            // A multi-payment invoice contributes both a cash part and a card part, kept in
            // separate totals.
            foreach (object[] filds in (IList)query[2])
            {
                cashUpResult.MultiInvoiceCount = Convert.ToInt16(filds[0]);
                cashUpResult.MultiCashTotal = Convert.ToDecimal(filds[1]);
                cashUpResult.MultiCardTotal = Convert.ToDecimal(filds[2]);
            }

            foreach (object[] filds in (IList)query[3])
            {
                cashUpResult.CreditInvoiceCount = Convert.ToInt16(filds[0]);
                cashUpResult.CreditTotal = Convert.ToDecimal(filds[1]);
            }

            cashUpResult.CashUpFrom = startDate;
            return cashUpResult;
        }

        /// <summary>
        /// The query runs synchronously by waiting on Result, so the returned task is already
        /// complete. The Number match is scoped to one property because numbers repeat across
        /// properties.
        /// </summary>
        public async Task<CashUpVO> GetCashupByNumber(int number, Guid cashUpPropertyId)
        {
            return Session.CreateQuery(
                        @"
			FROM CashUpVO as cashup
            WHERE

			cashup.Number =:number
            AND cashup.CashUpProperty.Id = :cashUpPropertyId
			")
                    .SetParameter("number", number).SetParameter("cashUpPropertyId", cashUpPropertyId)
                    .UniqueResultAsync<CashUpVO>().Result;
        }

        private DateTime GetLastDateCashUp(UserVO cashier)
        {
            var startDate =
                Session.CreateQuery(
                    @"
			SELECT MAX (cashUp.CreatedDate) FROM CashUpVO as cashUp
			WHERE cashUp.Cashier.Id= :id
			")
                    .SetMaxResults(1).SetParameter("id", cashier.Id).UniqueResult<DateTime>();

            // A maximum dated before 2015, such as the year-1 default DateTime, is replaced by two
            // days before now, so the cash-up then covers the last 48 hours.
            if (startDate.Year < 2015)
            {
                startDate = DateTime.Now.AddDays(-2);
            }

            return startDate;
        }

        /// <summary>
        /// An empty userIds list means all cashiers. The IN list then gets a single Guid.Empty so
        /// it is never empty, and AlluserIds=1 makes the OR true. The code is matched inside Note
        /// or the cashier's names.
        /// </summary>
        public IList<CashUpVO> GetCashupBy(DateTime fromDate, DateTime toDate, int fromNumber, int toNumber, string code, List<Guid> userIds)
        {
            // A toNumber of zero is read as no upper limit; fromNumber is used as given.
            if (toNumber == 0) // when no value
            {
                toNumber = int.MaxValue;
            }

            // The projection's column order must match the row[i++] reads below.
            var rows = Session.CreateQuery(
                @"
            SELECT cashup.Id,cashup.Number,cashup.Cashier.LocalName,cashup.Cashier.EnglishName,cashup.CashUpTo, cashup.CashUpFrom
            ,cashup.CashNetTotal,cashup.AmountReceived,cashup.AmountShortage,cashup.AmountSurplus,cashup.CashTotal,cashup.MultiCashTotal, cashup.ReceiptCashTotal, cashup.PaymentCashTotal
            ,supervisor.LocalName,supervisor.EnglishName
            ,branch.LocalName,branch.EnglishName

			FROM CashUpVO as cashup
            LEFT JOIN cashup.Cashier as cashier
            LEFT OUTER JOIN cashup.Branch as branch
            LEFT OUTER JOIN cashup.Supervisor as supervisor
            WHERE
            (cashup.CashUpFrom BETWEEN :fromDate AND :toDate)
            AND(cashup.Number BETWEEN :fromNumber AND :toNumber)
            AND ( cashier.Id IN (:userIds) OR 1= :AlluserIds)
            AND
            (
                cashup.Note LIKE :code
			    OR cashier.LocalName LIKE :code
			    OR cashier.EnglishName LIKE :code
            )
			")
                .SetParameter("code", "%" + code + "%")
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                .SetParameter("fromNumber", fromNumber)
                .SetParameter("toNumber", toNumber)
                .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid> { Guid.Empty } : userIds)
                .SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1)
                .SetReadOnly(true).List();

            IList<CashUpVO> cashUps = new List<CashUpVO>();
            var i = 0;
            // i is reset at the start of each row because the reads advance it column by column.
            foreach (object[] row in rows)
            {
                i = 0;
                var cashUp = new CashUpVO();
                cashUp.Id = (Guid)row[i++];
                cashUp.Number = Convert.ToInt32(row[i++]);
                // Cashier and Supervisor are new UserVO objects holding only names, not loaded
                // entities. A null supervisor name becomes an empty string through
                // Convert.ToString.
                cashUp.Cashier = new UserVO();
                cashUp.Cashier.LocalName = Convert.ToString(row[i++]);
                cashUp.Cashier.EnglishName = Convert.ToString(row[i++]);
                cashUp.CashUpTo = Convert.ToDateTime(row[i++]);
                cashUp.CashUpFrom = Convert.ToDateTime(row[i++]);
                cashUp.CashNetTotal = Convert.ToDecimal(row[i++]);
                cashUp.AmountReceived = Convert.ToDecimal(row[i++]);
                cashUp.AmountShortage = Convert.ToDecimal(row[i++]);
                cashUp.AmountSurplus = Convert.ToDecimal(row[i++]);
                cashUp.CashTotal = Convert.ToDecimal(row[i++]);
                cashUp.MultiCashTotal = Convert.ToDecimal(row[i++]);
                cashUp.ReceiptCashTotal = Convert.ToDecimal(row[i++]);
                cashUp.PaymentCashTotal = Convert.ToDecimal(row[i++]);
                cashUp.Supervisor = new UserVO();
                cashUp.Supervisor.LocalName = Convert.ToString(row[i++]);
                cashUp.Supervisor.EnglishName = Convert.ToString(row[i++]);
                // Branch is created only when the branch LocalName column is non-null, so a
                // cash-up without a branch leaves Branch unset.
                if (row[i] != null)
                {
                    cashUp.Branch = new BranchVO();
                    cashUp.Branch.LocalName = Convert.ToString(row[i++]);
                    cashUp.Branch.EnglishName = Convert.ToString(row[i++]);
                }

                cashUps.Add(cashUp);
            }


            return cashUps;
        }

        /// <summary>
        /// Fetch-joins Invoices so the collection loads with the cash-up in one query. The result
        /// is marked read-only, so the session does not flush changes made to it.
        /// </summary>
        public CashUpVO GetCashupBy(Guid id)
        {
            return Session.CreateQuery(
                    @"
			FROM CashUpVO as cashup
            LEFT JOIN FETCh cashup.Invoices as invoices
            WHERE
			cashup.Id =:id
			")
                .SetParameter("id", id).SetReadOnly(true).UniqueResult<CashUpVO>();
        }

        /// <summary>
        /// Runs the same query as GetCashupBy(Guid), synchronously by waiting on Result, so the
        /// returned task is already complete.
        /// </summary>
        public async Task<CashUpVO> GetCashupById(Guid id)
        {
            return
                Session.CreateQuery(
                    @"
			FROM CashUpVO as cashup
            LEFT JOIN FETCh cashup.Invoices as invoices
            WHERE
			cashup.Id =:id
			")
                .SetParameter("id", id).SetReadOnly(true).UniqueResultAsync<CashUpVO>().Result;
        }

        /// <summary>
        /// Saves the cash-up with the invoices and vouchers it stamped, through the shared session
        /// (RepositoryBase.Merge), and gives Merge's message back.
        /// </summary>
        public Task<string> MergeAsyncTask(CashUpVO cashUp)
        {
            // Merge runs to completion before Task.FromResult wraps its message, so the save
            // happens on the caller's thread and the task is already finished.
            return Task.FromResult(Merge(cashUp));
        }
    }

}
