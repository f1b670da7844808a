/*
 * Queries financial-year records, each filtered by kind. The methods find the highest number and
 * its code, list the years by start date, check that a code is unique, and find year ends.
 * GetLastNumber and GetLastCode work as a pair: the number from the first is passed to the second.
 */
using Data.VO.Settings;
using System;
using System.Collections.Generic;
using NHibernate.Transform;
using System.Collections;

namespace Data.DAO.Settings
{
    public class FinancialYearDAO : RepositoryBase
    {

        /// <summary>
        /// Detaches every entity loaded into this session, so later queries read fresh rows instead
        /// of tracked instances.
        /// </summary>
        public void SessionClear()
        {
            Session.Clear();
        }


        /// <summary>
        /// Returns the highest Number among years of the given kind.
        /// </summary>
        public short GetLastNumber(FinancialYearVO.Kinds kind)
        {
            return Session.CreateQuery(@"
            SELECT MAX (financialYear.Number)
            FROM FinancialYearVO as financialYear
            WHERE financialYear.Kind = :kind
			")
            .SetReadOnly(true)
            .SetParameter<FinancialYearVO.Kinds>("kind", kind)
            .UniqueResult<short>();
        }


        /// <summary>
        /// Takes the number from GetLastNumber and returns the code of that year within the same
        /// kind.
        /// </summary>
        public string GetLastCode(short number, FinancialYearVO.Kinds kind)
        {
            return Session.CreateQuery(@"
			SELECT financialYear.Code
            FROM FinancialYearVO as financialYear
            WHERE
            financialYear.Number = :number
            AND financialYear.Kind = :kind
			").SetReadOnly(true)
            .SetParameter<short>("number", number)
            .SetParameter<FinancialYearVO.Kinds>("kind", kind)
            .UniqueResult<string>();
        }


        /// <summary>
        /// Uses the stateless session, so the returned years are not tracked by the regular Session
        /// and changes to them are not flushed. They are listed oldest first by FinancialYearStart.
        /// </summary>
        public IList<FinancialYearVO> GetAll(FinancialYearVO.Kinds kind)
        {
            return StatelessSession.CreateQuery(@"
            FROM FinancialYearVO as financialYear
            WHERE
            financialYear.Kind = :kind
            ORDER BY financialYear.FinancialYearStart
			"
            ).SetParameter<FinancialYearVO.Kinds>("kind", kind).List<FinancialYearVO>();
        }


        /// <summary>
        /// Checks whether another year of the same kind already uses this code. The record's own Id
        /// is excluded, so saving an edit with an unchanged code does not count as a clash.
        /// </summary>
        public bool isCodeExisted(FinancialYearVO financialYear)
        {
            var result = Session.CreateQuery(@"
            SELECT financialYear.Code
			FROM FinancialYearVO as financialYear
			WHERE
			financialYear.Code =:code
			AND financialYear.Id <> :id
			AND financialYear.Kind = :kind
			").SetParameter<string>("code", financialYear.Code)
           .SetParameter<Guid>("id", financialYear.Id)
           .SetParameter<FinancialYearVO.Kinds>("kind", financialYear.Kind)
            .SetMaxResults(1)
           .SetReadOnly(true)
            .UniqueResult<string>();


            // A matching row whose code is null or empty is treated as no clash.
            if (string.IsNullOrEmpty(result))
                return false;

            return true;
        }

        /// <summary>
        /// Reads the end of the year flagged IsCurrent, only for the FinancialYear kind, taking the
        /// first match.
        /// </summary>
        public DateTime GetCurrentFinancialYearEnd()
        {
            return Session.CreateQuery(@"
			SELECT financialYear.FinancialYearEnd
            FROM FinancialYearVO as financialYear
            WHERE
            financialYear.IsCurrent = :isCurrent
            AND financialYear.Kind = :kind
			")
           .SetReadOnly(true)
           .SetParameter<Boolean>("isCurrent", true)
            .SetParameter<FinancialYearVO.Kinds>("kind", FinancialYearVO.Kinds.FinancialYear)
            .SetMaxResults(1)
            .UniqueResult<DateTime>();
        }


        /// <summary>
        /// Finds the FinancialYear-kind year whose range contains startDate and returns its end.
        /// BETWEEN includes both bounds, so a startDate equal to a year's start or end still
        /// matches that year.
        /// </summary>
        public DateTime GetLeaseFinancialYearEnd(DateTime startDate)
        {
            return Session.CreateQuery(@"
			SELECT financialYear.FinancialYearEnd
            FROM FinancialYearVO as financialYear
            WHERE
            ( :startDate BETWEEN financialYear.FinancialYearStart AND financialYear.FinancialYearEnd)
            AND financialYear.Kind = :kind
			")
          .SetReadOnly(true)
          .SetDateTime("startDate", startDate)
            .SetParameter<FinancialYearVO.Kinds>("kind", FinancialYearVO.Kinds.FinancialYear)
            .SetMaxResults(1)
            .UniqueResult<DateTime>();
        }
    }
}
