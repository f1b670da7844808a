/*
 * Runs monthly payroll: it builds one row per employee from salary elements and once-off items,
 * totals them, then posts the result as an entry voucher and stores it. The usual flow is
 * CalculateSalary, which fills a SalaryCalculationVO in memory, then createSalaryEntryVoucher,
 * which builds the voucher lines from those rows, validates, saves the voucher and calls Persist.
 * The search and report methods read positional object[] rows from SalaryCalculationDAO, so their
 * column order has to match the DAO's queries. Delete undoes a run by detaching its element links,
 * marking its once-off items as not calculated again and recycling its voucher.
 */
using Business.Accounts;
using Business.Commons;
using Business.Tools;
using Data;
using Data.DAO.Accounts;
using Data.DAO.HR;
using Data.DAO.HR.Vacation;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.Salary;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Business.HR.Salary
{
    public class SalaryCalculationBE
    {
        /// <summary>
        /// One DAO instance is shared by every method of this object.
        /// </summary>
        private SalaryCalculationDAO _dao = new SalaryCalculationDAO();

        /// <summary>
        /// Maps each positional row to a header-level SalaryCalculationVO. A null result from the
        /// DAO gives an empty list, never null.
        /// </summary>
        public IList<SalaryCalculationVO> GetBySearch(DateTime from, DateTime to, int fromCode, int toCode, BranchVO branch, EmployeeVO employee, string code, List<Guid> userIds, string note, List<Guid> departmentIds)
        {
            var rows = _dao.GetBySearch(from, to, fromCode, toCode, branch, employee, code, userIds, note, departmentIds);
            if (rows == null)
                return new List<SalaryCalculationVO>();
            IList<SalaryCalculationVO> salaryCalculations = new List<SalaryCalculationVO>();
            // Columns 0 to 12 are read by fixed index: id, code, number, salary month, the two
            // names, note, the five money totals and the employee count. The direct casts throw if
            // the DAO returns a column in a different type or order.
            foreach (object[] item in rows)
            {
                SalaryCalculationVO salaryCalculation = new SalaryCalculationVO();
                salaryCalculation.Id = (Guid)item[0];
                salaryCalculation.Code = (string)item[1];
                salaryCalculation.Number = (int)item[2];
                salaryCalculation.SalaryMonth = (DateTime)item[3];
                salaryCalculation.LocalName = (string)item[4];
                salaryCalculation.EnglishName = (string)item[5];
                salaryCalculation.Note = (string)item[6];
                salaryCalculation.BasicSalaryTotal = (decimal)item[7];
                salaryCalculation.AllowanceTotal = (decimal)item[8];
                salaryCalculation.DeductionTotal = (decimal)item[9];
                salaryCalculation.OnceOffAllowanceTotal = (decimal)item[10];
                salaryCalculation.OnceOffDeductionTotal = (decimal)item[11];
                salaryCalculation.EmployeeCount = (int)item[12];
                salaryCalculations.Add(salaryCalculation);
            }
            return salaryCalculations;
        }

        /// <summary>
        /// Validation runs first, so a rejected calculation is never numbered or merged. Its side
        /// effects (voucher items without an account removed, once-off items marked calculated) are
        /// already applied to the object when Merge runs.
        /// </summary>
        public string Persist(SalaryCalculationVO salaryCalculation)
        {
            validate(salaryCalculation);
            // Only a new record (empty Id) takes a number from GetLastNumber. An existing record
            // keeps the number it has.
            if (salaryCalculation.Id == Guid.Empty)
                salaryCalculation.Number = _dao.GetLastNumber();
            return _dao.Merge(salaryCalculation); 
        }

        /// <summary>
        /// Flattens two result sets into one list of report lines. Set 0 holds salary element rows
        /// and set 1 holds once-off rows, and each set has its own column layout read with a
        /// running index c.
        /// </summary>
        public IList<SalaryMonthlyReportVO> GetSalaryMonthlyReport(DateTime from, DateTime to, int fromCode, int toCode, BranchVO branch, EmployeeVO employee, string code, List<Guid> userIds, string note, List<Guid> departmentIds)
        {
            IList<SalaryMonthlyReportVO> salaryMonthlyLst = new List<SalaryMonthlyReportVO>();
            // A null result gives an empty list. A non-null result has to contain both sets,
            // because resultSets[1] is read without a check.
            var resultSets = _dao.GetSalaryMonthlyReport(from, to, fromCode, toCode, branch, employee, code, userIds, note, departmentIds);
            if (resultSets == null)
                return salaryMonthlyLst;

            SalaryMonthlyReportVO salaryMonthly;
            int c = 0;
            foreach (object[] item in (System.Collections.IList)resultSets[0])
            {
                // c is reset for each row so every row is read from column 0.
                c = 0;
                salaryMonthly = new SalaryMonthlyReportVO();
                salaryMonthly.SalaryCalculation = new SalaryCalculationVO();
                salaryMonthly.SalaryCalculation.Id = (Guid)item[c++];
                salaryMonthly.SalaryCalculation.Code = Convert.ToString(item[c++]);
                salaryMonthly.SalaryCalculation.SalaryMonth = Convert.ToDateTime(item[c++]);
                salaryMonthly.SalaryElementItem = new SalaryElementItemVO();
                salaryMonthly.Amount = Convert.ToDecimal(item[c++]);
                salaryMonthly.Note = Convert.ToString(item[c++]);
                salaryMonthly.SalaryElementItem.ElementKind = (SalaryElementItemVO.ElementKinds)item[c++];

                // Anything that is not an allowance is reported as a deduction and its amount is
                // negated. That way the report's amounts can be summed straight to a net figure,
                // for example allowance 500 and deduction 200 give 500 + (-200) = 300.
                if (salaryMonthly.SalaryElementItem.ElementKind == SalaryElementItemVO.ElementKinds.ELEMENT_ALLOWANCE)
                    salaryMonthly.ReportElementKind = SalaryMonthlyReportVO.ReportElementKinds.ELEMENT_ALLOWANCE;
                else
                {
                    salaryMonthly.ReportElementKind = SalaryMonthlyReportVO.ReportElementKinds.ELEMENT_DEDUCTION;
                    salaryMonthly.Amount = salaryMonthly.Amount * -1;
                }

                salaryMonthly.Element = new HRDictionaryVO();
                salaryMonthly.Element.Code = Convert.ToString(item[c++]);
                salaryMonthly.Element.LocalName = Convert.ToString(item[c++]);
                salaryMonthly.Element.EnglishName = Convert.ToString(item[c++]);
                salaryMonthly.Element.IsDefault = Convert.ToBoolean(item[c++]);
                salaryMonthly.Element.IsBasicSalary = Convert.ToBoolean(item[c++]);
                salaryMonthly.Employee = new EmployeeVO();
                salaryMonthly.Employee.Id = (Guid)item[c++];
                salaryMonthly.Employee.Code = Convert.ToString(item[c++]);
                salaryMonthly.Employee.LocalName = Convert.ToString(item[c++]);
                salaryMonthly.Employee.EnglishName = Convert.ToString(item[c++]);

                salaryMonthlyLst.Add(salaryMonthly);
            }

            // Once-off rows have a different layout from element rows: the kind comes before the
            // amount, and there are no IsDefault or IsBasicSalary columns.
            foreach (object[] item in (System.Collections.IList)resultSets[1])
            {
                c = 0;
                salaryMonthly = new SalaryMonthlyReportVO();
                salaryMonthly.SalaryCalculation = new SalaryCalculationVO();
                salaryMonthly.SalaryCalculation.Id = (Guid)item[c++];
                salaryMonthly.SalaryCalculation.Code = Convert.ToString(item[c++]);
                salaryMonthly.SalaryCalculation.SalaryMonth = Convert.ToDateTime(item[c++]);
                salaryMonthly.SalaryOnceOffItem = new SalaryOnceOffItemVO();

                salaryMonthly.SalaryOnceOffKinds = (SalaryOnceOffVO.Kinds)item[c++];
                salaryMonthly.Amount = Convert.ToDecimal(item[c++]);
                salaryMonthly.Note = Convert.ToString(item[c++]);

                // Same sign rule as the element rows: once-off deductions are stored as negative
                // amounts.
                if (salaryMonthly.SalaryOnceOffKinds == SalaryOnceOffVO.Kinds.ALLOWANCE)
                    salaryMonthly.ReportElementKind = SalaryMonthlyReportVO.ReportElementKinds.ONCE_OFF_ALLOWANCE;
                else
                {
                    salaryMonthly.ReportElementKind = SalaryMonthlyReportVO.ReportElementKinds.ONCE_OFF_DEDUCTION;
                    salaryMonthly.Amount = salaryMonthly.Amount * -1;
                }

                salaryMonthly.Element = new HRDictionaryVO();
                salaryMonthly.Element.Code = Convert.ToString(item[c++]);
                salaryMonthly.Element.LocalName = Convert.ToString(item[c++]);
                salaryMonthly.Element.EnglishName = Convert.ToString(item[c++]);

                salaryMonthly.Employee = new EmployeeVO();
                salaryMonthly.Employee.Id = (Guid)item[c++];
                salaryMonthly.Employee.Code = Convert.ToString(item[c++]);
                salaryMonthly.Employee.LocalName = Convert.ToString(item[c++]);
                salaryMonthly.Employee.EnglishName = Convert.ToString(item[c++]);

                salaryMonthlyLst.Add(salaryMonthly);
            }

            return salaryMonthlyLst;
        }

        /// <summary>
        /// Copies the calculation's note onto every employee row, which overwrites any note set per
        /// row.
        /// </summary>
        public void NoteUpdate(ref SalaryCalculationVO salaryCalculation)
        {
            foreach (var item in salaryCalculation.SalaryCalcEmployees)
                item.Note = salaryCalculation.Note;
        }

        /// <summary>
        /// Reads one SalaryCalcEmployeeVO per row in a fixed column order: the money totals, note
        /// and working days, then the calculation header, the salary element, the employee and the
        /// element link id.
        /// </summary>
        public IList<SalaryCalcEmployeeVO> GetSalaryCalcEmployeeBy(DateTime from, DateTime to, int fromCode, int toCode, BranchVO branch, EmployeeVO employee, string code, List<Guid> userIds, string note, List<Guid> departmentIds)
        {
            IList<SalaryCalcEmployeeVO> salaryCalcEmployees = new List<SalaryCalcEmployeeVO>();
            var rows = _dao.GetSalaryElementCalcEmployee(from, to, fromCode, toCode, branch, employee, code, userIds, note, departmentIds);
            if (rows == null)
                return salaryCalcEmployees;

            int i = 0;
            foreach (object[] item in rows)
            {
                i = 0;
                SalaryCalcEmployeeVO salaryCalcEmployeeVO = new SalaryCalcEmployeeVO();
                salaryCalcEmployeeVO.Id = (Guid)item[i++];
                salaryCalcEmployeeVO.BasicSalary = (decimal)item[i++];
                salaryCalcEmployeeVO.AllowanceTotal = (decimal)item[i++];
                salaryCalcEmployeeVO.DeductionTotal = (decimal)item[i++];
                salaryCalcEmployeeVO.OnceOffAllowanceTotal = (decimal)item[i++];
                salaryCalcEmployeeVO.OnceOffDeductionTotal = (decimal)item[i++];
                salaryCalcEmployeeVO.NetSalaryTotal = (decimal)item[i++];
                salaryCalcEmployeeVO.Note = Convert.ToString(item[i++]);
                // Convert.ToInt32 is used here, so a DBNull in the working-days column throws
                // rather than giving zero.
                salaryCalcEmployeeVO.WorkingDays = Convert.ToInt32(item[i++]);
                salaryCalcEmployeeVO.SalaryCalculation = new SalaryCalculationVO()
                {
                    Id = (Guid)item[i++],
                    Code = (string)item[i++],
                    LocalName = (string)item[i++],
                    EnglishName = (string)item[i++],
                    SalaryMonth = (DateTime)item[i++],
                };
                // This assigns onto SalaryElementCalcEmployee without creating it, so it relies on
                // SalaryCalcEmployeeVO supplying that object. The column is cast straight to
                // SalaryElementVO, so the DAO must return an entity in this position and not an
                // id.
                salaryCalcEmployeeVO.SalaryElementCalcEmployee.SalaryElement = (SalaryElementVO)item[i++];
                salaryCalcEmployeeVO.Employee = new EmployeeVO()
                {
                    Id = (Guid)item[i++],
                    LocalName = (string)item[i++],
                    EnglishName = (string)item[i++], 
                    Code = (string)item[i++]
                };
                // The last column is the id of the element link record, read after the employee
                // columns.
                salaryCalcEmployeeVO.SalaryElementCalcEmployee.Id = (Guid)item[i++];
                salaryCalcEmployees.Add(salaryCalcEmployeeVO);
            }
            return salaryCalcEmployees;
        }

        /// <summary>
        /// Loads the once-off items linked to the given employee rows and adds each one to its
        /// matching row's SalaryOnceOffItems. It works on the list passed in and returns nothing.
        /// </summary>
        private void GetSalaryElementItems_OnceOffItems(ref IList<SalaryCalcEmployeeVO> salaryCalcEmployeeList)
        {
            // Both id lists are built from the rows themselves, so each row must already have
            // SalaryElementCalcEmployee.SalaryElement set, otherwise this throws.
            var salaryElementSIDs = salaryCalcEmployeeList.Select(o => o.SalaryElementCalcEmployee.SalaryElement.Id).ToList();
            var salaryCalcEmployeeSIDs = salaryCalcEmployeeList.Select(o => o.Id).ToList();

            var resultSets = _dao.GetSalaryElementItems_OnceOffItems(salaryElementSIDs, salaryCalcEmployeeSIDs);
            if (resultSets == null)
                return;

            foreach (System.Collections.IList item in (System.Collections.IList)resultSets[0])
            {
                SalaryOnceOffItemVO salaryOnceOffItem = new SalaryOnceOffItemVO();
                salaryOnceOffItem.Id = (Guid)item[0];
                salaryOnceOffItem.Amount = (decimal)item[1];
                salaryOnceOffItem.Element = new HRDictionaryVO()
                {
                    LocalName = (string)item[2],
                    EnglishName = (string)item[3]
                };
                salaryOnceOffItem.SalaryOnceOff = new SalaryOnceOffVO() { Kind = (SalaryOnceOffVO.Kinds)item[4], Id = (Guid)item[5] };
                salaryOnceOffItem.Employee = new EmployeeVO() { Id = (Guid)item[6] };
                salaryOnceOffItem.SalaryCalcEmployee = new SalaryCalcEmployeeVO() { Id = (Guid)item[7] };

                // Single throws unless exactly one row matches both the calc-employee id and the
                // employee id. A duplicated or missing row makes the whole load fail.
                salaryCalcEmployeeList.Single(o => o.Id == salaryOnceOffItem.SalaryCalcEmployee.Id && o.Employee.Id == salaryOnceOffItem.Employee.Id).SalaryOnceOffItems.Add(salaryOnceOffItem);
            }
        }

        /// <summary>
        /// Checks a calculation before it is stored and changes it in place: it strips voucher
        /// lines that have no account and marks every included once-off item as calculated. Each
        /// check throws a BEException with its own message number.
        /// </summary>
        private void validate(SalaryCalculationVO salaryCalculation)
        {
            var employeeDAO = new EmployeeDAO();

            // Remove salary voucher items without account
            if (salaryCalculation.EntryVoucher != null)
                salaryCalculation.EntryVoucher.VoucherItems = salaryCalculation.EntryVoucher.VoucherItems.Where(o => o.Account != null).ToList();

            // A calculation with no employee rows is rejected before any DAO query runs.
            if (salaryCalculation.SalaryCalcEmployees.Count == 0)
                throw new BEException(salaryCalculation.Code, BEException.MessageNumber.NoSalaryCalcEmployee);

            if(salaryCalculation.SalaryCalcEmployees.Any(o => o.Employee == null))
                throw new BEException(salaryCalculation.Code, BEException.MessageNumber.NoEmpployeeInSalaryCalcEmployee);
            
            // The code must be unique; the DAO check gets the whole VO, so it can compare against
            // other records.
            if (_dao.IsCodeExist(salaryCalculation))
                throw new BEException(salaryCalculation.Code, BEException.MessageNumber.CodeDuplicated);

            // For each employee, checks whether a salary is already calculated for that month. The
            // calculation's own Id is passed along, and the error names the employee through a
            // separate lookup.
            foreach (var item in salaryCalculation.SalaryCalcEmployees)
            {
                if (_dao.HasSalaryCalculated(item.Employee.Id, salaryCalculation.Id, salaryCalculation.SalaryMonth))
                    throw new BEException(employeeDAO.GetEmployeeName(item.Employee.Id), BEException.MessageNumber.SalaryCalculatedForEmployee);

                // Marking items calculated here keeps a later CalculateSalary from picking them up
                // again, because its filters skip items with IsCalculated set.
                foreach (var salaryOnceOffItem in item.SalaryOnceOffItems)
                    salaryOnceOffItem.IsCalculated = true;
            }
        }

        /// <summary>
        /// Rebuilds all employee rows for the calculation's month and returns the same object with
        /// its totals filled in. Nothing is saved here; createSalaryEntryVoucher or Persist must be
        /// called afterwards.
        /// </summary>
        public SalaryCalculationVO CalculateSalary(SalaryCalculationVO salaryCalculation, List<Guid> employeeIds_Include)
        {
            Dictionary<Guid, string> nark = new Dictionary<Guid, string>();
            if (salaryCalculation.SalaryCalcEmployees != null)
            {
                nark = salaryCalculation.SalaryCalcEmployees.ToDictionary(o => o.Employee.Id, o => o.Note);
                // Existing rows are cleared, so recalculating replaces every row instead of adding
                // to them.
                salaryCalculation.SalaryCalcEmployees.Clear();
            }
            else
                salaryCalculation.SalaryCalcEmployees = new List<SalaryCalcEmployeeVO>();

            EmployeeDAO employeeDAO = new EmployeeDAO();
            List<Guid> employeeIds = new List<Guid>();
            // The salary month is moved to day 1 of its month, so every later month comparison and
            // query works on a month start, for example the 17th becomes the 1st.
            salaryCalculation.SalaryMonth = new DateTime(salaryCalculation.SalaryMonth.Year, salaryCalculation.SalaryMonth.Month, 1);

            // A new calculation takes its code from the last stored code passed through
            // StringLib.GetLastDigit.
            if (salaryCalculation.Id == Guid.Empty)
            {
                salaryCalculation.Code = _dao.GetLastCode();
                salaryCalculation.Code = StringLib.GetLastDigit(salaryCalculation.Code);
            }
                
            // Chooses who is included in this priority: a single employee, else a department, else
            // a branch, else all employees. Only the first field that is set applies.
            if (salaryCalculation.Employee != null)
                employeeIds.Add(salaryCalculation.Employee.Id);
            else if (salaryCalculation.Department != null)
                employeeIds = employeeDAO.GetEmployeeIdsBy(salaryCalculation.Department);
            else if (salaryCalculation.Branch != null)
                employeeIds = employeeDAO.GetEmployeeIdsBy(salaryCalculation.Branch).ToList();
            else
                employeeIds = employeeDAO.GetAllEmployeeIds();

            // Extra employee ids are added on top of the chosen set, and Distinct removes any id
            // that appears twice.
            employeeIds.AddRange(employeeIds_Include);
            employeeIds = employeeIds.Distinct().ToList();

            // With no employees left after merging, the run stops with a NoEmployee error.
            if (employeeIds.Count == 0)
                throw new BEException("\n there is no employee", BEException.MessageNumber.NoEmployee);
            // Elements and once-offs are loaded once for all employees and then filtered per
            // employee inside the loop, which avoids one query per employee for these two.
            var employeeElements = new SalaryElementDAO().GetSalaryElementsBy(employeeIds, salaryCalculation.SalaryMonth);
            var employeeSalaryOnceOffs = new SalaryOnceOffDAO().GetSalaryOnceOffsBy(employeeIds, salaryCalculation.SalaryMonth, salaryCalculation.IgnorOnceOffAllowance, salaryCalculation.IgnorOnceOffDeduction);

            foreach (Guid employeeId in employeeIds)
            {
                EmployeeVO employee = employeeDAO.GetEmployeeByForSalaryCalc(employeeId);
                SalaryCalcEmployeeVO salaryCalcEmployee = new SalaryCalcEmployeeVO();
                salaryCalcEmployee.Employee = employee;

                // Only the first element found for the employee is used. An employee with no
                // element gets zero basic salary, allowance and deduction, but can still have
                // once-off totals.
                SalaryElementVO employeeSalaryElement = employeeElements.FirstOrDefault(o => o.Employee != null && o.Employee.Id == employeeId);

                DateTime? serviceEndDate = _dao.getEmployeeServiceEndDate(employeeId);

                // Prorates the employee's salary element for the month; see salaryElementCalc for
                // how working days are worked out.
                if (employeeSalaryElement != null)
                        salaryElementCalc(ref salaryCalcEmployee, employeeId, employeeSalaryElement, salaryCalculation.SalaryMonth, serviceEndDate);

                    IList<SalaryOnceOffVO> activeEmployeeOnceOffItems = null;
                    // An employee with no service end date takes uncalculated once-off items from
                    // the bulk list for this month. An employee with an end date takes all
                    // once-offs from GetAllSalaryOnceOffsBy instead, so items from other months
                    // can be settled too.
                    if (serviceEndDate == null)
                    {
                        activeEmployeeOnceOffItems = employeeSalaryOnceOffs
                            .SelectMany(u => u.SalaryOnceOffItems, (u, c) => new { u, c })
                            .Where(c => !c.c.IsCalculated && c.c.Employee != null && employeeId == c.c.Employee.Id)
                            .Select(c => c.u).Distinct().ToList();
                    }
                    else
                    {
                        activeEmployeeOnceOffItems = new SalaryOnceOffDAO().GetAllSalaryOnceOffsBy(employeeId);
                    }

                    foreach (var salaryOnceOff in activeEmployeeOnceOffItems)
                    {
                       // Only items for this employee that are not yet calculated count; ToList
                       // takes a snapshot before the loop body runs.
                       foreach (var salaryOnceOffItem in salaryOnceOff.SalaryOnceOffItems.Where(o => !o.IsCalculated && o.Employee != null && o.Employee.Id == employeeId).ToList())
                        
                            {
                            // The ignore flags are checked again here because the service-end path
                            // loads once-offs without those flags. An ignored kind adds nothing to
                            // the totals, but the item is still linked to the row.
                            if (salaryOnceOffItem.SalaryOnceOff.Kind == SalaryOnceOffVO.Kinds.ALLOWANCE && salaryCalculation.IgnorOnceOffAllowance == false)
                                salaryCalcEmployee.OnceOffAllowanceTotal += salaryOnceOffItem.Amount;
                            else if (salaryOnceOffItem.SalaryOnceOff.Kind == SalaryOnceOffVO.Kinds.DEDUCTION && salaryCalculation.IgnorOnceOffDeduction == false)
                                salaryCalcEmployee.OnceOffDeductionTotal += salaryOnceOffItem.Amount;

                            salaryOnceOffItem.SalaryCalcEmployee = salaryCalcEmployee;

                            if (salaryCalcEmployee.SalaryOnceOffItems.Count !=0)
                            {
                                if (!salaryCalcEmployee.SalaryOnceOffItems.Any(o => o.Id != salaryOnceOff.Id))
                                    continue;
                            }

                            salaryCalcEmployee.SalaryOnceOffItems.Add(salaryOnceOffItem);
                        }
                    }
                

                // The row keeps a reference back to its parent calculation, which the voucher
                // reference text reads later.
                salaryCalcEmployee.SalaryCalculation = salaryCalculation;
                
                // This replaces the note saved from the earlier rows, so every row note is
                // regenerated from the month and its working days.
                salaryCalcEmployee.Note = string.Format("Salary Calculation for {0}, Working Days: {1}", salaryCalculation.SalaryMonth.ToShortDateString(), salaryCalcEmployee.WorkingDays);

                // Net = basic + allowance + once-off allowance - deduction - once-off deduction;
                // for example 2000 + 500 + 100 - 300 - 50 = 2250.
                salaryCalcEmployee.NetSalaryTotal = salaryCalcEmployee.BasicSalary + salaryCalcEmployee.AllowanceTotal + salaryCalcEmployee.OnceOffAllowanceTotal - salaryCalcEmployee.DeductionTotal - salaryCalcEmployee.OnceOffDeductionTotal;
                salaryCalculation.SalaryCalcEmployees.Add(salaryCalcEmployee);
            }
            // The run's totals are the sums of its rows.
            var rows = salaryCalculation.SalaryCalcEmployees;
            salaryCalculation.BasicSalaryTotal = rows.Sum(o => o.BasicSalary);
            salaryCalculation.AllowanceTotal = rows.Sum(o => o.AllowanceTotal);
            salaryCalculation.DeductionTotal = rows.Sum(o => o.DeductionTotal);
            salaryCalculation.OnceOffAllowanceTotal = rows.Sum(o => o.OnceOffAllowanceTotal);
            salaryCalculation.OnceOffDeductionTotal = rows.Sum(o => o.OnceOffDeductionTotal);
            salaryCalculation.NetSalaryTotal = rows.Sum(o => o.NetSalaryTotal);
            salaryCalculation.EmployeeCount = rows.Count;

            // The header note is also regenerated on every calculation.
            salaryCalculation.Note = "Salary Calculation for " + salaryCalculation.SalaryMonth.ToShortDateString();
            return salaryCalculation;
        }

        /// <summary>
        /// Prorates one employee's salary element items by working days and adds them into the
        /// row's basic, allowance and deduction totals. It also writes the prorated value back into
        /// each SalaryElementItemVO.Amount, so the element items keep the prorated values after
        /// this call.
        /// </summary>
        private void salaryElementCalc(ref SalaryCalcEmployeeVO salaryCalcEmployee, Guid employeeId, SalaryElementVO employeeSalaryElement, DateTime salaryMonth, DateTime? serviceEndDate)
        {
            int daysInMonth = DateTime.DaysInMonth(salaryMonth.Year, salaryMonth.Month);
            int day = daysInMonth;

            // If the service ended in an earlier month, the method returns without adding
            // anything, so the row keeps zero element totals and zero working days. For example,
            // an end in March with a salary month of May in the same year returns here.
            if (serviceEndDate != null)
            {
                if (serviceEndDate.Value.Year <= salaryMonth.Year)
                {
                    if (serviceEndDate.Value.Year < salaryMonth.Year || serviceEndDate.Value.Month < salaryMonth.Month)
                    {
                        return;
                    }
                }
            }

            // If the service ends inside the salary month, working days are capped at the end day;
            // for example, an end on the 12th gives day = 12.
            if (serviceEndDate != null)
            {
                if (serviceEndDate.Value.Year == salaryMonth.Year)
                {
                    if (serviceEndDate.Value.Month == salaryMonth.Month)
                    {
                        day = serviceEndDate.Value.Day;
                    }
                }
            }

            // Vacation days for the month are taken off the working days, for example 30 - 4 = 26.
            var vacationDays = new VacationOrderDAO().GetVacationBy(employeeId, salaryMonth);
            day -= vacationDays;

            int diffrenceDay = 0;
            SalaryElementVO salaryElementPrevious = null;
            // When the element takes effect after day 1 of this same month, the month is split.
            // Working days become the days from the element date to month end, and the earlier
            // days are counted separately. In a 30-day month with an element date on the 11th, day
            // = 30 - 11 + 1 = 20 and diffrenceDay = 10. This assignment replaces the value worked
            // out from the service end and vacation above.
            if (employeeSalaryElement.ElementDate.Day > 1)
            {
                if (employeeSalaryElement.ElementDate.Month == salaryMonth.Month)
                {
                    if (employeeSalaryElement.ElementDate.Year == salaryMonth.Year)
                    {
                        day = daysInMonth - employeeSalaryElement.ElementDate.Day + 1;
                        diffrenceDay = daysInMonth - day;
                        // Items from the previous inactive element are added to the current
                        // element's item list, so those earlier days are paid at the previous
                        // rates.
                        salaryElementPrevious = new SalaryElementDAO().GetPreviousInactiveSalaryElementsBy(employeeId);
                        if (salaryElementPrevious != null)
                            employeeSalaryElement.SalaryElementItems.AddList(salaryElementPrevious.SalaryElementItems);
                    }
                }
            }

            // The calculated item list is cleared so a repeated call does not leave duplicate
            // lines.
            salaryCalcEmployee.SalaryCalculatedElementItems.Clear();
            salaryCalcEmployee.WorkingDays = day;

            foreach (var salaryElementItem in employeeSalaryElement.SalaryElementItems)
            {
                SalaryCalculatedElementItemVO salaryCalculatedElementItem = new SalaryCalculatedElementItemVO();

                // Items of the active element are prorated by working days and items of an
                // inactive (previous) element by the remaining days. Division comes first, so with
                // 3000 over a 30-day month and 20 days the result is 3000 / 30 * 20 = 2000.
                if (salaryElementItem.SalaryElement.IsActive)
                    salaryElementItem.Amount = (salaryElementItem.Amount / daysInMonth) * day;
                else
                    salaryElementItem.Amount = (salaryElementItem.Amount / daysInMonth) * diffrenceDay;

                // An allowance item goes to AllowanceTotal when its dictionary kind is ALLOWANCE.
                // It goes to BasicSalary when it is flagged or kinded as basic salary, and a
                // deduction item goes to DeductionTotal. Only the first matching branch applies,
                // so an allowance-kind item never reaches BasicSalary.
                if (salaryElementItem.ElementKind == SalaryElementItemVO.ElementKinds.ELEMENT_ALLOWANCE && salaryElementItem.Element.SalaryElementKind == HRDictionaryVO.SalaryElementKinds.ALLOWANCE)
                    salaryCalcEmployee.AllowanceTotal += salaryElementItem.Amount;
                else if ((salaryElementItem.ElementKind == SalaryElementItemVO.ElementKinds.ELEMENT_ALLOWANCE && (salaryElementItem.Element.IsBasicSalary || salaryElementItem.Element.SalaryElementKind == HRDictionaryVO.SalaryElementKinds.BASICSALARY)))
                    salaryCalcEmployee.BasicSalary += salaryElementItem.Amount;
                else if (salaryElementItem.ElementKind == SalaryElementItemVO.ElementKinds.ELEMENT_DEDUCTION)
                    salaryCalcEmployee.DeductionTotal += salaryElementItem.Amount;

                // Each calculated item stores the prorated amount. The voucher builder later looks
                // up this amount by SalaryElementItem.Id.
                salaryCalculatedElementItem.Amount = salaryElementItem.Amount;
                salaryCalculatedElementItem.Note = salaryMonth.ToShortDateString() + " For " + salaryCalcEmployee.Employee.Name;
                salaryCalculatedElementItem.SalaryCalcEmployee = salaryCalcEmployee;
                salaryCalculatedElementItem.SalaryElementItem = salaryElementItem;

                salaryCalcEmployee.SalaryCalculatedElementItems.Add(salaryCalculatedElementItem);
            }

            // The links are set even when the element has no items, so the voucher builder and
            // Delete can reach the element through the row.
            salaryCalcEmployee.SalaryElementCalcEmployee.SalaryElement = employeeSalaryElement;
            salaryCalcEmployee.SalaryElementCalcEmployee.SalaryElementPrevious = salaryElementPrevious;
            salaryCalcEmployee.SalaryElementCalcEmployee.SalaryCalcEmployee = salaryCalcEmployee;
        }

        /// <summary>
        /// Builds the salary entry voucher from the calculated rows, saves it, then stores the
        /// calculation. It returns the result of Persist.
        /// </summary>
        public string createSalaryEntryVoucher(SalaryCalculationVO salaryCalculation)
        {
            VoucherBE voucherBE = new VoucherBE();

            // When there is no voucher yet, a new one is made from the default entry-voucher
            // properties and dated with the calculation date. A missing default throws
            // PropertyIsNull.
            if (salaryCalculation.EntryVoucher == null)
            {
                VoucherPropertiesVO voucherProperty = new VoucherPropertiesDAO().GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher);
                // The default entry voucher type is made by the voucher types list (frmVoucherPropertyIndex).
                if (voucherProperty == null)
                    throw new BEException("Entry Voucher", BEException.MessageNumber.PropertyIsNull);
                salaryCalculation.EntryVoucher = voucherBE.GetNewVoucher(VoucherVO.VoucherKinds.EntryVoucher, voucherProperty);
                salaryCalculation.EntryVoucher.VoucherDate = salaryCalculation.CalcDate;
            }

            // Existing voucher lines are cleared, so the voucher is always rebuilt from the
            // current rows. Rows are handled in employee number order, which fixes the order of
            // the lines.
            salaryCalculation.EntryVoucher.VoucherItems.Clear();
            foreach (var salaryCalcEmployee in salaryCalculation.SalaryCalcEmployees.OrderBy(o => o.Employee.Number).ToList())
            {
                /** Salary Elements **/
                if (salaryCalcEmployee.SalaryElementCalcEmployee.SalaryElement != null)
                {
                    // Element items are ordered by kind so each employee's lines follow the kind
                    // order, and every item adds one debit and one credit line.
                    foreach (SalaryElementItemVO salaryElementItem in salaryCalcEmployee.SalaryElementCalcEmployee.SalaryElement.SalaryElementItems.OrderBy(o => o.ElementKind).ToList())
                    {
                        if (salaryElementItem.ElementKind == SalaryElementItemVO.ElementKinds.ELEMENT_ALLOWANCE && salaryElementItem.Element.SalaryElementKind == HRDictionaryVO.SalaryElementKinds.BASICSALARY)
                            salaryCalculation.EntryVoucher.VoucherItems = CreateSalaryVoucherItems(salaryCalculation.EntryVoucher.VoucherItems, salaryCalcEmployee, salaryElementItem);
                        else
                            salaryCalculation.EntryVoucher.VoucherItems = CreateSalaryVoucherItems(salaryCalculation.EntryVoucher.VoucherItems, salaryCalcEmployee, salaryElementItem);
                    }
                }

                /** Salary Once Offs **/
                foreach (SalaryOnceOffItemVO salaryOnceOffItem in salaryCalcEmployee.SalaryOnceOffItems)
                    salaryCalculation.EntryVoucher.VoucherItems = CreateSalaryVoucherItems(salaryCalculation.EntryVoucher.VoucherItems, salaryCalcEmployee, salaryOnceOffItem);

            }

            // IsCascadeSave is set before the voucher is persisted.
            salaryCalculation.EntryVoucher.IsCascadeSave = true;

            // Validation runs before the voucher is saved, so a rejected run leaves no voucher.
            validate(salaryCalculation);

            voucherBE.PersistVoucher(salaryCalculation.EntryVoucher);

            // Persist runs validate again and then stores the calculation, only once the voucher
            // save has not thrown.
            return Persist(salaryCalculation);
        }

        /// <summary>
        /// Adds the two balanced voucher lines for one once-off item. For an allowance it debits
        /// the element's account and credits the employee's accrued salary account under the
        /// employee's cost center. For a deduction it does the reverse. A kind that is neither adds
        /// no lines.
        /// </summary>
        private IList<VoucherItemVO> CreateSalaryVoucherItems(IList<VoucherItemVO> voucherItems, SalaryCalcEmployeeVO salaryCalcEmployee, SalaryOnceOffItemVO salaryOnceOffItem)
        {
            string reference = string.Format("Salary Calculation: {0} For: {1} Month: {2} / {3}", salaryCalcEmployee.Employee.Name, salaryOnceOffItem.Element.Name, salaryCalcEmployee.SalaryCalculation.SalaryMonth.ToString("MMMM", CultureInfo.InvariantCulture), salaryCalcEmployee.SalaryCalculation.SalaryMonth.Year); 

            // The reference text switches to Arabic when the app is right-to-left, but the month
            // name is always formatted with the invariant culture.
            if (AppBaseEntity.RightToLeft)
                reference = string.Format("إحتساب راتب: {0} لـ: {1} شهر: {2} / {3}", salaryCalcEmployee.Employee.Name, salaryOnceOffItem.Element.Name, salaryCalcEmployee.SalaryCalculation.SalaryMonth.ToString("MMMM", CultureInfo.InvariantCulture), salaryCalcEmployee.SalaryCalculation.SalaryMonth.Year); 
                

            VoucherItemVO voucherItem = new VoucherItemVO();

            if (salaryOnceOffItem.SalaryOnceOff.Kind == SalaryOnceOffVO.Kinds.ALLOWANCE)
            {
                voucherItem.Account = salaryOnceOffItem.Element.Account;
                voucherItem.InputDebit = salaryOnceOffItem.Amount;
                voucherItem.Reference = voucherItem.Note= reference;
                // ItemOrder is the count before the add, so lines are numbered 0, 1, 2 in the
                // order they are appended.
                voucherItem.ItemOrder = voucherItems.Count;
                voucherItems.Add(voucherItem);

                voucherItem = new VoucherItemVO();
                voucherItem.Account = salaryCalcEmployee.Employee.AccruedSalaryAccount;
                voucherItem.CostCenter = salaryCalcEmployee.Employee.CostCenter;
                voucherItem.InputCredit = salaryOnceOffItem.Amount;
                voucherItem.Reference = voucherItem.Note= reference;
                voucherItem.ItemOrder = voucherItems.Count;
                voucherItems.Add(voucherItem);
            }
            else if (salaryOnceOffItem.SalaryOnceOff.Kind == SalaryOnceOffVO.Kinds.DEDUCTION)
            {
                voucherItem.Account = salaryCalcEmployee.Employee.AccruedSalaryAccount;
                voucherItem.CostCenter = salaryCalcEmployee.Employee.CostCenter;
                voucherItem.InputDebit = salaryOnceOffItem.Amount;
                voucherItem.Reference = voucherItem.Note= reference;
                voucherItem.ItemOrder = voucherItems.Count;
                voucherItems.Add(voucherItem);
                
                voucherItem = new VoucherItemVO();
                voucherItem.Account = salaryOnceOffItem.Element.Account;
                voucherItem.InputCredit = salaryOnceOffItem.Amount;
                voucherItem.Reference = voucherItem.Note = reference;
                voucherItem.ItemOrder = voucherItems.Count;
                voucherItems.Add(voucherItem);
            }
            return voucherItems;
        }

        /// <summary>
        /// Adds the two balanced voucher lines for one salary element item, with the same debit and
        /// credit pattern as the once-off overload.
        /// </summary>
        private IList<VoucherItemVO> CreateSalaryVoucherItems(IList<VoucherItemVO> voucherItems, SalaryCalcEmployeeVO salaryCalcEmployee, SalaryElementItemVO salaryElementItem)
        {
            VoucherItemVO voucherItem = new VoucherItemVO();
            string reference = string.Format("Salary Calculation: {0} For: {1} Month: {2} / {3}", salaryCalcEmployee.Employee.Name, salaryElementItem.Element.Name, salaryCalcEmployee.SalaryCalculation.SalaryMonth.ToString("MMMM", CultureInfo.InvariantCulture), salaryCalcEmployee.SalaryCalculation.SalaryMonth.Year);

            if (AppBaseEntity.RightToLeft)
                reference = string.Format("إحتساب راتب: {0} لـ: {1} شهر: {2} / {3}", salaryCalcEmployee.Employee.Name, salaryElementItem.Element.Name, salaryCalcEmployee.SalaryCalculation.SalaryMonth.ToString("MMMM", CultureInfo.InvariantCulture), salaryCalcEmployee.SalaryCalculation.SalaryMonth.Year); 

            if (salaryElementItem.ElementKind == SalaryElementItemVO.ElementKinds.ELEMENT_ALLOWANCE)
            {
                // An allowance without an element account, or an employee without an accrued
                // salary account, stops the voucher build with NoAccountForAllowance. The message
                // shows the element name and the amount rounded to 2 places.
                if (salaryElementItem.Element.Account == null)
                    throw new BEException(string.Format("\n Element Name :  {0} \n Amount:  {1}", salaryElementItem.Element.Name, Decimal.Round(salaryElementItem.Amount, 2)), BEException.MessageNumber.NoAccountForAllowance);

                // The allowance amount comes from the calculated item with the same
                // SalaryElementItem.Id. Single throws if there is no such item or more than one.
                var amount = salaryCalcEmployee.SalaryCalculatedElementItems.Single(o => o.SalaryElementItem.Id == salaryElementItem.Id).Amount;
                
                voucherItem.Account = salaryElementItem.Element.Account;
                voucherItem.InputDebit = amount;
                voucherItem.Reference = voucherItem.Note= reference;
                voucherItem.ItemOrder = voucherItems.Count;
                voucherItems.Add(voucherItem);

                voucherItem = new VoucherItemVO();
                if (salaryCalcEmployee.Employee.AccruedSalaryAccount == null)
                    throw new BEException(string.Format("\n Element Name :  {0} \n Amount:  {1}", salaryElementItem.Element.Name, Decimal.Round(salaryElementItem.Amount, 2)), BEException.MessageNumber.NoAccountForAllowance);
                voucherItem.Account = salaryCalcEmployee.Employee.AccruedSalaryAccount;
                voucherItem.CostCenter = salaryCalcEmployee.Employee.CostCenter;
                voucherItem.InputCredit = amount;
                voucherItem.Reference = voucherItem.Note = reference; 
                voucherItem.ItemOrder = voucherItems.Count;
                voucherItems.Add(voucherItem);
            }
            else if (salaryElementItem.ElementKind == SalaryElementItemVO.ElementKinds.ELEMENT_DEDUCTION)
            {
                // Deduction lines use the item's own Amount, which salaryElementCalc has already
                // prorated. This branch has no account check, so validate later removes any line
                // whose account is null.
                voucherItem.Account = salaryCalcEmployee.Employee.AccruedSalaryAccount;
                voucherItem.InputDebit = salaryElementItem.Amount;
                voucherItem.CostCenter = salaryCalcEmployee.Employee.CostCenter;
                voucherItem.Reference = voucherItem.Note = reference;
                voucherItem.ItemOrder = voucherItems.Count;
                voucherItems.Add(voucherItem);
                
                voucherItem = new VoucherItemVO();
                voucherItem.Account = salaryElementItem.Element.Account;
                voucherItem.InputCredit = salaryElementItem.Amount;
                voucherItem.Reference = voucherItem.Note = reference;
                voucherItem.ItemOrder = voucherItems.Count;
                voucherItems.Add(voucherItem);
            }
            return voucherItems;
        }

        /// <summary>
        /// Undoes a calculation: it clears each row's element links and releases its once-off
        /// items, recycles the entry voucher if there is one, and then merges before deleting. The
        /// merge stores the detached links and the IsCalculated = false flags before the record is
        /// removed.
        /// </summary>
        public string Delete(SalaryCalculationVO salaryCalculation)
        {
            foreach (var salaryCalcEmployee in salaryCalculation.SalaryCalcEmployees)
            {
                salaryCalcEmployee.SalaryElementCalcEmployee.SalaryElement = null;
                salaryCalcEmployee.SalaryElementCalcEmployee.SalaryCalcEmployee = null;

                // Only once-off items that belong to the row's own employee are released.
                // Resetting IsCalculated lets a later calculation pick them up again.
                foreach (var salaryOnceOffItem in salaryCalcEmployee.SalaryOnceOffItems.Where(o => o.Employee != null && o.Employee.Id == salaryCalcEmployee.Employee.Id))
                {
                    salaryOnceOffItem.SalaryCalcEmployee = null;
                    salaryOnceOffItem.IsCalculated = false;
                }
            }

            if (salaryCalculation.EntryVoucher != null)
            {
                VoucherBE voucherBE = new VoucherBE();
                voucherBE.RemoveToRecycle(salaryCalculation.EntryVoucher, true);
            }

            _dao.Merge(salaryCalculation);
            return _dao.Delete(salaryCalculation);
        }

        /// <summary>
        /// Replaces each row's Employee with the full record loaded from EmployeeDAO. With no rows,
        /// the list is returned unchanged and no query runs.
        /// </summary>
        public IList<SalaryCalcEmployeeVO> GetEmployeesFor(IList<SalaryCalcEmployeeVO> salaryCalcEmployeeList)
        {
            var employeeIds = salaryCalcEmployeeList.Select(o => o.Employee.Id).ToList();

            if (employeeIds.Count == 0)
                return salaryCalcEmployeeList;

            EmployeeDAO employeeDAO = new EmployeeDAO();

            IList<EmployeeVO> employeeList = employeeDAO.GetEmployeeBy(employeeIds);

            foreach (var employee in employeeList)
            {
                // FirstOrDefault updates only the first row for each employee. Rows whose employee
                // is not found keep their current Employee object.
                SalaryCalcEmployeeVO salaryCalcEmployee = salaryCalcEmployeeList.Where(o => o.Employee.Id == employee.Id).FirstOrDefault();
                
                if (salaryCalcEmployee != null)
                    salaryCalcEmployee.Employee = employee;
            }

            return salaryCalcEmployeeList;
        }
    }
}
