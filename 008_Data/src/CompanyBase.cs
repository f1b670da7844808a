namespace Data
{
    /// <summary>
    /// Base of the entities kept in the licence (company) database, saved through
    /// CompanyRepositoryBase.
    /// </summary>
    public abstract class CompanyBase : AppBaseEntity
    {
    }
}
