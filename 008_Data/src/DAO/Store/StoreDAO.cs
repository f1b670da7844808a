using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.VO.Commons;
using Data.VO.Store;
using NHibernate;

namespace Data.DAO.Store
{
    /// <summary>
    /// Lookups over stores and item groups (one table, told apart by Kind), and the number and
    /// code checks that saving one needs.
    /// </summary>
    public class StoreDAO : RepositoryBase
    {
        public StoreVO GetBy(Guid id)
        {
            return Session.CreateQuery(@"
			FROM StoreVO as store
			LEFT JOIN FETCH store.Parent
			LEFT JOIN FETCH store.Branch
			WHERE store.Id = :id")
            .SetParameter("id", id)
            .UniqueResult<StoreVO>();
        }

        /// <summary>
        /// Stores of the kind whose code or names hold the text; an empty text gives all of them.
        /// </summary>
        public IList<StoreVO> GetBy(StoreVO.Kinds kind, string code)
        {
            return Session.CreateQuery(@"
			FROM StoreVO as store
			WHERE store.Kind = :kind
			AND (store.Code LIKE :code OR store.LocalName LIKE :code OR store.EnglishName LIKE :code)
			ORDER BY store.Code")
            .SetParameter("kind", kind)
            .SetParameter("code", "%" + code + "%")
            .SetCacheable(true)
            .List<StoreVO>();
        }

        /// <summary>
        /// The store of the kind with exactly this code, or null.
        /// </summary>
        public StoreVO GetByCode(StoreVO.Kinds kind, string code)
        {
            return Session.CreateQuery(@"
			FROM StoreVO as store
			WHERE store.Kind = :kind AND store.Code = :code")
            .SetParameter("kind", kind)
            .SetParameter("code", code)
            .SetMaxResults(1)
            .UniqueResult<StoreVO>();
        }

        public IList<StoreVO> GetStoreBy(string code, StoreVO.Kinds kind, StoreVO.NodeTypes nodeType)
        {
            return Session.CreateQuery(@"
			FROM StoreVO as store
			WHERE store.Kind = :kind AND store.Type = :type
			AND (store.Code LIKE :code OR store.LocalName LIKE :code OR store.EnglishName LIKE :code)
			ORDER BY store.Code")
            .SetParameter("kind", kind)
            .SetParameter("type", nodeType)
            .SetParameter("code", "%" + code + "%")
            .List<StoreVO>();
        }

        public IList<StoreVO> GetStoreBy(string code, StoreVO.NodeTypes nodeType, StoreVO.Kinds kind)
        {
            return GetStoreBy(code, kind, nodeType);
        }

        /// <summary>
        /// Stores of the kind, with their parent and branch, for lists and lookups.
        /// </summary>
        public IList<StoreVO> GetStoreListBy(StoreVO.Kinds kind, string code)
        {
            return Session.CreateQuery(@"
			FROM StoreVO as store
			LEFT JOIN FETCH store.Parent
			LEFT JOIN FETCH store.Branch
			WHERE store.Kind = :kind
			AND (store.Code LIKE :code OR store.LocalName LIKE :code OR store.EnglishName LIKE :code)
			ORDER BY store.Code")
            .SetParameter("kind", kind)
            .SetParameter("code", "%" + code + "%")
            .List<StoreVO>();
        }

        /// <summary>
        /// All stores of the kind whatever their node type, matched on code or names.
        /// </summary>
        public IList<StoreVO> GetAllKindBy(StoreVO.Kinds kind, string code)
        {
            return GetStoreListBy(kind, code);
        }

        /// <summary>
        /// The whole tree of the kind (group and leaf nodes, as the store trees and the store
        /// index list them) matched on code or names.
        /// </summary>
        public IList<StoreVO> GetMainBy(string code, StoreVO.Kinds kind)
        {
            return GetStoreListBy(kind, code);
        }

        /// <summary>
        /// Stores of the kind for a search list; with isSubOnly only the leaves.
        /// </summary>
        public IList<StoreVO> GetForSearchCriteria(StoreVO.Kinds kind, bool isSubOnly)
        {
            return Session.CreateQuery(@"
			FROM StoreVO as store
			WHERE store.Kind = :kind AND (store.Type = :type OR 1 = :all)
			ORDER BY store.Code")
            .SetParameter("kind", kind)
            .SetParameter("type", StoreVO.NodeTypes.Sub)
            .SetParameter("all", isSubOnly ? 0 : 1)
            .List<StoreVO>();
        }

        /// <summary>
        /// Stores of the kind in one branch, and those without a branch.
        /// </summary>
        public IList<StoreVO> GetByBranch(Guid branchId, StoreVO.Kinds kind)
        {
            return Session.CreateQuery(@"
			SELECT store FROM StoreVO as store
			LEFT JOIN store.Branch as branch
			WHERE store.Kind = :kind AND (branch.Id = :branchId OR branch IS NULL)
			ORDER BY store.Code")
            .SetParameter("kind", kind)
            .SetParameter("branchId", branchId)
            .List<StoreVO>();
        }

        /// <summary>
        /// The first store (by code) of the kind in the branch, or of any branch when branch is
        /// null.
        /// </summary>
        public StoreVO GetStoreFirstBy(BranchVO branch, StoreVO.Kinds kind)
        {
            return Session.CreateQuery(@"
			SELECT store FROM StoreVO as store
			LEFT JOIN store.Branch as branch
			WHERE store.Kind = :kind AND store.Type = :type AND (branch.Id = :branchId OR 1 = :allBranch)
			ORDER BY store.Code")
            .SetParameter("kind", kind)
            .SetParameter("type", StoreVO.NodeTypes.Sub)
            .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("allBranch", branch != null ? 0 : 1)
            .SetMaxResults(1)
            .UniqueResult<StoreVO>();
        }

        /// <summary>
        /// Stores of the kind whose codes are in the list.
        /// </summary>
        public IList<StoreVO> GetListBy(StoreVO.Kinds kind, IList<string> codes)
        {
            return Session.CreateQuery(@"
			FROM StoreVO as store
			WHERE store.Kind = :kind AND store.Code IN (:codes)")
            .SetParameter("kind", kind)
            .SetParameterList("codes", codes.Count > 0 ? codes : new List<string> { "" })
            .List<StoreVO>();
        }

        /// <summary>
        /// The stores (or groups) with these ids; unknown ids are left out.
        /// </summary>
        public IList<StoreVO> GetStore(IList<Guid> ids)
        {
            return Session.CreateQuery(@"
			FROM StoreVO as store
			WHERE store.Id IN (:ids)")
            .SetParameterList("ids", ids != null && ids.Count > 0 ? ids : new List<Guid> { Guid.Empty })
            .List<StoreVO>();
        }

        /// <summary>
        /// The main store (IsMain), or null when none is marked.
        /// </summary>
        public StoreVO GetmainStore()
        {
            return Session.CreateQuery(@"
			FROM StoreVO as store
			WHERE store.Kind = :kind AND store.IsMain = :isMain")
            .SetParameter("kind", StoreVO.Kinds.Store)
            .SetParameter("isMain", true)
            .SetMaxResults(1)
            .UniqueResult<StoreVO>();
        }

        /// <summary>
        /// The highest number of the kind plus one; 1 for the first.
        /// </summary>
        public int GetLastNumber(StoreVO.Kinds kind)
        {
            object max = Session.CreateQuery(@"
			SELECT MAX(store.Number) FROM StoreVO as store
			WHERE store.Kind = :kind")
            .SetParameter("kind", kind)
            .UniqueResult();
            return max != null ? Convert.ToInt32(max) + 1 : 1;
        }

        /// <summary>
        /// True when another store of the same kind has this code.
        /// </summary>
        public bool isCodeExist(StoreVO store)
        {
            long count = Session.CreateQuery(@"
			SELECT COUNT(*) FROM StoreVO as store
			WHERE store.Kind = :kind AND store.Code = :code AND store.Id <> :id")
            .SetParameter("kind", store.Kind)
            .SetParameter("code", store.Code)
            .SetParameter("id", store.Id)
            .UniqueResult<long>();
            return count > 0;
        }

        /// <summary>
        /// True when a new main store is saved while another store is already the main one.
        /// </summary>
        public bool isMainStoreExist(StoreVO store)
        {
            if (!store.IsMain)
                return false;
            long count = Session.CreateQuery(@"
			SELECT COUNT(*) FROM StoreVO as store
			WHERE store.Kind = :kind AND store.IsMain = :isMain AND store.Id <> :id")
            .SetParameter("kind", store.Kind)
            .SetParameter("isMain", true)
            .SetParameter("id", store.Id)
            .UniqueResult<long>();
            return count > 0;
        }
    }
}
