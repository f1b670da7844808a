/*
 * Defines ClassificationVO, a self-referencing tree node of one classification kind, and its map.
 * Parent is a plain reference with no cascade, so a parent must be saved before its children.
 */
using Data.Mapping;
using Data.VO.Accounts;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Commons
{
    /// <summary>
    /// A classification tree (main and sub nodes) of customers, suppliers, employees, brands,
    /// representatives and lease units.
    /// </summary>
    [Audited]
    public class ClassificationVO : AppBaseEntity
    {
        /// <summary>
        /// Aliases share values: Customer 0, Supplier 1, Employee and Employees 2, Brand 3,
        /// Representative 4, LeaseUnit 5, UnitFeature and UNIT_FEATURE 6, UNIT_CLASSIFICATION 7.
        /// </summary>
        public enum ClassificationTypes
        {
            Customer,
            Supplier,
            Employee,
            Employees = Employee,
            Brand,
            Representative,
            LeaseUnit,
            UnitFeature,
            UNIT_FEATURE = UnitFeature,
            UNIT_CLASSIFICATION
        }

        public virtual string Code { get; set; }

        public virtual ClassificationTypes ClassificationType { get; set; }

        public virtual AccountVO.NodeTypes NodeType { get; set; }

        public virtual ClassificationVO Parent { get; set; }

        /// <summary>
        /// Discount is kept as free text, not as a number.
        /// </summary>
        public virtual string Discount { get; set; }

        public virtual string Note { get; set; }
    }

    public class ClassificationMap : EntityWithNameMapping<ClassificationVO>
    {
        public ClassificationMap()
        {
            Map(e => e.Code).Index("ClassificationVO_Code");
            Map(e => e.ClassificationType);
            Map(e => e.NodeType);
            Map(e => e.Discount);
            Map(e => e.Note);
            References(e => e.Parent, "Parent").Cascade.None();
        }
    }
}
