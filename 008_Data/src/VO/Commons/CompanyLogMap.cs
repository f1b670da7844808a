using Data.Mapping;
using FluentNHibernate.Mapping;

namespace Data.VO.Commons
{
    /// <summary>
    /// Maps the company activity log; columns take their names from the properties, so renaming a
    /// property renames its column.
    /// </summary>
    public class CompanyLogMap : EntityWithIdMapping<CompanyLogVO>
    {
        public CompanyLogMap()
            : base()
        {
            // Non-strict read-write caching lets a cached log row be briefly stale after another
            // session updates it.
            this.Cache.NonStrictReadWrite();
            this.Map(x => x.ActionKind);
            this.Map(x => x.CountryName);
            this.Map(x => x.City);
            this.Map(x => x.State);
            this.Map(x => x.EventDate);
            this.Map(x => x.GIS);
            this.Map(x => x.GlobalIP);
            this.Map(x => x.FlagPng);
            this.Map(x => x.FlagSvg);
            this.Map(x => x.Culture);
            this.Map(x => x.IssueForCompany);
            this.Map(x => x.ContactEnglishName);
            this.Map(x => x.ContactLocalName);
            this.Map(x => x.HomeAddress);
            this.Map(x => x.WorkAddress);
            this.Map(x => x.LandPhone);
            this.Map(x => x.CellPhone);
            this.Map(x => x.Email);
            this.Map(x => x.Fax);
            this.Map(x => x.UserName);
            this.Map(x => x.UserPassword);
            this.Map(x => x.DataBaseName);
            this.Map(x => x.DBType);
            this.Map(x => x.Server);
            this.Map(x => x.ServerUser);
            this.Map(x => x.ServerPassword);
            this.Map(x => x.MachineName);
            this.Map(x => x.Is64BitOperatingSystem);
            this.Map(x => x.OSVersion);
            this.Map(x => x.OSUserName);
            this.Map(x => x.ModifiedDate);
            this.Map(x => x.HostName);
            this.Map(x => x.IpAddress);
            // Length int.MaxValue makes NHibernate use a large-object column, so big screenshots
            // and log files are not cut to the default string length.
            this.Map(x => x.ScreenShot).Length(int.MaxValue);
            this.Map(x => x.LogFile).Length(int.MaxValue);
        }
    }

}
