/*
 * Handles the business rules for employee records: creating a blank employee with the next number
 * and a free code, validating and saving it, deleting it, bulk-importing rows from a DataTable,
 * filling fields from an identity-card reader, and describing length of service in words. Saving
 * always runs validation first, then attaches a new cost center if the employee has none, then
 * merges through the DAO. The import builds each row with GetNewEmployee and saves it with the
 * same Persist path, so imported rows meet the same checks as rows entered on screen. Instance
 * returns a new object on every read, so no state is shared between callers.
 */
using Data.VO.HR;
using Data.DAO.HR;
using Data.DAO.Commons;
using Data.VO.Accounts;
using Business.Tools;
using Data.VO.HR.Salary;
using Data.VO.Commons;
using Plugins.IDReaderUAE2;
using Business.Commons;
using System.Data;
using System;
using System.Linq;
using Humanizer;
using Humanizer.Localisation;

namespace Business.HR
{
    public class EmployeeBE
    {
        /// <summary>
        /// DAO used by the lookups, validation checks and Merge in this class.
        /// </summary>
        private EmployeeDAO _dao = new EmployeeDAO();
        /// <summary>
        /// Every read builds a new EmployeeBE, and with it a new EmployeeDAO.
        /// </summary>
        public  static EmployeeBE Instance
        {
            get { return new EmployeeBE(); }
        }
         
        /// <summary>
        /// The argument is discarded and replaced, so callers must use the returned object.
        /// </summary>
        public EmployeeVO GetNewEmployee( EmployeeVO employee)
        {
            employee = new EmployeeVO();
            getLastCodeNumber(ref employee);

            return employee;
        }

        /// <summary>
        /// Number becomes the last stored number plus one, and Code becomes its text; for example,
        /// a last number of 41 gives Number 42 and Code "42". While the DAO reports that code as
        /// taken, the code is passed through StringLib.GetLastDigit and checked again, so the loop
        /// ends only when the DAO finds the code free.
        /// </summary>
        private void getLastCodeNumber(ref EmployeeVO employee)
        {
            employee.Number = _dao.GetLastEmployeeNumber() + 1;
            employee.Code = employee.Number.ToString();

            while (_dao.IsCodeExist(employee))
            {
                employee.Code = StringLib.GetLastDigit(employee.Code);
            }
        }

        public string Delete(EmployeeVO employee)
        {
            return new EmployeeDAO().Delete(employee);
        }

        /// <summary>
        /// Validation can throw a BEException before anything is built, so a cost center is only
        /// created for an employee that passed every check.
        /// </summary>
        public string Persist(EmployeeVO employee)
        {
            validation(ref employee);
            createEmployeeCostCenter(ref employee);
            return _dao.Merge(employee);
        }

        /// <summary>
        /// Runs only when the employee has no cost center. The new node's parent is the
        /// department's main cost center when both exist, otherwise null. It is named like the
        /// employee and typed Main.
        /// </summary>
        private void createEmployeeCostCenter(ref EmployeeVO employee)
        {
            if (employee.CostCenter == null)
            {
                CostCenterVO costCenterParent = null;

                if (employee.Department != null && employee.Department.CostCenterMain != null)
                {
                    costCenterParent = employee.Department.CostCenterMain;
                }

                var costCenterBE = new Accounts.CostCenterBE();
                var costCenter = costCenterBE.GetNew(costCenterParent, CostCenterVO.ObjectKinds.Company);
                costCenter.LocalName = employee.LocalName;
                costCenter.EnglishName = employee.EnglishName;
                costCenter.Type = CostCenterVO.NodeTypes.Main;

                // If the cost center fails its own validation, the exception ends Persist before
                // the employee is merged.
                costCenterBE.validation(costCenter);

                employee.CostCenter = costCenter;
            }
        }

