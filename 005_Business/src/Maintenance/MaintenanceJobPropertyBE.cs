/*
 * Manages maintenance job property records: it validates them, numbers them and saves or deletes
 * them through one data-access object. Persist runs validate first and fills IdNumber only after
 * every check passes, then merges. GetNew numbers a new record from the highest stored number, and
 * CreateDefaultProperty builds on GetNew and Persist. GetMaintenanceJobDefault reads the default
 * record and creates it the first time it is missing.
 */
using Data.DAO.Maintenance;
using Data.VO.Maintenance;

namespace Business.Maintenance
{
    public class MaintenanceJobPropertyBE
    {
        /// <summary>
        /// Created with each instance; every method on this class goes through this single DAO.
        /// </summary>
        private MaintenanceJobPropertyDAO _dao = new MaintenanceJobPropertyDAO();

        public string DeleteBy(MaintenanceJobPropertyVO maintenanceJobProperty)
        {
            return _dao.Delete(maintenanceJobProperty);
        }

        /// <summary>
        /// Order matters: validation failures throw BEException before any id is assigned or
        /// anything is merged. IdNumber is taken from the DAO only when it is still 0, so a record
        /// that already has one keeps it. The DAO's Merge result string is returned unchanged.
        /// </summary>
        public string Persist(MaintenanceJobPropertyVO property)
        {
            validate(property);
            if (property.IdNumber == 0)
            {
                property.IdNumber = _dao.getLastIdNumber();
            }
            return _dao.Merge(property);
        }

        /// <summary>
        /// Checks stop at the first failure. LocalName must be non-empty, and name, code and number
        /// must not clash according to the DAO. A number clash is reported with the same
        /// CodeIsExist message as a code clash.
        /// </summary>
        private void validate(MaintenanceJobPropertyVO property)
        {

            if (string.IsNullOrEmpty(property.LocalName))
            {
                throw new BEException(property.Name,
                                                   BEException.MessageNumber.PropertyIsNull);
            }
            if (_dao.IsExistName(property))
            {
                throw new BEException(property.Name,
                                                 BEException.MessageNumber.PropertyIsExist);
            }
            if (_dao.isCodeExist(property))
            {
                throw new BEException(property.Code,
                                                  BEException.MessageNumber.CodeIsExist);
            }
            if (_dao.isNumberExist(property))
            {
                throw new BEException(property.Number.ToString(),
                                                   BEException.MessageNumber.CodeIsExist);
            }
        }

        /// <summary>
        /// The number is one past the highest stored number, and the code is that number as text;
        /// for example, a last number of 7 gives Number 8 and Code "8".
        /// </summary>
        public MaintenanceJobPropertyVO GetNew()
        {
            var NewMaintenanceJobProperty = new MaintenanceJobPropertyVO();
            NewMaintenanceJobProperty.Number = _dao.GetLastNumber()+1;
            NewMaintenanceJobProperty.Code = NewMaintenanceJobProperty.Number.ToString();
            return NewMaintenanceJobProperty;
        }

        public string CreateDefaultProperty()
        {
            var property = GetNew();
            property.LocalName = "مهمة صيانة";
            property.EnglishName = "Maintenance Job";
            property.IsDefault = (int)IsDefault.Yes;
            return Persist(property);
        }

        /// <summary>
        /// If no default exists, one is created and then read back from the DAO rather than taken
        /// from the create call. A validation failure inside that create propagates as a
        /// BEException.
        /// </summary>
        public MaintenanceJobPropertyVO GetMaintenanceJobDefault()
        {
            var MaintenanceJobProperty = _dao.GetMaintenanceJobDefault();

            if (MaintenanceJobProperty == null)
            {
                CreateDefaultProperty();
                MaintenanceJobProperty = _dao.GetMaintenanceJobDefault();
            }
            return MaintenanceJobProperty;
        }
    }
}
