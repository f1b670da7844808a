using Business.Commons;
using Data.VO.HR.HRCommon;
using Data.DAO.HR;
using Data.DAO.HR.HRCommon;
using Data.DAO.Commons;

namespace Business.HR.HRCommon
{
    public class EmployeeServiceEndBE
    {
        EmployeeServiceEndDAO _dao = new EmployeeServiceEndDAO();
        public EmployeeServiceEndVO getNewEmployeeServiceEnd()
        {
            EmployeeServiceEndVO _employeeServiceEnd = new EmployeeServiceEndVO();
            // Number and code are both read from the store for this type; the code is then run
            // through GetLastDigit.
            _employeeServiceEnd.Number = _dao.GetLastNumber(_employeeServiceEnd.GetType());
            _employeeServiceEnd.Code = _dao.GetLastCode(_employeeServiceEnd.GetType());
            _employeeServiceEnd.Code = Tools.StringLib.GetLastDigit(_employeeServiceEnd.Code);
            return _employeeServiceEnd;
        }
        public string Persist(EmployeeServiceEndVO employeeServiceEnd)
        {
            validate(employeeServiceEnd);
            // Replaces the passed employee with the stored one and sets its service end date, so
            // the employee is saved with that date through the merge below.
            persistEmployee(ref employeeServiceEnd);
            return _dao.Merge(employeeServiceEnd);
        }
        private void persistEmployee(ref EmployeeServiceEndVO employeeServiceEnd)
        {
            // With no employee nothing is loaded; validate throws before this point in that case.
            if(employeeServiceEnd.Employee == null)
            {
                return;
            }
            employeeServiceEnd.Employee = new EmployeeDAO().GetEmployeeBy(employeeServiceEnd.Employee.Id);
            employeeServiceEnd.Employee.ServiceEndDate = employeeServiceEnd.ActualServiceEndDate;
        }
        public string Delete(EmployeeServiceEndVO employeeServiceEnd)
        {
            // The employee's service end date is cleared before the record is deleted, so the
            // employee no longer shows as having left.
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
            // Each condition is linked back to this record before saving.
            if (employeeServiceEnd.Conditions != null)
            {
                employeeServiceEnd.Conditions.ForEach(o => o.EmployeeServiceEnd = employeeServiceEnd);
            }
        }
    }
}
