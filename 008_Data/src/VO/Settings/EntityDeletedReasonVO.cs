namespace Data.VO.Settings
{
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// Asks for a reason when a record of the named entity (for example "VoucherVO") is deleted,
    /// while IsActive.
    /// </summary>
    [Audited]
    public class EntityDeletedReasonVO : AppBaseEntity
    {
        public virtual string EntityName { get; set; }

        public virtual bool IsActive { get; set; }
    }

    public class EntityDeletedReasonMap : EntityWithNameMapping<EntityDeletedReasonVO>
    {
        public EntityDeletedReasonMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.EntityName);
            Map(e => e.IsActive);
        }
    }
}
