/*
 * Defines one in/out time pair for an employee attendance day, along with its NHibernate mapping.
 * Each pair must belong to an AttendanceEmployeeDayVO and may point at a once-off salary entry.
 * Saving a pair merges that salary entry but never cascades to the day. LogTypeDescription is
 * computed from the enum member's resource key and is not mapped.
 */
using System;
using Data.DAO.Commons;
using Data.Mapping;
using Data.VO.HR.Salary;
using Data.VO.Resources;
using FluentNHibernate.Mapping;

namespace Data.VO.HR.Attendance
{
    public class AttendanceEmployeeTimeVO : AppBaseEntity
    {

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum LogTypes
        {
            [DescriptionResourceKey("Contract_Kinds_Normal")]
            Normal = 0,

            [DescriptionResourceKey("AutoLogin")]
            AutoLogin = 1,


            [DescriptionResourceKey("AutoLogOut")]
            AutoLogOut = 2,

            // Other spellings the callers use for the automatic times.
            In = AutoLogin,
            LoginInDay = AutoLogin,
            Out = AutoLogOut,
            LogoutInDay = AutoLogOut,

        }

        public virtual DateTime LogIn { get; set; }
        public virtual DateTime LogOut { get; set; }
        public virtual string Note { get; set; }
        public virtual LogTypes LogType { get; set; }
        public virtual string LogTypeDescription => LogType.GetDescriptionResource();

        public virtual bool IsCalculated { get; set; }

        public virtual AttendanceEmployeeDayVO AttendanceEmployeeDay { get; set; }
        public virtual SalaryOnceOffVO SalaryOnceOff { get; set; }
    }

    public class AttendanceEmployeeTimeMap : EntityWithIdMapping<AttendanceEmployeeTimeVO>
    {
        public AttendanceEmployeeTimeMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.LogIn);
            Map(e => e.LogOut);
            Map(e => e.Note);
            Map(e => e.LogType);
            Map(e => e.IsCalculated);
            // The day is required and indexed as AttendanceEmployeeDay_Time. Cascade.None means
            // saving or deleting a time leaves its day untouched.
            References(x => x.AttendanceEmployeeDay, "AttendanceEmployeeDay").Not.Nullable().Cascade.None().Index("AttendanceEmployeeDay_Time");
            // Merge cascades, so a detached once-off salary entry attached here is merged along
            // with the time.
            References(x => x.SalaryOnceOff, "SalaryOnceOff").Cascade.Merge();
        }
    }

}
