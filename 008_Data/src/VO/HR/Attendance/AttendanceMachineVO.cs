/*
 * Describes an attendance device: its network address, its device type and how its punches are
 * read, with a mapping for the configuration fields. Code must be unique. MachineNumber, IndRegID,
 * dwInOutMode, dwWorkCode, DateTimeRecord and Message are not mapped, so they hold values only in
 * memory and are not restored when the entity is reloaded.
 */
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;
using Data.VO.Resources;

namespace Data.VO.HR.Attendance
{
    [Audited]
    public class AttendanceMachineVO : AppBaseEntity
    {
        /// <summary>
        /// Each member's label comes from LocalResources through the resource key on that member.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum DeviceTypes
        {
            [DescriptionResourceKey("FingerPrint")]
            FingerPrint = 0,

            [DescriptionResourceKey("IFace")]
            IFace = 1

        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum LogModes
        {
            [DescriptionResourceKey("DeviceMode")]
            DeviceMode = 0,

            [DescriptionResourceKey("RecordSequence")]
            RecordSequence = 1,

            // Other spellings the callers use: Standard reads the device's in/out flag, Action
            // takes punches in sequence.
            Standard = DeviceMode,
            Action = RecordSequence,
        }

        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        /// <summary>
        /// A new machine starts with port "4370" unless a caller sets another; the port is kept as
        /// a string.
        /// </summary>
        public virtual string Port { get; set; } = "4370";
        public virtual string IpAddress { get; set; }
        public virtual DeviceTypes DeviceType { get; set; }
        public virtual LogModes LogMode { get; set; }
        public virtual string Message { get; set; }
        /// <summary>
        /// Both interval settings are mapped and are 0 on a new instance until set.
        /// </summary>
        public virtual int IgnoreIntervalTime { get; set; }
        public virtual int IntervalMinute { get; set; }

        public virtual int MachineNumber { get; set; }
        public virtual int IndRegID { get; set; }
        public virtual int dwInOutMode { get; set; }
        public virtual int dwWorkCode { get; set; }
        public virtual System.DateTime DateTimeRecord { get; set; }

    }

    public class AttendanceMachineMap : EntityWithNameMapping<AttendanceMachineVO>
    {
        public AttendanceMachineMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Unique();
            Map(e => e.Number);
            Map(e => e.Port);
            Map(e => e.IpAddress);
            Map(e => e.DeviceType);
            Map(e => e.LogMode);
            Map(e => e.IgnoreIntervalTime);
            Map(e => e.IntervalMinute);
        }
    }

}
