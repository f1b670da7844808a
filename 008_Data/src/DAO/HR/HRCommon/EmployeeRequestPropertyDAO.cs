/*
 * Queries employee request properties: one record by id, the highest code, the next number, a name
 * search, a code check, and the list a given user may see. Most methods use the shared Session;
 * the code query uses a StatelessSession. The user list projects only a few columns and rebuilds
 * light entities from those rows.
 */
using Data.VO.HR.HRCommon;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace Data.DAO.HR.HRCommon
{
    public class EmployeeRequestPropertyDAO : RepositoryBase
    {
        #region Get
        public EmployeeRequestPropertyVO GetEmployeeRequestPropertyByID(Guid EmpReqPropertyID)
        {
            // FETCH loads the details collection in the same query as the parent. Returns null
            // when no row has this id.
            return Session
                .CreateQuery(@"
			FROM EmployeeRequestPropertyVO as emp
            LEFT JOIN FETCH emp.EmployeeRequestPropertyDetails
			WHERE
			emp.Id = :EmpReqPropertyID

			")
             .SetParameter("EmpReqPropertyID", EmpReqPropertyID)
             .UniqueResult<EmployeeRequestPropertyVO>();
        }

        /// <summary>
        /// Code is compared as text, so for codes "9" and "10" the maximum is "9". An empty table
        /// gives null.
        /// </summary>
        public string GetEmployeeRequestPropertyCode()
        {
            return StatelessSession
                .CreateQuery(@"
			SELECT MAX (property.Code) 
            FROM EmployeeRequestPropertyVO as property
			")
             .UniqueResult<string>();
        }
        /// <summary>
        /// Adds 1 to the highest stored number; for example, numbers 1 to 5 give 6.
        /// </summary>
        public int getLastEmployeeRequestPropertyNumber()
        {
            return Session
            .CreateQuery(@"
            SELECT MAX (property.Number) 
            FROM EmployeeRequestPropertyVO as property
			")
            .SetMaxResults(1)
            .UniqueResult<int>() + 1;
        }
        public IList GetPropertyBy(string name)
        {
            // The name is wrapped in % on both sides, so it matches anywhere in either name. An
            // empty name becomes %%, which matches every row with a non-null name. The result
            // holds object arrays in the SELECT column order.
            return Session
            .CreateQuery(@"
                                SELECT 
                                    property.Id,
                                    property.Code,
                                    property.Number,
                                    property.EnglishName,
                                    property.LocalName,
                                    property.Note,
                                    property.CreatedDate 
			FROM EmployeeRequestPropertyVO as property

			WHERE
			property.LocalName LIKE :name
			OR property.EnglishName LIKE :name
			")
            .SetParameter("name", "%" + name + "%")
            .SetCacheable(true)
             .List();
        }
        public bool IsCodeExist(string code)
        {
            // Any count above zero gives true, so a code stored twice still returns true.
            long recordsNum = Session
            .CreateQuery(@"
            SELECT COUNT(*) 
            FROM EmployeeRequestPropertyVO as property
            WHERE property.Code= :code
            ")
            .SetParameter<string>("code", code)
            .UniqueResult<long>();

            if (recordsNum == 0)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region GetList
        /// <summary>
        /// currentUser must not be null on entry, because UserType is read first. Once it is set to
        /// null, AllUsers and AllBranchs both become 1, so both filters pass for every row.
        /// </summary>
        public IList<EmployeeRequestPropertyVO> GetEmployeeRequestProperty(UserVO currentUser)
        {
            //if admin user return all requests else return for the current user only
            if (currentUser.UserType == UserVO.UserTypes.Admin)
                currentUser = null;


            // For a non-admin user, a row must pass a branch test and an access test. Branch: the
            // property is in the user's branch, or the user has no branch. Access: the property is
            // linked to the user through PropertyUserVO, or it is linked to no user at all. A
            // property with no branch has a null branch.Id, which fails the equality, so it
            // appears only when AllBranchs is 1.
            IList returnedList = Session
            .CreateQuery(@"
            SELECT empProperty.Id,empProperty.LocalName,empProperty.EnglishName,empProperty.ImageIco
			FROM EmployeeRequestPropertyVO as empProperty
            LEFT JOIN empProperty.Branch as branch
			WHERE
            (branch.Id= :branchId OR 1=:AllBranchs)
            AND
            (
                empProperty.Id IN (SELECT propertyUser.EmployeeRequestProperty.Id from PropertyUserVO as propertyUser WHERE propertyUser.UserProperty.Id = :user)
                OR 1 =:AllUsers
                OR
                (
                    (SELECT COUNT(*) from PropertyUserVO as propertyUser WHERE propertyUser.EmployeeRequestProperty.Id = empProperty.Id) = 0
                )
            )
			")
            .SetParameter("user", currentUser != null ? currentUser.Id : Guid.Empty)
            .SetParameter("AllUsers", currentUser == null ? 1 : 0)
            .SetParameter("branchId", (currentUser != null && currentUser.Branch != null) ? currentUser.Branch.Id : Guid.Empty)
            .SetParameter("AllBranchs", (currentUser != null && currentUser.Branch != null) ? 0 : 1)
            .SetReadOnly(true)
            .List();

            IList<EmployeeRequestPropertyVO> list = new List<EmployeeRequestPropertyVO>();
            EmployeeRequestPropertyVO item;

            // Each row is an object array of id, local name, English name and icon.
            // Convert.ToString turns a null name into an empty string, while the icon cast keeps
            // null.
            foreach (IList row in returnedList)
            {
                item = new EmployeeRequestPropertyVO();
                item.Id = (Guid)row[0];
                item.LocalName = Convert.ToString(row[1]);
                item.EnglishName = Convert.ToString(row[2]);
                item.ImageIco = (byte[])row[3];

                list.Add(item);
            }

            return list;
        }
        #endregion
        #region old method
        /// <summary>
        /// An eager fetch loads the branch in the same query. Returns null when no row has this id.
        /// </summary>
        public EmployeeRequestPropertyVO GetEmployeeRequestPropertyBy(Guid propertyID)
        {
            return Session.QueryOver<EmployeeRequestPropertyVO>().Where(o => o.Id == propertyID).Fetch(o => o.Branch).Eager.SingleOrDefault();
        }
        #endregion
    }
}
