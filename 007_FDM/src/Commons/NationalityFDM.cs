/*
 * Front for nationalities. A blank record, saving and deleting come from a new NationalityBE, and
 * lookup by id comes from a new NationalityDAO, with each result returned as is.
 */
using System;

namespace FDM.Commons
{
    public class NationalityFDM : FDMBase
    {
       
        public string Delete(Data.VO.Commons.NationalityVO nationality)
        {
            return new Business.Commons.NationalityBE().Delete(nationality);
        }

        public string Persist(Data.VO.Commons.NationalityVO nationality)
        {

            return new Business.Commons.NationalityBE().Persist(nationality);
        }

        public Data.VO.Commons.NationalityVO GetNewNationality()
        {
            return new Business.Commons.NationalityBE().GetNewNationality();
        }

        public Data.VO.Commons.NationalityVO GetNationalityBy(Guid id)
        {
            return new Data.DAO.Commons.NationalityDAO().GetNationalityBy(id);
        }
    }
}
