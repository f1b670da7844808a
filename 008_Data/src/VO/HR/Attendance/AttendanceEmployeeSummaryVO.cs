/*
 * Holds one employee's day of attendance as two log-in/log-out pairs, named Attendance and Actual,
 * and derives durations, a difference and a status from them on every read. Each time property
 * returns its own stored value when one is set, and otherwise the time of day of its matching date
 * property. Each pair's times feed its hours property, which in turn feeds a decimal in
 * hours.minutes form. HoursDifference subtracts the Attendance hours from the Actual hours, and
 * HoursDiff encodes that difference. Nothing derived is cached except the status, whose getter
 * overwrites its field each time one of its rules matches.
 */
using System;
using System.Globalization;
using Data.VO;
using Data.VO.HR.Salary;
using Data.VO.Resources;

namespace Data.VO.HR.Attendance
{
	public class AttendanceEmployeeSummaryVO : AppBaseEntity
	{
		/// <summary>
		/// Status produces only Absent, Late and IncompleteDayCheckOut from its own rules; the
		/// other members reach it only through the setter.
		/// </summary>
		[DescriptionResourceClass(typeof(LocalResources))]
		public enum Statuses
		{
			[DescriptionResourceKey("None")]
			None,
			[DescriptionResourceKey("Late")]
			Late,
			[DescriptionResourceKey("Absent")]
			Absent,
			[DescriptionResourceKey("IncompleteDayCheckOut")]
			IncompleteDayCheckOut,
			[DescriptionResourceKey("WorkingDays_Overtime_Checkout")]
			WorkingDays_Overtime_Checkout,
			[DescriptionResourceKey("IncompleteDayTotalHours")]
			IncompleteDayTotalHours,
			[DescriptionResourceKey("Day_Off")]
			Day_Off,
		}

		/// <summary>
		/// For each of these four fields, a non-null stored value wins over the time of day of the
		/// matching date property, and setting null brings back that fallback.
		/// </summary>
		TimeSpan? _attendanceLogIn;
		TimeSpan? _attendanceLogOut;
		TimeSpan? _actualLogIn;
		TimeSpan? _actualLogOut;

		/// <summary>
		/// Backs Status; the getter writes into it, so a computed status stays here and is returned
		/// by later reads when no rule matches.
		/// </summary>
		Statuses _status;

		public virtual DateTime? AttendanceLogInDate { get; set; }
		public virtual DateTime? AttendanceLogOutDate { get; set; }

		public virtual TimeSpan? AttendanceLogIn
		{
			get
			{
				if (!_attendanceLogIn.HasValue)
				{
					if (AttendanceLogInDate.HasValue)
					{
						return AttendanceLogInDate.Value.TimeOfDay;
					}
				}
				return _attendanceLogIn;
			}
			set
			{
				_attendanceLogIn = value;
			}
		}
		public virtual TimeSpan? AttendanceLogOut
		{
			get
			{
				if (!_attendanceLogOut.HasValue)
				{
					if (AttendanceLogOutDate.HasValue)
					{
						return AttendanceLogOutDate.Value.TimeOfDay;
					}
				}
				return _attendanceLogOut;
			}
			set
			{
				_attendanceLogOut = value;
			}
		}

		public virtual Guid TimeSheetEmployeeLogId { get; set; }
		public virtual Guid AttendanceEmployeeTimeId { get; set; }
		public virtual Guid AttendanceYearId { get; set; }

