/*
 * Maps one line of a salary element, a single allowance or deduction with its amount, to its table
 * with Envers history. The kind's display text is worked out from LocalResources through its
 * description key and is not mapped.
 */
using Data.DAO.Commons;
using Data.Mapping;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Salary
{
    /// <summary>
    /// One allowance or deduction of a salary element, with its monthly amount.
    /// </summary>
    [Audited]
    public class SalaryElementItemVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum ElementKinds
        {
            [DescriptionResourceKey("Allowance")]
            Allowance = 0,
            [DescriptionResourceKey("Deduction")]
            Deduction = 1,
            [DescriptionResourceKey("Employee")]
            Employee = 2,
            // Other spellings the callers use for the same kinds.
            ELEMENT_ALLOWANCE = Allowance,
            Plus = Allowance,
            ELEMENT_DEDUCTION = Deduction,
            Minus = Deduction,
        }

        public virtual decimal Amount { get; set; }
        public virtual ElementKinds ElementKind { get; set; }
        /// <summary>
        /// This is computed on every read from the kind's resource key, so it always shows the
        /// current resource text.
        /// </summary>
        public virtual string ElementKindDescription => ElementKind.GetDescriptionResource();
        public virtual string Note { get; set; }
        /// <summary>
        /// The item's place in the element, from 1.
        /// </summary>
        public virtual int ItemSequence { get; set; }

        public virtual SalaryElementVO SalaryElement { get; set; }
        public virtual HRDictionaryVO Element { get; set; }
    }

    public class SalaryElementItemMap : EntityWithIdMapping<SalaryElementItemVO>
    {
        public SalaryElementItemMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Amount).Precision(19).Scale(5);
            Map(e => e.ElementKind);
            Map(e => e.Note).Length(750);
            Map(e => e.ItemSequence);
            // Each item must belong to an element, and the index serves loading the items of one
            // element. The Element reference on the next line is fetched eagerly with the item.
            References(x => x.SalaryElement, "SalaryElement").Not.Nullable().Cascade.None().Index("SalaryElementItem_SalaryElement");
            References(x => x.Element, "Element").Cascade.None().Not.LazyLoad();
        }
    }
}
