/*
 * Lists, creates, validates, saves and deletes manufacturing properties.
 * GetManufacturingProperties seeds one default property when the DAO returns none, reads the list
 * again and maps its rows by position. The seed goes through Persist, so it must pass the same
 * code and name checks as any other property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data;
using Data.DAO.Store.Manufacturing;
using Data.DAO.Commons;
using Data.VO.Store.Manufacturing;
using Data.VO.Store;
using Business.Tools;

namespace Business.Store.Manufacturing
{
    public class ManufacturingPropertyBE
    {
        ManufacturingPropertyDAO _dao = new ManufacturingPropertyDAO();
        public IList<ManufacturingPropertyVO> GetManufacturingProperties()
        {
            IList list=_dao.getManufacturingPropertyList();
            // An empty store triggers one seed and one re-read; if the re-read is still null, an
            // empty list is returned rather than failing.
            if (list == null || list.Count == 0)
            {
                createDefaultProperties();
                list = _dao.getManufacturingPropertyList() ?? new ArrayList();
            }
            IList<ManufacturingPropertyVO> result = new List<ManufacturingPropertyVO>();
            int counter = 0;
            // Each row must hold, in order, id, code, auto number, id number, default flag, icon
            // bytes, local name and English name.
            foreach (object[] row in list)
            {
                counter = 0;
                ManufacturingPropertyVO property = new ManufacturingPropertyVO();
                property.Id = (Guid)row[counter++];
                property.Code = Convert.ToString(row[counter++]);
                property.AutoNumber = Convert.ToInt32(row[counter++]);
                property.IdNumber = Convert.ToInt32(row[counter++]);
                property.IsDefault = Convert.ToBoolean(row[counter++]);
                // This is a cast, not a conversion: a null icon stays null and any other type
                // throws.
                property.ImageIco = (byte[])row[counter++];
                property.LocalName = Convert.ToString(row[counter++]);
                property.EnglishName = Convert.ToString(row[counter++]);
                result.Add(property);
            }
            return result;
        }

        /// <summary>
        /// The seed links the first purchase and the first sale invoice properties the DAO finds;
        /// if either lookup comes back null, the seeded property later fails
        /// GetNew_ManufacturingInvoice's checks.
        /// </summary>
        private void createDefaultProperties()
        {
            ManufacturingPropertyVO mp = new ManufacturingPropertyVO();
            mp.Code = "MP01";
            mp.AutoNumber = 1;
            mp.IdNumber = 1;
            mp.IsDefault = true;
            mp.LocalName = "فاتورة شراء التصنيع";
            mp.EnglishName = "Manufacturing purchase invoice";
            mp.InvoicePurchaseProperty = _dao.getFirstInvoiceProperty(InvoiceVO.Kinds.Purchase);
            mp.InvoiceSaleProperty = _dao.getFirstInvoiceProperty(InvoiceVO.Kinds.Sale);
            Persist(mp);
        }
        /// <summary>
        /// AutoNumber is the DAO's last number as returned, while Number is set separately from the
        /// type's last number in getLastCodeNumber.
        /// </summary>
        public ManufacturingPropertyVO GetNew()
        {
            ManufacturingPropertyVO result = new ManufacturingPropertyVO();
            getLastCodeNumber(ref result);
            result.AutoNumber = _dao.getLastNumber();
            return result;
        }

        public String Persist(ManufacturingPropertyVO manufacturingProperty)
        {
            validate(manufacturingProperty);
            return _dao.Persist(manufacturingProperty);
        }

        /// <summary>
        /// An empty Code is reported as CodeExist and an empty LocalName as NameIsExist, exactly
        /// like duplicates of each.
        /// </summary>
        private void validate(ManufacturingPropertyVO manufacturingProperty)
        {
            if (string.IsNullOrEmpty(manufacturingProperty.Code) || _dao.IsCodeExist(manufacturingProperty.GetType(), manufacturingProperty.Id, manufacturingProperty.Code))
            {
                throw new BEException(manufacturingProperty.Code, BEException.MessageNumber.CodeExist);
            }
            if (string.IsNullOrEmpty(manufacturingProperty.LocalName) || _dao.IsNameExist(manufacturingProperty.GetType(), manufacturingProperty.Id, manufacturingProperty.LocalName))
            {
                throw new BEException(manufacturingProperty.Name ?? "", BEException.MessageNumber.NameIsExist);
            }
        }

        /// <summary>
        /// Unlike the other code helpers in this document, there is no loop here to step past codes
        /// already in use; a taken code is caught only by validate when saving.
        /// </summary>
        private void getLastCodeNumber(ref ManufacturingPropertyVO manufacturingProperty)
        {
            manufacturingProperty.Code = _dao.GetLastCode(typeof(ManufacturingPropertyVO));
            manufacturingProperty.Code = StringLib.GetLastDigit(manufacturingProperty.Code);
            manufacturingProperty.Number = _dao.GetLastNumber(typeof(ManufacturingPropertyVO));
        }

        public string Delete(ManufacturingPropertyVO mp)
        {
            // Reloaded by id, so the entity that gets deleted is the stored one rather than the
            // caller's copy.
            mp = _dao.GetEntityById<ManufacturingPropertyVO>(mp.Id);
            return _dao.Delete(mp);
        }
    }
}
