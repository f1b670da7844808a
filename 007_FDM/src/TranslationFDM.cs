/*
 * Reads translations for a form, optionally for one property, through TranslationDAO; it saves or
 * deletes whole lists through TranslationBE and returns that layer's string result.
 */
using Business;
using Data.DAO;
using Data.VO;
using System;
using System.Collections.Generic;

namespace FDM
{
    public class TranslationFDM : FDMBase
    {
        public IList<TranslationVO> GetByFormID(String formID, String propertyID = null)
        {
            TranslationDAO translationDAO = new TranslationDAO();

            return translationDAO.GetByFormID(formID, propertyID);
        }

        /// <summary>
        /// The whole list goes to the business layer in a single call.
        /// </summary>
        public string Persist(IList<TranslationVO> translations)
        {
            TranslationBE translationBE = new TranslationBE();

            return translationBE.Persist(translations);
        }

        public String Delete(IList<TranslationVO> translations)
        {
            TranslationBE translationBE = new TranslationBE();

            return translationBE.Delete(translations);
        }
    }
}
