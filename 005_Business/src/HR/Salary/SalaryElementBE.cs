/*
 * Builds, validates, saves, searches and imports salary elements, each an employee header with a
 * list of items that add to or subtract from pay. GetNewSalaryElement numbers a fresh element
 * after the highest stored number and fills it with one item per dictionary entry. Persist
 * validates the element, and when item amounts differ from the stored copy it deactivates that
 * copy and saves a renumbered clone beside it. GetBySearch maps positional query rows into
 * elements, and ImportFromExcel builds one element per sheet row and then persists each one.
 * HRDictionaryBE creates the basic salary entry when the dictionary lacks one or a search returns
 * nothing.
 */
using Data.DAO;
using Data.DAO.HR;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.Salary;
using KellermanSoftware.CompareNetObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Business.HR.Salary
{
	public class SalaryElementBE
	{
		/// <summary>
		/// One DAO instance is created in the constructor and shared by every method for numbering,
		/// lookups and saving.
		/// </summary>
		SalaryElementDAO _dao;
		public SalaryElementBE()
		{
			this._dao = new SalaryElementDAO();
		}
		public SalaryElementVO GetNewSalaryElement()
		{
			SalaryElementVO _newSalaryElement = new SalaryElementVO();
			// For example, if the last stored number is 41, the new element gets Number 42 and
			// Code "42".
			_newSalaryElement.Number = _dao.GetLastNumber() + 1;
			_newSalaryElement.Code = _newSalaryElement.Number.ToString();
			var salaryElementItems = new HRDictionaryDAO().SalaryElementItems();
			// With no basic salary among the items, the basic salary entry is created and the
			// list is read again.
			if (!salaryElementItems.Any(o => o.SalaryElementKind == HRDictionaryVO.SalaryElementKinds.Basic || o.IsBasicSalary == true))
			{
				this.CreateBasicSalary();
				salaryElementItems = new HRDictionaryDAO().SalaryElementItems();
			}
			// Every dictionary entry becomes an item with its dictionary amount as the default;
			// Allowance entries become Plus and every other kind becomes Minus.
			for (int i = 0; i < salaryElementItems.Count; i++)
			{
				SalaryElementItemVO _item = new SalaryElementItemVO();
				_item.Element = salaryElementItems[i];
				_item.SalaryElement = _newSalaryElement;
				_item.Amount = salaryElementItems[i].Amount;
				if (salaryElementItems[i].EntityKind == HRDictionaryVO.EntityKinds.Allowance)
				{
					_item.ElementKind = SalaryElementItemVO.ElementKinds.Plus;
				}
				else { _item.ElementKind = SalaryElementItemVO.ElementKinds.Minus; }

				_newSalaryElement.SalaryElementItems.Add(_item);
			}

			return _newSalaryElement;
		}
		public string Delete(SalaryElementVO salaryElement)
		{
			// The element is reloaded by Id, so the DAO deletes the stored instance rather than
			// the caller's object.
			salaryElement = _dao.GetBy(salaryElement.Id);
			return _dao.Delete(salaryElement);
		}
		public string Persist(SalaryElementVO salaryElement)
		{
			// Validation also rewrites the item list by dropping items with no Element or a zero
			// amount, so the comparison below only sees the kept items.
			this.validation(salaryElement);
			RepositoryBase.SessionClear();



			IList<SalaryElementVO> salaryElements = new List<SalaryElementVO>();
			SalaryElementVO oldSalaryElement = new SalaryElementDAO().GetBy(salaryElement.Id);
			if (oldSalaryElement != null)
			{
				// Only Amount members are compared, and type differences are ignored. The
				// difference cap scales with the item count: for example, 3 items allow 12
				// differences.
				var compareLogic = new CompareLogic(new ComparisonConfig()
				{
					MembersToInclude = { "Amount" },
					IgnoreObjectTypes = true,
					MaxDifferences = salaryElement.SalaryElementItems.Count * 4
				});
				ComparisonResult result = compareLogic.Compare(salaryElement.SalaryElementItems, oldSalaryElement.SalaryElementItems);
				// When any amount changed, the stored element is marked inactive and the edit is
				// saved as a new clone with a new number. Both are merged together in the single
				// MergeList call.
				if (result.AreEqual.Equals(false))
				{
					oldSalaryElement.IsActive = false;
					salaryElements.Add(oldSalaryElement);
					salaryElement = this.cloneSalaryElement(salaryElement);
				}
			}
			if (salaryElement.Id == Guid.Empty)
			{
				salaryElement.Number = _dao.GetLastNumber() + 1;
			}
			this.setSequence(salaryElement);
			salaryElements.Add(salaryElement);
			return _dao.MergeList(salaryElements);
		}
		private void setSequence(SalaryElementVO salaryElement)
		{
			// Items are numbered 1, 2, 3 in list order. Any item whose element is flagged
			// IsBasicSalary is also given the Basic kind, so both markers agree when saved.
			int sequece = 1;
			foreach (var item in salaryElement.SalaryElementItems)
			{
				item.ItemSequence = sequece++;
				if (item.Element.IsBasicSalary == true)
				{
					item.Element.SalaryElementKind = HRDictionaryVO.SalaryElementKinds.Basic;
				}
			}
		}
		private SalaryElementVO cloneSalaryElement(SalaryElementVO salaryElement)
		{
			SalaryElementVO newSalaryElement = new SalaryElementVO();

			// The clone takes the next free Number but keeps the source's number as its Code. For
			// example, source number 7 with last stored 20 gives Number 21 and Code "7".
			newSalaryElement.Number = _dao.GetLastNumber() + 1;
			newSalaryElement.Code = salaryElement.Number.ToString();
			newSalaryElement.LocalName = salaryElement.LocalName;
			newSalaryElement.EnglishName = salaryElement.EnglishName;
			newSalaryElement.Employee = salaryElement.Employee;
			newSalaryElement.ElementDate = salaryElement.ElementDate;
			newSalaryElement.Note = salaryElement.Note;


			foreach (var item in salaryElement.SalaryElementItems)
			{
				SalaryElementItemVO newItem = new SalaryElementItemVO();
				newItem.SalaryElement = newSalaryElement;
				newItem.Amount = item.Amount;
				newItem.Element = item.Element;
				newItem.ElementKind = item.ElementKind;
				newItem.LocalName = item.LocalName;
				newItem.EnglishName = item.EnglishName;
				newItem.Note = item.Note;
				newSalaryElement.SalaryElementItems.Add(newItem);
			}
			// Items with amounts at or below zero are left out of the clone.
			newSalaryElement.SalaryElementItems = newSalaryElement.SalaryElementItems.Where(o => o.Amount > decimal.Zero).ToList();
			return newSalaryElement;
		}
		private void validation(SalaryElementVO salaryElement)
		{
			salaryElement.SalaryElementItems = salaryElement.SalaryElementItems.Where(o => o.Element != null && o.Amount != decimal.Zero).ToList();
			// Items are counted once per element Id. For example, three items where two share an
			// element give 2, which differs from 3 and raises NoDuplicate.
			var distinctElementCount = salaryElement.SalaryElementItems.GroupBy(x => x.Element.Id).Select(y => y.First()).Count();
			if (salaryElement.SalaryElementItems.Count != distinctElementCount)
			{
				throw new BEException(salaryElement.Code, BEException.MessageNumber.NoDuplicate);
			}
			if (salaryElement.SalaryElementItems.Any(o => o.SalaryElement == null))
			{
				throw new BEException(salaryElement.Code, BEException.MessageNumber.DisplayCode);
			}
			if (_dao.IsCodeExist(salaryElement))
			{
				throw new BEException(salaryElement.Code, BEException.MessageNumber.SaveDuplicateCode);
			}
			if (salaryElement.Employee == null)
			{
				throw new BEException(salaryElement.Code, BEException.MessageNumber.BeforeEmployeeSet);
			}
			// At most one item may be the basic salary, whether it is marked by kind or by flag.
			if (salaryElement.SalaryElementItems.Count(o => o.Element.SalaryElementKind == HRDictionaryVO.SalaryElementKinds.Basic || o.Element.IsBasicSalary) > 1)
			{
				throw new BEException("Basic Salary: ", BEException.MessageNumber.OnlyOneIsDefault);
			}

		}
		public IList<SalaryElementVO> GetBySearch(
			DateTime from, DateTime to, int fromCode, int toCode, BranchVO branch, SalaryElementItemVO.ElementKinds? elementKind, EmployeeVO employee, string note, List<Guid> userIds, SalaryElementVO.ElementStatus elementStatus)
		{
			// The DAO returns untyped rows of object arrays. With no rows, the basic salary entry
			// is created and the same query runs once more.
			IList rows = _dao.GetBy(from, to, fromCode, toCode, branch, elementKind, employee, note, userIds, elementStatus);
			if (rows.Count == 0)
			{
				this.CreateBasicSalary();
				rows = _dao.GetBy(from, to, fromCode, toCode, branch, elementKind, employee, note, userIds, elementStatus);
			}
			IList<SalaryElementVO> result = new List<SalaryElementVO>();
			// Values are read by position: 0–7 are header fields, 8–11 employee fields, 12–14 the
			// basic salary and allowance and deduction sums, 15 the joining date, and 16–21
			// branch, department and profession names. The direct casts require exact column
			// types.
			foreach (Object[] row in rows)
			{
				SalaryElementVO vo = new SalaryElementVO();
				vo.Id = (Guid)row[0];
				vo.Code = (string)row[1];
				vo.Number = (int)row[2];
				vo.ElementDate = (DateTime)row[3];
				vo.LocalName = (string)row[4];
				vo.EnglishName = (string)row[5];
				vo.IsActive = (bool)row[6];
				vo.Note = (string)row[7];

				vo.Employee = new EmployeeVO() { Code = (string)row[8], Number = (int)row[9], LocalName = (string)row[10], EnglishName = (string)row[11] };
				vo.BasicSaraly = Convert.ToDecimal(row[12]);
				vo.AllowanceSum = Convert.ToDecimal(row[13]);
				vo.DeductionSum = Convert.ToDecimal(row[14]);
				vo.Employee.JoiningDate = Convert.ToDateTime(row[15]);

				vo.Employee.Branch = new BranchVO();
				vo.Employee.Branch.LocalName = Convert.ToString(row[16]);
				vo.Employee.Branch.EnglishName = Convert.ToString(row[17]);

				vo.Employee.Department = new HRDictionaryVO();
				vo.Employee.Department.LocalName = Convert.ToString(row[18]);
				vo.Employee.Department.EnglishName = Convert.ToString(row[19]);

				vo.Employee.Profession = new HRDictionaryVO();
				vo.Employee.Profession.LocalName = Convert.ToString(row[20]);
				vo.Employee.Profession.EnglishName = Convert.ToString(row[21]);

				result.Add(vo);

			}
			return result;
		}
		public void CreateBasicSalary()
		{
			HRDictionaryBE _be = new HRDictionaryBE();
			_be.CreateBasicSalary();
		}

		/// <summary>
		/// Salary elements from a sheet, one row per employee: EmployeeCode names the employee,
		/// and a column named after an element's code or name gives that element's amount
		/// (elements without a column keep their default). Optional ElementDate and Note.
		/// </summary>
		public string ImportFromExcel(System.Data.DataTable dataTable)
		{
			IList<SalaryElementVO> salaryElements = new List<SalaryElementVO>();
			// Nothing is saved until every row is built, so GetLastNumber would return the same
			// value for each row. This counter numbers the rows consecutively instead: with 10
			// stored, the rows get 11, 12, 13.
			int number = 0;
			foreach (System.Data.DataRow row in dataTable.Rows)
			{
				string employeeCode = Convert.ToString(row["EmployeeCode"]);
				// An unknown employee code throws before any element is persisted, abandoning the
				// whole import.
				EmployeeVO employee = new EmployeeDAO().GetEmployeeByCodes(new List<string> { employeeCode }).FirstOrDefault();
				if (employee == null)
					throw new BEException(employeeCode, BEException.MessageNumber.NoEmployee);

				SalaryElementVO salaryElement = GetNewSalaryElement();
				if (number != 0)
				{
					salaryElement.Number = number;
					salaryElement.Code = number.ToString();
				}
				number = salaryElement.Number + 1;
				salaryElement.Employee = employee;
				salaryElement.IsActive = true;
				if (row.Table.Columns.Contains("ElementDate") && !string.IsNullOrEmpty(Convert.ToString(row["ElementDate"])))
					salaryElement.ElementDate = Convert.ToDateTime(row["ElementDate"]);
				if (row.Table.Columns.Contains("Note"))
					salaryElement.Note = Convert.ToString(row["Note"]);

				foreach (SalaryElementItemVO item in salaryElement.SalaryElementItems)
				{
					// A column is matched by element Code first, then LocalName, then EnglishName.
					// A missing column or blank cell keeps the dictionary amount.
					string column = new[] { item.Element?.Code, item.Element?.LocalName, item.Element?.EnglishName }
						.FirstOrDefault(o => !string.IsNullOrEmpty(o) && row.Table.Columns.Contains(o));
					if (column != null && !string.IsNullOrEmpty(Convert.ToString(row[column])))
						item.Amount = Convert.ToDecimal(row[column]);
				}
				salaryElements.Add(salaryElement);
			}
			// Each element goes through Persist, so the same validation applies and a failing
			// element stops the loop.
			foreach (SalaryElementVO salaryElement in salaryElements)
				Persist(salaryElement);
			// The count reports the elements built, one per sheet row.
			return string.Format("{0} have been imported", salaryElements.Count);
		}
	}
}
