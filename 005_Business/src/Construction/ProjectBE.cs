/*
 * Prepares, validates, saves and deletes construction project records through one ProjectDAO;
 * Persist runs the checks before merging, and Delete refuses a node that still has children.
 */
using Data;
using Data.DAO.Construction;
using Data.VO.Construction;
using System;

namespace Business.Construction
{
    public class ProjectBE
    {
        private ProjectDAO _dao = new ProjectDAO();

        /// <summary>
        /// Numbers the new project from the DAO's GetLastNumber and uses that number as its
        /// starting code; nothing is saved here.
        /// </summary>
        public ProjectVO GetNewProject(ProjectVO parent)
        {
            ProjectVO prj = new ProjectVO() { Number = _dao.GetLastNumber() };
            prj.Code = prj.Number.ToString();
            prj.Parent = parent;
            return prj;
        }

       
        public string Persist(ProjectVO project)
        {
            validation(project);
            return _dao.Merge(project);
        }
        /// <summary>
        /// Checks run in order: a leaf needs a parent, the code must not already exist, and the
        /// local name must be set; the first failure throws.
        /// </summary>
        private void validation(ProjectVO project)
        {
            if (project.NodeType == ProjectVO.NodeTypes.Leaf && project.Parent == null)
                throw new BEException(project.Name, (int)BEException.Messages.InvalidParent);

            if (_dao.isCodeExist(project))
                throw new BEException(project.Name, (int)BEException.Messages.CodeExist);

            if (String.IsNullOrEmpty(project.LocalName))
                throw new BEException(project.Code, (int)BEException.Messages.NameNotValid);
        }
        
        public string Delete(ProjectVO project)
        {
            if (project.NodeType == ProjectVO.NodeTypes.Node && _dao.GetChildren(project))
                throw new BEException(project.Name, (int)BEException.Messages.HasChildren);

            return _dao.Delete(project);
        }
        
    }
}
