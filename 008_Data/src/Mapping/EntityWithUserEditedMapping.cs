namespace Data.Mapping
{
    /// <summary>
    /// Mapping of an entity that keeps the user who saved it last.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class EntityWithUserEditedMapping<T> : EntityWithIdMapping<T>
        where T : AppBaseEntity
    {
        public EntityWithUserEditedMapping()
            : base()
        {
            this.References(e => e.UserEdited, "UserEdited").Cascade.None();
        }
    }
}
