/*
 * Front for branches. Lookup by id and text search go directly to a new BranchDAO, while creating
 * a new record, saving and deleting pass through a new BranchBE. Each result or message string is
 * returned unchanged.
 */
using System;
using System.Collections.Generic;

namespace FDM.Commons
{
    public class BranchFDM : FDMBase
    {
        public Data.VO.Commons.BranchVO GetById(Guid id)
        {
            return new Data.DAO.Commons.BranchDAO().GetBy(id);
        }

        public string Delete(Guid id)
        {
            return new Business.Commons.BranchBE().Delete(id);
        }

        public IList<Data.VO.Commons.BranchVO> GetByAll(string str)
        {
            return new Data.DAO.Commons.BranchDAO().GetByAll(str);
        }

        public Data.VO.Commons.BranchVO GetNew()
        {
            return new Business.Commons.BranchBE().GetNew();
        }

        public string Persist(Data.VO.Commons.BranchVO branch)
        {
            
            return new Business.Commons.BranchBE().Persist(branch);
        }
    }
}
