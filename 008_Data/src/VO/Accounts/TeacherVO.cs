/*
 * Represents one audited ledger line posted against an account, linked to the voucher or invoice
 * that produced it, with debit and credit amounts in local, main and other currencies. SetDebit or
 * SetCredit fill one side of the line, mark it as posted, take the movement date from the voucher
 * or else the invoice, and add the local and main amounts into running totals on the linked
 * AccountVO, so each call also changes shared account state. The movement code, special number and
 * type descriptions are worked out when read, from the linked voucher, invoice and enum values,
 * not from what their setters store.
 */
using Data.DAO.Commons;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;
using System;
using Data.VO.Accounts.Reports;
namespace Data.VO.Accounts
{
    /// <summary>
    /// NHibernate Envers records every change to this entity in its audit history.
    /// </summary>
    [Audited]
    public class TeacherVO : AppBaseEntity
    {
        #region properties
        #region redendency Fields
        /// <summary>
        /// Holds the time the object was created until SetDebit, SetCredit or the setter overwrites
        /// it.
        /// </summary>
        private DateTime _movementDate = DateTime.Now;
        private string _movementTypeDescrption;
        private string _movementCode;
        /// <summary>
        /// Holds only what a caller assigns; nothing in this class computes or updates it.
        /// </summary>
        private decimal _balance = 0;
        private string _specialNumber;

        #endregion

        /// <summary>
        /// This is the account whose LocalDebit, MainDebit, LocalCredit and MainCredit totals
        /// SetDebit and SetCredit add into.
        /// </summary>
        public virtual AccountVO Account { get; set; }

        //voucher
        public virtual VoucherVO Voucher { get; set; }

        public virtual InvoiceVO Invoice { get; set; }

        public virtual CostCenterVO CostCenter { get; set; }

        public virtual CustomerSupplierVO Customer { get; set; }
        public virtual CustomerSupplierVO CustomerSupplier { get; set; }

        public virtual RepresentativeVO Representative { get; set; }

        public virtual CurrencyVO Currency { get; set; }

        //post this statement
        public virtual bool IsPost { get; set; }

        public virtual bool IsDeleted { get; set; }
        public virtual DateTime MovementDate
        {
            get { return _movementDate; }
            set { this._movementDate = value; }
        }

        /// <summary>
        /// Formats the movement date as abbreviated month name and four-digit year in the current
        /// culture, so all lines of the same calendar month share one text value for grouping.
        /// </summary>
        public virtual string Month { get { return _movementDate.ToString("MMM yyyy"); } }

        public virtual MovementTypes MovementType { get; set; }
        public virtual string MovementTypeDescrption
        {
            // The getter always looks up the resource text for MovementType, so a value passed to
            // the setter never shows here.
            get { return DataHelper.GetDescriptionResource(this.MovementType); }
            set { this._movementTypeDescrption = value; }
        }

        public virtual int MovementNumber { get; set; }

        public virtual string MovementCode
        {
            get
            {
                // The invoice code wins when present. An invoice with an empty code falls through
                // to the voucher, so a voucher with code 15 gives "15". With neither, the result
                // is an empty string.
                if (this.Invoice != null && !string.IsNullOrEmpty(Invoice.Code))
                {
                    return Invoice.Code;
                }
                if (this.Voucher != null)
                {
                    return Convert.ToString(this.Voucher.Code);
                }
                return "";
            }
            set { this._movementCode = value; }
        }

        public virtual decimal LocalCredit { get; set; }
        public virtual decimal MainCredit { get; set; }

        public virtual decimal LocalDebit { get; set; }
        public virtual decimal MainDebit { get; set; }

        public virtual decimal OtherDebit { get; set; }
        public virtual decimal OtherCredit { get; set; }

        public virtual decimal Balance
        {
            get
            {
                return _balance;
            }
            set { this._balance = value; }
        }

        public virtual string SpecialNumber
        {
            get
            {
                // Comes only from the linked voucher; a line without a voucher reads as an empty
                // string.
                if (this.Voucher != null)
                { 
                    return Voucher.SpecialNumber;
                }
                return "";
            }
            set { this._specialNumber = value; }
        }

        public virtual string Note { get; set; }

        public virtual string Reference { get; set; }

        public virtual int ItemOrder { get; set; }

        public virtual string BookNumber { get; set; }

        public virtual string Document { get; set; }

