/*
 * Maps one day of a vacation order with Envers history. Each row must name its VacationOrderVO,
 * and that column is indexed so the days of one order are found together.
 */
using System;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Vacation
{
    /// <summary>
    /// One calendar day of a paid vacation order.
    /// </summary>
    [Audited]
    public class VacationOrderDetailVO : AppBaseEntity
    {
        public virtual DateTime VacationDate { get; set; }
        public virtual VacationOrderVO VacationOrder { get; set; }
    }

    public class VacationOrderDetailMap : EntityWithIdMapping<VacationOrderDetailVO>
    {
        public VacationOrderDetailMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.VacationDate);
            References(x => x.VacationOrder, "VacationOrder").Not.Nullable().Cascade.None().Index("VacationOrderDetail_VacationOrder");
        }
    }
}
