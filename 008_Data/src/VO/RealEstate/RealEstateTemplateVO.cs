/*
 * Defines the audited real estate lookup row, its kind and tax-kind enums, and its map. Rows can
 * nest through a Parent reference to another template of the same table.
 */
using Data.Mapping;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.RealEstate
{
    /// <summary>
    /// A lookup of the real estate screens: a unit type with its tax kind. The menu's unit
    /// features template and the unit's type picker name the same kind.
    /// </summary>
    [Audited]
    public class RealEstateTemplateVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds
        {
            [DescriptionResourceKey("RealEstateTemplateVO_Kinds_UnitType")]
            UnitType = 0,
            /// <summary>
            /// All three Kinds members equal 0, so every stored Kind is the same value and Kind ==
            /// UnitFeature holds for any row. The kind alone does not tell unit types and unit
            /// features apart.
            /// </summary>
            [DescriptionResourceKey("RealEstateTemplateVO_Kinds_UnitFeature")]
            UnitFeature = UnitType,
            RealEstateUnitType = UnitType
        }
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum TaxKinds
        {
            [DescriptionResourceKey("RealEstateTemplateVO_TaxKinds_NoTax")]
            NoTax = 0,
            [DescriptionResourceKey("RealEstateTemplateVO_TaxKinds_Tax")]
            Tax = 1,
            [DescriptionResourceKey("RealEstateTemplateVO_TaxKinds_FixedAmount")]
            FixedAmount = 2
        }
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual Kinds Kind { get; set; }
        /// <summary>
        /// TaxKind is nullable, so a template can have no tax kind at all, which is distinct from
        /// NoTax (0).
        /// </summary>
        public virtual TaxKinds? TaxKind { get; set; }
        public virtual string Note { get; set; }
        public virtual RealEstateTemplateVO Parent { get; set; }
    }

    public class RealEstateTemplateMap : EntityWithNameMapping<RealEstateTemplateVO>
    {
        public RealEstateTemplateMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.Kind);
            Map(e => e.TaxKind);
            Map(e => e.Note);
            // Parent has no cascade, so a parent template must already be saved.
            References(x => x.Parent, "Parent").Cascade.None();
        }
    }
}
