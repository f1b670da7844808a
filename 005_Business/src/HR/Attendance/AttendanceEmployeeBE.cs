/*
 * Business rules for one attendance-employee year record. The record's days and time slots are
 * copied from an attendance year's calendar, employees are added to it, and it is validated, saved
 * or deleted through the DAO. A typical flow is GetNewAttendanceEmployeeYear, then
 * CreateAttendanceEmployeeDay to fill days from the linked AttendanceYear, then optionally
 * SetEmployeeAttendanceDays to overwrite a date range with weekday templates, then
 * addEmployeeTOAttendance, then Persist. Persist runs validate before Merge, and validate also
 * edits the record by linking days and moving times onto each day's date. Every member shares the
 * _dao instance except GetAttendanceEmployeeYear, which creates its own DAO.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Business.Tools;
using Data.DAO.Commons;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using Data.DAO.HR.Attendance;

namespace Business.HR.Attendance
{
    public class AttendanceEmployeeBE
    {
        AttendanceEmployeeDAO _dao = new AttendanceEmployeeDAO();

        public String Delete(AttendanceEmployeeYearVO attendanceEmployeeYear)
        {
            // Only the Id is read from the argument; the record is reloaded from the DAO and that
            // loaded instance is what gets deleted.
            attendanceEmployeeYear = _dao.GetAttendanceEmployeeYear(attendanceEmployeeYear.Id);
            return _dao.Delete(attendanceEmployeeYear);
        }

        /// <summary>
        /// Throws BEException at the first rule that fails, so later checks assume the earlier ones
        /// passed. It is not read-only: it fills missing AttendanceDay links and rewrites log
        /// dates, and Persist then saves those changes.
        /// </summary>
        void validate(AttendanceEmployeeYearVO attendanceEmployeeYear)
        {

            // A duplicate code stops the save before any other check runs.
            if (_dao.IsCodeExist(attendanceEmployeeYear.GetType(), attendanceEmployeeYear.Id, attendanceEmployeeYear.Code, "Code", ""))
                throw new BEException(attendanceEmployeeYear.Code, BEException.MessageNumber.CodeExist);

            // A null or empty employee list is rejected here, which keeps the Any call below from
            // running on null.
            if (attendanceEmployeeYear.AttendanceEmployees == null || attendanceEmployeeYear.AttendanceEmployees.Count == 0)
                throw new BEException(attendanceEmployeeYear.Code, BEException.MessageNumber.AddClient);

            if (attendanceEmployeeYear.AttendanceEmployees.Any(o => o.Employee == null))
                throw new BEException(attendanceEmployeeYear.Code, BEException.MessageNumber.NoEmployee);

            foreach (var attendanceEmployee in attendanceEmployeeYear.AttendanceEmployees)
            {
                // The year is read through each employee's AttendanceEmployeeYear back-reference,
                // which addEmployeeTOAttendance sets, and not from the record itself.
                if (attendanceEmployee.AttendanceEmployeeYear.AttendanceYear == null)
                    throw new BEException("Attendance Year", BEException.MessageNumber.FieldIsNull);
                // Any count above zero from the DAO rejects the whole record, not just that
                // employee.
                if (_dao.AttendanceEmployeeCount(attendanceEmployee) > 0)
                    throw new BEException(attendanceEmployeeYear.Code, BEException.MessageNumber.OneEmpolyeeOnly);
            }

            // AttendanceEmployeeDays must not be null here, or this loop throws.
            foreach (var attendanceEmployeeDay in attendanceEmployeeYear.AttendanceEmployeeDays)
            {
                // Each day may hold at most one LoginInDay slot and one LogoutInDay slot; a second
                // of either aborts the save.
                if (attendanceEmployeeDay.AttendanceEmployeeTimes.Count(o => o.LogType == AttendanceEmployeeTimeVO.LogTypes.LoginInDay) > 1)
                    throw new BEException("Auto Login", BEException.MessageNumber.OnlyOneIsDefault);
                if (attendanceEmployeeDay.AttendanceEmployeeTimes.Count(o => o.LogType == AttendanceEmployeeTimeVO.LogTypes.LogoutInDay) > 1)
                    throw new BEException("Auto Logout", BEException.MessageNumber.OnlyOneIsDefault);

                if (attendanceEmployeeDay.AttendanceDay == null)
                {
                    // SingleOrDefault leaves the link null when no calendar day has this date, and
                    // throws if two calendar days share it.
                    attendanceEmployeeDay.AttendanceDay = attendanceEmployeeYear.AttendanceYear.AttendanceDays.SingleOrDefault(
                        o => o.AttendanceDate.Date == attendanceEmployeeDay.AttendanceEmployeeDate.Date);
                }

                foreach (AttendanceEmployeeTimeVO att in attendanceEmployeeDay.AttendanceEmployeeTimes)
                {
                    // Only the date moves; the time of day is kept. For example, a LogIn of
                    // 08:30:15 on another date becomes 08:30:15 on the employee day's date.
                    // Milliseconds are lost because only hour, minute and second are copied.
                    if (att.LogIn.Date != attendanceEmployeeDay.AttendanceEmployeeDate.Date)
                        att.LogIn = new DateTime(attendanceEmployeeDay.AttendanceEmployeeDate.Year,
                            attendanceEmployeeDay.AttendanceEmployeeDate.Month, attendanceEmployeeDay.AttendanceEmployeeDate.Day,
                            att.LogIn.Hour, att.LogIn.Minute, att.LogIn.Second);
                    if (att.LogOut.Date != attendanceEmployeeDay.AttendanceEmployeeDate.Date)
                        att.LogOut = new DateTime(attendanceEmployeeDay.AttendanceEmployeeDate.Year,
                            attendanceEmployeeDay.AttendanceEmployeeDate.Month, attendanceEmployeeDay.AttendanceEmployeeDate.Day,
                            att.LogOut.Hour, att.LogOut.Minute, att.LogOut.Second);
                }
            }


        }

        /// <summary>
        /// Inclusive range check on date parts only: a day is rewritten when fromDate.Date &lt;=
        /// its date &lt;= toDate.Date. The weekday comes from the linked AttendanceDay.DayOfWeek,
        /// not from the date, so each day in range needs that link. First throws if attendanceDays
        /// has no template for that weekday. The ref parameter is never reassigned, so all changes
        /// land on the caller's object.
        /// </summary>
        public void SetEmployeeAttendanceDays(ref AttendanceEmployeeYearVO attendanceYear, IList<AttendanceDayVO> attendanceDays, DateTime fromDate,
            DateTime toDate)
        {
            AttendanceEmployeeDayVO currentAttendanceEmployeeDay = null;
            AttendanceDayVO currentAttendanceDay = null;
            for (int i = 0; i < attendanceYear.AttendanceEmployeeDays.Count; i++)
            {
                currentAttendanceEmployeeDay = attendanceYear.AttendanceEmployeeDays[i];
                if (currentAttendanceEmployeeDay.AttendanceEmployeeDate.Date >= fromDate.Date && currentAttendanceEmployeeDay.AttendanceEmployeeDate.Date <= toDate.Date)
                {
                    // Every case does the same lookup, filtered to its own weekday.
                    switch (attendanceYear.AttendanceEmployeeDays[i].AttendanceDay.DayOfWeek)
                    {
                        case DayOfWeek.Friday:
                            currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Friday);
                            break;
                        case DayOfWeek.Saturday:
                            currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Saturday);
                            break;
                        case DayOfWeek.Sunday:
                            currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Sunday);
                            break;
                        case DayOfWeek.Monday:
                            currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Monday);
                            break;
                        case DayOfWeek.Tuesday:
                            currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Tuesday);
                            break;
                        case DayOfWeek.Wednesday:
                            currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Wednesday);
                            break;
                        case DayOfWeek.Thursday:
                            currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Thursday);
                            break;
                    }
                }

                // currentAttendanceDay is set only for in-range days and is cleared after use, so
                // days outside the range keep their existing times and Kind.
                if (currentAttendanceDay != null)
                {
                    // This call rebinds only the local variable to a new temporary day. The list
                    // entry at index i is not replaced, so it keeps its own date and link and
                    // receives only Kind and time copies from the temporary.
                    ConvertAttendanceDayAttendanceEmployeeDay(currentAttendanceDay, ref currentAttendanceEmployeeDay);
                    currentAttendanceDay = null;
                    // Existing slots are discarded rather than merged with the template.
                    attendanceYear.AttendanceEmployeeDays[i].AttendanceEmployeeTimes = new List<AttendanceEmployeeTimeVO>();
                    attendanceYear.AttendanceEmployeeDays[i].Kind = currentAttendanceEmployeeDay.Kind;
                    foreach (AttendanceEmployeeTimeVO t in currentAttendanceEmployeeDay.AttendanceEmployeeTimes)
                    {
                        var attendanceEmployeeTime = new AttendanceEmployeeTimeVO();
                        // The copies point back to the list entry, not to the temporary day built
                        // above.
                        attendanceEmployeeTime.AttendanceEmployeeDay = attendanceYear.AttendanceEmployeeDays[i];
                        attendanceEmployeeTime.LogIn = t.LogIn;
                        attendanceEmployeeTime.LogOut = t.LogOut;
                        attendanceEmployeeTime.LogType = t.LogType;
                        attendanceYear.AttendanceEmployeeDays[i].AttendanceEmployeeTimes.Add(attendanceEmployeeTime);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a day detached from any year. Its date is the template's AttendanceDate, and each
        /// template time is copied field by field into a new slot owned by this day.
        /// </summary>
        void ConvertAttendanceDayAttendanceEmployeeDay(AttendanceDayVO attendanceDay, ref AttendanceEmployeeDayVO currentAttendanceEmployeeDay)
        {
            currentAttendanceEmployeeDay = new AttendanceEmployeeDayVO();
            currentAttendanceEmployeeDay.AttendanceDay = attendanceDay;
            currentAttendanceEmployeeDay.AttendanceEmployeeDate = attendanceDay.AttendanceDate;
            currentAttendanceEmployeeDay.Kind = attendanceDay.Kind;
            currentAttendanceEmployeeDay.AttendanceEmployeeTimes = new List<AttendanceEmployeeTimeVO>();
            foreach (var item in attendanceDay.AttendanceTimes)
            {
                var attendanceEmployeeTime = new AttendanceEmployeeTimeVO();
                attendanceEmployeeTime.AttendanceEmployeeDay = currentAttendanceEmployeeDay;
                attendanceEmployeeTime.LogIn = item.LogIn;
                attendanceEmployeeTime.LogOut = item.LogOut;
                attendanceEmployeeTime.LogType = item.LogType;
                currentAttendanceEmployeeDay.AttendanceEmployeeTimes.Add(attendanceEmployeeTime);
            }
        }

        //VO Methods
        public AttendanceEmployeeYearVO GetAttendanceEmployeeYear(Guid attendanceEmployeeYearId)
        {
            // Uses a fresh DAO instance instead of the shared _dao.
            return new AttendanceEmployeeDAO().GetAttendanceEmployeeYear(attendanceEmployeeYearId);
        }

        public String Persist(AttendanceEmployeeYearVO attendanceEmployeeYear,bool isMulti)
        {
            // validate must run before Merge; it throws on invalid data and adjusts links and
            // times that Merge then saves.
            validate(attendanceEmployeeYear);
            return _dao.Merge(attendanceEmployeeYear);
        }

        /// <summary>
        /// An employee is skipped when an entry with the same Employee.Id already exists, so
        /// repeated calls or repeated employees in the list add nothing twice. New entries get the
        /// year back-reference that validate reads.
        /// </summary>
        public void addEmployeeTOAttendance(ref AttendanceEmployeeYearVO attendanceEmployeeYear, IList<EmployeeVO> employees)
        {
            foreach (EmployeeVO employee in employees)
            {
                if (!attendanceEmployeeYear.AttendanceEmployees.Any(o => o.Employee.Id == employee.Id))
                {
                    var attendanceEmployee = new AttendanceEmployeeVO();
                    attendanceEmployee.AttendanceEmployeeYear = attendanceEmployeeYear;
                    attendanceEmployee.Employee = employee;
                    attendanceEmployeeYear.AttendanceEmployees.Add(attendanceEmployee);
                }
            }
        }

        /// <summary>
        /// Replaces any existing days with one day per calendar day of AttendanceYear, in the same
        /// order. AttendanceYear and its AttendanceDays must be set.
        /// </summary>
        public void CreateAttendanceEmployeeDay(ref AttendanceEmployeeYearVO attendanceEmployeeYear)
        {
            attendanceEmployeeYear.AttendanceEmployeeDays = new List<AttendanceEmployeeDayVO>();
            AttendanceEmployeeDayVO currentAttendanceEmployeeDay = null;
            foreach (var item in attendanceEmployeeYear.AttendanceYear.AttendanceDays)
            {
                currentAttendanceEmployeeDay = new AttendanceEmployeeDayVO();
                currentAttendanceEmployeeDay.AttendanceDay = item;
                currentAttendanceEmployeeDay.Kind = item.Kind;
                currentAttendanceEmployeeDay.AttendanceEmployeeYear = attendanceEmployeeYear;
                currentAttendanceEmployeeDay.AttendanceEmployeeDate = item.AttendanceDate;
                currentAttendanceEmployeeDay.AttendanceEmployeeTimes = new List<AttendanceEmployeeTimeVO>();
                // The day's time list must already exist, because CreateAttendanceEmployeeTime
                // only appends to it.
                CreateAttendanceEmployeeTime(ref currentAttendanceEmployeeDay, item);
                attendanceEmployeeYear.AttendanceEmployeeDays.Add(currentAttendanceEmployeeDay);
            }
        }

        /// <summary>
        /// Appends copies of the template's times and does not clear existing ones.
        /// </summary>
        void CreateAttendanceEmployeeTime(ref AttendanceEmployeeDayVO attendanceEmployeeDay, AttendanceDayVO attendanceDay)
        {
            AttendanceEmployeeTimeVO attendanceEmployeeTime = null;
            foreach (var item in attendanceDay.AttendanceTimes)
            {
                attendanceEmployeeTime = new AttendanceEmployeeTimeVO();
                attendanceEmployeeTime.LogIn = item.LogIn;
                attendanceEmployeeTime.LogOut = item.LogOut;
                attendanceEmployeeTime.LogType = item.LogType;
                attendanceEmployeeTime.AttendanceEmployeeDay = attendanceEmployeeDay;
                attendanceEmployeeDay.AttendanceEmployeeTimes.Add(attendanceEmployeeTime);
            }
        }

        public AttendanceEmployeeYearVO GetNewAttendanceEmployeeYear()
        {
            var attendanceEmployeeYear = new AttendanceEmployeeYearVO();
            // Number and Code are taken from the DAO's last values for this record type, and the
            // code is then passed through StringLib.GetLastDigit. Nothing is saved until Persist
            // is called.
            attendanceEmployeeYear.Number = _dao.GetLastNumber(attendanceEmployeeYear.GetType());
            attendanceEmployeeYear.Code = _dao.GetLastCode(attendanceEmployeeYear.GetType());
            attendanceEmployeeYear.Code = StringLib.GetLastDigit(attendanceEmployeeYear.Code);
            return attendanceEmployeeYear;
        }
    }
}
