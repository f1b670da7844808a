using System;
using Data.VO.Commons;

namespace Data
{
    /// <summary>
    /// Root of every persisted entity: the Guid id that the mappings generate, the hold flag and
    /// the report search parameter that print dialogs pass to the rows.
    /// </summary>
    public abstract class EntityBase
    {
        public virtual Guid Id { get; set; }

        public virtual bool IsOnHold { get; set; }

        /// <summary>
        /// Not mapped: filled by the print dialog so that reports can show the search range.
        /// </summary>
        public virtual SearchParameterVO SearchParameter { get; set; }

        /// <summary>
        /// Not mapped: the company (main branch) header that reports print with the row.
        /// </summary>
        public virtual BranchVO Company { get; set; }
    }
}
