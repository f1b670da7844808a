/*
 * Builds, lists and saves employee requests on top of EmployeeRequestDAO. Both
 * GetEmployeeRequestBy overloads run the same DAO query. One passes false and maps each row to an
 * EmployeeRequestVO. The other passes true and refills a caller-supplied DataTable: it picks the
 * name column by the RightToLeft setting and spreads a JSON list of dynamic control values into
 * extra columns, with entity references turned into names by a second DAO call.
 * GetNewEmployeeRequest fills defaults and then takes the next free code and number from the
 * request's property, and Persist validates before merging.
 */
using Data;
using Data.DAO.Commons;
using Data.VO.Commons;
using Data.VO.HR.HRCommon;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Business.HR;
using Business.Tools;
using Newtonsoft.Json;
using Data.DAO.HR.HRCommon;
using Data.VO.HR;
using System.ComponentModel;

namespace Business.HR.HRCommon
{
    public class EmployeeRequestBE
    {
        /// <summary>
        /// This field is used only by GetLastEmployeeRequestCodeandNumber; the other methods create
        /// a local or inline DAO of their own.
        /// </summary>
        EmployeeRequestDAO dao = new EmployeeRequestDAO();

        #region employee request



        #region Get Employee Request
        /// <summary>
        /// Rows are read by position: each object[] must hold, in order, id, code, English name,
        /// local name, number, special number, description, note, request date, status and
        /// property, so a change in the DAO's column order breaks the casts below.
        /// </summary>
        public IList<EmployeeRequestVO> GetEmployeeRequestBy(DateTime fromDate, DateTime toDate, string name, string code, int fromNumber,
            int toNumber, string specialNumber, string description, string note, EmployeeRequestVO.Statuses? status, BranchVO branch, HRDictionaryVO department,
            EmployeeVO employee, EmployeeRequestPropertyVO property)
        {
            EmployeeRequestDAO dao = new EmployeeRequestDAO();
            // The trailing false selects the shape read here; the DataTable overload passes true
            // and reads one more JSON column after the property.
            IList list = dao.GetEmployeeRequestBy(fromDate, toDate, name, code, fromNumber, toNumber, specialNumber, description, note, status, branch, department, employee, property, false);

            IList<EmployeeRequestVO> employeerequests = new List<EmployeeRequestVO>();
            int counter = 0;

            foreach (object[] row in list)
            {
                // The counter is reset for every row so that each row is read from index 0.
                counter = 0;

                EmployeeRequestVO employeeRequest = new EmployeeRequestVO();
                employeeRequest.Id = ((Guid)row[counter++]);
                employeeRequest.Code = row[counter++].ToString();
                employeeRequest.EnglishName = row[counter++].ToString();
                employeeRequest.LocalName = row[counter++].ToString();
                employeeRequest.Number = Convert.ToInt32(row[counter++]);
                employeeRequest.SpecialNumber = row[counter++].ToString();
                employeeRequest.Description = row[counter++].ToString();
                employeeRequest.Note = row[counter++].ToString();
                employeeRequest.RequestDate = Convert.ToDateTime(row[counter++]);
                // Unboxed directly, so the column must already hold a Statuses value; a null here
                // throws.
                employeeRequest.Status = (EmployeeRequestVO.Statuses)row[counter++];
                employeeRequest.EmployeeRequestProperty = (EmployeeRequestPropertyVO)row[counter++];
                employeerequests.Add(employeeRequest);

            }
            return employeerequests;
        }
        #endregion

