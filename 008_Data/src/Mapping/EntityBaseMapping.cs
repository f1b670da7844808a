using FluentNHibernate.Mapping;

namespace Data
{
    /// <summary>
    /// Base mapping of every entity: Guid ids generated as GuidComb, the creation date and the
    /// hold flag. Tables take the class names and columns the property names.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class EntityBaseMapping<T> : ClassMap<T>
        where T : AppBaseEntity
    {
        public EntityBaseMapping()
        {
            this.Id(e => e.Id).GeneratedBy.GuidComb();
            this.Map(e => e.CreatedDate);
            this.Map(e => e.IsOnHold);
            this.OptimisticLock.Version().DynamicUpdate();
        }
    }
}
