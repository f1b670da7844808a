/*
 * Reads and validates maintenance job property records through the NHibernate Session inherited
 * from RepositoryBase. Lookups by default flag, Id, number or search text eagerly load Branch and
 * PropertyUsers, so callers can use both associations once the query has returned. Number
 * navigation asks for the minimum or maximum Number first and then loads the record holding it,
 * while next and previous step the number by one. The uniqueness checks count other rows sharing a
 * value, and the user-scoped listing builds lightweight objects from four projected columns.
 */
using Data.VO.Maintenance;
using NHibernate.Criterion;
using NHibernate.Transform;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.Maintenance
{
    public class MaintenanceJobPropertyDAO : RepositoryBase
    {
        /// <summary>
        /// Returns the record flagged IsDefault = 1, or null when no record carries the flag.
        /// </summary>
        public MaintenanceJobPropertyVO GetMaintenanceJobDefault()
        {
            return Session.QueryOver<MaintenanceJobPropertyVO>()
                .Where(o => o.IsDefault == 1)
                .Fetch(o => o.Branch).Eager
                .Fetch(o => o.PropertyUsers).Eager
                .SingleOrDefault();
        }

        public MaintenanceJobPropertyVO GetMaintenanceJobById(Guid maintenanceJobPropertyId)
        {
            return Session.QueryOver<MaintenanceJobPropertyVO>()
                .Where(o => o.Id == maintenanceJobPropertyId)
                .Fetch(o => o.Branch).Eager
                .Fetch(o => o.PropertyUsers).Eager
                .SingleOrDefault();
        }

        /// <summary>
        /// Private helper behind getFirst, getLast, getNext and getPrevious; it yields null when no
        /// record has the requested number.
        /// </summary>
        private MaintenanceJobPropertyVO GetMaintenanceJobByNumber(int number)
        {
            return Session.QueryOver<MaintenanceJobPropertyVO>()
                .Where(o => o.Number == number)
                .Fetch(o => o.Branch).Eager
                .Fetch(o => o.PropertyUsers).Eager
                .SingleOrDefault();
        }

        /// <summary>
        /// A null term becomes empty, so LIKE '%%' matches every row where at least one of the
        /// three columns is non-null.
        /// </summary>
        public IList<MaintenanceJobPropertyVO> GetMaintenanceJobsBy(string code)
        {
            if (code == null)
                code = "";

            return Session.QueryOver<MaintenanceJobPropertyVO>()
                .Where(
                    o =>
                    o.LocalName.IsLike(code, MatchMode.Anywhere) ||
                    o.EnglishName.IsLike(code, MatchMode.Anywhere) ||
                    o.Code.IsLike(code, MatchMode.Anywhere)
                )
                .Fetch(o => o.Branch).Eager
                .Fetch(o => o.PropertyUsers).Eager
                .TransformUsing(Transformers.DistinctRootEntity)
                .List();
        }

        /// <summary>
        /// Returns true when another record already uses this Number; leaving out the record's own
        /// Id lets an edited record keep its stored number without counting as a clash.
        /// </summary>
        public bool isNumberExist(MaintenanceJobPropertyVO maintenanceJobProperty)
        {
            string hql = @"
            SELECT COUNT (maintenanceJobProperty.Id)
			FROM MaintenanceJobPropertyVO as maintenanceJobProperty

            WHERE maintenanceJobProperty.Number= :number
			AND maintenanceJobProperty.Id <> :id
			";
            var query = Session.CreateQuery(hql)
                .SetParameter("number", maintenanceJobProperty.Number)
                .SetParameter("id", maintenanceJobProperty.Id);

            if (query.UniqueResult<Int64>() > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Same self-exclusion rule as the number check, applied to Code.
        /// </summary>
        public bool isCodeExist(MaintenanceJobPropertyVO maintenanceJobProperty)
        {
            string hql = @"
            SELECT COUNT (maintenanceJobProperty.Id)
			FROM MaintenanceJobPropertyVO as maintenanceJobProperty

            WHERE maintenanceJobProperty.Code= :code
			AND maintenanceJobProperty.Id <> :id
			";
            var query = Session.CreateQuery(hql)
                .SetParameter("code", maintenanceJobProperty.Code)
                .SetParameter("id", maintenanceJobProperty.Id);

            if (query.UniqueResult<Int64>() > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Highest Number in the table; getLast loads the record holding it.
        /// </summary>
        public int GetLastNumber()
        {
            return Session.QueryOver<MaintenanceJobPropertyVO>()
                .Select(Projections.Max("Number"))
                .ReadOnly()
                .SingleOrDefault<int>();
        }
        public int GetFirstNumber()
        {
            return Session.QueryOver<MaintenanceJobPropertyVO>()
                .Select(Projections.Min("Number"))
                .ReadOnly()
                .SingleOrDefault<int>();
        }

        public MaintenanceJobPropertyVO getFirst()
        {
            int firstNumber = GetFirstNumber();
            return GetMaintenanceJobByNumber(firstNumber);
        }
        public MaintenanceJobPropertyVO getLast()
        {
            int lastNumber = GetLastNumber();
            return GetMaintenanceJobByNumber(lastNumber);
        }
        /// <summary>
        /// Steps by exactly one, so with numbers 4 and 6 but no 5, getNext(4) returns null rather
        /// than the record numbered 6.
        /// </summary>
        public MaintenanceJobPropertyVO getNext(int number)
        {
            return GetMaintenanceJobByNumber(number + 1);
        }
        public MaintenanceJobPropertyVO getPrevious(int number)
        {

            return GetMaintenanceJobByNumber(number - 1);
        }
        /// <summary>
        /// Both name columns are compared against the record's LocalName only; a match in either
        /// column of any other record makes this true.
        /// </summary>
        public bool IsExistName(MaintenanceJobPropertyVO maintenanceJobProperty)
        {
            string hql = @"
            SELECT COUNT (maintenanceJobProperty.Id)
			FROM MaintenanceJobPropertyVO as maintenanceJobProperty

            WHERE
            ( maintenanceJobProperty.LocalName= :name OR maintenanceJobProperty.EnglishName= :name)
			AND maintenanceJobProperty.Id <> :id
			";
            var query = Session.CreateQuery(hql)
                .SetParameter("name", maintenanceJobProperty.LocalName)
                .SetParameter("id", maintenanceJobProperty.Id);
            if (query.UniqueResult<Int64>() > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Returns one past the largest IdNumber: a current maximum of 7 gives 8.
        /// </summary>
        public int getLastIdNumber()
        {
            return Session.QueryOver<MaintenanceJobPropertyVO>()
               .Select(Projections.Max("IdNumber"))
               .ReadOnly()
               .SingleOrDefault<int>() + 1;
        }

        /// <summary>
        /// Lists the records visible to a user, loading only the columns a picker needs. Admins
        /// become a null user, which sets both AllUsers and AllBranchs to 1, so every row passes.
        /// Any other user sees records from their own branch, or from every branch if they have
        /// none. Among those they see only records linked to them through PropertyUserVO, or
        /// records linked to no user at all. A null currentUser throws at the UserType check.
        /// </summary>
        public IList<MaintenanceJobPropertyVO> GetMaintenanceJobProperty(UserVO currentUser)
        {
            if (currentUser.UserType == UserVO.UserTypes.Admin)
                currentUser = null;

            // The LEFT JOIN keeps records that have no branch; their branch.Id is null, so they
            // pass only when AllBranchs is 1.
            string hql = @"
            SELECT maintenanceJobProperty.Id,maintenanceJobProperty.LocalName,maintenanceJobProperty.EnglishName,maintenanceJobProperty.ImageIco
			FROM MaintenanceJobPropertyVO as maintenanceJobProperty

            LEFT JOIN maintenanceJobProperty.Branch as branch

			WHERE
            (branch.Id= :branchId OR 1=:AllBranchs)
            AND
            (
                maintenanceJobProperty.Id IN (SELECT propertyUser.MaintenanceJobProperty.Id from PropertyUserVO as propertyUser WHERE propertyUser.UserProperty.Id = :user)
                OR 1 =:AllUsers
                OR
                (
                    (SELECT COUNT(*) from PropertyUserVO as propertyUser WHERE propertyUser.MaintenanceJobProperty.Id = maintenanceJobProperty.Id) = 0
                )
            )
			";
            // Guid.Empty fills whichever Id parameter is unused; the 1/0 flags decide whether each
            // Id filter takes effect.
            var query = Session.CreateQuery(hql)
                .SetParameter("user", currentUser != null ? currentUser.Id : Guid.Empty)
                .SetParameter("AllUsers", currentUser != null ? 0 : 1)
                .SetParameter("branchId", currentUser != null && currentUser.Branch != null ? currentUser.Branch.Id : Guid.Empty)
                .SetParameter("AllBranchs", currentUser != null && currentUser.Branch != null ? 0 : 1)
               .SetReadOnly(true);

            // Each row of this multi-column projection comes back as an object array, which the
            // loop reads by position through IList.
            IList rows = query.List();
            IList<MaintenanceJobPropertyVO> maintenanceJobsProperty = new List<MaintenanceJobPropertyVO>();

            foreach (IList row in rows)
            {
                // The objects built here are new and carry only Id, both names and the icon bytes;
                // Branch and PropertyUsers are left unset.
                MaintenanceJobPropertyVO maintenanceJobProperty = new MaintenanceJobPropertyVO();
                maintenanceJobProperty.Id = (Guid)row[0];
                maintenanceJobProperty.LocalName = Convert.ToString(row[1]);
                maintenanceJobProperty.EnglishName = Convert.ToString(row[2]);
                maintenanceJobProperty.ImageIco = (byte[])row[3];

                maintenanceJobsProperty.Add(maintenanceJobProperty);
            }
            return maintenanceJobsProperty;
        }
    }
}
