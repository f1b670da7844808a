/*
 * Holds one item card as an entity audited by Envers. Every member is virtual so NHibernate can
 * put lazy-loading proxies in its place. Plain properties carry the stored values of the card. The
 * association region holds many-to-one links to groups, attributes, taxes and accounts. The
 * collection region holds the item's units, balances, special offers and raw materials.
 * CodeDisplay and SpecialOfferKindDescription are worked out on each read and have no setter. The
 * nested enums give the choices its fields take, and several of them add a second name for an
 * existing value.
 */
using System;
using System.Collections.Generic;
using Data.DAO.Commons;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Resources;
using Data.VO.Store.Manufacturing;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    /// <summary>
    /// An item card: codes and names, prices, accounts and taxes, units, barcode reading options,
    /// special offers and raw materials. TotalBalance is read from the movements (see ItemMap).
    /// </summary>
    [Audited]
    public class ItemVO : AppBaseEntity
    {
        #region Properties
        public virtual string Code { get; set; }
        /// <summary>The code as the invoice, order and price grids show it.</summary>
        public virtual string CodeDisplay { get { return Code; } }
        public virtual string Number { get; set; }
        public virtual string Description { get; set; }
        public virtual string Note { get; set; }
        public virtual int ItemSequence { get; set; }
        public virtual Favorites Favorite { get; set; }
        /// <summary>
        /// A new card has no photo: the array stays null until one is set.
        /// </summary>
        public virtual byte[] Photo { get; set; }
        public virtual bool ShowUnits { get; set; }
        public virtual bool UseColor { get; set; }
        public virtual bool UseSize { get; set; }
        public virtual bool NoSaleZeroBalance { get; set; }
        public virtual bool IsSerialNumberActive { get; set; }
        public virtual bool IsAccount { get; set; }
        public virtual bool IsSpecialQuantityCollect { get; set; }
        public virtual bool QuantityLock { get; set; }
        public virtual bool ItemPriceLock { get; set; }
        public virtual bool IsPricePercentage { get; set; }
        public virtual decimal PricePercentage { get; set; }
        public virtual string ManufacturingCountry { get; set; }
        public virtual string LatestSupplier { get; set; }
        /// <summary>
        /// Nullable, so a card can leave the date empty instead of holding DateTime.MinValue.
        /// </summary>
        public virtual DateTime? LastPurchaseDate { get; set; }
        public virtual decimal LastPurchaseQuantity { get; set; }
        /// <summary>
        /// Balance of all stores in the main unit; mapped as a formula over the movements, so it is
        /// read only.
        /// </summary>
        public virtual decimal TotalBalance { get; set; }
        /// <summary>
        /// Color of the item's group, filled by the item lists that read it with the item.
        /// </summary>
        public virtual int ItemGroupArgbColor { get; set; }

        public virtual decimal CostPrice { get; set; }
        public virtual decimal AveragePrice { get; set; }
        public virtual decimal LastEntryPrice { get; set; }
        public virtual decimal SalePrice { get; set; }
        public virtual decimal SpecialPrice { get; set; }
        public virtual decimal PurchasePrice { get; set; }
        public virtual decimal WholesalePrice { get; set; }
        public virtual decimal WholesalePriceHalf { get; set; }
        public virtual decimal ExportPrice { get; set; }
        public virtual decimal CommissionPrice { get; set; }
        public virtual decimal ManufacturingPrice { get; set; }
        public virtual decimal SalePriceIncludeTax { get; set; }
        public virtual string SalePriceFormula { get; set; }
        /// <summary>
        /// A new card starts at 0, which is Price1 and also SALE_PRICE and WholesalePrice, since
        /// all three are one value.
        /// </summary>
        public virtual SalePricePolicies SalePricePolicy { get; set; }

        /// <summary>
        /// A new card starts at 0, which is Inherit, also named DefualtTax.
        /// </summary>
        public virtual TaxKinds TaxKind { get; set; }
        public virtual bool TaxOnProfitSale { get; set; }
        public virtual bool TaxOnProfitPurchase { get; set; }
        public virtual bool PerpetualItemAccount { get; set; }

        /// <summary>
        /// A new card starts at Default (0); the digit counts, start positions and factors below
        /// all start at 0 as well.
        /// </summary>
        public virtual BarCodePriceTypes BarCodePriceType { get; set; }
        public virtual bool EnableBarcodeFormat { get; set; }
        public virtual int BarcodeDigits { get; set; }
        public virtual int BarcodeDigitStart { get; set; }
        public virtual int PriceDecimal { get; set; }
        public virtual int PriceDigits { get; set; }
        public virtual int PriceDigitStart { get; set; }
        public virtual decimal PriceDivision { get; set; }
        public virtual decimal PriceMultiplication { get; set; }
        public virtual int QuantityDecimal { get; set; }
        public virtual int QuantityDigits { get; set; }
        public virtual int QuantityDigitStart { get; set; }
        public virtual decimal QuantityDivision { get; set; }
        public virtual decimal QuantityMultiplication { get; set; }
        public virtual bool UseExpiryDate { get; set; }
        public virtual int ExpiryDateDigits { get; set; }
        public virtual int ExpiryDateDigitStart { get; set; }

        /// <summary>
        /// Typed with the ManagementRevenueKinds enum of RealEstateVO, so its values are defined
        /// there, not with the item.
        /// </summary>
        public virtual RealEstate.RealEstateVO.ManagementRevenueKinds CommissionKind { get; set; }
        public virtual bool CommissionApply { get; set; }
        public virtual bool NoteCompulsory { get; set; }
        public virtual bool CostCenterCompulsory { get; set; }
        public virtual bool NoDuplicateNote { get; set; }

        public virtual bool IsSpecialOfferEnable { get; set; }
        public virtual bool IsAutoInsertItem { get; set; }
        public virtual bool ColorSpecialOffer { get; set; }
        public virtual bool HideSpecialOfferInInvoice { get; set; }
        public virtual bool HideSpecialOfferInPrint { get; set; }
        /// <summary>
        /// A new card starts at Normal (0), also named Free; SpecialQuantityKind below starts at
        /// Single (0).
        /// </summary>
        public virtual SpecialOfferKinds SpecialOfferKind { get; set; }
        public virtual SpecialQuantityKinds SpecialQuantityKind { get; set; }
        public virtual decimal SpecialQuantity { get; set; }
        public virtual string Discount { get; set; }
        /// <summary>
        /// Looked up on each read from SpecialOfferKind through the description resources; to
        /// change the text, change SpecialOfferKind, since this has no setter.
        /// </summary>
        public virtual string SpecialOfferKindDescription { get { return DataHelper.GetDescriptionResource(SpecialOfferKind); } }

        public virtual bool IsLoyaltyPointsEnabled { get; set; }
        public virtual decimal EarnPoint { get; set; }
        #endregion

        #region Association Objects
        /// <summary>
        /// ItemGroup and Store share the StoreVO type, so one type serves both as the item's group
        /// and as its store; keep the two references apart when editing.
        /// </summary>
        public virtual StoreVO ItemGroup { get; set; }
        public virtual StoreVO Store { get; set; }
        /// <summary>
        /// ItemClass, Color and Size all point at ItemAttributeVO rows, told apart only by which
        /// property holds them.
        /// </summary>
        public virtual ItemAttributeVO ItemClass { get; set; }
        public virtual ItemAttributeVO Color { get; set; }
        public virtual ItemAttributeVO Size { get; set; }
        public virtual ClassificationVO Brand { get; set; }
        public virtual CostCenterVO CostCenter { get; set; }
        public virtual CustomerSupplierVO Supplier { get; set; }
        /// <summary>
        /// Purchase and sale taxes are separate TaxVO links, and the six accounts below are
        /// separate AccountVO links, so each can differ per item.
        /// </summary>
        public virtual TaxVO PurchaseTax { get; set; }
        public virtual TaxVO SaleTax { get; set; }
        public virtual AccountVO PurchaseAccount { get; set; }
        public virtual AccountVO PurchaseReturnAccount { get; set; }
        public virtual AccountVO SaleAccount { get; set; }
        public virtual AccountVO SaleReturnAccount { get; set; }
        public virtual AccountVO CostAccount { get; set; }
        public virtual AccountVO StockAccount { get; set; }
        #endregion

        #region Collection Objects
        /// <summary>
        /// Every list starts empty, not null, so code can add to a new card without a null check.
        /// </summary>
        public virtual IList<ItemUnitVO> Units { get; set; } = new List<ItemUnitVO>();
        public virtual IList<ItemBalanceVO> ItemBalances { get; set; } = new List<ItemBalanceVO>();
        public virtual IList<ItemSpecialOfferVO> ItemSpecialOffers { get; set; } = new List<ItemSpecialOfferVO>();
        public virtual IList<ItemRawVO> ItemRaws { get; set; } = new List<ItemRawVO>();
        #endregion

        #region Enum
        /// <summary>
        /// Which items a lookup by code may return.
        /// </summary>
        public enum Filters
        {
            /// <summary>
            /// Ignore and LoadActive are second names for None and OnlyActive. Because each pair
            /// shares one value, a switch may list only one name of each pair, and ToString on such
            /// a value may give either name.
            /// </summary>
            None = 0,
            Code = 1,
            Size = 2,
            OnlyActive = 3,
            AllExceptFixedAssets = 4,
            AllBuyableItems = 5,
            Ignore = None,
            LoadActive = OnlyActive
        }
        public enum Favorites
        {
            /// <summary>
            /// 0 is the default, so a new card is not a favorite.
            /// </summary>
            None = 0,
            Favorite = 1
        }
        /// <summary>
        /// The price a line takes from the item card: Price1 to Price4 are the sale, special,
        /// wholesale and half-wholesale prices. The upper-case names are the same values under
        /// another name; switches use one family or the other. WholesalePrice is the policy the
        /// item screen gives a new item: its sale price, the one a new user types there.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum SalePricePolicies
        {
            /// <summary>
            /// Only the ten first names carry description keys; the alias names below have none.
            /// </summary>
            [DescriptionResourceKey("ItemVO_SalePricePolicy_SalePrice")]
            Price1 = 0,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_SpecialPrice")]
            Price2 = 1,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_WholesalePrice")]
            Price3 = 2,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_WholesalePriceHalf")]
            Price4 = 3,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_Average")]
            Average = 4,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_CostPrice")]
            CostPrice = 5,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_LastEntryPrice")]
            LastEntryPrice = 6,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_PurchasePrice")]
            PurchasePrice = 7,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_PricePolicyFromInvoice")]
            PricePolicyFromInvoice = 8,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_Zero")]
            ZERO = 9,
            WholesalePrice = Price1,
            SALE_PRICE = Price1,
            SPECIAL_PRICE = Price2,
            /// <summary>
            /// WHOLESALE_PRICE is Price3 (2), while WholesalePrice is Price1 (0), so the two
            /// wholesale spellings give different policies.
            /// </summary>
            WHOLESALE_PRICE = Price3,
            WHOLESALE_PRICE2 = Price4,
            AVERAGE_PRICE = Average,
            TOTAL_COST = CostPrice,
            LAST_PURCHASE_PRICE = LastEntryPrice,
            PURCHASE_PRICE = PurchasePrice
        }
        /// <summary>
        /// Inherit takes the tax of the invoice settings; NonTaxable and Exempted lines carry none.
        /// </summary>
        public enum TaxKinds
        {
            /// <summary>
            /// DefualtTax and NotTaex are the values 0 and 2 of Inherit and NonTaxable under
            /// another name.
            /// </summary>
            Inherit = 0,
            Taxable = 1,
            NonTaxable = 2,
            Exempted = 3,
            DefualtTax = Inherit,
            NotTaex = NonTaxable
        }
        public enum SpecialOfferKinds
        {
            /// <summary>
            /// Free is the same value as Normal (0), and IndomitableItem the same as SetItems (3).
            /// </summary>
            Normal = 0,
            Discount = 1,
            Alternative = 2,
            SetItems = 3,
            BundledItem = 4,
            Free = Normal,
            IndomitableItem = SetItems
        }
        public enum SpecialQuantityKinds
        {
            /// <summary>
            /// Multiply and Recurring are the values 1 and 2 of Multiples and Iterated under
            /// another name.
            /// </summary>
            Single = 0,
            Multiples = 1,
            Iterated = 2,
            Multiply = Multiples,
            Recurring = Iterated
        }
        /// <summary>
        /// How the price part of a weighed barcode is read.
        /// </summary>
        public enum BarCodePriceTypes
        {
            /// <summary>
            /// Default is 0, the value a new item card starts with.
            /// </summary>
            Default = 0,
            SalePriceBeforTaxInclude = 1,
            Unitary = 2,
            SalePriceAfterTaxIncludeByQuantity = 3
        }
        #endregion
    }
}
