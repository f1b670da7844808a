/*
 * Creates, reads, fills and saves representative records through one shared RepresentativeDAO. New
 * records get their number from the DAO, and search results are mapped from untyped database rows.
 * A representative can also be filled from an ID card reader, which sets identity fields, replaces
 * the whole contact and copies the card photo. Persist checks the record first, then gives a new
 * record its number and can link it to a customer or supplier before merging. Deleting a
 * customer/supplier link unlinks the representative first and then deletes a freshly loaded copy
 * of the link.
 */
using AE.EmiratesId.IdCard.DataModels;
using Business.Commons;
using Business.Tools;
using Data.DAO.Accounts.Representative;
using Data.VO;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using Data.VO.HR;
using Plugins.IDReaderUAE2;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Business.Accounts.Representative
{
    public class RepresentativeBE
    {
        /// <summary>
        /// Shared by every method, so all calls in one instance use the same DAO object.
        /// </summary>
        RepresentativeDAO _dao = new RepresentativeDAO();

        public RepresentativeVO GetNewRepresentative(RepresentativeVO parent)
        {
            RepresentativeVO representative = new RepresentativeVO();
            representative.Parent = parent;
            representative.Number = _dao.GetLastNumber();
            // The code is derived from the number offset by 999, so Number 5 passes "1004" to
            // StringLib.GetLastDigit.
            representative.Code = StringLib.GetLastDigit((1000 + representative.Number - 1).ToString()); 
            return representative;
        }

        public IList<RepresentativeVO> GetBy(Guid parentId, string code)
        {
            // The DAO returns rows as object arrays, not typed objects.
            IList list = _dao.GetBy(parentId, code);
            IList<RepresentativeVO> representativeList = new List<RepresentativeVO>();
            // A null result from the DAO gives an empty list, never null.
            if (list == null)
                return representativeList;

            // Each row must hold at least 11 columns in this fixed order: id, number, code, local
            // name, English name, note, photo, then cell phone, land phone, fax and email.
            foreach (object[] item in list)
            {
                RepresentativeVO representative = new RepresentativeVO();
                representative.Id = (Guid)item[0];
                representative.Number = Convert.ToInt32(item[1]);
                representative.Code = Convert.ToString(item[2]);
                representative.LocalName = Convert.ToString(item[3]);
                representative.EnglishName = Convert.ToString(item[4]);
                representative.Note = Convert.ToString(item[5]);
                // A null photo column stays null instead of failing the byte-array cast.
                representative.Photo = item[6] != null ? (byte[])item[6] : null;
                // These writes assume a new RepresentativeVO already has a Contact object.
                representative.Contact.CellPhone = Convert.ToString(item[7]);
                representative.Contact.LandPhone = Convert.ToString(item[8]);
                representative.Contact.Fax = Convert.ToString(item[9]);
                representative.Contact.Email = Convert.ToString(item[10]);

                representativeList.Add(representative);
            }

            return representativeList;
        }

        public RepresentativeVO GetDataFromIdReader(RepresentativeVO representative)
        {
            IDCardReaderV2 idReaderObj = new IDCardReaderV2();
            // The card data read by the reader toolkit is what the representative is filled from.
            CardPublicData cardPublicDataObj = idReaderObj.InitializeToolkit();
            FillPublicDataTextFields(cardPublicDataObj,ref representative);
            return representative;
        }

        /// <summary>
        /// The caller's representative object is changed in place and also returned by
        /// GetDataFromIdReader.
        /// </summary>
        private void FillPublicDataTextFields(CardPublicData cardPublicDataObj, ref RepresentativeVO representative)
        {
            #region NonModifiablePublicData
            // If the card has no non-modifiable block, the ID number, names, gender, nationality
            // and birth date keep their current values.
            if (cardPublicDataObj.NonModifiablePublicData != null)
            {
                representative.IdNumber = cardPublicDataObj.IdNumber;

                // A missing name becomes an empty string before NameFormatForIdcardReader is
                // applied, so the formatter is never called on null.
                representative.LocalName= cardPublicDataObj.NonModifiablePublicData.FullNameArabic != null ? cardPublicDataObj.NonModifiablePublicData.FullNameArabic : "";
                representative.LocalName = representative.LocalName.NameFormatForIdcardReader();

                representative.EnglishName = cardPublicDataObj.NonModifiablePublicData.FullNameEnglish != null ? cardPublicDataObj.NonModifiablePublicData.FullNameEnglish : "";
                representative.EnglishName = representative.EnglishName.NameFormatForIdcardReader();

                // Only the exact value "M" gives Male; any other value gives Female.
                if (cardPublicDataObj.NonModifiablePublicData.Gender.Equals("M"))
                    representative.Gender = EmployeeVO.Genders.Male;
                else
                    representative.Gender = EmployeeVO.Genders.Female;
                // The nationality comes from NationalityBE using the Arabic and English
                // nationality names on the card.
                representative.Nationality = new NationalityBE().GetNewByName(cardPublicDataObj.NonModifiablePublicData.NationalityArabic, cardPublicDataObj.NonModifiablePublicData.NationalityEnglish);
                representative.DateOfBirth = Convert.ToDateTime(cardPublicDataObj.NonModifiablePublicData.DateOfBirth);
            }
            #endregion

            // A new contact replaces the existing one, so earlier contact details are lost even if
            // the card has no address blocks.
            ContactVO contact = new ContactVO();
            #region Home Address
            if (cardPublicDataObj.HomeAddress != null)
            {
                contact.CellPhone = cardPublicDataObj.HomeAddress.MobilePhoneNumber;
                // Home address parts are joined with " / ", and empty parts are skipped; area "A",
                // street "S" and flat "12" give "A / S / 12".
                contact.HomeAdrees = cardPublicDataObj.HomeAddress.AreaArabic;
                if (!string.IsNullOrEmpty(cardPublicDataObj.HomeAddress.StreetArabic))
                    contact.HomeAdrees = contact.HomeAdrees + " / " + cardPublicDataObj.HomeAddress.StreetArabic;
                if (!string.IsNullOrEmpty(cardPublicDataObj.HomeAddress.BuildingNameArabic))
                    contact.HomeAdrees = contact.HomeAdrees + " / " + cardPublicDataObj.HomeAddress.BuildingNameArabic;
                if (!string.IsNullOrEmpty(cardPublicDataObj.HomeAddress.FlatNumber))
                    contact.HomeAdrees = contact.HomeAdrees + " / " + cardPublicDataObj.HomeAddress.FlatNumber;
            }
            #endregion

            #region Work Address
            if (cardPublicDataObj.WorkAddress != null)
            {
                contact.Email = cardPublicDataObj.WorkAddress.Email;
                contact.PostCode = cardPublicDataObj.WorkAddress.PoBox;
                contact.LandPhone = cardPublicDataObj.WorkAddress.LandPhoneNumber;
                
                // The work address is only set when the Arabic city is present, and its parts are
                // then joined with two spaces.
                if(!string.IsNullOrEmpty(cardPublicDataObj.WorkAddress.CityArabic))
                    contact.WorkAdrees = cardPublicDataObj.WorkAddress.CityArabic + "  " + cardPublicDataObj.WorkAddress.StreetArabic + "  " + cardPublicDataObj.WorkAddress.BuildingNameArabic;
            }
            #endregion

            // The card holder photo is stored on both the contact and the representative.
            contact.Photo = cardPublicDataObj.CardHolderPhoto.ToArray();
            representative.Contact = contact;
            representative.Photo = cardPublicDataObj.CardHolderPhoto.ToArray(); 
        }

        public string Persist(RepresentativeVO representative)
        {
            // Validation runs before a number is assigned, so a rejected record never takes a
            // number.
            validate(representative);

            // An empty Guid marks a record that has not been saved, and only such a record gets a
            // new number.
            if (representative.Id == new Guid())
                representative.Number = _dao.GetLastNumber();

            // When a customer or supplier is set, a new link record is built on each save and
            // attached before the merge.
            if (representative.CustomerSupplier != null)
            {
                CustomerSupplierRepresentativeVO rec = new CustomerSupplierRepresentativeVO();
                rec.CustomerSupplier = representative.CustomerSupplier;
                rec.Representative = representative;
                representative.CustomerSupplierRepresentative = rec;
            }

            return _dao.Merge(representative);
        }

        public string DeleteCustomerSupplierRepresentative(CustomerSupplierRepresentativeVO customerSupplierRepresentative)
        {
            // The representative is unlinked and merged first, so the link is no longer referenced
            // when it is deleted.
            customerSupplierRepresentative.Representative.CustomerSupplierRepresentative = null;
            _dao.Merge(customerSupplierRepresentative.Representative);

            customerSupplierRepresentative.Representative = null;
            customerSupplierRepresentative.CustomerSupplier = null;

            // The link is reloaded by Id after its references are cleared, and the DAO deletes the
            // loaded copy.
            customerSupplierRepresentative = _dao.getCustSuppRepresentativeById(customerSupplierRepresentative.Id);
            return _dao.Delete(customerSupplierRepresentative);
        }

        private void validate(RepresentativeVO representative)
        {
            //to avoid being child as a parent
            if (representative.Parent != null && representative.Id == representative.Parent.Id)
                throw new BEException(representative.Code.ToString(), BEException.MessageNumber.RepresentativeParent);

            // An empty local name is reported with the same message as a duplicate name.
            if (string.IsNullOrEmpty(representative.LocalName) || _dao.IsExistName(representative))
                throw new BEException(representative.Name, BEException.MessageNumber.NameIsExist);

            if (_dao.IsCodeExist(representative))
                throw new BEException(representative.Code, BEException.MessageNumber.CodeIsExist);
        }

        public string Delete(Guid id)
        {
            RepresentativeVO representative = _dao.GetRepresentativeBy(id);

            // A missing record returns a message instead of throwing.
            if (representative == null)
                return "Object was not found";

            return _dao.Delete(representative);
        }
    }
}
