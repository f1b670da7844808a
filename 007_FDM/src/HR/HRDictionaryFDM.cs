/*
 * Forwards HR dictionary reads, new-entry setup, saves and deletes to HRDictionaryBE. Only the
 * lookup by id goes straight to HRDictionaryDAO, and that lookup may write back through the BE.
 */
using System.Collections.Generic;
using Business.HR;
using Data.DAO.HR;
using Data.VO.HR;

namespace FDM.HR
{
   public class HRDictionaryFDM
    {
       #region get

       public IList<HRDictionaryVO> GetBy(HRDictionaryVO.EntityKinds kind, string code)
       {
           return new HRDictionaryBE().GetBy(kind, code);
       }
       #endregion

       public HRDictionaryVO getNewHRDictionary(HRDictionaryVO.EntityKinds entityKind)
       {
           return new HRDictionaryBE().getNewHRDictionary(entityKind);
       }

       public HRDictionaryVO GetBy(System.Guid id)
       {
           var result = new HRDictionaryDAO().GetBy(id);
           // An insurance salary element with code bs01 that is not marked default is saved again
           // through the BE as soon as it is read. The Persist result string is discarded, and the
           // object that was read is returned.
           if (result.SalaryElementKind.Equals(HRDictionaryVO.SalaryElementKinds.InsuranceElement) && result.Code.Equals("bs01") && !result.IsDefault)
           {
               new HRDictionaryBE().Persist(result);
           }
           return result;
       }

       #region Persist
       public string Persist(HRDictionaryVO instanse)
       {
           return new HRDictionaryBE().Persist(instanse);
       }
       #endregion

       #region Delete
       public string Delete(HRDictionaryVO instanse)
       {
           return new HRDictionaryBE().Delete(instanse);
       }

        #endregion

    }
}
