/*
 * Builds and saves attendance calendars for a year. A new year gets its number and code from the
 * DAO, one entry per calendar date, and a default 08:00 to 17:00 time slot for each day.
 * GetAttendanceDaysForOptions makes seven weekday templates, which have the shape
 * SetAttendanceDays looks up by DayOfWeek to copy a kind and time slots onto dates in a range.
 * Persist checks names, codes and time slots, gives unsaved years a number and code, then passes
 * the object to the DAO's Merge. Methods with ref parameters change the passed object in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Business.Commons;
using Data.DAO.Commons;
using Data.DAO.HR.Attendance;
using Data.VO.HR.Attendance;

namespace Business.HR.Attendance
{
	public class AttendanceYearBE
	{
		/// <summary>
		/// One DAO instance is shared by every method for deletes, last number and code lookups,
		/// existence checks and merges.
		/// </summary>
		AttendanceYearDAO _dao = new AttendanceYearDAO();

		/// <summary>
		/// Deletion goes straight to the DAO without validation, and the DAO's string result is
		/// returned as is.
		/// </summary>
		public String Delete(AttendanceYearVO attendanceYear)
		{
			return _dao.Delete(attendanceYear);
		}

		/// <summary>
		/// Builds a year for the current calendar year. Numbering is set before the days are
		/// created, and each day gets its default times.
		/// </summary>
		public AttendanceYearVO GetNewAttendanceYear()
		{
			AttendanceYearVO _attendanceYear = new AttendanceYearVO();
			getLastCodeNumber(ref _attendanceYear);
			_attendanceYear.Year = DateTime.Now.Year;
			CreateYearDays(ref _attendanceYear);
			return _attendanceYear;
		}

		public void CreateYearDays(ref AttendanceYearVO attendanceYear)
		{
			// Only the month of December 31 is used, so the outer loop always runs from 1 to 12.
			// DaysInMonth gives 29 for February in a leap year, so 2024 yields 366 days.
			DateTime fromDate = new DateTime(attendanceYear.Year, 12, 31);

			AttendanceDayVO currentAttendanceDay = null;
			// Any days already on the year are discarded.
			attendanceYear.AttendanceDays = new List<AttendanceDayVO>();
			DateTime currentDate;

			for (int monthI = 1; monthI <= fromDate.Month; monthI++)
			{
				currentDate = new DateTime(attendanceYear.Year, monthI, 1);
				int numberOfDaysMonth = DateTime.DaysInMonth(attendanceYear.Year, monthI);
				for (int dayI = 1; dayI <= numberOfDaysMonth; dayI++)
				{
					currentAttendanceDay = new AttendanceDayVO();
					currentAttendanceDay.AttendanceYear = attendanceYear;
					currentAttendanceDay.MonthNumber = monthI;
					currentAttendanceDay.AttendanceDate = new DateTime(attendanceYear.Year, monthI, dayI);

					currentAttendanceDay.LocalName = CommonBE.DayOfWeekArabic(currentAttendanceDay.AttendanceDate.DayOfWeek);
					currentAttendanceDay.EnglishName = currentAttendanceDay.AttendanceDate.DayOfWeek.ToString();

					currentAttendanceDay.DayOfWeek = currentAttendanceDay.AttendanceDate.DayOfWeek;
					CreateTimesForDay(ref currentAttendanceDay);
					attendanceYear.AttendanceDays.Add(currentAttendanceDay);

				}
			}
		}

		/// <summary>
		/// Overwrites the kind and time slots of each of the year's days that falls in the date
		/// range, using the template in attendanceDays that has the same DayOfWeek.
		/// </summary>
		public void SetAttendanceDays(ref AttendanceYearVO attendanceYear, IList<AttendanceDayVO> attendanceDays, DateTime fromDate, DateTime toDate)
		{
			AttendanceDayVO currentAttendanceDay = null;

			for (int i = 0; i < attendanceYear.AttendanceDays.Count; i++)
			{
				currentAttendanceDay = attendanceYear.AttendanceDays[i];
				// The predicate never reads o. This check passes when the day's date lies within
				// fromDate to toDate, inclusive and compared by date only, and the first element
				// of attendanceDays is not null. An empty list skips every day. For example, a
				// range of 1 to 7 January replaces only those seven days.
				if (attendanceDays.FirstOrDefault(o => currentAttendanceDay.AttendanceDate.Date >= fromDate.Date &&
													currentAttendanceDay.AttendanceDate.Date <= toDate.Date) != null)
				{
					switch (attendanceYear.AttendanceDays[i].DayOfWeek)
					{
						// First throws when attendanceDays has no template for this weekday, so
						// every weekday that occurs in the range needs one.
						case DayOfWeek.Friday:currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Friday); break;
						case DayOfWeek.Saturday: currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Saturday); break;
						case DayOfWeek.Sunday: currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Sunday); break;
						case DayOfWeek.Monday: currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Monday); break;
						case DayOfWeek.Tuesday: currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Tuesday); break;
						case DayOfWeek.Wednesday: currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Wednesday); break;
						case DayOfWeek.Thursday: currentAttendanceDay = attendanceDays.First(o => o.DayOfWeek == DayOfWeek.Thursday); break;
					}
					// Existing times are replaced. Each template time is copied into a new object
					// that points back to the year's day, so the year does not share the
					// template's time objects.
					attendanceYear.AttendanceDays[i].AttendanceTimes = new List<AttendanceTimeVO>();
					attendanceYear.AttendanceDays[i].Kind = currentAttendanceDay.Kind;

					AttendanceTimeVO attendanceTime;
					foreach (AttendanceTimeVO item in currentAttendanceDay.AttendanceTimes)
					{
						attendanceTime = new AttendanceTimeVO();
						attendanceTime.AttendanceDay = attendanceYear.AttendanceDays[i];
						attendanceTime.LogIn = item.LogIn;
						attendanceTime.LogOut = item.LogOut;
						attendanceTime.LogType = item.LogType;
						attendanceYear.AttendanceDays[i].AttendanceTimes.Add(attendanceTime);
					}
				}
			}
		}

		public void GetAttendanceDaysForOptions(ref IList<AttendanceDayVO> attendanceDays)
		{
			// The caller's list reference is replaced, not added to.
			attendanceDays = new List<AttendanceDayVO>();

			AttendanceDayVO currentAttendanceDay = new AttendanceDayVO();

			// Dates 1 to 7 of the current month are seven consecutive days, so each DayOfWeek
			// appears exactly once.
			for (int dayI = 1; dayI < 8; dayI++)
			{
				currentAttendanceDay = new AttendanceDayVO();
				currentAttendanceDay.MonthNumber = DateTime.Now.Month;
				currentAttendanceDay.AttendanceDate = new DateTime(DateTime.Now.Year, currentAttendanceDay.MonthNumber, dayI);

				currentAttendanceDay.LocalName = CommonBE.DayOfWeekArabic(currentAttendanceDay.AttendanceDate.DayOfWeek);
				currentAttendanceDay.EnglishName = currentAttendanceDay.AttendanceDate.DayOfWeek.ToString();

				currentAttendanceDay.DayOfWeek = currentAttendanceDay.AttendanceDate.DayOfWeek;
				CreateTimesForDay(ref currentAttendanceDay);
				attendanceDays.Add(currentAttendanceDay);
			}
		}

		/// <summary>
		/// Only a day with no times gets timeCount default slots of 08:00 to 17:00 on its own date.
		/// Days that already have times are left as they are.
		/// </summary>
		private void CreateTimesForDay(ref AttendanceDayVO attendanceDay, int timeCount = 1)
		{
			if (attendanceDay.AttendanceTimes == null || attendanceDay.AttendanceTimes.Count == 0)
			{
				attendanceDay.AttendanceTimes = new List<AttendanceTimeVO>();
				AttendanceTimeVO currentEntry = new AttendanceTimeVO();
				for (int timeI = 0; timeI < timeCount; timeI++)
				{
					currentEntry = new AttendanceTimeVO();
					currentEntry.AttendanceDay = attendanceDay;
					currentEntry.LogIn = new DateTime(attendanceDay.AttendanceDate.Year, attendanceDay.AttendanceDate.Month, attendanceDay.AttendanceDate.Day, 8, 0, 0);
					currentEntry.LogOut = new DateTime(attendanceDay.AttendanceDate.Year, attendanceDay.AttendanceDate.Month, attendanceDay.AttendanceDate.Day, 17, 0, 0);
					attendanceDay.AttendanceTimes.Add(currentEntry);
				}
			}

		}

		public String Persist(AttendanceYearVO attendanceYear)
		{
			// validate throws BEException before anything is written. Numbering is only drawn for
			// a year whose Id is still Guid.Empty, which is treated as not yet saved.
			validate(attendanceYear);
			if (attendanceYear.Id == Guid.Empty)
			{
				getLastCodeNumber(ref attendanceYear);
			}
			return _dao.Merge(attendanceYear);
		}

		private void getLastCodeNumber(ref AttendanceYearVO attendanceYear)
		{
			// Number and code come from the DAO's latest values for this type. The code is passed
			// through GetLastDigit, and the loop repeats that step as long as IsCodeExist reports
			// the code for this type and Id.
			attendanceYear.Number = _dao.GetLastNumber(attendanceYear.GetType());
			attendanceYear.Code = _dao.GetLastCode(attendanceYear.GetType());
			attendanceYear.Code = Tools.StringLib.GetLastDigit(attendanceYear.Code);
			while (_dao.IsCodeExist(attendanceYear.GetType(), attendanceYear.Id, attendanceYear.Code))
			{
				attendanceYear.Code = Tools.StringLib.GetLastDigit(attendanceYear.Code);
			}
		}

		private void validate(AttendanceYearVO attendanceYear)
		{
			// An empty name and a name already in use both raise NameIsExist.
			if (string.IsNullOrEmpty(attendanceYear.LocalName) || _dao.IsNameExist(attendanceYear.GetType(), attendanceYear.Id, attendanceYear.LocalName))
			{
				throw new BEException(attendanceYear.Code, BEException.MessageNumber.NameIsExist);
			}
			if (_dao.IsCodeExist(attendanceYear.GetType(), attendanceYear.Id, attendanceYear.Code))
			{
				throw new BEException(attendanceYear.Code, BEException.MessageNumber.CodeExist);
			}

			// Needs AttendanceDays and each day's AttendanceTimes to be non-null.
			int currentIndex = 0;
			foreach (AttendanceDayVO item in attendanceYear.AttendanceDays)
			{
				currentIndex = 0;
				// Sorting by LogIn replaces the list, so index 0 is the earliest slot.
				item.AttendanceTimes = item.AttendanceTimes.OrderBy(o => o.LogIn).ToList();
				foreach (AttendanceTimeVO attendanceTime in item.AttendanceTimes)
				{
					// Moves both times onto the day's own date, keeping only hour, minute and
					// second, so a time entered with another date compares correctly.
					attendanceTime.LogIn = new DateTime(item.AttendanceDate.Year, item.AttendanceDate.Month, item.AttendanceDate.Day, attendanceTime.LogIn.Hour, attendanceTime.LogIn.Minute, attendanceTime.LogIn.Second);

					attendanceTime.LogOut = new DateTime(item.AttendanceDate.Year, item.AttendanceDate.Month, item.AttendanceDate.Day, attendanceTime.LogOut.Hour, attendanceTime.LogOut.Minute, attendanceTime.LogOut.Second);

					// A slot must end after it starts, so 17:00 to 08:00 and 08:00 to 08:00 both
					// fail.
					if (attendanceTime.LogOut <= attendanceTime.LogIn)
					{
						throw new BEException(attendanceYear.Code, BEException.MessageNumber.TimeInOutClashes);
					}

					// The slot matches itself once, so a count above one means another slot shares
					// its LogIn or LogOut.
					if (item.AttendanceTimes.Where(o => o.LogIn == attendanceTime.LogIn || o.LogOut == attendanceTime.LogOut).ToList().Count > 1)
					{
						throw new BEException(attendanceYear.Code, BEException.MessageNumber.TimeInOutClashes);
					}

					if (currentIndex > 0)
					{
						// Two slots overlap when each starts before the other ends. 08:00–12:00
						// and 11:00–17:00 fail, while 08:00–12:00 and 12:00–17:00 pass because
						// 12:00 < 12:00 is false. Other slots are told apart by Id.
						if (item.AttendanceTimes.Any(o => o.LogIn < attendanceTime.LogOut && o.Id != attendanceTime.Id &&
							attendanceTime.LogIn < o.LogOut))
						{
							throw new BEException(attendanceYear.Code, BEException.MessageNumber.TimeInOutClashes);
						}
					}

					// Points the slot back to its day.
					attendanceTime.AttendanceDay = item;
					currentIndex++;
				}
			}
		}
	}
}