        //the branch for this account
        public virtual BranchVO Branch { get; set; }
        public virtual VoucherVO.VoucherTypes VoucherType { get; set; }
        public virtual string VoucherTypeDescription => DataHelper.GetDescriptionResource(VoucherType);
        public virtual InvoiceVO.InvoiceTypes? InvoiceType { get; set; }
        public virtual string TypeDescrption => DataHelper.GetDescriptionResource(InvoiceType);

        /// <summary>
        /// Uses the invoice type's description when InvoiceType has a value, otherwise the voucher
        /// type's, so invoice-based lines are labelled by invoice kind.
        /// </summary>
        public virtual string TeacherTypeDescription => InvoiceType == null ? DataHelper.GetDescriptionResource(VoucherType) : DataHelper.GetDescriptionResource(InvoiceType);

        // for reports
        public virtual TeacherTotal TeacherTotal { get; set; } = new TeacherTotal();
        #endregion

        /// <summary>
        /// Fills the debit side and leaves the credit amounts untouched. The steps run in order:
        /// assign fields, align the voucher date to the invoice, derive the movement date,
        /// validate, then add into the account's totals.
        /// </summary>
        public virtual void SetDebit(AccountVO accountDebit,
                                        decimal localDebit,
                                        decimal mainDebit,
                                        decimal otherDebit,
                                        CostCenterVO costCenter,
                                        MovementTypes movementType,
                                        VoucherVO vocher,
                                        InvoiceVO invoice,
                                        int movementNumber, string note, string Reference, int orderItem)
        {
            this.Account = accountDebit;

            this.LocalDebit = localDebit;
            this.MainDebit = mainDebit;
            this.OtherDebit = otherDebit;

            this.CostCenter = costCenter;
            this.MovementType = movementType;
            this.MovementNumber = movementNumber;

            this.Voucher = vocher;
            this.Invoice = invoice;

            this.IsPost = true;
            this.Note = note;
            this.Reference = Reference;
            this.ItemOrder = orderItem;
            // When both a voucher and an invoice are given, this overwrites the shared voucher's
            // date with the invoice date. The next step then gives the line the invoice date.
            if (invoice != null && vocher != null)
                vocher.VoucherDate = invoice.InvoiceDate;
            if (vocher != null)
                this.MovementDate = vocher.VoucherDate;
            else if (invoice != null)
                this.MovementDate = invoice.InvoiceDate;

            //check data
            if (this.Account == null && localDebit != 0 && this.Voucher == null && this.Invoice == null)
            {
                throw new Exception("Please inster an account or Voucher");
            }
            // Running totals on the account grow with each call, so calling SetDebit twice on one
            // line adds its amounts twice. The other-currency debit is not added to the account.
            Account.LocalDebit += localDebit;
            Account.MainDebit += mainDebit;

        }
        /// <summary>
        /// Mirrors SetDebit for the credit side, with the same date alignment, validation and
        /// accumulation into the account's LocalCredit and MainCredit, followed by one extra check
        /// on the movement date.
        /// </summary>
        public virtual void SetCredit(AccountVO accountCredit,
                                        decimal localCredit,
                                        decimal mainCredit,
                                        decimal otherCredit,
                                        CostCenterVO costCenter,
                                        MovementTypes movementType,
                                        VoucherVO vocher,
                                        InvoiceVO invoice,
                                        int movementNumber, string note, string Reference, int orderItem)
        {
            this.Account = accountCredit;
            this.LocalCredit = localCredit;
            this.MainCredit = mainCredit;
            this.OtherCredit = otherCredit;

            this.CostCenter = costCenter;
            this.MovementType = movementType;
            this.MovementNumber = movementNumber;

            this.Voucher = vocher;
            this.Invoice = invoice;

            this.IsPost = true;
            this.Note = note;
            this.Reference = Reference;
            this.ItemOrder = orderItem;
            if(invoice!=null && vocher!=null)
            vocher.VoucherDate = invoice.InvoiceDate;
            if (vocher != null)
                this.MovementDate = vocher.VoucherDate;
            else if (invoice != null)
                this.MovementDate = invoice.InvoiceDate;

            //check data
            if (this.Account == null && localCredit != 0 && this.Voucher == null && this.Invoice == null)
            {
                throw new Exception("Please inster an account or Voucher");
            }
            Account.LocalCredit += localCredit;
            Account.MainCredit += mainCredit;

            // Rejects any movement date later than a fixed cutoff by throwing.
            if (this.MovementDate > new DateTime(2023, 2, 25))
            {

                throw new Exception("Sorry this version is a demo, Please activate this version");
            }

        }
    }


}
