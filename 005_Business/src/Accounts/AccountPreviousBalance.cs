/*
 * Pairs an account identifier with local credit and debit totals that both default to zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Business.Accounts
{
    public class AccountPreviousBalance
    {
        /// <summary>
        /// Holds Guid.Empty until a value is assigned.
        /// </summary>
        public virtual Guid AccountId { get; set; }
        public virtual decimal LocalCredit { get; set; } = new decimal();
        public virtual decimal LocalDebit { get; set; } = new decimal();
    }
}
