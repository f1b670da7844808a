/*
 * Front for construction projects, where a new project is made under a parent and searches filter
 * by parent. Unlike the other FDM classes, it builds one ProjectDAO and one ProjectBE per instance
 * and reuses them for every call on that instance. Creating, saving and deleting go through the
 * BE. Lookups by id, number, node type, search, first and last go through the DAO.
 */
using System;
using System.Collections.Generic;

namespace FDM.Construction
{
    public class ProjectFDM:FDMBase
    {
        /// <summary>
        /// Shared by all calls on this instance, so any state this DAO or the BE below holds
        /// carries over between calls.
        /// </summary>
        private Data.DAO.Construction.ProjectDAO _dao = new Data.DAO.Construction.ProjectDAO();

        private Business.Construction.ProjectBE _be = new Business.Construction.ProjectBE();

        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public Guid ParentId { get; set; }
           
        }

        public Data.VO.Construction.ProjectVO GetNewProject(Data.VO.Construction.ProjectVO parent)
        {
            return _be.GetNewProject(parent);
        }

        public string Persist(Data.VO.Construction.ProjectVO project)
        {
            
            return _be.Persist(project);
        }
        public Data.VO.Construction.ProjectVO GetProjectById(Guid id)
        {
            return _dao.GetById(id);
        }
        public string Delete(Data.VO.Construction.ProjectVO project)
        {
            return _be.Delete(project);
        }

        public IList<Data.VO.Construction.ProjectVO> GetProjects(Data.VO.Construction.ProjectVO.NodeTypes nodeType, string code)
        {
            
            return _dao.GetProjects(nodeType,code);
        }
        /// <summary>
        /// Filters by the inherited Code and by ParentId only.
        /// </summary>
        public IList<Data.VO.Construction.ProjectVO> GetBy(Search search)
        {
            
            return _dao.GetBy(search.Code, search.ParentId);
        }
        public Data.VO.Construction.ProjectVO GetFirst()
        {
            return _dao.GetFirst();
        }
        public Data.VO.Construction.ProjectVO GetByNumber(int number)
        {
            
            return _dao.GetByNumber(number);
        }

        public Data.VO.Construction.ProjectVO GetLast()
        {
           
            return _dao.GetLast();
        }
    }
}
