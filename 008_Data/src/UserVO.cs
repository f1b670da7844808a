/*
 * Defines the persisted user entity and its Fluent mapping. UserMap builds on
 * EntityWithNameMapping, which supplies the id, creation date, hold flag, version lock and the two
 * names; it adds the user's columns, references that never cascade, and the permission lists as
 * inverse one-to-many collections. Password itself is not mapped. PasswordEncrypt derives its
 * value from Password when it is empty, and because the mapped property is read at save time, a
 * newly typed password gets stored.
 */
using System.Collections.Generic;
using Data.Mapping;
using Data.Validation;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using Data.VO.UserAccess;
using NHibernate.Envers.Configuration.Attributes;

namespace Data
{
    /// <summary>
    /// A program user: login name and encrypted password, type, default branch, cash accounts and
    /// the permissions (menus, form tabs, item groups, real estates, hidden accounts, followed
    /// users).
    /// </summary>
    [Audited]
    public class UserVO : AppBaseEntity
    {
        /// <summary>
        /// Admin, Administrator, AdminUser and Manager are one type: the manager who sees every
        /// menu.
        /// </summary>
        public enum UserTypes
        {
            /// <summary>
            /// The four names share the value 0, so comparing UserType with any of them matches the
            /// same users; the name that ToString returns for 0 is not fixed among them.
            /// </summary>
            Admin = 0,
            Administrator = Admin,
            AdminUser = Admin,
            Manager = Admin,
            /// <summary>
            /// Supervisor, User and Operator keep their explicit values 1 to 3 regardless of the
            /// aliases above them.
            /// </summary>
            Supervisor = 1,
            User = 2,
            Operator = 3
        }

        /// <summary>
        /// Normal is 0 and Touch is 1 by declaration order.
        /// </summary>
        public enum UserInterfaces
        {
            Normal,
            Touch
        }

        /// <summary>
        /// Holds the stored value, or the value derived from Password once the getter has run.
        /// </summary>
        private string _passwordEncrypt;

        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual string UserName { get; set; }

        /// <summary>
        /// Plain password as typed; not stored.
        /// </summary>
        public virtual string Password { get; set; }

        /// <summary>
        /// Stored password. When none is set yet it is made from Password, so a user saved
        /// straight from a typed password can log in.
        /// </summary>
        public virtual string PasswordEncrypt
        {
            get
            {
                // A value is derived only while the stored value is empty, so a changed Password
                // takes effect only if PasswordEncrypt is empty.
                if (string.IsNullOrEmpty(_passwordEncrypt) && !string.IsNullOrEmpty(Password))
                {
                    // The result is kept in the field, so later reads and the saved column all get
                    // the same string.
                    _passwordEncrypt = DataEncryptor.EncryptString(Password);
                }
                return _passwordEncrypt;
            }
            set { _passwordEncrypt = value; }
        }

        public virtual UserTypes UserType { get; set; }

        public virtual UserInterfaces UserInterface { get; set; }

        public virtual string SkinName { get; set; }

        public virtual string Email { get; set; }

        public virtual string CellPhone { get; set; }

        public virtual string FilesPath { get; set; }

        public virtual string TemplateFilePath { get; set; }

        public virtual bool TemplateDirectPath { get; set; }

        public virtual string ScannerPath { get; set; }

        public virtual decimal MaxDiscount { get; set; }

        public virtual bool ReportDesignLock { get; set; }

        public virtual bool PrintDesignLock { get; set; }

        public virtual bool QuantityLock { get; set; }

        public virtual bool ItemPriceLock { get; set; }

        public virtual bool UnlockCustomerLimit { get; set; }

        public virtual bool IsTouchUIMode { get; set; }

        public virtual BranchVO Branch { get; set; }

        public virtual AccountVO CashSale { get; set; }

        public virtual AccountVO CashShortage { get; set; }

        public virtual AccountVO AccountPaymentCashBox { get; set; }

