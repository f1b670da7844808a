/*
 * Backs the vacation settlement screen. List searches and lookups by id or number read from
 * VacationEmployeeDAO, while calculation, saving, deleting and new-record setup go to
 * VacationEmployeeBE. Calculate and Persist take the settlement by ref, so after the call the
 * caller's variable holds whatever object the BE leaves in it. The list search runs the shared
 * GetBySearch and then narrows the rows in memory by vacation type.
 */
using System;
using System.Collections.Generic;
using Data.VO.HR.Vacation;
using Data.DAO.HR.Vacation;
using Data;
using Data.VO.HR.Salary;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using Business.HR.Vacation;

namespace FDM.HR.Vacation
{
    public class VacationEmployeeFDM : FDMBase
    {
        #region gets

        public IList<VacationEmployeeDetailVO> GetBySearch(Search search)
        {
            // search.Vacation is not among the DAO arguments, so this result is not narrowed by
            // vacation type; the list method below does that.
            return new VacationEmployeeDAO().GetBySearch(search.Code, search.From, search.To,search.EmployeeIds,search.UserIds,search.Branch,search.FromCode,search.ToCode);
        }
        public VacationEmployeeVO GetById(Guid id)
        {
            return new VacationEmployeeDAO().getById(id);
        }
        #endregion

        #region delete

        public string Delete(VacationEmployeeVO vacationEmployee)
        {
            return new VacationEmployeeBE().Delete(vacationEmployee);
        }
        #endregion
        #region  calculate



        public string CalculateVacationEmployee(ref VacationEmployeeVO vacationEmployee)
        {
            return new VacationEmployeeBE().CalculateVacationEmployee(ref vacationEmployee);
        }


        #endregion


        #region Persist
        public string Persist(ref VacationEmployeeVO vacationEmployee)
        {
            return new VacationEmployeeBE().Persist(ref vacationEmployee);
        }
        #endregion



        #region new

        public VacationEmployeeVO GetNewVacationCalculation()
        {
            return new VacationEmployeeBE().GetNewVacationCalculation();
        }
        #endregion

        #region browse
        /// <summary>
        /// Browsing is by the settlement number, giving the one after or before the one on screen.
        /// </summary>
        public VacationEmployeeVO GetNextVacationCalculation(int number)
        {
            return new VacationEmployeeDAO().GetNextVacationCalculation(number);
        }

        public VacationEmployeeVO GetPreviousVacationCalculation(int number)
        {
            return new VacationEmployeeDAO().GetPreviousVacationCalculation(number);
        }

        public VacationEmployeeVO GetFirstVacationCalculation()
        {
            return new VacationEmployeeDAO().GetFirstVacationCalculation();
        }

        public VacationEmployeeVO GetLastVacationCalculation()
        {
            return new VacationEmployeeDAO().GetLastVacationCalculation();
        }

        /// <summary>
        /// The settlement list screen's search: the same filter as GetBySearch.
        /// </summary>
        public IList<VacationEmployeeDetailVO> GetVacationEmployeeDetailListBy(Search search)
        {
            IList<VacationEmployeeDetailVO> details = GetBySearch(search);
            // A null result, or no chosen vacation, returns the DAO rows as they are, so the list
            // can come back null.
            if (details == null || search.Vacation == null)
            {
                return details;
            }
            // The rows carry the vacation by its code.
            List<VacationEmployeeDetailVO> result = new List<VacationEmployeeDetailVO>();
            foreach (VacationEmployeeDetailVO detail in details)
            {
                // Rows are matched on Vacation.Code. With a chosen vacation coded V1, a row whose
                // settlement's vacation is V1 is kept. A row with no settlement or no vacation is
                // dropped, even though the DAO returned it.
                if (detail.VacationEmployee?.Vacation != null && detail.VacationEmployee.Vacation.Code == search.Vacation.Code)
                {
                    result.Add(detail);
                }
            }
            return result;
        }
        #endregion

        public class Search : FDM.BaseFromToSearch
        {
            /// <summary>
            /// Both id lists start empty rather than null, so GetBySearch can pass them straight to
            /// the DAO when no user or employee is picked.
            /// </summary>
            public Search()
            {
                this.UserIds = new List<Guid>();
                this.EmployeeIds = new List<Guid>();
            }

            public List<Guid> UserIds { set; get; }
            public List<Guid> EmployeeIds { set; get; }
            public int FromCode { set; get; }
            public int ToCode { set; get; }
            public UserVO User { set; get; }
            public EmployeeVO Employee { set; get; }
            public String Note { set; get; }
            public VacationVO Vacation { set; get; }
            /// <summary>
            /// The settlement list screen's number range: the same bounds as FromCode and ToCode.
            /// </summary>
            public int FromNumber { get { return FromCode; } set { FromCode = value; } }
            public int ToNumber { get { return ToCode; } set { ToCode = value; } }
        }
    }
}
