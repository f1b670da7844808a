using Data.Mapping;

namespace Data.VO.Commons
{
    /// <summary>
    /// A client company known to the licence database, found by its local or English name.
    /// </summary>
    public class ClientInfoVO : CompanyBase
    {
    }

    public class ClientInfoMap : EntityWithNameMapping<ClientInfoVO>
    {
    }
}
