/*
 * Queries and updates user records through the NHibernate Session from RepositoryBase, using HQL
 * for searches, uniqueness checks, number and code generation, per-user form tab visibility and
 * login lookups. Login by user name and password also replaces the menu of non-admin users with
 * items from UserMenuDAO. GetUserLogin batches five queries into one multi-query, and its result
 * is a list of result lists in the order the queries were added. The two Persist methods run bulk
 * HQL updates inside a using block, which disposes the session object obtained from Session when
 * the block ends.
 */
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.UserAccess;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;



namespace Data.DAO
{
    public class UserDAO : RepositoryBase
    {
        /// <summary>
        /// Matches code as a substring of user name, number, local name or English name, and
        /// eager-fetches CashSale and CashShortage with each user. An empty code yields the pattern
        /// %%, which matches any non-null value.
        /// </summary>
        public static IList<UserVO> GetBy(string code)
        {
            IQuery query = Session.CreateQuery(@"
			FROM UserVO as u
            LEFT JOIN FETCH u.CashSale
            LEFT JOIN FETCH u.CashShortage
			WHERE
			u.UserName LIKE :code
			OR u.UserName LIKE :code
			OR u.Number LIKE :code
			OR u.LocalName LIKE :code
			OR u.EnglishName LIKE :code

			")
            .SetParameter("code", "%" + code + "%");


            return query.List<UserVO>();
        }
        public static IList<UserVO> GetAllUsersForSearch()
        {
            IQuery query = Session.CreateQuery(@"
            SELECT u.Id,u.LocalName,u.EnglishName
			FROM UserVO as u
            LEFT OUTER JOIN u.CashSale
            LEFT OUTER JOIN u.CashShortage
			")
            .SetReadOnly(true);

            IList lst = query.List();

            IList<UserVO> users = new List<UserVO>();

            // Each row is an object array ordered as in the SELECT: Id, LocalName, EnglishName.
            // Only these three fields are set on the new UserVO. Convert.ToString turns a null
            // name into an empty string.
            foreach (object[] objList in lst)
            {
                UserVO user = new UserVO();

                user.Id = (Guid)objList[0];
                user.LocalName = Convert.ToString(objList[1]);
                user.EnglishName = Convert.ToString(objList[2]);
                users.Add(user);
            }

            return users;
        }
        /// <summary>
        /// Returns true when a different user, one whose Id is not user.Id, already has user.Code,
        /// so a user being edited is not counted against itself.
        /// </summary>
        public bool checkCode(UserVO user)
        {
            IQuery query = Session.CreateQuery(@"
			SELECT COUNT (*) FROM UserVO as user
            WHERE user.Code= :code
            AND user.Id <> :userId
			")
            .SetParameter("code", user.Code).SetParameter("userId", user.Id);

            long count = query.UniqueResult<long>();
            if (count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public int getLastNumber()
        {
            IQuery query = Session.CreateQuery(@"
			SELECT MAX (u.Number) FROM UserVO as u

			");


            // Adds one to the largest Number; for example, a maximum of 41 gives 42.
            return query.SetMaxResults(1).UniqueResult<int>() + 1;
        }

        public string GetNewCode()
        {
            IQuery query = Session.CreateQuery(@"
			FROM UserVO as u
			Order BY u.Number DESC
			");
            // Descending order with a single result picks the user with the highest Number. With
            // no users the method returns "1"; otherwise it returns Number + 1 as text, so 9 gives
            // "10".
            UserVO user = query.SetMaxResults(1).UniqueResult<UserVO>();
            if (user == null)
            {
                return "1";
            }
            else
            {
                return (user.Number + 1).ToString();
            }
        }

        /// <summary>
        /// Same exclusion rule as checkCode: only user names held by users other than userId count
        /// as taken.
        /// </summary>
        public bool IsUserNameIsExist(string userName, Guid userId)
        {
            IQuery query = Session.CreateQuery(@"
			SELECT COUNT (*) FROM UserVO as user
            WHERE user.UserName= :userName
            AND user.Id <> :userId
			")
            .SetParameter("userName", userName).SetParameter("userId", userId).SetMaxResults(1);

            long count = query.UniqueResult<long>();
            if (count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Reports whether any other user already has this encrypted password value.
        /// </summary>
        public bool IsPasswordIsExist(string passwordEncrypt, Guid userId)
        {
            IQuery query = Session.CreateQuery(@"
			SELECT COUNT (*) FROM UserVO as user
            WHERE user.PasswordEncrypt= :passwordEncrypt
            AND user.Id <> :userId
			")
            .SetParameter("passwordEncrypt", passwordEncrypt).SetParameter("userId", userId).SetMaxResults(1);

            long count = query.UniqueResult<long>();
            if (count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public UserVO GetUserBy(string username)
        {

            IQuery query = Session.CreateQuery(@"
			FROM UserVO as u
            LEFT JOIN FETCH u.CashSale
            LEFT JOIN FETCH u.CashShortage
			WHERE u.UserName=:username
			")
            .SetMaxResults(1).SetParameter("username", username);

            // Exact match on UserName with CashSale and CashShortage fetched. Returns null when no
            // user matches.
            return query.UniqueResult<UserVO>();
        }



        public IList<UserRealEsateVO> GetUserRealEsates(UserVO user)
        {
            // Selects links whose UserRealEstate has user.Id; the results are cached and
            // read-only.
            IQuery query = Session.CreateQuery(@"
			FROM UserRealEsateVO as userRealEsate
            LEFT JOIN FETCH userRealEsate.UserRealEstate as userRealEstate
            WHERE
            userRealEstate.Id= :userId
			")
            .SetCacheable(true).
            SetReadOnly(true)
            .SetParameter("userId", user.Id);

            return query.List<UserRealEsateVO>();

        }
        public IList<UserFormTabVO> GetFormTabUser(Guid userId)
        {
            try
            {
                IQuery query = Session.CreateQuery(@"
			FROM UserFormTabVO as userFormTab
			WHERE
            userFormTab.UserForm.Id=:userId
			")

            .SetCacheable(true)
            .SetParameter("userId", userId);

                return query.List<UserFormTabVO>();
            }
            catch (Exception e)
            {
                // Any query failure is turned into null, so callers must handle null as well as an
                // empty list.
                return null;
            }
        }


        public IList<UserFormTabVO> GetUserFormTab(string formId, Guid userId)
        {

            // Lists only the tabs hidden for this user, those with IsShow false, on one form. The
            // form is matched through the tab item's parent FormId.
            IQuery query = Session.CreateQuery(@"
			FROM UserFormTabVO as userFormTab
            WHERE
            userFormTab.UserForm.Id= :userId
            AND userFormTab.FormTabItem.Parent.FormId= :formId
            AND userFormTab.IsShow =:isShow
			")
            .SetCacheable(true)
            .SetReadOnly(true)
            .SetParameter("userId", userId)
            .SetParameter("formId", formId)
            .SetParameter("isShow", false);

            return query.List<UserFormTabVO>();

        }

        public bool GetUserFormTabStatus(string formId, Guid userId, string tabId, bool defualtValue = true)
        {
            IQuery query = Session.CreateQuery(@"
            SELECT userFormTab.IsShow
			FROM UserFormTabVO as userFormTab
            WHERE
            userFormTab.UserForm.Id= :userId
            AND userFormTab.FormTabItem.Parent.FormId= :formId
            AND userFormTab.FormTabItem.TabId= :tabId

			")
            .SetReadOnly(true)
            .SetParameter("userId", userId)
            .SetParameter("formId", formId)
            .SetParameter("tabId", tabId);

            // When no row matches, the nullable result is null and defualtValue, which is true
            // unless given, is returned instead.
            return query.UniqueResult<bool?>() ?? defualtValue;

        }

        public IList<FormTabItemVO> GetFormTab()
        {
            try
            {
                IQuery query = Session.CreateQuery(@"
			FROM FormTabItemVO as formTab
			")

            .SetCacheable(true);

                return query.List<FormTabItemVO>();
            }
            catch (Exception e)
            {
                // As in GetFormTabUser, a failure returns null rather than throwing.
                return null;
            }
        }

        public void PersistUserInterface(Guid userId, UserVO.UserInterfaces userInterface)
        {
            using (ISession session = Session)
            {
                // The bulk update writes UserInterface directly in the database without going
                // through any loaded UserVO instance.
                IQuery ur = session.CreateQuery("UPDATE UserVO SET UserInterface=:userInterface WHERE Id=:id")
                    .SetParameter<UserVO.UserInterfaces>("userInterface", userInterface)
                        .SetParameter<Guid>("id", userId);
                ur.ExecuteUpdate();

            }
        }

        public IList<UserVO> getSeenUser(UserVO currentUser)
        {
            // Returns the SeenUser of each FollowupUserVO owned by currentUser.
            IQuery query = Session.CreateQuery(@"
            SELECT followupUser.SeenUser
			FROM FollowupUserVO as followupUser
            WHERE
            followupUser.OwnerUser.Id= :ownerUserId
			")
            .SetParameter("ownerUserId", currentUser.Id)
            .SetCacheable(true);

            return query.List<UserVO>();
        }

        public void PersistUserSkinName(Guid userId, string skinName)
        {

            using (ISession session = Session)
            {
                // Bulk update of SkinName only, keyed by userId, following the same session
                // handling as PersistUserInterface.
                IQuery ur = session.CreateQuery("UPDATE UserVO SET SkinName=:skinName WHERE Id=:id").SetParameter("skinName", skinName)
                        .SetParameter<Guid>("id", userId);
                ur.ExecuteUpdate();
            }
        }



        public IList GetUserLogin(CurrencyVO.Types localCurrency, Guid userId)
        {
            // The returned list holds one result list per query in Add order: company branch
            // details, the auto-translate flag, the local currency Fraction, the voucher IsPost
            // flag, and the user's branch. Callers read it by position, so reordering the Add
            // calls changes what each index holds.
            IMultiQuery luceneQry = Session.CreateMultiQuery();


            IQuery query1 = Session.CreateQuery(@"
			SELECT branch.Id,branch.Code,branch.Number,branch.LocalName,branch.EnglishName,branch.ImageIco,branch.HeaderFull ,branch.TaxAgent,branch.TaxAgentNumber,branch.TaxNumber,
			branch.Contact.LocalName,branch.Contact.EnglishName,branch.Contact.HomeAdrees,branch.Contact.WorkAdrees,branch.Contact.LandPhone,
			branch.Contact.CellPhone,branch.Contact.Email,branch.Contact.Fax
			FROM BranchVO as branch
			WHERE branch.Type =:type
			")
            .SetParameter("type", BranchVO.Types.Company)
            .SetMaxResults(1);
            luceneQry.Add(query1);

            IQuery query2 = Session.CreateQuery(@"
			SELECT 	companySetting.IsAutoTranslater
			FROM CompanySettingVO as companySetting
			")
           .SetMaxResults(1);
            luceneQry.Add(query2);

            IQuery query3 = Session.CreateQuery(@"
			SELECT Fraction FROM CurrencyVO as cur
			WHERE cur.Type =:type
			")
           .SetParameter("type", localCurrency)
            .SetMaxResults(1);
            luceneQry.Add(query3);

            IQuery query4 = Session.CreateQuery(@"
			SELECT u.IsPost
            FROM VoucherSettingsVO as u
			")
           .SetMaxResults(1);
            luceneQry.Add(query4);

            // The LEFT JOIN keeps a row for a user with no branch, with that row's branch columns
            // null.
            IQuery query5 = Session.CreateQuery(@"
			SELECT branch.Id,branch.Code,branch.LocalName,branch.EnglishName
			FROM UserVO as user
            LEFT JOIN  user.Branch as branch
			WHERE user.Id =:userId
			")
           .SetMaxResults(1)
           .SetParameter("userId", userId);
            luceneQry.Add(query5);


            return luceneQry.List();
        }
        public IList<UserItemGroupVO> GetUserItemGroupBy(UserVO user)
        {

            // Matches rows whose UserGroup has the given user's Id.
            IQuery query = Session.CreateQuery(@"
			FROM UserItemGroupVO as userItemGroup
			WHERE userItemGroup.UserGroup.Id=:userId
			")
            .SetParameter("userId", user.Id);

            return query.List<UserItemGroupVO>();
        }





        public UserVO GetUserBy(string username, string passwordEncrypt)
        {
            IQuery query = Session.CreateQuery(@"
			FROM UserVO as u
			LEFT JOIN FETCH u.UserMenu
            LEFT JOIN FETCH u.CashSale
            LEFT JOIN FETCH u.CashShortage
            LEFT JOIN FETCH u.Representative

			WHERE u.UserName=:username
			AND u.PasswordEncrypt=:passwordEncrypt
			")
            .SetMaxResults(1).SetParameter("username", username).SetParameter("passwordEncrypt", passwordEncrypt)
            .SetCacheMode(CacheMode.Refresh)
            .SetCacheable(true);

            UserVO user = query.UniqueResult<UserVO>();
            // Admin users keep the menu fetched by the query. Any other matched user's UserMenu is
            // replaced with UserMenuDAO.GetMenuItemsForLogIn.
            if (user != null && user.UserType != UserVO.UserTypes.Admin)
            {
                user.UserMenu = new UserAccess.UserMenuDAO().GetMenuItemsForLogIn(user);
            }
            return user;
        }

        public UserVO GetNewUser()
        {
            IQuery query = Session.CreateQuery(@"
			FROM UserVO as u
			Order BY u.Number DESC
			");
            UserVO user = query.SetMaxResults(1).UniqueResult<UserVO>();

            Int32 number = 0;
            String code = "";
            if (user == null)
            {
                number = 1;
                code = "1";
            }
            else
            {
                number = user.Number + 1;
                // The code prefixes "00" to the next number: a highest Number of 12 gives Number
                // 13 and Code "0013". With no users, both Number and Code are 1. The returned
                // UserVO is new and not saved.
                code = "00" + number;

            }
            user = new UserVO();
            user.Code = code;
            user.Number = number;
            return user;
        }



        public UserVO GetUserById(Guid id)
        {
            IQuery query = Session.CreateQuery(@"
			FROM UserVO as u
            LEFT JOIN FETCH u.CashSale
            LEFT JOIN FETCH u.CashShortage
			WHERE
			u.Id = :id
			")
            .SetParameter("id", id)
            .SetMaxResults(1);
            return query.UniqueResult<UserVO>();
        }

        public UserVO GetUserAdmin()
        {
            // Returns the first user of type Admin, or null if there is none.
            IQuery query = Session.CreateQuery(@"
			FROM UserVO as u
			WHERE
	        u.UserType = :kind
			").SetParameter("kind", UserVO.UserTypes.Admin).SetCacheable(true);

            return query.SetMaxResults(1).UniqueResult<UserVO>();
        }

        public IList<UserVO> GetUsers(string code)
        {
            // Same matching as GetBy but without fetching CashSale or CashShortage.
            IQuery query = Session.CreateQuery(@"
			FROM UserVO as u
			WHERE
			u.UserName LIKE :code
			OR u.UserName LIKE :code
			OR u.Number LIKE :code
			OR u.LocalName LIKE :code
			OR u.EnglishName LIKE :code

			")
            .SetParameter("code", "%" + code + "%");

            return query.List<UserVO>();
        }
        public UserVO GetAuthorisedForWholeSale(string passwordEncrypt)
        {

            // Finds a user with this encrypted password whose type is Admin or Supervisor. Returns
            // null if none exists.
            IQuery query = Session.CreateQuery(@"
			FROM UserVO as u
			WHERE
			u.PasswordEncrypt=:passwordEncrypt
			AND
			( u.UserType =: kind
			  OR u.UserType =: supervisor )
			")
            .SetParameter("passwordEncrypt", passwordEncrypt)
            .SetParameter("kind", UserVO.UserTypes.Admin).SetParameter("supervisor", UserVO.UserTypes.Supervisor).SetCacheable(true)
            .SetMaxResults(1);
            return query.UniqueResult<UserVO>();
        }

    }
}
