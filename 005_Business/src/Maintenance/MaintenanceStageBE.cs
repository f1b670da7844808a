/*
 * Manages maintenance stages through one MaintenanceStageDAO. Stages are numbered from the last
 * number plus one and checked for a name and for unique name, code and number before each merge.
 * GetMaintenanceJobDefault returns the DAO's default stage, and when none exists it first creates
 * a stage with fixed Arabic and English names.
 */
using Data;
using Data.CommonMethods;
using Data.DAO.Maintenance;
using Data.DAO.Store;
using Data.VO;
using Data.VO.Maintenance;

namespace Business.Maintenance
{
    public class MaintenanceStageBE
    {
        private MaintenanceStageDAO _dao = new MaintenanceStageDAO();
        public string DeleteBy(MaintenanceStageVO maintenanceStage)
        {
            return _dao.Delete(maintenanceStage);
        }
        public string Persist(MaintenanceStageVO Stage)
        {
            validate(Stage);
            return _dao.Merge(Stage);
        }

        private void validate(MaintenanceStageVO Stage)
        {
            // A missing local name is rejected before the DAO duplicate lookups run.
            if (string.IsNullOrEmpty(Stage.LocalName))
                throw new BEException(Stage.Name, BEException.MessageNumber.NameIsDuplicate);
            if (_dao.IsExistName(Stage))
                throw new BEException(Stage.Name, BEException.MessageNumber.NameIsDuplicate);
            if (_dao.isCodeExist(Stage))
                throw new BEException(Stage.Code, BEException.MessageNumber.CodeIsDuplicate);
            if (_dao.isNumberExist(Stage))
                throw new BEException(Stage.Number.ToString(), BEException.MessageNumber.CodeIsDuplicate);
        }

        public MaintenanceStageVO GetNew()
        {
            MaintenanceStageVO property = new MaintenanceStageVO();
            // If the last number is 7, the new stage gets number 8 and code "8".
            property.Number = _dao.GetLastNumber() + 1;
            property.Code = property.Number.ToString();
            return property;
        }

        public string CreateDefaultProperty()
        {
            MaintenanceStageVO maintenanceStageProperty = GetNew();
            maintenanceStageProperty.LocalName = "مرحلة الصيانة";
            maintenanceStageProperty.EnglishName = "Maintenance Stage";
            return Persist(maintenanceStageProperty);
        }

        /// <summary>
        /// Creates the default stage only on the first call that finds none, then reads it back
        /// through the same DAO query.
        /// </summary>
        public MaintenanceStageVO GetMaintenanceJobDefault()
        {
            MaintenanceStageVO MaintenanceStage = _dao.GetMaintenanceStageDefault();
            if (MaintenanceStage == null)
            {
                CreateDefaultProperty();
                MaintenanceStage = _dao.GetMaintenanceStageDefault();
            }
            return MaintenanceStage;
        }
    }
}
