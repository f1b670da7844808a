/*
 * Builds and saves bank reconciliations through one ReconciliationDAO. GetNewReconciliation
 * prepares a draft whose beginning balance the DAO takes from the account's last ending balance.
 * Persist then fills in any missing number and code, links each line back to its header, totals
 * the reconciled lines and derives the ending balance before merging. Deletion reloads the record
 * by id first.
 */
using System;
using System.Linq;
using Data.DAO.BankReconciliation;
using Data.VO.BankReconciliation;

namespace Business.BankReconciliation
{
    /// <summary>
    /// Bank reconciliations: numbering, the beginning balance carried from the account's last
    /// reconciliation, and the debit and credit sums of the reconciled lines.
    /// </summary>
    public class ReconciliationBE
    {
        private ReconciliationDAO _dao = new ReconciliationDAO();

        /// <summary>
        /// A new reconciliation for the same account as the one given (if any), numbered after the
        /// last, beginning where the account's last reconciliation ended.
        /// </summary>
        public ReconciliationVO GetNewReconciliation(ReconciliationVO reconciliation)
        {
            ReconciliationVO newReconciliation = new ReconciliationVO();
            // The number is whatever getLastNumber returns, and the code is the same number as
            // text.
            newReconciliation.Number = _dao.getLastNumber();
            newReconciliation.Code = newReconciliation.Number.ToString();
            newReconciliation.ReconciliationDate = DateTime.Now;
            if (reconciliation != null && reconciliation.Account != null)
            {
                newReconciliation.Account = reconciliation.Account;
                // Looked up only when an account is known; without one, BeginningBalance keeps the
                // VO's default.
                newReconciliation.BeginningBalance = _dao.GetLastEndingBalance(newReconciliation);
            }
            return newReconciliation;
        }

        public string Persist(ReconciliationVO reconciliation)
        {
            if (reconciliation.Account == null)
                throw new BEException(reconciliation.Code, BEException.MessageNumber.SelectAccount);
            // Zero counts as unnumbered, so a record keeps any number it already has.
            if (reconciliation.Number == 0)
                reconciliation.Number = _dao.getLastNumber();
            if (string.IsNullOrEmpty(reconciliation.Code))
                reconciliation.Code = reconciliation.Number.ToString();

            // When the line list is null, DebitSum and CreditSum keep the values they already
            // held.
            if (reconciliation.ReconciliationTeachers != null)
            {
                // Every line is pointed at the header being merged.
                foreach (ReconciliationTeacherVO line in reconciliation.ReconciliationTeachers)
                    line.Reconciliation = reconciliation;
                // Only lines that are marked reconciled and have a Teacher count toward the sums.
                var reconciled = reconciliation.ReconciliationTeachers.Where(o => o.IsReconciled && o.Teacher != null).ToList();
                reconciliation.DebitSum = reconciled.Sum(o => o.Teacher.LocalDebit);
                reconciliation.CreditSum = reconciled.Sum(o => o.Teacher.LocalCredit);
            }
            // Example: beginning 1000, debit 300 and credit 120 give 1000 + 300 - 120 = 1180.
            reconciliation.EndingBalance = reconciliation.BeginningBalance + reconciliation.DebitSum - reconciliation.CreditSum;
            return _dao.Merge(reconciliation);
        }

        public string ReconciliationDelete(Guid reconciliationId)
        {
            ReconciliationVO reconciliation = _dao.GetReconciliationBy(reconciliationId);
            // An id with no record throws instead of returning.
            if (reconciliation == null)
                throw new BEException("", BEException.MessageNumber.NoDataSelected);
            return _dao.Delete(reconciliation);
        }
    }
}
