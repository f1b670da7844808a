using FluentNHibernate.Mapping;

namespace Data.Mapping
{
    /// <summary>
    /// Mapping of an entity identified by its Guid id only (GuidComb), with its creation date and
    /// hold flag, without names or editing user. Tables take the class names and columns the
    /// property names.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class EntityWithIdMapping<T> : ClassMap<T>
        where T : AppBaseEntity
    {
        public EntityWithIdMapping()
        {
            this.Id(e => e.Id).GeneratedBy.GuidComb();
            this.Map(e => e.CreatedDate);
            this.Map(e => e.IsOnHold);
            this.OptimisticLock.Version().DynamicUpdate();
        }
    }
}
