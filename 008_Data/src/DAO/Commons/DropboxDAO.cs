/*
 * Reads the single Dropbox settings record. UniqueResult returns null when the table is empty and
 * throws when it holds more than one row.
 */
using Data.VO.Commons;

namespace Data.DAO.Commons
{
    public class DropboxDAO : RepositoryBase
    {
        public DropboxVO getGetDropbox()
        {
            return Session
                .CreateQuery(@"
			FROM DropboxVO as dropbox
			")
            .SetCacheable(true)
            .UniqueResult<DropboxVO>();
        }
    }
}