        public virtual AccountVO AccountReceiptCashBox { get; set; }

        public virtual RepresentativeVO Representative { get; set; }

        /// <summary>
        /// Every permission list starts empty, so a new user can take rows without null checks.
        /// </summary>
        public virtual IList<UserMenuVO> UserMenu { get; set; } = new List<UserMenuVO>();

        public virtual IList<UserFormTabVO> UserFormTabs { get; set; } = new List<UserFormTabVO>();

        public virtual IList<UserRealEsateVO> UserRealEsates { get; set; } = new List<UserRealEsateVO>();

        public virtual IList<UserItemGroupVO> UserItemGroups { get; set; } = new List<UserItemGroupVO>();

        public virtual IList<UserAccountVO> HiddenAccounts { get; set; } = new List<UserAccountVO>();

        public virtual IList<FollowupUserVO> FollowupUsers { get; set; } = new List<FollowupUserVO>();
    }

    /// <summary>
    /// Uses the name mapping rather than the user-edited one, so no UserEdited column is mapped for
    /// users.
    /// </summary>
    public class UserMap : EntityWithNameMapping<UserVO>
    {
        public UserMap()
        {
            // Code and UserName get named indexes, UserVO_Code and UserVO_UserName.
            Map(e => e.Code).Index("UserVO_Code");
            Map(e => e.Number);
            Map(e => e.UserName).Index("UserVO_UserName");
            // Mapped through the property rather than the field, so saving runs the getter and
            // stores the derived value.
            Map(e => e.PasswordEncrypt);
            Map(e => e.UserType);
            Map(e => e.UserInterface);
            Map(e => e.SkinName);
            Map(e => e.Email);
            Map(e => e.CellPhone);
            Map(e => e.FilesPath);
            Map(e => e.TemplateFilePath);
            Map(e => e.TemplateDirectPath);
            Map(e => e.ScannerPath);
            Map(e => e.MaxDiscount);
            Map(e => e.ReportDesignLock);
            Map(e => e.PrintDesignLock);
            Map(e => e.QuantityLock);
            Map(e => e.ItemPriceLock);
            Map(e => e.UnlockCustomerLimit);
            Map(e => e.IsTouchUIMode);
            // None of these references cascade: the branch, accounts and representative must
            // already be saved before the user is.
            References(e => e.Branch, "Branch").Cascade.None();
            References(e => e.CashSale, "CashSale").Cascade.None();
            References(e => e.CashShortage, "CashShortage").Cascade.None();
            References(e => e.AccountPaymentCashBox, "AccountPaymentCashBox").Cascade.None();
            References(e => e.AccountReceiptCashBox, "AccountReceiptCashBox").Cascade.None();
            References(e => e.Representative, "Representative").Cascade.None();
            // The user owns its permission rows: they are saved and deleted with the user; the
            // log-in and the user screens hand it a new menu list, so no orphan delete here.
            HasMany(e => e.UserMenu).KeyColumn("UserCurrent").Inverse().Cascade.All();
            // Inverse: each row's own reference to the user writes the key column, so rows added
            // here must point back at the user. Rows removed from the list are deleted at flush.
            HasMany(e => e.UserFormTabs).KeyColumn("UserForm").Inverse().Cascade.AllDeleteOrphan();
            HasMany(e => e.UserRealEsates).KeyColumn("UserRealEstate").Inverse().Cascade.AllDeleteOrphan();
            HasMany(e => e.UserItemGroups).KeyColumn("UserGroup").Inverse().Cascade.AllDeleteOrphan();
            // Uses the same key column name, UserCurrent, as UserMenu, on its own entity's
            // mapping.
            HasMany(e => e.HiddenAccounts).KeyColumn("UserCurrent").Inverse().Cascade.AllDeleteOrphan();
            // Keyed by the OwnerUser column of the follow-up rows, with the same inverse and
            // orphan-delete rules as above.
            HasMany(e => e.FollowupUsers).KeyColumn("OwnerUser").Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
