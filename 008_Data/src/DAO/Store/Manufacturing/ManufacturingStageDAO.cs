/*
 * Looks up manufacturing stages, either as a code-substring projection of id, code, number and
 * names, or as a single entity by id.
 */
using System.Collections;
using Data.VO.Store.Manufacturing;

namespace Data.DAO.Store.Manufacturing
{
    public class ManufacturingStageDAO : RepositoryBase
    {
        /// <summary>
        /// Returns object arrays whose columns follow the SELECT order; a null code becomes "%%".
        /// </summary>
        public IList GetManufacturingStagesBy(string code)
        {
            return Session.CreateQuery(@"
            SELECT mStage.Id,mStage.Code,mStage.Number,mStage.LocalName,mStage.EnglishName
			FROM ManufacturingStageVO as mStage
			WHERE
			mStage.Code LIKE :code
			")
                    .SetParameter("code", "%" + code + "%")
                    .SetReadOnly(true)
                    .List();
        }

        /// <summary>
        /// Returns the stage whose Id matches, or null when none does; UniqueResult throws if more
        /// than one row matches.
        /// </summary>
        public ManufacturingStageVO GetManufacturingStageBy(System.Guid manufacturingStageId)
        {
            return Session.CreateQuery(@"
			FROM ManufacturingStageVO as mStage
			WHERE
			mStage.Id LIKE :manufacturingStageId
			")
                    .SetParameter("manufacturingStageId", manufacturingStageId)
                    .UniqueResult<ManufacturingStageVO>();
        }
    }
}
