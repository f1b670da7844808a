/*
 * Reads and validates maintenance request property records through the NHibernate Session provided
 * by RepositoryBase. Single-record and search queries fetch Branch and PropertyUsers in the same
 * round trip, so those associations are ready when the result reaches the caller. First and last
 * are found in two steps: an aggregate over Number, then a load by that number. Duplicate checks
 * count rows other than the record being saved, and the per-user listing turns projected rows into
 * partly filled objects.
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
    public class MaintenanceRequestPropertyDAO : RepositoryBase
    {
        /// <summary>
        /// Yields the request property marked IsDefault = 1, or null when none is marked.
        /// </summary>
        public MaintenanceRequestPropertyVO GetMaintenanceRequestDefault()
        {
            return Session.QueryOver<MaintenanceRequestPropertyVO>()
                .Where(o => o.IsDefault == 1)
                .Fetch(o => o.Branch).Eager
                .Fetch(o => o.PropertyUsers).Eager
                .SingleOrDefault();
        }

        public MaintenanceRequestPropertyVO GetMaintenanceRequestById(Guid maintenanceRequestPropertyId)
        {
            return Session.QueryOver<MaintenanceRequestPropertyVO>()
                .Where(o => o.Id == maintenanceRequestPropertyId)
                .Fetch(o => o.Branch).Eager
                .Fetch(o => o.PropertyUsers).Eager
                .SingleOrDefault();
        }

        /// <summary>
        /// Shared by the four navigation methods; a number that no record holds gives null.
        /// </summary>
        private MaintenanceRequestPropertyVO GetMaintenanceRequestByNumber(int number)
        {
            return Session.QueryOver<MaintenanceRequestPropertyVO>()
                .Where(o => o.Number == number)
                .Fetch(o => o.Branch).Eager
                .Fetch(o => o.PropertyUsers).Eager
                .SingleOrDefault();
        }

        /// <summary>
        /// Passing null is treated as an empty term, so the pattern becomes '%%' and every row with
        /// a non-null local name, English name or code is returned.
        /// </summary>
        public IList<MaintenanceRequestPropertyVO> GetMaintenanceRequestsBy(string code)
        {
            if (code == null)
                code = "";

            return Session.QueryOver<MaintenanceRequestPropertyVO>()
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
        /// True when a different record holds the same Number; comparing Id &lt;&gt; :id stops a
        /// record that is being updated from clashing with its own stored number.
        /// </summary>
        public bool isNumberExist(MaintenanceRequestPropertyVO maintenanceRequestProperty)
        {
            string hql = @"
            SELECT COUNT (maintenanceRequestProperty.Id)
			FROM MaintenanceRequestPropertyVO as maintenanceRequestProperty

            WHERE maintenanceRequestProperty.Number= :number
			AND maintenanceRequestProperty.Id <> :id
			";
            var query = Session.CreateQuery(hql)
                .SetParameter("number", maintenanceRequestProperty.Number)
                .SetParameter("id", maintenanceRequestProperty.Id);

            if (query.UniqueResult<Int64>() > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Applies the same rule to Code: only other records count.
        /// </summary>
        public bool isCodeExist(MaintenanceRequestPropertyVO maintenanceRequestProperty)
        {
            string hql = @"
            SELECT COUNT (maintenanceRequestProperty.Id)
			FROM MaintenanceRequestPropertyVO as maintenanceRequestProperty

            WHERE maintenanceRequestProperty.Code= :code
			AND maintenanceRequestProperty.Id <> :id
			";
            var query = Session.CreateQuery(hql)
                .SetParameter("code", maintenanceRequestProperty.Code)
                .SetParameter("id", maintenanceRequestProperty.Id);

            if (query.UniqueResult<Int64>() > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Maximum Number across all records, used by getLast to locate the final record.
        /// </summary>
        public int GetLastNumber()
        {
            return Session.QueryOver<MaintenanceRequestPropertyVO>()
                .Select(Projections.Max("Number"))
                .ReadOnly()
                .SingleOrDefault<int>();
        }
        public int GetFirstNumber()
        {
            return Session.QueryOver<MaintenanceRequestPropertyVO>()
                .Select(Projections.Min("Number"))
                .ReadOnly()
                .SingleOrDefault<int>();
        }

        public MaintenanceRequestPropertyVO getFirst()
        {
            int firstNumber = GetFirstNumber();
            return GetMaintenanceRequestByNumber(firstNumber);
        }
        public MaintenanceRequestPropertyVO getLast()
        {
            int lastNumber = GetLastNumber();
            return GetMaintenanceRequestByNumber(lastNumber);
        }
        /// <summary>
        /// Adds exactly one, so gaps are not skipped: with numbers 10 and 12 only, getNext(10)
        /// returns null.
        /// </summary>
        public MaintenanceRequestPropertyVO getNext(int number)
        {
            return GetMaintenanceRequestByNumber(number + 1);
        }
        /// <summary>
        /// Subtracts exactly one, so a gap below the given number gives null in the same way.
        /// </summary>
        public MaintenanceRequestPropertyVO getPrevious(int number)
        {

            return GetMaintenanceRequestByNumber(number - 1);
        }
        /// <summary>
        /// The single :name parameter is bound to LocalName and tested against both LocalName and
        /// EnglishName of every other record.
        /// </summary>
        public bool IsExistName(MaintenanceRequestPropertyVO maintenanceRequestProperty)
        {
            string hql = @"
            SELECT COUNT (maintenanceRequestProperty.Id)
			FROM MaintenanceRequestPropertyVO as maintenanceRequestProperty

            WHERE
            ( maintenanceRequestProperty.LocalName= :name OR maintenanceRequestProperty.EnglishName= :name)
			AND maintenanceRequestProperty.Id <> :id
			";
            var query = Session.CreateQuery(hql)
                .SetParameter("name", maintenanceRequestProperty.LocalName)
                .SetParameter("id", maintenanceRequestProperty.Id);
            if (query.UniqueResult<Int64>() > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Gives the next IdNumber to hand out: if the largest stored value is 15, the result is
        /// 16.
        /// </summary>
        public int getLastIdNumber()
        {
            return Session.QueryOver<MaintenanceRequestPropertyVO>()
               .Select(Projections.Max("IdNumber"))
               .ReadOnly()
               .SingleOrDefault<int>() + 1;
        }

        /// <summary>
        /// Returns the request properties a user may pick, filled with only four columns. Tracing a
        /// non-admin user with a branch: AllUsers and AllBranchs are 0, so a row must belong to
        /// that branch and must either list the user in PropertyUserVO or have no PropertyUserVO
        /// rows at all. An admin is replaced by null, both flags become 1, and every row is
        /// returned. A user without a branch skips only the branch filter. The method throws if
        /// currentUser itself is null.
        /// </summary>
        public IList<MaintenanceRequestPropertyVO> GetMaintenanceRequestProperty(UserVO currentUser)
        {
            if (currentUser.UserType == UserVO.UserTypes.Admin)
                currentUser = null;

            // Records without a branch survive the LEFT JOIN with a null branch.Id, so the
            // equality never holds for them and they appear only when AllBranchs is 1.
            string hql = @"
            SELECT maintenanceRequestProperty.Id,maintenanceRequestProperty.LocalName,maintenanceRequestProperty.EnglishName,maintenanceRequestProperty.ImageIco
			FROM MaintenanceRequestPropertyVO as maintenanceRequestProperty

            LEFT JOIN maintenanceRequestProperty.Branch as branch

			WHERE
            (branch.Id= :branchId OR 1=:AllBranchs)
            AND
            (
                maintenanceRequestProperty.Id IN (SELECT propertyUser.MaintenanceRequestProperty.Id from PropertyUserVO as propertyUser WHERE propertyUser.UserProperty.Id = :user)
                OR 1 =:AllUsers
                OR
                (
                    (SELECT COUNT(*) from PropertyUserVO as propertyUser WHERE propertyUser.MaintenanceRequestProperty.Id = maintenanceRequestProperty.Id) = 0
                )
            )
			";
            // When a filter is switched off, Guid.Empty is bound in place of its Id and the
            // matching flag set to 1 makes that test pass.
            var query = Session.CreateQuery(hql)
                .SetParameter("user", currentUser != null ? currentUser.Id : Guid.Empty)
                .SetParameter("AllUsers", currentUser != null ? 0 : 1)
                .SetParameter("branchId", currentUser != null && currentUser.Branch != null ? currentUser.Branch.Id : Guid.Empty)
                .SetParameter("AllBranchs", currentUser != null && currentUser.Branch != null ? 0 : 1)
               .SetReadOnly(true);

            IList rows = query.List();
            IList<MaintenanceRequestPropertyVO> maintenanceRequestsProperty = new List<MaintenanceRequestPropertyVO>();

            // Rows come back as object arrays in the order of the SELECT list, so the index
            // positions below must follow that order.
            foreach (IList row in rows)
            {
                // The objects are new instances rather than session-loaded ones, and only Id, the
                // two names and ImageIco are set on them.
                MaintenanceRequestPropertyVO maintenanceRequestProperty = new MaintenanceRequestPropertyVO();
                maintenanceRequestProperty.Id = (Guid)row[0];
                maintenanceRequestProperty.LocalName = Convert.ToString(row[1]);
                maintenanceRequestProperty.EnglishName = Convert.ToString(row[2]);
                maintenanceRequestProperty.ImageIco = (byte[])row[3];

                maintenanceRequestsProperty.Add(maintenanceRequestProperty);
            }
            return maintenanceRequestsProperty;
        }
    }
}
