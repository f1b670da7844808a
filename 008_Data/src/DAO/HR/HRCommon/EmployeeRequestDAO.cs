/*
 * Reads employee requests through NHibernate for search screens and for numbering.
 * GetEmployeeRequestBy builds one HQL text from optional filters. It then binds parameters under
 * exactly the same conditions, so each placeholder added to the text receives a value, and it
 * returns projected rows rather than entities. The code, number and existence helpers each work
 * within one EmployeeRequestProperty, and GetEntitiesNamesById batches one lookup per drop-down
 * value into a single multi-query.
 */
using Data.VO;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Criterion.Lambda;
using NHibernate.Linq;
using NHibernate.Transform;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Data.DAO.HR.HRCommon
{
    public class EmployeeRequestDAO : RepositoryBase
    {
        /// <summary>
        /// Returns object-array rows ordered by RequestDate, with eleven columns, or twelve when
        /// jsonData appends JsonData at the end, so callers read columns by position. The date
        /// range is always applied, and every other filter is added only when its argument is
        /// non-null or non-empty.
        /// </summary>
        public IList GetEmployeeRequestBy(DateTime fromDate, DateTime toDate, string name,
                        string code, int fromNumber, int toNumber, string specialNumber, string description, string note,
                        EmployeeRequestVO.Statuses? status, BranchVO branch, HRDictionaryVO department,
                        EmployeeVO employee, EmployeeRequestPropertyVO property, bool jsonData = false)
        {
            // The leading comma lets this text follow the last fixed column directly in the SELECT
            // list.
            string selectJsonData = jsonData ? ",emp.JsonData" : "";
            string joins = "";
            string queryWhere = "";
            if (branch != null)
            {
                joins += " LEFT JOIN emp.Branch";
                queryWhere += " AND emp.Branch.Id = :BranchId";
            }
            if (department != null)
            {
                joins += " LEFT JOIN emp.Department";
                queryWhere += " AND emp.Department.Id = :DepartmentId";
            }
            if (employee != null)
            {
                joins += " LEFT JOIN emp.Employee";
                queryWhere += " AND emp.Employee.Id = :EmployeeId";
            }
            // The property filter takes effect only when jsonData is also true, and the same
            // combined test guards the PropertyId binding below; with the single & both operands
            // are evaluated.
            if (property != null & jsonData)
            {
                joins += " LEFT JOIN emp.EmployeeRequestProperty";
                queryWhere += " AND emp.EmployeeRequestProperty.Id = :PropertyId";
            }
            if (status != null)
            {
                queryWhere += " AND emp.Status = :Status";
            }
            // One :Name parameter is matched against both the English and the local name, so a
            // single binding serves both comparisons.
            if (!string.IsNullOrEmpty(name))
            {
                queryWhere += " AND (emp.EnglishName LIKE :Name OR emp.LocalName LIKE :Name)";
            }
            if (!string.IsNullOrEmpty(code))
            {
                queryWhere += " AND emp.Code LIKE :Code";
            }
            if (!string.IsNullOrEmpty(specialNumber))
            {
                queryWhere += " AND emp.SpecialNumber LIKE :SpecialNumber";
            }
            if (!string.IsNullOrEmpty(description))
            {
                queryWhere += " AND emp.Description LIKE :Description";
            }
            if (!string.IsNullOrEmpty(note))
            {
                queryWhere += " AND emp.Note LIKE :Note";
            }
            // One of these two branches always runs, so a Number range is always part of the
            // filter, with the bounds written into the text as integers. For example, 5 and 2 give
            // Number between 2 and 5, the same as 2 and 5.
            if (fromNumber <= toNumber)
            {
                queryWhere += String.Format(" AND emp.Number >= {0} AND emp.Number <= {1}", fromNumber, toNumber);
            }
            /*reverse order*/
            if (toNumber < fromNumber)
            {
                queryWhere += String.Format(" AND emp.Number >= {0} AND emp.Number <= {1}", toNumber, fromNumber);
            }

            // The pieces are joined in a fixed order: fixed columns, optional JsonData, joins, and
            // then the extra AND clauses after the date range. Read-only results are not tracked
            // by the session for changes.
            var query = Session.CreateQuery(@"
                                SELECT 
                                    emp.Id,
                                    emp.Code,
                                    emp.EnglishName,
                                    emp.LocalName,
                                    emp.Number,
                                    emp.SpecialNumber,
                                    emp.Description,
                                    emp.Note,
                                    emp.RequestDate,
                                    emp.Status,
                                    emp.EmployeeRequestProperty 
                                    " + selectJsonData + @"
                                FROM EmployeeRequestVO as emp
                                " + joins + @"
                                WHERE 
                                    emp.RequestDate BETWEEN :fromDate AND :toDate 
                                    " + queryWhere + @"
                                ORDER BY emp.RequestDate

            ").SetParameter<DateTime>("fromDate", fromDate)
               .SetParameter<DateTime>("toDate", toDate)
                   .SetReadOnly(true);

            // These bindings mirror the clause-building conditions above; changing one side
            // without the other leaves a placeholder unbound or binds a name that is absent from
            // the text.
            if (branch != null)
            {
                query.SetParameter<Guid>("BranchId", branch.Id);
            }
            if (department != null)
            {
                query.SetParameter<Guid>("DepartmentId", department.Id);
            }
            if (employee != null)
            {
                query.SetParameter<Guid>("EmployeeId", employee.Id);
            }
            if (property != null & jsonData)
            {
                query.SetParameter<Guid>("PropertyId", property.Id);
            }
            if (status != null)
            {
                query.SetParameter<EmployeeRequestVO.Statuses?>("Status", status);
            }
            if (!string.IsNullOrEmpty(name))
            {
                // Wrapping the value in % makes each text filter a contains match, so "ali"
                // matches any value containing "ali".
                query.SetParameter<String>("Name", "%" + name + "%");
            }
            if (!string.IsNullOrEmpty(code))
            {
                query.SetParameter<String>("Code", "%" + code + "%");
            }
            if (!string.IsNullOrEmpty(specialNumber))
            {
                query.SetParameter<String>("SpecialNumber", "%" + specialNumber + "%");
            }
            if (!string.IsNullOrEmpty(description))
            {
                query.SetParameter<String>("Description", "%" + description + "%");
            }
            if (!string.IsNullOrEmpty(note))
            {
                query.SetParameter<String>("Note", "%" + note + "%");
            }

            return query.List();
        }

        /// <summary>
        /// Loads the full tracked entity by Id, or null when none matches.
        /// </summary>
        public EmployeeRequestVO GetEmployeeRequestByID(Guid employeeRequestID)
        {
            return Session.QueryOver<EmployeeRequestVO>()
                               .Where(employeeRequest => employeeRequest.Id == employeeRequestID)
                           .SingleOrDefault<EmployeeRequestVO>();
        }
        /// <summary>
        /// Returns the greatest Code within one property; because Code is a string, the maximum is
        /// decided by text comparison, not by numeric value.
        /// </summary>
        public String GetEmployeeRequestCode(Guid propertyID)
        {
            return StatelessSession.CreateQuery(@"
			SELECT MAX (empRequest.Code) 
            FROM EmployeeRequestVO as empRequest
			LEFT JOIN empRequest.EmployeeRequestProperty as property
			WHERE property.Id = :propertyId
			").SetParameter("propertyId", propertyID)
         .UniqueResult<String>();
        }

        /// <summary>
        /// Returns the results of a multi-query: one result list per queued lookup, in queue order,
        /// each holding at most one Id, EnglishName, LocalName row. An empty input returns an empty
        /// list without touching the session.
        /// </summary>
        public IList GetEntitiesNamesById(IList<DynamicControlData> DropDownData)
        {
            if (DropDownData.Count == 0)
                return new List<Object>();

            var multiQuery = Session.CreateMultiQuery();
            var entityName = "";
            foreach (var item in DropDownData)
            {
                switch (item.DropDownKind)
                {
                    // Status items have no entity table, so they are skipped and queue no query,
                    // and the result then has fewer entries than the input.
                    case EmployeeRequestPropertyDetailVO.DropDownKinds.Status: continue;
                    case EmployeeRequestPropertyDetailVO.DropDownKinds.Users: entityName = "UserVO"; break;
                    case EmployeeRequestPropertyDetailVO.DropDownKinds.CustomerSupplier: entityName = "CustomerSupplierVO"; break;
                    case EmployeeRequestPropertyDetailVO.DropDownKinds.Branch: entityName = nameof(BranchVO); break;
                    case EmployeeRequestPropertyDetailVO.DropDownKinds.Department: entityName = nameof(HRDictionaryVO); break;
                    case EmployeeRequestPropertyDetailVO.DropDownKinds.Employee: entityName = nameof(EmployeeVO); break;
                }

                // The entity name is concatenated into the HQL while the Id stays a parameter;
                // ControlData must be a string holding a GUID, or Guid.Parse throws.
                var query = Session.CreateQuery(
                    @"
                                SELECT 
                                    entity.Id,
                                    entity.EnglishName,
                                    entity.LocalName
                                FROM " + entityName + @" entity
                                WHERE entity.Id = :Id
                ")
                .SetParameter("Id", Guid.Parse((string)item.ControlData))
                .SetMaxResults(1)
                .SetReadOnly(true);

                multiQuery.Add(query);
            }

            return multiQuery.List();
        }
        /// <summary>
        /// Gives the next request number for a property as the highest existing Number plus one, so
        /// a maximum of 41 yields 42.
        /// </summary>
        public Int32 GetLastEmployeeRequestNumber(Guid propertyID)
        {
            return StatelessSession.CreateQuery(@"
			SELECT MAX (empRequest.Number) 
            FROM EmployeeRequestVO as empRequest
			LEFT JOIN empRequest.EmployeeRequestProperty as property
			WHERE property.Id = :propertyId
			").SetParameter("propertyId", propertyID)
            .SetMaxResults(1)
            .UniqueResult<Int32>() + 1;
        }
        /// <summary>
        /// Counts requests with exactly this Code under the given property; the check is scoped to
        /// that property, so a matching code under another property returns false.
        /// </summary>
        public Boolean IsCodeExist(string code, Guid propertyID)
        {
            if (Session.CreateQuery(@"
            SELECT COUNT(*) 
            FROM EmployeeRequestVO as empRequest
			LEFT JOIN empRequest.EmployeeRequestProperty as property
			WHERE
                property.Id = :propertyId
                AND 
                empRequest.Code= :code
            ").SetParameter("code", code)
            .SetParameter("propertyId", propertyID)
            .UniqueResult<Int64>() == 0)
                return false;

            return true;
        }
    }
}
