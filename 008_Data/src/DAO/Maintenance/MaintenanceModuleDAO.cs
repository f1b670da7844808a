/*
 * Reads maintenance modules through the NHibernate Session from the repository base: HQL for the
 * search and the uniqueness counts, QueryOver for loading one module and finding the next number.
 * GetBy builds lightweight module objects from projected columns instead of loading mapped
 * entities, and fills only the parent's id. The code and number checks leave out the module's own
 * id, so the same call works before inserting a new module and before saving an edited one.
 * GetLastNumber gives the number to use next within one module type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using System.Data;
using Data.VO.Maintenance;
using Data.VO.Accounts;

namespace Data.DAO.Maintenance
{
    public class MaintenanceModuleDAO : RepositoryBase
    {
        public IList<MaintenanceModuleVO> GetBy(string text, MaintenanceModuleVO.ModuleTypes moduleType, AccountVO.NodeTypes? nodeType = null)
        {
            // Without a node type every node type is listed, as the module index and the job
            // item lists need; Main then only fills the parameter.
            bool allNodeTypes = !nodeType.HasValue;
            if (!nodeType.HasValue)
                nodeType = AccountVO.NodeTypes.Main;

            // The search text is wrapped in % on both sides and matched against names, code and
            // number. A null text concatenates as empty and gives "%%". The OR 1 = :AllNodeTypes
            // term lets one query serve both the filtered and the unfiltered case.
            var rows = Session.CreateQuery(@"
            SELECT module.Id, module.Code, module.LocalName, module.EnglishName, module.NodeType, module.Photo,
            parent.Id
            FROM MaintenanceModuleVO as module
            left  join module.Parent as parent
            WHERE
            module.ModuleType =: moduleType
            AND (module.NodeType = :nodeType OR 1= :AllNodeTypes)
            AND
            (
                module.LocalName Like : code
                OR module.EnglishName Like : code
                OR module.Code Like : code
                OR module.Number Like : code
            )
            ")
             .SetParameter("code", "%" + text + "%")
             .SetParameter("moduleType", moduleType)
             .SetParameter("nodeType", nodeType.Value)
             .SetParameter("AllNodeTypes", allNodeTypes ? 1 : 0)
             .SetCacheable(true)
            .List();

            IList<MaintenanceModuleVO> elements = new List<MaintenanceModuleVO>();
            MaintenanceModuleVO element = null;

            int i = 0;

            foreach (object[] row in rows)
            {
                // The index restarts for every row because the values are read in SELECT column
                // order, so any change to the SELECT list must be mirrored here.
                i = 0;
                element = new MaintenanceModuleVO();

                element.Id = (Guid)row[i++];
                element.Code = Convert.ToString(row[i++]);
                element.LocalName = Convert.ToString(row[i++]);
                element.EnglishName = Convert.ToString(row[i++]);
                element.NodeType = (AccountVO.NodeTypes)row[i++];
                element.Photo = (byte[])row[i++];

                // The left join gives a null parent id for top-level modules, and Parent then
                // stays null. Otherwise Parent is a stub that carries only its Id.
                if (row[i] != null)
                {
                    element.Parent = new MaintenanceModuleVO();

                    element.Parent.Id = (Guid)row[i++];
                }

                elements.Add(element);
            }

            return elements;
        }

        public bool isCodeExist(MaintenanceModuleVO maintenanceModule)
        {
            var query = Session.CreateQuery(@"

           SELECT COUNT (maintenanceModule.Id)
			FROM MaintenanceModuleVO as maintenanceModule

            WHERE maintenanceModule.Code= :code
            AND maintenanceModule.ModuleType= :moduleType
			AND maintenanceModule.Id <> :id
			")
            .SetParameter("code", maintenanceModule.Code)
            .SetParameter("moduleType", maintenanceModule.ModuleType)
            .SetParameter("id", maintenanceModule.Id);
            
            // The count skips the module's own Id, so re-saving a module with an unchanged code is
            // not reported as a duplicate. Any other module of the same type with that code makes
            // the result true.
            long result = Convert.ToInt32(query.UniqueResult());

            if(result > 0)
                return true;

            return false;
        }

        public bool isNumberExist(MaintenanceModuleVO maintenanceModule)
        {
            var query = Session.CreateQuery(@"
            SELECT COUNT (maintenanceModule.Id)
			FROM MaintenanceModuleVO as maintenanceModule

            WHERE maintenanceModule.Number= :number
            AND maintenanceModule.ModuleType= :moduleType
			AND maintenanceModule.Id <> :id
			")
            .SetParameter("number", maintenanceModule.Number)
            .SetParameter("moduleType", maintenanceModule.ModuleType)
            .SetParameter("id", maintenanceModule.Id);
            
            long result = Convert.ToInt32(query.UniqueResult());

            if(result > 0)
                return true;

            return false;
        }

        public MaintenanceModuleVO GetMaintenanceModuleById(Guid id)
        {
            // Parent and ModuleItems are fetched in the same query, so they can be read after the
            // session is gone. No match yields null.
            return Session.QueryOver<MaintenanceModuleVO>()
                .Where(o => o.Id == id)
                .Fetch(o => o.Parent).Eager
                .Fetch(o => o.ModuleItems).Eager
                .SingleOrDefault();
        }

        public int GetLastNumber(MaintenanceModuleVO.ModuleTypes moduleType)
        {
            
            // Only modules of the given type count, and each type has its own sequence. With a
            // highest Number of 7 the result is 8.
            return Session.QueryOver<MaintenanceModuleVO>()
                .Where(o => o.ModuleType == moduleType)
                .Select(Projections.Max<MaintenanceModuleVO>(m => m.Number))
                .ReadOnly()
                .SingleOrDefault<int>() + 1;
        }
    }
}
