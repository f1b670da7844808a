namespace Data.Mapping
{
    /// <summary>
    /// Mapping of an entity identified by its Guid id only, without names or editing user.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class EntityWithIdMapping<T> : EntityBaseMapping<T>
        where T : AppBaseEntity
    {
        public EntityWithIdMapping()
            : base()
        {
        }
    }
}
