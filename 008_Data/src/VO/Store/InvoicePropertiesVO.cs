/*
 * An NHibernate entity, audited through Envers, that holds the settings of one invoice type. These
 * cover numbering, form and tile layout, the accounts an invoice posts to, printing, pricing,
 * order import, settlement and automatic stock transfer. Every property is virtual so that
 * NHibernate can proxy the entity. The constructor seeds the defaults. Groups presents the
 * InvoiceItemGroups rows as a plain list of groups and reconciles those rows when the list is
 * assigned. The nested enums give the stored values of several settings, and RemoveRowKinds maps
 * more than one name onto the same value.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using NHibernate.Envers.Configuration.Attributes;
using Data.VO.Accounts;
using Data.VO.Resources;
using Data.VO.Commons;
using Data.VO.UserAccess;

namespace Data.VO.Store
{
    /// <summary>
    /// Envers writes a revision row for every change to this entity, so the history of the settings
    /// is kept alongside the current values.
    /// </summary>
    [Audited]
    public class InvoicePropertiesVO : AppBaseEntity
    {
        /// <summary>
        /// Only the members set below differ from their type defaults, so every other bool starts
        /// false and every enum starts at its zero member.
        /// </summary>
        public InvoicePropertiesVO()
        {
            CloseFavoriteFormAfterSelecting = true;
            GroupTileWidth = 225;
            GroupTileHeight = 182;
            ItemTileWidth = 150.3009m;
            ItemTileHeight = 150.3009m;
            MaxTicketNumber = 1000;
            // This is the local date at construction with the time part removed, so the value is
            // fixed when the object is created and not when an invoice is opened.
            InvoiceDate = DateTime.Now.Date;
            IgnoreLayoutDesign = true;
            // PropertyUsers and InvoicePropertyGrid start as empty lists (a default type saved
            // unedited is edited with no grid); InvoicePropertyTypes stays null until assigned.
            PropertyUsers = new List<PropertyUserVO>();
            InvoicePropertyGrid = new List<InvoicePropertyGridVO>();
        }


        public virtual string Code { get; set; }
        public virtual int AutoNumber { get; set; }
        public virtual int IdNumber { get; set; }
        public virtual InvoiceVO.Kinds InvoiceKind { get; set; }
        /// <summary>
        /// The backing field makes a new instance start on book "A", while an entity loaded from
        /// the database takes whatever value was stored, null included.
        /// </summary>
        private string _bookNumber = "A";
        public virtual string BookNumber { get { return _bookNumber; } set { _bookNumber = value; } }
        public virtual string Document { get; set; }
        public virtual int SpecialNumber { get; set; }
        public virtual bool UniqueSpecialNumber { get; set; }
        public virtual int FormWidth { get; set; }
        public virtual int FormHeight { get; set; }
        public virtual string Note { get; set; }
        public virtual bool IsQuantityCollect { get; set; }
        public virtual bool IsPost { get; set; }
        public virtual bool IsDiscountInclusiveTax { get; set; }
        public virtual bool BlockMultiWindows { get; set; }
        public virtual bool EnforceSaving { get; set; }
        public virtual bool UseSystemDate { get; set; }
        public virtual int IsDefault { get; set; }
        public virtual bool IsPointOfSale { get; set; }
        public virtual bool IsTouchScreen { get; set; }
        public virtual bool IsPlayingSound { get; set; }
        public virtual bool IsClientCompulsory { get; set; }
        public virtual bool IsFullScreen { get; set; }
        public virtual bool ShowVoucherAfterSave { get; set; }
        public virtual bool UnassignedToCurrentInvoice { get; set; }
        public virtual string PrinterName { get; set; }
        public virtual bool IsDirectlyToPrinter { get; set; }
        public virtual bool DirectCashPayment { get; set; }
        public virtual bool IsLayoutLocked { get; set; }
        /// <summary>
        /// This defaults to ReportTypes.Default, the member with value zero.
        /// </summary>
        public virtual ReportTypes ReportType { get; set; }
        public virtual byte[] ImageIco { get; set; }
        public virtual int QuantityFraction { get; set; }
        public virtual int ItemPriceFraction { get; set; }
        public virtual bool QuantityRound { get; set; }
        public virtual bool ItemPriceRound { get; set; }
        public virtual CustomerSupplierVO.PricePolicies PricePolicy { get; set; }
        /// <summary>
        /// This defaults to value zero, which is Delete and is equally read as Always, Hard or Bin.
        /// </summary>
        public virtual InvoicePropertiesVO.RemoveRowKinds RemoveRowKind { get; set; }
        public virtual bool IsProfitCalculationAmount { get; set; }
        public virtual bool PrintAfterSaveOnly { get; set; }
        public virtual bool PrintAfterSave { get; set; }
        public virtual bool AutoSettlement { get; set; }
        public virtual bool ExpiryDateAggregation { get; set; }
        public virtual bool AccountDebitLock { get; set; }
        public virtual bool AccountDebitHide { get; set; }
        public virtual bool AccountCreditLock { get; set; }
        public virtual bool AccountCreditHide { get; set; }
        public virtual bool AccountDiscountLock { get; set; }
        public virtual bool AccountDiscountHide { get; set; }
        public virtual bool IsLoyaltyPointsEnabled { get; set; }
        public virtual bool CloseDeliveryNoteOnCount { get; set; }
        public virtual bool EnforceInsertSalePriceMoreCost { get; set; }
        public virtual bool ValidateSalePriceMoreCost { get; set; }
        public virtual int HeaderWidth { get; set; }
        public virtual int HeaderHeight { get; set; }
        public virtual int HeaderTop { get; set; }
        public virtual VoucherPropertiesVO.CostCenterKinds CostCenterKind { get; set; }
        public virtual bool ContractingEnable { get; set; }
        public virtual bool ContractingVatEnable { get; set; }
        public virtual bool CustomerAutoAdding { get; set; }
        public virtual CustomerSupplierVO CustomerParent { get; set; }
        public virtual BranchVO Branch { get; set; }
        /// <summary>
        /// This is another instance of the same type, so one invoice type can point to the settings
        /// used for its returns, and the reference may be null.
        /// </summary>
        public virtual InvoicePropertiesVO InvoiceReturnProperty { get; set; }
        public virtual CurrencyVO Currency { get; set; }
        public virtual CostCenterVO CostCenter { get; set; }
        public virtual AccountVO AccountDebit { get; set; }
        public virtual AccountVO AccountCredit { get; set; }
        public virtual AccountVO AccountDiscount { get; set; }
        public virtual AccountVO AccountLoyaltyPoints { get; set; }
        public virtual AccountVO AccountCost { get; set; }
        public virtual AccountVO AccountStock { get; set; }
        public virtual AccountVO AccountCreditCard { get; set; }
        public virtual AccountVO AccountRetention { get; set; }
        public virtual AccountVO AccountAdvance { get; set; }
        public virtual TaxVO ContractingVat { get; set; }
        public virtual StoreVO Store { get; set; }
        public virtual IList<InvoicePropertyGridVO> InvoicePropertyGrid { get; set; }
        public virtual IList<InvoicePropertyTypeVO> InvoicePropertyTypes { get; set; }
        public virtual bool AutoFollowup { get; set; }
        public virtual bool EnableCardMachine { get; set; }
        public virtual UserVO UserFollowup { get; set; }
        public virtual bool CloseFavoriteFormAfterSelecting { get; set; }
        public virtual decimal GroupTileWidth { get; set; }
        public virtual decimal GroupTileHeight { get; set; }
        public virtual decimal ItemTileWidth { get; set; }
        public virtual decimal ItemTileHeight { get; set; }
        public virtual short MaxTicketNumber { get; set; }
        public virtual DateTime InvoiceDate { get; set; }
        public virtual bool IgnoreLayoutDesign { get; set; }
        public virtual VoucherPropertiesVO VoucherProperty { get; set; }
        public virtual ControlVO FormControl { get; set; }
        public virtual IList<PropertyUserVO> PropertyUsers { get; set; }
        /// <summary>
        /// The item groups the invoice may take items from.
        /// </summary>
        public virtual IList<InvoiceItemGroupVO> InvoiceItemGroups { get; set; } = new List<InvoiceItemGroupVO>();
        public virtual TaxVO DefaultTax { get; set; }
        /// <summary>
        /// Account the delivery notes of this property post to until they are invoiced.
        /// </summary>
        public virtual AccountVO DeliveryTempAccount { get; set; }
        public virtual bool NoCreditMultiWindows { get; set; }
        /// <summary>
        /// Open a new blank invoice after printing.
        /// </summary>
        public virtual bool NewAfterPrint { get; set; }
        /// <summary>
        /// This defaults to All, so unless it is changed an import brings in every line of the
        /// orders.
        /// </summary>
        public virtual OrderImportTypes OrderImportType { get; set; }
        /// <summary>
        /// With OrderImportType All, imported order lines start with a zero quantity.
        /// </summary>
        public virtual bool ZeroQuantityForOrderImport { get; set; }
        /// <summary>
        /// This defaults to Normal.
        /// </summary>
        public virtual CustomerFormTypes CustomerFormType { get; set; }
        public virtual bool IgnoreClientCreditValidation { get; set; }
        /// <summary>
        /// Print the invoice when it is put on hold.
        /// </summary>
        public virtual bool PrintOnHold { get; set; }
        public virtual bool ShowCustomerParentOnly { get; set; }
        public virtual bool ShowFindPanel { get; set; }
        public virtual bool IgnoreCalcCount { get; set; }
        public virtual bool CreateDeliveryEntry { get; set; }
        public virtual bool IsReturnOnly { get; set; }
        /// <summary>
        /// Settle the small remainder of an invoice (up to SettlementLessAmount) by an entry on
        /// SettlementAccount.
        /// </summary>
        public virtual bool SettlementByEntry { get; set; }
        public virtual decimal SettlementLessAmount { get; set; }
        public virtual AccountVO SettlementAccount { get; set; }
        public virtual bool VoucherAggregate { get; set; }
        public virtual bool IsManufacturing { get; set; }
        public virtual bool IsBranchMandatory { get; set; }
        public virtual bool LockWithPost { get; set; }
        /// <summary>
        /// Transfer the missing quantity from StoreTransferFrom through StockTransferProperty.
        /// </summary>
        public virtual bool AutoTransfer { get; set; }
        public virtual bool TransferZeroBalanceOnly { get; set; }
        public virtual StoreVO StoreTransferFrom { get; set; }
        public virtual StockTransfer.StockTransferPropertyVO StockTransferProperty { get; set; }
        /// <summary>
        /// The card machine terminal of the payment machines' configuration.
        /// </summary>
        public virtual string TerminalId { get; set; }
        /// <summary>
        /// The item groups as a plain list: reading gives the groups of InvoiceItemGroups, and
        /// setting keeps the rows of the groups still listed, drops the others and adds new ones.
        /// </summary>
        public virtual IList<StoreVO> Groups
        {
            // The getter builds a new list on each read, in row order. Adding to or removing from
            // the returned list does not change InvoiceItemGroups; the changed list must be
            // assigned back through the setter.
            get { return InvoiceItemGroups.Select(o => o.ItemGroup).ToList(); }
            set
            {
                // Groups are matched by Id and not by reference, so a separately loaded instance
                // of a group already listed keeps its existing row. For example, with rows for A
                // and B, assigning B and C removes the row for A, leaves B's row untouched and
                // adds a row for C. A null value throws from Select.
                List<Guid> ids = value.Select(o => o.Id).ToList();
                // The ToList takes a snapshot before any row is removed. Removing from
                // InvoiceItemGroups while the Where query is still enumerating that same
                // collection would throw.
                foreach (InvoiceItemGroupVO row in InvoiceItemGroups.Where(o => !ids.Contains(o.ItemGroup.Id)).ToList())
                    InvoiceItemGroups.Remove(row);
                // The filter is fully evaluated before any Add, so a group listed twice in the
                // assigned value gets two new rows. Setting InvoiceProperty to this gives each new
                // row its back-reference to the owning invoice type.
                foreach (StoreVO group in value.Where(g => !InvoiceItemGroups.Any(o => o.ItemGroup.Id == g.Id)).ToList())
                    InvoiceItemGroups.Add(new InvoiceItemGroupVO { ItemGroup = group, InvoiceProperty = this });
            }
        }

        /// <summary>
        /// How orders are imported: all their lines, only a reference to the orders without
        /// lines, or only the items entered that the orders hold.
        /// </summary>
        public enum OrderImportTypes
        {
            /// <summary>
            /// The numbers are fixed explicitly because these are the values stored for
            /// OrderImportType.
            /// </summary>
            All = 0,
            Reference = 1,
            ItemInVoice = 2
        }

        /// <summary>
        /// The customer form the invoice opens for a new customer.
        /// </summary>
        public enum CustomerFormTypes
        {
            /// <summary>
            /// Normal is value zero and therefore the default for new instances.
            /// </summary>
            Normal = 0,
            Simple = 1
        }


        /// <summary>
        /// Members with a DescriptionResourceKey attribute take their display text from that key in
        /// LocalResources.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum RemoveRowKinds
        {
            /// <summary>
            /// Delete is implicitly zero, and Avoid, the member after it, is one.
            /// </summary>
            [DescriptionResourceKey("TriggerKinds_Delete")]
            Delete,
            [DescriptionResourceKey("InvoicePropertiesVO_RemoveRowKinds_Avoid")]
            Avoid,
            /// <summary>
            /// The row stays with a zero quantity and a deleted status.
            /// </summary>
            Mark = 2,
            /// <summary>
            /// Marked has the same value as Mark, 2, so the two cannot be told apart once stored,
            /// and converting the value back to a name can yield either one.
            /// </summary>
            Marked = Mark,
            /// <summary>
            /// Always, Hard and Bin all equal Delete, value zero, and share its description key.
            /// Parsing any of these names gives zero, and a comparison with Delete is true for each
            /// of them.
            /// </summary>
            [DescriptionResourceKey("TriggerKinds_Delete")]
            Always = Delete,
            [DescriptionResourceKey("TriggerKinds_Delete")]
            Hard = Delete,
            [DescriptionResourceKey("TriggerKinds_Delete")]
            Bin = Delete
        }

        /// <summary>
        /// Default is zero and Designer is one, and ReportType starts at Default.
        /// </summary>
        public enum ReportTypes
        {
            Default,
            Designer
        }

    }
}
