/*
 * Returns the revision history recorded for one entity by passing it to a new RevisionDAO. Nothing
 * is cached or filtered here.
 */
using System.Collections.Generic;
using Accounts = Data.VO.Accounts;
using Store = Data.VO.Store;
using Settings = Data.VO.Settings;
using UserAccess = Data.VO.UserAccess;
using Schedular = Data.VO.Schedular;

using Business;
using Business.Accounts;
using StoreBE = Business.Store;
using UserAccessBE = Business.UserAccess;
using SettingsBE = Business.Settings;
using SchedularBE = Business.Schedular;

using Data;
using Data.DAO.Revision;

namespace FDM.Revision
{
    public class RevisionFDM : FDMBase
    {
        /// <summary>
        /// Any class derived from EntityBase can be passed.
        /// </summary>
        public IList<Data.VO.Revision.RevisionVO> GetRevisionsById(EntityBase entityBase)
        {
            Data.DAO.Revision.RevisionDAO revisionDAO = new Data.DAO.Revision.RevisionDAO();
            return revisionDAO.GetRevisionsById(entityBase);
        }
    }
}
