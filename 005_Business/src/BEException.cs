/*
 * Builds the business layer's exception, whose Message is the caller's text followed, on a new
 * line, by a stored message looked up by number through MessageDAO. It also holds the numbering
 * schemes callers use to pick that number. MessageNumber holds the numbers, many of them under
 * several names. The other nested enums and BusinessErrors map their own names onto MessageNumber
 * values. A constructor takes the number as an int, as a MessageNumber, or as any other enum,
 * which is converted to its integer and sent through the int constructor; one constructor takes
 * ready-made text instead. The combined text is built at construction, though the public
 * OwnMessage setter can replace it later.
 */
using Data.DAO.Commons;
using System;

namespace Business
{
    public class BEException : Exception
    {

        /// <summary>
        /// Backs both OwnMessage and the Message override, so assigning OwnMessage changes what
        /// Message reports.
        /// </summary>
        private string _ownMessage;
        public string OwnMessage
        {
            get { return _ownMessage; }
            set { _ownMessage = value; }
        }

        /// <summary>
        /// Leaves _ownMessage null, so Message returns null until OwnMessage is assigned.
        /// </summary>
        public BEException()
        {
        }

        /// <summary>
        /// Replaces the base message. The constructors pass the caller's text to Exception and also
        /// store it, followed by the added text, in _ownMessage; only the stored combination is
        /// returned here.
        /// </summary>
        public override string Message
        {
            get
            {
                return _ownMessage;
            }
        }

