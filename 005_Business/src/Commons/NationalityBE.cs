/*
 * Applies the business rules for nationality records, and each method creates its own
 * NationalityDAO for the call. Persist rejects a record with an empty local name or a name the DAO
 * reports as taken, and gives a new record (empty Id) the DAO's last number before saving.
 * GetNewNationality fills Number and Code in advance from that same number.
 */
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.VO.Accounts;
using Data.VO.Commons;
using System;


namespace Business.Commons
{
    public class NationalityBE
    {
        public string Persist(NationalityVO nationality)
        {
            NationalityDAO nationalityDAO = new NationalityDAO();

            // An empty LocalName raises the same NameExist error as a duplicate name does.
            if (string.IsNullOrEmpty(nationality.LocalName) || nationalityDAO.IsExistName(nationality))
            {
                throw new BEException(nationality.Name, BEException.MessageNumber.NameExist);
            }
            // Only new records are numbered here, so a record being edited keeps its number.
            if (nationality.Id == Guid.Empty)
            {
                nationality.Number = nationalityDAO.getLastNumber();
            }
            return nationalityDAO.Persist(nationality);
        }

        public string Delete(NationalityVO nationality)
        {
            return new NationalityDAO().Delete(nationality);
        }

        public NationalityVO GetNewNationality()
        {
            NationalityDAO nationalityDAO = new NationalityDAO();
            NationalityVO nationality = new NationalityVO();
            nationality.Number = nationalityDAO.getLastNumber();
            // Code is the number as text, so Number 12 gives Code "12".
            nationality.Code = nationality.Number.ToString();
            return nationality;
        }

        internal NationalityVO GetNewByName(string arabicNationality, string nationality)
        {
            return new NationalityDAO().GetNewByName(arabicNationality, nationality);
        }
    }

}
