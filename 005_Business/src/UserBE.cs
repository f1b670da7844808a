/*
 * Handles the business rules for users. It saves a user after encrypting the password, validating
 * the record and tidying its menu, form-tab and item-group links. It can clone one user's
 * permissions into a new unsaved user. It keeps a catalogue of form tabs in the database and fills
 * each user's tab list from it. It also logs a user in by loading company, branch and settings.
 * Persist must encrypt before validation runs, because validation checks the encrypted password
 * for uniqueness. GetUserBy depends on GetUserLogin returning its values in a fixed order, and
 * both write login-wide values into static members of AppBaseEntity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Data;
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.RealEstate;
using Data.DAO.Store;
using Data.DAO.UserAccess;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.RealEstate;
using Data.VO.Reports;
using Data.VO.Store;
using Data.VO.UserAccess;

using Business.Commons;

namespace Business
{
    /// <summary>
    /// Entry point for saving, cloning, deleting and logging in users, built on BaseBE for UserVO.
    /// Most data access goes through the shared dao field, but some methods create their own
    /// UserDAO or other DAO instances.
    /// </summary>
    public class UserBE : BaseBE<UserVO>
    {
        /// <summary>
        /// One UserDAO is shared by every instance method here, including validation, Persist and
        /// the form-tab catalogue code.
        /// </summary>
        UserDAO dao = new UserDAO();

        #region AppendChild

        /// <summary>
        /// Prepares the user and saves it, returning whatever dao.Merge returns. The groups
        /// argument is the full candidate list from GetGroupsForUser. Only entries the caller left
        /// marked IsShow that are main categories become item-group links.
        /// </summary>
        public string Persist(UserVO user, IList<StoreVO> groups)
        {
            // Must run before validation, which compares PasswordEncrypt against other users. When
            // Password is null or empty, PasswordEncrypt keeps whatever value it already had.
            if (!string.IsNullOrEmpty(user.Password))
                user.PasswordEncrypt = Data.Validation.DataEncryptor.EncryptString(user.Password);

            // Throws BEException on the first failed check, so nothing below runs for an invalid
            // user. It also removes duplicate form tabs and sets the owner on hidden accounts.
            this.validation(user);

            // A Number of 0 means none has been assigned yet, so the DAO's last number is used.
            if (user.Number == 0)
                user.Number = dao.getLastNumber();

            // When dao.checkCode returns true, the code is replaced by the DAO's last number as
            // text.
            if (dao.checkCode(user))
            {
                user.Code = dao.getLastNumber().ToString();
            }

            // Visibility is passed down from parent to child. A shown entry that is not a Form
            // menu, and whose parent menu is also in this user's list, is hidden when that parent
            // is hidden. Each entry looks only at its direct parent's current IsShow value. Hiding
            // therefore cascades through several levels only when parents come before children in
            // the list.
            foreach (UserMenuVO um in user.UserMenu)
            {
                if (um.IsShow && um.Menu!=null && um.Menu.Parent != null && um.Menu.MenuType!=MenuVO.MenuTypes.Form && user.UserMenu.Any(o=>o.Menu!=null && o.Menu.Id==um.Menu.Parent.Id))
                {
                    // First cannot fail here, because the Any test just above used the same
                    // predicate.
                    UserMenuVO parent = user.UserMenu.First(o => o.Menu!=null && o.Menu.Id == um.Menu.Parent.Id);
                    if (!parent.IsShow)
                        um.IsShow = parent.IsShow;
                }

                // Set on every entry, shown or hidden, before the merge.
                um.FetchUserMenu = 1;
            }

            // A null groups leaves the existing item-group links untouched. A non-null list, even
            // an empty one, replaces them completely. If nothing passes the filter, the user ends
            // up with no item-group links.
            if (groups != null)
            {
                // For example, if three groups are shown but only two are MainCategory nodes, only
                // those two become links.
                groups = groups.Where(o => o.IsShow && o.Type == StoreVO.NodeTypes.MainCategory).ToList();
                IList<UserItemGroupVO> userItemGroups = user.UserItemGroups;
                // The mapped list is cleared and refilled in place rather than swapped for a new
                // list, as is done for form tabs in validation.
                userItemGroups.Clear();
                foreach (StoreVO group in groups)
                {
                    UserItemGroupVO userItemGroup = new UserItemGroupVO();
                    userItemGroup.UserGroup = user;
                    userItemGroup.ItemGroup = group;
                    userItemGroups.Add(userItemGroup);
                }

                // The static ItemDAO.ItemGroupIds is reset only when the links have been rebuilt.
                // It is left as it was when groups is null.
                ItemDAO.ItemGroupIds = null;
            }

            return this.dao.Merge(user);
        }

        /// <summary>
        /// Builds a new, unsaved user that copies another user's permissions, followed users, item
        /// groups and settings. Id, names, UserName and password are not copied. The result must
        /// have those filled in before Persist, because validation requires a UserName.
        /// </summary>
        public UserVO GetCloneUser(Guid userSourceId)
        {
            UserVO userCloned = new UserVO();

            // The source's menu list is replaced by the result of UserMenuBE.GetMenuItems, so the
            // clone copies that list rather than the raw mapped collection.
            UserVO userSource = new UserDAO().GetUserById(userSourceId);
            userSource.UserMenu = new UserAccess.UserMenuBE().GetMenuItems(userSource);

            // Each helper creates new link objects owned by the clone. The referenced entities
            // (menus, item groups, tab items, followed users) are shared by reference, not copied.
            userCloned.FollowupUsers = this.CloneFollowupUsers(userSource.FollowupUsers, userCloned);
            userCloned.UserFormTabs = this.CloneUserFormTabs(userSource.UserFormTabs, userCloned);
            userCloned.UserItemGroups = this.CloneUserItemGroups(userSource.UserItemGroups, userCloned);
            userCloned.UserMenu = this.CloneUserMenus(userSource.UserMenu, userCloned);

            // For example, if the last number is 41, the clone gets Number 42 and Code "42".
            userCloned.Number = dao.getLastNumber() + 1;
            userCloned.Code = userCloned.Number.ToString();

            userCloned.CashSale = userSource.CashSale;
            userCloned.CashShortage = userSource.CashShortage;
            userCloned.MaxDiscount = userSource.MaxDiscount;
            userCloned.Branch = userSource.Branch;

            // Runs only after every collection and field needed from the source has been read.
            UserDAO.Evict(userSource);

            return userCloned;
        }

        /// <summary>
        /// Copies the display names, the Menu and UserTypeMenu references and all seven Allow flags
        /// plus IsShow. FetchUserMenu is not copied because Persist sets it on every entry anyway.
        /// A null list throws at the foreach.
        /// </summary>
        private IList<UserMenuVO> CloneUserMenus(IList<UserMenuVO> userMenus,UserVO userCloned)
        {
            IList<UserMenuVO> userMenusCloned = new List<UserMenuVO>();

            foreach (UserMenuVO userMenu in userMenus)
            {
                UserMenuVO userMenuCloned = new UserMenuVO();
                userMenuCloned.LocalName =userMenu.LocalName;
                userMenuCloned.EnglishName = userMenu.EnglishName;
                userMenuCloned.Menu = userMenu.Menu;
                userMenuCloned.UserTypeMenu = userMenu.UserTypeMenu;
                userMenuCloned.IsShow = userMenu.IsShow;
                userMenuCloned.AllowView = userMenu.AllowView;
                userMenuCloned.AllowTranslation = userMenu.AllowTranslation;
                userMenuCloned.AllowPrint = userMenu.AllowPrint;
                userMenuCloned.AllowEdit = userMenu.AllowEdit;
                userMenuCloned.AllowDelete = userMenu.AllowDelete;
                userMenuCloned.AllowAll = userMenu.AllowAll;
                userMenuCloned.AllowAdd = userMenu.AllowAdd;
                userMenuCloned.UserCurrent = userCloned;

                userMenusCloned.Add(userMenuCloned);
            }

            return userMenusCloned;
        }
        /// <summary>
        /// Copies names and the ItemGroup reference, and points UserGroup (the owning-user side of
        /// this link) at the clone.
        /// </summary>
        private IList<UserItemGroupVO> CloneUserItemGroups(IList<UserItemGroupVO> userItemGroups, UserVO userCloned)
        {
            IList<UserItemGroupVO> userItemGroupsCloned = new List<UserItemGroupVO>();

            foreach (UserItemGroupVO userItemGroup in userItemGroups)
            {
                UserItemGroupVO userItemGroupCloned = new UserItemGroupVO();
                userItemGroupCloned.LocalName =userItemGroup.LocalName;
                userItemGroupCloned.EnglishName = userItemGroup.EnglishName;
                userItemGroupCloned.ItemGroup = userItemGroup.ItemGroup;
                userItemGroupCloned.UserGroup = userCloned;

                userItemGroupsCloned.Add(userItemGroupCloned);
            }

            return userItemGroupsCloned;
        }
        /// <summary>
        /// Copies names, the FormTabItem reference and IsShow, and points UserForm at the clone as
        /// the owning user.
        /// </summary>
        private IList<UserFormTabVO> CloneUserFormTabs(IList<UserFormTabVO> userFormTabs, UserVO userCloned)
        {
            IList<UserFormTabVO> userFormTabsCloned = new List<UserFormTabVO>();

            foreach (UserFormTabVO userFormTab in userFormTabs)
            {
                UserFormTabVO userFormTabCloned = new UserFormTabVO();
                userFormTabCloned.LocalName =userFormTab.LocalName;
                userFormTabCloned.EnglishName = userFormTab.EnglishName;
                userFormTabCloned.FormTabItem = userFormTab.FormTabItem;
                userFormTabCloned.IsShow = userFormTab.IsShow;
                userFormTabCloned.UserForm = userCloned;

                userFormTabsCloned.Add(userFormTabCloned);
            }

            return userFormTabsCloned;
        }
        /// <summary>
        /// Keeps the same SeenUser and makes the clone the OwnerUser, so the clone follows the same
        /// users as the source.
        /// </summary>
        private IList<FollowupUserVO> CloneFollowupUsers(IList<FollowupUserVO> followupUsers, UserVO userCloned)
        {
            IList<FollowupUserVO> followupUsersCloned = new List<FollowupUserVO>();

            foreach (FollowupUserVO followupUser in followupUsers)
            {
                FollowupUserVO followupUserCloned = new FollowupUserVO();
                followupUserCloned.LocalName =followupUser.LocalName;
                followupUserCloned.EnglishName = followupUser.EnglishName;
                followupUserCloned.SeenUser = followupUser.SeenUser;
                followupUserCloned.OwnerUser = userCloned;

                followupUsersCloned.Add(followupUserCloned);
            }

            return followupUsersCloned;
        }

        /// <summary>
        /// Runs checks in a fixed order: name, email, code, user name, unique user name, unique
        /// encrypted password. It throws on the first failure. After all checks pass, it normalises
        /// the tab and hidden-account collections.
        /// </summary>
        private void validation(UserVO user)
        {
            // An empty name raises EmptyName with no subject text.
            if (user.LocalName == string.Empty)
                throw new BEException("", BEException.MessageNumber.EmptyName);

            // Email is optional. It is checked with IsEmailAddressValid only when a value is
            // present.
            if (!string.IsNullOrEmpty(user.Email))
            {
                if (!user.Email.IsEmailAddressValid())
                    throw new BEException(user.Name, BEException.MessageNumber.InValidEmailAddress);
            }

            if (user.Code == string.Empty)
                throw new BEException("", BEException.MessageNumber.EmptyCode);

            // A null or empty UserName fails with FullInformaion, and the user's Name is passed as
            // subject text.
            if (string.IsNullOrEmpty(user.UserName))
                throw new BEException(user.Name, BEException.MessageNumber.FullInformaion);

            // The user's own Id is passed so that saving an existing user again does not count its
            // own name as taken.
            if (this.dao.IsUserNameIsExist(user.UserName, user.Id) == true)
                throw new BEException("", BEException.MessageNumber.NameIsExist);

            // Encrypted passwords must also be unique across users, again excluding this user's
            // Id. That lets GetAuthorisedForWholeSale find a user from the password alone.
            if (this.dao.IsPasswordIsExist(user.PasswordEncrypt, user.Id) == true)
                throw new BEException("", BEException.MessageNumber.PasswordIsExist);

            // In place: the mapped collection (delete-orphan) may not be replaced on a loaded user.
            var formTabs = user.UserFormTabs.Distinct().ToList();
            // Distinct relies on UserFormTabVO's own equality and keeps the first occurrence of
            // each item in its original order.
            user.UserFormTabs.Clear();
            foreach (var formTab in formTabs) user.UserFormTabs.Add(formTab);

            // Every hidden account gets this user as UserCurrent, so the owner reference is set
            // before the merge.
            foreach (UserAccountVO userAccount in user.HiddenAccounts)
            {
                userAccount.UserCurrent = user;
            }
        }

        /// <summary>
        /// Encrypts the given password the same way Persist does and looks up the user by that
        /// encrypted value alone. It returns whatever the DAO returns, including no match.
        /// </summary>
        public UserVO GetAuthorisedForWholeSale(string password)
        {
            string passwordEncrypt = Data.Validation.DataEncryptor.EncryptString(password);

            return this.dao.GetAuthorisedForWholeSale(passwordEncrypt);
        }

        /// <summary>
        /// load user page.
        /// </summary>
        public IList<UserFormTabVO> FormTabLoad(UserVO user)
        {
            // Getting the catalogue can also write any missing catalogue entries to the database.
            // Opening a user page may therefore cause writes.
            IList<FormTabItemVO> firstTimeformTabs = this.GetFirstTimeFormTab();

            // Takes a shortcut by comparing counts only. For example, 60 catalogue entries and 60
            // user tabs are returned unchanged, without checking which tabs they are.
            if (user.UserFormTabs != null && user.UserFormTabs.Count == firstTimeformTabs.Count)
                return user.UserFormTabs;

            // The catalogue includes the form-level parent entries as well as their child tabs, so
            // a user tab is created for both kinds.
            foreach (FormTabItemVO formTab in firstTimeformTabs)
            {
                // Matches on the catalogue item's Id. Existing user tabs are kept as they are;
                // only missing ones are added.
                if (!user.UserFormTabs.Any(o => o.FormTabItem.Id == formTab.Id))
                {
                    UserFormTabVO userFormTabItem = new UserFormTabVO();
                    userFormTabItem.UserForm = user;

                    // New tabs start hidden for the six report user-filter TabIds and for every
                    // child of the TransactionsLock form. All other tabs start shown. Entries with
                    // no TabId, such as form-level parents, are shown as well.
                    if (formTab.TabId != null)
                        if (formTab.TabId.Equals("InvoiceUserFilter") || formTab.TabId.Equals("VoucherUserFilter")
                        || formTab.TabId.Equals("OrderUserFilter") || formTab.TabId.Equals("frmItemMovementDetails_Filter")
                        || formTab.TabId.Equals("frmItemMovementSummary_Filter") || formTab.TabId.Equals("frmItemMovement_Filter")
                        || (formTab.Parent != null && formTab.Parent.FormId.Equals("TransactionsLock")))
                        {
                            userFormTabItem.IsShow = false;
                        }
                        else
                        {
                            userFormTabItem.IsShow = true;
                        }
                    else
                    {
                        userFormTabItem.IsShow = true;
                    }

                    // The display names are copied from the catalogue entry when the user tab is
                    // created.
                    userFormTabItem.FormTabItem = formTab;
                    userFormTabItem.LocalName = formTab.LocalName;
                    userFormTabItem.EnglishName = formTab.EnglishName;

                    user.UserFormTabs.Add(userFormTabItem);
                }
            }

            return user.UserFormTabs;
        }

        /// <summary>
        /// Returns the DAO's tab list for one form and user, without any change.
        /// </summary>
        public IList<UserFormTabVO> GetUserFormTab(string formId, Guid userId)
        {
            return this.dao.GetUserFormTab(formId, userId);
        }

        /// <summary>
        /// Loads the stored catalogue, then makes sure each hard-coded form parent and its child
        /// tabs are present. Missing ones are added to the same list. isToBeSaved records whether
        /// anything was added, and PersistList saves the whole list. The returned list holds
        /// parents (with FormId) and children (with TabId and Parent) together.
        /// </summary>
        private IList<FormTabItemVO> GetFirstTimeFormTab()
        {
            IList<FormTabItemVO> formTabs = this.dao.GetFormTab();
            // Once this flag is set it is never reset within a call, so every later PersistList
            // check in the method also passes.
            bool isToBeSaved = false;
            #region Lease
            FormTabItemVO formParent = new FormTabItemVO();
            formParent.FormId = "frmLeaseItem";
            formParent.LocalName = "العقد";
            formParent.EnglishName = "Lease";

            // When the form is already stored, the stored parent is used, so new children attach
            // to the existing row. Otherwise the new parent is added to the list.
            if (formTabs.Any(o => o.FormId == formParent.FormId))
            {
                // Single requires exactly one stored entry with this FormId. The other sections
                // use First instead.
                formParent = formTabs.Single(o => o.FormId == formParent.FormId);
            }
            else
            {
                isToBeSaved = true;
                formTabs.Add(formParent);
            }

            // Each child is built and handed to addFormTabItem. It is added only if no entry with
            // the same TabId exists under a parent with the same FormId.
            FormTabItemVO formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabProperty";
            formTab.LocalName = "الوحده السكنية";
            formTab.EnglishName = "Property Unit";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabLease";
            formTab.LocalName = "عقد الايجار";
            formTab.EnglishName = "Lease Contract";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabPayments";
            formTab.LocalName = "الدفعات";
            formTab.EnglishName = "Payments";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabAccounts";
            formTab.LocalName = "حسابات";
            formTab.EnglishName = "Accounts";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabCkeckOut";
            formTab.LocalName = "إنهاء العقد";
            formTab.EnglishName = "CkeckOut";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "btnLeaseCreate";
            formTab.LocalName = "إنشاء العقد";
            formTab.EnglishName = "Lease Create";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabLinks";
            formTab.LocalName = "ملفات";
            formTab.EnglishName = "Attachments";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);
            #endregion

            #region frmItem

            // TabIds such as tabAccounts and tabLinks repeat those under frmLeaseItem. This is
            // allowed because addFormTabItem checks uniqueness per parent FormId.
            formParent = new FormTabItemVO();
            formParent.FormId = "frmItem";
            formParent.LocalName = "المواد";
            formParent.EnglishName = "Store Item";

            if (formTabs.Any(o => o.FormId == formParent.FormId))
            {
                formParent = formTabs.First(o => o.FormId == formParent.FormId);
            }
            else
            {
                isToBeSaved = true;
                formTabs.Add(formParent);
            }

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabGeneral";
            formTab.LocalName = "عام";
            formTab.EnglishName = "General";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabBalance";
            formTab.LocalName = "الارصدة";
            formTab.EnglishName = "Balance";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabPrices";
            formTab.LocalName = "الاسعار";
            formTab.EnglishName = "Prices";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabAccounts";
            formTab.LocalName = "الحسابات";
            formTab.EnglishName = "Accounts";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabUnits";
            formTab.LocalName = "الوحدات";
            formTab.EnglishName = "Units";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabPhoto";
            formTab.LocalName = "الصور";
            formTab.EnglishName = "Photo";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabLinks";
            formTab.LocalName = "ملفات";
            formTab.EnglishName = "Attachments";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            #endregion

            #region  frmEmployeeItem

            // Same pattern for the employee form. Its TabIds use the tabPage prefix and do not
            // clash with other forms.
            formParent = new FormTabItemVO();
            formParent.FormId = "frmEmployeeItem";
            formParent.LocalName = "بطاقة الموظف";
            formParent.EnglishName = "Employee Item";

            if (formTabs.Any(o => o.FormId == formParent.FormId))
            {
                formParent = formTabs.Single(o => o.FormId == formParent.FormId);
            }
            else
            {
                isToBeSaved = true;
                formTabs.Add(formParent);
            }

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabPageInfo";
            formTab.LocalName = "عام";
            formTab.EnglishName = "Info";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabPageOnceOff";
            formTab.LocalName = "البدلات/الحسومات الانية";
            formTab.EnglishName = "Once Off";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabPageSalaryElement";
            formTab.LocalName = "البدلات/الحسومات";
            formTab.EnglishName = "Salary Element";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabPageLinks";
            formTab.LocalName = "ملفات";
            formTab.EnglishName = "Attachments";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabPageDocuments";
            formTab.LocalName = "وثائق";
            formTab.EnglishName = "Documents";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabPageEmployeeDevelopment";
            formTab.LocalName = "المهارات";
            formTab.EnglishName = "Employee Development";
            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            #endregion


            #region frmPost

            // From this section on, the list is saved after each addition rather than once at the
            // end.
            formParent = new FormTabItemVO();
            formParent.FormId = "frmPost";
            formParent.LocalName = "ترحيل";
            formParent.EnglishName = "Post";

            if (formTabs.Any(o => o.FormId == formParent.FormId))
            {
                formParent = formTabs.First(o => o.FormId == formParent.FormId);
            }
            else
            {
                isToBeSaved = true;
                formTabs.Add(formParent);
            }
            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "frmVoucherPost";
            formTab.LocalName = "ترحيل السندات";
            formTab.EnglishName = "Voucher Post";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            // Saves the whole catalogue list, not just the new entries.
            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "frmInvoicePost";
            formTab.LocalName = "ترحيل الفواتير";
            formTab.EnglishName = "Invoice Post";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            #endregion

            #region Report

            // The child TabIds in this section are the ones FormTabLoad hides by default for a new
            // user tab.
            formParent = new FormTabItemVO();
            formParent.FormId = "ReportUserFilter";
            formParent.LocalName = "إلزام البحث عن طريق المستخدم";
            formParent.EnglishName = "Obligation to search by user";

            // If this parent is missing, it is added with no TabId. FormTabLoad therefore shows
            // its own user tab, while the children below start hidden.
            if (formTabs.Any(o => o.FormId == formParent.FormId))
            {
                formParent = formTabs.First(o => o.FormId == formParent.FormId);
            }
            else
            {
                isToBeSaved = true;
                formTabs.Add(formParent);
            }

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "InvoiceUserFilter";
            formTab.LocalName = "الفواتير";
            formTab.EnglishName = "Invoices";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "VoucherUserFilter";
            formTab.LocalName = "السندات";
            formTab.EnglishName = "Vouchers";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "OrderUserFilter";
            formTab.LocalName = "الطلبيات";
            formTab.EnglishName = "Orders";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);



            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "frmItemMovementDetails_Filter";
            formTab.LocalName = "تفصيل المادة";
            formTab.EnglishName = "Item Movement Details";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "frmItemMovementSummary_Filter";
            formTab.LocalName = "إجمالي المادة";
            formTab.EnglishName = "Item Movement Summary";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "frmItemMovement_Filter";
            formTab.LocalName = "حركة المادة";
            formTab.EnglishName = "Item Movement";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);
            #endregion

            #region frmMaintenanceContract

            // Uses TabIds that differ only in case from others, such as TabPageInfo here and
            // tabPageInfo under frmEmployeeItem. They never collide because the match also
            // requires the same parent FormId.
            formParent = new FormTabItemVO();
            formParent.FormId = "frmMaintenanceContract";
            formParent.LocalName = "إدارة العقود";
            formParent.EnglishName = "Contract Management";

            if (formTabs.Any(o => o.FormId == formParent.FormId))
            {
                formParent = formTabs.First(o => o.FormId == formParent.FormId);
            }
            else
            {
                isToBeSaved = true;
                formTabs.Add(formParent);
            }
            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "TabPageInfo";
            formTab.LocalName = "عام";
            formTab.EnglishName = "Info";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "TabPageMaintenanceKind";
            formTab.LocalName = "نوع الصيانة";
            formTab.EnglishName = "Maintenance Kind";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "TabPageCondition";
            formTab.LocalName = "الشروط";
            formTab.EnglishName = "Conditions";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabPageLinks";
            formTab.LocalName = "الروابط";
            formTab.EnglishName = "Attachments";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabItems";
            formTab.LocalName = "المواد";
            formTab.EnglishName = "Items";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabOrders";
            formTab.LocalName = "الطلبات";
            formTab.EnglishName = "Orders";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabInvoice";
            formTab.LocalName = "الفواتير";
            formTab.EnglishName = "Invoices";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "tabVoucher";
            formTab.LocalName = "الدفعات";
            formTab.EnglishName = "Payments";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            #endregion

            #region TransactionsLock

            // Every child of this parent starts hidden in FormTabLoad, because that method tests
            // Parent.FormId against this FormId rather than listing each TabId.
            formParent = new FormTabItemVO();
            formParent.FormId = "TransactionsLock";
            formParent.LocalName = "قفل الجركات";
            formParent.EnglishName = "Transactions Lock";

            if (formTabs.Any(o => o.FormId == formParent.FormId))
            {
                formParent = formTabs.First(o => o.FormId == formParent.FormId);
            }
            else
            {
                isToBeSaved = true;
                formTabs.Add(formParent);
            }

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "Receipt";
            formTab.LocalName = "سند قبض";
            formTab.EnglishName = "Voucher Receipt";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "Payment";
            formTab.LocalName = "سند صرف";
            formTab.EnglishName = "Voucher Payment";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "EntryVoucher";
            formTab.LocalName = "سند قيد";
            formTab.EnglishName = "Entry Voucher";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "Sale";
            formTab.LocalName = "فاتورة مبيع";
            formTab.EnglishName = "Sale Invoice";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "Purchase";
            formTab.LocalName = "فاتورة شراء";
            formTab.EnglishName = "Purchase Invoice";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "ReturnSale";
            formTab.LocalName = "مرتجع مبيع";
            formTab.EnglishName = "Return Sale";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "ReturnPurchase";
            formTab.LocalName = "مرتجع شراء";
            formTab.EnglishName = "Return Purchase";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "DeliveryNote";
            formTab.LocalName = "امر تسليم";
            formTab.EnglishName = "Delivery Note";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "GoodsReceiptNote";
            formTab.LocalName = "امر أستلام";
            formTab.EnglishName = "GoodsReceipt Note";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            #endregion

            #region Attachments

            // These children are action buttons rather than tabs, but they are stored and matched
            // the same way.
            formParent = new FormTabItemVO();
            formParent.FormId = "Attachments";
            formParent.LocalName = "المرفقات";
            formParent.EnglishName = "Attachments";

            if (formTabs.Any(o => o.FormId == formParent.FormId))
            {
                formParent = formTabs.First(o => o.FormId == formParent.FormId);
            }
            else
            {
                isToBeSaved = true;
                formTabs.Add(formParent);
            }

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "btnAdd";
            formTab.LocalName = "إضافه";
            formTab.EnglishName = "Add";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "btnView";
            formTab.LocalName = "عرض";
            formTab.EnglishName = "View";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "btnDelete";
            formTab.LocalName = "حذف";
            formTab.EnglishName = "Delete";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);


            if (isToBeSaved)
                dao.PersistList(formTabs);

            formTab = new FormTabItemVO();
            formTab.Parent = formParent;
            formTab.TabId = "btnScann";
            formTab.LocalName = "الماسح الضوئي";
            formTab.EnglishName = "Scann";

            this.addFormTabItem(ref formTabs, formTab, ref isToBeSaved);

            if (isToBeSaved)
                dao.PersistList(formTabs);

            #endregion
            // Returns the stored entries plus any added during this call, so FormTabLoad sees the
            // complete catalogue.
            return formTabs;
        }

        /// <summary>
        /// The list is passed by ref but never reassigned; only Add changes it. The flag is passed
        /// by ref so the caller sees that something was added.
        /// </summary>
        private void addFormTabItem(ref IList<FormTabItemVO> formTabs, FormTabItemVO formTabItem, ref bool isToBeSaved)
        {
            // Parents created in this class have no TabId. The TabId test fails first for them, so
            // && stops o.Parent from being read on those entries.
            if (formTabs.Count(o => o.TabId == formTabItem.TabId && o.Parent.FormId.Equals(formTabItem.Parent.FormId)) == 0)
            {
                isToBeSaved = true;
                formTabs.Add(formTabItem);
            }
        }


        #endregion

        /// <summary>
        /// Admin users are refused with CanWantToDelete. For other users, the menu items are
        /// reloaded with GetMenuItems(user, false) before the user is handed to dao.Delete.
        /// </summary>
        public string Delete(UserVO user)
        {
            if (user.UserType == UserVO.UserTypes.Admin)
                throw new BEException(user.Name, BEException.MessageNumber.CanWantToDelete);

            user.UserMenu = new UserMenuDAO().GetMenuItems(user, false);
            return this.dao.Delete(user);
        }

        /// <summary>
        /// Reads several result sets from the DAO by position, in this order: company branch rows,
        /// auto-translate flag, fraction digits, auto-post flag and user branch. It returns four
        /// values in order: company BranchVO, bool, int, and user BranchVO (possibly null). The
        /// auto-post flag goes into a static member instead of the list. GetUserBy reads the result
        /// by index, so this order must stay in step with it.
        /// </summary>
        public ArrayList GetUserLogin(CurrencyVO.Types localCurrency, Guid userId)
        {

            IList list = new UserDAO().GetUserLogin(localCurrency, userId);

            ArrayList alUserLogin = new ArrayList();

            // Index of the current result set. It moves forward by one after each set is read.
            byte i = 0;

            // One BranchVO is reused for every row. With several rows the last one wins, and with
            // no rows an empty BranchVO is still returned.
            BranchVO branch = new BranchVO();

            foreach (object[] row in (IList)list[i])
            {
                // Columns are read by fixed position: 0 Id, 1 Code, 2 Number, 3 LocalName, 4
                // EnglishName, 5 ImageIco, 6 HeaderFull, 7 to 9 the tax fields, then 10 to 17 the
                // contact fields. Each direct cast throws if the column's type differs.
                byte index = 0;

                branch.Id = (Guid)row[index++];
                branch.Code = (string)row[index++];
                branch.Number = (int)row[index++];
                branch.LocalName = (string)row[index++];
                branch.EnglishName = (string)row[index++];
                branch.ImageIco = (byte[])row[index++];
                // Goes through Convert.ToBoolean rather than a cast, so a numeric value also
                // works; for example, 1 becomes true.
                branch.HeaderFull = Convert.ToBoolean(row[index++]);
                branch.TaxAgent = (string)row[index++];
                branch.TaxAgentNumber = (string)row[index++];
                branch.TaxNumber = (string)row[index++];
                branch.Contact = new ContactVO()
                {
                    LocalName = (string)row[index++],
                    EnglishName = (string)row[index++],
                    HomeAdrees = (string)row[index++],
                    WorkAdrees = (string)row[index++],
                    LandPhone = (string)row[index++],
                    CellPhone = (string)row[index++],
                    Email = (string)row[index++],
                    Fax = (string)row[index++],
                };
            }

            alUserLogin.Add(branch);

            i++;

            // Stays false when the set is empty. Otherwise the last value in the set is used.
            bool isAutoTranslater = false;

            foreach (bool isAutoTranslaterValue in (IList)list[i])
                isAutoTranslater = isAutoTranslaterValue;

            alUserLogin.Add(isAutoTranslater);

            i++;

            // Defaults to 2 when the set is empty. For example, a set holding 3 gives a fraction
            // of 3.
            int round = 2;

            foreach (int fraction in (IList)list[i])
                round = fraction;

            alUserLogin.Add(round);

            i++;

            // The static IsAutoPost changes only when this set has a value. Otherwise it keeps
            // whatever an earlier login left in it.
            foreach (bool isAutoPost in (IList)list[i])
                AppBaseEntity.IsAutoPost = isAutoPost;

            i++;

            // Reset so that a user without a branch row, or whose rows have a null first column,
            // gets null as the fourth result.
            branch = null;

            foreach (object[] row in (IList)list[i])
            {
                // Rows whose first column is null are skipped. Among the others, the last one
                // wins.
                if (row[0] != null)
                {
                    byte index = 0;

                    branch = new BranchVO();
                    branch.Id = (Guid)row[index++];
                    branch.Code = (string)row[index++];
                    branch.LocalName = (string)row[index++];
                    branch.EnglishName = (string)row[index++];
                    // A branch loaded here always starts with IsBranchEnabled false.
                    branch.IsBranchEnabled = false;
                }
            }
            alUserLogin.Add(branch);

            return alUserLogin;
        }

        #region GetAll/For DropDpwnList
        /// <summary>
        /// Returns the main store groups for the code and kind. Groups this user is linked to are
        /// marked IsShow true. If the user has no links, the list is returned exactly as loaded.
        /// Persist later keeps only the groups still marked IsShow.
        /// </summary>
        public IList<StoreVO> GetGroupsForUser(string code, StoreVO.Kinds kind, UserVO user)
        {
            IList<StoreVO> groups =
                new StoreDAO().GetMainBy(code, kind);
            IList<UserItemGroupVO> userItemGroups = dao.GetUserItemGroupBy(user);

            if (userItemGroups.Count == 0)
                return groups;
            else
            {
                foreach (StoreVO group in groups)
                {
                    foreach (UserItemGroupVO userItemGroup in userItemGroups)
                    {
                        // Compares each group against every link, so the work is groups times
                        // links. A group is only ever switched on here, never off.
                        if (userItemGroup.ItemGroup.Id == group.Id)
                            group.IsShow = true;
                    }
                }

                return groups;
            }
        }
        #endregion

        /// <summary>
        /// Logs in by encrypted user name and password. When a match is found, it fills Company and
        /// Branch and sets the static AppBaseEntity settings. When none is found, it returns null
        /// and leaves the statics untouched.
        /// </summary>
        public UserVO GetUserBy(string username, string password)
        {
            string passwordEncrypt = Data.Validation.DataEncryptor.EncryptString(password);

            UserVO user = dao.GetUserBy(username, passwordEncrypt);
            if (user != null)
            {
                ArrayList alUserLogin = this.GetUserLogin(CurrencyVO.Types.Local, user.Id);
                // Indexes 0 to 3 follow the order in which GetUserLogin adds its values.
                user.Company = (BranchVO)alUserLogin[0];
                AppBaseEntity.IsAutoTranslater = (bool)alUserLogin[1];
                AppBaseEntity.Fraction = (int)alUserLogin[2];
                user.Branch = (BranchVO)alUserLogin[3];
                // Set only after Company and Branch are filled, so the static current user has
                // them from the start.
                AppBaseEntity.UserCurrentStatic = user;
            }

            return user;
        }

        #region UserRealEsate
        /// <summary>
        /// Returns the user's stored real-estate links, plus a new unsaved link for every real
        /// estate that has none yet. Nothing is saved here.
        /// </summary>
        public IList<UserRealEsateVO> GetUserRealEsates(UserVO user)
        {
            IList<UserRealEsateVO> userRealEsates = new UserDAO().GetUserRealEsates(user);
            UserRealEsateAppend(ref userRealEsates, user);
            return userRealEsates;
        }
        /// <summary>
        /// Appends in place to the passed list. The ref is not needed for that, because the list is
        /// never reassigned.
        /// </summary>
        private void UserRealEsateAppend(ref IList<UserRealEsateVO> userRealEsates, UserVO user)
        {
            UserRealEsateVO realEstateUser;
            foreach (RealEstateVO realEstate in new RealEstateDAO().GetAllForDropDownList("", false))
            {
                // Existing links are matched on RealEstate.Id. For example, with five real estates
                // and two stored links, three new links are added.
                if (!userRealEsates.Any(o => o.RealEstate.Id == realEstate.Id))
                {
                    realEstateUser = new UserRealEsateVO();
                    realEstateUser.RealEstate = realEstate;
                    realEstateUser.UserRealEstate = user;
                    userRealEsates.Add(realEstateUser);
                }
            }
        }
        #endregion
    }
}
