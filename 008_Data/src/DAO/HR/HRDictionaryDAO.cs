/*
 * Queries `HRDictionaryVO`, one table of HR lookup entries told apart by `EntityKind`, such as
 * allowances and deductions. It supplies counters and next numbers for new entries, salary-element
 * lists, name-to-amount maps for payroll, default and basic-salary existence checks, and name
 * searches. Search results are marked cacheable, and `GetList` projects four columns into
 * lightweight objects.
 */
using Data.VO.Accounts;
using Data.VO.HR;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.HR
{
	public class HRDictionaryDAO : RepositoryBase
	{
		/// <summary>
		/// Returns the count of entries of the given kind as a string, not a stored code. For
		/// example, 7 allowances give "7".
		/// </summary>
		public string GetLastCode(HRDictionaryVO.EntityKinds entityKind)
		{

			return Session.CreateQuery(@"
			SELECt COUNT (*) FROM HRDictionaryVO as dic
			WHERE dic.EntityKind =: entityKind
			").SetMaxResults(1)
				.SetParameter("entityKind", entityKind)
				.UniqueResult<long>().ToString();
		}
		/// <summary>
		/// Returns the highest `Number` of the kind plus one. For example, a maximum of 12 gives
		/// 13.
		/// </summary>
		public int GetLastNumber(HRDictionaryVO.EntityKinds entityKind)
		{

			return Session.CreateQuery(@"
			SELECt MAX (dic.Number)
			FROM HRDictionaryVO as dic
			WHERE dic.EntityKind =:entityKind
			")
				.SetMaxResults(1)
				.SetParameter("entityKind", entityKind)
				.UniqueResult<int>()+1;
		}
        public HRDictionaryVO GetBy(Guid id)
        {
            // `First()` throws `InvalidOperationException` when no entry has this id.
            return Session.Query<HRDictionaryVO>().Where(o => o.Id == id).First();
        }

		/// <summary>
		/// Returns allowances and deductions whose `IsBasicSalary` is false or null, plus
		/// allowances that are both basic salary and default.
		/// </summary>
		public IList<HRDictionaryVO> SalaryElementItems()
		{
			return Session.CreateQuery(@"
			FROM HRDictionaryVO as dictionary
			WHERE
			((dictionary.IsBasicSalary = :isNOTBasicSalary OR dictionary.IsBasicSalary IS NULL  ) AND (dictionary.EntityKind = :entityKind OR dictionary.EntityKind = :entityKind2))
            OR (dictionary.IsBasicSalary= :isBasicSalary AND dictionary.IsDefault= :isDefault AND dictionary.EntityKind = :entityKind)
			")
				.SetParameter("entityKind", HRDictionaryVO.EntityKinds.Allowance)
				.SetParameter("entityKind2", HRDictionaryVO.EntityKinds.Deduction)
				.SetParameter("isBasicSalary", true)
				.SetParameter("isNOTBasicSalary", false)
				.SetParameter("isDefault", true)
				.SetCacheable(true)
				.List<HRDictionaryVO>();
		}
        /// <summary>
        /// Maps English name to `Amount` for allowance and deduction entries named in the list.
        /// </summary>
        public Dictionary<string,decimal> GetAmounts(IList<string> allowance_Deduction)
        {
            // An empty name list returns an empty map without running a query with an empty IN
            // list.
            if (allowance_Deduction.Count == 0)
            {
                return new Dictionary<string, decimal>();
            }
            var list = Session.CreateQuery(@"
			SELECT dictionary.EnglishName,dictionary.Amount
			FROM HRDictionaryVO as dictionary
			WHERE
			dictionary.EnglishName IN (:names)
			AND
			(
				dictionary.EntityKind = :entityKind
				OR dictionary.EntityKind = :entityKind2
			)
			")
                .SetParameter("entityKind", HRDictionaryVO.EntityKinds.Allowance)
                .SetParameter("entityKind2", HRDictionaryVO.EntityKinds.Deduction)
                .SetParameterList("names", allowance_Deduction).List ();

            Dictionary<string, decimal> result = new Dictionary<string, decimal>();
            foreach (object[] item in list)
            {
				// `Dictionary.Add` throws `ArgumentException` if two matching entries share an
				// English name.
				result.Add(Convert.ToString(item[0]), (decimal)item[1]);
            }
            return result;
        }
        /// <summary>
        /// Same as `GetAmounts`, limited to entries linked to the given employee.
        /// </summary>
        public Dictionary<string, decimal> GetAmounts_ForEmployee(IList<string> allowance_Deduction,Guid employeeId)
        {
            if (allowance_Deduction.Count == 0)
            {
                return new Dictionary<string, decimal>();
            }
            var list = Session.CreateQuery(@"
			SELECT dictionary.EnglishName,dictionary.Amount
			FROM HRDictionaryVO as dictionary
			WHERE
			dictionary.EnglishName IN (:names)
			AND
			(
				dictionary.EntityKind = :entityKind
				OR dictionary.EntityKind = :entityKind2
			)
            AND dictionary.Employee.Id = :employeeId
			")
                .SetParameter("entityKind", HRDictionaryVO.EntityKinds.Allowance)
                .SetParameter("entityKind2", HRDictionaryVO.EntityKinds.Deduction)
                .SetParameterList("names", allowance_Deduction)
                .SetParameter("employeeId", employeeId).List();

            Dictionary<string, decimal> result = new Dictionary<string, decimal>();
            foreach (object[] item in list)
            {
                result.Add(Convert.ToString(item[0]), (decimal)item[1]);
            }
            return result;
        }
		/// <summary>
		/// True when another entry, with a different `Id`, has the same `SalaryElementKind` and the
		/// same `IsDefault` value as the given instance. Excluding the instance's own `Id` lets an
		/// existing entry be re-saved without matching itself.
		/// </summary>
		public Boolean IsDefaultExist(HRDictionaryVO instanse)
		{
			if (Session.CreateQuery(@"
			SELECt COUNT (*)
            FROM HRDictionaryVO as dic
			WHERE
            dic.Id <>: id
            AND dic.SalaryElementKind =: salaryElementKind
            AND dic.IsDefault =: isDefault
			")
				.SetParameter("id", instanse.Id)
                .SetParameter("salaryElementKind", instanse.SalaryElementKind)
                .SetParameter("isDefault", instanse.IsDefault)
                .UniqueResult<long>() == 0)
            {
                return false;
            }
            return true;
		}
		/// <summary>
		/// True when any entry has the `BasicSaraly` salary element kind. It loads the matching
		/// entities and counts them in memory.
		/// </summary>
		public Boolean isBasicSaralyExist()
		{
			if (Session.CreateQuery(@"
			FROM HRDictionaryVO as acc
			WHERE
			acc.SalaryElementKind =: salaryElementKind
			")
			.SetParameter("salaryElementKind", HRDictionaryVO.SalaryElementKinds.BasicSaraly)
			 .List<HRDictionaryVO>().Count == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Every entry of one kind.
		/// </summary>
		public IList<HRDictionaryVO> GetBy(HRDictionaryVO.EntityKinds entityKind)
		{
			// An empty code becomes "%%", which matches any entry with a non-null local or English
			// name.
			return GetBy(entityKind, "");
		}
		public IList<HRDictionaryVO> GetBy(HRDictionaryVO.EntityKinds entityKind, string code)
        {
            // Filters one kind by a fragment of either name. For example, code "hous" becomes
            // "%hous%".
            return Session.CreateQuery(@"
			FROM HRDictionaryVO as dictionary
			WHERE
			(dictionary.EntityKind = :entityKind)
			AND
			(
				dictionary.LocalName LIKE :code
				OR dictionary.EnglishName LIKE :code
			)
			")
                .SetParameter<HRDictionaryVO.EntityKinds>("entityKind", entityKind)
                .SetParameter("code", "%" + code + "%")
                .SetCacheable(true)
                .List<HRDictionaryVO>();
        }
        public IList<HRDictionaryVO> GetBy(string code, HRDictionaryVO.EntityKinds entityKind, Data.VO.Accounts.AccountVO.NodeTypes nodeType)
        {
            // Like the two-argument `GetBy`, but also restricted to one `NodeType`.
            return Session.CreateQuery(@"
			FROM HRDictionaryVO as dictionary
			WHERE
			(dictionary.EntityKind = :entityKind)
			AND dictionary.NodeType= :nodeType
			AND
			(

				dictionary.LocalName LIKE :code
				OR dictionary.EnglishName LIKE :code
			)
			")
                .SetParameter<HRDictionaryVO.EntityKinds>("entityKind", entityKind)
                .SetParameter<Data.VO.Accounts.AccountVO.NodeTypes>("nodeType", nodeType)
                .SetParameter("code", "%" + code + "%")
                .SetCacheable(true)
                .List<HRDictionaryVO>();
        }
        public IList<HRDictionaryVO> GetList(HRDictionaryVO.EntityKinds entityKind)
        {
            // Only `Sub` node entries of the kind are selected, and just `Id`, `Code` and both
            // names are filled in. All other properties keep their defaults.
            var list = Session.CreateQuery(@"
            SELECT dictionary.Id,dictionary.Code,dictionary.LocalName,dictionary.EnglishName
			FROM HRDictionaryVO as dictionary
			WHERE
			(dictionary.EntityKind = :entityKind)
			AND dictionary.NodeType= :nodeType
			")
                .SetParameter<HRDictionaryVO.EntityKinds>("entityKind", entityKind)
                .SetParameter<Data.VO.Accounts.AccountVO.NodeTypes>("nodeType", Data.VO.Accounts.AccountVO.NodeTypes.Sub)
                .SetCacheable(true)
                .List();
            IList<HRDictionaryVO> result = new List<HRDictionaryVO>();
            foreach (object[] item in list)
            {
                HRDictionaryVO vo = new HRDictionaryVO();
                vo.Id = (Guid)item[0];
                vo.Code = Convert.ToString(item[1]);
                vo.LocalName = Convert.ToString(item[2]);
                vo.EnglishName = Convert.ToString(item[3]);
                result.Add(vo);
            }

            return result;
        }
	}
}
