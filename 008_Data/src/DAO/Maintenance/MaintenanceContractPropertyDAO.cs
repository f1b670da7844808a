/*
 * Reads maintenance contract property records through the inherited NHibernate Session, with no
 * writes. Single and searched lookups eagerly load Branch and PropertyUsers. Duplicate checks on
 * number, code and name leave out the record's own Id. First, last, next and previous navigation
 * works out a Number and looks it up by exact match. A per-user list filters by branch and
 * assignment and returns lightweight objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.VO.Maintenance;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace Data.DAO.Maintenance
{
    public class MaintenanceContractPropertyDAO : RepositoryBase
    {
        public MaintenanceContractPropertyVO GetMaintenanceContractDefault()
        {
            // Returns null when no row is flagged default, and throws if more than one row is
            // flagged.
            return Session.QueryOver<MaintenanceContractPropertyVO>().Where(o => o.IsDefault == (int)MaintenanceContractPropertyVO.Defaults.Yes).Fetch(o => o.Branch).Eager.Fetch(o => o.PropertyUsers).Eager.SingleOrDefault<MaintenanceContractPropertyVO>();
        }
        public MaintenanceContractPropertyVO GetMaintenanceContractById(Guid maintenanceContractPropertyId)
        {
            return Session.QueryOver<MaintenanceContractPropertyVO>().Where(o => o.Id == maintenanceContractPropertyId).Fetch(o => o.Branch).Eager.Fetch(o => o.PropertyUsers).Eager.SingleOrDefault<MaintenanceContractPropertyVO>();
        }
        /// <summary>
        /// Private helper that backs getFirst, getLast, getNext and getPrevious, so all navigation
        /// ends in an exact Number match.
        /// </summary>
        MaintenanceContractPropertyVO GetMaintenanceContractByNumber(int number)
        {
            return Session.QueryOver<MaintenanceContractPropertyVO>().Where(o => o.Number == number).Fetch(o => o.Branch).Eager.Fetch(o => o.PropertyUsers).Eager.SingleOrDefault<MaintenanceContractPropertyVO>();
        }
        public IList<MaintenanceContractPropertyVO> GetMaintenanceContractsBy(string code)
        {
            // A null code is searched as an empty pattern instead of being bound as a null
            // parameter.
            if (code == null) code = "";
            // Fetching the PropertyUsers collection eagerly joins it and repeats each root row
            // once per user, so DistinctRootEntity collapses the repeats back to one object per
            // property.
            return Session.QueryOver<MaintenanceContractPropertyVO>().Where(o => o.LocalName.IsLike(code, MatchMode.Anywhere) || o.EnglishName.IsLike(code, MatchMode.Anywhere) || o.Code.IsLike(code, MatchMode.Anywhere)).Fetch(o => o.Branch).Eager.Fetch(o => o.PropertyUsers).Eager.TransformUsing(Transformers.DistinctRootEntity).List<MaintenanceContractPropertyVO>();
        }
        public bool isNumberExist(MaintenanceContractPropertyVO maintenanceContractProperty)
        {
            string hql = @"
            SELECT COUNT (maintenanceContractProperty.Id)
			FROM MaintenanceContractPropertyVO as maintenanceContractProperty

            WHERE maintenanceContractProperty.Number= :number
			AND maintenanceContractProperty.Id <> :id
			";
            // The Id <> :id condition keeps an edited record from matching itself, so only other
            // rows with the same Number make this true.
            if (Session.CreateQuery(hql)
                .SetParameter("number", maintenanceContractProperty.Number)
                .SetParameter("id", maintenanceContractProperty.Id).UniqueResult<long>() > 0)
            {
                return true;
            }
            return false;
        }
        public bool isCodeExist(MaintenanceContractPropertyVO maintenanceContractProperty)
        {
            string hql = @"
            SELECT COUNT (maintenanceContractProperty.Id)
			FROM MaintenanceContractPropertyVO as maintenanceContractProperty

            WHERE maintenanceContractProperty.Code= :code
			AND maintenanceContractProperty.Id <> :id
			";
            // Same self-excluding count as isNumberExist, compared on Code instead of Number.
            if (Session.CreateQuery(hql)
                .SetParameter("code", maintenanceContractProperty.Code)
                .SetParameter("id", maintenanceContractProperty.Id).UniqueResult<long>() > 0)
            {
                return true;
            }
            return false;
        }
        public int GetLastNumber()
        {
            // Highest Number in the table, used as the target for getLast.
            return Session.QueryOver<MaintenanceContractPropertyVO>().Select(Projections.Max("Number")).ReadOnly().SingleOrDefault<int>();
        }
        public int GetFirstNumber()
        {
            return Session.QueryOver<MaintenanceContractPropertyVO>().Select(Projections.Min("Number")).ReadOnly().SingleOrDefault<int>();
        }
        public MaintenanceContractPropertyVO getFirst()
        {
            // Looks up the record holding the lowest Number.
            return GetMaintenanceContractByNumber(GetFirstNumber());
        }
        public MaintenanceContractPropertyVO getLast()
        {
            return GetMaintenanceContractByNumber(GetLastNumber());
        }
        public MaintenanceContractPropertyVO GetMaintenanceContractPropertyByContractId(Guid maintenanceContractId)
        {
            // Loads the contract and returns its linked property. An Id with no contract makes
            // SingleOrDefault return null, so the property access throws.
            return Session.QueryOver<MaintenanceContractVO>().Where(o => o.Id == maintenanceContractId).SingleOrDefault<MaintenanceContractVO>().MaintenanceContractProperty;
        }
        public MaintenanceContractPropertyVO getNext(int number)
        {
            // Steps by exactly one, so gaps are not skipped. With numbers 3 and 5, getNext(3)
            // looks up 4 and returns null.
            number = number + 1;
            return GetMaintenanceContractByNumber(number);
        }
        public MaintenanceContractPropertyVO getPrevious(int number)
        {
            number = number - 1;
            // Mirrors getNext. With numbers 3 and 5, getPrevious(5) looks up 4 and returns null.
            return GetMaintenanceContractByNumber(number);
        }
        public bool IsExistName(MaintenanceContractPropertyVO maintenanceContractProperty)
        {
            string hql = @"
            SELECT COUNT (maintenanceContractProperty.Id)
			FROM MaintenanceContractPropertyVO as maintenanceContractProperty

            WHERE
            ( maintenanceContractProperty.LocalName= :name OR maintenanceContractProperty.EnglishName= :name)
			AND maintenanceContractProperty.Id <> :id
			";
            // Only the argument's LocalName is bound to :name, and it is compared against both
            // name columns of other rows. A local name equal to another record's English name
            // therefore counts as existing.
            if (Session.CreateQuery(hql)
                .SetParameter("name", maintenanceContractProperty.LocalName)
                .SetParameter("id", maintenanceContractProperty.Id).UniqueResult<long>() > 0)
            {
                return true;
            }
            return false;
        }
        public int getLastIdNumber()
        {
            // Adds one to the highest IdNumber, so a table whose maximum is 41 yields 42.
            return Session.QueryOver<MaintenanceContractPropertyVO>().Select(Projections.Max("IdNumber")).ReadOnly().SingleOrDefault<int>() + 1;
        }
        public IList<MaintenanceContractPropertyVO> GetMaintenanceContractProperty(UserVO currentUser)
        {
            // Nulling an admin sets AllUsers and AllBranchs to 1 below, which switches off both
            // filters.
            if (currentUser.UserType == UserVO.UserTypes.Admin) currentUser = null;
            // The branch test passes when the property's branch matches the user's, or when there
            // is no user or the user has no branch. The user test passes when a PropertyUserVO
            // links the property to this user, when all users are allowed, or when the property
            // has no PropertyUserVO rows at all.
            IList rows = Session.CreateQuery(@"
            SELECT maintenanceContractProperty.Id,maintenanceContractProperty.LocalName,maintenanceContractProperty.EnglishName,maintenanceContractProperty.ImageIco
			FROM MaintenanceContractPropertyVO as maintenanceContractProperty

            LEFT JOIN maintenanceContractProperty.Branch as branch

			WHERE
            (branch.Id= :branchId OR 1=:AllBranchs)
            AND
            (
                maintenanceContractProperty.Id IN (SELECT propertyUser.MaintenanceContractProperty.Id from PropertyUserVO as propertyUser WHERE propertyUser.UserProperty.Id = :user)
                OR 1 =:AllUsers
                OR
                (
                    (SELECT COUNT(*) from PropertyUserVO as propertyUser WHERE propertyUser.MaintenanceContractProperty.Id = maintenanceContractProperty.Id) = 0
                )
            )
			")
            .SetParameter("user", currentUser != null ? currentUser.Id : Guid.Empty)
                .SetParameter("AllUsers", currentUser != null ? 0 : 1)
                .SetParameter("branchId", (currentUser != null && currentUser.Branch != null) ? currentUser.Branch.Id : Guid.Empty)
                .SetParameter("AllBranchs", (currentUser != null && currentUser.Branch != null) ? 0 : 1)
                .SetReadOnly(true).List();
            // Each row is a value array in SELECT order. Only Id, the two names and ImageIco are
            // set on each new object, leaving Branch and PropertyUsers unset. Convert.ToString
            // turns a null name into an empty string.
            IList<MaintenanceContractPropertyVO> list = new List<MaintenanceContractPropertyVO>();
            MaintenanceContractPropertyVO contractProperty;
            foreach (IList row in rows)
            {
                contractProperty = new MaintenanceContractPropertyVO();
                contractProperty.Id = (Guid)row[0];
                contractProperty.LocalName = Convert.ToString(row[1]);
                contractProperty.EnglishName = Convert.ToString(row[2]);
                contractProperty.ImageIco = (byte[])row[3];
                list.Add(contractProperty);
            }
            return list;
        }
    }
}
