using System;
using FluentNHibernate;
using FluentNHibernate.Mapping;
using System.Linq.Expressions;
using NHibernate.Mapping.ByCode;
using FluentNHibernate.Cfg;
using NHibernate.Envers.Configuration.Fluent;

namespace Data.Mapping
{
    /// <summary>
    /// Represents an Entity with a CreatedDate field
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class EntityWithCreatedDateMapping<T> : ClassMap<T>
        where T : AppBaseEntity
    {
        /// <summary>
        /// Base mapping for entities with a CreatedDate; every subclass inherits caching, Guid ids
        /// and versioning.
        /// </summary>
        public EntityWithCreatedDateMapping()
        {
            this.Cache.NonStrictReadWrite();
            // GuidComb ids are Guids with a time-ordered part, which keeps index inserts mostly
            // sequential.
            this.Id(e => e.Id).GeneratedBy.GuidComb();

            this.Map(e => e.CreatedDate);

            //auto-generate version column (used for optimistic lock)
            this.OptimisticLock.Version().DynamicUpdate();
        }
    }
}
