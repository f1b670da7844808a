/*
 * Front for classifications, which come in several ClassificationTypes. Creating, saving and
 * deleting go through a new ClassificationBE, and lookups by id or search go through a new
 * ClassificationDAO. Each call builds its own instance.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FDM.Commons
{
    public class ClassificationFDM : FDMBase
    {
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }

            public Data.VO.Commons.ClassificationVO.ClassificationTypes ClassificationType { get; set; }

         
        }
        public string Delete(Data.VO.Commons.ClassificationVO classification)
        {
            return new Business.Commons.ClassificationBE().Delete(classification);
        }
        /// <summary>
        /// Returns a Task, so the result string exists only once the caller awaits it; this method
        /// itself does not wait.
        /// </summary>
        public Task<string> Persist(Data.VO.Commons.ClassificationVO classification)
        {
            return new Business.Commons.ClassificationBE().Persist(classification);
        }

        /// <summary>
        /// The requested type is passed to the BE unchanged.
        /// </summary>
        public Data.VO.Commons.ClassificationVO GetNew(Data.VO.Commons.ClassificationVO.ClassificationTypes classificationType)
        {
            return new Business.Commons.ClassificationBE().GetNew(classificationType);
        }
        public Data.VO.Commons.ClassificationVO GetClassificationBy(Guid classificationId)
        {
            return new Data.DAO.Commons.ClassificationDAO().GetBy(classificationId);
        }
        public IList<Data.VO.Commons.ClassificationVO> GetAllBy(Search search)
        {
            // Filters by the inherited Code and by ClassificationType.
            return new Data.DAO.Commons.ClassificationDAO().GetAllBy(search.Code,search.ClassificationType);
        }


    }
}