        #region get Employee request list detailed
        /// <summary>
        /// The DataTable must already define Id, Code, Name, Number, SpecialNumber, Description,
        /// Note, RequestDate, Status, EmployeeRequestProperty.Name and one column per dynamic
        /// control name, because indexing a DataRow by an unknown column throws; the table's
        /// earlier rows are cleared and the same table is returned.
        /// </summary>
        public DataTable GetEmployeeRequestBy(DateTime fromDate, DateTime toDate, string name, string code, int fromNumber, int toNumber, string specialNumber,
            string description, string note, EmployeeRequestVO.Statuses? status, BranchVO branch, HRDictionaryVO department, EmployeeVO employee, EmployeeRequestPropertyVO property, DataTable employeeRequestList)
        {
            EmployeeRequestDAO dao = new EmployeeRequestDAO();
            // get value list
            IList list = dao.GetEmployeeRequestBy(fromDate, toDate, name, code, fromNumber, toNumber, specialNumber, description,
                                                  note, status, branch, department, employee, property, true);

            //empty the list
            employeeRequestList.Clear();
            int counter = 0;

            //fill the list
            foreach (object[] row in list)
            {
                counter = 0;
                DataRow dr;
                dr = employeeRequestList.NewRow();

                dr["Id"] = ((Guid)row[counter++]);
                dr["Code"] = row[counter++].ToString();

                // The row holds the English name and then the local name. Right-to-left mode skips
                // the English one and uses the local one; otherwise the local one is skipped.
                // Either way the counter moves by two, so the later indexes still line up.
                if (AppBaseEntity.RightToLeft)
                {
                    counter++; //addvince to name local or name en
                    dr["Name"] = row[counter++].ToString();
                }
                else
                {
                    dr["Name"] = row[counter++].ToString();
                    counter++; //addvince to name local or name en
                }

                dr["Number"] = Convert.ToInt32(row[counter++]);
                dr["SpecialNumber"] = row[counter++].ToString();
                dr["Description"] = row[counter++].ToString();
                dr["Note"] = row[counter++].ToString();
                dr["RequestDate"] = Convert.ToDateTime(row[counter++]);


                // Status is stored as the raw value from the row, without conversion.
                dr["Status"] = row[counter++];


                dr["EmployeeRequestProperty.Name"] = ((EmployeeRequestPropertyVO)row[counter++]).Name;

                //pridect list
                IList<DynamicControlData> PredictValueList = new List<DynamicControlData>();
                // The text "[]" means there are no dynamic values; the counter is then left
                // unmoved, since this is the last column read.
                if (!row[counter].ToString().Equals("[]"))
                {
                    PredictValueList = JsonConvert.DeserializeObject<List<DynamicControlData>>(row[counter++].ToString());
                }

                if (PredictValueList.Count > 0)
                {
                    // Values with no DropDownKind are plain inputs and are copied as they are.
                    foreach (DynamicControlData dc in PredictValueList.Where(w => w.DropDownKind == null))
                    {
                        dr[dc.ControlName] = dc.ControlData;
                    }
                    // EnumArray values arrive as text and are parsed back into Statuses; text that
                    // is neither a Statuses name nor a number makes Enum.Parse throw.
                    foreach (DynamicControlData dc in PredictValueList.Where(w => w.DropDownKind == Data.VO.HR.HRCommon.EmployeeRequestPropertyDetailVO.DropDownKinds.EnumArray)) //EnumArray
                    {
                        dr[dc.ControlName] = (EmployeeRequestVO.Statuses)(Enum.Parse(typeof(EmployeeRequestVO.Statuses), dc.ControlData.ToString()));
                    }

                    // The remaining dropdown values that carry data are entity ids. A single DAO
                    // call returns a list of result sets, and each row in them holds an id, an
                    // English name and a local name.
                    IList result = dao.GetEntitiesNamesById(PredictValueList.Where(w => (w.DropDownKind != null) && (w.DropDownKind != Data.VO.HR.HRCommon.EmployeeRequestPropertyDetailVO.DropDownKinds.EnumArray) && (w.ControlData != null)).ToList());

                    string columnName = "";
                    foreach (IList rs in result)
                    {
                        foreach (object[] entityRow in rs)
                        {
                            int ct = 0;

                            AppBaseEntity entity = new AppBaseEntity();
                            entity.Id = (Guid)entityRow[ct++];
                            entity.EnglishName = entityRow[ct++].ToString();
                            entity.LocalName = entityRow[ct++].ToString();
                            // The id is compared as its Guid string form, lowercase with hyphens,
                            // so ControlData must hold exactly that text to match; when two
                            // controls hold the same id, only the first one's column gets the
                            // name.
                            object objID = entity.Id.ToString();
                            columnName = PredictValueList.Where(w => (w.ControlData != null) && (w.ControlData.Equals(objID))).FirstOrDefault().ControlName;
                            dr[columnName] = entity.Name;
                        }
                    }
                }

                employeeRequestList.Rows.Add(dr);
            }
            return employeeRequestList;
        }
        #endregion

