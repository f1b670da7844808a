using System;
using NHibernate;

namespace Data.DAO.Commons
{
    /// <summary>
    /// Puts a stored record on hold (being edited elsewhere) for the signed-in user and releases it again.
    /// </summary>
    public class ObjectStateDAO : RepositoryBase
    {
        /// <summary>
        /// The screen keeps the session it loaded the record in, for the record's lazy references and
        /// with the grid's blank new line in the record's lines; the rest of the program goes on in a
        /// new shared session, where the record is saved by merging it as a detached one.
        /// </summary>
        public string SetObjectOnHold(EntityBase entity)
        {
            Session = null;
            return hold(entity, true, AppBaseEntity.UserCurrentStatic);
        }

        public string SetObjectRelease(EntityBase entity)
        {
            // Only the holder's screen releases it; another user's read-only view of it leaves it held
            // and leaves the shared session, so that opening it again reads its hold afresh.
            if ((entity?.GetType().GetProperty("UserHolding")?.GetValue(entity) as UserVO)?.Id != AppBaseEntity.UserCurrentStatic?.Id)
            {
                Evict(entity);
                return string.Empty;
            }
            return hold(entity, false, null);
        }

        /// <summary>
        /// Writes the hold and its holder in a short session of its own, so that the shared session
        /// (which may hold another screen's blank new line) is not flushed by it, and evicts the
        /// shared session's copy of the record, so that opening it again reads the stored hold.
        /// </summary>
        string hold(EntityBase entity, bool isOnHold, UserVO user)
        {
            if (entity == null)
                return string.Empty;
            try
            {
                using (ISession session = getSession())
                using (ITransaction transaction = session.BeginTransaction())
                {
                    session.CreateQuery("UPDATE " + NHibernateUtil.GetClass(entity).Name + " SET IsOnHold = :hold, UserHolding = :user WHERE Id = :id")
                        .SetParameter("hold", isOnHold)
                        .SetParameter("user", user, NHibernateUtil.Entity(typeof(UserVO)))
                        .SetParameter("id", entity.Id)
                        .ExecuteUpdate();
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            entity.IsOnHold = isOnHold;
            entity.GetType().GetProperty("UserHolding")?.SetValue(entity, user);
            var shared = Session.GetSessionImplementation();
            Evict(shared.PersistenceContext.GetEntity(shared.GenerateEntityKey(entity.Id, shared.Factory.GetEntityPersister(NHibernateUtil.GetClass(entity).FullName))));
            return SavedMessage(entity);
        }
    }
}
