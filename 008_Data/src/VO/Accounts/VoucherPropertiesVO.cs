/*
 * Holds the settings of one voucher setup: numbering, book, form and header sizes, printing and
 * footer flags, default accounts, currency, cost center, branch and date. It also holds the users,
 * voucher types and grid columns tied to the setup, and the types and grid columns point back to
 * it through their own VoucherProperty references. Its kind text is read from resources through
 * VoucherKind on each access.
 */
namespace Data.VO.Accounts
{
    using System;
    using System.Collections.Generic;
    using Commons;
    using DAO.Commons;
    using NHibernate.Envers.Configuration.Attributes;
    using Resources;
    using UserAccess;

    [Audited]
    public class VoucherPropertiesVO : AppBaseEntity
    {
        /// <summary>
        /// New setups use book "A", the same default as VoucherVO.BookNumber.
        /// </summary>
        private string _bookNumber = "A";
        private string _voucherKindDescription;

        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual int IdNumber { get; set; }

        public virtual int SpecialNumber { get; set; }

        public virtual int FormWidth { get; set; }

        public virtual int FormHeight { get; set; }

        public virtual string BookNumber
        {
            get => _bookNumber;
            set => _bookNumber = value;
        }

        public virtual string Document { get; set; }

        public virtual string Note { get; set; }

        public virtual bool IsPost { get; set; }

        public virtual VoucherVO.VoucherKinds VoucherKind { get; set; }

        public virtual string VoucherKindDescription
        {
            // Computed from VoucherKind on each read.
            get => VoucherKind.GetDescriptionResource();
            set => _voucherKindDescription = value;
        }

        public virtual int IsDefault { get; set; }

        public virtual byte[] ImageIco { get; set; }

        public virtual bool PrintAfterSaveOnly { get; set; }

        public virtual bool PrintAfterSave { get; set; }

        public virtual bool BalancingEntryVoucher { get; set; }

        public virtual bool LockFooterAccounts { get; set; }

        public virtual bool HideFooterAccounts { get; set; }

        public virtual CostCenterKinds CostCenterKind { get; set; }

        public virtual int HeaderWidth { get; set; }

        public virtual int HeaderHeight { get; set; }

        public virtual int HeaderTop { get; set; }

        /// <summary>
        /// Starts true for a new object, while the other flags here start false.
        /// </summary>
        public virtual bool IgnoreLayoutDesign { get; set; } = true;

        public virtual bool AutoFollowup { get; set; }

        public virtual UserVO UserFollowup { get; set; }

        /// <summary>
        /// Both lists start empty, so entries can be added right away. VoucherPropertyGrid below
        /// has no initializer and is null until it is assigned or loaded.
        /// </summary>
        public virtual IList<PropertyUserVO> PropertyUsers { get; set; } = new List<PropertyUserVO>();

        public virtual IList<VoucherPropertyTypeVO> VoucherPropertyTypes { get; set; } = new List<VoucherPropertyTypeVO>();

        public virtual ControlVO FormControl { get; set; }

        public virtual CurrencyVO Currency { get; set; }

        /// <summary>
        /// Captured as today's date, with the time zeroed, when the object is constructed.
        /// </summary>
        public virtual DateTime VoucherDate { get; set; } = DateTime.Now.Date;

        public virtual AccountVO AccountOpposite { get; set; }

        public virtual AccountVO AccountBank { get; set; }

        public virtual AccountVO AccountPDC { get; set; }

        public virtual AccountVO AccountDiscount { get; set; }

        public virtual CostCenterVO CostCenter { get; set; }

        public virtual BranchVO Branch { get; set; }

        public virtual IList<Data.VO.Accounts.VoucherPropertyGridVO> VoucherPropertyGrid { get; set; }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum CostCenterKinds
        {
            [DescriptionResourceKey("VoucherPropertyVO_CostCenterKinds_CostCenter")]
            CostCenter,
            [DescriptionResourceKey("VoucherPropertyVO_CostCenterKinds_EmployeeCostCenter")]
            EmployeeCostCenter,
            /// <summary>
            /// All takes its text from a resource key shared with TemplateVO's kinds. CostCenter is
            /// 0, EmployeeCostCenter 1 and All 2.
            /// </summary>
            [DescriptionResourceKey("TemplateVO_Kinds_All")]
            All
        }
    }
}
