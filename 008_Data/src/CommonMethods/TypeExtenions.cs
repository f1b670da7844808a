/*
 * Swaps NHibernate lazy proxies of EntityBase entities for objects loaded by Id through the shared
 * RepositoryBase.Session, either singly or in place within a list. Here a proxy is detected by its
 * runtime type name containing "Proxy". UnproxyList instead asks NHibernate's own proxy helper and
 * only forces initialization.
 */
using NHibernate.Proxy;
using System.Collections.Generic;
using Data.DAO;
using System.Linq;

namespace Data.CommonMethods
{
    public static class TypeExtenions
    {
        public static T Unproxy<T>(this T entity) where T : EntityBase
        {
            if (entity == null)
            {
                return entity;
            }

            if (entity.IsProxy())
            {
                entity = RepositoryBase.Session.Get<T>(entity.Id);
                return entity;
            }

            return entity;

        }

        /// <summary>
        /// The list is modified in place, so it must be writable, and it must not hold null items.
        /// </summary>
        public static void UnproxyEntityList<T>(this IList<T> list) where T : EntityBase
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].IsProxy())
                {
                    list[i] = RepositoryBase.Session.Get<T>(list[i].Id);
                }
            }
        }
        /// <summary>
        /// Any type whose name contains "Proxy" matches, even one that is not an NHibernate proxy.
        /// </summary>
        public static bool IsProxy(this EntityBase entity)
        {
            if (entity.GetType().Name.Contains("Proxy"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Forces each proxy to load, but the items themselves stay proxies; returns the same list.
        /// </summary>
        public static IList<T> UnproxyList<T>(this IList<T> source)
        {
            foreach (var item in source)
            {
                if (NHibernateProxyHelper.IsProxy(item))
                {
                    ((INHibernateProxy)item).HibernateLazyInitializer.GetImplementation();
                }
            }
            return source;
        }
    }
}
