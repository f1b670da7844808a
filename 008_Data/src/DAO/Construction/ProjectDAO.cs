/*
 * Reads project records through the inherited NHibernate Session: lookups by number, id or code
 * order, checks for child projects and duplicate codes, the next free number, and two text
 * searches. The searches select seven scalar columns rather than whole entities. Both hand those
 * object[] rows to getProjectList, which rebuilds partial ProjectVO objects from them by position,
 * so the SELECT column order and the mapper's indexes must stay in step.
 */
using Data.VO.Construction;
using NHibernate;
using NHibernate.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.Construction
{
    public class ProjectDAO : RepositoryBase
    {
        public ProjectVO GetByNumber(int number)
        {
            return Session.Query<ProjectVO>()
                .Where(x => x.Number == number).FirstOrDefault();
        }
        /// <summary>
        /// First and last are taken by Code order, not by Number; both return null when the table
        /// is empty.
        /// </summary>
        public ProjectVO GetFirst()
        {
            return Session.Query<ProjectVO>().OrderBy(x => x.Code).FirstOrDefault();
        }

        public ProjectVO GetLast()
        {
            return Session.Query<ProjectVO>().OrderByDescending(x => x.Code).FirstOrDefault();
        }
        /// <summary>
        /// Returns true when at least one project names this one as its Parent; all matching
        /// children are loaded just to be counted.
        /// </summary>
        public bool GetChildren(ProjectVO project)
        {

            var children = Session.CreateQuery(@"
			FROM ProjectVO as project
			WHERE project.Parent.Id =:id
			Order BY project.Code DESC
			")
                .SetParameter("id", project.Id)
                .List<ProjectVO>();

            if (children.Count >= 1)
            {
                return true;
            }
            return false;

        }
        public ProjectVO GetById(Guid projectId)
        {
            return Session.CreateQuery(@"
			FROM ProjectVO as project
			WHERE project.Id =:id
			")
                .SetParameter("id", projectId)
                .UniqueResult<ProjectVO>();
        }
        /// <summary>
        /// Searches projects of one node type whose names, code or number contain the given text,
        /// ordered by code and capped at 1000 rows. A null or empty code becomes "%%", which
        /// matches any non-null value.
        /// </summary>
        public IList<ProjectVO> GetProjects(ProjectVO.NodeTypes nodeType, string code)
        {
            var project = Session.CreateQuery(@"
			SELECT project.Photo, project.LocalName, project.EnglishName, project.Code, project.Note,project.Id,project.Photo
			
			FROM ProjectVO as project
			left  join  project.Parent parent

			WHERE 
            project.NodeType =:nodeType
			AND
			(
			project.LocalName LIKE :code
			OR project.EnglishName LIKE :code
			OR project.Code LIKE :code
			OR project.Number LIKE :code
			)
			
			Order BY project.Code ASC
			")
                .SetParameter("nodeType", nodeType)
                .SetParameter("code", "%" + code + "%")
                .SetMaxResults(1000)
                .List();

            return getProjectList(project);
        }
        /// <summary>
        /// True when another project with a different Id already uses this Code, so a saved record
        /// is not reported as clashing with itself.
        /// </summary>
        public bool isCodeExist(ProjectVO project)
        {
            if (Session.CreateQuery(@"
			FROM ProjectVO as project
			WHERE 
			project.Code =:code
			AND project.Id <> :id
			Order BY project.Code DESC
			")
            .SetParameter("code", project.Code)
            .SetParameter("id", project.Id)
            .SetMaxResults(1)
            .UniqueResult<ProjectVO>() == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The next number is the current maximum plus one, so a maximum of 41 gives 42; a result
        /// of 0 gives 1.
        /// </summary>
        public int GetLastNumber()
        {
            var number = Session.CreateQuery(@"
			 SELECT MAX  (Number) FROM ProjectVO
			").UniqueResult<int>();

            if (number == 0)
            {
                return 1;
            }
            else
            {
                return number += 1;
            }
        }


        /// <summary>
        /// Searches Sub projects only. An empty parentId sets allItem to 1, which makes the parent
        /// test true for every row, so the search covers all parents.
        /// </summary>
        public IList<ProjectVO> GetBy(string code, Guid parentId)
        {
            var rows = Session.CreateQuery(@"
			SELECT project.Photo, project.LocalName, project.EnglishName, project.Code, project.Note,project.Id,project.Photo
			
			FROM ProjectVO as project
			left  join  project.Parent parent

			WHERE ( project.Parent.Id =:parentId OR 1=:allItem)
            AND project.NodeType =:nodeType
			AND
			(
			project.LocalName LIKE :code
			OR project.EnglishName LIKE :code
			OR project.Code LIKE :code
			OR project.Number LIKE :code
			)
			
			Order BY project.Code ASC
			")
                .SetParameter("nodeType", ProjectVO.NodeTypes.Sub)
                .SetParameter("parentId", (parentId))
                .SetParameter("parentId", (parentId != Guid.Empty) ? parentId : Guid.Empty)
                .SetParameter("allItem", (parentId != Guid.Empty) ? 0 : 1)
                .SetParameter("code", "%" + code + "%")
                .SetMaxResults(1000).List();

            return getProjectList(rows);
        }
        /// <summary>
        /// Maps each row by position: 0 is Photo, 1 to 4 are the text fields, 5 is Id, and 6 is a
        /// second Photo column that replaces the first only when it is non-null. Null text columns
        /// stay null through the ?. calls.
        /// </summary>
        IList<ProjectVO> getProjectList(IList list)
        {
            IList<ProjectVO> projects = new List<ProjectVO>();

            foreach (object[] row in list)
            {
                ProjectVO project = new ProjectVO();
                project.Photo = (byte[])row[0];
                project.LocalName = row[1]?.ToString();
                project.EnglishName = row[2]?.ToString();
                project.Code = row[3]?.ToString();
                project.Note = row[4]?.ToString();
                project.Id = (Guid)row[5];
                if (row[6] != null)
                    project.Photo = (byte[])row[6];
                projects.Add(project);
            }
            return projects;

        }





    }
}
