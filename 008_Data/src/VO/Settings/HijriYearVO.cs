/*
 * Stores, for one Hijri year, the length in days of each of its twelve months, with one audited
 * and cached row per year. The trailing number in each month's name is its order in the year, and
 * the year field is indexed for lookup.
 */
namespace Data.VO.Settings
{
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// The number of days of each month of one Hijri year, as set for the calendar conversion.
    /// </summary>
    [Audited]
    public class HijriYearVO : AppBaseEntity
    {
        public virtual int HijriYear { get; set; }

        public virtual int Muḥarram1 { get; set; }

        public virtual int Safar2 { get; set; }

        public virtual int FirstRabi3 { get; set; }

        public virtual int SecondRabi4 { get; set; }

        public virtual int FirstJumada5 { get; set; }

        public virtual int SecondJumada6 { get; set; }

        public virtual int Rajab7 { get; set; }

        public virtual int Shabaan8 { get; set; }

        public virtual int Ramadan9 { get; set; }

        public virtual int Shawal10 { get; set; }

        public virtual int Zulqaadah11 { get; set; }

        public virtual int Zulhijjah12 { get; set; }
    }

    public class HijriYearMap : EntityWithIdMapping<HijriYearVO>
    {
        public HijriYearMap()
        {
            Cache.NonStrictReadWrite();
            // The index named HijriYearVO_HijriYear speeds finding a year's row. It does not make
            // the year unique.
            Map(e => e.HijriYear).Index("HijriYearVO_HijriYear");
            // The property name contains a non-ASCII letter, so its column is named Muharram1 in
            // plain letters.
            Map(e => e.Muḥarram1).Column("Muharram1");
            Map(e => e.Safar2);
            Map(e => e.FirstRabi3);
            Map(e => e.SecondRabi4);
            Map(e => e.FirstJumada5);
            Map(e => e.SecondJumada6);
            Map(e => e.Rajab7);
            Map(e => e.Shabaan8);
            Map(e => e.Ramadan9);
            Map(e => e.Shawal10);
            Map(e => e.Zulqaadah11);
            Map(e => e.Zulhijjah12);
        }
    }
}
