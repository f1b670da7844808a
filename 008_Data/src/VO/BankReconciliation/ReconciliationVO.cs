/*
 * Holds a bank reconciliation header and its movement lines, and the Fluent NHibernate maps for
 * both; Envers keeps every change to either class as a revision. The header owns its lines: they
 * are saved and deleted with it, and a line taken out of ReconciliationTeachers is deleted.
 * Because the collection is inverse, each line must point back through Reconciliation. Members are
 * virtual so NHibernate can build lazy proxies.
 */
namespace Data.VO.BankReconciliation
{
    using System;
    using System.Collections.Generic;
    using Accounts;
    using Commons;
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// A bank reconciliation of one account: the statement's beginning and ending balances and the
    /// ledger movements (ReconciliationTeachers) checked against it.
    /// </summary>
    [Audited]
    public class ReconciliationVO : AppBaseEntity
    {
        /// <summary>
        /// A new reconciliation starts dated today with the time cut off, e.g. one created at 15:40
        /// holds 00:00 of that day.
        /// </summary>
        private DateTime _reconciliationDate = DateTime.Now.Date;
        /// <summary>
        /// Starts as an empty list, so new headers can add lines without a null check; NHibernate
        /// sets its own collection through the setter on load.
        /// </summary>
        private IList<ReconciliationTeacherVO> _reconciliationTeachers = new List<ReconciliationTeacherVO>();

        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual string Note { get; set; }

        public virtual DateTime ReconciliationDate
        {
            get => _reconciliationDate;
            set => _reconciliationDate = value;
        }

        public virtual decimal BeginningBalance { get; set; }

        public virtual decimal EndingBalance { get; set; }

        public virtual decimal DebitSum { get; set; }

        public virtual decimal CreditSum { get; set; }

        public virtual AccountVO Account { get; set; }

        public virtual BranchVO Branch { get; set; }

        public virtual IList<ReconciliationTeacherVO> ReconciliationTeachers
        {
            get => _reconciliationTeachers;
            set => _reconciliationTeachers = value;
        }
    }

    /// <summary>
    /// One ledger movement of a reconciliation; once IsReconciled it no longer shows among the
    /// movements to reconcile.
    /// </summary>
    [Audited]
    public class ReconciliationTeacherVO : AppBaseEntity
    {
        public virtual ReconciliationVO Reconciliation { get; set; }

        public virtual TeacherVO Teacher { get; set; }

        public virtual bool IsReconciled { get; set; }
    }

    public class ReconciliationMap : EntityWithUserEditedMapping<ReconciliationVO>
    {
        public ReconciliationMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Index("ReconciliationVO_Code");
            Map(e => e.Number);
            Map(e => e.Note).Length(750);
            Map(e => e.ReconciliationDate);
            Map(e => e.BeginningBalance).Precision(19).Scale(5);
            Map(e => e.EndingBalance).Precision(19).Scale(5);
            // The debit and credit sums are stored as given; nothing here recomputes them from the
            // lines.
            Map(e => e.DebitSum).Precision(19).Scale(5);
            Map(e => e.CreditSum).Precision(19).Scale(5);
            // The account is loaded with the reconciliation, not as a proxy.
            References(x => x.Account, "Account").Cascade.None().Not.LazyLoad();
            References(x => x.Branch, "Branch").Cascade.None();
            HasMany(e => e.ReconciliationTeachers).KeyColumn("Reconciliation").Inverse().Cascade.AllDeleteOrphan();
        }
    }

    public class ReconciliationTeacherMap : EntityWithIdMapping<ReconciliationTeacherVO>
    {
        public ReconciliationTeacherMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.IsReconciled);
            References(x => x.Reconciliation, "Reconciliation").Cascade.None();
            // Each line loads its TeacherVO immediately; the back reference is not cascaded, so
            // saving a line never saves the header.
            References(x => x.Teacher, "Teacher").Cascade.None().Not.LazyLoad();
        }
    }
}
