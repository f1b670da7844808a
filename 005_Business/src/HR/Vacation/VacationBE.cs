/*
 * Manages vacation types: it creates a new type with its number and code from the DAO, checks that
 * the code is unused and that the local name is present and unused before saving, and deletes
 * without checks.
 */
using Business.Tools;
using Data.DAO.Commons;
using Data.DAO.HR.Vacation;
using Data.VO.HR.Vacation;

namespace Business.HR.Vacation
{
    public class VacationBE
    {
        private VacationDAO _dao = new VacationDAO();

        /// <summary>
        /// The last stored code is passed through StringLib.GetLastDigit to produce the new code;
        /// Persist checks it for uniqueness later.
        /// </summary>
        public VacationVO getNewVacation()
        {
            var vacation = new VacationVO();
            vacation.Number = _dao.GetLastNumber(vacation.GetType());
            vacation.Code = _dao.GetLastCode(vacation.GetType());
            vacation.Code = StringLib.GetLastDigit(vacation.Code);

            return vacation;
        }

        public string Persist(VacationVO vacation)
        {
            validate(vacation);
            return _dao.Persist(vacation);
        }

        private void validate(VacationVO vacation)
        {
            if (_dao.IsCodeExist(vacation.GetType(), vacation.Id, vacation.Code))
                throw new BEException(vacation.Code, BEException.MessageNumber.FieldIsExist);

            // A missing local name and a duplicate one raise the same NameIsExist error.
            if (string.IsNullOrEmpty(vacation.LocalName) || _dao.IsNameExist(vacation.GetType(), vacation.Id, vacation.LocalName))
                throw new BEException(vacation.Code, BEException.MessageNumber.NameIsExist);
        }

        public string Delete(VacationVO vacation)
        {
            return _dao.Delete(vacation);
        }
    }
}
