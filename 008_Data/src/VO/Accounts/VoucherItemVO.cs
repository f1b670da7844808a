/*
 * One line of a voucher: debit and credit amounts in local, main and other currency, the entered
 * amounts, a discount, and the account, teachers, cost center and customer or supplier. Reading
 * InputCredit or InputDebit also copies the entered value into LocalCredit or LocalDebit. The net
 * row figures are computed from the Local amounts on each read.
 */
namespace Data.VO.Accounts
{
    using System.Collections.Generic;
    using NHibernate.Envers.Configuration.Attributes;
    using UserAccess;

    [Audited]
    public class VoucherItemVO : AppBaseEntity
    {
        private decimal _inputCredit;
        private decimal _inputDebit;
        private decimal _netRowTotat;
        private decimal _netRowDifference;

        public virtual int Number { get; set; }

        public virtual string Note { get; set; }

        public virtual string Reference { get; set; }

        public virtual VoucherVO VoucherMain { get; set; }

        public virtual decimal InputCredit
        {
            // Reading has a side effect: the stored input value is assigned to LocalCredit before
            // it is returned. VoucherVO's word totals read it, so they also refresh LocalCredit.
            get => LocalCredit = _inputCredit;
            set => _inputCredit = value;
        }

        public virtual decimal LocalCredit { get; set; }

        public virtual decimal MainCredit { get; set; }

        public virtual decimal InputDebit
        {
            get => LocalDebit = _inputDebit;
            set => _inputDebit = value;
        }

        public virtual decimal LocalDebit { get; set; }

        public virtual decimal MainDebit { get; set; }

        public virtual decimal OtherDebit { get; set; }

        public virtual decimal OtherCredit { get; set; }

        public virtual decimal DiscountedMoney { get; set; }

        public virtual string Discount { get; set; }

        public virtual int ItemOrder { get; set; }

        public virtual AccountVO Account { get; set; }

        public virtual IList<VoucherChequeVO> VoucherCheques { get; set; }

        public virtual TeacherVO TeacherDebit { get; set; }

        public virtual TeacherVO TeacherCredit { get; set; }

        public virtual TeacherVO TeacherDiscount { get; set; }

        public virtual TeacherVO TeacherTax { get; set; }

        public virtual CustomerSupplierVO CustomerSupplier { get; set; }

        public VoucherItemVO()
        {
            // Each new item starts with three fresh TeacherVO objects, while TeacherTax stays
            // null.
            TeacherDebit = new TeacherVO();
            TeacherCredit = new TeacherVO();
            TeacherDiscount = new TeacherVO();
        }

        public virtual CostCenterVO CostCenter { get; set; }

        public virtual decimal NetRowTotat
        {
            // Example: LocalCredit 0, LocalDebit 100 and DiscountedMoney 5 give 95.
            get => LocalCredit + LocalDebit - DiscountedMoney;
            set => _netRowTotat = value;
        }

        public virtual decimal NetRowDifference
        {
            // The result is positive when debit exceeds credit: LocalDebit 100 and LocalCredit 30
            // give 70.
            get => LocalDebit - LocalCredit;
            set => _netRowDifference = value;
        }

        /// <summary>
        /// Null when the item has no VoucherMain; otherwise the voucher's own list.
        /// </summary>
        public virtual IList<Store.InvoiceVoucherVO> InvoiceVouchers => VoucherMain?.InvoiceVouchers;
    }
}