        /// <summary>
        /// LocalName, EnglishName and MaritalStatus are read without a column check, so the table
        /// must contain those columns. Every other column is optional. Each row is saved by its own
        /// Persist call, so a row that fails validation throws and stops the rows after it; the
        /// count message is reached only when no row threw.
        /// </summary>
        public string ImportFromExcel(DataTable dataTable)
        {
           
           // Lookup lists are loaded once before the loop, so codes are matched in memory. An
           // unknown code leaves the field null, and a null department then fails validation. The
           // entries are looked up as the dictionary screen stores them and the pickers read them.
           var departementList = new HRDictionaryDAO().GetBy("", HRDictionaryVO.EntityKinds.Department, AccountVO.NodeTypes.None);
            var professionList = new HRDictionaryDAO().GetBy("", HRDictionaryVO.EntityKinds.Profession, AccountVO.NodeTypes.None);
            var nationalities=new NationalityDAO().GetAllNationality(""); 

            EmployeeVO employee = null;
            foreach (DataRow dr in dataTable.Rows)
            {
                // A fresh employee for each row, so no field carries over from the previous row.
                employee = GetNewEmployee(employee);

                
                
                // A non-blank Code cell replaces the generated code; validation later rejects it
                // if that code is already used.
                if (dr.Table.Columns.Contains("Code") && !string.IsNullOrEmpty(dr["Code"].ToString())) employee.Code = Convert.ToString(dr["Code"]);
                else getLastCodeNumber(ref employee);

                employee.LocalName = Convert.ToString(dr["LocalName"]);
                employee.EnglishName = Convert.ToString(dr["EnglishName"]);

                if (dr.Table.Columns.Contains("EmployeeID") && !string.IsNullOrEmpty(dr["EmployeeID"].ToString())) employee.EmployeeID = Convert.ToString(dr["EmployeeID"]);
                // Codes are compared with ordinary string equality, which is case-sensitive, so
                // "d01" does not match "D01".
                if (dr.Table.Columns.Contains("DepartmentCode") && !string.IsNullOrEmpty(dr["DepartmentCode"].ToString()))
                    employee.Department = departementList.FirstOrDefault(o => o.Code == dr["DepartmentCode"].ToString());

                if (dr.Table.Columns.Contains("NationalityCode") && !string.IsNullOrEmpty(dr["NationalityCode"].ToString()))
                    employee.Nationality = nationalities.FirstOrDefault(o=>o.Code== dr["NationalityCode"].ToString());


                // Only the exact text "Female" gives Female; a missing, blank or differently cased
                // cell gives Male.
                if (dr.Table.Columns.Contains("Gender") && !string.IsNullOrEmpty(dr["Gender"].ToString()) && Convert.ToString(dr["Gender"]).Equals("Female")) employee.Gender = EmployeeVO.Genders.Female;
                else employee.Gender = EmployeeVO.Genders.Male;
                // The cell is cast, not parsed, so it must already hold a DateTime value; a text
                // cell throws InvalidCastException.
                if (dr.Table.Columns.Contains("DateOfBirth") && !string.IsNullOrEmpty(dr["DateOfBirth"].ToString())) employee.DateOfBirth = (DateTime)dr["DateOfBirth"];

                // Only the exact words Divorced, Married and Widow are recognised; any other
                // value, including blank, becomes Single.
                if (Convert.ToString(dr["MaritalStatus"]).Equals("Divorced")) employee.MaritalStatus = EmployeeVO.MaritalStatuses.Divorced;
                else if (Convert.ToString(dr["MaritalStatus"]).Equals("Married")) employee.MaritalStatus = EmployeeVO.MaritalStatuses.Married;
                else if (Convert.ToString(dr["MaritalStatus"]).Equals("Widow")) employee.MaritalStatus = EmployeeVO.MaritalStatuses.Widow;
                else employee.MaritalStatus = EmployeeVO.MaritalStatuses.Single;

                if (dr.Table.Columns.Contains("ProfessionCode") && !string.IsNullOrEmpty(dr["ProfessionCode"].ToString()))
                    employee.Profession = professionList.FirstOrDefault(o => o.Code == dr["ProfessionCode"].ToString());

                // Same rule as DateOfBirth: the cell must already hold a DateTime.
                if (dr.Table.Columns.Contains("JoiningDate") && !string.IsNullOrEmpty(dr["JoiningDate"].ToString())) employee.JoiningDate = (DateTime)dr["JoiningDate"];

                if (dr.Table.Columns.Contains("CellPhone") && !string.IsNullOrEmpty(dr["CellPhone"].ToString())) employee.Contact.CellPhone = Convert.ToString(dr["CellPhone"]);
                if (dr.Table.Columns.Contains("LandPhone") && !string.IsNullOrEmpty(dr["LandPhone"].ToString())) employee.Contact.LandPhone = Convert.ToString(dr["LandPhone"]);
                if (dr.Table.Columns.Contains("Email") && !string.IsNullOrEmpty(dr["Email"].ToString())) employee.Contact.Email = Convert.ToString(dr["Email"]);
                if (dr.Table.Columns.Contains("HomeAdrees") && !string.IsNullOrEmpty(dr["HomeAdrees"].ToString())) employee.Contact.HomeAdrees = Convert.ToString(dr["HomeAdrees"]);
                if (dr.Table.Columns.Contains("WorkAdrees") && !string.IsNullOrEmpty(dr["WorkAdrees"].ToString())) employee.Contact.WorkAdrees = Convert.ToString(dr["WorkAdrees"]);
              
                if (dr.Table.Columns.Contains("BankAccountNumber") && !string.IsNullOrEmpty(dr["BankAccountNumber"].ToString())) employee.BankAccountNumber = Convert.ToString(dr["BankAccountNumber"]);
                if (dr.Table.Columns.Contains("IBAN") && !string.IsNullOrEmpty(dr["IBAN"].ToString())) employee.IBAN = Convert.ToString(dr["IBAN"]);               

                Persist(employee);
            }
            // Reports the table's row count.
            return string.Format("{0} have been imported", dataTable.Rows.Count);

        }

        

