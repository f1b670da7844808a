using Data.DAO.Commons;
using System;

namespace Business
{
    public class BEException : Exception
    {

        private string _ownMessage;
        public string OwnMessage
        {
            get { return _ownMessage; }
            set { _ownMessage = value; }
        }

        public BEException()
        {
        }

        /// <summary>
        /// Returns only the combined text built by the numbered constructors; the parameterless
        /// constructor leaves it null unless OwnMessage is set.
        /// </summary>
        public override string Message
        {
            get
            {
                return _ownMessage;
            }
        }

        /// <summary>
        /// Values without an explicit number continue from the previous member, so
        /// VacationOrderExist and NameIsExist share 2, AccountCanNotDeleted is 3, and NoteIsLong
        /// follows SelectAccount as 85.
        /// </summary>
        public enum MessageNumber
        {
            CodeExist = 1,
            VacationOrderExist = 2,
            NameIsExist = 2,
            AccountCanNotDeleted,
            AccountHasmovement,
            CanNOTDeleteDefaultProperty,
            CanNOTDeleteHaveDependencies,
            VoucherUnpost,
            VoucherPost,
            NumerExist,
            /// <summary>
            /// Fixed at 10, the same value the implicit sequence from NameIsExist reaches at
            /// NumerExist.
            /// </summary>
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
            DeletedChecksCannotBeCollected

        }
        /// <summary>
        /// HResult carries the message number so callers can read it from the exception.
        /// </summary>
        public BEException(string message, int messageNumber) : base(message, null)
        {
            MessageDAO messageDAO = new MessageDAO();
            _ownMessage = message + "\n" + messageDAO.GetMessage(messageNumber);
            base.HResult = messageNumber;
        }
        /// <summary>
        /// Unlike the int overload, this one leaves HResult at its default.
        /// </summary>
        public BEException(string message, MessageNumber messageNumber) : base(message, null)
        {
            MessageDAO messageDAO = new MessageDAO();
            _ownMessage = message +"\n"+ messageDAO.GetMessage((int)messageNumber);
        }
    }
}
