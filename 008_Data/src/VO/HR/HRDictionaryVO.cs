/*
 * Maps the shared HR lookup entry that serves alike as department, profession, document type,
 * skill and salary element. An entry can have an optional parent, account, cost center and
 * employee. Callers tell the lists apart by the indexed EntityKind, and EmployeeVO.BasicSalary
 * reads SalaryElementKind and IsBasicSalary. A department entry owns the once-off calculation rows
 * that point to it through their Department column.
 */
using System.Collections.Generic;
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Resources;
using Data.VO.HR.Salary;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR
{
    /// <summary>
    /// One entry of the HR lookup lists (departments, professions, document types, skills,
    /// allowances, deductions and salary elements), told apart by EntityKind.
    /// </summary>
    [Audited]
    public class HRDictionaryVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum EntityKinds
        {
            [DescriptionResourceKey("Department")]
            Department = 0,
            [DescriptionResourceKey("Profession")]
            Profession = 1,
            [DescriptionResourceKey("DocumentType")]
            DocumentType = 2,
            [DescriptionResourceKey("Skills")]
            Skills = 3,
            [DescriptionResourceKey("Allowance")]
            Allowance = 4,
            [DescriptionResourceKey("Deduction")]
            Deduction = 5,
            [DescriptionResourceKey("SalaryElement")]
            SalaryElement = 6,
            [DescriptionResourceKey("SalaryElementAllowance")]
            SalaryElementAllowance = 7,
            [DescriptionResourceKey("SalaryElementDeduction")]
            SalaryElementDeduction = 8,
            [DescriptionResourceKey("ProcessedSalaryElement")]
            ProcessedSalaryElement = 9,
            [DescriptionResourceKey("OnceOffAllowance")]
            OnceOffAllowance = 10,
            [DescriptionResourceKey("OnceOffDeduction")]
            OnceOffDeduction = 11,
            [DescriptionResourceKey("AddictionElement")]
            AddictionElement = 12,
            [DescriptionResourceKey("DeductionElement")]
            DeductionElement = 13,
            [DescriptionResourceKey("LeaseAdditionalFee")]
            LeaseAdditionalFee = 14,
            [DescriptionResourceKey("DeductionFee")]
            DeductionFee = 15,
            /// <summary>
            /// No member has the number 16, so Compensation follows DeductionFee at 17, and a
            /// stored 16 would read back as a bare number.
            /// </summary>
            [DescriptionResourceKey("Compensation")]
            Compensation = 17,
            [DescriptionResourceKey("Customer")]
            Customer = 18,
            [DescriptionResourceKey("Element")]
            Element = 19,
            // Other spellings the callers use for the same kinds.
            Departments = Department,
            /// <summary>
            /// Professions and Elements, like Departments above, share the numbers of their
            /// originals, so a query for Professions finds the same rows as a query for Profession.
            /// </summary>
            Professions = Profession,
            Elements = Element,
            // The basic salary and the other salary allowances (HRDictionaryBE) are allowances.
            Salary = Allowance,
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum SalaryElementKinds
        {
            /// <summary>
            /// Being zero, None is also the kind of every new entry until one is set.
            /// </summary>
            [DescriptionResourceKey("None")]
            None = 0,
            /// <summary>
            /// BasicSalary, Basic and BASICSALARY below share this member's number and compare
            /// equal to it.
            /// </summary>
            [DescriptionResourceKey("BasicSalary")]
            BasicSaraly = 1,
            [DescriptionResourceKey("End_Services")]
            End_Services = 2,
            [DescriptionResourceKey("FormulaQuantity")]
            FormulaQuantity = 3,
            [DescriptionResourceKey("InsuranceElement")]
            InsuranceElement = 4,
            // Other spellings the callers use for the same kinds: a plain allowance has no
            // special kind.
            ALLOWANCE = None,
            BasicSalary = BasicSaraly,
            Basic = BasicSaraly,
            BASICSALARY = BasicSaraly,
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum AmountKinds
        {
            [DescriptionResourceKey("Variable")]
            Variable = 0,
            [DescriptionResourceKey("Formula")]
            Formula = 1,
        }

        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual string Note { get; set; }
        public virtual EntityKinds EntityKind { get; set; }
        public virtual AccountVO.NodeTypes NodeType { get; set; }
        public virtual SalaryElementKinds SalaryElementKind { get; set; }
        public virtual AmountKinds AmountKind { get; set; }
        public virtual decimal Amount { get; set; }
        /// <summary>
        /// Either this flag or the BasicSaraly kind is enough for EmployeeVO.BasicSalary to count
        /// an allowance item with this element.
        /// </summary>
        public virtual bool IsBasicSalary { get; set; }
        public virtual bool IsDefault { get; set; }

        /// <summary>
        /// Parent builds a tree of entries and is never saved through the child.
        /// </summary>
        public virtual HRDictionaryVO Parent { get; set; }
        public virtual AccountVO Account { get; set; }
        public virtual CostCenterVO CostCenterMain { get; set; }
        /// <summary>
        /// An optional link to an employee, never saved through the entry.
        /// </summary>
        public virtual EmployeeVO Employee { get; set; }

        public virtual IList<OnceOffCalculationEmployeeVO> OnceOffCalculationEmployees { get; set; }

        public HRDictionaryVO()
        {
            OnceOffCalculationEmployees = new List<OnceOffCalculationEmployeeVO>();
            // A plain entry, as the pickers ask for it; the system entries (basic salary) are Main.
            NodeType = AccountVO.NodeTypes.None;
        }
    }

    public class HRDictionaryMap : EntityWithNameMapping<HRDictionaryVO>
    {
        public HRDictionaryMap()
        {
            Cache.NonStrictReadWrite();
            // Code is indexed but not unique.
            Map(e => e.Code).Index("HRDictionary_Code");
            Map(e => e.Number);
            Map(e => e.Note).Length(750);
            // Every lookup list is read by its kind, so the kind is indexed.
            Map(e => e.EntityKind).Index("HRDictionary_EntityKind");
            Map(e => e.NodeType);
            Map(e => e.SalaryElementKind);
            Map(e => e.AmountKind);
            Map(e => e.Amount).Precision(19).Scale(5);
            Map(e => e.IsBasicSalary);
            Map(e => e.IsDefault);
            References(x => x.Parent, "Parent").Cascade.None();
            References(x => x.Account, "Account").Cascade.None();
            // A Merge cascade carries the cost center only when the entry is passed to Merge, not
            // on Save or Update.
            References(x => x.CostCenterMain, "CostCenterMain").Cascade.Merge();
            References(x => x.Employee, "Employee").Cascade.None();
            // Department-wide once-off calculation rows belong to the entry and go with it.
            HasMany(x => x.OnceOffCalculationEmployees)
                .KeyColumn("Department")
                .Inverse()
                .Cascade.AllDeleteOrphan();
        }
    }
}