        /// <summary>
        /// Counts service from the joining date to the service end date, or to now while service is
        /// open. Only whole days are kept, and Humanizer describes them in up to seven units with
        /// years as the largest.
        /// </summary>
        public string getWorkingDays_Words(EmployeeVO employee)
        {
            var joiningDate = employee.JoiningDate;
            var endDate = DateTime.Now;
            if (employee.ServiceEndDate.HasValue) endDate = employee.ServiceEndDate.Value;
            var days = endDate - joiningDate;
            // A joining date after the end date yields an empty string rather than a negative
            // duration.
            if (days.Days < 0) return "";
            TimeSpan timeSpan = TimeSpan.FromDays(days.Days);
            return timeSpan.Humanize(7, maxUnit: TimeUnit.Year);
        }

        /// <summary>
        /// Checks run in order and the first failure throws. Department and name are required. The
        /// email is checked only when one is given. The code and number must be unused, and
        /// EmployeeID must be unused only when it is set.
        /// </summary>
        private void validation(ref EmployeeVO employee)
        {
            if (employee.Department == null) throw new BEException(employee.Code, BEException.MessageNumber.FieldIsNull);

            if (string.IsNullOrEmpty(employee.Name)) throw new BEException(employee.Name, BEException.MessageNumber.EmptyName);

            if (employee.Contact != null && !string.IsNullOrEmpty(employee.Contact.Email) && !Commons.ExtensionMethods.IsEmailAddressValid(employee.Contact.Email))
                throw new BEException(employee.Number.ToString(), BEException.MessageNumber.InValidEmailAddress);

            if (_dao.IsCodeExist(employee)) throw new BEException(employee.Code + " for " + employee.Name, BEException.MessageNumber.FieldIsExist);
            if (_dao.IsNumberExist(employee)) throw new BEException(employee.Number.ToString(), BEException.MessageNumber.TheTransctionNumberExist);
            if(!string.IsNullOrEmpty(employee.EmployeeID) && _dao.IsIDExist(employee)) throw new BEException(employee.EmployeeID.ToString(), BEException.MessageNumber.TheEmployeeIdExist);
            // A classification whose Id is Guid.Empty is treated as none and cleared.
            if (employee.Classification != null && employee.Classification.Id==Guid.Empty) employee.Classification = null;
            

            if (employee.OnceOffCalculationEmployees != null && employee.OnceOffCalculationEmployees.Count > 0)
            {
                // Rows without a setting are dropped, duplicates are removed by the type's
                // equality, and each remaining row is pointed back at this employee so it is saved
                // with it.
                employee.OnceOffCalculationEmployees = employee.OnceOffCalculationEmployees.Where(o => o.OnceOffCalculationSetting != null).ToList();
                employee.OnceOffCalculationEmployees = employee.OnceOffCalculationEmployees.Distinct().ToList();
                foreach (var onceOffCalculationEmployee in employee.OnceOffCalculationEmployees)
                {
                    onceOffCalculationEmployee.Employee = employee;
                }
            }
        }

        /// <summary>
        /// Reads the card's public data through the reader toolkit and writes it onto the given
        /// employee, which must not be null; the same object is returned.
        /// </summary>
        public EmployeeVO GetDataFromIdReader(EmployeeVO employee)
        {
            var IdReader = new IDCardReaderV2();
            var publicData = IdReader.InitializeToolkit();
            FillPublicDataTextFields(publicData, ref employee);

            return employee;
        }

