/*
 * Reads once-off calculation settings through the inherited NHibernate session and marks most
 * queries cacheable. Settings can be fetched all at once, by a fixed group of Types, by a single
 * Type, by Id, or as every setting outside a given id list. The allowance group covers day off,
 * holiday, weekend and checkout overtime, and the deduction group covers absent, the two
 * incomplete-day kinds and late.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using Data.VO.Accounts;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using static Data.VO.HR.HRCommon.OnceOffCalculationSettingVO;

namespace Data.DAO.HR.HRCommon
{
	public class OnceOffCalculationSettingDAO : RepositoryBase
	{
		public IList<OnceOffCalculationSettingVO> GetOnceOffCalculationSettings(string code)
		{
			return Session.CreateQuery(@"
			FROM OnceOffCalculationSettingVO as onceOffCalculationSetting

			")
			 .SetCacheable(true)
						.List<OnceOffCalculationSettingVO>();
		}

		/// <summary>
		/// Matches any of the four allowance-side Types through OR-ed equality checks.
		/// </summary>
		public IList<OnceOffCalculationSettingVO> GetOnceOffCalculation_AllowanceBy(string code)
		{
			return Session.CreateQuery(@"
			FROM OnceOffCalculationSettingVO as onceOffCalculationSetting
            WHERE
            onceOffCalculationSetting.Type = :type1
            OR onceOffCalculationSetting.Type = :type2
            OR onceOffCalculationSetting.Type = :type3
            OR onceOffCalculationSetting.Type = :type4
			")
			 .SetParameter<Types>("type1", Types.DayOff)
			 .SetParameter<Types>("type2", Types.Holiday)
			 .SetParameter<Types>("type3", Types.Weekend)
			 .SetParameter<Types>("type4", Types.WorkingDays_Overtime_Checkout)
						.SetCacheable(true)
						.List<OnceOffCalculationSettingVO>();
		}

		/// <summary>
		/// Matches the four deduction-side Types in the same way.
		/// </summary>
		public IList<OnceOffCalculationSettingVO> GetOnceOffCalculation_DeductionBy(string code)
		{
			return Session.CreateQuery(@"
			FROM OnceOffCalculationSettingVO as onceOffCalculationSetting
            WHERE
            onceOffCalculationSetting.Type = :type1
            OR onceOffCalculationSetting.Type = :type2
            OR onceOffCalculationSetting.Type = :type3
            OR onceOffCalculationSetting.Type = :type4
			")
			 .SetParameter<Types>("type1", Types.Absent)
			 .SetParameter<Types>("type2", Types.IncompleteDayCheckOut)
			 .SetParameter<Types>("type3", Types.IncompleteDayTotalHours)
			 .SetParameter<Types>("type4", Types.Late)
						.SetCacheable(true)
						.List<OnceOffCalculationSettingVO>();
		}

		/// <summary>
		/// An empty ids list is given a fresh random Guid so the NOT IN clause has a value. No
		/// stored setting carries that Guid, so every setting is returned, and the caller's list
		/// keeps the added entry.
		/// </summary>
		public IList<OnceOffCalculationSettingVO> GetOnceOffCalculation(string code, List<Guid> ids)
		{
			if (ids.Count == 0)
				ids.Add(Guid.NewGuid());

			return Session.CreateQuery(@"
			FROM OnceOffCalculationSettingVO as onceOffCalculationSetting
            WHERE
            onceOffCalculationSetting.Id NOT IN (:ids)
			")
						 .SetCacheable(true)
			 .SetParameterList("ids", ids)
						.List<OnceOffCalculationSettingVO>();
		}

		/// <summary>
		/// UniqueResult returns null when no setting has the given Id.
		/// </summary>
		public OnceOffCalculationSettingVO GetOnceOffCalculationSetting(Guid onceOffCalculationSettingId)
		{
			return Session.CreateQuery(@"
			FROM OnceOffCalculationSettingVO as onceOffCalculationSetting
			WHERE
			onceOffCalculationSetting.Id = :id
			")
			 .SetParameter<Guid>("id", onceOffCalculationSettingId)
						.UniqueResult<OnceOffCalculationSettingVO>();
		}

		/// <summary>
		/// Returns every setting of the one given Type, with the result marked cacheable.
		/// </summary>
		public IList<OnceOffCalculationSettingVO> GetOnceOffCalculationBy(OnceOffCalculationSettingVO.Types endOfService_Type)
		{
			return Session.CreateQuery(@"
			FROM OnceOffCalculationSettingVO as onceOffCalculationSetting
            WHERE
            onceOffCalculationSetting.Type = :type1
			")
			 .SetParameter<Types>("type1", endOfService_Type)
						.SetCacheable(true)
						.List<OnceOffCalculationSettingVO>();
		}
	}
}
