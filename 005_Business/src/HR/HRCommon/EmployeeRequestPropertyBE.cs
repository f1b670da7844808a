/*
 * Prepares, saves and lists employee request property definitions through
 * EmployeeRequestPropertyDAO. A new definition gets default layout values plus a code and number
 * from the DAO, and the caller's list receives the fixed controls that the request form shows.
 * Persist checks required fields, names unnamed detail columns and, for a new record, refreshes
 * the code and number before saving. GetPropertyBy maps DAO rows back into objects by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.DAO.HR.HRCommon;
using Data.VO.HR.HRCommon;

namespace Business.HR.HRCommon
{
    public class EmployeeRequestPropertyBE
    {
        /// <summary>
        /// Appends twelve controls to staticControls without clearing it: seven text boxes, one
        /// date-only field and four drop-downs, each with an English and a local label. Calling
        /// this twice with the same list repeats them.
        /// </summary>
        public EmployeeRequestPropertyVO GetNewEmployeeRequestProperty(ref IList<StaticControl> staticControls)
        {
            EmployeeRequestPropertyVO employeeRequestProperty = new EmployeeRequestPropertyVO();
            employeeRequestProperty.EmployeeRequestPropertyDetails = new List<EmployeeRequestPropertyDetailVO>();
            employeeRequestProperty.StartNumber = 1;
            employeeRequestProperty.StartCode = "1";
            employeeRequestProperty.AutoSize = true;
            employeeRequestProperty.FormWidth = 670;
            employeeRequestProperty.FormHeight = 250;
            employeeRequestProperty.AddtionalControlLimit = 20;
            getLastEmployeeRequestPropertyCodeNumber(ref employeeRequestProperty);
            staticControls.Add(new StaticControl("Code", "الكود", EmployeeRequestPropertyDetailVO.ControlTypes.TextBox));
            staticControls.Add(new StaticControl("Number", "الرقم", EmployeeRequestPropertyDetailVO.ControlTypes.TextBox));
            staticControls.Add(new StaticControl("Local Name", "الإسم المحلي", EmployeeRequestPropertyDetailVO.ControlTypes.TextBox));
            staticControls.Add(new StaticControl("English Name", "الاسم الانجليزي", EmployeeRequestPropertyDetailVO.ControlTypes.TextBox));
            staticControls.Add(new StaticControl("Special Number", "الرقم الخاص", EmployeeRequestPropertyDetailVO.ControlTypes.TextBox));
            staticControls.Add(new StaticControl("Description", "الوصف", EmployeeRequestPropertyDetailVO.ControlTypes.TextBox));
            staticControls.Add(new StaticControl("Note", "ملاحظة", EmployeeRequestPropertyDetailVO.ControlTypes.TextBox));
            staticControls.Add(new StaticControl("Request Date", "تاريخ الطلب", EmployeeRequestPropertyDetailVO.DateTimeKinds.DateOnly));
            staticControls.Add(new StaticControl("Status", "الحالة", EmployeeRequestPropertyDetailVO.DropDownKinds.RequestStatus));
            staticControls.Add(new StaticControl("Branch", "الفرع", EmployeeRequestPropertyDetailVO.DropDownKinds.Branch));
            staticControls.Add(new StaticControl("Department", "القسم", EmployeeRequestPropertyDetailVO.DropDownKinds.Department));
            staticControls.Add(new StaticControl("Employee", "الموظف", EmployeeRequestPropertyDetailVO.DropDownKinds.Employee));
            return employeeRequestProperty;
        }
        EmployeeRequestPropertyDAO _dao = new EmployeeRequestPropertyDAO();
        /// <summary>
        /// Fetches a code from the DAO only when the current code is empty. It then reapplies
        /// GetLastDigit until IsCodeExist reports the code free, and reads the number from the DAO.
        /// </summary>
        private void getLastEmployeeRequestPropertyCodeNumber(ref EmployeeRequestPropertyVO employeeRequestProperty)
        {
            //لكي لايصبح الكود فارغ
            if (string.IsNullOrEmpty(employeeRequestProperty.Code))
            {
                employeeRequestProperty.Code = _dao.GetEmployeeRequestPropertyCode();
                employeeRequestProperty.Code = Tools.StringLib.GetLastDigit(employeeRequestProperty.Code);
            }
            employeeRequestProperty.Number = _dao.getLastEmployeeRequestPropertyNumber();
            //لكي لا ينسخ البيانات إذا كان الكود موجود مسبقاً
            while (_dao.IsCodeExist(employeeRequestProperty.Code))
            {
                employeeRequestProperty.Code = Tools.StringLib.GetLastDigit(employeeRequestProperty.Code);
            }
            employeeRequestProperty.Number = _dao.getLastEmployeeRequestPropertyNumber();
        }
        public string Persist(EmployeeRequestPropertyVO property)
        {
            int columnCounter = 1;
            if (string.IsNullOrEmpty(property.LocalName))
            {
                throw new BEException("Local Name", BEException.MessageNumber.FieldIsNull);
            }
            if (string.IsNullOrEmpty(property.Code))
            {
                throw new BEException("Code", BEException.MessageNumber.FieldIsNull);
            }
            if (string.IsNullOrEmpty(property.StartNumber.ToString()))
            {
                throw new BEException("Start Number", BEException.MessageNumber.FieldIsNull);
            }
            if (string.IsNullOrEmpty(property.LocalName))
            {
                throw new BEException("Local Name", BEException.MessageNumber.FieldIsNull);
            }
            // The counter advances for every detail, named or not, so a generated name reflects
            // position: a named first detail and an unnamed second one give Column2.
            foreach (var detailProperty in property.EmployeeRequestPropertyDetails)
            {
                // This back-reference ties each detail to the property it is saved with.
                detailProperty.EmployeeRequestProperty = property;
                if (string.IsNullOrEmpty(detailProperty.ColumnName))
                {
                    detailProperty.ColumnName = string.Format("Column{0}", columnCounter);
                }
                columnCounter++;
            }
            // Only new records take this path. Because Code was already checked as non-empty, the
            // DAO code fetch is skipped and only the collision loop and the number refresh run.
            if (property.Id == Guid.Empty)
            {
                getLastEmployeeRequestPropertyCodeNumber(ref property);
            }
            return new EmployeeRequestPropertyDAO().Persist(property);
        }
        public IList<EmployeeRequestPropertyVO> GetPropertyBy(string name)
        {
            // Rows are object arrays in the order Id, Code, Number, EnglishName, LocalName, Note,
            // CreatedDate; here English comes before local, unlike some other row layouts.
            IList list = new EmployeeRequestPropertyDAO().GetPropertyBy(name);
            IList<EmployeeRequestPropertyVO> employeeRequestProperties = new List<EmployeeRequestPropertyVO>();
            int i = 0;
            foreach (object[] row in list)
            {
                i = 0;
                EmployeeRequestPropertyVO property = new EmployeeRequestPropertyVO();
                property.Id = (Guid)row[i++];
                // Through Convert, null columns become an empty string, 0 or DateTime.MinValue.
                property.Code = Convert.ToString(row[i++]);
                property.Number = Convert.ToInt32(row[i++]);
                property.EnglishName = Convert.ToString(row[i++]);
                property.LocalName = Convert.ToString(row[i++]);
                property.Note = Convert.ToString(row[i++]);
                property.CreatedDate = Convert.ToDateTime(row[i++]);
                employeeRequestProperties.Add(property);
            }
            return employeeRequestProperties;
        }
    }
}