        /// <summary>
        /// Identity fields are filled only when the non-modifiable block exists. Gender "M" gives
        /// Male and any other value gives Female. Marital status is set only to Married, on code
        /// "M", and is otherwise left unchanged. The employee's contact is always replaced by a new
        /// ContactVO, even when the card has no addresses.
        /// </summary>
        private void FillPublicDataTextFields(AE.EmiratesId.IdCard.DataModels.CardPublicData cardPublicDataObj, ref EmployeeVO employee)
        {
            if (cardPublicDataObj.NonModifiablePublicData != null)
            {
                employee.EmployeeID = cardPublicDataObj.IdNumber;
                employee.LocalName=cardPublicDataObj.NonModifiablePublicData.FullNameArabic ?? "";


                employee.LocalName = employee.LocalName.NameFormatForIdcardReader();

                employee.EnglishName= cardPublicDataObj.NonModifiablePublicData.FullNameEnglish ?? ""; 
                employee.EnglishName = employee.EnglishName.NameFormatForIdcardReader();
                

                if ((cardPublicDataObj.NonModifiablePublicData.Gender.Equals("M")))
                {
                    employee.Gender = EmployeeVO.Genders.Male;                    
                }
                else
                {
                    employee.Gender=EmployeeVO.Genders.Female;
                }
                employee.Nationality = new NationalityBE().GetNewByName(cardPublicDataObj.NonModifiablePublicData.NationalityArabic, cardPublicDataObj.NonModifiablePublicData.NationalityEnglish);
                // The card's birth date text is converted with Convert.ToDateTime, which uses the
                // current culture.
                employee.DateOfBirth = Convert.ToDateTime(cardPublicDataObj.NonModifiablePublicData.DateOfBirth);
            }

            if (cardPublicDataObj.ModifiablePublicData != null)
            {
                if (cardPublicDataObj.ModifiablePublicData.MaritalStatusCode.Equals("M"))
                {
                    employee.MaritalStatus = EmployeeVO.MaritalStatuses.Married;
                }
            }

            ContactVO contactVO = new ContactVO();
            if(cardPublicDataObj.HomeAddress!=null)
            {
                contactVO.CellPhone = cardPublicDataObj.HomeAddress.MobilePhoneNumber;
                // The home address starts with the area, and the street, building and flat are
                // each appended after " / " only when non-empty; for example, area A, no street,
                // building B and flat 5 give "A / B / 5".
                contactVO.HomeAdrees = cardPublicDataObj.HomeAddress.AreaArabic;
                if(!string.IsNullOrEmpty(cardPublicDataObj.HomeAddress.StreetArabic))
                {
                    contactVO.HomeAdrees += " / " + cardPublicDataObj.HomeAddress.StreetArabic;
                }
                if (!string.IsNullOrEmpty(cardPublicDataObj.HomeAddress.BuildingNameArabic))
                {
                    contactVO.HomeAdrees += " / " + cardPublicDataObj.HomeAddress.BuildingNameArabic;
                }
                if (!string.IsNullOrEmpty(cardPublicDataObj.HomeAddress.FlatNumber))
                {
                    contactVO.HomeAdrees += " / " + cardPublicDataObj.HomeAddress.FlatNumber;
                }
            }
           
            if(cardPublicDataObj.WorkAddress!=null)
            {
                contactVO.Email = cardPublicDataObj.WorkAddress.Email;
                contactVO.PostCode = cardPublicDataObj.WorkAddress.PoBox;
                contactVO.LandPhone = cardPublicDataObj.WorkAddress.LandPhoneNumber;

                // The work address is built only when a city is present. The street and building
                // are then appended with two spaces each, even if they are empty.
                if (!string.IsNullOrEmpty(cardPublicDataObj.WorkAddress.CityArabic))
                {
                    contactVO.WorkAdrees = cardPublicDataObj.WorkAddress.CityArabic + "  ";
                    contactVO.WorkAdrees += cardPublicDataObj.WorkAddress.StreetArabic + "  ";
                    contactVO.WorkAdrees += cardPublicDataObj.WorkAddress.BuildingNameArabic;
                }
            }

            // The photo is read without a null check.
            contactVO.Photo = cardPublicDataObj.CardHolderPhoto.ToArray();
            employee.Contact = contactVO;                
          
        }

    }
    

}
