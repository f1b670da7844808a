/*
 * Saves and deletes lists of translations through TranslationDAO, filling in a missing number and
 * code before saving.
 */
using System.Collections.Generic;

using Data.VO;
using Data.DAO;

namespace Business
{
    public class TranslationBE : BaseBE<TranslationVO>
    {
        public string Persist(IList<TranslationVO> translations)
        {
            TranslationDAO TranslationDAO = new TranslationDAO();
            // The number is fetched once per call, so every unnumbered translation in the list
            // gets the same value; with 7, each one gets 7, and each null Code becomes "7".
            int number = TranslationDAO.GetLastNumber();
            foreach (TranslationVO translation in translations)
            {
                if(translation.Number == 0)
                {
                    translation.Number = number;
                }

                if(translation.Code == null)
                {
                    translation.Code = number.ToString();
                }
            }
            // Whatever string the DAO returns is passed straight back to the caller.
            return TranslationDAO.PersistList(translations);
        }

        public string Delete(IList<TranslationVO> translations)
        {
            TranslationDAO TranslationDAO = new TranslationDAO();
            TranslationDAO.DeleteList(translations);
            // This fixed reply is returned once DeleteList returns.
            return "Translation has been deleted";
        }
    }
}