		public virtual DateTime? ActualLogInDate { get; set; }
		public virtual DateTime? ActualLogOutDate { get; set; }
		public virtual TimeSpan? ActualLogIn
		{
			get
			{
				if (!_actualLogIn.HasValue)
				{
					if (ActualLogInDate.HasValue)
					{
						return ActualLogInDate.Value.TimeOfDay;
					}
				}
				return _actualLogIn;
			}
			set
			{
				_actualLogIn = value;
			}
		}
		public virtual TimeSpan? ActualLogOut
		{
			get
			{
				if (!_actualLogOut.HasValue)
				{
					if (ActualLogOutDate.HasValue)
					{
						return ActualLogOutDate.Value.TimeOfDay;
					}
				}
				return _actualLogOut;
			}
			set
			{
				_actualLogOut = value;
			}
		}
		public virtual EmployeeVO Employee { get; set; }
		/// <summary>
		/// Returns null when either time is missing, and also when both are exactly midnight, since
		/// each branch needs one side above zero minutes. The result is negative if the log-out is
		/// earlier than the log-in; for example, 09:00 to 17:30 gives 8:30.
		/// </summary>
		public virtual TimeSpan? AttendanceHours
		{
			get
			{
				if (AttendanceLogIn != null && AttendanceLogIn.Value.TotalMinutes > 0 && AttendanceLogOut != null)
				{
					return AttendanceLogOut.Value.Subtract(AttendanceLogIn.Value);
				}
				else if (AttendanceLogOut != null && AttendanceLogOut.Value.TotalMinutes > 0 && AttendanceLogIn != null)
				{
					return AttendanceLogOut.Value.Subtract(AttendanceLogIn.Value);
				}
				return null;
			}
		}
		public virtual decimal AttendanceHoursNumber
		{
			get
			{
				if (AttendanceHours != null)
				{
					// Minutes are written as two digits after the point, so the fraction counts
					// minutes and not a part of an hour: 8h05m gives 8.05, and 8h30m gives 8.30,
					// which is 8.3. Only Hours and Minutes are read, so any whole days in the
					// duration are dropped.
					if (AttendanceHours.Value.Minutes.ToString().Length == 1)
					{
						return Convert.ToDecimal(string.Format("{0}.0{1}", AttendanceHours.Value.Hours, Math.Abs(AttendanceHours.Value.Minutes)), CultureInfo.InvariantCulture);
					}
					return Convert.ToDecimal(string.Format("{0}.{1}", AttendanceHours.Value.Hours, Math.Abs(AttendanceHours.Value.Minutes)), CultureInfo.InvariantCulture);
				}
				return 0;
			}
		}
		public virtual TimeSpan? ActualHours
		{
			get
			{
				if (ActualLogIn != null && ActualLogIn.Value.TotalMinutes > 0 && ActualLogOut != null)
				{
					return ActualLogOut.Value.Subtract(ActualLogIn.Value);
				}
				else if (ActualLogOut != null && ActualLogOut.Value.TotalMinutes > 0 && ActualLogIn != null)
				{
					return ActualLogOut.Value.Subtract(ActualLogIn.Value);
				}
				return null;
			}
		}
		public virtual decimal ActualHoursNumber
		{
			get
			{
				if (ActualHours != null)
				{
					// Uses the same hours.minutes encoding as AttendanceHoursNumber, applied to
					// ActualHours.
					if (ActualHours.Value.Minutes.ToString().Length == 1)
					{
						return Convert.ToDecimal(string.Format("{0}.0{1}", ActualHours.Value.Hours, Math.Abs(ActualHours.Value.Minutes)), CultureInfo.InvariantCulture);
					}
					return Convert.ToDecimal(string.Format("{0}.{1}", ActualHours.Value.Hours, Math.Abs(ActualHours.Value.Minutes)), CultureInfo.InvariantCulture);
				}
				return 0;
			}
		}

		public virtual TimeSpan? HoursDifference
		{
			get
			{
				// Needs a positive ActualHours and a non-null AttendanceHours; for example, Actual
				// 7:30 against Attendance 8:00 gives -00:30.
				if (ActualHours != null && ActualHours.Value.TotalMinutes > 0 && AttendanceHours != null)
				{
					return ActualHours.Value.Subtract(AttendanceHours.Value);
				}
				else if (ActualHours != null && ActualHours.Value.TotalMinutes > 0 && AttendanceHours != null)
				{
					return ActualHours.Value.Subtract(AttendanceHours.Value);
				}
				return null;
			}
		}

		/// <summary>
		/// The sign is written once, before the hours, and Math.Abs is applied to both parts. For
		/// example, -1h05m gives -1.05 and -30m gives -0.30.
		/// </summary>
		public virtual decimal HoursDiff
		{
			get
			{
				if (HoursDifference != null)
				{
					if (Math.Abs(HoursDifference.Value.Minutes).ToString().Length == 1)
					{
						return Convert.ToDecimal(string.Format("{0}{1}.0{2}", HoursDifference.Value < TimeSpan.Zero ? "-" : "", Math.Abs(HoursDifference.Value.Hours), Math.Abs(HoursDifference.Value.Minutes)), CultureInfo.InvariantCulture);
					}
					return Convert.ToDecimal(string.Format("{0}{1}.{2}", HoursDifference.Value < TimeSpan.Zero ? "-" : "", Math.Abs(HoursDifference.Value.Hours), Math.Abs(HoursDifference.Value.Minutes)), CultureInfo.InvariantCulture);
				}
				return 0;
			}
		}

		/// <summary>
		/// The number of breaks taken between the day's logs.
		/// </summary>
		public virtual int Breaks { get; set; }

		public virtual bool DeductionIsCalculated { get; set; }
		public virtual bool AllowanceIsCalculated { get; set; }
		/// <summary>
		/// True when either the deduction flag or the allowance flag is set.
		/// </summary>
		public virtual bool IsCalculated
		{
			get
			{
				if (DeductionIsCalculated || AllowanceIsCalculated)
				{
					return true;
				}
				return false;
			}
		}
		public virtual AttendanceDayVO.Kinds Kind { get; set; }

		public virtual Statuses Status
		{
			get
			{
				// The checks run in order and stop at the first match. A missing ActualLogIn means
				// Absent. Next, an Attendance log-in earlier than the actual one means Late, for
				// example 08:00 against 08:10. Next, an actual log-out earlier than the Attendance
				// one means IncompleteDayCheckOut. If none of these matches, the value last set or
				// computed is returned.
				if (ActualLogIn == null)
				{
					_status = Statuses.Absent;
				}
				else
				{
					if (ActualLogIn != null && AttendanceLogIn != null && AttendanceLogIn.Value < ActualLogIn.Value)
					{
						_status = Statuses.Late;
					}
					else if (ActualLogOut != null && AttendanceLogOut != null && ActualLogOut.Value < AttendanceLogOut.Value)
					{
						_status = Statuses.IncompleteDayCheckOut;
					}
				}
				return _status;
			}
			set
			{
				_status = value;
			}
		}

		public virtual SalaryOnceOffVO SalaryOnceOff { get; set; }
		public virtual SalaryOnceOffVO.Kinds SalaryOnceOffKind { get; set; }
	}
}
