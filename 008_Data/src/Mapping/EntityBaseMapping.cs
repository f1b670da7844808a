using Data.Mapping;

namespace Data
{
    /// <summary>
    /// Base mapping with every common column: Guid id, creation date, hold flag, local and
    /// English names and the user who saved the entity last.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class EntityBaseMapping<T> : EntityWithNameAndUserEditedMapping<T>
        where T : AppBaseEntity
    {
    }
}
