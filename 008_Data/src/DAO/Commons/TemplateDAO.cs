using System;
using System.Collections.Generic;
using Data.VO.Accounts;
using Data.VO.Commons;

namespace Data.DAO.Commons
{
    public class TemplateDAO : RepositoryBase
    {
        public TemplateVO GetById(Guid id)
        {
            return Session.Get<TemplateVO>(id);
        }

        /// <summary>
        /// Templates of one kind whose code or either name contains the text.
        /// </summary>
        public IList<TemplateVO> GetByKind(string searchText, TemplateVO.Kinds kind)
        {
            return Session.CreateQuery(@"
			FROM TemplateVO as template
			WHERE template.Kind = :kind
			AND
			(
			template.Code LIKE :code
			OR template.LocalName LIKE :code
			OR template.EnglishName LIKE :code
			)
			Order BY template.Number
			")
            .SetParameter("kind", kind)
            .SetParameter("code", "%" + searchText + "%")
            .List<TemplateVO>();
        }

        /// <summary>
        /// Same search as GetByKind; the kind AllKinds gives templates of every kind.
        /// </summary>
        public IList<TemplateVO> GetBy(string searchText, TemplateVO.Kinds kind)
        {
            if (kind != TemplateVO.Kinds.AllKinds)
                return GetByKind(searchText, kind);
            return Session.CreateQuery(@"
			FROM TemplateVO as template
			WHERE
			template.Code LIKE :code
			OR template.LocalName LIKE :code
			OR template.EnglishName LIKE :code
			Order BY template.Kind, template.Number
			")
            .SetParameter("code", "%" + searchText + "%")
            .List<TemplateVO>();
        }

        /// <summary>
        /// Templates of one kind under a parent template (every parent when the id is empty) whose
        /// code or either name contains the text.
        /// </summary>
        public IList<TemplateVO> GetBy(Guid parentId, string searchText, TemplateVO.Kinds kind)
        {
            return Session.CreateQuery(@"
			FROM TemplateVO as template
			WHERE template.Kind = :kind
			AND (template.Parent.Id = :parentId OR 1 = :anyParent)
			AND
			(
			template.Code LIKE :code
			OR template.LocalName LIKE :code
			OR template.EnglishName LIKE :code
			)
			Order BY template.Number
			")
            .SetParameter("kind", kind)
            .SetParameter("parentId", parentId)
            .SetParameter("anyParent", parentId == Guid.Empty ? 1 : 0)
            .SetParameter("code", "%" + searchText + "%")
            .List<TemplateVO>();
        }

        /// <summary>
        /// Templates of one node type (the parent templates) whose code or either name contains
        /// the text.
        /// </summary>
        public IList<TemplateVO> GetBy(string searchText, AccountVO.NodeTypes nodeType)
        {
            return Session.CreateQuery(@"
			FROM TemplateVO as template
			WHERE template.NodeType = :nodeType
			AND
			(
			template.Code LIKE :code
			OR template.LocalName LIKE :code
			OR template.EnglishName LIKE :code
			)
			Order BY template.Number
			")
            .SetParameter("nodeType", nodeType)
            .SetParameter("code", "%" + searchText + "%")
            .List<TemplateVO>();
        }

        /// <summary>
        /// Templates of one kind for the current user's branch, or without a branch.
        /// </summary>
        public IList<TemplateVO> GetFloorPlanTable_ByBranch(TemplateVO.Kinds kind)
        {
            BranchVO branch = AppBaseEntity.UserCurrentStatic?.Branch;
            return Session.CreateQuery(@"
			FROM TemplateVO as template
			WHERE template.Kind = :kind
			AND (template.Branch IS NULL OR template.Branch.Id = :branchId)
			Order BY template.Number
			")
            .SetParameter("kind", kind)
            .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
            .List<TemplateVO>();
        }

        /// <summary>
        /// The next template number: the highest plus one, 1 when there is none.
        /// </summary>
        public int GetLastNumber()
        {
            return Session.CreateQuery(@"
			SELECT MAX(template.Number) FROM TemplateVO as template
			")
            .UniqueResult<int?>().GetValueOrDefault() + 1;
        }

        /// <summary>
        /// True when another template (other id) of the same kind has the same code.
        /// </summary>
        public bool IsExistCode(TemplateVO template)
        {
            return Session.CreateQuery(@"
			SELECT COUNT(*) FROM TemplateVO as template
			WHERE template.Code = :code
			AND template.Kind = :kind
			AND template.Id <> :id
			")
            .SetParameter("code", template.Code)
            .SetParameter("kind", template.Kind)
            .SetParameter("id", template.Id)
            .UniqueResult<long>() > 0;
        }
    }
}
