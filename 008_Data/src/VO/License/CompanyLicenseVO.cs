using System;
using Data.Mapping;

namespace Data.VO.License
{
    /// <summary>
    /// A licence request of one device: who asked, for which period, and whether it has been
    /// approved. Kept through CompanyRepositoryBase.
    /// </summary>
    public class CompanyLicenseVO : CompanyBase
    {
        public enum ApprovedStatuses
        {
            Approved,
            Pending,
            ALL
        }

        public enum ActivationPeriods
        {
            Evaluation,
            Month,
            Quarter,
            Annual
        }

        public virtual string DeviceId { get; set; }

        public virtual bool IsApproved { get; set; }

        public virtual ActivationPeriods ActivationPeriod { get; set; }

        public virtual DateTime FromDate { get; set; } = DateTime.Now.Date;

        public virtual DateTime ToDate { get; set; } = DateTime.Now.Date;

        /// <summary>
        /// Code of the representative who requested the licence.
        /// </summary>
        public virtual string RequestedBy { get; set; }

        /// <summary>
        /// Not stored: the representative codes a request may name.
        /// </summary>
        public virtual string[] RepCodes { get; set; } = new string[0];

        public virtual string OSUserName { get; set; }

        public virtual string MachineName { get; set; }

        public virtual string OSVersion { get; set; }

        public virtual string UserDomainName { get; set; }

        public virtual string Version { get; set; }

        public virtual string CountryName { get; set; }
    }

    public class CompanyLicenseMap : EntityWithNameMapping<CompanyLicenseVO>
    {
        public CompanyLicenseMap()
        {
            Map(e => e.DeviceId).Index("CompanyLicenseVO_DeviceId");
            Map(e => e.IsApproved);
            Map(e => e.ActivationPeriod);
            Map(e => e.FromDate);
            Map(e => e.ToDate);
            Map(e => e.RequestedBy);
            Map(e => e.OSUserName);
            Map(e => e.MachineName);
            Map(e => e.OSVersion);
            Map(e => e.UserDomainName);
            Map(e => e.Version);
            Map(e => e.CountryName);
        }
    }
}
