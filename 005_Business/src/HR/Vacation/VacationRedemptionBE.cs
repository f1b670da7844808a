/*
 * Creates and saves vacation redemptions through VacationRedemptionDAO. getNewVacation assigns a
 * free code and the last number before setting the order date. Persist validates first, then, when
 * the redemption asks for it, prepares and validates a once-off salary allowance on the same
 * object, and finally hands the whole object to the DAO.
 */
using Data;
using Data.DAO.Commons;
using Data.VO.HR;
using Data.VO.Commons;
using System;
using Data.DAO.HR.Vacation;
using Data.VO.HR.HRCommon;
using Business.Tools;
using Business.HR.Salary;
using Data.VO.HR.Salary;
using Data.VO.HR.Vacation;

namespace Business.HR.Vacation
{
    public class VacationRedemptionBE
    {
        VacationRedemptionDAO _dao = new VacationRedemptionDAO();

        public VacationRedemptionVO getNewVacation()
        {
            VacationRedemptionVO vacationRedemption = new VacationRedemptionVO();
            getLastvacationRedemptionCodeNumber(ref vacationRedemption);
            vacationRedemption.OrderDate = DateTime.Now;
          
            return vacationRedemption;
        }

       

        public string Persist(VacationRedemptionVO vacationRedemption)
        {
            validate(vacationRedemption);
            // Must follow validate, because it reads Employee, which validate has already checked
            // for null.
            createSalaryOnceOffAllowance(ref vacationRedemption);
            return _dao.Persist(vacationRedemption);
        }

        /// <summary>
        /// This runs only when CreateSalaryOnceOffAllowance is set, and it requires
        /// OnceOffCalculation. A new redemption (empty Id) gets a fresh allowance; an existing one
        /// reuses the SalaryOnceOff already on the object, so that must be present. Only the first
        /// item receives the employee and the calculated amount.
        /// </summary>
        private void createSalaryOnceOffAllowance(ref VacationRedemptionVO vacationRedemption)
        {
            if (vacationRedemption.CreateSalaryOnceOffAllowance)
            {
                if (vacationRedemption.OnceOffCalculation == null)
                {
                    throw new BEException("Once Off Calculation", BEException.MessageNumber.FieldIsNull);
                }
                SalaryOnceOffBE salaryOnceOffBE = new SalaryOnceOffBE();
                if (vacationRedemption.Id == Guid.Empty)
                {
                    vacationRedemption.SalaryOnceOff = salaryOnceOffBE.GetNewSalaryOnceOff(SalaryOnceOffVO.Kinds.Allowance);
                }
                if (vacationRedemption.SalaryOnceOff.SalaryOnceOffItems != null && vacationRedemption.SalaryOnceOff.SalaryOnceOffItems.Count > 0)
                {
                    vacationRedemption.SalaryOnceOff.SalaryOnceOffItems[0].Employee = vacationRedemption.Employee;
                    vacationRedemption.SalaryOnceOff.SalaryOnceOffItems[0].Amount = vacationRedemption.OnceOffCalculation.Amount;
                }
                // The allowance is validated here but not saved; saving is left to the
                // _dao.Persist call on the redemption.
                salaryOnceOffBE.validation(vacationRedemption.SalaryOnceOff);
            }
        }
        private void validate(VacationRedemptionVO vacationRedemption)
        {
            if (_dao.IsCodeExist(vacationRedemption.GetType(), vacationRedemption.Id, vacationRedemption.Code))
            {
                throw new BEException(vacationRedemption.Code, BEException.MessageNumber.CodeExist);
            }
            if (vacationRedemption.Vacation == null)
            {
                throw new BEException("Vacation", BEException.MessageNumber.FieldIsNull);
            }
            if (vacationRedemption.Employee == null)
            {
                throw new BEException("Employee", BEException.MessageNumber.FieldIsNull);
            }
            // Only a value of exactly zero is rejected here.
            if (vacationRedemption.VacationDays == 0)
            {
                throw new BEException(string.Format("VacationDays {0}", vacationRedemption.VacationDays), BEException.MessageNumber.MustBeGreaterThanZero);
            }
        }

        /// <summary>
        /// Unlike the employee request helper, there is no start-code fallback: the DAO's last code
        /// goes straight through GetLastDigit, and the number is the DAO's last number with nothing
        /// added.
        /// </summary>
        private void getLastvacationRedemptionCodeNumber(ref VacationRedemptionVO vacationRedemption)
        {
            if (string.IsNullOrEmpty(vacationRedemption.Code))
            {
                vacationRedemption.Code = _dao.GetLastCode(vacationRedemption.GetType());
                vacationRedemption.Code = StringLib.GetLastDigit(vacationRedemption.Code);
            }
            while (_dao.IsCodeExist(vacationRedemption.GetType(), vacationRedemption.Id, vacationRedemption.Code))
            {
                vacationRedemption.Code = StringLib.GetLastDigit(vacationRedemption.Code);
            }
            vacationRedemption.Number = _dao.GetLastNumber(vacationRedemption.GetType());
        }
    }
}
