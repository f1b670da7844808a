using System;

namespace Data.VO.Revision
{
    /// <summary>
    /// One recorded change of an entity (not stored itself): which entity, when, by whom and what
    /// happened.
    /// </summary>
    public class RevisionVO
    {
        public virtual int RevisionNumber { get; set; }

        public virtual Guid EntityId { get; set; }

        public virtual string ClassName { get; set; }

        public virtual DateTime RevisionDate { get; set; }

        public virtual UserVO User { get; set; }

        public virtual string Comments { get; set; }
    }
}
