/*
 * Creates, validates, saves and deletes maintenance module records, which are typed by ModuleType
 * and can hang under a parent module. Modules can also be linked to other modules as items, and
 * whole sheets of modules can be imported. All storage goes through one MaintenanceModuleDAO, and
 * Persist runs validate before each merge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data;
using Data.CommonMethods;
using Data.DAO.Maintenance;
using Data.VO;
using Data.VO.Maintenance;

namespace Business.Maintenance
{
    public class MaintenanceModuleBE
    {
        private MaintenanceModuleDAO _dao = new MaintenanceModuleDAO();
        public MaintenanceModuleVO GetNew(MaintenanceModuleVO.ModuleTypes moduleType, MaintenanceModuleVO parent)
        {
            MaintenanceModuleVO property = new MaintenanceModuleVO();
            // The number comes from the DAO for this module type, and the code starts as that
            // number in text form.
            property.Number = _dao.GetLastNumber(moduleType);
            property.Code = property.Number.ToString();
            property.Parent = parent;
            property.ModuleType = moduleType;
            return property;
        }

        public string Persist(MaintenanceModuleVO maintenancekind)
        {
            validate(maintenancekind);
            return _dao.Merge(maintenancekind);
        }

        private void validate(MaintenanceModuleVO maintenancekind)
        {
            // A module may not be its own parent, checked by comparing Ids.
            if (maintenancekind.Parent != null && maintenancekind.Id == maintenancekind.Parent.Id)
                throw new BEException(maintenancekind.Code.ToString(), BEException.MessageNumber.ParentEquallyChild);
            if (string.IsNullOrEmpty(maintenancekind.LocalName))
                throw new BEException(maintenancekind.Name, BEException.MessageNumber.NameIsDuplicate);

            if (_dao.isCodeExist(maintenancekind))
                throw new BEException(maintenancekind.Code, BEException.MessageNumber.CodeIsDuplicate);
            if (_dao.isNumberExist(maintenancekind))
                throw new BEException(maintenancekind.Number.ToString(), BEException.MessageNumber.CodeIsDuplicate);
        }

        /// <summary>
        /// Adds a link only when the item is not the source module itself and is not already
        /// linked, compared by Id. A repeated call with the same item changes nothing. The change
        /// stays on the source object until it is saved.
        /// </summary>
        public void AddNewmaintenanceModuleItem(MaintenanceModuleVO maintenanceModule_Item, ref MaintenanceModuleVO maintenanceModule_Source)
        {
            if (maintenanceModule_Source.ModuleItems == null)
            {
                maintenanceModule_Source.ModuleItems = new List<MaintenanceModuleItemVO>();
            }
            if (maintenanceModule_Source != null && maintenanceModule_Source.Id != maintenanceModule_Item.Id && !maintenanceModule_Source.ModuleItems.Any(o => o.MaintenanceModuleItem.Id == maintenanceModule_Item.Id))
            {
                MaintenanceModuleItemVO moduleItem = new MaintenanceModuleItemVO();
                moduleItem.MaintenanceModuleMain = maintenanceModule_Source;
                moduleItem.MaintenanceModuleItem = maintenanceModule_Item;
                maintenanceModule_Source.ModuleItems.Add(moduleItem);

            }
        }

        /// <summary>
        /// Removes the link only from the in-memory list and always returns "Deleted"; nothing is
        /// saved here.
        /// </summary>
        public string DeleteByMaintenanceModuleItemId(MaintenanceModuleItemVO maintenanceModuleItem, MaintenanceModuleVO maintenanceModule)
        {
            maintenanceModule.ModuleItems.Remove(maintenanceModuleItem);
            return "Deleted";
        }
        public string Delete(MaintenanceModuleVO maintenanceModule)
        {
            return _dao.Delete(maintenanceModule);
        }


        /// <summary>
        /// Adds the kinds of a sheet under the given one, of its module type: LocalName is
        /// required; Code, EnglishName, SerialNumber and Note are read when present. Every row is
        /// checked before any is saved.
        /// </summary>
        public string ImportFromExcel(MaintenanceModuleVO parent, System.Data.DataTable dataTable)
        {
            IList<MaintenanceModuleVO> modules = new List<MaintenanceModuleVO>();
            foreach (System.Data.DataRow row in dataTable.Rows)
            {
                MaintenanceModuleVO module = GetNew(parent.ModuleType, parent);
                // A column counts as present only if the sheet has it and the cell is not empty,
                // so blank cells keep GetNew's values.
                Func<string, bool> has = column => row.Table.Columns.Contains(column) && !string.IsNullOrEmpty(Convert.ToString(row[column]));
                // The LocalName column is read directly, so a sheet without it fails here.
                module.LocalName = Convert.ToString(row["LocalName"]);
                module.EnglishName = has("EnglishName") ? Convert.ToString(row["EnglishName"]) : module.LocalName;
                if (has("Code")) module.Code = Convert.ToString(row["Code"]);
                if (has("SerialNumber")) module.SerialNumber = Convert.ToString(row["SerialNumber"]);
                if (has("Note")) module.Note = Convert.ToString(row["Note"]);
                if (string.IsNullOrEmpty(module.LocalName))
                    throw new BEException(module.Code, BEException.MessageNumber.NameIsEmpty);
                // Duplicate codes are checked only among this sheet's rows; duplicates in the
                // database are caught by Persist during the save loop.
                if (modules.Any(o => o.Code == module.Code))
                    throw new BEException(module.Code, BEException.MessageNumber.CodeExist);
                modules.Add(module);
            }
            // Each module is merged on its own, so a failure part way through leaves the earlier
            // rows saved.
            foreach (MaintenanceModuleVO module in modules)
                Persist(module);
            return string.Format("{0} have been imported", modules.Count);
        }
    }
}
