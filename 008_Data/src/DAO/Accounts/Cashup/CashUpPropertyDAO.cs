/*
 * Looks up cash-up properties through the inherited Session. It allocates the next IdNumber, lists
 * properties by a text match, and filters them for a given user. It loads a single property by id,
 * by IdNumber, by its cash-up or by the default flag, in some cases with cashier, supervisor, cash
 * account and branch fetched. It also checks whether another property shares a given default flag.
 * Lists come back ordered by IdNumber, highest first.
 */
namespace Data.DAO.Accounts.Cashup
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Data.VO.Accounts.Cashup;

    public class CashUpPropertyDAO : RepositoryBase
    {
        /// <summary>
        /// Next IdNumber: the highest plus one, or 1 when the table is empty. The loaded entity
        /// keeps its own IdNumber.
        /// </summary>
        public int getLastIdNumber()
        {
            // Loads the top entity by IdNumber descending rather than selecting MAX, so an empty
            // table shows up as null in the check below.
            var lastCashUp =
                Session.CreateQuery(
                    @"
			FROM CashUpPropertyVO as prop
			Order BY prop.IdNumber DESC
			")
                .SetMaxResults(1).UniqueResult<CashUpPropertyVO>();
            if (lastCashUp == null)
            {
                return 1;
            }

            return lastCashUp.IdNumber + 1;
        }
       

        /// <summary>
        /// Matches code anywhere in Code, LocalName or EnglishName; an empty code matches every row
        /// with a non-null value in any of them.
        /// </summary>
        public IList<CashUpPropertyVO> GetCashupPropertiesBy(string code)
        {
            return
                Session.CreateQuery(
                    @"
			FROM CashUpPropertyVO as prop
			WHERE prop.Code Like : code
			OR prop.LocalName Like : code
            OR prop.EnglishName Like : code
			Order BY prop.IdNumber DESC
			")
                    .SetParameter("code", "%" + code + "%")
                    .List<CashUpPropertyVO>();
        }

        public CashUpPropertyVO GetById(Guid id)
        {
            return Session.CreateQuery(
                    @"
			FROM CashUpPropertyVO as prop
			WHERE prop.Id =: id
			")
                    .SetParameter("id", id)
                    .UniqueResult<CashUpPropertyVO>();

        }
        /// <summary>
        /// Lightweight list of properties visible to a user: a row passes if it is this user's
        /// supervised one in their branch, or has no supervisor, and it matches the code.
        /// </summary>
        public static IList<CashUpPropertyVO> GetBy(string code, UserVO user, bool readOnly = false)
        {
            // AND binds tighter than OR. A row passes when its supervisor is the user and either
            // its branch is the user's branch or the user has no branch (AllBranchs=1). A row with
            // no supervisor at all also passes. When the user has no branch, branchId is
            // Guid.Empty and is ignored.
            var rows = Session.CreateQuery(
                    @"
            SELECT prop.Id,prop.IdNumber,prop.LocalName,prop.EnglishName,prop.ImageIco
			FROM CashUpPropertyVO as prop
            LEFT JOIN  prop.Branch as branch
			WHERE
			(
			prop.Supervisor.Id = :userId
            AND (branch.Id= :branchId OR 1=:AllBranchs)
			OR prop.Supervisor is NULL
			)
			AND
			(
			prop.Code Like : code
			OR prop.LocalName Like : code
            OR prop.EnglishName Like : code
			)
			Order BY prop.IdNumber DESC
			")
                .SetParameter("code", "%" + code + "%")
                .SetParameter("userId", user.Id)
                .SetParameter("branchId", user.Branch != null ? user.Branch.Id : Guid.Empty)
                .SetParameter("AllBranchs", user.Branch != null ? 0 : 1)
                .SetReadOnly(readOnly)


                    .List();
            IList<CashUpPropertyVO> cashUpProperty = new List<CashUpPropertyVO>();
            CashUpPropertyVO pVO;


            // Each row is a projection array read by position. Only Id, IdNumber, the two names
            // and ImageIco are filled; all other fields keep their defaults.
            foreach (IList property in rows)
            {
                pVO = new CashUpPropertyVO();
                pVO.Id = (Guid)property[0];
                pVO.IdNumber = Convert.ToInt32(property[1]);
                pVO.LocalName = Convert.ToString(property[2]);
                pVO.EnglishName = Convert.ToString(property[3]);
                pVO.ImageIco = (byte[])property[4];
                cashUpProperty.Add(pVO);
            }



            return cashUpProperty;
        }

        /// <summary>
        /// Fetch-joins Cashier, Supervisor, AccountCash and Branch so they are usable without
        /// further loading. SetMaxResults(1) returns at most one property.
        /// </summary>
        public CashUpPropertyVO GetByIdNumber(int IdNumber)
        {
            return Session.CreateQuery(
                    @"
			FROM CashUpPropertyVO as prop

            LEFT JOIN FETCH prop.Cashier
            LEFT JOIN FETCH prop.Supervisor
            LEFT JOIN FETCH prop.AccountCash
            LEFT JOIN FETCH prop.Branch
            WHERE
            prop.IdNumber = :IdNumber
			")
                .SetParameter("IdNumber", IdNumber).SetMaxResults(1).UniqueResult<CashUpPropertyVO>();
        }

        /// <summary>
        /// Returns the property reached from the cash-up, or null when no cash-up has that id or
        /// the cash-up has no property.
        /// </summary>
        public CashUpPropertyVO GetPropertyByCashUpId(Guid cashUpId)
        {
            return Session.CreateQuery(
                    @"
            SELECT prop
			FROM CashUpVO as cashUp
            LEFT JOIN  cashUp.CashUpProperty as prop

            WHERE
            cashUp.Id = :cashUpId
			")
                .SetParameter("cashUpId", cashUpId)
                .UniqueResult<CashUpPropertyVO>();
        }

        /// <summary>
        /// If several properties are flagged default, SetMaxResults(1) keeps one, with no ORDER BY
        /// deciding which.
        /// </summary>
        public CashUpPropertyVO GetDefaultCashupProperty()
        {
            return Session.CreateQuery(
                @"
			FROM CashUpPropertyVO as prop

            LEFT JOIN FETCH prop.Cashier
            LEFT JOIN FETCH prop.Supervisor
            LEFT JOIN FETCH prop.AccountCash
            LEFT JOIN FETCH prop.Branch
            WHERE
            prop.IsDefault = 1
			")
                .SetMaxResults(1).UniqueResult<CashUpPropertyVO>();
        }


        /// <summary>
        /// Counts other properties (different Id) whose IsDefault equals the given property's flag.
        /// For a property marked default, true means another default already exists. For one not
        /// marked default, true means another non-default exists. The count is read as long.
        /// </summary>
        public bool IsDefaultCashupProperty(CashUpPropertyVO cashUpProperty)
        {
            var count = Session.CreateQuery(
                        @"
			SELECT COUNT (prop.Id)
            FROM CashUpPropertyVO as prop

            LEFT JOIN FETCH prop.Cashier
            LEFT JOIN FETCH prop.Supervisor
            LEFT JOIN FETCH prop.AccountCash
            LEFT JOIN FETCH prop.Branch
            WHERE
            prop.IsDefault = :default
			AND prop.Id <> :id
			")
                        .SetMaxResults(1).SetParameter("id", cashUpProperty.Id).SetParameter("default", cashUpProperty.IsDefault).UniqueResult<long>();

            if (count == 0)
            {
                return false;
            }

            return true;
        }
    }

}
