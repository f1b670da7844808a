/*
 * Reads real estate records through the NHibernate Session inherited from RepositoryBase, mostly
 * as HQL text searches that match one string against names, code and number. Three searches splice
 * in a per-user restriction from UserRealEsateClause: it first counts the current user's shown
 * assignments and adds an IN subquery only when at least one exists, so a user with no assignments
 * sees every record. The projection queries return raw object rows that getRealEstateList maps by
 * index into partly filled RealEstateVO instances, so their select lists and that mapping must
 * stay in the same order.
 */
using Data.VO.RealEstate;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Data.DAO.RealEstate
{
    public class RealEstateDAO : RepositoryBase
    {

        //--------------------------------------------------
        public RealEstateVO GetRealEstateByNumber(int number)
        {
            // Returns null when no record has this number; no ordering is applied, so if several
            // share it, which one comes back depends on the database.
            return Session.Query<RealEstateVO>()
                .Where(x=>x.Number == number)
                .FirstOrDefault();
        }
        //--------------------------------------------------
        public RealEstateVO GetFirstRealEstate()
        {
            // Code is a string, so this is text order: "10" sorts before "9".
            return Session.Query<RealEstateVO>().OrderBy(x=>x.Code).FirstOrDefault();
        }
        //--------------------------------------------------
        public RealEstateVO GetLastRealEstate()
        {
            return Session.Query<RealEstateVO>().OrderByDescending(x=>x.Code).FirstOrDefault();
        }
        //--------------------------------------------------
        public IList<RealEstateVO> GetAll(RealEstateVO.NodeTypes node, string code)
        {
            // The user clause sits between the node type test and the search group and is built to
            // start with AND; when it is empty the query still reads correctly.
            string hql = @"
			FROM RealEstateVO as realEstate

			WHERE
            realEstate.NodeType =:nodeType
            " + UserRealEsateClause(filetrUser:true, isWhereIncluded:false) + @"
            AND
			(
			realEstate.LocalName LIKE :code
			OR realEstate.EnglishName LIKE :code
			OR realEstate.Code LIKE :code
			OR realEstate.Number LIKE :code
			)
			Order BY realEstate.Number ASC
			";

            return Session.CreateQuery(hql)
                .SetParameter("nodeType", node)
                .SetParameter("code", "%" + code + "%")
                .SetCacheable(true)
                .ListAsync<RealEstateVO>().Result;
        }
        //--------------------------------------------------
        public IList<RealEstateVO> GetAll(string code)
        {
            // Same search as the overload above but with no node type or user restriction, and
            // sorted by Code instead of Number.
            string hql = @"
			FROM RealEstateVO as realEstate

			WHERE
			(
			realEstate.LocalName LIKE :code
			OR realEstate.EnglishName LIKE :code
			OR realEstate.Code LIKE :code
			OR realEstate.Number LIKE :code
			)
			Order BY realEstate.Code ASC
			";

            return Session.CreateQuery(hql)
                .SetParameter("code", "%" + code + "%")
                .SetCacheable(true)
                .List<RealEstateVO>();
        }
        //--------------------------------------------------
        public IList<RealEstateVO> GetAllForDropDownList(string code, bool filetrUser=true)
        {
            // The selected column order is what getRealEstateList reads by index, with the parent
            // columns at 14 to 16; the left join keeps records without a parent, whose parent
            // columns come back null.
            string hql = @"
			SELECT realEstate.Photo, realEstate.LocalName, realEstate.EnglishName, realEstate.Code, realEstate.Note,realEstate.Id
			,realEstate.PropertyZone,realEstate.PropertySector,realEstate.PlotNumber,realEstate.StreetName,realEstate.PropertyNumber,realEstate.Landlord
            ,realEstate.NodeType
            ,realEstate.Contact.CellPhone
            ,parent.Id , parent.LocalName, parent.EnglishName

			FROM RealEstateVO as realEstate
			left  join  realEstate.Parent parent

            " + UserRealEsateClause(filetrUser, isWhereIncluded:true) + @"

			Order BY realEstate.Code ASC
			";

            IList list = Session.CreateQuery(hql)
            .SetCacheable(true)
                .List();

            return getRealEstateList(list);
        }
        //--------------------------------------------------
        string UserRealEsateClause(bool filetrUser,bool isWhereIncluded=true)
        {
            if (!filetrUser)
            {
                return "";
            }

            // Counts the current user's assignments with IsShow equal to 1, using the same join
            // and condition as the subquery below.
            long count = Session.CreateQuery(@"SELECT COUNT (userRealEsate.Id)
            FROM UserRealEsateVO as userRealEsate
            LEFT JOIN userRealEsate.UserRealEstate as userRealEstate
            WHERE
            userRealEsate.IsShow =1
            AND userRealEstate.Id =:userId")
                .SetParameter("userId", AppBaseEntity.UserCurrentStatic.Id)
                .SetCacheable(true)
                .UniqueResult<long>();

            // A zero count means no restriction at all, not an empty result.
            if (count==0)
            {
                return "";
            }
            

            StringBuilder hql = new StringBuilder();

            // When true the fragment opens the WHERE; when false it is appended to an existing one
            // with AND.
            if (isWhereIncluded)
            {
                hql.Append($"WHERE ");
            }
            else
            {
                hql.Append($"AND ");
            }

            // The subquery selects the ids of real estate that the current user has with IsShow 1.
            hql.Append($@"  realEstate.Id IN
            (
            SELECT realEstate.Id
            FROM UserRealEsateVO as userRealEsate
            LEFT JOIN userRealEsate.RealEstate as realEstate
            LEFT JOIN userRealEsate.UserRealEstate as userRealEstate
            WHERE
            userRealEsate.IsShow =1
            AND userRealEstate.Id ='{AppBaseEntity.UserCurrentStatic.Id}'
            )");

            return hql.ToString();

        }
        //--------------------------------------------------
        public IList<RealEstateVO> GetBy(string code, Guid parentId)
        {
            // Only Sub nodes are searched. An empty parentId gives allItem 1, so 1=:allItem holds
            // and the parent test is bypassed. A real parentId gives 0, so only that parent's
            // children match. The select stops at column 13, so getRealEstateList leaves Parent
            // unset.
            string hql = @"
			SELECT realEstate.Photo, realEstate.LocalName, realEstate.EnglishName, realEstate.Code, realEstate.Note,realEstate.Id
			,realEstate.PropertyZone,realEstate.PropertySector,realEstate.PlotNumber,realEstate.StreetName,realEstate.PropertyNumber,realEstate.Landlord
            ,realEstate.NodeType
            ,realEstate.Contact.CellPhone
			FROM RealEstateVO as realEstate
			left  join  realEstate.Parent parent

			WHERE ( realEstate.Parent.Id =:parentId OR 1=:allItem)
            AND realEstate.NodeType =:nodeType
            " + UserRealEsateClause(filetrUser:true, isWhereIncluded: false) + @"
			AND
			(
			realEstate.LocalName LIKE :code
			OR realEstate.EnglishName LIKE :code
			OR realEstate.Code LIKE :code
			OR realEstate.Number LIKE :code
			)

			Order BY realEstate.Number ASC
			";

            IList list= Session.CreateQuery(hql)
                .SetParameter("nodeType", RealEstateVO.NodeTypes.Sub)
                .SetParameter("parentId", parentId)
                .SetParameter("parentId", parentId != Guid.Empty ? parentId : Guid.Empty)
                .SetParameter("allItem", parentId != Guid.Empty ? 0 : 1)
                .SetParameter("code", "%" + code + "%")
                .SetCacheable(true)
                .List();

            return getRealEstateList(list);
        }
        //--------------------------------------------------
        public IList<RealEstateVO> GetAllRealEstate(string code)
        {
            // Same search as GetAll(string), but capped at 1000 rows by SetMaxResults.
            string hql = @"
			FROM RealEstateVO as realEstate

			WHERE
			(
			realEstate.LocalName LIKE :code
			OR realEstate.EnglishName LIKE :code
			OR realEstate.Code LIKE :code
			OR realEstate.Number LIKE :code
			)
			Order BY realEstate.Code ASC
			";

            return Session.CreateQuery(hql)
                .SetParameter("code", "%" + code + "%")
                .SetMaxResults(1000)
                .SetCacheable(true)
                .List<RealEstateVO>();
        }
        //--------------------------------------------------
        public bool isCodeExist(RealEstateVO realEstate)
        {
            // Excludes the record's own Id, so an edited record never conflicts with its own
            // stored code; any other record with the same code makes this true.
            string hql = @"
			FROM RealEstateVO as realEstate
			WHERE
			realEstate.Code =:code
			AND realEstate.Id <> :id
			Order BY realEstate.Code DESC
			";
            RealEstateVO estate = Session.CreateQuery(hql)
                .SetParameter("code", realEstate.Code)
                .SetParameter("id", realEstate.Id)
                .SetMaxResults(1)
                .UniqueResult<RealEstateVO>();

            if (estate == null)
                return false;

            return true;
        }
        //--------------------------------------------------
        public bool GetChildren(RealEstateVO realEstate)
        {
            // Returns whether any record names this one as its Parent; all children are loaded
            // only to test their count.
            string hql = @"
			FROM RealEstateVO as realEstate
			WHERE realEstate.Parent.Id =:id
			Order BY realEstate.Code DESC
			";

            IList<RealEstateVO> realEstateList = Session.CreateQuery(hql)
            .SetParameter("id", realEstate.Id)
                .List<RealEstateVO>();

            if (realEstateList.Count >= 1)
                return true;
            return false;
        }

        //--------------------------------------------------
        public int GetLastNumber()
        {
            string hql = @"
			 SELECT MAX  (Number) FROM RealEstateVO
			";

            // A result of 0 is taken as no numbering yet and gives 1; otherwise the maximum plus
            // one is returned, e.g. 41 gives 42.
            int lastNumber = Session.CreateQuery(hql).UniqueResult<int>();

            if (lastNumber == 0)
            {
                return 1;
            }
            return ++lastNumber;
        }
        //--------------------------------------------------
        private IList<RealEstateVO> getRealEstateList(IList list)
        {
            // Converts projection rows from GetAllForDropDownList and GetBy into RealEstateVO
            // instances holding only the selected fields.
            IList<RealEstateVO> realEstateList = new List<RealEstateVO>();

            foreach (object[] row in list)
            {
                var realEstate = new RealEstateVO();
                // Direct string casts keep a database null as null. The Guid, int and enum casts
                // need non-null values.
                realEstate.Photo = (Byte[])row[0];
                realEstate.LocalName = row[1]?.ToString();
                realEstate.EnglishName = row[2]?.ToString();
                realEstate.Code = row[3]?.ToString();
                realEstate.Note = row[4]?.ToString();
                realEstate.Id = (Guid)row[5];
                realEstate.PropertyZone = (string)row[6];
                realEstate.PropertySector = (string)row[7];
                realEstate.PlotNumber = (string)row[8];
                realEstate.StreetName = (string)row[9];
                realEstate.PropertyNumber = (int)row[10];
                realEstate.Landlord = (string)row[11];
                realEstate.NodeType = (RealEstateVO.NodeTypes)row[12];
                // A Contact is created for every row, holding only CellPhone, even when that is
                // null.
                realEstate.Contact = new  Data.VO.Commons.ContactVO() {  CellPhone=(string)row[13]  };
                // GetBy rows end at index 13, so the length check skips parent mapping for them. A
                // null parent id from the left join leaves Parent null; otherwise Parent gets only
                // its Id and names.
                if (row.Length > 14 && row[14] != null)
                {
                    realEstate.Parent = new RealEstateVO();
                    realEstate.Parent.Id = (Guid)row[14];
                    realEstate.Parent.LocalName = Convert.ToString(row[15]);
                    realEstate.Parent.EnglishName = Convert.ToString(row[16]);
                }

                realEstateList.Add(realEstate);
            }
            return realEstateList;
        }

        //--------------------------------------------------
        public RealEstateVO GetById(Guid id)
        {
            string hql = @"
			FROM RealEstateVO as realEstate
			WHERE realEstate.Id =:id
			";

            // Returns null when no record has this id.
            return Session.CreateQuery(hql)
                .SetParameter("id", id)
                .UniqueResult<RealEstateVO>();
        }
        //--------------------------------------------------







    }
}
