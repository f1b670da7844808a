/*
 * Stores maintenance contract types. Persist validates a type and gives it an IdNumber before
 * merging it, and GetNew proposes the next number and code. GetMaintenanceContractDefault returns
 * the default type, creating and saving one through Persist when none exists.
 */
using Data.DAO.Maintenance;
using Data.VO.Maintenance;
using System;

namespace Business.Maintenance
{
    public class MaintenanceContractPropertyBE
    {
        private MaintenanceContractPropertyDAO _dao = new MaintenanceContractPropertyDAO();

        public String DeleteBy(MaintenanceContractPropertyVO maintenanceContractProperty)
        {
            return _dao.Delete(maintenanceContractProperty);
        }
        
        public String Persist(MaintenanceContractPropertyVO property)
        {
            validate(property);

            // Zero means no IdNumber has been set yet, so the DAO supplies one; a non-zero value
            // is kept.
            if (property.IdNumber == 0)
            {
                property.IdNumber = _dao.getLastIdNumber();
            }

            return _dao.Merge(property);
        }
        
        /// <summary>
        /// Rejects an empty LocalName, a taken name, a taken code or a taken number. Both name
        /// checks report NameIsEmpty.
        /// </summary>
        private void validate(MaintenanceContractPropertyVO property)
        {
            if (String.IsNullOrEmpty(property.LocalName))
            {
                throw new BEException(property.Name, BEException.MessageNumber.NameIsEmpty);
            }

            if (_dao.IsExistName(property))
            {
                throw new BEException(property.Name, BEException.MessageNumber.NameIsEmpty);
            }

            if (_dao.isCodeExist(property))
            {
                throw new BEException(property.Code, BEException.MessageNumber.CodeExisting);
            }

            if (_dao.isNumberExist(property))
            {
                throw new BEException(property.Number.ToString(), BEException.MessageNumber.CodeExisting);
            }
        }
        /// <summary>
        /// Get last number
        /// </summary>
        public MaintenanceContractPropertyVO GetNew()
        {
            var property = new MaintenanceContractPropertyVO()
            {
                Number = _dao.GetLastNumber() + 1
            };

            // The code mirrors the number, so a last number of 7 gives Number 8 and Code "8".
            property.Code = property.Number.ToString();
            return property;
        }

        /// <summary>
        /// Creat MaintenanceContractProperty for Default value
        /// </summary>
        public String CreateDefaultProperty()
        {
            // The default goes through Persist, so it passes the same validation and IdNumber
            // assignment as any other type.
            var property = GetNew();

            property.LocalName = "عقد صيانة";
            property.EnglishName = "Maintenance Contract";
            property.IsDefault = (Int16)MaintenanceContractPropertyVO.Defaults.Yes;

            return Persist(property);
        }

        public MaintenanceContractPropertyVO GetMaintenanceContractDefault()
        {
            var property = _dao.GetMaintenanceContractDefault();

            // When no default exists, one is created and then read back. An exception from
            // Persist, such as a taken name, propagates to the caller.
            if (property == null)
            {
                CreateDefaultProperty();
                property = _dao.GetMaintenanceContractDefault();
            }

            return property;
        }
    }
}
