// Stand-in for NHibernate.Envers (NHibernate.Envers.Configuration.Attributes): the auditing
// attributes that the entities carry. They only mark classes and members; no audit tables are kept.
using System;

namespace NHibernate.Envers.Configuration.Attributes
{
    /// <summary>
    /// How relations of an audited entity to other entities are audited.
    /// </summary>
    public enum RelationTargetAuditMode
    {
        Audited,
        NotAudited
    }

    /// <summary>
    /// Marks an entity class or property as audited.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class AuditedAttribute : Attribute
    {
        public AuditedAttribute()
        {
            TargetAuditMode = RelationTargetAuditMode.Audited;
        }

        public RelationTargetAuditMode TargetAuditMode { get; set; }

        public bool WithModifiedFlag { get; set; }
    }

    /// <summary>
    /// Marks a property that is left out of auditing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class NotAuditedAttribute : Attribute
    {
    }
}
