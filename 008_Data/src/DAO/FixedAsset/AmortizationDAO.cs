/*
 * Reads amortization records through the session that RepositoryBase supplies, using HQL, LINQ and
 * projection queries. The records form a tree: Main nodes group Sub nodes through Parent. Most
 * list queries filter by NodeType and by a text pattern, cap results at 1000 rows and sort by
 * Code. The GetBy(code, parentId) and GetBy(code, NodeType) overloads select a fixed column list,
 * including a summed depreciation subquery. getAmortizationList turns those rows into detached
 * value objects, so the SELECT order and the mapping order must stay in step.
 */
using Data.DAO.Commons;
using Data.VO.Commons;
using Data.VO.FixedAsset;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.FixedAsset
{
    public class AmortizationDAO : RepositoryBase
    {
        /// <summary>
        /// Returns only nodes of the given type, sorted by Code, and stops at 1000 rows.
        /// </summary>
        public IList<AmortizationVO> GetAll(AmortizationVO.NodeTypes main)
        {
            return Session.CreateQuery(@"
			FROM AmortizationVO as amort

			WHERE amort.NodeType =:nodeType

			Order BY amort.Code ASC
			")
                .SetParameter("nodeType", main)
                .SetMaxResults(1000)
                .List<AmortizationVO>();
        }
        /// <summary>
        /// Gives the next free Number as the current maximum plus one. For example, a maximum of 41
        /// gives 42, and a maximum of 0 gives 1.
        /// </summary>
        public int GetLastNumber()
        {
            int number = Session.CreateQuery(@"
			 SELECT MAX  (Number) FROM AmortizationVO
			")
				.UniqueResult<int>();
            if (number == 0)
                return 1;
            return number = number + 1;
        }
        /// <summary>
        /// Returns true when at least one record has this node as its Parent. Each child is loaded
        /// only to be counted, and fix must not be null.
        /// </summary>
        public bool GetChildren(AmortizationVO fix)
        {
            IList<AmortizationVO> countInChildren = Session.CreateQuery(@"
			FROM AmortizationVO as amort
			WHERE amort.Parent.Id =:id
			Order BY amort.Code DESC
			")
                .SetParameter("id", fix.Id)
                .List<AmortizationVO>();
            if (countInChildren.Count >= 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns Sub nodes under parentId, with Parent eagerly fetched. When parentId is
        /// Guid.Empty, allItem becomes 1, so "1=:allItem" is true and every Sub node is returned.
        /// For any other id, allItem is 0 and only the parent match counts.
        /// </summary>
        public IList<AmortizationVO> GetByParentId(Guid parentId)
        {
            return Session.CreateQuery(@"
			FROM AmortizationVO as amort
			left  join  FETCH amort.Parent parent

			WHERE ( amort.Parent.Id =:parentId OR 1=:allItem)
            AND amort.NodeType =:nodeType

			Order BY amort.Code ASC
			")
                .SetParameter("nodeType", AmortizationVO.NodeTypes.Sub)
                .SetParameter("parentId", parentId)
                .SetParameter("parentId", (parentId != Guid.Empty) ? parentId : Guid.Empty)
                    .SetParameter("allItem", (parentId != Guid.Empty) ? 0 : 1)
                .List<AmortizationVO>();

        }

        /// <summary>
        /// Projection search over Sub nodes by parent, using the same allItem switch as
        /// GetByParentId. The pattern "%code%" is matched against both names, Code and Number. The
        /// subquery adds the sum of DepreciationAmount for each record, and the rows are turned
        /// into objects by getAmortizationList.
        /// </summary>
        public IList<AmortizationVO> GetBy(string code, Guid parentId)
		{
			IList amortizationList = Session.CreateQuery(@"
			SELECT amort.Id, amort.Number , amort.Code, amort.LocalName, amort.EnglishName, amort.Note,amort.Photo
            , amort.StartingDate , amort.DepreciateToDate , amort.LastDepreciationDate, amort.Amount
            ,(  SELECT SUM ( depreciation.DepreciationAmount )
                FROM DepreciationVO as depreciation
                left OUTER join depreciation.Amortization as amort2
                WHERE amort2.Id= amort.Id)
            ,parent.LocalName, parent.EnglishName

			FROM AmortizationVO as amort
			left  join  amort.Parent parent

			WHERE ( amort.Parent.Id =:parentId OR 1=:allItem)
            AND amort.NodeType =:nodeType
			AND
			(
			amort.LocalName LIKE :code
			OR amort.EnglishName LIKE :code
			OR amort.Code LIKE :code
			OR amort.Number LIKE :code
			)

			Order BY amort.Code ASC
			")
                .SetParameter("nodeType", AmortizationVO.NodeTypes.Sub)
                .SetParameter("parentId", parentId)
                .SetParameter("parentId", (parentId != Guid.Empty) ? parentId : Guid.Empty)
                    .SetParameter("allItem", (parentId != Guid.Empty) ? 0 : 1)
                .SetParameter("code", "%" + code + "%")
                .SetMaxResults(1000)
				.List();
			return getAmortizationList(amortizationList);
		}
		/// <summary>
		/// Returns the record with the lowest Code, or null when there are none.
		/// </summary>
		public AmortizationVO GetFirstAmortization()
		{
			return Session.Query<AmortizationVO>()
				.OrderBy(x => x.Code)
				.FirstOrDefault();
		}
		/// <summary>
		/// Returns the record with the given Number, or null when none matches.
		/// </summary>
		public AmortizationVO GetAmortizationByNumber(int number)
		{
			return Session.Query<AmortizationVO>()
				.Where(x => x.Number == number)
				.FirstOrDefault();
		}
		/// <summary>
		/// Returns the record with the highest Number, or null when there are none.
		/// </summary>
		public AmortizationVO GetLastAmortization()
		{
			return Session.Query<AmortizationVO>()
				.OrderByDescending(x => x.Number)
				.FirstOrDefault();
		}
		/// <summary>
		/// Builds the same projection as the parent-based overload, but without a parent condition.
		/// It always binds NodeTypes.Main as the node type. Results are capped at 1000 rows.
		/// </summary>
		public IList<AmortizationVO> GetBy(string code, AmortizationVO.NodeTypes NodeType)
		{
			IList amortizationList = Session.CreateQuery(@"
			SELECT amort.Id, amort.Number , amort.Code, amort.LocalName, amort.EnglishName, amort.Note,amort.Photo
            , amort.StartingDate , amort.DepreciateToDate , amort.LastDepreciationDate, amort.Amount
            ,(  SELECT SUM ( depreciation.DepreciationAmount )
                FROM DepreciationVO as depreciation
                left OUTER join depreciation.Amortization as amort2
                WHERE amort2.Id= amort.Id)
            ,parent.LocalName, parent.EnglishName

			FROM AmortizationVO as amort
			left  join  amort.Parent parent

			WHERE
            amort.NodeType =:nodeType
			AND
			(
			amort.LocalName LIKE :code
			OR amort.EnglishName LIKE :code
			OR amort.Code LIKE :code
			OR amort.Number LIKE :code
			)

			Order BY amort.Code ASC
			")
                .SetParameter("nodeType", AmortizationVO.NodeTypes.Main)
                .SetParameter("code", "%" + code + "%")
				.SetMaxResults(1000)
				.List();
			return getAmortizationList(amortizationList);
		}

		/// <summary>
		/// Maps projection rows to new AmortizationVO objects by position. The index is reset to 0
		/// for each row, and column 0 must be Id, ending with the two parent names. Adding or
		/// moving a SELECT column in either GetBy query needs the same change here.
		/// </summary>
		private IList<AmortizationVO> getAmortizationList(IList list)
		{
			IList<AmortizationVO> amortizationVOList = new List<AmortizationVO>();

			int nIndex = 0;
			foreach (object[] row in list)
			{
				nIndex = 0;
				AmortizationVO item = new AmortizationVO();
				// Id is cast directly, so this column must never be null.
				item.Id = (Guid)row[nIndex++];
                item.Number = Convert.ToInt32(row[nIndex++]);
                item.Code = Convert.ToString(row[nIndex++]);
                item.LocalName = Convert.ToString(row[nIndex++]);
                item.EnglishName = Convert.ToString(row[nIndex++]);
                item.Note = Convert.ToString(row[nIndex++]);
                // A null photo stays null, while a non-null value must be a byte array.
                item.Photo = (byte[])row[nIndex++];
                // Convert.ToDateTime turns a null column into DateTime.MinValue rather than
                // throwing.
                item.StartingDate = Convert.ToDateTime(row[nIndex++]);
                item.DepreciateToDate = Convert.ToDateTime(row[nIndex++]);
                item.LastDepreciationDate = Convert.ToDateTime(row[nIndex++]);
                item.Amount = Convert.ToDecimal(row[nIndex++]);
                // The SUM subquery yields null when a record has no depreciation rows.
                // Convert.ToDecimal turns that null into 0.
                item.AccumulatedDepreciation = Convert.ToDecimal(row[nIndex++]);
                // Parent is a new, unsaved object that carries only the two names, and its Id
                // keeps its default. With the left join, a missing parent gives empty strings from
                // Convert.ToString.
                item.Parent = new AmortizationVO();
                item.Parent.LocalName = Convert.ToString(row[nIndex++]);
                item.Parent.EnglishName = Convert.ToString(row[nIndex++]);

      

                amortizationVOList.Add(item);
			}

			return amortizationVOList;
		}

        /// <summary>
        /// Searches Sub nodes under one parent whose StartingDate lies between from and to,
        /// inclusive at both ends. The status condition is built as HQL text: IsStopped adds
        /// "IsStopped = 1", ExcludeIsStopped adds "IsStopped = 0", and any other status adds
        /// nothing. A null branch sets AllBranches to 1, so the branch comparison no longer
        /// matters. Results are marked cacheable.
        /// </summary>
        public IList<AmortizationVO> GetBy(string code, Guid parentId, DateTime from, DateTime to,BranchVO branch, AssetStatuses assetStatuse)
        {
            // The appended fragment is fixed text chosen by the enum; no caller input is placed in
            // it.
            string isStoppesQuey = "";
            if (assetStatuse == AssetStatuses.IsStopped)
            {
                isStoppesQuey = "AND amort.IsStopped = 1";
            }
            else if (assetStatuse == AssetStatuses.ExcludeIsStopped)
            {
                isStoppesQuey = "AND amort.IsStopped = 0";
            }
            return Session.CreateQuery(@"
			FROM AmortizationVO as amort
			WHERE amort.Parent.Id =:parentId
            AND amort.NodeType =:nodeType
			AND amort.StartingDate BETWEEn :from AND :to
			AND (amort.Branch.Id =:branch OR 1=: AllBranches)
            "+ isStoppesQuey +@"

            AND
			(
			amort.LocalName LIKE :code
			OR amort.EnglishName LIKE :code
			OR amort.Code LIKE :code
			OR amort.Number LIKE :code
			)
			Order BY amort.Code ASC
			")
                .SetParameter("nodeType", AmortizationVO.NodeTypes.Sub)
                .SetParameter("parentId", parentId)
                .SetParameter("code", "%" + code + "%")
                .SetParameter("from", from)
                .SetParameter("to", to)
                .SetParameter("branch", branch != null ? branch.Id : Guid.NewGuid())
                .SetParameter("AllBranches", branch != null ? 0 : 1)
                .SetCacheable(true)
                .List<AmortizationVO>();
        }
		/// <summary>
		/// Matches on either name alone. UniqueResult throws if more than one record matches, and
		/// returns null when none does.
		/// </summary>
		public AmortizationVO GetByName(string localName, string englishName)
		{
			return Session.CreateQuery(@"
			FROM AmortizationVO as amort
			WHERE amort.LocalName =:localName
            OR amort.EnglishName =:englishName
			")
				.SetParameter("localName", localName)
				.SetParameter("englishName", englishName)
				.UniqueResult<AmortizationVO>();
		}

		/// <summary>
		/// Runs the async query and blocks on Result until it finishes.
		/// </summary>
		public AmortizationVO GetById(Guid id)
		{
			return Session.CreateQuery(@"
			FROM AmortizationVO as amort
			WHERE amort.Id =:id
			")
				.SetParameter("id", id)
				.UniqueResultAsync<AmortizationVO>()
				.Result;
		}

		/// <summary>
		/// Returns the single record with this Code. More than one match makes UniqueResult throw.
		/// </summary>
		public AmortizationVO GetByCode(string code)
		{
			return Session.CreateQuery(@"
			FROM AmortizationVO as amort
			WHERE amort.Code =:code
			")
				.SetParameter("code", code)
				.UniqueResult<AmortizationVO>();
		}
		/// <summary>
		/// Returns the single amortization linked to the given lease.
		/// </summary>
		public AmortizationVO GetByLeaseId(Guid leaseId)
		{
			return Session.CreateQuery(@"
			FROM AmortizationVO as amort
			WHERE amort.Lease.Id =:leaseId
			")
				.SetParameter("leaseId", leaseId)
				.UniqueResult<AmortizationVO>();
		}

		/// <summary>
		/// Returns the single amortization linked to the given real estate record.
		/// </summary>
		public AmortizationVO GetAmortizationByRealEstateId(Guid realEstateId)
		{
			return Session.CreateQuery(@"
			FROM AmortizationVO as amort
			WHERE amort.RealEstate.Id =:realEstateId
			")
				.SetParameter("realEstateId", realEstateId)
				.UniqueResult<AmortizationVO>();
		}
	}
}
