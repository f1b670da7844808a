/*
 * Reads fixed-asset records through the inherited NHibernate Session: listings by node type,
 * several searches, lookups by number, id or code, child and duplicate-code checks, and the next
 * free number. Most searches return entities capped at 1000 rows. GetBy with a list of parent ids
 * instead selects scalar columns plus a depreciation sum, and getFixedAssetList rebuilds partial
 * FixedAssetVO objects from those rows by position, so that SELECT and the mapper must keep the
 * same column order. Two methods catch exceptions and return null.
 */
using Data.VO.FixedAsset;
using NHibernate;
using NHibernate.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.FixedAsset
{
    public class FixedAssetDAO : RepositoryBase
    {
        /// <summary>
        /// Lists assets of the given node type in Code order, at most 1000.
        /// </summary>
        public IList<FixedAssetVO> GetAll(FixedAssetVO.NodeTypes main)
        {


            return Session.CreateQuery(@"
			FROM FixedAssetVO as fixed

			WHERE fixed.NodeType =:nodeType

			Order BY fixed.Code ASC
			")
                .SetParameter("nodeType", main)
                .SetMaxResults(1000)
                .List<FixedAssetVO>();
        }
        /// <summary>
        /// An empty or null code gives the pattern "%%", which matches any non-null value in the
        /// four searched fields.
        /// </summary>
        public IList<FixedAssetVO> GetBy(string code, FixedAssetVO.NodeTypes node)
        {


            return Session.CreateQuery(@"
			FROM FixedAssetVO as fix
			WHERE fix.NodeType =:nodeType
			AND
			(
				fix.Code LIKE :code
				OR fix.Number LIKE :code
				OR fix.LocalName LIKE :code
				OR fix.EnglishName LIKE :code
			)
			Order BY fix.Code ASC
			")
                .SetParameter("nodeType", node)
                .SetParameter("code", "%" + code + "%")
                .SetMaxResults(1000)
                .List<FixedAssetVO>();
        }
        /// <summary>
        /// Searches Sub assets under one parent bought between from and to, both ends inclusive. A
        /// null branch binds a fresh random Guid that matches nothing and sets AllBranches to 1, so
        /// rows pass the branch test through the flag instead.
        /// </summary>
        public IList<FixedAssetVO> GetBy(string code, Guid parentId, DateTime from, DateTime to,
            Data.VO.Commons.BranchVO branch, AssetStatuses assetStatuse)
        {

            // IsSold and ExcludeIsSold add a sold condition; any other status adds none.
            var sold = "";
            if (assetStatuse == AssetStatuses.IsSold)
            {
                sold = "AND fixed.IsSold = 1";
            }
            else if (assetStatuse == AssetStatuses.ExcludeIsSold)
            {
                sold = "AND fixed.IsSold = 0";

            }

            return Session.CreateQuery(@"
			FROM FixedAssetVO as fixed
			WHERE fixed.Parent.Id =:parentId
            AND fixed.NodeType =:nodeType
			AND fixed.PurchaseDate BETWEEn :from AND :to
			AND (fixed.Branch.Id =:branch OR 1=: AllBranches)
            " + sold + @"
			AND
			(
			fixed.LocalName LIKE :code
			OR fixed.EnglishName LIKE :code
			OR fixed.Code LIKE :code
			OR fixed.Number LIKE :code
			)
			Order BY fixed.Code ASC
			")
                .SetParameter("nodeType", FixedAssetVO.NodeTypes.Sub)
                .SetParameter("parentId", parentId).SetParameter("code", "%" + code + "%")
                .SetParameter("from", from).SetParameter("to", to)
                .SetParameter("branch", branch != null ? branch.Id : Guid.NewGuid())
                .SetParameter("AllBranches", branch != null ? 0 : 1)
                .SetMaxResults(1000)
                .List<FixedAssetVO>();
        }

        /// <summary>
        /// Returns the highest Number plus one, so 15 gives 16, or 1 when the maximum is 0; the
        /// query runs read-only.
        /// </summary>
        public int GetLastNumber()
        {
            var number = Session.CreateQuery(@"
			 SELECT MAX  (Number) FROM FixedAssetVO
			").SetReadOnly(true).UniqueResult<int>();

            if (number == 0)
            {
                return 1;
            }
            else
            {
                return number += 1;
            }
        }

        public FixedAssetVO GetFixedAssetByNumber(int number)
        {
            return Session.Query<FixedAssetVO>()
                .Where(x => x.Number == number).FirstOrDefault();
        }
        public FixedAssetVO GetFirstFixedAsset()
        {
            return Session.Query<FixedAssetVO>().OrderBy(x => x.Code).FirstOrDefault();

        }

        /// <summary>
        /// Loads every asset whose Code is in the list. With readOnly true, NHibernate does not
        /// track changes to the loaded assets, so edits are not flushed.
        /// </summary>
        public IList<FixedAssetVO> GetBy(List<string> codes,bool readOnly)
        {
            return Session.CreateQuery(@"
            FROM FixedAssetVO as fixedAsset
			WHERE
            fixedAsset.Code IN (:codes)
			")
            .SetParameterList("codes", codes)
            .SetReadOnly(readOnly)
            .List<FixedAssetVO>();

           
        }

        public FixedAssetVO GetLastFixedAsset()
        {
            return Session.Query<FixedAssetVO>().OrderByDescending(x => x.Code).FirstOrDefault();
        }
        /// <summary>
        /// True when at least one asset has this one as its Parent; all children are loaded just to
        /// be counted.
        /// </summary>
        public bool GetChildren(FixedAssetVO fix)
        {


            var children = Session.CreateQuery(@"
			FROM FixedAssetVO as fix
			WHERE fix.Parent.Id =:id
			Order BY fix.Code DESC
			")
                .SetParameter("id", fix.Id)
                .List<FixedAssetVO>();

            if (children.Count >= 1)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Blocks on the async query through Result. Any exception, including one raised when more
        /// than one row matches, is caught and returns null, the same value as no match.
        /// </summary>
        public FixedAssetVO GetById(Guid id)
        {

            try
            {
                return Session.CreateQuery(@"
			FROM FixedAssetVO as fix
			WHERE fix.Id =:id
			")
                    .SetParameter("id", id)
                    .UniqueResultAsync<FixedAssetVO>().Result;
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Searches Sub assets whose parent is in Ids, or under any parent when Ids is empty; an
        /// empty list is replaced by one random Guid so the IN clause has a value. The last column
        /// is the sum of the asset's depreciation amounts, which is null when the asset has none.
        /// </summary>
        public IList<FixedAssetVO> GetBy(string code, List<Guid> Ids)
        {
            var list = Session.CreateQuery(@"
			SELECT fixed.Photo, fixed.LocalName, fixed.EnglishName, fixed.Code, fixed.Note,fixed.Id
            ,fixed.Number,fixed.PurchaseDate,fixed.Amount,fixed.DepreciationAnnualPercentage
            ,fixed.PreviousdepreciatedAmount,fixed.LastDepreciationDate
            ,parent.LocalName,parent.EnglishName
            ,(  SELECT SUM ( depreciation.DepreciationAmount )
                FROM DepreciationVO as depreciation
                left OUTER join depreciation.FixedAsset as fixedAsset
                WHERE fixedAsset.Id= fixed.Id)

			FROM FixedAssetVO as fixed
			left  join  fixed.Parent parent

			WHERE
            ( fixed.Parent.Id IN (:Ids) OR 1=:allParents )
            AND fixed.NodeType =:nodeType
			AND
			(
			fixed.LocalName LIKE :code
			OR fixed.EnglishName LIKE :code
			OR fixed.Code LIKE :code
			OR fixed.Number LIKE :code
			)

			Order BY fixed.Code ASC
			")
                .SetParameter("nodeType", FixedAssetVO.NodeTypes.Sub)
                .SetParameter("allParents", Ids.Count != 0 ? 0 : 1)
                .SetParameterList("Ids", Ids.Count == 0 ? new List<Guid> { Guid.NewGuid() } : Ids)
                .SetParameter("code", "%" + code + "%")
                .SetReadOnly(true).List();

            return getFixedAssetList(list);
        }

        /// <summary>
        /// Fetch-joins Parent so each returned asset carries its parent already loaded. An empty
        /// parentId sets allItem to 1 and returns Sub assets of every parent; any exception returns
        /// null, not an empty list.
        /// </summary>
        public IList<FixedAssetVO> GetFixedAssetSubBy(Guid parentId)
        {
            try
            {
                return Session.CreateQuery(@"
			FROM FixedAssetVO as fixed
			left  join FETCH fixed.Parent parent

			WHERE
            ( parent.Id =:parentId OR 1=:allItem)
            AND fixed.NodeType =:nodeType

			Order BY fixed.Code ASC
			")
                    .SetParameter("nodeType", FixedAssetVO.NodeTypes.Sub)
                    .SetParameter("parentId", (parentId))
                    .SetParameter("parentId", (parentId != Guid.Empty) ? parentId : Guid.Empty)
                    .SetParameter("allItem", (parentId != Guid.Empty) ? 0 : 1)
                    .SetReadOnly(true)
                    .List<FixedAssetVO>();
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// index is reset for each row and walks the 15 columns in SELECT order. Convert turns null
        /// numbers into 0, null dates into DateTime.MinValue and null parent names into empty
        /// strings, unlike the ?.ToString() fields, which stay null. The Parent object is new and
        /// holds only the two names.
        /// </summary>
        IList<FixedAssetVO> getFixedAssetList(IList list)
        {
            IList<FixedAssetVO> fixedAssets = new List<FixedAssetVO>();

            int index = 0;

            foreach (object[] row in list)
            {
                index = 0;

                FixedAssetVO fixedAsset = new FixedAssetVO();
                fixedAsset.Photo = (byte[])row[index++];
                fixedAsset.LocalName = row[index++]?.ToString();
                fixedAsset.EnglishName = row[index++]?.ToString();
                fixedAsset.Code = row[index++]?.ToString();
                fixedAsset.Note = row[index++]?.ToString();
                fixedAsset.Id = (Guid)row[index++];
                fixedAsset.Number = Convert.ToInt32(row[index++]);
                fixedAsset.PurchaseDate = Convert.ToDateTime(row[index++]);
                fixedAsset.Amount = Convert.ToDecimal(row[index++]);
                fixedAsset.DepreciationAnnualPercentage = Convert.ToDecimal(row[index++]);
                fixedAsset.PreviousdepreciatedAmount = Convert.ToDecimal(row[index++]);
                fixedAsset.LastDepreciationDate = Convert.ToDateTime(row[index++]);
                fixedAsset.Parent = new FixedAssetVO();

                fixedAsset.Parent.LocalName = Convert.ToString(row[index++]);
                fixedAsset.Parent.EnglishName = Convert.ToString(row[index++]);

                // Null here means the asset has no depreciation rows, so AccumulatedDepreciation
                // keeps its default.
                if (row[index] != null)
                {
                    fixedAsset.AccumulatedDepreciation = Convert.ToDecimal(row[index]);
                }



                fixedAssets.Add(fixedAsset);
            }
            return fixedAssets;

        }
        /// <summary>
        /// Counts assets with the same Code but a different Id, so saving an existing asset does
        /// not clash with itself; any count above zero means the code is taken.
        /// </summary>
        public bool isCodeExist(string code, Guid id)
        {

            if (Session.CreateQuery(@"
			SELECT COUNT (*)
			FROM FixedAssetVO as fixed
			WHERE
			fixed.Code =:code
			AND fixed.Id <> :id
			")
            .SetParameter("code", code)
            .SetParameter("id", id)
            .UniqueResult<long>() == 0)
            {
                return false;
            }
            return true;
        }
    }
}
