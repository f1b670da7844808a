using System.Collections.Generic;
using Data.Mapping;
using Data.VO.Commons;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.HRCommon
{
    /// <summary>
    /// A kind of employee request (leave, loan, letter ...) whose form is built from its detail
    /// rows, one row per control.
    /// </summary>
    [Audited]
    public class EmployeeRequestPropertyVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual string Note { get; set; }
        public virtual byte[] ImageIco { get; set; }
        public virtual int FormWidth { get; set; }
        public virtual int FormHeight { get; set; }
        public virtual bool AutoSize { get; set; }
        /// <summary>
        /// The most controls a user may add to the form.
        /// </summary>
        public virtual int AddtionalControlLimit { get; set; }
        /// <summary>
        /// The number and code the property's first request gets.
        /// </summary>
        public virtual int StartNumber { get; set; }
        public virtual string StartCode { get; set; }

        public virtual BranchVO Branch { get; set; }
        public virtual IList<EmployeeRequestPropertyDetailVO> EmployeeRequestPropertyDetails { get; set; }

        public EmployeeRequestPropertyVO()
        {
            EmployeeRequestPropertyDetails = new List<EmployeeRequestPropertyDetailVO>();
        }
    }

    public class EmployeeRequestPropertyMap : EntityWithNameMapping<EmployeeRequestPropertyVO>
    {
        public EmployeeRequestPropertyMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.Note).Length(750);
            Map(e => e.ImageIco).Length(int.MaxValue);
            Map(e => e.FormWidth);
            Map(e => e.FormHeight);
            Map(e => e.AutoSize);
            Map(e => e.AddtionalControlLimit);
            Map(e => e.StartNumber);
            Map(e => e.StartCode);
            References(x => x.Branch, "Branch").Cascade.None();
            // The controls belong to the property: saved, replaced and deleted with it.
            HasMany(x => x.EmployeeRequestPropertyDetails)
                .KeyColumn("EmployeeRequestProperty")
                .Inverse()
                .Cascade.AllDeleteOrphan();
        }
    }
}
