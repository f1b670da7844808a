/*
 * Defines a report layout (ReportVO) with its e-mail receivers (ReportReceiverVO) and the maps for
 * both; Envers keeps each change as a revision. The layout may be kept as a path or as the report
 * file bytes. Receivers are owned by the report: they are saved and deleted with it and deleted
 * when removed from ReportReceivers. Because the collection is inverse, each receiver must have
 * its Report set.
 */
using System;
using System.Collections.Generic;
using Data.Mapping;
using Data.VO.UserAccess;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Commons
{
    /// <summary>
    /// A report layout of a form (and optionally of one property/template): the layout file,
    /// printer, copies, e-mail and receivers.
    /// </summary>
    [Audited]
    public class ReportVO : AppBaseEntity
    {
        public virtual int Number { get; set; }

        public virtual string FormID { get; set; }

        public virtual string Mode { get; set; }

        /// <summary>
        /// Nullable, so a layout can be left unbound to any property.
        /// </summary>
        public virtual Guid? PropertyId { get; set; }

        public virtual string ReportPath { get; set; }

        public virtual byte[] ReportFile { get; set; }

        public virtual string PrinterName { get; set; }

        /// <summary>
        /// A new layout prints one copy unless this is changed.
        /// </summary>
        public virtual short CopiesNumber { get; set; } = 1;

        public virtual bool IsDefault { get; set; }

        public virtual bool ShowPreview { get; set; }

        public virtual bool ShowDialog { get; set; }

        public virtual bool SaveReportServer { get; set; }

        public virtual bool TimesByQuantity { get; set; }

        public virtual string EmailTo { get; set; }

        public virtual bool SendToCustomerSupplier { get; set; }

        public virtual bool SendToEmployee { get; set; }

        public virtual IList<ReportReceiverVO> ReportReceivers { get; set; } = new List<ReportReceiverVO>();
    }

    public class ReportMap : EntityWithNameMapping<ReportVO>
    {
        public ReportMap()
        {
            Map(e => e.Number);
            // Indexed so that looking layouts up by form id avoids a table scan.
            Map(e => e.FormID).Index("ReportVO_FormID");
            Map(e => e.Mode);
            Map(e => e.PropertyId);
            Map(e => e.ReportPath).Length(1000);
            Map(e => e.ReportFile).Length(int.MaxValue);
            Map(e => e.PrinterName);
            Map(e => e.CopiesNumber);
            Map(e => e.IsDefault);
            Map(e => e.ShowPreview);
            Map(e => e.ShowDialog);
            Map(e => e.SaveReportServer);
            Map(e => e.TimesByQuantity);
            // The address list may hold up to 1000 characters.
            Map(e => e.EmailTo).Length(1000);
            Map(e => e.SendToCustomerSupplier);
            Map(e => e.SendToEmployee);
            HasMany(e => e.ReportReceivers).KeyColumn("Report").Inverse().Cascade.AllDeleteOrphan();
        }
    }

    /// <summary>
    /// A user who receives a report by e-mail.
    /// </summary>
    [Audited]
    public class ReportReceiverVO : AppBaseEntity
    {
        public virtual ReportVO Report { get; set; }

        public virtual UserVO UserReceiver { get; set; }
    }

    public class ReportReceiverMap : EntityWithNameMapping<ReportReceiverVO>
    {
        public ReportReceiverMap()
        {
            References(e => e.Report, "Report").Cascade.None();
            // The receiving user loads with the receiver row, not as a proxy; the report link is
            // not cascaded.
            References(e => e.UserReceiver, "UserReceiver").Cascade.None().Not.LazyLoad();
        }
    }
}
