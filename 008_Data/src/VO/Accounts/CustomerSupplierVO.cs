/*
 * Holds the persisted record for one customer or one supplier, audited through NHibernate Envers,
 * with its place in a two-level tree (Parent and NodeType) and its pricing, credit, identity,
 * residency, bank and contact details. The nested enums are the stored choices, and several have
 * alias members that share a value with another member. Debit and credit totals are loaded lazily:
 * reading SumLocalDebit, SumLocalCredit or SumBalance while both cached totals are zero asks
 * TeacherDAO for them and keeps the answer in two private fields, which the setters can also fill
 * directly.
 */
using Data.DAO.Accounts;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace Data.VO.Accounts
{
    /// <summary>
    /// Envers writes a revision row for each change to this entity's audited properties; every
    /// property is virtual so NHibernate can proxy the class.
    /// </summary>
    [Audited()]
    public class CustomerSupplierVO : AppBaseEntity
    {
        #region Enums
        /// <summary>
        /// The stored numbers are not day counts: None is 0, Days30 1, Days45 2, then Days60 is set
        /// to 4 and Days90 follows as 5, so no member has the value 3.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum CreditTerms
        {
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_None")]
            None,
            [DescriptionResourceKey("CustomerSupplierVO_CreditTerms_Days30")]
            Days30,
            [DescriptionResourceKey("CustomerSupplierVO_CreditTerms_Days45")]
            Days45,
            [DescriptionResourceKey("CustomerSupplierVO_CreditTerms_Days60")]
            Days60 = 4,
            [DescriptionResourceKey("CustomerSupplierVO_CreditTerms_Days90")]
            Days90
        }

        /// <summary>
        /// Customer is stored as 0 and Supplier as 1.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds
        {
            [DescriptionResourceKey("CustomerSupplierVO_Customer")]
            Customer,
            [DescriptionResourceKey("CustomerSupplierVO_Supplier")]
            Supplier
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum NodeTypes
        {
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Main,

            // The callers' names for the two node types, sharing their values. All and
            // ConstValue list the records themselves (Sub) and the tree roots (Main).
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Account = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Ledger = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            MovementNode = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            ChildNode = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            All = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Group = Main,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            GroupNode = Main,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            RootNode = Main,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            ConstValue = Main,
            // The group level: the main customers and suppliers, the school's grades and divisions.
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            SubAccount = Main
        }

        /// <summary>
        /// Stored values follow declaration order, None 0 through Average 9; the aliases below add
        /// no new numbers.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum PricePolicies
        {
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_None")]
            None,
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_FromItemCard")]
            FromItemCard,
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_LatestSalePrice")]
            LatestPrice,
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_SpecialSalePrice")]
            SpecialPrice,
            [DescriptionResourceKey("InvoiceSettingsVO_ProfitCalculationPolicies_CostPrice")]
            CostPrice,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            SalePrice,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_WholesalePrice")]
            WholesalePrice,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_WholesalePriceHalf")]
            WholesalePriceHalf,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_LastEntryPrice")]
            LastEntryPrice,
            [DescriptionResourceKey("InvoiceSettingsVO_StockPolicies_Average")]
            Average,

            // The callers' names for the policies above, sharing their values.
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_None")]
            Default = None,
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_FromItemCard")]
            Origin = FromItemCard,
            /// <summary>
            /// LastEntry takes the value of LatestPrice (2), not of LastEntryPrice (8), so both
            /// names read back from storage as the same member.
            /// </summary>
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_LatestSalePrice")]
            LastEntry = LatestPrice,
            [DescriptionResourceKey("InvoiceSettingsVO_StockPolicies_Average")]
            AveragePrice = Average
        }

        /// <summary>
        /// Only two stored values exist, FromItemCard 0 and LatestPrice 1; ItemCard and LastEntry
        /// are the same numbers.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum SpecialPriceNotDefinedPolicies
        {
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_FromItemCard")]
            FromItemCard,
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_LatestSalePrice")]
            LatestPrice,

            // The callers' names for the two policies, sharing their values.
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_FromItemCard")]
            ItemCard = FromItemCard,
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_LatestSalePrice")]
            LastEntry = LatestPrice
        }
        #endregion

        /// <summary>
        /// Cache for the balance getters: while both fields are zero the totals count as not yet
        /// loaded.
        /// </summary>
        private decimal _sumLocalDebit = decimal.Zero;
        private decimal _sumLocalCredit = decimal.Zero;

        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual EmployeeVO.Genders Gender { get; set; }
        public virtual string IdNumber { get; set; }
        public virtual string CardNumber { get; set; }
        public virtual string CardExpiryDate { get; set; }
        public virtual string CardIssueDate { get; set; }
        public virtual EmployeeVO.MaritalStatuses MaritalStatus { get; set; }
        public virtual string TaxNumber { get; set; }
        public virtual Kinds Kind { get; set; }
        /// <summary>
        /// New records start active.
        /// </summary>
        public virtual bool IsActive { get; set; }= true;
        public virtual NodeTypes NodeType { get; set; }
        /// <summary>
        /// NodeType tells whether this record is a group (Main) or a record under one (Sub); Parent
        /// links it to the record one level up.
        /// </summary>
        public virtual CustomerSupplierVO Parent { get; set; }
        public virtual ClassificationVO Classification { get; set; }
        public virtual AccountVO Account { get; set; }
        public virtual bool AddAcountByDefault { get; set; }
        public virtual PricePolicies PricePolicy { get; set; }
        public virtual SpecialPriceNotDefinedPolicies SpecialPriceNotDefinedPolicy { get; set; }
        public virtual string Note { get; set; }
        public virtual bool IsCompany { get; set; }
        public virtual bool IsToTransfer { get; set; }
        public virtual decimal CreditLimit { get; set; }
        public virtual string SalesREP { get; set; }
        public virtual string IBAN { get; set; }
        public virtual int CreditDays { get; set; }
        /// <summary>
        /// DateTime cannot be null, so a new record's birth date starts as the moment the object
        /// was built, not empty.
        /// </summary>
        private DateTime _dateOfBirth = DateTime.Now;
        public virtual DateTime DateOfBirth
        {
            get { return _dateOfBirth; }
            set { _dateOfBirth = value; }
        }
        public virtual string LandPhone { get; set; }
        public virtual string CellPhone { get; set; }
        public virtual byte[] Photo { get; set; }
        public virtual string Fax { get; set; }
        public virtual string Email { get; set; }
        public virtual string WebSite { get; set; }
        public virtual string HomeAdrees { get; set; }
        public virtual string WorkAdrees { get; set; }
        public virtual string PostCode { get; set; }
        public virtual string ResidencyNumber { get; set; }
        /// <summary>
        /// Like DateOfBirth, this starts at construction time rather than being unset.
        /// </summary>
        public virtual DateTime ResidencyExpiryDate { get; set; } = DateTime.Now;
        public virtual string ResidencyType { get; set; }
        public virtual string SponsorName { get; set; }
        public virtual string SponsorNumber { get; set; }
        public virtual string SponsorType { get; set; }
        public virtual decimal OpeningBalance { get; set; }
        public virtual decimal SumLocalDebit
        {
            get
            {
                // Loads only when both totals are zero, so a record whose real debit and credit
                // are both zero goes back to the DAO on every read.
                if (_sumLocalDebit == decimal.Zero && _sumLocalCredit == decimal.Zero)
                {
                    (new TeacherDAO()).GetCustomerSupplyAccountBalance(this, ref _sumLocalCredit, ref _sumLocalDebit);
                }
                return _sumLocalDebit;
            }
            // Setting a nonzero value stops any later load; setting both to zero makes the next
            // read load again.
            set{ _sumLocalDebit = value ; }
        }
        public virtual decimal SumLocalCredit
        {
            get
            {
                // Same test as the debit getter, so whichever total is read first fills both.
                if (_sumLocalDebit == decimal.Zero && _sumLocalCredit == decimal.Zero)
                {
                    (new TeacherDAO()).GetCustomerSupplyAccountBalance(this, ref _sumLocalCredit, ref _sumLocalDebit);
                }
                return _sumLocalCredit;
            }
            set{ _sumLocalCredit = value;}
        }
        public virtual decimal SumBalance
        {
            get
            {
                // Reading SumLocalDebit first triggers the load if needed; with debit 500 and
                // credit 200 the balance is 300, and a credit-heavy record gives a negative
                // result.
                return SumLocalDebit - SumLocalCredit;
            }
        }
        /// <summary>
        /// No initialiser, so this and Representatives stay null until the mapping or a caller sets
        /// them.
        /// </summary>
        public virtual IList<CustomerSupplierItemPricesVO> CustomerSupplierItemPrices { get; set; }
        public virtual IList<Representative.CustomerSupplierRepresentativeVO> Representatives { get; set; }
        public virtual BankVO Bank { get; set; }
        public virtual NationalityVO Nationality { get; set; }
        public virtual BranchVO Branch { get; set; }

        /// <summary>
        /// Changes to the reference are recorded, but Envers does not require DiscountVO itself to
        /// be audited and stores no revision of it.
        /// </summary>
        [Audited(TargetAuditMode = RelationTargetAuditMode.NotAudited)]
        public virtual DiscountVO Discount { get; set; }

        public virtual string DiscountCardNumber { get; set; }

        /// <summary>
        /// Nullable, unlike DateOfBirth, so a record without a card can keep no expiry date.
        /// </summary>
        public virtual DateTime? DiscountCardExpiryDate { get; set; }

        /// <summary>
        /// Not mapped: the customer index fills the tenant's lease, building and unit names for
        /// display.
        /// </summary>
        public virtual Guid LeaseId { get; set; }

        /// <summary>
        /// Together with RealEstateUnit, filled for display alongside LeaseId.
        /// </summary>
        public virtual string RealEstateName { get; set; }

        public virtual string RealEstateUnit { get; set; }
        /// <summary>
        /// This and Documents start as empty lists, so callers can add to them on a new record
        /// without a null check.
        /// </summary>
        public virtual IList<ContactVO> ContactList { get; set; } = new List<ContactVO>();
        public virtual IList<DocumentVO> Documents { get; set; } = new List<DocumentVO>();
    }
}