        /// <summary>
        /// The numbers select stored messages through MessageDAO.GetMessage. A member without a
        /// value takes the previous member's value plus one. VacationOrderExist and NameIsExist are
        /// both 2, so AccountCanNotDeleted is 3 and NumerExist is 9, before
        /// CostOrStockAccountISNOTSelected is set to 10.
        /// </summary>
        public enum MessageNumber
        {
            CodeExist = 1,
            VacationOrderExist = 2,
            /// <summary>
            /// Has the same value as VacationOrderExist, so the two names are one value and cannot
            /// be told apart once compared or converted.
            /// </summary>
            NameIsExist = 2,
            AccountCanNotDeleted,
            AccountHasmovement,
            CanNOTDeleteDefaultProperty,
            CanNOTDeleteHaveDependencies,
            VoucherUnpost,
            VoucherPost,
            NumerExist,
            CostOrStockAccountISNOTSelected=10,
            AddClient=14,
            OnlyOneIsDefault=16,
            NoPriceForItem=22,
            NoQuantityInStock=24,
            GroupNotExist=36,
            NoEmployee=51,
            BarCodeLength=66,
            DeleteAmortizationFirst=67,
            ItemHasMovement=68,
            PasswordIsExist=69,
            ControlWidth=70,
            CustomerSupplierWithReceivablePayableOnly =71,
            FinancialYearRange=72,
            FinancialYearStartBigger=73,
            FinancialYearOneCurrent=74,
            InValidEmailAddress =75,
            RepresentativeIsNull=76,
            CommissionPriceIsZero =77,
            NoteIsNull=78,
            FromDateSmallerThanToDate =79,
            NumberDaysMustNotBeLonger =80,
            RealEstateUnitIsNotAvailable=81,
            MustBeGreaterThanZero=82,
            SelectType=83,
            SelectAccount=84,
            /// <summary>
            /// From here the numbering runs on from SelectAccount's 84: NoteIsLong is 85,
            /// FieldIsNull is 95 and ReturnDateGreaterThanExpectedDate is 138. Inserting a member
            /// anywhere in this run shifts every later number, and with it the stored message each
            /// one selects.
            /// </summary>
            NoteIsLong,
            NoMaintenanceContractKindLeft,
            NoDefaultAccount,
            OneEmpolyeeOnly,
            TimeInOutClashes,
            NoDuplicate,
            NoLogOut,
            NoAmountReceived,
            QuantityHasBeenSold,
            ExpiryItemIsNull,
            FieldIsNull,
            AmountMustBeEqualTo,
            NoOrders,
            PropertyMustBeCorrespond,
            DeleteMustBeDoneByDescendingOrder,
            TheAmountMustBeGreaterThan,
            CalculationCompleted,
            ItemHasNoExpiryFeature,
            DaysRequestedGreaterThanBalance,
            NoUser,
            NoteIsDuplicated,
            IsOnHold,
            DeletedChecksCannotBeCollected,
            AccountNotFound,
            BeforeEmployeeSet,
            CANNOT_CALCULATE_DESCOUNT_FORMULA,
            CanWantToDelete,
            CantPostInvoicesAndVoucher,
            ChequeListIsEmpty,
            CloneApprovedLease,
            CodeInvalid,
            CreditLimitExceeded,
            DisplayCode,
            EmptyCode,
            EndDateCanNotBeLess,
            ExistsInRecurring,
            FullInformaion,
            General,
            IsCashed,
            MaintenanceJobProperty,
            NoAccountForAllowance,
            NoFieldForLoan,
            NotAddToAnyParent,
            NotSetTo,
            ParentCanNotBeSameChild,
            RecordSavingBeforePosting,
            RepresentativeParent,
            VoucherSettingsExist,
            FileHasNoOwner,
            MissingItemCode,
            MenuNotSelectedForNonNode,
            AmortizationIsStopped,
            NameIsNotInArabic,
            ReturnDateGreaterThanExpectedDate,
            /// <summary>
            /// Other spellings that the callers use for the messages above share their numbers.
            /// </summary>
            CodeDup = CodeExist,
            CodeDuplicated = CodeExist,
            CodeExisted = CodeExist,
            CodeExisting = CodeExist,
            CodeExsits = CodeExist,
            CodeIsDuplicate = CodeExist,
            CodeIsExist = CodeExist,
            SaveDuplicateCode = CodeExist,
            NameExist = NameIsExist,
            NameIsDuplicate = NameIsExist,
            ParentEquallyChild = ParentCanNotBeSameChild,
            DefualtPropertyCanNotDelete = CanNOTDeleteDefaultProperty,
            /// <summary>
            /// The refusals added after the first commit's messages show the stored text of the same
            /// meaning.
            /// </summary>
            AccountMustBeSingle = 63,
            /// <summary>
            /// Members set to a literal carry that number directly, and a literal used more than
            /// once joins those members to one message; for example, CustomerIsCompulsory,
            /// CustomerNotFound, NoTenantWasSelect and the two CustomerSupplier members are all 20.
            /// </summary>
            AlreadyExists = CodeExist,
            /// <summary>
            /// Resolves to MustBeGreaterThanZero's 82. The enums below that refer to AmountIsZero
            /// therefore also end at 82.
            /// </summary>
            AmountIsZero = MustBeGreaterThanZero,
            AmountLeftInCheque = 65,
            AssignedToMustBeSpecified = 15,
            AutoFollowupUserNotNull = 15,
            CanNOTDeleteMainStore = CanNOTDeleteDefaultProperty,
            CanNotBeEmpty = FieldIsNull,
            CannotSaveEmptyVoucher = 31,
            CodeDefaultDup = OnlyOneIsDefault,
            ContractType = SelectType,
            CustomerIsCompulsory = 20,
            CustomerNotFound = 20,
            CustomerOrSupplierIsNotExist = AddClient,
            CustomerSupplierIsCompulsory = 20,
            CustomerSupplierMustBeSelected = 20,
            DebitNotEqualCredit = 28,
            DefaultDelete = CanNOTDeleteDefaultProperty,
            DefaultValueCannotBeDeleted = CanNOTDeleteDefaultProperty,
            DiscountAccountIsNull = 32,
            EmptyName = 37,
            ErrorPathReport = 27,
            FieldIsExist = CodeExist,
            FillDebitAccount = 26,
            FinancialYearDateError = FinancialYearStartBigger,
            FirstAccountIsCompulsory = 19,
            InvoicePaymentTotalGreaterThanInvoiceTotal = 65,
            ItemCountZero = 18,
            ItemUnitCompulsory = 25,
            LockedDateApply = 59,
            MainStoreExist = OnlyOneIsDefault,
            MissingEmpty = 37,
            MissingInformation = FieldIsNull,
            MissingMaintenanceRequestProperty = SelectType,
            NameIsEmpty = 37,
            NoDataSelected = 18,
            NoEmpployeeInSalaryCalcEmployee = NoEmployee,
            NoSalaryCalcEmployee = NoEmployee,
            NoSaveData = 18,
            NoTenantWasSelect = 20,
            NoUnitWasFound = 50,
            NullUnitIsNotAllowed = 25,
            OppositeAccountIsNull = 30,
            ParentSelection = 17,
            PleaseSelectAccount = SelectAccount,
            PriceItemNagtive = NoPriceForItem,
            PropertyIsExist = NameIsExist,
            PropertyIsNull = FieldIsNull,
            ProvideDate = FieldIsNull,
            ProvideEntity = FieldIsNull,
            SalaryCalculatedForEmployee = 56,
            SelectNameAndType = SelectType,
            SelectTransType = SelectType,
            SerialNumberRequreid = 57,
            StoreFromAndToAreSame = 48,
            StoreIsCompulsory = 21,
            TaxIsWrong = 44,
            TheEmployeeIdExist = 53,
            TheTransactInUsedCanNotDeleted = CanNOTDeleteHaveDependencies,
            TheTransctionNumberExist = NumerExist,
            TwoFinancialYearsInCadence = FinancialYearRange,
            AssetIsSold = 43,
            TotalDepreciationExceedsAmount = 40

        }
        /// <summary>
        /// Creates a new MessageDAO on every construction and looks up the stored text for
        /// messageNumber. It appends that text to the caller's text on a new line and records the
        /// number in HResult, so a catcher can tell which message was raised. For example, with 1
        /// (CodeExist) the result is the message, a line break and stored message 1, and HResult is
        /// 1.
        /// </summary>
        public BEException(string message, int messageNumber) : base(message, null)
        {
            MessageDAO messageDAO = new MessageDAO();
            _ownMessage = message + "\n" + messageDAO.GetMessage(messageNumber);
            base.HResult = messageNumber;
        }
        /// <summary>
        /// The compiler chooses this overload over the Enum one when the argument is a
        /// MessageNumber. It builds the same text from the member's number, but unlike the int and
        /// Enum paths it leaves HResult as Exception sets it.
        /// </summary>
        public BEException(string message, MessageNumber messageNumber) : base(message, null)
        {
            MessageDAO messageDAO = new MessageDAO();
            _ownMessage = message +"\n"+ messageDAO.GetMessage((int)messageNumber);
        }
            /// <summary>
        /// The other message sets the callers name; each member stands for the numbered message
        /// of the same meaning, so the text comes from the same message table.
        /// </summary>
        public enum ErrorBusiness
        {
            FileHasNoBillingItem = (int)MessageNumber.FileHasNoOwner,
            NameRequired = (int)MessageNumber.NameIsEmpty
        }

