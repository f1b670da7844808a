using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using NHibernate;

namespace Data.DAO
{
    /// <summary>
    /// Base of every DAO: one static session on the current connection's session factory, shared
    /// by all DAOs, and the save, merge, delete and update helpers that the business layer calls.
    /// Each helper runs in its own transaction and returns a message: the saved entity's name
    /// followed by a success text, or the error message when the transaction is rolled back.
    /// </summary>
    public class RepositoryBase
    {
        private static ISession _session;

        /// <summary>
        /// The shared session; a closed or missing session is reopened from the current factory.
        /// </summary>
        public static ISession Session
        {
            get
            {
                if (_session == null || !_session.IsOpen)
                {
                    _session = SessionFactoryGenerator.OpenSession();
                }
                return _session;
            }
            set
            {
                _session = value;
            }
        }

        private static IStatelessSession _statelessSession;

        /// <summary>
        /// A shared stateless session for read-only report queries (nothing is cached or tracked).
        /// </summary>
        public static IStatelessSession StatelessSession
        {
            get
            {
                if (_statelessSession == null || !_statelessSession.IsOpen)
                {
                    _statelessSession = SessionFactoryGenerator.OpenStatelessSession();
                }
                return _statelessSession;
            }
        }

        /// <summary>
        /// A new short-lived session of its own, for the caller to dispose.
        /// </summary>
        protected static ISession getSession()
        {
            return SessionFactoryGenerator.OpenSession();
        }

        /// <summary>
        /// Closes the shared session, so the next use opens a fresh one.
        /// </summary>
        public static void SessionClose()
        {
            if (_session != null)
            {
                if (_session.IsOpen)
                    _session.Close();
                _session.Dispose();
                _session = null;
            }
            if (_statelessSession != null)
            {
                _statelessSession.Dispose();
                _statelessSession = null;
            }
        }

        /// <summary>
        /// Detaches every loaded entity from the shared session.
        /// </summary>
        public static void SessionClear()
        {
            if (_session != null && _session.IsOpen)
            {
                _session.Clear();
            }
        }

        public static void Evict(object entity)
        {
            if (entity != null && _session != null && _session.IsOpen && Session.Contains(entity))
            {
                Session.Evict(entity);
            }
        }

        /// <summary>
        /// Reloads the entity's state from the database when the session holds it.
        /// </summary>
        public static void RefreshEntity(EntityBase entity)
        {
            if (entity != null && entity.Id != Guid.Empty && Session.Contains(entity))
            {
                Session.Refresh(entity);
            }
        }

        protected static string SavedMessage(EntityBase entity)
        {
            string name = (entity as AppBaseEntity)?.Name;
            return AppBaseEntity.RightToLeft ? name + "\n تم الحفظ بنجاح" : name + " was Saved successfully";
        }

        protected static string DeletedMessage(EntityBase entity)
        {
            string name = (entity as AppBaseEntity)?.Name;
            return AppBaseEntity.RightToLeft ? name + "\n تم الحذف بنجاح" : name + " was Deleted successfully";
        }

        /// <summary>
        /// Runs the action in a transaction on the shared session. On failure the transaction is
        /// rolled back, the session closed (the next use opens a new one) and the error returned
        /// as the message.
        /// </summary>
        protected string RunInTransaction(Func<ISession, string> action)
        {
            ISession session = Session;
            ITransaction transaction = session.BeginTransaction();
            try
            {
                restoreReplacedLists(session);
                string message = action(session);
                session.Flush();
                transaction.Commit();
                return message;
            }
            catch (Exception ex)
            {
                if (transaction.IsActive)
                    transaction.Rollback();
                // A session that failed to flush is not used again.
                SessionClose();
                Exception inner = ex;
                while (inner.InnerException != null)
                    inner = inner.InnerException;
                return inner == ex ? ex.Message : ex.Message + "\n" + inner.Message;
            }
            finally
            {
                transaction.Dispose();
            }
        }

