/*
 * Facade for maintenance modules, which are typed records with child items, as used for
 * maintenance kinds. Listing by text and type and lookup by id read from the data layer. Creating,
 * saving, deleting, adding or removing items, and importing rows from a table go through the
 * business layer. A new object is created per call and no state is kept.
 */
using System;
using System.Collections.Generic;
using Data;
using Data.DAO.Maintenance;
using Data.VO.Maintenance;
using Data.VO.Accounts;
using Business.Maintenance;

namespace FDM.Maintenance
{
    public class MaintenancekindFDM : FDMBase
    {
        #region Delete
        public string Delete(MaintenanceModuleVO maintenanceModule)
        {
            return new MaintenanceModuleBE().Delete(maintenanceModule);
        }
        #endregion

        #region Get By
        /// <summary>
        /// text and moduleType are both passed to the data layer, so results are limited to one
        /// module type.
        /// </summary>
        public IList<MaintenanceModuleVO> GetBy(string text,MaintenanceModuleVO.ModuleTypes moduleType)
        {
            return new MaintenanceModuleDAO().GetBy(text,moduleType);
        }
        #endregion

        #region Get New
        /// <summary>
        /// The new module is created by the business layer for the given type under the given
        /// parent.
        /// </summary>
        public MaintenanceModuleVO GetNew(MaintenanceModuleVO.ModuleTypes moduleType, MaintenanceModuleVO parent)
        { 
            return new MaintenanceModuleBE().GetNew(moduleType, parent);
        }
        #endregion

        #region Get MaintenanceModule By Id
        public MaintenanceModuleVO GetMaintenanceModuleById(Guid id)
        {
            return new MaintenanceModuleDAO().GetMaintenanceModuleById(id);
        }
        #endregion

        #region Persist
        /// <summary>
        /// Saving goes through the business layer and its result string is returned unchanged.
        /// </summary>
        public string Persist(MaintenanceModuleVO maintenancekind)
        {
            return new MaintenanceModuleBE().Persist(maintenancekind);
        }
        #endregion

        #region Search
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public string Note { get; set; }
        }
        #endregion

        #region Add
        /// <summary>
        /// The item is added to the source module passed by ref, so the caller's variable reflects
        /// the addition after the call.
        /// </summary>
        public void AddNewmaintenanceModuleItem(MaintenanceModuleVO maintenanceModule_Item, ref MaintenanceModuleVO maintenanceModule_Source)
        {
            new MaintenanceModuleBE().AddNewmaintenanceModuleItem(maintenanceModule_Item, ref maintenanceModule_Source);
        }
        #endregion

        #region Delete By Id
        /// <summary>
        /// Although the module is a ref parameter, it is handed to the business layer by value, so
        /// the business layer cannot reassign the caller's variable; the returned string comes from
        /// that layer.
        /// </summary>
        public string DeleteById(MaintenanceModuleItemVO maintenanceModuleItem, ref MaintenanceModuleVO maintenanceModule)
        {
            return new MaintenanceModuleBE().DeleteByMaintenanceModuleItemId(maintenanceModuleItem, maintenanceModule);
        }
        #endregion

        /// <summary>
        /// Adds the kinds of a sheet under the given one.
        /// </summary>
        public string ImportFromExcel(MaintenanceModuleVO maintenanceModule, System.Data.DataTable dataTable)
        {
            // The table and the target module are handed to the business layer together, and its
            // string result is returned unchanged.
            return new MaintenanceModuleBE().ImportFromExcel(maintenanceModule, dataTable);
        }
    }
}
