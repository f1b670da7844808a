/*
 * Defines NationalityVO, a coded and numbered lookup row audited by Envers, and its plain map.
 */
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Commons
{
    /// <summary>
    /// A nationality (of employees and customers).
    /// </summary>
    [Audited]
    public class NationalityVO : AppBaseEntity
    {
        public virtual string Code { get; set; }

        public virtual int Number { get; set; }
    }

    public class NationalityMap : EntityWithNameMapping<NationalityVO>
    {
        public NationalityMap()
        {
            // Code has no index or unique key, so the database does not reject duplicate codes.
            Map(e => e.Code);
            Map(e => e.Number);
        }
    }
}
