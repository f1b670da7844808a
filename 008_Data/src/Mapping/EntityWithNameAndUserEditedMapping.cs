namespace Data.Mapping
{
    /// <summary>
    /// Mapping of an entity with local and English names that keeps the user who saved it last.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class EntityWithNameAndUserEditedMapping<T> : EntityWithNameMapping<T>
        where T : AppBaseEntity
    {
        public EntityWithNameAndUserEditedMapping()
            : base()
        {
            this.References(e => e.UserEdited, "UserEdited").Cascade.None();
        }
    }
}
