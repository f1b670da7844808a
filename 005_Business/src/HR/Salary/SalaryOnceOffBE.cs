/*
 * Creates, calculates, searches, validates, saves and deletes salary once-off vouchers made of
 * allowance or deduction items. OnceOffCalculate walks unprocessed attendance summary rows one
 * employee at a time. It matches each row's minute differences against that employee's calculation
 * settings and hands each match to createAutoOnceOff or createAutoOnceOff_Absent. Those helpers
 * build items through initializeAutoOnceOff, initializeAutoOnceOffItem and AmountCalaculate, then
 * attach the voucher to a time sheet log or an attendance time record and merge that record.
 * validation runs before every save shown here and drops items without a positive amount or an
 * Employee, which removes the placeholder items GetNewSalaryOnceOff adds. Delete first detaches
 * the voucher from its source record, and the two search methods rebuild vouchers from raw DAO
 * rows by column position.
 */
using Business.Commons;
using Data;
using Data.DAO.Commons;
using Data.DAO.HR;
using Data.DAO.HR.Attendance;
using Data.DAO.HR.Salary;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using Data.VO.HR.HRCommon;
using Data.VO.HR.Salary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Business.HR.Salary
{
    /// <summary>
    /// Its only field is the voucher DAO; every other DAO is created locally inside the method that
    /// needs it.
    /// </summary>
    public class SalaryOnceOffBE
    {
        /// <summary>
        /// Shared by numbering, both searches, the code-existence check, merge and delete.
        /// </summary>
        private SalaryOnceOffDAO _dao = new SalaryOnceOffDAO();


        /// <summary>
        /// Returns an unsaved voucher of the given kind. It is numbered from the DAO and pre-filled
        /// with one item per dictionary element of the matching kind, each carrying the element's
        /// default Amount and no Employee.
        /// </summary>
        public SalaryOnceOffVO GetNewSalaryOnceOff(SalaryOnceOffVO.Kinds kind)
        {
            SalaryOnceOffVO salaryOnceOff = new SalaryOnceOffVO()
            {
                Number = _dao.GetLastNumber(kind),
                Kind = kind
            };
            // Code is the number as text, so Number 57 gives Code "57"; validation later asks the
            // DAO whether this Code already exists.
            salaryOnceOff.Code = salaryOnceOff.Number.ToString();

            IList<HRDictionaryVO> salaryElements;
            // Only Allowance maps to allowance elements; any other kind loads deduction elements.
            if (kind == SalaryOnceOffVO.Kinds.Allowance)
                salaryElements = new HRDictionaryDAO().GetBy(HRDictionaryVO.EntityKinds.Allowance);
            else
                salaryElements = new HRDictionaryDAO().GetBy(HRDictionaryVO.EntityKinds.Deduction);


            // Each element becomes one placeholder item linked back to the voucher, so 3 allowance
            // elements give 3 starting items. Because these have no Employee, validation discards
            // them unless an employee is set on them first.
            for (int i = 0; i < salaryElements.Count; i++)
            {
                SalaryOnceOffItemVO salaryOnceOffItem = new SalaryOnceOffItemVO();
                salaryOnceOffItem.SalaryOnceOff = salaryOnceOff;
                salaryOnceOffItem.Element = salaryElements[i];
                salaryOnceOffItem.Amount = salaryElements[i].Amount;
                salaryOnceOff.SalaryOnceOffItems.Add(salaryOnceOffItem);
            }

            return salaryOnceOff;
        }

        /// <summary>
        /// Computes an item's amount from its calculation setting's equation, stores it on the item
        /// and returns it. When the setting, a positive Quantity or the Employee is missing, the
        /// item's current Amount is returned untouched.
        /// </summary>
        public decimal AmountCalaculate(SalaryOnceOffItemVO salaryOnceOffItem)
        {
            if (salaryOnceOffItem.OnceOffCalculation != null
                && salaryOnceOffItem.Quantity > 0
                && salaryOnceOffItem.Employee != null)
            {
                // An empty equation means the setting has no formula, so the existing Amount
                // stands.
                if (String.IsNullOrEmpty(salaryOnceOffItem.OnceOffCalculation.MathEquation))
                    return salaryOnceOffItem.Amount;


                // Collects the bracket-delimited term names so the DAO can look up this employee's
                // value for each one.
                IList<string> terms =
                    salaryOnceOffItem.OnceOffCalculation.MathEquation.GetSubStrings("[", "]");

                // Keys are term names, and each is substituted back into the text as "[key]".
                Dictionary<string, decimal> amounts =
                    new SalaryElementDAO().GetAmounts_ForEmployee(terms, salaryOnceOffItem.Employee.Id);

                // If the equation names terms but the DAO finds none for this employee, nothing is
                // evaluated and Amount is kept. For "[Basic]*2" with no Basic value on record, the
                // item keeps its prior Amount.
                if (amounts.Count == 0 && terms.Count > 0)
                    return salaryOnceOffItem.Amount;
                else

                {
                    // Substitution works on a copy, so MathEquation keeps its original text and
                    // can be tested again below for [Quantity]. For "[Basic]*2" with Basic 3000,
                    // the copy becomes "3000*2".
                    string evaluatedEquation = salaryOnceOffItem.OnceOffCalculation.MathEquation;
                    // Each DAO value replaces every occurrence of its bracketed key, so a term
                    // used twice is filled twice.
                    foreach (KeyValuePair<string, decimal> amount in amounts)
                        evaluatedEquation = evaluatedEquation.Replace(
                            Convert.ToString("[" + amount.Key + "]")
                            , Convert.ToString(amount.Value));

                    // [Quantity] is filled from the item, not from the DAO. With Quantity 45,
                    // "[Rate]*[Quantity]" ends with "*45".
                    if (evaluatedEquation.Contains("[Quantity]"))
                        evaluatedEquation = evaluatedEquation.Replace(
                            "[Quantity]"
                            , string.Format("{0}", salaryOnceOffItem.Quantity));

                    // Whatever bracketed text is still present goes through ReplaceWithZero, the
                    // last step before the string is evaluated as an expression.
                    evaluatedEquation = evaluatedEquation.ReplaceWithZero("[", "]");
                    // The result is multiplied by Quantity unless the equation itself used
                    // [Quantity]. For "[Basic]/100" with Basic 3000 and Quantity 2, the amount is
                    // 30 × 2 = 60, and "[Basic]/100*[Quantity]" gives 60 as well.
                    salaryOnceOffItem.Amount =
                        salaryOnceOffItem.Amount.EvaluateExpression(evaluatedEquation)
                        * (salaryOnceOffItem.OnceOffCalculation.MathEquation.Contains("[Quantity]") ? 1 : salaryOnceOffItem.Quantity);
                }

            }

            // Reached on every path; after evaluation this is the value just stored on the item.
            return salaryOnceOffItem.Amount;
        }

        /// <summary>
        /// Generates automatic allowance and deduction vouchers from attendance summary rows, dated
        /// toDate, and returns a message with the number of saves made. Rows without an Employee or
        /// already flagged IsCalculated are ignored. An exception thrown by validation inside a
        /// helper is not caught here and ends the run.
        /// </summary>
        public string OnceOffCalculate(ref IList<AttendanceEmployeeSummaryVO> attendanceEmployeeSummaryList
               , DateTime toDate)
        {
            // Passed by ref to the helpers, which increment it only after calling merge. A row
            // that matches a setting but yields no positive amount is therefore not counted.
            int calculationCounter = 0;
            // Shared across all branches and rows. Every branch that reads it assigns it first, so
            // no value carries over from an earlier row.
            double minutes = 0;

            // Grouping by Employee.Id lets the settings be loaded once per employee instead of
            // once per row.
            var groupedEmployees = attendanceEmployeeSummaryList.Where(o => o.Employee != null && !o.IsCalculated).GroupBy(o => o.Employee.Id);
            foreach (var currentEmployee in groupedEmployees)
            {
                // The employee's calculation settings; each setting's Type and FromMinute/ToMinute
                // range decide which one a row matches below.
                IList<OnceOffCalculationEmployeeVO> onceOffCalculationEmployeeList =
                    new OnceOffCalculationEmployeeDAO().GetEmployeeEquations(currentEmployee.Key);

                // An employee with no settings produces nothing, so all of that employee's rows
                // are skipped.
                if (onceOffCalculationEmployeeList.Count == 0)
                    continue;


                // ToList takes a snapshot of this employee's unprocessed rows before the helpers
                // start changing row flags.
                foreach (AttendanceEmployeeSummaryVO attendanceEmployeeSummary in
                    attendanceEmployeeSummaryList.Where(o => o.Employee != null
                    && o.Employee.Id == currentEmployee.Key && !o.IsCalculated).ToList())
                {
                    #region Allowance


                    // Working days test login and logout differences. The three leave kinds match
                    // the whole ActualHours of the day. Any other kind produces nothing.
                    switch (attendanceEmployeeSummary.Kind)
                    {
                        case AttendanceDayVO.Kinds.Working:
                            #region Working Hours Early

                            // Actual logout later than the scheduled logout: the overrun in
                            // minutes is matched against WorkingHoursEarly settings and yields an
                            // allowance.
                            if (attendanceEmployeeSummary.ActualLogOut != null
                                && attendanceEmployeeSummary.AttendanceLogOutDate != null
                                && attendanceEmployeeSummary.ActualLogOutDate > attendanceEmployeeSummary.AttendanceLogOutDate)
                            {
                                minutes = attendanceEmployeeSummary.ActualLogOutDate.Value
                                    .Subtract(attendanceEmployeeSummary.AttendanceLogOutDate.Value).TotalMinutes;

                                // The range is exclusive at FromMinute and inclusive at ToMinute,
                                // and the first matching setting wins. With a 0–30 range, 30
                                // minutes matches but 0 and 30.5 do not.
                                OnceOffCalculationEmployeeVO onceOffCalculationEmployee = onceOffCalculationEmployeeList
                                    .Where(o => o.OnceOffCalculationSetting.Type
                                        == OnceOffCalculationSettingVO.Types.WorkingHoursEarly
                                  && minutes > o.OnceOffCalculationSetting.FromMinute
                                  && minutes <= o.OnceOffCalculationSetting.ToMinute)
                                  .FirstOrDefault();


                                #region Apply





                                if (onceOffCalculationEmployee != null)
                                {
                                    // Gives the setting the employee taken from this employee's
                                    // first summary row, so the item built from it carries the
                                    // Employee that validation requires.
                                    onceOffCalculationEmployee.Employee = attendanceEmployeeSummaryList.Where(o => o.Employee.Id == currentEmployee.Key).First().Employee;
                                    // The helper attaches the voucher to the row's time sheet log
                                    // and passes the overrun minutes on as the item's quantity.
                                    createAutoOnceOff(attendanceEmployeeSummary
                                   , onceOffCalculationEmployee, SalaryOnceOffVO.Kinds.Allowance, toDate, minutes, ref calculationCounter);
                                }



                                #endregion
                            }

                            #endregion Working Hours Early
                            #region Early LogOut
                            // This test is independent of the one above, so the same row can take
                            // this allowance as well. Here the difference is worked hours over
                            // scheduled hours, matched against EarlyLogOut settings.
                            if (attendanceEmployeeSummary.ActualLogOut != null
                                && attendanceEmployeeSummary.AttendanceLogOutDate != null
                                && attendanceEmployeeSummary.ActualHours > attendanceEmployeeSummary.AttendanceHours)
                            {
                                minutes = attendanceEmployeeSummary.ActualHours.Value
                                    .Subtract(attendanceEmployeeSummary.AttendanceHours.Value).TotalMinutes;

                                OnceOffCalculationEmployeeVO onceOffCalculationEmployee = onceOffCalculationEmployeeList
                                    .Where(o => o.OnceOffCalculationSetting.Type
                                        == OnceOffCalculationSettingVO.Types.EarlyLogOut
                                  && minutes > o.OnceOffCalculationSetting.FromMinute
                                  && minutes <= o.OnceOffCalculationSetting.ToMinute).FirstOrDefault();
                                if (onceOffCalculationEmployee != null)
                                {
                                    onceOffCalculationEmployee.Employee = attendanceEmployeeSummaryList.Where(o => o.Employee.Id == currentEmployee.Key).First().Employee;
                                    createAutoOnceOff(attendanceEmployeeSummary
                                    , onceOffCalculationEmployee, SalaryOnceOffVO.Kinds.Allowance, toDate, minutes, ref calculationCounter);
                                }
                            }

                            #endregion Early LogOut
                            #region Absent Day
                            // A scheduled login with no actual login counts as absence. Only the
                            // Type is matched, with no minute range, and the deduction goes to the
                            // attendance time record instead of the time sheet log.
                            if (attendanceEmployeeSummary.AttendanceLogInDate != null
                                && attendanceEmployeeSummary.ActualLogInDate == null)
                            {
                                OnceOffCalculationEmployeeVO onceOffCalculationEmployee = onceOffCalculationEmployeeList
                                   .Where(o => o.OnceOffCalculationSetting.Type == OnceOffCalculationSettingVO.Types.AbsentDay)
                                   .FirstOrDefault();


                                if (onceOffCalculationEmployee != null)
                                {
                                    onceOffCalculationEmployee.Employee = attendanceEmployeeSummaryList.Where(o => o.Employee.Id == currentEmployee.Key).First().Employee;
                                    createAutoOnceOff_Absent(attendanceEmployeeSummary
                                     , onceOffCalculationEmployee, SalaryOnceOffVO.Kinds.Deduction, toDate, ref calculationCounter);
                                }
                                // Leaves the switch, so an absent row never reaches the late-in
                                // and logout deduction tests that follow.
                                break;

                            }
                            #endregion Absent Day

                            #endregion (Allowance)

                            #region LateIn
                            else if (attendanceEmployeeSummary.AttendanceLogInDate != null
                              && attendanceEmployeeSummary.ActualLogInDate != null
                              && attendanceEmployeeSummary.AttendanceLogInDate < attendanceEmployeeSummary.ActualLogInDate)
                            {
                                // Late-in: actual login after the scheduled login. The delay in
                                // minutes is matched against LateIn settings and becomes a
                                // deduction, and the logout branches after it run only when this
                                // one does not.
                                minutes = attendanceEmployeeSummary.ActualLogInDate.Value
                                    .Subtract(attendanceEmployeeSummary.AttendanceLogInDate.Value).TotalMinutes;

                                OnceOffCalculationEmployeeVO onceOffCalculationEmployee = onceOffCalculationEmployeeList
                                    .Where(o => o.OnceOffCalculationSetting.Type == OnceOffCalculationSettingVO.Types.LateIn
                                  && minutes > o.OnceOffCalculationSetting.FromMinute
                                  && minutes <= o.OnceOffCalculationSetting.ToMinute).FirstOrDefault();
                                if (onceOffCalculationEmployee != null)
                                {
                                    onceOffCalculationEmployee.Employee = attendanceEmployeeSummaryList.Where(o => o.Employee.Id == currentEmployee.Key).First().Employee;
                                    createAutoOnceOff(attendanceEmployeeSummary
                                    , onceOffCalculationEmployee, SalaryOnceOffVO.Kinds.Deduction, toDate, minutes, ref calculationCounter);
                                }
                            }
                            #endregion LateIn
                            #region Working Hours Late
                            else if (attendanceEmployeeSummary.ActualLogOut != null
                                && attendanceEmployeeSummary.AttendanceLogOutDate != null
                                && attendanceEmployeeSummary.AttendanceLogOutDate < attendanceEmployeeSummary.ActualLogOutDate)
                            {
                                // Reached only when the row is neither absent nor late. The logout
                                // overrun is matched against WorkingHoursLate settings as a
                                // deduction.
                                minutes = attendanceEmployeeSummary.ActualLogOutDate.Value
                                    .Subtract(attendanceEmployeeSummary.AttendanceLogOutDate.Value).TotalMinutes;

                                OnceOffCalculationEmployeeVO onceOffCalculationEmployee = onceOffCalculationEmployeeList
                                    .Where(o => o.OnceOffCalculationSetting.Type
                                        == OnceOffCalculationSettingVO.Types.WorkingHoursLate
                                  && minutes > o.OnceOffCalculationSetting.FromMinute
                                  && minutes <= o.OnceOffCalculationSetting.ToMinute).FirstOrDefault();
                                if (onceOffCalculationEmployee != null)
                                {
                                    onceOffCalculationEmployee.Employee = attendanceEmployeeSummaryList.Where(o => o.Employee.Id == currentEmployee.Key).First().Employee;
                                    createAutoOnceOff(attendanceEmployeeSummary
                                    , onceOffCalculationEmployee, SalaryOnceOffVO.Kinds.Deduction, toDate, minutes, ref calculationCounter);
                                }
                            }
                            #endregion Working Hours Late
                            #region Grace Minutes Logout
                            else if (attendanceEmployeeSummary.ActualLogOut != null
                                && attendanceEmployeeSummary.AttendanceLogOutDate != null
                                && attendanceEmployeeSummary.ActualHours > attendanceEmployeeSummary.AttendanceHours)
                            {
                                minutes = attendanceEmployeeSummary.ActualHours.Value
                                    .Subtract(attendanceEmployeeSummary.AttendanceHours.Value).TotalMinutes;

                                OnceOffCalculationEmployeeVO onceOffCalculationEmployee = onceOffCalculationEmployeeList
                                    .Where(o => o.OnceOffCalculationSetting.Type == OnceOffCalculationSettingVO.Types.Absent
                                  && minutes > o.OnceOffCalculationSetting.FromMinute
                                  && minutes <= o.OnceOffCalculationSetting.ToMinute)
                                  .FirstOrDefault();
                                if (onceOffCalculationEmployee != null)
                                {
                                    onceOffCalculationEmployee.Employee = attendanceEmployeeSummaryList.Where(o => o.Employee.Id == currentEmployee.Key).First().Employee;
                                    createAutoOnceOff(attendanceEmployeeSummary
                                     , onceOffCalculationEmployee, SalaryOnceOffVO.Kinds.Deduction, toDate, minutes, ref calculationCounter);
                                }
                            }

                            #endregion Grace Minutes Logout

                            // Ends the Working case after the non-absent chain.
                            break;
                        #region Leaves
                        case AttendanceDayVO.Kinds.ExceptionalHoliday:
                            // For leave days the minute count is the whole worked time, not a
                            // difference. For example, 3 worked hours give 180 minutes, matched
                            // against ExceptionalHoliday ranges for an allowance; rows with no
                            // ActualHours are skipped.
                            if (attendanceEmployeeSummary.ActualHours != null)
                            {
                                minutes = attendanceEmployeeSummary.ActualHours.Value.TotalMinutes;

                                OnceOffCalculationEmployeeVO onceOffCalculationEmployee = onceOffCalculationEmployeeList
                                    .Where(o => o.OnceOffCalculationSetting.Type
                                        == OnceOffCalculationSettingVO.Types.ExceptionalHoliday
                                  && minutes > o.OnceOffCalculationSetting.FromMinute
                                  && minutes <= o.OnceOffCalculationSetting.ToMinute).FirstOrDefault();
                                if (onceOffCalculationEmployee != null)
                                {
                                    onceOffCalculationEmployee.Employee = attendanceEmployeeSummaryList.Where(o => o.Employee.Id == currentEmployee.Key).First().Employee;
                                    createAutoOnceOff(attendanceEmployeeSummary
                                    , onceOffCalculationEmployee, SalaryOnceOffVO.Kinds.Allowance, toDate, minutes, ref calculationCounter);
                                }
                            }
                            break;
                        // Same pattern as the exceptional holiday case, matched against
                        // OfficalHoliday settings.
                        case AttendanceDayVO.Kinds.OfficalHoliday:
                            if (attendanceEmployeeSummary.ActualHours != null)
                            {
                                minutes = attendanceEmployeeSummary.ActualHours.Value.TotalMinutes;

                                OnceOffCalculationEmployeeVO onceOffCalculationEmployee = onceOffCalculationEmployeeList
                                    .Where(o => o.OnceOffCalculationSetting.Type == OnceOffCalculationSettingVO.Types.OfficalHoliday
                                  && minutes > o.OnceOffCalculationSetting.FromMinute
                                  && minutes <= o.OnceOffCalculationSetting.ToMinute).FirstOrDefault();
                                if (onceOffCalculationEmployee != null)
                                {
                                    onceOffCalculationEmployee.Employee = attendanceEmployeeSummaryList.Where(o => o.Employee.Id == currentEmployee.Key).First().Employee;
                                    createAutoOnceOff(attendanceEmployeeSummary
                                    , onceOffCalculationEmployee, SalaryOnceOffVO.Kinds.Allowance, toDate, minutes, ref calculationCounter);
                                }
                            }
                            break;
                        // Paid leave rows match PaidLeave settings by worked minutes and also
                        // yield an allowance.
                        case AttendanceDayVO.Kinds.Paid:
                            if (attendanceEmployeeSummary.ActualHours != null)
                            {
                                minutes = attendanceEmployeeSummary.ActualHours.Value.TotalMinutes;

                                OnceOffCalculationEmployeeVO onceOffCalculationEmployee = onceOffCalculationEmployeeList
                                    .Where(o => o.OnceOffCalculationSetting.Type == OnceOffCalculationSettingVO.Types.PaidLeave
                                  && minutes > o.OnceOffCalculationSetting.FromMinute
                                  && minutes <= o.OnceOffCalculationSetting.ToMinute).FirstOrDefault();
                                if (onceOffCalculationEmployee != null)
                                {
                                    onceOffCalculationEmployee.Employee = attendanceEmployeeSummaryList.Where(o => o.Employee.Id == currentEmployee.Key).First().Employee;
                                    createAutoOnceOff(attendanceEmployeeSummary
                                    , onceOffCalculationEmployee, SalaryOnceOffVO.Kinds.Allowance, toDate, minutes, ref calculationCounter);
                                }
                            }
                            break;
                        #endregion Leaves
                        default:
                            break;
                    }
                }
            }


            // The prefix text comes from MessageDAO, and the count is the number of merges the
            // helpers made, not the number of rows examined.
            return string.Format("{0} for {1} Logs", new MessageDAO().GetMessage(101), calculationCounter);
        }



        /// <summary>
        /// Builds a deduction voucher for an absent row and stores it on the row's attendance time
        /// record. The quantity passed is 1, so a non-fixed setting gets Quantity 1 and the item
        /// note ends with "for 1".
        /// </summary>
        private void createAutoOnceOff_Absent(AttendanceEmployeeSummaryVO currentAttendanceEmployee
            , OnceOffCalculationEmployeeVO onceOffCalculationEmployee, SalaryOnceOffVO.Kinds kind
            , DateTime toDate, ref int calculationCounter)
        {
            /* To Avoid Creation of OnceOff which is empty */
            SalaryOnceOffVO salaryOnceOffAutomated =
                initializeAutoOnceOff(kind, toDate, onceOffCalculationEmployee,
                currentAttendanceEmployee, 1);

            // Absence vouchers hang off the attendance time record, which is found through the
            // summary row's AttendanceEmployeeTimeId.
            AttendanceEmployeeDAO attendanceEmployeeDAO = new AttendanceEmployeeDAO();
            AttendanceEmployeeTimeVO attendanceEmployeeTime;
            attendanceEmployeeTime = attendanceEmployeeDAO.GetAttendanceEmployeeTimeBy(currentAttendanceEmployee.AttendanceEmployeeTimeId);
            // The flags are set before the empty check, so the summary row is marked
            // DeductionIsCalculated even when nothing is saved. The time record's IsCalculated
            // reaches the DAO only if Merge runs.
            currentAttendanceEmployee.DeductionIsCalculated = attendanceEmployeeTime.IsCalculated = true;

            // Uses the same filter as validation. The dictionary placeholders never pass it
            // because they have no Employee.
            if (salaryOnceOffAutomated.SalaryOnceOffItems.Where(o => o.Amount > 0 && o.Employee != null).ToList().Count == 0)
                return;
            /*End*/


            validation(salaryOnceOffAutomated);
            // No separate save of the voucher is made here; it reaches the DAO only as part of the
            // merged time record.
            attendanceEmployeeTime.SalaryOnceOff = salaryOnceOffAutomated;
            attendanceEmployeeDAO.Merge(attendanceEmployeeTime);
            // Incremented only after the merge call.
            calculationCounter++;

        }
        /// <summary>
        /// Builds or extends a voucher for the row's time sheet log and merges the log. It handles
        /// every non-absent match, for both allowances and deductions.
        /// </summary>
        private void createAutoOnceOff(AttendanceEmployeeSummaryVO currentAttendanceEmployee
            , OnceOffCalculationEmployeeVO onceOffCalculationEmployee, SalaryOnceOffVO.Kinds kind
            , DateTime toDate, double minutes, ref int calculationCounter)
        {
            TimeSheetEmployeeDAO timeSheetEmployeeDAO = new TimeSheetEmployeeDAO();
            // The false argument is passed through as is. A missing log ends the call with no
            // flags changed and nothing counted.
            TimeSheetEmployeeLogVO timeSheetEmployeeLog =
                timeSheetEmployeeDAO.GetTimeSheetEmployeeLogBy(currentAttendanceEmployee.TimeSheetEmployeeLogId, false);

            if (timeSheetEmployeeLog == null)
                return;

            SalaryOnceOffVO salaryOnceOff = null;
            // When the log is already calculated and carries a voucher, the new item is appended
            // to that voucher. Otherwise a fresh voucher is numbered and dated toDate, so the kind
            // argument affects only new vouchers.
            if (timeSheetEmployeeLog.IsCalculated && timeSheetEmployeeLog.SalaryOnceOff != null)
            {
                salaryOnceOff = timeSheetEmployeeLog.SalaryOnceOff;
                initializeAutoOnceOffItem(ref salaryOnceOff,
                      onceOffCalculationEmployee, currentAttendanceEmployee, minutes);
            }
            else
            {
                salaryOnceOff = initializeAutoOnceOff(kind, toDate, onceOffCalculationEmployee,
                currentAttendanceEmployee, minutes);
            }

            // The log is flagged calculated before the empty check, so in-memory flags change even
            // when the voucher is not saved. The summary row's allowance or deduction flag follows
            // the kind.
            timeSheetEmployeeLog.SalaryOnceOff = salaryOnceOff;
            timeSheetEmployeeLog.IsCalculated = true;
            if (kind == SalaryOnceOffVO.Kinds.Allowance)
                currentAttendanceEmployee.AllowanceIsCalculated = timeSheetEmployeeLog.IsCalculated;
            else
                currentAttendanceEmployee.DeductionIsCalculated = timeSheetEmployeeLog.IsCalculated;

            // A voucher with no usable item is not worth saving, as in the absence path.
            if (!salaryOnceOff.SalaryOnceOffItems.Any(o => o.Amount > 0 && o.Employee != null))
                return;

            // validation filters the voucher's items and may throw, for example on an existing
            // Code; that exception ends OnceOffCalculate.
            validation(salaryOnceOff);
            // The voucher is saved by merging the log that refers to it.
            timeSheetEmployeeDAO.Merge(timeSheetEmployeeLog);
            calculationCounter++;
        }

        /// <summary>
        /// Starts the voucher from GetNewSalaryOnceOff, so it is numbered and carries the
        /// dictionary placeholders. It then dates the voucher toDate and adds the calculated item.
        /// </summary>
        private SalaryOnceOffVO initializeAutoOnceOff(SalaryOnceOffVO.Kinds kind
            , DateTime toDate, OnceOffCalculationEmployeeVO onceOffCalculationEmployee
            , AttendanceEmployeeSummaryVO currentAttendanceEmployee, double minutes)
        {
            SalaryOnceOffVO salaryOnceOffAutomated = GetNewSalaryOnceOff(kind);
            salaryOnceOffAutomated.EffectiveDate = toDate;
            initializeAutoOnceOffItem(ref salaryOnceOffAutomated,
                   onceOffCalculationEmployee, currentAttendanceEmployee, minutes);
            return salaryOnceOffAutomated;
        }

        private void initializeAutoOnceOffItem(ref SalaryOnceOffVO salaryOnceOff
            , OnceOffCalculationEmployeeVO onceOffCalculationEmployee
            , AttendanceEmployeeSummaryVO currentAttendanceEmployee, double minutes)
        {

            // For non-fixed settings, Quantity is the minute count rounded by Convert.ToInt32,
            // which rounds halves to even: 15.5 gives 16 and 14.5 gives 14.
            SalaryOnceOffItemVO salaryOnceOffItem = new SalaryOnceOffItemVO();
            //If Fixed then don't get the quentity from the attendance because attendance may not be Hours
            if (onceOffCalculationEmployee.OnceOffCalculationSetting.IsFixedAmount == false)
                salaryOnceOffItem.Quantity = Convert.ToInt32(minutes);

            // A fixed-amount item gets no Quantity above, so AmountCalaculate evaluates its
            // equation only if Quantity is already positive.
            salaryOnceOffItem.OnceOffCalculation = onceOffCalculationEmployee.OnceOffCalculationSetting;
            salaryOnceOffItem.Element = onceOffCalculationEmployee.OnceOffCalculationSetting.Element;
            salaryOnceOffItem.Employee = onceOffCalculationEmployee.Employee;
            // The equation result, times Quantity unless the equation uses [Quantity], becomes the
            // item amount. A per-minute rate equation with 45 minutes gives 45 times the rate.
            salaryOnceOffItem.Amount = AmountCalaculate(salaryOnceOffItem);

            // The note leaves out the "for" part only when minutes is 0. For example, 45 minutes
            // gives "on <scheduled login> <type description> for 45".
            if (minutes == 0)
                salaryOnceOffItem.Note = String.Format("on {0} {1}"
                 , currentAttendanceEmployee.AttendanceLogInDate
                 , onceOffCalculationEmployee.OnceOffCalculationSetting.TypeDescription);
            else
                salaryOnceOffItem.Note = String.Format("on {0} {1} for {2}"
                , currentAttendanceEmployee.AttendanceLogInDate
                , onceOffCalculationEmployee.OnceOffCalculationSetting.TypeDescription
                , minutes);

            // Each item note is appended to the voucher note with a leading separator, so a
            // voucher note that started empty begins with ", ". The result is cut to its first 255
            // characters.
            salaryOnceOff.Note += ", " + salaryOnceOffItem.Note;
            if (salaryOnceOff.Note.Length > 255)
                salaryOnceOff.Note = salaryOnceOff.Note.Remove(255);
            // The back-reference is set so validation's parent check passes.
            salaryOnceOffItem.SalaryOnceOff = salaryOnceOff;
            salaryOnceOff.SalaryOnceOffItems.Add(salaryOnceOffItem);
        }

        /// <summary>
        /// Searches vouchers and rebuilds them from raw rows. The DAO result holds two row sets:
        /// voucher headers in the first and item employee names in the second. A null result gives
        /// an empty list.
        /// </summary>
        public IList<SalaryOnceOffVO> GetBySearch(DateTime from, DateTime to
            , int fromCode, int toCode
            , SalaryOnceOffVO.Kinds? kind, BranchVO branch
            , EmployeeVO employee, string note, List<Guid> userIds, bool isEffectiveDate)
        {
            IList searchresults = _dao.GetBySearch(from, to, fromCode, toCode, kind, branch, employee, note, userIds, isEffectiveDate);
            IList<SalaryOnceOffVO> salaryOnceOffs = new List<SalaryOnceOffVO>();
            if (searchresults == null)
                return salaryOnceOffs;
            // Header columns by position: 0 Id, 1 Code, 2 Number, 3 OnceOffDate, 4 EffectiveDate,
            // 5 Note, 6 Kind, 7 and 8 branch names, 9 Total, while 10 and 11 feed the percentage.
            foreach (object[] objRow in (IList)searchresults[0])
            {

                SalaryOnceOffVO salaryOnceOff = new SalaryOnceOffVO();
                salaryOnceOff.Id = (Guid)objRow[0];
                salaryOnceOff.Code = (string)objRow[1];
                salaryOnceOff.Number = (int)objRow[2];
                salaryOnceOff.OnceOffDate = (DateTime)objRow[3];
                salaryOnceOff.EffectiveDate = (DateTime)objRow[4];
                salaryOnceOff.Note = (string)objRow[5];
                salaryOnceOff.Kind = (SalaryOnceOffVO.Kinds)objRow[6];
                salaryOnceOff.Branch = new BranchVO
                {
                    LocalName = objRow[7]?.ToString(),
                    EnglishName = objRow[8]?.ToString(),
                };
                salaryOnceOff.Total = Convert.ToDecimal(objRow[9]);
                // The percentage is column 11 over column 10 times 100, skipped when column 10 is
                // not positive; 3 over 4 gives 75.
                if (Convert.ToDecimal(objRow[10]) > 0)
                {
                    salaryOnceOff.IsCalculatedPercentage = (Convert.ToDecimal(objRow[11])
                        / Convert.ToDecimal(objRow[10]) * 100);
                }
                // Starts empty so the second row set can fill it.
                salaryOnceOff.SalaryOnceOffItems = new List<SalaryOnceOffItemVO>();
                salaryOnceOffs.Add(salaryOnceOff);
            }

            // Item rows carry only the parent Id in column 1 and employee names in columns 2 and
            // 3. Rows whose parent is not among the headers are dropped, and each lookup scans the
            // whole voucher list.
            foreach (object[] objRow in (IList)searchresults[1])
            {
                SalaryOnceOffItemVO salaryOnceOffItem = new SalaryOnceOffItemVO();
                salaryOnceOffItem.Employee = new EmployeeVO();
                salaryOnceOffItem.Employee.LocalName = Convert.ToString(objRow[2]);
                salaryOnceOffItem.Employee.EnglishName = Convert.ToString(objRow[3]);
                if (salaryOnceOffs.FirstOrDefault(o => o.Id == (Guid)objRow[1]) != null)
                    salaryOnceOffs.First(o => o.Id == (Guid)objRow[1]).SalaryOnceOffItems.Add(salaryOnceOffItem);
            }
            return salaryOnceOffs;

        }

        /// <summary>
        /// Item-level search in which each row carries both voucher and item columns. Every row
        /// gets its own voucher object, so items of the same voucher do not share one instance.
        /// </summary>
        public IList<SalaryOnceOffItemVO> GetByItemSearch(DateTime from, DateTime to
              , int fromCode, int toCode
              , SalaryOnceOffVO.Kinds? kind, BranchVO branch
              , EmployeeVO employee, string note, List<Guid> userIds, bool isEffectiveDate)
        {
            IList searchresults = _dao.GetByItemSearch(from, to, fromCode, toCode, kind, branch, employee, note, userIds, isEffectiveDate);
            IList<SalaryOnceOffItemVO> salaryOnceOffsItemList = new List<SalaryOnceOffItemVO>();
            if (searchresults == null)
                return salaryOnceOffsItemList;
            // Columns 0 to 11 follow the same voucher layout as GetBySearch; columns 12 to 24 hold
            // item, element, calculation-setting and employee fields.
            foreach (object[] objRow in searchresults)
            {
                SalaryOnceOffItemVO salaryOnceOffItem = new SalaryOnceOffItemVO();
                salaryOnceOffItem.SalaryOnceOff = new SalaryOnceOffVO();
                salaryOnceOffItem.Element = new HRDictionaryVO();
                salaryOnceOffItem.OnceOffCalculation = new OnceOffCalculationSettingVO();
                salaryOnceOffItem.Employee = new EmployeeVO();
                salaryOnceOffItem.SalaryOnceOff.Id = (Guid)objRow[0];
                salaryOnceOffItem.SalaryOnceOff.Code = (string)objRow[1];
                salaryOnceOffItem.SalaryOnceOff.Number = (int)objRow[2];
                salaryOnceOffItem.SalaryOnceOff.OnceOffDate = (DateTime)objRow[3];
                salaryOnceOffItem.SalaryOnceOff.EffectiveDate = (DateTime)objRow[4];
                salaryOnceOffItem.SalaryOnceOff.Note = (string)objRow[5];
                salaryOnceOffItem.SalaryOnceOff.Kind = (SalaryOnceOffVO.Kinds)objRow[6];
                salaryOnceOffItem.SalaryOnceOff.Branch = new BranchVO
                {
                    LocalName = objRow[7]?.ToString(),
                    EnglishName = objRow[8]?.ToString(),
                };
                salaryOnceOffItem.SalaryOnceOff.Total = Convert.ToDecimal(objRow[9]);
                // Same guarded percentage as in GetBySearch.
                if (Convert.ToDecimal(objRow[10]) > 0)
                {
                    salaryOnceOffItem.SalaryOnceOff.IsCalculatedPercentage = (Convert.ToDecimal(objRow[11])
                        / Convert.ToDecimal(objRow[10]) * 100);
                }

                salaryOnceOffItem.Id = (Guid)objRow[12];
                salaryOnceOffItem.Amount = Convert.ToDecimal(objRow[13]);
                salaryOnceOffItem.IsCalculated = Convert.ToBoolean(objRow[14]);
                salaryOnceOffItem.Element.Code = (string)objRow[15];
                salaryOnceOffItem.Element.LocalName = (string)objRow[16];
                salaryOnceOffItem.Element.EnglishName = (string)objRow[17];
                salaryOnceOffItem.Quantity = Convert.ToDecimal(objRow[18]);
                salaryOnceOffItem.OnceOffCalculation.LocalName = Convert.ToString(objRow[19]);
                salaryOnceOffItem.OnceOffCalculation.EnglishName = Convert.ToString(objRow[20]);
                salaryOnceOffItem.OnceOffCalculation.Amount = Convert.ToDecimal(objRow[21]);
                salaryOnceOffItem.Employee.Code = (string)objRow[22];
                salaryOnceOffItem.Employee.LocalName = (string)objRow[23];
                salaryOnceOffItem.Employee.EnglishName = (string)objRow[24];
                salaryOnceOffsItemList.Add(salaryOnceOffItem);
            }
            return salaryOnceOffsItemList;
        }

        /// <summary>
        /// Validation runs first and trims the items on the passed voucher itself, so the caller
        /// sees the filtered list whatever the merge then does.
        /// </summary>
        public string Persist(SalaryOnceOffVO salaryOnceOff)
        {
            validation(salaryOnceOff);
            return _dao.Merge(salaryOnceOff);
        }

        /// <summary>
        /// Filters the voucher's items in place, keeping only those with a positive Amount and an
        /// Employee. It then checks that something remains, that each item points to a parent and
        /// that the DAO reports no existing Code. Because filtering comes first, a zero-amount item
        /// is dropped silently rather than reported.
        /// </summary>
        public void validation(SalaryOnceOffVO salaryOnceOff)
        {
            // Placeholder items from GetNewSalaryOnceOff are removed here because they carry no
            // Employee.
            salaryOnceOff.SalaryOnceOffItems = salaryOnceOff.SalaryOnceOffItems.Where(o => o.Amount > 0 && o.Employee != null).ToList();

            if (salaryOnceOff.SalaryOnceOffItems.Count == 0)
                throw new BEException("Amount ", BEException.MessageNumber.MustBeGreaterThanZero);


            if (salaryOnceOff.SalaryOnceOffItems.Any(o => o.SalaryOnceOff == null))
                throw new BEException(salaryOnceOff.Code, BEException.MessageNumber.NotAddToAnyParent);


            // A DAO lookup made on every save, including the automatic ones from OnceOffCalculate.
            if (_dao.IsCodeExist(salaryOnceOff))
                throw new BEException(salaryOnceOff.Code, BEException.MessageNumber.AlreadyExists);

            if (salaryOnceOff.SalaryOnceOffItems.Any(o => o.Employee == null))
                throw new BEException(salaryOnceOff.Code, BEException.MessageNumber.NotSetTo);
        }

        /// <summary>
        /// Clears the source record's link to the voucher before asking the DAO to delete the
        /// voucher itself.
        /// </summary>
        public string Delete(SalaryOnceOffVO salaryOnceOff)
        {
            validation_BeforeDeleting(ref salaryOnceOff);
            return _dao.Delete(salaryOnceOff);
        }

        /// <summary>
        /// Refuses deletion when any item is already calculated. Otherwise it clears the link and
        /// the calculated flag on whichever source record points at this voucher.
        /// </summary>
        private void validation_BeforeDeleting(ref SalaryOnceOffVO salaryOnceOff)
        {
            if (salaryOnceOff.SalaryOnceOffItems.Any(o => o.IsCalculated))
                throw new BEException(salaryOnceOff.Code, BEException.MessageNumber.CanNOTDeleteHaveDependencies);


            TimeSheetEmployeeDAO timeSheetEmployeeDAO = new TimeSheetEmployeeDAO();
            AttendanceEmployeeDAO attendanceEmployeeDAO = new AttendanceEmployeeDAO();
            foreach (var item in salaryOnceOff.SalaryOnceOffItems)
            {
                // Items without a parent are skipped. For the rest, the time sheet log is tried
                // first, and the attendance time record only when no log refers to the voucher.
                if (item.SalaryOnceOff != null)
                {
                    /* This Else is to Fix a second scenario which occures when 
                     * the original SalaryOnceOff was created using the calculation 
                     * from the Time Sheet instead of the Attednance
                    */
                    TimeSheetEmployeeLogVO timeSheetEmployeeLog =
                        timeSheetEmployeeDAO.GetTimeSheetEmployeeLogBySalaryOnceOff(item.SalaryOnceOff.Id);

                    if (timeSheetEmployeeLog == null)
                    {
                        AttendanceEmployeeTimeVO attendanceEmployeeTime =
                            attendanceEmployeeDAO.GetAttendanceEmployeeTimeBySalaryOnceOff(item.SalaryOnceOff.Id);
                        if (attendanceEmployeeTime != null)
                        {
                            // Resets the attendance record, undoing what createAutoOnceOff_Absent
                            // set on it.
                            attendanceEmployeeTime.IsCalculated = false;
                            attendanceEmployeeTime.SalaryOnceOff = null;
                            attendanceEmployeeDAO.Persist(attendanceEmployeeTime);
                        }
                    }
                    else
                    {
                        // Clearing both the link and the flag means a later createAutoOnceOff on
                        // this log builds a new voucher instead of appending to the deleted one.
                        timeSheetEmployeeLog.SalaryOnceOff = null;
                        timeSheetEmployeeLog.IsCalculated = false;
                        timeSheetEmployeeDAO.Persist(timeSheetEmployeeLog);
                    }

                }
            }


        }

    }
}
