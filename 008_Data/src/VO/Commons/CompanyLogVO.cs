/*
 * CompanyLogVO is a plain data holder for one installation event, with location, contact, login,
 * database server, machine and operating system details plus an optional screenshot and log text.
 * Unlike the other entities here it has no Audited attribute, so Envers keeps no revisions of it.
 */
using System;

namespace Data.VO.Commons
{
    /// <summary>
    /// One logged event of a client installation: where and on which machine and database it
    /// happened, the contact and user, and an optional screenshot and log file.
    /// </summary>
    public class CompanyLogVO : CompanyBase
    {
        public virtual string ActionKind { get; set; }
        public virtual string CountryName { get; set; }
        public virtual string City { get; set; }
        public virtual string State { get; set; }
        /// <summary>
        /// Both dates default to the local time at construction, time of day included, unlike the
        /// date-only defaults elsewhere.
        /// </summary>
        public virtual DateTime EventDate { get; set; } = DateTime.Now;
        public virtual string GIS { get; set; }
        public virtual string GlobalIP { get; set; }
        public virtual string FlagPng { get; set; }
        public virtual string FlagSvg { get; set; }
        public virtual string Culture { get; set; }
        public virtual string IssueForCompany { get; set; }
        public virtual string ContactEnglishName { get; set; }
        public virtual string ContactLocalName { get; set; }
        public virtual string HomeAddress { get; set; }
        public virtual string WorkAddress { get; set; }
        public virtual string LandPhone { get; set; }
        public virtual string CellPhone { get; set; }
        public virtual string Email { get; set; }
        public virtual string Fax { get; set; }
        public virtual string UserName { get; set; }
        public virtual string UserPassword { get; set; }
        public virtual string DataBaseName { get; set; }
        public virtual int DBType { get; set; }
        public virtual string Server { get; set; }
        public virtual string ServerUser { get; set; }
        public virtual string ServerPassword { get; set; }
        public virtual string MachineName { get; set; }
        public virtual bool Is64BitOperatingSystem { get; set; }
        public virtual string OSVersion { get; set; }
        public virtual string OSUserName { get; set; }
        /// <summary>
        /// ModifiedDate is separate from EventDate; nothing here keeps the two in step.
        /// </summary>
        public virtual DateTime ModifiedDate { get; set; } = DateTime.Now;
        public virtual string HostName { get; set; }
        public virtual string IpAddress { get; set; }
        /// <summary>
        /// The screenshot is held as raw bytes and the log as one string.
        /// </summary>
        public virtual byte[] ScreenShot { get; set; }
        public virtual string LogFile { get; set; }
    }
}
