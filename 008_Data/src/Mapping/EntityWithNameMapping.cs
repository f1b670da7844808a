namespace Data.Mapping
{
    /// <summary>
    /// Mapping of an entity with a local and an English name.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class EntityWithNameMapping<T> : EntityWithIdMapping<T>
        where T : AppBaseEntity
    {
        public EntityWithNameMapping()
            : base()
        {
            this.Map(e => e.LocalName);
            this.Map(e => e.EnglishName);
        }
    }
}
