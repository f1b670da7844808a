/*
 * Serves the once-off salary screens. Line amounts, new records, saving, deleting and both
 * searches go through SalaryOnceOffBE. Single records, browsing and lookup by text go through
 * SalaryOnceOffDAO. Each method builds a fresh instance. GetBySearch and GetByItemSearch pass the
 * same Search fields in the same order: the first returns whole records and the second their
 * lines. The list search reuses GetBySearch. The line lookups for cost centers and projects come
 * back together in one untyped list.
 */
using Business.HR.Salary;
using Data;
using Data.DAO.HR;
using Data.VO.HR;
using Data.VO.HR.Salary;
using System;
using System.Collections.Generic;

namespace FDM.HR.Salary
{
    public class SalaryOnceOffFDM: FDMBase
    {
        /// <summary>
        /// Kind is nullable, and it is passed to both searches as it stands, together with
        /// isEffectiveDate.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public UserVO User { get; set; }
            public List<Guid> UserIds { get; set; } = new List<Guid>();
            public SalaryOnceOffVO.Kinds? Kind { get; set; }
            public EmployeeVO Employee { get; set; }
            public string Note { get; set; }
            public bool isEffectiveDate { get; set; }
        }
        public decimal AmountCalaculate(SalaryOnceOffItemVO salaryOnceOffItem)
        {
            return new SalaryOnceOffBE().AmountCalaculate(salaryOnceOffItem);
        }
        /// <summary>
        /// Although it is named GetById here, it reads through the DAO's GetBy.
        /// </summary>
        public SalaryOnceOffVO GetById(Guid id)
        {
            return new SalaryOnceOffDAO().GetBy(id);
        }

        public string Delete(SalaryOnceOffVO salaryOnceOff)
        {
            return new SalaryOnceOffBE().Delete(salaryOnceOff);
        }

        public IList<SalaryOnceOffVO> GetBySearch(Search search )
        
        {
            return new SalaryOnceOffBE().GetBySearch(search.From,search.To,search.FromCode, search.ToCode, search.Kind, search.Branch, search.Employee, search.Note, search.UserIds, search.isEffectiveDate);
        }
        /// <summary>
        /// Uses the same filters as GetBySearch but returns the once-off lines rather than the
        /// records.
        /// </summary>
        public IList<SalaryOnceOffItemVO> GetByItemSearch(Search search)
        
        {
            return new SalaryOnceOffBE().GetByItemSearch(search.From, search.To, search.FromCode, search.ToCode, search.Kind, search.Branch, search.Employee, search.Note, search.UserIds, search.isEffectiveDate);
        }

        /// <summary>
        /// The kind is passed to the BE, which builds the new record.
        /// </summary>
        public SalaryOnceOffVO GetNewSalaryOnceOff(SalaryOnceOffVO.Kinds kind)
        {
            return new SalaryOnceOffBE().GetNewSalaryOnceOff(kind);
        }

        public string Persist(SalaryOnceOffVO salaryOnceOff)
        {
            return new SalaryOnceOffBE().Persist(salaryOnceOff);
        }

        /// <summary>
        /// Browsing is by record number, while first and last need none.
        /// </summary>
        public SalaryOnceOffVO GetNextSalaryOnceOff(int number)
        {
            return new SalaryOnceOffDAO().GetNextSalaryOnceOff(number);
        }

        public SalaryOnceOffVO GetFirstSalaryOnceOff()
        {
            return new SalaryOnceOffDAO().GetFirstSalaryOnceOff();
        }

        public SalaryOnceOffVO GetPreviousSalaryOnceOff(int number)
        {
            return new SalaryOnceOffDAO().GetPreviousSalaryOnceOff(number);
        }

        public SalaryOnceOffVO GetLastSalaryOnceOff()
        {
            return new SalaryOnceOffDAO().GetLastSalaryOnceOff();
        }
        public SalaryOnceOffVO GetSalaryOnceOffBy(string str)
        {
            return new SalaryOnceOffDAO().GetSalaryOnceOffBy(str);
        }

        /// <summary>
        /// The once-off list screen's search: the same filter as GetBySearch.
        /// </summary>
        public IList<SalaryOnceOffVO> GetSalaryOnceOffListBy(Search search)
        {
            return GetBySearch(search);
        }

        /// <summary>
        /// The lookups of the once-off lines: [0] the cost centers, [1] the projects.
        /// </summary>
        public System.Collections.ArrayList GetSalaryOnceOffObjects()
        {
            // The order of the two Add calls fixes the indexes that callers read, so a further
            // lookup must be added after them. Because the list is untyped, a caller must cast
            // each entry.
            System.Collections.ArrayList objects = new System.Collections.ArrayList();
            // Only cost centers of the Normal kind are loaded.
            objects.Add(new Data.DAO.Accounts.CostCenterDAO().GetCostCenterAll(Data.VO.Accounts.CostCenterVO.ObjectKinds.Normal));
            // Only leaf projects are loaded.
            objects.Add(new Data.DAO.Construction.ProjectDAO().GetProjects(Data.VO.Construction.ProjectVO.NodeTypes.Leaf, ""));
            return objects;
        }
    }
}
