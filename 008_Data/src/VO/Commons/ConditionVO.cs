/*
 * Defines ConditionVO, a note line that can hang off a maintenance contract, lease, invoice,
 * employee service end or enrollment, and its map; Envers keeps each change as a revision.
 */
using Data.Mapping;
using Data.VO.HR.HRCommon;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.School;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.Commons
{
    /// <summary>
    /// One condition line of a document; the document it belongs to is the one reference set.
    /// </summary>
    [Audited]
    public class ConditionVO : AppBaseEntity
    {
        public virtual String Note { get; set; }
        public virtual MaintenanceContractVO MaintenanceContract { get; set; }
        public virtual LeaseVO Lease { get; set; }
        public virtual InvoiceVO Invoice { get; set; }
        public virtual EmployeeServiceEndVO EmployeeServiceEnd { get; set; }
        public virtual EnrollmentManagementVO EnrollmentManagement { get; set; }
    }

    public class ConditionMap : EntityWithIdMapping<ConditionVO>
    {
        public ConditionMap()
        {
            // Second-level cached without locking, so a change made in another session can be read
            // stale for a short time.
            Cache.NonStrictReadWrite();
            Map(e => e.Note).Length(750);
            // None of the owner references cascade: saving a condition never saves its owner, so
            // the owner must already be persisted.
            References(x => x.MaintenanceContract, "MaintenanceContract").Cascade.None();
            References(x => x.Lease, "Lease").Cascade.None();
            References(x => x.Invoice, "Invoice").Cascade.None();
            References(x => x.EmployeeServiceEnd, "EmployeeServiceEnd").Cascade.None();
            References(x => x.EnrollmentManagement, "EnrollmentManagement").Cascade.None();
        }
    }
}
