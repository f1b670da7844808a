/*
 * Creates, saves and deletes end-of-service records and keeps the linked employee's ServiceEndDate
 * in step with them. Persist validates the record, reloads the employee and sets the employee's
 * ServiceEndDate to the actual end date before merging. Delete clears that date before removing
 * the record. The other methods work out the end-of-service amount from a formula and turn the
 * service length into days or words.
 */
using Business.Commons;
using Data.VO.HR.HRCommon;
using Data.DAO.HR;
using Data.DAO.HR.HRCommon;
using Data.DAO.Commons;
using Data.DAO.HR.Salary;
using Humanizer;
using Humanizer.Localisation;
using System;
using System.Collections.Generic;

namespace Business.HR.HRCommon
{
    public class EmployeeServiceEndBE
    {
        EmployeeServiceEndDAO _dao = new EmployeeServiceEndDAO();
        public EmployeeServiceEndVO getNewEmployeeServiceEnd()
        {
            EmployeeServiceEndVO _employeeServiceEnd = new EmployeeServiceEndVO();
            // Number and code both come from the DAO, looked up by the record's type, and the code
            // is then passed through GetLastDigit.
            _employeeServiceEnd.Number = _dao.GetLastNumber(_employeeServiceEnd.GetType());
            _employeeServiceEnd.Code = _dao.GetLastCode(_employeeServiceEnd.GetType());
            _employeeServiceEnd.Code = Tools.StringLib.GetLastDigit(_employeeServiceEnd.Code);
            return _employeeServiceEnd;
        }
        public string Persist(EmployeeServiceEndVO employeeServiceEnd)
        {
            // Validation must come first; it rejects a record with no employee and links each
            // condition back to this record before anything is saved.
            validate(employeeServiceEnd);
            persistEmployee(ref employeeServiceEnd);
            return _dao.Merge(employeeServiceEnd);
        }
        private void persistEmployee(ref EmployeeServiceEndVO employeeServiceEnd)
        {
            if(employeeServiceEnd.Employee == null)
            {
                return;
            }
            // The employee is reloaded by Id, so only the service end date set here comes from
            // this record and the employee's other values come as loaded.
            employeeServiceEnd.Employee = new EmployeeDAO().GetEmployeeBy(employeeServiceEnd.Employee.Id);
            employeeServiceEnd.Employee.ServiceEndDate = employeeServiceEnd.ActualServiceEndDate;
        }
        public string Delete(EmployeeServiceEndVO employeeServiceEnd)
        {
            // The employee's ServiceEndDate is cleared before the record is deleted.
            _dao.Update(employeeServiceEnd.Employee, "ServiceEndDate", null);
            return _dao.Delete(employeeServiceEnd);
        }

        private void validate(EmployeeServiceEndVO employeeServiceEnd)
        {
            if (_dao.IsCodeExist(employeeServiceEnd.GetType(), employeeServiceEnd.Id, employeeServiceEnd.Code, "Code",""))
            {
                throw new BEException(employeeServiceEnd.Code, BEException.MessageNumber.CodeExist);
            }
            if(employeeServiceEnd.Employee == null)
            {
                throw new BEException(employeeServiceEnd.Code, BEException.MessageNumber.NameIsExist);
            }
            if (employeeServiceEnd.Conditions != null)
            {
                employeeServiceEnd.Conditions.ForEach(o => o.EmployeeServiceEnd = employeeServiceEnd);
            }
        }
        /// <summary>
        /// The end-of-service amount from the formula of the chosen calculation: the bracketed
        /// salary elements take the employee's amounts, [WorkingDays] the days left after the
        /// deducted vacations, and any other bracketed term 0. Without a formula the current amount
        /// stands.
        /// </summary>
        public decimal AmountCalaculate(EmployeeServiceEndVO employeeServiceEnd)
        {
            if (employeeServiceEnd.StatusOnceOffCalculation == null || employeeServiceEnd.Employee == null
                || String.IsNullOrEmpty(employeeServiceEnd.StatusOnceOffCalculation.MathEquation))
                return employeeServiceEnd.Amount;

            string equation = employeeServiceEnd.StatusOnceOffCalculation.MathEquation;
            // Takes every bracketed term, asks for this employee's amounts for them, and puts each
            // amount in place of its term. For example, "[Basic]/30*[WorkingDays]" with Basic 3000
            // and a balance of 365 becomes "3000/30*365", which evaluates to 36500.
            IList<string> terms = equation.GetSubStrings("[", "]");
            Dictionary<string, decimal> amounts = new SalaryElementDAO().GetAmounts_ForEmployee(terms, employeeServiceEnd.Employee.Id);
            foreach (KeyValuePair<string, decimal> amount in amounts)
                equation = equation.Replace("[" + amount.Key + "]", Convert.ToString(amount.Value));

            if (equation.Contains("[WorkingDays]"))
                equation = equation.Replace("[WorkingDays]", string.Format("{0}", employeeServiceEnd.WorkingDaysBalance));

            // Bracketed terms that are still left become 0 here, so the expression can always be
            // evaluated.
            equation = equation.ReplaceWithZero("[", "]");
            return employeeServiceEnd.Amount.EvaluateExpression(equation);
        }

        /// <summary>
        /// Whole days from the joining date to the service end date; an end before the joining
        /// gives 0.
        /// </summary>
        public decimal getWorkingDays(DateTime joiningDate, DateTime serviceEndDate)
        {
            // Using .Date drops the time of day, so 1 January 18:00 to 31 January 08:00 gives 30.
            int days = (serviceEndDate.Date - joiningDate.Date).Days;
            return days < 0 ? 0 : days;
        }

        /// <summary>
        /// The days written out in years, months and days, for example "1 year, 2 months, 3 days".
        /// </summary>
        public string getWorkingDays_Words(int workingDays)
        {
            // Zero or negative days give an empty string instead of a humanized zero.
            if (workingDays <= 0) return "";
            return TimeSpan.FromDays(workingDays).Humanize(7, maxUnit: TimeUnit.Year);
        }
    }
}
