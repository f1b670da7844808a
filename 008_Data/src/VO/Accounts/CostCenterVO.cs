namespace Data.VO.Accounts
{
    using System;
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// A node of the cost center tree. ObjectKind tells what the center stands for (a branch, an
    /// employee, a stock ...); Main nodes group Sub nodes, which take postings.
    /// </summary>
    [Audited]
    public class CostCenterVO : AppBaseEntity
    {
        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual NodeTypes Type { get; set; }

        public virtual ObjectKinds ObjectKind { get; set; }

        public virtual int TreeLevel { get; set; }

        public virtual DateTime? StartDate { get; set; }

        public virtual DateTime? EndDate { get; set; }

        public virtual decimal ApproximateCost { get; set; }

        /// <summary>
        /// The name of the person in charge, searched with the code and names.
        /// </summary>
        public virtual string Manager { get; set; }

        public virtual string Note { get; set; }

        public virtual CostCenterVO Parent { get; set; }

        /// <summary>
        /// Main (0) groups, Sub (1) takes postings; the other names are the callers' names for
        /// the same two.
        /// </summary>
        public enum NodeTypes
        {
            Main,
            Sub,
            MainAccount = Main,
            GroupName = Main,
            CostCenter = Main,
            SubAccount = Sub,
            Detail = Sub,
            Registered = Sub
        }

        /// <summary>
        /// None (0) matches every kind in the searches. Normal is a plain cost center.
        /// </summary>
        public enum ObjectKinds
        {
            None,
            Normal,
            Branch,
            Employee,
            Company,
            Stock,
            Profit,
            ObjectHead,
            Auto,
            CostCenter = Normal
        }

        public enum RangeKinds
        {
            None
        }
    }

    public class CostCenterMap : EntityWithNameMapping<CostCenterVO>
    {
        public CostCenterMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Index("CostCenterVO_Code");
            Map(e => e.Number);
            Map(e => e.Type);
            Map(e => e.ObjectKind);
            Map(e => e.TreeLevel);
            Map(e => e.StartDate);
            Map(e => e.EndDate);
            Map(e => e.ApproximateCost).Precision(19).Scale(5);
            Map(e => e.Manager);
            Map(e => e.Note).Length(750);
            References(x => x.Parent, "Parent").Cascade.None();
        }
    }
}
