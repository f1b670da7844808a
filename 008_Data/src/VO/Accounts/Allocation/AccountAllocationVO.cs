/*
 * Defines an account allocation header with its rows, and their Fluent mappings. The header holds
 * the allocator account, the kind, the amount and the voucher; each row holds an account, its
 * debit, credit and percentage, and a reference back to the header. The header's row collection is
 * inverse, so each row's AccountAllocationParent reference writes the key. Rows are saved, deleted
 * and loaded eagerly with the header, and the voucher cascades only on merge.
 */
namespace Data.VO.Accounts.Allocation
{
    using System;
    using System.Collections.Generic;
    using Commons;
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// Spreads the balance of one account (the allocator) over other accounts, by percentage or by
    /// count, through an entry voucher.
    /// </summary>
    [Audited]
    public class AccountAllocationVO : AppBaseEntity
    {
        /// <summary>
        /// The initializer runs at construction; a loaded row replaces it through the setter.
        /// </summary>
        private DateTime _allocationDate = DateTime.Now.Date;
        /// <summary>
        /// Starts empty, so a new allocation can take rows at once.
        /// </summary>
        private IList<AccountAllocationItemVO> _accountAllocationItems = new List<AccountAllocationItemVO>();

        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual string Note { get; set; }

        /// <summary>
        /// New allocations default to the date part of the local time at construction.
        /// </summary>
        public virtual DateTime AllocationDate
        {
            get => _allocationDate;
            set => _allocationDate = value;
        }

        public virtual decimal AllocationAmount { get; set; }

        public virtual Kinds Kind { get; set; }

        public virtual AccountVO AccountAllocator { get; set; }

        public virtual BranchVO Branch { get; set; }

        public virtual VoucherVO Voucher { get; set; }

        public virtual IList<AccountAllocationItemVO> AccountAllocationItems
        {
            get => _accountAllocationItems;
            set => _accountAllocationItems = value;
        }

        /// <summary>
        /// ByPercentage is 0 and ByCount is 1 by declaration order.
        /// </summary>
        public enum Kinds
        {
            ByPercentage,
            ByCount
        }
    }

    /// <summary>
    /// One row of an allocation: the account, its debit or credit and its share in percent. The
    /// allocator's own row has IsAccountAllocator set.
    /// </summary>
    [Audited]
    public class AccountAllocationItemVO : AppBaseEntity
    {
        /// <summary>
        /// Must be set on every row: the inverse collection does not write the parent key itself.
        /// </summary>
        public virtual AccountAllocationVO AccountAllocationParent { get; set; }

        public virtual AccountVO Account { get; set; }

        public virtual decimal Debit { get; set; }

        public virtual decimal Credit { get; set; }

        public virtual decimal Percentage { get; set; }

        public virtual bool IsAccountAllocator { get; set; }

        public virtual string Note { get; set; }

        public virtual string Reference { get; set; }

        /// <summary>
        /// A byte holds 0 to 255.
        /// </summary>
        public virtual byte ItemSequence { get; set; }
    }

    public class AccountAllocationMap : EntityWithNameAndUserEditedMapping<AccountAllocationVO>
    {
        public AccountAllocationMap()
        {
            // Both maps use the non-strict read-write second-level cache.
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.Note).Length(750);
            Map(e => e.AllocationDate);
            Map(e => e.AllocationAmount).Precision(19).Scale(5);
            Map(e => e.Kind);
            References(x => x.AccountAllocator, "AccountAllocator").Cascade.None().Not.LazyLoad();
            References(x => x.Branch, "Branch").Cascade.None();
            // VoucherBE leaves a cascade-save voucher to the allocation's merge.
            References(x => x.Voucher, "Voucher").Cascade.Merge();
            // Rows removed from the list are deleted at flush, and rows load together with the
            // header.
            HasMany(e => e.AccountAllocationItems).KeyColumn("AccountAllocationParent").Inverse().Cascade.AllDeleteOrphan().Not.LazyLoad();
        }
    }

    public class AccountAllocationItemMap : EntityWithIdMapping<AccountAllocationItemVO>
    {
        public AccountAllocationItemMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Debit).Precision(19).Scale(5);
            Map(e => e.Credit).Precision(19).Scale(5);
            Map(e => e.Percentage).Precision(19).Scale(5);
            Map(e => e.IsAccountAllocator);
            // The row note holds up to 255 characters, while the header note and the row reference
            // take 750.
            Map(e => e.Note).Length(255);
            Map(e => e.Reference).Length(750);
            Map(e => e.ItemSequence);
            // The column name matches the header collection's KeyColumn, so both sides use one
            // column.
            References(x => x.AccountAllocationParent, "AccountAllocationParent").Cascade.None();
            References(x => x.Account, "Account").Cascade.None().Not.LazyLoad();
        }
    }
}
