/*
 * Audited header of a stock transfer between a source and a target store. It holds date, code and
 * numbering, note, document, currency equivalent, total, posting and voucher flags, debit and
 * credit accounts, currency, branch and a voucher. It also links to the settings record it uses
 * and to its item lines.
 */
using System;
using Data.VO.Accounts;
using Data.VO.Commons;
using NHibernate.Envers.Configuration.Attributes;
using System.Collections.Generic;

namespace Data.VO.Store.StockTransfer
{
    [AuditedAttribute]
    public class StockTransferVO : AppBaseEntity
    {
        /// <summary>
        /// Set to the local time when the object is constructed; a row loaded from storage replaces
        /// it with the stored date.
        /// </summary>
        public virtual DateTime TransferDate { get; set; } = DateTime.Now;
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual string Note { get; set; }
        public virtual string SpecialNumber { get; set; }
        public virtual string BookNumber { get; set; }
        public virtual string Document { get; set; }
        public virtual decimal CurrencyEquivalent { get; set; }

        public virtual decimal Total { get; set; }

        public virtual bool IsPost { get; set; }
        public virtual bool IsWithVoucher { get; set; }
        public virtual StoreVO StoreFrom { get; set; }
        public virtual StoreVO StoreTo { get; set; }

        public virtual AccountVO AccountDebit { get; set; }
        public virtual AccountVO AccountCredit { get; set; }
        public virtual CurrencyVO Currency { get; set; }
        public virtual BranchVO Branch { get; set; }

        public virtual VoucherVO Voucher { get; set; }
        public virtual StockTransferPropertyVO StockTransferProperty { get; set; }
        /// <summary>
        /// TransferItems is not initialized, unlike TransferDate, so it is null on a new instance
        /// until it is assigned.
        /// </summary>
        public virtual IList<StockTransferItemVO> TransferItems { get; set; }

        public StockTransferVO()
        {

        }
    }
}
