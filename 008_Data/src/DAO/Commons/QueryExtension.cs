using System;

namespace Data.DAO.Commons
{
    /// <summary>
    /// Queries any DAO can run for any entity type.
    /// </summary>
    public static class QueryExtension
    {
        /// <summary>
        /// The entity of type T with this id through the DAO's session; null when there is none.
        /// </summary>
        public static T GetEntityById<T>(this RepositoryBase dao, Guid id) where T : class
        {
            return RepositoryBase.Session.Get<T>(id);
        }
    }
}
