namespace Data.DAO.Commons
{
    /// <summary>
    /// Puts a stored record on hold (being edited elsewhere) for the signed-in user and releases it again.
    /// </summary>
    public class ObjectStateDAO : RepositoryBase
    {
        /// <summary>
        /// The screen keeps the session it loaded the record in, for the record's lazy references and
        /// with the grid's blank new line in the record's lines; the hold, and the rest of the program,
        /// go on in a new shared session, where the record is saved by merging it as a detached one.
        /// </summary>
        public string SetObjectOnHold(EntityBase entity)
        {
            Session = null;
            Update(entity, "UserHolding", AppBaseEntity.UserCurrentStatic);
            return Update(entity, "IsOnHold", true);
        }

        public string SetObjectRelease(EntityBase entity)
        {
            // Only the holder's screen releases it; another user's read-only view of it leaves it held.
            if ((entity?.GetType().GetProperty("UserHolding")?.GetValue(entity) as UserVO)?.Id != AppBaseEntity.UserCurrentStatic?.Id)
                return string.Empty;
            Update(entity, "UserHolding", null);
            return Update(entity, "IsOnHold", false);
        }
    }
}
