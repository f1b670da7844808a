using Data.Mapping;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.HRCommon
{
    /// <summary>
    /// One control on an employee request form: its kind, caption, place and size. Static rows
    /// (IsStatic.No) stand for the request's own fields; dynamic rows (IsStatic.Yes) keep their
    /// values in the request's JSON.
    /// </summary>
    [Audited]
    public class EmployeeRequestPropertyDetailVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum ControlTypes
        {
            [DescriptionResourceKey("TextBox")]
            TextBox = 0,
            [DescriptionResourceKey("DropDown")]
            DropDown = 1,
            [DescriptionResourceKey("DateTime")]
            DateTime = 2,
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum DateTimeKinds
        {
            [DescriptionResourceKey("Date")]
            Date = 0,
            [DescriptionResourceKey("Time")]
            Time = 1,
            [DescriptionResourceKey("DateAndTime")]
            DateAndTime = 2,
            // Another spelling the callers use for a date without time.
            DateOnly = Date,
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum DropDownKinds
        {
            [DescriptionResourceKey("Status")]
            Status = 0,
            [DescriptionResourceKey("Users")]
            Users = 1,
            [DescriptionResourceKey("CustomerSupplier")]
            CustomerSupplier = 2,
            [DescriptionResourceKey("Branch")]
            Branch = 3,
            [DescriptionResourceKey("Department")]
            Department = 4,
            [DescriptionResourceKey("Employee")]
            Employee = 5,
            [DescriptionResourceKey("Dictionary")]
            Dictionary = 6,
            [DescriptionResourceKey("EnumArray")]
            EnumArray = 7,
            // Other spellings the callers use: the request status list is an enum array.
            User = Users,
            RequestStatus = EnumArray,
            EmployeeRequestStatus = EnumArray,
        }

        /// <summary>
        /// Yes: a control the user added; No: a control standing for a field of the request.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum IsStatic
        {
            [DescriptionResourceKey("No")]
            No = 0,
            [DescriptionResourceKey("Yes")]
            Yes = 1,
            False = No,
        }

        public virtual string ControlName { get; set; }
        public virtual string ColumnName { get; set; }
        public virtual ControlTypes ControlType { get; set; }
        public virtual DateTimeKinds? DateTimeKind { get; set; }
        public virtual DropDownKinds? DropDownKind { get; set; }
        public virtual IsStatic isStatic { get; set; }
        public virtual int ControlSequence { get; set; }
        public virtual int X { get; set; }
        public virtual int Y { get; set; }
        public virtual int FieldWidth { get; set; }
        public virtual int FieldHeight { get; set; }
        public virtual bool IsReadOnly { get; set; }
        public virtual bool Show { get; set; }
        /// <summary>
        /// Not mapped: the value the control holds on the open request.
        /// </summary>
        public virtual object ControlData { get; set; }

        public virtual EmployeeRequestPropertyVO EmployeeRequestProperty { get; set; }
    }

    public class EmployeeRequestPropertyDetailMap : EntityWithNameMapping<EmployeeRequestPropertyDetailVO>
    {
        public EmployeeRequestPropertyDetailMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.ControlName);
            Map(e => e.ColumnName);
            Map(e => e.ControlType);
            Map(e => e.DateTimeKind);
            Map(e => e.DropDownKind);
            Map(e => e.isStatic);
            Map(e => e.ControlSequence);
            Map(e => e.X);
            Map(e => e.Y);
            Map(e => e.FieldWidth);
            Map(e => e.FieldHeight);
            Map(e => e.IsReadOnly);
            Map(e => e.Show);
            References(x => x.EmployeeRequestProperty, "EmployeeRequestProperty").Not.Nullable().Cascade.None().Index("EmployeeRequestPropertyDetail_Property");
        }
    }

    /// <summary>
    /// The value of one dynamic control as it is kept in a request's JSON.
    /// </summary>
    public class DynamicControlData
    {
        public string ControlName { get; set; }
        public object ControlData { get; set; }
        public EmployeeRequestPropertyDetailVO.DropDownKinds? DropDownKind { get; set; }
    }

    /// <summary>
    /// A control every request form starts with, standing for a field of the request. The control
    /// is named after its kind and the English caption without spaces ("Request Date" gives
    /// dtRequestDate), the name frmEmployeeRequest finds it by.
    /// </summary>
    public class StaticControl
    {
        public string ControlName { get; set; }
        public string EnglishName { get; set; }
        public string LocalName { get; set; }
        public EmployeeRequestPropertyDetailVO.ControlTypes ControlType { get; set; }
        public EmployeeRequestPropertyDetailVO.DateTimeKinds DateTimeKind { get; set; }
        public EmployeeRequestPropertyDetailVO.DropDownKinds? DropDownKinds { get; set; }

        public StaticControl(string englishName, string localName, EmployeeRequestPropertyDetailVO.ControlTypes controlType)
        {
            EnglishName = englishName;
            LocalName = localName;
            // Named as the request form looks its fields up: "tb", "cb" or "dt" and the caption.
            ControlName = (controlType == EmployeeRequestPropertyDetailVO.ControlTypes.DropDown ? "cb" : controlType == EmployeeRequestPropertyDetailVO.ControlTypes.DateTime ? "dt" : "tb") + englishName.Replace(" ", "");
            ControlType = controlType;
        }

        public StaticControl(string englishName, string localName, EmployeeRequestPropertyDetailVO.DateTimeKinds dateTimeKind)
            : this(englishName, localName, EmployeeRequestPropertyDetailVO.ControlTypes.DateTime)
        {
            DateTimeKind = dateTimeKind;
        }

        public StaticControl(string englishName, string localName, EmployeeRequestPropertyDetailVO.DropDownKinds dropDownKind)
            : this(englishName, localName, EmployeeRequestPropertyDetailVO.ControlTypes.DropDown)
        {
            DropDownKinds = dropDownKind;
        }
    }
}
