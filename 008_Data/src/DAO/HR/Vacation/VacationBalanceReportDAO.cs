/*
 * Builds vacation balance report rows by running two HQL queries together in one NHibernate
 * multi-query. One query reads entitlement detail rows (days due) and the other reads vacation
 * orders (days collected). The public methods differ in scope: a dated listing of every movement,
 * a total per employee and vacation type up to a date, and an all-time total for one employee.
 * Each method passes the combined result to a private mapper. The mapper relies on the entitlement
 * query being added first and on the exact column order of each SELECT, because it reads every row
 * as an object array by position.
 */
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.Vacation;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.HR.Vacation
{
    public class VacationBalanceReportDAO : RepositoryBase
    {
		/// <summary>
		/// Returns one row per entitlement detail followed by one row per vacation order, each
		/// group newest first. Rows are filtered by date range, number range, editing users,
		/// employees and vacation type. An empty user list, an empty employee list or a null
		/// vacation turns that filter off.
		/// </summary>
		public IList<VacationBalanceReportVO> GetVacationBalanceBy(string code, DateTime fromDate, DateTime toDate, int fromCode, int toCode, List<Guid> userIds, List<Guid> employeeIds, BranchVO branch, VacationVO vacation)
		{
			// A toCode of 0 means no upper bound: fromCode 5 with toCode 0 becomes BETWEEN 5 AND
			// 2147483647.
			if (toCode == 0)
				toCode = int.MaxValue;

			IMultiQuery multiQuery = Session.CreateMultiQuery();
			// VacationOrderList reads columns 0 to 14 in this order: detail period and days,
			// employee, the entitlement header, then the vacation type. For an empty id list the
			// IN clause still gets one Guid.Empty so the SQL has a value to test. The flag
			// parameter is then 1, so 1=1 is true and every row matches. When ids are given the
			// flag is 0 and only the IN test applies.
			var entitlementQuery = Session.CreateQuery(@"
			SELECT vacationEmployeeDetail.CalculateFrom,vacationEmployeeDetail.CalculateTo,vacationEmployeeDetail.VacationDays
            ,employee.Code,employee.LocalName,employee.EnglishName
            ,vacationEmployee.Id,vacationEmployee.Code,vacationEmployee.Number,vacationEmployee.CalculationDate,vacationEmployee.Note
            ,vacation.Code,vacation.LocalName,vacation.EnglishName,vacation.VacationKind

            FROM VacationEmployeeDetailVO as vacationEmployeeDetail
            LEFT JOIN vacationEmployeeDetail.Employee as employee
            LEFT JOIN vacationEmployeeDetail.VacationEmployee as vacationEmployee
            LEFT JOIN vacationEmployee.Vacation as vacation

			WHERE
            (vacationEmployee.CalculationDate BETWEEN :fromDate AND :toDate)
            AND (vacationEmployee.Number BETWEEN :fromCode AND :toCode)
			AND (vacationEmployee.UserEdited.Id IN (:userIds) OR 1=: AllUserIds)
            AND (vacationEmployeeDetail.Employee.Id IN (:employeeIds) OR 1=: AllEmployeeIds)
            AND (vacation.Id =:vacationId OR 1=: AllVacationIds)
            ORDER BY vacationEmployee.CalculationDate DESC
			")
			.SetParameter("fromCode", fromCode)
			.SetParameter("toCode", toCode)
			.SetParameter("fromDate", fromDate)
			 .SetParameter("toDate", toDate)
				.SetParameterList("userIds", userIds.Count == 0 ? new List<Guid>() { Guid.Empty } : userIds)
			  .SetParameter("AllUserIds", userIds.Count == 0 ? 1 : 0)
			  .SetParameterList("employeeIds", employeeIds.Count == 0 ? new List<Guid>() { Guid.Empty } : employeeIds)
				 .SetParameter("AllEmployeeIds", employeeIds.Count == 0 ? 1 : 0)
				 .SetParameter("vacationId", vacation != null ? vacation.Id : Guid.Empty)
				  .SetParameter("AllVacationIds", vacation == null ? 1 : 0);


			// The add order matters: the mapper reads entitlement results at index 0 and order
			// results at index 1.
			multiQuery.Add(entitlementQuery);

			// Uses the same filters as the entitlement query, applied to the order date and order
			// number. Its columns are read by position in the second loop of VacationOrderList.
			IQuery ordersQuery = Session.CreateQuery(@"
			SELECT vacationOrder.Id,vacationOrder.Code,vacationOrder.Number,vacationOrder.OrderDate,vacationOrder.FromDate,vacationOrder.ToDate
            ,vacationOrder.VacationDays,vacationOrder.Note
            ,employee.Code,employee.LocalName,employee.EnglishName
            ,vacation.Code,vacation.LocalName,vacation.EnglishName,vacation.VacationKind

            FROM VacationOrderVO as vacationOrder
            LEFT JOIN vacationOrder.Employee as employee
            LEFT JOIN vacationOrder.Vacation as vacation

			WHERE
            (vacationOrder.OrderDate BETWEEN :fromDate AND :toDate)
            AND (vacationOrder.Number BETWEEN :fromCode AND :toCode)
			AND (vacationOrder.UserEdited.Id IN (:userIds) OR 1=: AllUserIds)
            AND (vacationOrder.Employee.Id IN (:employeeIds) OR 1=: AllEmployeeIds)
            AND (vacationOrder.Vacation.Id =:vacationId OR 1=: AllVacationIds)
            ORDER BY vacationOrder.OrderDate DESC
			")
			.SetParameter("fromCode", fromCode)
			.SetParameter("toCode", toCode)
			.SetParameter("fromDate", fromDate)
			 .SetParameter("toDate", toDate)
				.SetParameterList("userIds", userIds.Count == 0 ? new List<Guid>() { Guid.Empty } : userIds)
			  .SetParameter("AllUserIds", userIds.Count == 0 ? 1 : 0)
			  .SetParameterList("employeeIds", employeeIds.Count == 0 ? new List<Guid>() { Guid.Empty } : employeeIds)
				 .SetParameter("AllEmployeeIds", employeeIds.Count == 0 ? 1 : 0)
				 .SetParameter("vacationId", vacation != null ? vacation.Id : Guid.Empty)
				  .SetParameter("AllVacationIds", vacation == null ? 1 : 0);



			multiQuery.Add(ordersQuery);




			// Runs both queries in one batch and returns a list that holds each query's own result
			// list, in the order they were added.
			IList multiList = multiQuery.List();

			return VacationOrderList(multiList);
		}





		/// <summary>
		/// Totals days due and days collected per employee and vacation type for everything dated
		/// on or before toDate, with each query ordered by employee code. Any exception inside is
		/// caught, and the caller receives null instead of a list.
		/// </summary>
		public IList<VacationBalanceReportVO> GetVacationSummaryBalanceBy(string code, DateTime toDate, int fromCode, int toCode, List<Guid> userIds, List<Guid> employeeIds, BranchVO branch, VacationVO vacation)
		{
			try
			{
				if (toCode == 0)
					toCode = int.MaxValue;

				IMultiQuery multiQuery = Session.CreateMultiQuery();
				// Rows are grouped by employee and vacation code and names. Each result row
				// therefore carries those six columns followed by the summed days, the layout
				// VacationOrderSummaryList expects.
				var entitlementQuery = Session.CreateQuery(@"
			SELECT
            employee.Code,employee.LocalName,employee.EnglishName
            ,vacation.Code,vacation.LocalName,vacation.EnglishName
            ,SUM(vacationEmployeeDetail.VacationDays)

            FROM VacationEmployeeDetailVO as vacationEmployeeDetail
            LEFT JOIN vacationEmployeeDetail.Employee as employee
            LEFT JOIN vacationEmployeeDetail.VacationEmployee as vacationEmployee
            LEFT JOIN vacationEmployee.Vacation as vacation

			WHERE
            (vacationEmployee.CalculationDate <= :toDate)
            AND (vacationEmployee.Number BETWEEN :fromCode AND :toCode)
			AND (vacationEmployee.UserEdited.Id IN (:userIds) OR 1=: AllUserIds)
            AND (vacationEmployeeDetail.Employee.Id IN (:employeeIds) OR 1=: AllEmployeeIds)
            AND (vacation.Id =:vacationId OR 1=: AllVacationIds)

            GROUP BY employee.Code,employee.LocalName,employee.EnglishName
            ,vacation.Code,vacation.LocalName,vacation.EnglishName
            ORDER BY employee.Code
			")
			.SetParameter("fromCode", fromCode)
			.SetParameter("toCode", toCode)
			 .SetParameter("toDate", toDate)
				.SetParameterList("userIds", userIds.Count == 0 ? new List<Guid>() { Guid.Empty } : userIds)
			  .SetParameter("AllUserIds", userIds.Count == 0 ? 1 : 0)
			  .SetParameterList("employeeIds", employeeIds.Count == 0 ? new List<Guid>() { Guid.Empty } : employeeIds)
				 .SetParameter("AllEmployeeIds", employeeIds.Count == 0 ? 1 : 0)
				 .SetParameter("vacationId", vacation != null ? vacation.Id : Guid.Empty)
				  .SetParameter("AllVacationIds", vacation == null ? 1 : 0);


				multiQuery.Add(entitlementQuery);

				IQuery ordersQuery = Session.CreateQuery(@"
			SELECT
            employee.Code,employee.LocalName,employee.EnglishName
            ,vacation.Code,vacation.LocalName,vacation.EnglishName
            ,SUM(vacationOrder.VacationDays)

            FROM VacationOrderVO as vacationOrder
            LEFT JOIN vacationOrder.Employee as employee
            LEFT JOIN vacationOrder.Vacation as vacation

			WHERE
            (vacationOrder.OrderDate <= :toDate)
            AND (vacationOrder.Number BETWEEN :fromCode AND :toCode)
			AND (vacationOrder.UserEdited.Id IN (:userIds) OR 1=: AllUserIds)
            AND (vacationOrder.Employee.Id IN (:employeeIds) OR 1=: AllEmployeeIds)
            AND (vacationOrder.Vacation.Id =:vacationId OR 1=: AllVacationIds)

            GROUP BY employee.Code,employee.LocalName,employee.EnglishName
            ,vacation.Code,vacation.LocalName,vacation.EnglishName
            ORDER BY employee.Code
			")
			.SetParameter("fromCode", fromCode)
			.SetParameter("toCode", toCode)
			 .SetParameter("toDate", toDate)
				.SetParameterList("userIds", userIds.Count == 0 ? new List<Guid>() { Guid.Empty } : userIds)
			  .SetParameter("AllUserIds", userIds.Count == 0 ? 1 : 0)
			  .SetParameterList("employeeIds", employeeIds.Count == 0 ? new List<Guid>() { Guid.Empty } : employeeIds)
				 .SetParameter("AllEmployeeIds", employeeIds.Count == 0 ? 1 : 0)
				 .SetParameter("vacationId", vacation != null ? vacation.Id : Guid.Empty)
				  .SetParameter("AllVacationIds", vacation == null ? 1 : 0);


				multiQuery.Add(ordersQuery);




				IList multiList = multiQuery.List();

				return VacationOrderSummaryList(multiList);
			}
			catch (Exception)
			{
				return null;
			}
		}




		/// <summary>
		/// Gives the same totals for a single employee with no date, number, user or vacation
		/// filter, so the sums cover every recorded entitlement and order. Returns null on any
		/// exception.
		/// </summary>
		public IList<VacationBalanceReportVO> GetVacationSummaryBalanceByEmployeeId(Guid employeeId)
		{
			try
			{
				IMultiQuery multiQuery = Session.CreateMultiQuery();
				// No ORDER BY is given, so row order is whatever the database returns. Both
				// queries are marked read-only.
				var entitlementQuery = Session.CreateQuery(@"
			SELECT
            employee.Code,employee.LocalName,employee.EnglishName
            ,vacation.Code,vacation.LocalName,vacation.EnglishName
            ,SUM(vacationEmployeeDetail.VacationDays)

            FROM VacationEmployeeDetailVO as vacationEmployeeDetail
            LEFT JOIN vacationEmployeeDetail.Employee as employee
            LEFT JOIN vacationEmployeeDetail.VacationEmployee as vacationEmployee
            LEFT JOIN vacationEmployee.Vacation as vacation

			WHERE
            (employee.Id =:employeeId)

            GROUP BY employee.Code,employee.LocalName,employee.EnglishName
            ,vacation.Code,vacation.LocalName,vacation.EnglishName

			")
			.SetParameter("employeeId", employeeId)
			.SetReadOnly(true);
				multiQuery.Add(entitlementQuery);

				IQuery ordersQuery = Session.CreateQuery(@"
			SELECT employee.Code,employee.LocalName,employee.EnglishName
            , vacation.Code,vacation.LocalName,vacation.EnglishName
            , SUM(vacationOrder.VacationDays)

            FROM VacationOrderVO as vacationOrder
            LEFT JOIN vacationOrder.Employee as employee
            LEFT JOIN vacationOrder.Vacation as vacation

            WHERE
            (employee.Id =:employeeId)

            GROUP BY employee.Code,employee.LocalName,employee.EnglishName
            ,vacation.Code,vacation.LocalName,vacation.EnglishName

			")
			.SetParameter("employeeId", employeeId)
			.SetReadOnly(true);
				multiQuery.Add(ordersQuery);


				IList multiList = multiQuery.List();


				return VacationOrderSummaryList(multiList);
			}
			catch (Exception)
			{
				return null;
			}
		}





		/// <summary>
		/// Merges the two grouped results into one row per employee and vacation pair. Entitlement
		/// totals become VacationDaysDue. Each order total is then matched to an existing row by
		/// employee code and vacation code and stored there as VacationDaysCollected. If no row
		/// matches, it is added as a new row with no days due set.
		/// </summary>
		private IList<VacationBalanceReportVO> VacationOrderSummaryList(IList list)
		{
			IList<VacationBalanceReportVO> resultList = new List<VacationBalanceReportVO>();
			int index = 0;
			// Column layout: 0-2 employee code and names, 3-5 vacation code and names, 6 summed
			// days.
			foreach (var detail in (IList)list[0])
			{
				index = 0;
				var item = new VacationBalanceReportVO();
				item.Employee = new EmployeeVO();
				item.Employee.Code = Convert.ToString(((object[])detail)[index++]);
				item.Employee.LocalName = Convert.ToString(((object[])detail)[index++]);
				item.Employee.EnglishName = Convert.ToString(((object[])detail)[index++]);

				item.Vacation = new VacationVO();
				item.Vacation.Code = Convert.ToString(((object[])detail)[index++]);
				item.Vacation.LocalName = Convert.ToString(((object[])detail)[index++]);
				item.Vacation.EnglishName = Convert.ToString(((object[])detail)[index++]);
				// Convert.ToDecimal turns a null sum into 0.
				item.VacationDaysDue = Convert.ToDecimal(((object[])detail)[index++]);

				resultList.Add(item);
			}


			foreach (var detail in (IList)list[1])
			{
				index = 0;
				int currentIndex = 0;


				// Matches on columns 0 and 3, the employee and vacation codes. For example,
				// entitlement row (E1, Annual, 30) and order row (E1, Annual, 12) merge into one
				// row with 30 due and 12 collected. An order row (E2, Sick, 4) with no matching
				// entitlement becomes a new row with only 4 collected.
				VacationBalanceReportVO item = resultList.FirstOrDefault(o => o.Employee.Code.Equals(Convert.ToString(((object[])detail)[0])) && o.Vacation.Code.Equals(Convert.ToString(((object[])detail)[3])));
				if (item == null)
				{
					item = new VacationBalanceReportVO();
					item.Employee = new EmployeeVO();
					item.Employee.Code = Convert.ToString(((object[])detail)[index++]);
					item.Employee.LocalName = Convert.ToString(((object[])detail)[index++]);
					item.Employee.EnglishName = Convert.ToString(((object[])detail)[index++]);

					item.Vacation = new VacationVO();
					item.Vacation.Code = Convert.ToString(((object[])detail)[index++]);
					item.Vacation.LocalName = Convert.ToString(((object[])detail)[index++]);
					item.Vacation.EnglishName = Convert.ToString(((object[])detail)[index++]);
					item.VacationDaysCollected = Convert.ToDecimal(((object[])detail)[index++]);

					resultList.Add(item);
				}
				else
				{
					// The matched row keeps its VacationDaysDue. Its employee and vacation objects
					// are replaced with new ones built from the order row, whose codes equal the
					// ones matched on.
					currentIndex = resultList.IndexOf(item);

					index = 0;
					resultList[currentIndex].Employee = new EmployeeVO();
					resultList[currentIndex].Employee.Code = Convert.ToString(((object[])detail)[index++]);
					resultList[currentIndex].Employee.LocalName = Convert.ToString(((object[])detail)[index++]);
					resultList[currentIndex].Employee.EnglishName = Convert.ToString(((object[])detail)[index++]);

					resultList[currentIndex].Vacation = new VacationVO();
					resultList[currentIndex].Vacation.Code = Convert.ToString(((object[])detail)[index++]);
					resultList[currentIndex].Vacation.LocalName = Convert.ToString(((object[])detail)[index++]);
					resultList[currentIndex].Vacation.EnglishName = Convert.ToString(((object[])detail)[index++]);
					resultList[currentIndex].VacationDaysCollected = Convert.ToDecimal(((object[])detail)[index++]);

				}



			}

			return resultList;


		}

		/// <summary>
		/// Flattens the detailed results into one list: entitlement detail rows first, then order
		/// rows marked as VacationCollected. Entitlement rows fill VacationDaysDue and take
		/// MovementDate from the header's calculation date. Order rows fill VacationDaysCollected
		/// and take MovementDate from the order date.
		/// </summary>
		private IList<VacationBalanceReportVO> VacationOrderList(IList list)
		{
			IList<VacationBalanceReportVO> resultList = new List<VacationBalanceReportVO>();
			int index = 0;
			foreach (var detail in (IList)list[0])
			{
				index = 0;
				var item = new VacationBalanceReportVO();
				item.FromDate = Convert.ToDateTime(((object[])detail)[index++]);
				item.ToDate = Convert.ToDateTime(((object[])detail)[index++]);
				item.VacationDaysDue = Convert.ToDecimal(((object[])detail)[index++]);

				item.Employee = new EmployeeVO();
				item.Employee.Code = Convert.ToString(((object[])detail)[index++]);
				item.Employee.LocalName = Convert.ToString(((object[])detail)[index++]);
				item.Employee.EnglishName = Convert.ToString(((object[])detail)[index++]);

				// These direct casts unbox the value as stored, so Id must come back as a Guid and
				// Number as an int; a null in either throws.
				item.Id = (Guid)((object[])detail)[index++];
				item.Code = Convert.ToString(((object[])detail)[index++]);
				item.Number = (int)((object[])detail)[index++];
				item.MovementDate = Convert.ToDateTime(((object[])detail)[index++]);
				item.Note = Convert.ToString(((object[])detail)[index++]);

				item.Vacation = new VacationVO();
				item.Vacation.Code = Convert.ToString(((object[])detail)[index++]);
				item.Vacation.LocalName = Convert.ToString(((object[])detail)[index++]);
				item.Vacation.EnglishName = Convert.ToString(((object[])detail)[index++]);
				// The stored kind value is unboxed straight into the VacationKinds enum.
				item.Vacation.VacationKind = (VacationVO.VacationKinds)((object[])detail)[index++];

				resultList.Add(item);
			}


			foreach (var detail in (IList)list[1])
			{
				index = 0;
				var item = new VacationBalanceReportVO();
				item.Id = (Guid)((object[])detail)[index++];
				item.Code = Convert.ToString(((object[])detail)[index++]);
				// Number here goes through Convert.ToInt32, which accepts any numeric type and
				// maps null to 0.
				item.Number = Convert.ToInt32(((object[])detail)[index++]);
				item.MovementDate = Convert.ToDateTime(((object[])detail)[index++]);
				item.FromDate = Convert.ToDateTime(((object[])detail)[index++]);
				item.ToDate = Convert.ToDateTime(((object[])detail)[index++]);
				item.VacationDaysCollected = Convert.ToDecimal(((object[])detail)[index++]);
				item.Note = Convert.ToString(((object[])detail)[index++]);

				item.Employee = new EmployeeVO();
				item.Employee.Code = Convert.ToString(((object[])detail)[index++]);
				item.Employee.LocalName = Convert.ToString(((object[])detail)[index++]);
				item.Employee.EnglishName = Convert.ToString(((object[])detail)[index++]);

				item.Vacation = new VacationVO();
				item.Vacation.Code = Convert.ToString(((object[])detail)[index++]);
				item.Vacation.LocalName = Convert.ToString(((object[])detail)[index++]);
				item.Vacation.EnglishName = Convert.ToString(((object[])detail)[index++]);


				// Only order rows get a movement kind; entitlement rows keep the property's
				// default value.
				item.MovmenetKind = VacationBalanceReportVO.MovmenetKinds.VacationCollected;
				resultList.Add(item);
			}
			return resultList;
		}







	}
}
