using System;
using System.Collections.Generic;
using Data.Mapping;
using Data.VO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Salary
{
    /// <summary>
    /// The salary structure of one employee from ElementDate on: its allowance and deduction
    /// items. Only the active one counts in a salary calculation.
    /// </summary>
    [Audited]
    public class SalaryElementVO : AppBaseEntity
    {
        /// <summary>
        /// Search filter: All matches active and inactive records.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum ElementStatus
        {
            [DescriptionResourceKey("All")]
            All = 0,
            [DescriptionResourceKey("Active")]
            Active = 1,
            [DescriptionResourceKey("InActive")]
            InActive = 2,
        }

        /// <summary>
        /// Not mapped: the signature captured when the document is printed.
        /// </summary>
        public virtual SignatureBase SignatureBase { get; } = new SignatureBase();
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime ElementDate { get; set; }
        public virtual bool IsActive { get; set; }
        public virtual string Note { get; set; }

        /// <summary>
        /// Not mapped: the basic salary, allowance and deduction sums a search fills in.
        /// </summary>
        public virtual decimal BasicSaraly { get; set; }
        public virtual decimal AllowanceSum { get; set; }
        public virtual decimal DeductionSum { get; set; }

        public virtual EmployeeVO Employee { get; set; }
        public virtual BranchVO Branch { get; set; }
        public virtual IList<SalaryElementItemVO> SalaryElementItems { get; set; }

        public SalaryElementVO()
        {
            SalaryElementItems = new List<SalaryElementItemVO>();
            // A new entry is the employee's active one; saving a changed one deactivates the old.
            IsActive = true;
        }
    }

    public class SalaryElementMap : EntityWithNameAndUserEditedMapping<SalaryElementVO>
    {
        public SalaryElementMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Index("SalaryElement_Code");
            Map(e => e.Number);
            Map(e => e.ElementDate);
            Map(e => e.IsActive);
            Map(e => e.Note).Length(750);
            References(x => x.Employee, "Employee").Not.Nullable().Cascade.None().Index("SalaryElement_Employee");
            References(x => x.Branch, "Branch").Cascade.None();
            // The items belong to the record: saved and deleted with it.
            HasMany(x => x.SalaryElementItems)
                .KeyColumn("SalaryElement")
                .Inverse()
                .Cascade.AllDeleteOrphan();
        }
    }
}
