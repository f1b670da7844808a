using System.Collections.Generic;
using Data.VO.Revision;
using Data.VO.Store;

namespace Data.DAO.Revision
{
    /// <summary>
    /// The change history of entities, read from the user tracker records of each entity.
    /// </summary>
    public class RevisionDAO : RepositoryBase
    {
        public IList<RevisionVO> GetRevisionsById(EntityBase entityBase)
        {
            IList<UserTrackerVO> trackers = Session.CreateQuery(@"
			FROM UserTrackerVO as tracker
			WHERE tracker.EntityId = :entityId
			Order BY tracker.EventDate
			")
            .SetParameter("entityId", entityBase.Id)
            .List<UserTrackerVO>();

            IList<RevisionVO> revisions = new List<RevisionVO>();
            int number = 1;
            foreach (UserTrackerVO tracker in trackers)
            {
                revisions.Add(new RevisionVO
                {
                    RevisionNumber = number++,
                    EntityId = tracker.EntityId,
                    ClassName = tracker.ClassName,
                    RevisionDate = tracker.EventDate,
                    User = tracker.UserEdited,
                    Comments = tracker.Comments
                });
            }
            return revisions;
        }

        /// <summary>
        /// The invoice the revision belongs to, as stored now.
        /// </summary>
        public InvoiceVO GetInvoiceRevision(RevisionVO revision)
        {
            return Session.Get<InvoiceVO>(revision.EntityId);
        }
    }
}