        /// <summary>
        /// A loaded entity whose mapped list the save replaced by a new list (the business layer
        /// filters or rebuilds its lists so, written for a save that copies the record onto the
        /// stored one) gets the new list's items in its loaded list again, which the session
        /// tracks: a replaced all-delete-orphan list fails the flush.
        /// </summary>
        static void restoreReplacedLists(ISession session)
        {
            var entries = session.GetSessionImplementation().PersistenceContext.CollectionEntries;
            foreach (System.Collections.DictionaryEntry entry in new System.Collections.Hashtable(entries))
            {
                var loaded = entry.Key as System.Collections.IList;
                var persister = ((NHibernate.Engine.CollectionEntry)entry.Value).LoadedPersister;
                object owner = ((NHibernate.Collection.IPersistentCollection)entry.Key).Owner;
                if (loaded == null || persister == null || owner == null || !session.Contains(owner))
                    continue;
                var metadata = (NHibernate.Metadata.IClassMetadata)persister.OwnerEntityPersister;
                string property = persister.Role.Substring(persister.OwnerEntityPersister.EntityName.Length + 1);
                // A list the save set to null (stored as none) empties the loaded one.
                var list = metadata.GetPropertyValue(owner, property) ?? new object[0];
                if (!(list is System.Collections.IEnumerable) || list is NHibernate.Collection.IPersistentCollection)
                    continue;
                var items = new System.Collections.ArrayList();
                foreach (object item in (System.Collections.IEnumerable)list)
                    items.Add(item);
                loaded.Clear();
                foreach (object item in items)
                    loaded.Add(item);
                metadata.SetPropertyValue(owner, property, loaded);
            }
        }

        /// <summary>
        /// The signed-in user (once saved) is recorded as the one who edited the saved entity; the
        /// cash up reads a cashier's invoices by it.
        /// </summary>
        static void stampUserEdited(EntityBase entity)
        {
            if (entity is AppBaseEntity edited && AppBaseEntity.UserCurrentStatic != null && AppBaseEntity.UserCurrentStatic.Id != Guid.Empty)
                edited.UserEdited = AppBaseEntity.UserCurrentStatic;
        }

        public string Persist(EntityBase entity)
        {
            stampUserEdited(entity);
            return RunInTransaction(session =>
            {
                session.SaveOrUpdate(entity);
                return SavedMessage(entity);
            });
        }

        public Task<string> PersistAsync(EntityBase entity)
        {
            return Task.FromResult(Persist(entity));
        }

        /// <summary>
        /// Copies the entity's state onto the persistent instance (saving a new one when its id is
        /// empty); the passed object stays detached and takes the stored instance's id.
        /// </summary>
        public string Merge(EntityBase entity)
        {
            stampUserEdited(entity);
            return RunInTransaction(session =>
            {
                entity.Id = session.Merge(entity).Id;
                return SavedMessage(entity);
            });
        }

        public string Delete(EntityBase entity)
        {
            return RunInTransaction(session =>
            {
                session.Delete(session.Contains(entity) || entity.Id == Guid.Empty ? entity : session.Merge(entity));
                return DeletedMessage(entity);
            });
        }

        public string PersistList(IEnumerable<EntityBase> list)
        {
            return RunInTransaction(session =>
            {
                StringBuilder message = new StringBuilder();
                foreach (EntityBase entity in list)
                {
                    session.SaveOrUpdate(entity);
                    message.AppendLine(SavedMessage(entity));
                }
                return message.ToString();
            });
        }

        public string MergeList(IEnumerable<EntityBase> list)
        {
            return RunInTransaction(session =>
            {
                StringBuilder message = new StringBuilder();
                foreach (EntityBase entity in list)
                {
                    entity.Id = session.Merge(entity).Id;
                    message.AppendLine(SavedMessage(entity));
                }
                return message.ToString();
            });
        }

