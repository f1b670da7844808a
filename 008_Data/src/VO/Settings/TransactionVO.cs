namespace Data.VO.Settings
{
    using System;
    using Accounts;

    /// <summary>
    /// One voucher, invoice, order or cheque as listed by the transaction search and the recycle
    /// bin. Not mapped: TransactionDAO and TransactionBE build the rows from query results.
    /// </summary>
    public class TransactionVO : AppBaseEntity
    {
        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual string SpecialNumber { get; set; }

        public virtual DateTime ItemDate { get; set; }

        /// <summary>
        /// The display text of the record's kind, for example "Receipt" or "Sales, Request".
        /// </summary>
        public virtual string ItemKind { get; set; }

        public virtual ItemTypes ItemType { get; set; }

        public virtual MovementTypes MovementType { get; set; }

        public virtual string Note { get; set; }

        public virtual string DeletedReason { get; set; }

        public virtual bool IsPost { get; set; }

        public virtual decimal LocalTotal { get; set; }

        public virtual string PropertyLocalName { get; set; }

        public virtual string PropertyEnglishName { get; set; }

        public virtual bool IsPointOfSale { get; set; }

        public virtual bool IsTouchScreen { get; set; }

        public virtual VoucherChequeVO.ChequeStatuses chequeStatus { get; set; }

        /// <summary>
        /// For a cheque row, the id of the voucher that holds the cheque.
        /// </summary>
        public virtual Guid VoucherMainId { get; set; }

        /// <summary>
        /// Ticked in the recycle bin grid to restore or delete the record.
        /// </summary>
        public virtual bool IsSelected { get; set; }

        public enum ItemTypes
        {
            Voucher,
            Invoice,
            Order,
            OrderInvoice,
            VoucherCheque,
            Maintenance
        }

        /// <summary>
        /// What the search text is matched against; None matches the amount given as a number.
        /// </summary>
        public enum SearchParameters
        {
            None,
            Code,
            Amount,
            ChequeNumber,
            Note,
            SpecialNumber
        }
    }
}
