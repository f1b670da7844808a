/*
 * Audited settings record that a StockTransferVO points to. It holds numbering, form size, icon,
 * printing and voucher options, price policy, source and target stores, debit and credit accounts
 * with lock and hide flags, currency and branch. It also owns grid column settings and a list of
 * property users.
 */
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.UserAccess;
using NHibernate.Envers.Configuration.Attributes;
using System.Collections.Generic;

namespace Data.VO.Store.StockTransfer
{
    [AuditedAttribute]
    public class StockTransferPropertyVO : AppBaseEntity
    {
        /// <summary>
        /// The constructor creates only PropertyUsers. StockTransferPropertyGrids stays null on a
        /// new instance until it is assigned or loaded, so code that adds grids to a fresh object
        /// must create that list first.
        /// </summary>
        public StockTransferPropertyVO()
        {
            this.PropertyUsers = new List<PropertyUserVO>();
        }
        public virtual string Code { get; set; }
        public virtual int AutoNumber { get; set; }
        /// <summary>
        /// A new instance starts with book "A"; a row loaded from storage replaces this with the
        /// stored value.
        /// </summary>
        public virtual string BookNumber { get; set; } = "A";

        public virtual int IdNumber { get; set; }
        public virtual int SpecialNumber { get; set; }
        public virtual string Document { get; set; }

        public virtual int FormWidth { get; set; }

        public virtual int FormHeight { get; set; }
        public virtual string Note { get; set; }
        /// <summary>
        /// IsDefault is an int rather than a bool, so checks on it compare against a number.
        /// </summary>
        public virtual int IsDefault { get; set; }
        public virtual byte[] ImageIco { get; set; }
        public virtual bool PrintAfterSave { get; set; }
        public virtual bool IsWithVoucher { get; set; }
        public virtual CustomerSupplierVO.PricePolicies PricePolicy { get; set; }


        public virtual StoreVO StoreFrom { get; set; }
        public virtual StoreVO StoreTo { get; set; }
        public virtual AccountVO AccountDebit { get; set; }
        public virtual bool AccountDebitLock { get; set; }
        public virtual bool AccountDebitHide { get; set; }
        public virtual AccountVO AccountCredit { get; set; }
        public virtual bool AccountCreditLock { get; set; }
        public virtual bool AccountCreditHide { get; set; }
        public virtual CurrencyVO Currency { get; set; }
        public virtual BranchVO Branch { get; set; }

        public virtual IList<StockTransferPropertyGridVO> StockTransferPropertyGrids { get; set; }
        public virtual IList<PropertyUserVO> PropertyUsers { get; set; }

    }
}
