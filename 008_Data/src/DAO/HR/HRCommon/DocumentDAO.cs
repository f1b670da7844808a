/*
 * Reads document records through the NHibernate session inherited from RepositoryBase, using HQL
 * queries that return either mapped DocumentVO entities or raw object[] rows of selected columns.
 * The numbering helpers compute the next Number and the highest numeric Code. The search methods
 * pair each optional filter value with a 0/1 "all" flag, so one query text serves both filtered
 * and unfiltered calls. GetDocumentBy is the only method whose raw rows are turned into DocumentVO
 * objects, through ConvertListToDocument, which depends on the exact column order of that query.
 * Most methods catch exceptions and return null or a default instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using Data.VO.Accounts;
using Data.VO.HR;
using Data.VO.HR.HRCommon;

namespace Data.DAO.HR.HRCommon
{
	public class DocumentDAO : RepositoryBase
	{
		/// <summary>
		/// Returns one more than the highest stored Number, so with a maximum of 41 the next number
		/// is 42. If the query throws, numbering falls back to 1.
		/// </summary>
		public int GetLastNumber()
		{
			try 
			{
			  return Session.CreateQuery(@"
			SELECt MAX (doc.Number)
			FROM DocumentVO as doc

			")
						  .SetMaxResults(1).UniqueResult<int>() + 1;
			}
			catch (Exception) 
			{
			return 1;
			}
		}

		/// <summary>
		/// Casts every Code to long in the database and returns the largest as text. There is no
		/// catch here, so a failing cast or query reaches the caller.
		/// </summary>
		public string GetLastCode(int Number)
		{
			return Session.CreateQuery(@"
			SELECt MAX ( CAST (doc.Code as long) )
			FROM DocumentVO as doc

			")
						  .SetMaxResults(1).UniqueResult<long>().ToString() ;
		}

		/// <summary>
		/// Returns object[] rows of 13 columns for sub-level documents that are not attached to an
		/// employee. When the first id in parentIds is Guid.Empty, allParent becomes 1 and the
		/// parent filter is switched off; otherwise only children of the listed parents match. An
		/// empty parentIds list makes parentIds[0] throw, and the catch turns that into a null
		/// result.
		/// </summary>
		public IList GetSubDocumentBy(string code, List<Guid> parentIds)
		{
			try
			{
			   // A document with no DocumentCode or no Code can still match through its other
			   // fields.
			   return Session.CreateQuery(@"
            SELECT doc.Id,doc.Photo,doc.LocalName,doc.EnglishName,doc.Code,doc.DocumentCode,doc.IssuePlace,doc.IssueDate,doc.ExpiryDate,doc.Status
            ,documentType.LocalName,documentType.EnglishName,documentType.Id

			FROM DocumentVO as doc
            LEFT JOIN doc.DocumentType as documentType

			WHERE
			( doc.Parent.Id IN (:parentIds ) OR 1=:allParent)
			AND doc.Employee is NULL
			AND doc.NodeType = :nodeType
			AND
			(
				doc.DocumentCode LIKE :code
				OR doc.Code LIKE :code
				OR doc.LocalName LIKE :code
				OR doc.EnglishName LIKE :code
			)
			")
				.SetParameter<int>("allParent", (parentIds[0] != Guid.Empty) ? 0 : 1)
				.SetParameterList("parentIds", (parentIds[0] != Guid.Empty) ? parentIds : parentIds)
				 .SetParameter<string>("code", "%" + code + "%")
				 .SetParameter<AccountVO.NodeTypes>("nodeType", AccountVO.NodeTypes.Sub)
				 .SetCacheable(true)
							.List();
			}
			catch (Exception) 
			{
				// Any failure, including a query error, yields null rather than an empty list, so
				// callers must check for null.
				return null;
			}
		}

		public DocumentVO GetDocumentByCode(string code)
		{
			return Session.CreateQuery(@"
			FROM DocumentVO as doc
			WHERE
			doc.Code =:code
			")
				.SetParameter<string>("code", code)
						  .SetMaxResults(1).UniqueResult<DocumentVO>();
		}

		/// <summary>
		/// Reports whether a different document, one with another Id, already uses the given code.
		/// Passing the document's own Id lets an edit keep its current code without counting itself
		/// as a clash.
		/// </summary>
		public bool isCodeExist(string code , Guid id)
		{
		   if(Session.CreateQuery(@"
			FROM DocumentVO as doc
			WHERE
			doc.Code =:code
			AND doc.Id <> :id
			")
				.SetParameter<string>("code", code)
				.SetParameter<Guid>("id", id)
				.List<DocumentVO>().Count == 0)
					return false;


			return true;
		}

		/// <summary>
		/// Returns object[] rows for sub-level documents, filtered by a date window, a Number
		/// range, status, owner kind, employee, parent, type and a text pattern. Each optional
		/// filter is written as "field = :value OR 1 = :AllX", and binding AllX to 1 makes the
		/// clause always true, so the bound value is ignored. For example, a null status binds
		/// Active but sets AllStatus to 1, so every status matches. The employee filter applies
		/// only when kind is Employee and an employee is given.
		/// </summary>
		public IList GetBy(string code, DateTime from, DateTime to, int fromCode, int toCode, DocumentVO.Kinds kind, DocumentVO parent, DocumentVO.Statuses? status, UserVO user, string note,EmployeeVO employee,Guid documentTypeId,bool isIssueDate)
		{

			try
			{
				// A toCode of 0 means there is no upper bound on Number.
				if (toCode == 0)
					toCode = int.MaxValue;

				string sql = "";
				// The kind adds an extra clause that uses the join aliases declared in the query
				// below. Any other kind adds nothing, so all owners match.
				if (kind == DocumentVO.Kinds.Company)
                    sql = " AND ( employee IS NULL) AND customerSupplier IS NULL";
				else if (kind == DocumentVO.Kinds.Employee)
					sql = " AND ( employee IS NOT NULL) ";
				else if (kind == DocumentVO.Kinds.Customer)
                    sql = " AND ( customerSupplier IS NOT NULL) AND customerSupplier.Kind = 'Customer' ";
				else if (kind == DocumentVO.Kinds.Supplier)
                    sql = " AND ( CustomerSupplier IS NOT NULL) AND customerSupplier.Kind = 'Supplier' ";

				// The date window applies to ExpiryDate unless isIssueDate selects IssueDate. The
				// column name is spliced into the query text rather than bound as a parameter.
				string dateColumn = "ExpiryDate";
				if (isIssueDate)
					dateColumn = "IssueDate";

				return Session.CreateQuery(@"
			SELECT doc.Id,doc.Photo,doc.LocalName,doc.EnglishName,doc.Code,doc.DocumentCode,doc.IssuePlace,doc.IssueDate,doc.ExpiryDate,doc.Status
            ,documentType.LocalName,documentType.EnglishName,documentType.Id
            ,employee.Code,employee.Number,employee.LocalName,employee.EnglishName
            ,profession.LocalName,profession.EnglishName
            ,nationality.LocalName,nationality.EnglishName
            ,costCenter.Code,costCenter.LocalName,costCenter.EnglishName
            ,employee.ServiceEndDate

            FROM DocumentVO as doc
            LEFT JOIN doc.DocumentType as documentType
            LEFT JOIN doc.Employee as employee
            LEFT OUTER JOIN employee.Profession as profession
            LEFT OUTER JOIN employee.Nationality as nationality
            LEFT OUTER JOIN doc.CustomerSupplier as customerSupplier
            LEFT OUTER JOIN doc.CostCenter as costCenter

			WHERE
			(doc.NodeType = :nodeType)
			AND (doc."+ dateColumn +@" BETWEEN :fromDate AND :toDate)
			AND (doc.Number BETWEEN :fromCode AND :toCode)
			AND (doc.Status =:status OR 1= :AllStatus)
			AND (employee.Id =:EmployeeId OR 1=:AllEmployee )
			"+ sql +@"
			AND ( doc.Parent.Id =:ParentId OR 1=:AllParent )
            AND ( documentType.Id =:documentTypeId OR 1=:AllDocumentTypeIds )
			AND
			(
				doc.DocumentCode LIKE :code
				OR doc.Code LIKE :code
				OR doc.DocumentCode LIKE :code
				OR doc.LocalName LIKE :code
				OR doc.EnglishName LIKE :code
			)

			")
			 .SetParameter<DateTime>("fromDate", from)
			 .SetParameter<DateTime>("toDate", to)
			 .SetParameter<int>("fromCode", fromCode)
			 .SetParameter<int>("toCode", toCode)
			 .SetParameter<DocumentVO.Statuses?>("status", status.HasValue ? status : DocumentVO.Statuses.Active)
			 .SetParameter<int>("AllStatus", status.HasValue ? 0 : 1)
			 .SetParameter<int>("AllEmployee", kind == DocumentVO.Kinds.Employee && employee != null ? 0 : 1)
			 .SetParameter<Guid>("EmployeeId", (kind == DocumentVO.Kinds.Employee && employee != null) ? employee.Id : Guid.Empty)
			 .SetParameter<Guid>("ParentId", (parent != null) ? parent.Id : Guid.Empty)
			 .SetParameter<int>("AllParent", parent != null ? 0 : 1)
			 .SetParameter<Guid>("documentTypeId", documentTypeId != Guid.Empty ? documentTypeId : Guid.Empty)
			 .SetParameter<int>("AllDocumentTypeIds", documentTypeId != Guid.Empty ? 0 : 1)

			 .SetParameter<AccountVO.NodeTypes>("nodeType", AccountVO.NodeTypes.Sub)
			 .SetParameter<string>("code", "%" + code + "%")
						.List();
			}
			catch (Exception) 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns mapped entities of the given node type whose codes or names contain the text. An
		/// empty code becomes "%%", which matches any non-null value.
		/// </summary>
		public IList<DocumentVO> GetEmployeeDocumentsBy(AccountVO.NodeTypes nodeType, string code)
		{

			try
			{
				return Session.CreateQuery(@"
			FROM DocumentVO as doc
			WHERE
			(doc.NodeType = :nodeType)
			AND
			(
				doc.DocumentCode LIKE :code
				OR doc.Code LIKE :code
				OR doc.DocumentCode LIKE :code
				OR doc.LocalName LIKE :code
				OR doc.EnglishName LIKE :code
			)
			")
			
			 .SetParameter<AccountVO.NodeTypes>("nodeType", nodeType)
			 .SetParameter<string>("code", "%" + code + "%")
						.List<DocumentVO>();
			}
			catch (Exception) 
			{
				return null;
			}
		}

		/// <summary>
		/// Loads a single document by Id, returning null when none exists or when the query throws.
		/// </summary>
		public DocumentVO GetEmployeeDocumentBy(Guid id)
		{

			try
			{
				return Session.CreateQuery(@"
			FROM DocumentVO as doc
			WHERE doc.Id= :id
			")
						  .SetMaxResults(1)
			 .SetParameter<Guid>("id", id)
						.UniqueResult<DocumentVO>();
			}
			catch (Exception) 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns documents by ExpiryDate for reminders. By default every document expiring from
		/// fromDate to toDate inclusive matches. For a Daily reminder only the two end days match,
		/// so a window from day 1 to day 8 returns documents expiring on day 1 or day 8 but not on
		/// day 4. The stored expiry is cast to a date, which drops its time of day.
		/// </summary>
		public IList<DocumentVO> GetDocumentBy(DateTime fromDate, DateTime toDate, Data.VO.Commons.Reminder.ReminderVO.ReoccurringKinds reoccurringKind)
		{
			try
			{
				string dayFilter = "(CAST( doc.ExpiryDate as date) BETWEEN :fromDate AND :toDate)";
                if (reoccurringKind == Data.VO.Commons.Reminder.ReminderVO.ReoccurringKinds.Daily)
                    dayFilter = "( CAST( doc.ExpiryDate as date) = :fromDate OR CAST( doc.ExpiryDate as date) = :toDate)";

				IList list = Session.CreateQuery(@"
            SELECT doc.Id,doc.Photo,doc.LocalName,doc.EnglishName,doc.Code,doc.DocumentCode,doc.IssuePlace,doc.IssueDate,doc.ExpiryDate,doc.Status
            ,documentType.LocalName,documentType.EnglishName,documentType.Id
            ,employee.LocalName,employee.EnglishName,contact.Email,contact.CellPhone
			FROM DocumentVO as doc

            left outer join  doc.DocumentType as documentType
            left outer join  doc.Employee as employee
            left outer join  employee.Contact as contact
			WHERE
			doc.NodeType = :nodeType
			AND "+ dayFilter + @"
			")
			 .SetParameter<DateTime>("fromDate", fromDate)
			 .SetParameter<DateTime>("toDate", toDate)
			 .SetParameter<AccountVO.NodeTypes>("nodeType", AccountVO.NodeTypes.Sub)
			 .SetReadOnly(true)
						.List();
				// The raw rows are mapped by ConvertListToDocument, whose column indexes follow
				// the SELECT list above, so the two must change together.
				return ConvertListToDocument(list);
			}
			catch (Exception) 
			{
				return null;
			}
		}

		/// <summary>
		/// Builds a DocumentVO from each object[] row in the column order of GetDocumentBy's query.
		/// Indexes 0 to 9 hold document fields, 10 to 12 the document type, 13 and 14 the employee
		/// names, and 15 and 16 the contact email and cell phone.
		/// </summary>
		private IList<DocumentVO> ConvertListToDocument(IList list)
		{
			IList<DocumentVO> documents = new List<DocumentVO>();
			foreach (var item in list)
			{
				object[] row = (object[])item;
				DocumentVO vo = new DocumentVO();
				vo.Id = (Guid)row[0];
				vo.Photo= (byte[])row[1];
				vo.LocalName= (string)row[2];
				vo.EnglishName = (string)row[3];
				vo.Code = (string)row[4];
				vo.DocumentCode = (string)row[5];
				vo.IssuePlace = (string)row[6];
				vo.IssueDate = (DateTime)row[7];
				vo.ExpiryDate = (DateTime)row[8];
				vo.Status = (DocumentVO.Statuses)row[9];
                
				// A null type LocalName is taken to mean the left join found no document type, so
				// DocumentType stays unset.
				if (row[10] != null)
				{
					vo.DocumentType = new HRDictionaryVO();
					vo.DocumentType.LocalName = (string)row[10];
					vo.DocumentType.EnglishName = (string)row[11];
					vo.DocumentType.Id = (Guid)row[12];
				}

				// In the same way, the employee and its Contact are created only when their first
				// selected column is non-null, and a contact is created only under an employee.
				if (row[13] != null)
				{
					vo.Employee = new EmployeeVO();
					vo.Employee.LocalName = (string)row[13];
					vo.Employee.EnglishName = (string)row[14];
                    if (row[15] != null)
                    {
                        vo.Employee.Contact = new Data.VO.Commons.ContactVO();
                        vo.Employee.Contact.Email = (string)row[15];
                        vo.Employee.Contact.CellPhone = (string)row[16];
                    }
				}

				documents.Add(vo);
			}
			return documents;
		}
	}
}