        #region Get Employee Request by id
        public EmployeeRequestVO GetEmployeeRequestByID(Guid employeeRequestID)
        {
            EmployeeRequestDAO dao = new EmployeeRequestDAO();
            return dao.GetEmployeeRequestByID(employeeRequestID);
        }
        #endregion

        #region New Employee Request
        /// <summary>
        /// The property must be non-null and carry its Id, StartCode and StartNumber, because the
        /// code and number lookup reads all three.
        /// </summary>
        public EmployeeRequestVO GetNewEmployeeRequest(EmployeeRequestPropertyVO property)
        {
            EmployeeRequestVO employeeRequest = new EmployeeRequestVO();
            employeeRequest.RequestDate = DateTime.Now;
            employeeRequest.SpecialNumber = "";
            employeeRequest.Status = EmployeeRequestVO.Statuses.WaitingConfirmation;
            employeeRequest.Description = "Write Employee Request Description";
            employeeRequest.Note = "Write Employee Request Note";
            employeeRequest.Branch = new BranchVO();
            employeeRequest.Department = new HRDictionaryVO();
            employeeRequest.Employee = new EmployeeVO();
            employeeRequest.EmployeeRequestProperty = property;
            GetLastEmployeeRequestCodeandNumber(employeeRequest);
            return employeeRequest;
        }

        /// <summary>
        /// If no code is set yet, the DAO's last code for this property is used and passed through
        /// StringLib.GetLastDigit; when the DAO returns none, StartCode is used as is. The while
        /// loop then keeps applying GetLastDigit as long as the code is taken for this property, so
        /// it ends only once GetLastDigit produces an unused code.
        /// </summary>
        private void GetLastEmployeeRequestCodeandNumber(EmployeeRequestVO employeeRequest)
        {
            if (string.IsNullOrEmpty(employeeRequest.Code))
            {

                employeeRequest.Code = dao.GetEmployeeRequestCode(employeeRequest.EmployeeRequestProperty.Id);
                if (string.IsNullOrEmpty(employeeRequest.Code))
                {
                    employeeRequest.Code = employeeRequest.EmployeeRequestProperty.StartCode;
                }
                else
                {
                    employeeRequest.Code = StringLib.GetLastDigit(employeeRequest.Code);
                }
            }
            while (dao.IsCodeExist(employeeRequest.Code, employeeRequest.EmployeeRequestProperty.Id))
            {
                employeeRequest.Code = StringLib.GetLastDigit(employeeRequest.Code);
            }
            // The number is taken as the DAO returns it, with nothing added here.
            employeeRequest.Number = dao.GetLastEmployeeRequestNumber(employeeRequest.EmployeeRequestProperty.Id);
            // Example: if the DAO returns 3 and StartNumber is 10, Number becomes 10; if it
            // returns 12, it stays 12.
            if (employeeRequest.Number < employeeRequest.EmployeeRequestProperty.StartNumber)
            {
                employeeRequest.Number = employeeRequest.EmployeeRequestProperty.StartNumber;
            }
        }
        #endregion

        #region Persist Employee Request
        /// <summary>
        /// Validation runs first, so an invalid request throws BEException before anything reaches
        /// the DAO; the merge result string is returned to the caller.
        /// </summary>
        public string Persist(EmployeeRequestVO employeeRequest)
        {
            validationEmployeeRequest(employeeRequest);
            return new EmployeeRequestDAO().Merge(employeeRequest);
        }
        #endregion

        #endregion

        #region validation
        /// <summary>
        /// Stops at the first failing field: Code and LocalName must be non-empty and
        /// EmployeeRequestProperty must be set.
        /// </summary>
        private void validationEmployeeRequest(EmployeeRequestVO employeeRequest)
        {
            if (string.IsNullOrEmpty(employeeRequest.Code))
            {
                throw new BEException("Code ", BEException.MessageNumber.FieldIsNull);
            }
            if (string.IsNullOrEmpty(employeeRequest.LocalName))
            {
                throw new BEException("LocalName ", BEException.MessageNumber.FieldIsNull);
            }
            if (string.IsNullOrEmpty(employeeRequest.RequestDate.ToString()))
            {

                throw new BEException("RequestDate ", BEException.MessageNumber.FieldIsNull);
            }
            if (employeeRequest.EmployeeRequestProperty == null)
            {

                throw new BEException("EmployeeRequestProperty ", BEException.MessageNumber.FieldIsNull);
            }

        }
        #endregion validation


    }
}
