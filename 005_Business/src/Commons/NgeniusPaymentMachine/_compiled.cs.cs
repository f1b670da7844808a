/*
 * Declares two plain data holders with no behaviour: one for a payment transaction's outcome,
 * amount, source id and type, the other for an account's debit and credit totals, optionally by
 * cost center.
 */
using System.Data.SqlTypes;
using System.Net.Http;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using ClosedXML.Excel;
using Humanizer;
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.ServiceModel;

namespace Business.Commons.NgeniusPaymentMachine
{
    public class NgeniusTransaction
    {
        public bool success { get; set; }
        /// <summary>
        /// Amount is held as text, so callers must parse it before arithmetic.
        /// </summary>
        public string amount { get; set; }
        public string sourceid { get; set; }
        public string type { get; set; }
    }

}

namespace Business.Accounts
{
    public class AggregatedVoucherItems
    {
        public global::System.Guid AccountId { get; set; }
        /// <summary>
        /// Nullable; nothing here keeps CostCenter in step with this id.
        /// </summary>
        public global::System.Nullable<global::System.Guid> CostCenterId { get; set; }
        public global::Data.VO.Accounts.CostCenterVO CostCenter { get; set; }
        public decimal TotalInputDebit { get; set; }
        public decimal TotalInputCredit { get; set; }
    }
}
