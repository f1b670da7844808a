using System;
using System.Collections.Generic;
using Data.VO.Commons;

namespace Data.DAO.Commons
{
    public class FileDAO : RepositoryBase
    {
        /// <summary>
        /// The files linked to one record.
        /// </summary>
        public IList<FileVO> GetFiles(Guid ownerId)
        {
            return Session.CreateQuery(@"
			FROM FileVO as file
			WHERE file.OwnerId = :ownerId
			Order BY file.CreatedDate
			")
            .SetParameter("ownerId", ownerId)
            .List<FileVO>();
        }
    }
}
