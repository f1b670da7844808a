/*
 * Manages HR dictionary entries of several kinds (departments, professions, and salary,
 * compensation, deduction and customer elements), including numbering, validation, saving and
 * deletion. Persist runs validation, renumbers new entries, creates a cost center for departments
 * that have none, and then merges. The class also ensures that a single default basic-salary entry
 * with code "bs01" exists, and one lookup can append an unsaved "Quantity01" formula element to
 * its results.
 */
using Business.HR.Salary;
using Data.DAO.HR;
using Data.VO.Accounts;
using Data.VO.HR;
using Data.VO.HR.Salary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Business.HR
{
    public class HRDictionaryBE
    {
        /// <summary>
        /// Created in the constructor and used by every method except the string-keyed GetBy.
        /// </summary>
        private HRDictionaryDAO _dao;

        public HRDictionaryBE()
        {
            _dao = new HRDictionaryDAO();
        }

        /// <summary>
        /// Number is taken directly from GetLastNumber for the kind, and Code is its text. A new
        /// department gets one empty once-off row; if its setting is still null at save time,
        /// validation drops it.
        /// </summary>
        public HRDictionaryVO getNewHRDictionary(HRDictionaryVO.EntityKinds entityKind)
        {
            
            var newEntity = new HRDictionaryVO();
            newEntity.Number = _dao.GetLastNumber(entityKind);
            newEntity.Code = newEntity.Number.ToString();
            newEntity.EntityKind = entityKind;

            if (newEntity.EntityKind == HRDictionaryVO.EntityKinds.Department)
            {
                newEntity.OnceOffCalculationEmployees = new List<OnceOffCalculationEmployeeVO>();
                var onceOffCalculationEmployee = new OnceOffCalculationEmployeeVO();
                newEntity.OnceOffCalculationEmployees.Add(onceOffCalculationEmployee);
            }

            return newEntity;
        }

        /// <summary>
        /// If the lookup is empty, or if any entry is not a basic salary, the basic salary entry is
        /// created through SalaryElementBE and the query runs once more. The second result is
        /// returned without being checked again.
        /// </summary>
        public IList<HRDictionaryVO> GetBy(HRDictionaryVO.EntityKinds kind, string code)
        {
            var result = _dao.GetBy(kind, code);


            if (result.Count == 0 || result.Any(o => o.SalaryElementKind != HRDictionaryVO.SalaryElementKinds.BasicSalary))
            {
                new SalaryElementBE().CreateBasicSalary();
                result = _dao.GetBy(kind, code);
            }

            return result;
        }

        /// <summary>
        /// New entries (Id equal to Guid.Empty) have their Number read again from the DAO at save
        /// time, overwriting the value set by getNewHRDictionary. Existing entries keep their
        /// number.
        /// </summary>
        public string Persist(HRDictionaryVO instanse)
        {
            validation(ref instanse);

            if (instanse.Id == Guid.Empty)
            {
                instanse.Number = _dao.GetLastNumber(instanse.EntityKind);
            }

            createDepartmentCostCenter(ref instanse);
            return _dao.Merge(instanse);
        }

        /// <summary>
        /// Only departments without a main cost center get one. Its parent is the parent
        /// department's main cost center, which may itself be null, and it is typed Detail rather
        /// than Main.
        /// </summary>
        private void createDepartmentCostCenter(ref HRDictionaryVO instanse)
        {
            if (instanse.EntityKind == HRDictionaryVO.EntityKinds.Department && instanse.CostCenterMain == null)
            {
                CostCenterVO costCenterParent = null;

                if (instanse.Parent != null)
                {
                    costCenterParent = instanse.Parent.CostCenterMain;
                }

                var costCenterBE = new Accounts.CostCenterBE();
                var costCenter = costCenterBE.GetNew(costCenterParent, CostCenterVO.ObjectKinds.Company);
                costCenter.LocalName = instanse.LocalName;
                costCenter.EnglishName = instanse.EnglishName;
                costCenter.Type = CostCenterVO.NodeTypes.Detail;

                costCenterBE.validation(costCenter);

                instanse.CostCenterMain = costCenter;
            }
        }

        /// <summary>
        /// The self-parent test compares Ids, so a new entry whose parent is also unsaved (both Ids
        /// Guid.Empty) is rejected as well.
        /// </summary>
        private void validation(ref HRDictionaryVO instanse)
        {
            if(instanse.Parent!=null && instanse.Id==instanse.Parent.Id) throw  new BEException(instanse.Code, BEException.MessageNumber.ParentCanNotBeSameChild);

            // For these four kinds, every element except a basic salary must have an account.
            if (instanse.EntityKind == HRDictionaryVO.EntityKinds.Salary || instanse.EntityKind == HRDictionaryVO.EntityKinds.Compensation ||
                instanse.EntityKind == HRDictionaryVO.EntityKinds.Deduction || instanse.EntityKind == HRDictionaryVO.EntityKinds.Customer)
            {
                if (instanse.SalaryElementKind != HRDictionaryVO.SalaryElementKinds.BasicSalary  && instanse.Account == null) 
                    throw new BEException(instanse.Code, BEException.MessageNumber.NoFieldForLoan);
            }
            
            if (string.IsNullOrEmpty(instanse.Name)) throw new BEException(instanse.Name, BEException.MessageNumber.EmptyName);

            // Code "bs01" is matched case-sensitively. A basic-salary entry with that code is
            // forced to be both default and basic salary.
            if (instanse.SalaryElementKind == HRDictionaryVO.SalaryElementKinds.BasicSalary && instanse.Code.Equals("bs01"))
            {
                instanse.IsDefault = true;
                instanse.IsBasicSalary = true;
            }
            // Marking an entry as basic salary forces its kind to match. For example, a
            // Deduction-kind element with IsBasicSalary set is saved as BasicSalary, and if it is
            // also default, the one-default check below applies.
            if (instanse.IsBasicSalary)
            {
                instanse.SalaryElementKind = HRDictionaryVO.SalaryElementKinds.BasicSalary;               
            }

            if (instanse.IsDefault && instanse.IsBasicSalary)
            {
                instanse.SalaryElementKind = HRDictionaryVO.SalaryElementKinds.BasicSalary;
                if (_dao.IsDefaultExist(instanse)) throw new BEException(instanse.Code, BEException.MessageNumber.OnlyOneIsDefault);
            }

            // The same once-off cleanup as for employees, but each remaining row points back to
            // this department.
            if (instanse.OnceOffCalculationEmployees != null && instanse.OnceOffCalculationEmployees.Count > 0)
            {
                instanse.OnceOffCalculationEmployees = instanse.OnceOffCalculationEmployees.Where(o => o.OnceOffCalculationSetting != null).ToList();
                instanse.OnceOffCalculationEmployees = instanse.OnceOffCalculationEmployees.Distinct().ToList();
                foreach (var onceOffCalculationEmployee in instanse.OnceOffCalculationEmployees)
                {
                    onceOffCalculationEmployee.Department = instanse;
                }
            }
        }

        public string Delete(HRDictionaryVO instanse)
        {
            // The default basic salary cannot be deleted.
            if (instanse.SalaryElementKind == HRDictionaryVO.SalaryElementKinds.BasicSalary && instanse.IsDefault)
                throw new BEException(instanse.Code, BEException.MessageNumber.TheTransactInUsedCanNotDeleted);

            return _dao.Delete(instanse);
        }

        /// <summary>
        /// Does nothing if a basic salary already exists. Otherwise it saves "bs01" through
        /// Persist, where validation marks it default and basic salary and checks that no other
        /// default exists. No account is needed because its kind is BasicSalary.
        /// </summary>
        public void CreateBasicSalary()
        {
            if (_dao.isBasicSaralyExist())
                return;

            var newEntity = new HRDictionaryVO();
            newEntity.Code = "bs01";
            newEntity.SalaryElementKind = HRDictionaryVO.SalaryElementKinds.BasicSalary;
            newEntity.IsDefault = true;
            newEntity.NodeType = AccountVO.NodeTypes.Main;
            newEntity.EntityKind = HRDictionaryVO.EntityKinds.Salary;
            newEntity.LocalName = "الراتب الاساسي";
            newEntity.EnglishName = "Basic Saraly";
            newEntity.Amount = 1;
            this.Persist(newEntity);
        }

        /// <summary>
        /// When addFormulaQuantity is set, a new in-memory "Quantity01" entry of the requested kind
        /// is appended to the DAO result on each call. It is never saved.
        /// </summary>
        public IList<HRDictionaryVO> GetBy(string code, HRDictionaryVO.EntityKinds entityKind,AccountVO.NodeTypes nodeType,bool addFormulaQuantity = false)
        {
            var result= new HRDictionaryDAO().GetBy(code, entityKind,nodeType);

            if(addFormulaQuantity)
            {
                var newEntity = new HRDictionaryVO();
               
                newEntity.Code = "Quantity01";
                newEntity.SalaryElementKind = HRDictionaryVO.SalaryElementKinds.FormulaQuantity;
                newEntity.IsDefault = true;
                newEntity.NodeType = AccountVO.NodeTypes.Main;
                newEntity.EntityKind = entityKind;
                newEntity.LocalName = "الكمية";
                newEntity.EnglishName = "Quantity";
                newEntity.Amount = 1;
                result.Add(newEntity);
            }

            return result;
        }
    }
}