        public enum ErrorCode
        {
            ItemBalanceError = (int)MessageNumber.NoQuantityInStock
        }

        public enum ErrorTypes
        {
            MissingItemCode = (int)MessageNumber.MissingItemCode,
            MissingStore = (int)MessageNumber.StoreIsCompulsory,
            MissingUnit = (int)MessageNumber.ItemUnitCompulsory
        }

        /// <summary>
        /// This enum and the ones after it reach the int constructor only through the Enum
        /// overload, which converts each member to its MessageNumber value.
        /// </summary>
        public enum ExceptionCode
        {
            Duplicate = (int)MessageNumber.NameIsExist,
            HasChildren = (int)MessageNumber.CanNOTDeleteHaveDependencies,
            RecursionHappened = (int)MessageNumber.ParentCanNotBeSameChild
        }

        public enum ExceptionTypes
        {
            /// <summary>
            /// Both menu and child-object refusals are 6, the CanNOTDeleteHaveDependencies number,
            /// so they show the same stored text.
            /// </summary>
            CantDeleteReferedHasChildObject = (int)MessageNumber.CanNOTDeleteHaveDependencies,
            MenuIsUsedInAnotherMenu = (int)MessageNumber.CanNOTDeleteHaveDependencies,
            MenuNotSelectedForNonNode = (int)MessageNumber.MenuNotSelectedForNonNode,
            /// <summary>
            /// Takes ParentSelection's literal 17.
            /// </summary>
            Prn_sup_name = (int)MessageNumber.ParentSelection,
            The_name_is_not_in_arabic = (int)MessageNumber.NameIsNotInArabic,
            /// <summary>
            /// Takes 40 through TotalDepreciationExceedsAmount, the same number that
            /// TotalDepreciationExedsByPurchasePrice in Messages uses.
            /// </summary>
            amo_Out_Of_Range = (int)MessageNumber.TotalDepreciationExceedsAmount,
            sbj_AmortionIsStopped = (int)MessageNumber.AmortizationIsStopped,
            sbj_NotLastDepreciation = (int)MessageNumber.DeleteMustBeDoneByDescendingOrder
        }

