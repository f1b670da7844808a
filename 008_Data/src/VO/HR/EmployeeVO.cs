/*
 * Describes an employee and maps the record with its contact, lookups and accounts, and with owned
 * lists of documents, skills and once-off calculation rows. BasicSalary is computed from the
 * SalaryElements list, which the mapping never fills, so it stays 0 until a caller loads that
 * list. Saving an employee saves the contact and the owned lists, and removing an item from an
 * owned list deletes it. Vacation orders are only read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Resources;
using Data.VO.HR.HRCommon;
using Data.VO.HR.Salary;
using Data.VO.HR.Vacation;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR
{
    [Audited]
    public class EmployeeVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Genders
        {
            [DescriptionResourceKey("Male")]
            Male = 0,
            [DescriptionResourceKey("Female")]
            Female = 1,
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum MaritalStatuses
        {
            [DescriptionResourceKey("Single")]
            Single = 0,
            [DescriptionResourceKey("Married")]
            Married = 1,
            [DescriptionResourceKey("Divorced")]
            Divorced = 2,
            [DescriptionResourceKey("Widow")]
            Widow = 3,
        }

        /// <summary>
        /// Search filter on the service end date: Available (still working) and Left (service
        /// ended), or All.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum EmployeeStatuses
        {
            [DescriptionResourceKey("All")]
            All = 0,
            [DescriptionResourceKey("Available")]
            Available = 1,
            [DescriptionResourceKey("Left")]
            Left = 2,
            // Other spellings the callers use for a working employee.
            Working = Available,
            /// <summary>
            /// Enabled and Working share Available's number, so all three compare equal and only
            /// one of them can be a case label in a switch.
            /// </summary>
            Enabled = Available,
        }

        /// <summary>
        /// Not mapped: the signature captured when the document is printed.
        /// </summary>
        public virtual SignatureBase SignatureBase { get; } = new SignatureBase();
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        /// <summary>
        /// The identity or residence card number.
        /// </summary>
        public virtual string EmployeeID { get; set; }
        public virtual DateTime? IDExpiry { get; set; }
        public virtual string SurName { get; set; }
        public virtual Genders Gender { get; set; }
        public virtual MaritalStatuses MaritalStatus { get; set; }
        /// <summary>
        /// DateOfBirth and JoiningDate are not nullable and hold DateTime.MinValue until set.
        /// </summary>
        public virtual DateTime DateOfBirth { get; set; }
        public virtual DateTime JoiningDate { get; set; }
        /// <summary>
        /// Null while the employee is still working.
        /// </summary>
        public virtual DateTime? ServiceEndDate { get; set; }
        public virtual string BankAccountNumber { get; set; }
        public virtual string IBAN { get; set; }
        public virtual string Note { get; set; }

        public virtual ContactVO Contact { get; set; }
        public virtual NationalityVO Nationality { get; set; }
        public virtual ClassificationVO Classification { get; set; }
        public virtual BranchVO Branch { get; set; }
        public virtual HRDictionaryVO Department { get; set; }
        public virtual HRDictionaryVO Profession { get; set; }
        public virtual BankVO Bank { get; set; }
        public virtual CostCenterVO CostCenter { get; set; }
        public virtual AccountVO AccruedSalaryAccount { get; set; }
        public virtual HRDictionaryVO EmploymentDetail { get; set; }

        /// <summary>
        /// None of these lists is marked not-lazy, so each loads on first access inside an open
        /// session.
        /// </summary>
        public virtual IList<DocumentVO> Documents { get; set; }
        public virtual IList<EmployeeSkillVO> Skills { get; set; }
        public virtual IList<OnceOffCalculationEmployeeVO> OnceOffCalculationEmployees { get; set; }
        public virtual IList<VacationOrderVO> VacationOrders { get; set; }

        /// <summary>
        /// Not mapped: the active salary element items and the once-off items the screens load for
        /// display.
        /// </summary>
        public virtual IList<SalaryElementItemVO> SalaryElements { get; set; }
        public virtual IList<SalaryOnceOffItemVO> SalaryOnceOffs { get; set; }
        /// <summary>
        /// Not mapped: the service length in words.
        /// </summary>
        public virtual string WorkingDays { get; set; }

        /// <summary>
        /// Sum of the loaded allowance items that are basic salary; 0 when none are loaded.
        /// </summary>
        public virtual decimal BasicSalary
        {
            get
            {
                // Neither the constructor nor the mapping fills this list, so an employee that was
                // only loaded reports 0.
                if (SalaryElements == null)
                {
                    return 0;
                }
                // Only allowance items that have an element count, and either the element's
                // IsBasicSalary flag or its BasicSaraly kind is enough. With a basic allowance of
                // 3000, a housing allowance of 500 and a deduction of 200, the result is 3000.
                return SalaryElements.Where(o => o.ElementKind == SalaryElementItemVO.ElementKinds.Allowance && o.Element != null
                    && (o.Element.IsBasicSalary || o.Element.SalaryElementKind == HRDictionaryVO.SalaryElementKinds.BasicSaraly)).Sum(o => o.Amount);
            }
        }

        public EmployeeVO()
        {
            // The new contact is saved with the employee through the cascade, so every new
            // employee gets its own contact row.
            Contact = new ContactVO();
            Documents = new List<DocumentVO>();
            Skills = new List<EmployeeSkillVO>();
            OnceOffCalculationEmployees = new List<OnceOffCalculationEmployeeVO>();
            VacationOrders = new List<VacationOrderVO>();
        }
    }

    public class EmployeeMap : EntityWithNameMapping<EmployeeVO>
    {
        public EmployeeMap()
        {
            Cache.NonStrictReadWrite();
            // Code and Number are indexed for lookups but carry no unique constraint, so
            // duplicates are not refused here.
            Map(e => e.Code).Index("Employee_Code");
            Map(e => e.Number).Index("Employee_Number");
            Map(e => e.EmployeeID);
            Map(e => e.IDExpiry);
            Map(e => e.SurName);
            Map(e => e.Gender);
            Map(e => e.MaritalStatus);
            Map(e => e.DateOfBirth);
            Map(e => e.JoiningDate);
            Map(e => e.ServiceEndDate);
            Map(e => e.BankAccountNumber);
            Map(e => e.IBAN);
            Map(e => e.Note).Length(750);

            // The contact and the cost center are the employee's own and are saved with it.
            References(x => x.Contact, "Contact").Cascade.All();
            // A Merge cascade acts only when the employee is passed to Merge; a plain Save or
            // Update does not carry the cost center.
            References(x => x.CostCenter, "CostCenter").Cascade.Merge();
            References(x => x.Nationality, "Nationality").Cascade.None();
            References(x => x.Classification, "Classification").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None();
            // Of the lookups, only the department column is indexed.
            References(x => x.Department, "Department").Cascade.None().Index("Employee_Department");
            References(x => x.Profession, "Profession").Cascade.None();
            References(x => x.Bank, "Bank").Cascade.None();
            References(x => x.AccruedSalaryAccount, "AccruedSalaryAccount").Cascade.None();
            References(x => x.EmploymentDetail, "EmploymentDetail").Cascade.None();

            // Inverse: each document writes its own Employee column, so a document added here must
            // also point back to this employee. A document removed from the list is deleted.
            HasMany(x => x.Documents)
                .KeyColumn("Employee")
                .Inverse()
                .Cascade.AllDeleteOrphan();
            HasMany(x => x.Skills)
                .KeyColumn("Employee")
                .Inverse()
                .Cascade.AllDeleteOrphan();
            // The same once-off rows are also listed under an HR dictionary entry through their
            // Department column, and each list deletes a row that is removed from it.
            HasMany(x => x.OnceOffCalculationEmployees)
                .KeyColumn("Employee")
                .Inverse()
                .Cascade.AllDeleteOrphan();
            // Orders are saved through their own screen; the employee only reads them.
            HasMany(x => x.VacationOrders)
                .KeyColumn("Employee")
                .Inverse()
                .Cascade.None();
        }
    }
}
