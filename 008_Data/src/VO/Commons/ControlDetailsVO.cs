/*
 * Defines ControlDetailsVO, one control's stored layout under a ControlVO, and its map; Envers
 * keeps each change as a revision.
 */
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Commons
{
    /// <summary>
    /// Position, size, visibility and read-only state of one control of a saved form layout.
    /// </summary>
    [Audited]
    public class ControlDetailsVO : AppBaseEntity
    {
        public virtual ControlVO ControlParent { get; set; }

        public virtual string ControlID { get; set; }

        public virtual int LocationX { get; set; }

        public virtual int LocationY { get; set; }

        public virtual int Width { get; set; }

        public virtual int Height { get; set; }

        /// <summary>
        /// New controls start visible; IsShow must be set to false to hide one.
        /// </summary>
        public virtual bool IsShow { get; set; } = true;

        public virtual bool IsReadOnly { get; set; }
    }

    public class ControlDetailsMap : EntityWithNameMapping<ControlDetailsVO>
    {
        public ControlDetailsMap()
        {
            Map(e => e.ControlID);
            Map(e => e.LocationX);
            Map(e => e.LocationY);
            Map(e => e.Width);
            Map(e => e.Height);
            Map(e => e.IsShow);
            Map(e => e.IsReadOnly);
            // The parent form layout loads with each detail instead of as a lazy proxy.
            References(e => e.ControlParent, "ControlParent").Cascade.None().Not.LazyLoad();
        }
    }
}
