/*
 * Manages maintenance request property records: it validates them, numbers them and saves or
 * deletes them through a single DAO instance. Persist checks a record before assigning IdNumber
 * and merging it. GetNew gives the next number and code, and CreateDefaultProperty uses GetNew and
 * Persist together. GetMaintenanceRequestDefault returns the default record, creating it on first
 * use.
 */
using Data.DAO.Maintenance;
using Data.VO.Maintenance;

namespace Business.Maintenance
{
    public class MaintenanceRequestPropertyBE
    {
        private MaintenanceRequestPropertyDAO _dao = new MaintenanceRequestPropertyDAO();

        public string DeleteBy(MaintenanceRequestPropertyVO maintenanceRequestProperty)
        {
            return _dao.Delete(maintenanceRequestProperty);
        }

        /// <summary>
        /// No id is assigned and nothing is merged if validate throws. IdNumber comes from the DAO
        /// only when it is 0, and the DAO's Merge result string is passed back to the caller.
        /// </summary>
        public string Persist(MaintenanceRequestPropertyVO property)
        {
            validate(property);
            if (property.IdNumber == 0)
            {
                property.IdNumber = _dao.getLastIdNumber();
            }
            return _dao.Merge(property);
        }

        /// <summary>
        /// Stops at the first failing rule. LocalName must be non-empty, and name, code and number
        /// must each be free according to the DAO. A taken number produces the CodeIsExist message,
        /// the same one used for a taken code.
        /// </summary>
        private void validate(MaintenanceRequestPropertyVO property)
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
        /// Number is the highest stored number plus one, and Code is its text form; for example, a
        /// last number of 12 gives Number 13 and Code "13".
        /// </summary>
        public MaintenanceRequestPropertyVO GetNew()
        {
            var NewMaintenanceRequestProperty = new MaintenanceRequestPropertyVO();
            NewMaintenanceRequestProperty.Number = _dao.GetLastNumber()+1;
            NewMaintenanceRequestProperty.Code = NewMaintenanceRequestProperty.Number.ToString();
            return NewMaintenanceRequestProperty;
        }

        /// <summary>
        /// Fills a local-language name and an English name and marks the record as default. It goes
        /// through Persist, so the default record must pass the same validation as any other
        /// record.
        /// </summary>
        public string CreateDefaultProperty()
        {
            var property = GetNew();
            property.LocalName = "طلب صيانة";
            property.EnglishName = "Maintenance Request";
            property.IsDefault = (int)IsDefault.Yes;
            return Persist(property);
        }

        /// <summary>
        /// When no default is found, one is created and then fetched again from the DAO. A
        /// BEException raised while creating it reaches the caller.
        /// </summary>
        public MaintenanceRequestPropertyVO GetMaintenanceRequestDefault()
        {
            var MaintenanceRequestProperty = _dao.GetMaintenanceRequestDefault();

            if (MaintenanceRequestProperty == null)
            {
                CreateDefaultProperty();
                MaintenanceRequestProperty = _dao.GetMaintenanceRequestDefault();
            }
            return MaintenanceRequestProperty;
        }
    }
}
