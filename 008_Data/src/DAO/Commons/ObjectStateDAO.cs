namespace Data.DAO.Commons
{
    /// <summary>
    /// Puts a stored record on hold (being edited elsewhere) and releases it again.
    /// </summary>
    public class ObjectStateDAO : RepositoryBase
    {
        public string SetObjectOnHold(EntityBase entity)
        {
            return Update(entity, "IsOnHold", true);
        }

        public string SetObjectRelease(EntityBase entity)
        {
            return Update(entity, "IsOnHold", false);
        }
    }
}
