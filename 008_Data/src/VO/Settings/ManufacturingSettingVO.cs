namespace Data.VO.Settings
{
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// Manufacturing settings: the decimal places the manufacturing grids show for quantities
    /// and item prices (0 keeps the default format).
    /// </summary>
    [Audited]
    public class ManufacturingSettingVO : AppBaseEntity
    {
        public virtual int QuantityFraction { get; set; }

        public virtual int ItemPriceFraction { get; set; }
    }

    public class ManufacturingSettingMap : EntityWithIdMapping<ManufacturingSettingVO>
    {
        public ManufacturingSettingMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.QuantityFraction);
            Map(e => e.ItemPriceFraction);
        }
    }
}