        public enum Messages
        {
            AssetIsSold = (int)MessageNumber.AssetIsSold,
            CodeExist = (int)MessageNumber.CodeExist,
            HasChildren = (int)MessageNumber.CanNOTDeleteHaveDependencies,
            InvalidParent = (int)MessageNumber.ParentCanNotBeSameChild,
            NameNotValid = (int)MessageNumber.NameIsEmpty,
            /// <summary>
            /// NetAmount_IsZero and NumberOfDays_IsZero both come to 82, through AmountIsZero and
            /// MustBeGreaterThanZero respectively.
            /// </summary>
            NetAmount_IsZero = (int)MessageNumber.AmountIsZero,
            NumberOfDays_IsZero = (int)MessageNumber.MustBeGreaterThanZero,
            ThereAreDepreciationsLinkedtoThisAsset = (int)MessageNumber.CanNOTDeleteHaveDependencies,
            TotalDepreciationExedsByPurchasePrice = (int)MessageNumber.TotalDepreciationExceedsAmount
        }

        public enum enuErrorCodes
        {
            InvoiceItemHasRelatedInvoice = (int)MessageNumber.CanNOTDeleteHaveDependencies,
            NotEnoughQuantityToSell = (int)MessageNumber.NoQuantityInStock
        }

        public enum enumExceptionTypes
        {
            exAmount = (int)MessageNumber.AmountIsZero,
            /// <summary>
            /// Takes 5, the number for refusing to delete a default property.
            /// </summary>
            exDataReadOnly = (int)MessageNumber.CanNOTDeleteDefaultProperty
        }

        /// <summary>
        /// For the message sets above: the member's number picks the stored text, as with the int
        /// overload.
        /// </summary>
        /// <summary>
        /// For a text already worded by the caller: it follows the message on a new line.
        /// </summary>
        public BEException(string message, string text) : base(message, null)
        {
            // No lookup happens here, and HResult is left as Exception sets it. Concatenating a
            // null text leaves only the message and the line break.
            _ownMessage = message + "\n" + text;
        }

        /// <summary>
        /// Accepts a member of any other enum. For example, ErrorTypes.MissingStore becomes 21
        /// (StoreIsCompulsory) through Convert.ToInt32, and the int constructor then looks up
        /// message 21 and sets HResult to 21. A null kind converts to 0.
        /// </summary>
        public BEException(string message, Enum messageKind) : this(message, Convert.ToInt32(messageKind))
        {
        }
    }

    /// <summary>
    /// Validation failures of a business entity, each standing for the numbered message of the
    /// same meaning.
    /// </summary>
    public enum BusinessErrors
    {
        /// <summary>
        /// Takes 37 through NameIsEmpty, the same number as EmptyName and MissingEmpty.
        /// </summary>
        BusinessEntityHasNoLocalName = (int)BEException.MessageNumber.NameIsEmpty,
        /// <summary>
        /// Takes TaxIsWrong's literal 44.
        /// </summary>
        BusinessEntityIsLagerThanLimit = (int)BEException.MessageNumber.TaxIsWrong,
        /// <summary>
        /// Shares 16 with OnlyOneIsDefault, CodeDefaultDup and MainStoreExist, so it shows the same
        /// stored text.
        /// </summary>
        BusinessEntityIsUniqueTax = (int)BEException.MessageNumber.OnlyOneIsDefault,
        DuplicatedBusinessEntityCode = (int)BEException.MessageNumber.CodeExist
    }
}