        public string DeleteList(IEnumerable<EntityBase> list)
        {
            return RunInTransaction(session =>
            {
                StringBuilder message = new StringBuilder();
                foreach (EntityBase entity in list)
                {
                    if (entity.Id == Guid.Empty)
                        continue;
                    session.Delete(session.Contains(entity) ? entity : session.Merge(entity));
                    message.AppendLine(DeletedMessage(entity));
                }
                return message.ToString();
            });
        }

        /// <summary>
        /// Writes one property of a stored entity with an HQL update (value as a parameter) and
        /// sets it on the object as well.
        /// </summary>
        public string Update(EntityBase entity, string propertyName, object value)
        {
            return UpdateWhere(entity, propertyName, value, null);
        }

        /// <summary>
        /// Like Update, with an extra HQL condition on the entity (alias-free property names, for
        /// example "RequestType IS NULL").
        /// </summary>
        public string UpdateWhere(EntityBase entity, string propertyName, object value, string condition)
        {
            // A screen closed before it held a record (an invoice screen with no invoice type) has nothing to write.
            if (entity == null)
                return string.Empty;
            Type type = NHibernate.NHibernateUtil.GetClass(entity);
            var property = type.GetProperty(propertyName);
            return RunInTransaction(session =>
            {
                string hql = "UPDATE " + type.Name + " SET " + propertyName + " = :value WHERE Id = :id";
                if (!string.IsNullOrEmpty(condition))
                    hql += " AND (" + condition + ")";
                IQuery query = session.CreateQuery(hql).SetParameter("id", entity.Id);
                if (value == null)
                    query.SetParameter("value", null, property != null ? NHibernate.Type.TypeFactory.HeuristicType(property.PropertyType) : NHibernate.NHibernateUtil.String);
                else
                    query.SetParameter("value", value);
                int count = query.ExecuteUpdate();
                if (count > 0 && property != null && property.CanWrite)
                    property.SetValue(entity, value);
                return SavedMessage(entity);
            });
        }

        public T GetEntityById<T>(Guid id) where T : class
        {
            return Session.Get<T>(id);
        }

        private static string EntityName(Type type)
        {
            Type entityType = type;
            while (entityType != null && entityType.Name.Contains("Proxy") && entityType.BaseType != null)
                entityType = entityType.BaseType;
            return entityType.Name;
        }

        /// <summary>
        /// True when another entity of the given type (a different id) already has this local
        /// name.
        /// </summary>
        public bool IsNameExist(Type type, Guid id, string localName)
        {
            long count = Session.CreateQuery("SELECT COUNT(*) FROM " + EntityName(type) + " as entity WHERE entity.LocalName = :name AND entity.Id <> :id")
                .SetParameter("name", localName)
                .SetParameter("id", id)
                .UniqueResult<long>();
            return count > 0;
        }

        /// <summary>
        /// True when another entity of the given type (a different id) has this value in the
        /// property (Code by default); condition adds HQL on the alias "entity", for example
        /// "AND entity.Kind = 'Fee'".
        /// </summary>
        public bool IsCodeExist(Type type, Guid id, string code, string propertyName = "Code", string condition = "")
        {
            long count = Session.CreateQuery("SELECT COUNT(*) FROM " + EntityName(type) + " as entity WHERE entity." + propertyName + " = :code AND entity.Id <> :id " + condition)
                .SetParameter("code", code)
                .SetParameter("id", id)
                .UniqueResult<long>();
            return count > 0;
        }

        /// <summary>
        /// The next number of the given entity type: the highest Number plus one, 1 when there is
        /// none.
        /// </summary>
        public int GetLastNumber(Type type)
        {
            return Session.CreateQuery("SELECT MAX(entity.Number) FROM " + EntityName(type) + " as entity")
                .UniqueResult<int?>().GetValueOrDefault() + 1;
        }

        /// <summary>
        /// The next code of the given entity type: the next number as text.
        /// </summary>
        public string GetLastCode(Type type)
        {
            return GetLastNumber(type).ToString();
        }
    }
}
