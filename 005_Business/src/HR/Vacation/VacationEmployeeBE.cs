/*
 * Holds the business rules for vacation-entitlement calculations: it builds one detail line per
 * employee with the vacation days earned, checks the record, and hands it to VacationEmployeeDAO
 * for saving or deleting. GetNewVacationCalculation gives a blank record with the next number and
 * code. CalculateVacationEmployee fills its detail lines without saving anything. Persist then
 * validates, which trims and re-links those lines, before merging. Delete reloads the stored
 * record and stops if any of its lines fails the DAO's IsLastValidation check. Each rejection is
 * raised as a BEException.
 */
using Business.Tools;
using Data.DAO.Commons;
using Data.DAO.HR;
using Data.DAO.HR.Vacation;
using Data.DAO.Settings;
using Data.VO.HR;
using Data.VO.HR.Vacation;
using Data.VO.Settings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Business.HR.Vacation
{
    public class VacationEmployeeBE
    {
        private VacationEmployeeDAO _dao = new VacationEmployeeDAO();

        /// <summary>
        /// The record is passed by ref because validate changes it, replacing the detail list and
        /// setting back-references, before Merge; the string returned is whatever Merge returns.
        /// </summary>
        public string Persist(ref VacationEmployeeVO vacationEmployee)
        {
            validate(ref vacationEmployee);

            return _dao.Merge(vacationEmployee);
        }

        /*
         * perform  validations before insert or update
         */
        private void validate(ref VacationEmployeeVO vacationEmployee)
        {
            if (vacationEmployee.Vacation == null)
            {
                throw new BEException("\n there is no Vacation", BEException.MessageNumber.FieldIsNull);
            }

            // A null or empty detail list is rejected before any uniqueness lookup in the
            // database.
            if (vacationEmployee.VacationEmployeeDetails == null || vacationEmployee.VacationEmployeeDetails.Count == 0)
            {
                throw new BEException("\n Employee", BEException.MessageNumber.FieldIsNull);
            }
            if (_dao.IsCodeExist(vacationEmployee.GetType(), vacationEmployee.Id, vacationEmployee.Code))
            {
                throw new BEException(vacationEmployee.Code, BEException.MessageNumber.NoDuplicate);
            }
            // Number is checked by its string form against the field named "Number", separately
            // from the Code check above, so a clash on either value stops the save.
            if (_dao.IsCodeExist(vacationEmployee.GetType(), vacationEmployee.Id, vacationEmployee.Number.ToString(), "Number"))
            {
                throw new BEException(vacationEmployee.Number.ToString(), BEException.MessageNumber.General);
            }

            // Lines with zero or negative VacationDays are dropped and the filtered list replaces
            // the original; for example, lines of 3.5, 0 and 2 days leave two lines.
            vacationEmployee.VacationEmployeeDetails = vacationEmployee.VacationEmployeeDetails.Where(o => o.VacationDays > 0).ToList();

            if (vacationEmployee.VacationEmployeeDetails.Count == 0)
            {
                throw new BEException("Vacation Days > 0", BEException.MessageNumber.MustBeGreaterThanZero);
            }
            // Every kept line gets its parent reference set here, so lines added or replaced by
            // the caller point at this record when it is merged.
            foreach (VacationEmployeeDetailVO employee in vacationEmployee.VacationEmployeeDetails)
            {
                employee.VacationEmployee = vacationEmployee;
            }
        }

        /*
         * perform  validations before delete
         */
        public string Delete(VacationEmployeeVO vacationEmployee)
        {
            // The record is reloaded by Id, so the lines checked and deleted are the stored ones,
            // not the caller's copy; one line failing IsLastValidation aborts the whole delete.
            vacationEmployee = _dao.getById(vacationEmployee.Id);
            foreach (VacationEmployeeDetailVO empDetail in vacationEmployee.VacationEmployeeDetails)
            {
                if (_dao.IsLastValidation(empDetail.Employee.Id, empDetail.CalculateTo))
                {
                    throw new BEException("", BEException.MessageNumber.DeleteMustBeDoneByDescendingOrder);
                }
            }
            return _dao.Delete(vacationEmployee);

        }

        /*
         * return employee vacation Object with new last number and new last code
         */
        public VacationEmployeeVO GetNewVacationCalculation()
        {
            var vacationEmployee = new VacationEmployeeVO();
            vacationEmployee.Number = _dao.GetLastNumber(vacationEmployee.GetType());
            vacationEmployee.Code = _dao.GetLastCode(vacationEmployee.GetType());
            // The code read for this type is passed through StringLib.GetLastDigit before use,
            // while Number is used as GetLastNumber returns it.
            vacationEmployee.Code = StringLib.GetLastDigit(vacationEmployee.Code);
            vacationEmployee.VacationEmployeeDetails = new List<VacationEmployeeDetailVO>();
            return vacationEmployee;
        }

        /// <summary>
        /// Employees are chosen by priority: the single Employee if set, otherwise the Department's
        /// employees, otherwise every employee. Any existing detail list is replaced, and nothing
        /// is saved here.
        /// </summary>
        public string CalculateVacationEmployee(ref VacationEmployeeVO vacationEmployee)
        {

            if (vacationEmployee.Vacation == null)
            {
                throw new BEException("\n there is no Vacation", BEException.MessageNumber.FieldIsNull);
            }

            List<Guid> empIds = new List<Guid>();
            EmployeeDAO empDAO = new EmployeeDAO();
            if (vacationEmployee.Employee != null)
            {
                empIds.Add(vacationEmployee.Employee.Id);
            }
            else if (vacationEmployee.Department != null)
            {
                empIds = empDAO.GetEmployeeIdsBy(vacationEmployee.Department);
            }
            else
            {
                empIds = empDAO.GetAllEmployeeIds();
            }

            if (empIds.Count == 0)
            {
                throw new BEException("\n there is no employee", BEException.MessageNumber.NoEmployee);
            }

            vacationEmployee.VacationEmployeeDetails = new List<VacationEmployeeDetailVO>();
            foreach (Guid empId in empIds)
            {
                EmployeeVO employee = empDAO.GetEmployeeByForSalaryCalc(empId);
                VacationEmployeeDetailVO vacationEmployeeDetail = new VacationEmployeeDetailVO();
                // An employee with a stored record for this vacation starts one day after the date
                // GetLastCalculateFromForEmployee returns; an employee without one starts on the
                // joining date.
                if (_dao.IsEmployeeHasRecord(empId, vacationEmployee.Vacation.Id))
                {
                    vacationEmployeeDetail.CalculateFrom = _dao.GetLastCalculateFromForEmployee(employee.Id, vacationEmployee.Vacation.Id).AddDays(1);
                }
                else
                {
                    vacationEmployeeDetail.CalculateFrom = employee.JoiningDate.Date;
                }
                vacationEmployeeDetail.Employee = employee;
                vacationEmployeeDetail.CalculateTo = vacationEmployee.CalculateTo.Date;

                CalculateVacationDays(vacationEmployee, ref vacationEmployeeDetail);

                // Negative days arise only in the SalaryDue case, when CalculateTo is before
                // CalculateFrom, and such employees are skipped. A result of exactly zero is still
                // added here but is later dropped by Persist.
                if (vacationEmployeeDetail.VacationDays < 0)
                {
                    continue;
                }

                vacationEmployeeDetail.VacationEmployee = vacationEmployee;

                vacationEmployee.VacationEmployeeDetails.Add(vacationEmployeeDetail);
            }




            // The result is the fixed text "Done" whenever no exception was thrown; the computed
            // lines are returned through the ref argument.
            return "Done";
        }

        /// <summary>
        /// SalaryDue prorates: the inclusive day count times VacationDays / (365 × ForYears). For
        /// example, 30 days over 1 year across 73 days gives 30/365 × 73 = 6 days. A ForYears of 0
        /// makes the decimal division throw DivideByZeroException. OneTime grants the full
        /// VacationDays. Any other kind leaves VacationDays unchanged.
        /// </summary>
        private void CalculateVacationDays(VacationEmployeeVO vacationEmployee, ref VacationEmployeeDetailVO vacationEmployeeDetail)
        {
            //salary due
            if (vacationEmployee.Vacation.CalculationKind == VacationVO.CalculationKinds.SalaryDue)
            {
                vacationEmployeeDetail.CalculationDays = (vacationEmployee.CalculateTo.Date - vacationEmployeeDetail.CalculateFrom.Date).Days + 1;

                vacationEmployeeDetail.VacationDaysPerDay = vacationEmployee.Vacation.VacationDays / (365M * vacationEmployee.Vacation.ForYears);

                vacationEmployeeDetail.VacationDays = vacationEmployeeDetail.VacationDaysPerDay * vacationEmployeeDetail.CalculationDays;
            }
            else if (vacationEmployee.Vacation.CalculationKind == VacationVO.CalculationKinds.OneTime)
            {
                vacationEmployeeDetail.VacationDays = vacationEmployee.Vacation.VacationDays;
            }
        }
    }
}
