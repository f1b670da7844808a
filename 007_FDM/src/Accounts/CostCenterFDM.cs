/*
 * Backs the cost center screens. Saves, deletes, new records and Excel imports go to a new
 * CostCenterBE, while lookups and first, last and by-number navigation go to a new CostCenterDAO.
 * Every lookup, new record and navigation call takes an ObjectKinds value and passes it on, so one
 * class serves every kind, each call limited to the kind it passes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Business.Accounts;
using Data.DAO.Accounts;
using Data.VO.Accounts;

namespace FDM.Accounts
{
    public class CostCenterFDM
    {
        /// <summary>
        /// FromCode and ToCode are not read by any method of this class.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { set; get; }
            public int ToCode { set; get; }
        }

        public string Delete(CostCenterVO costCenter)
        {
            return new CostCenterBE().Delete(costCenter);
        }

        public IList<CostCenterVO> GetBy(string code, CostCenterVO.ObjectKinds objectKind)
        {
            var dao = new CostCenterDAO();
            return dao.GetBy(code, objectKind);
        }

        public string Persist(CostCenterVO costCenter)
        {
            return new CostCenterBE().Persist(costCenter);
        }

        public CostCenterVO GetNew(CostCenterVO parent, CostCenterVO.ObjectKinds objectKind)
        {
            return new CostCenterBE().GetNew(parent, objectKind);
        }

        public CostCenterVO GetFirstCostCenter(CostCenterVO.ObjectKinds objectKind)
        {
            var dao = new CostCenterDAO();
            return dao.GetFirstCostCenter(objectKind);
        }

        /// <summary>
        /// First, last and by-number lookups let a screen step through records of one kind by their
        /// number.
        /// </summary>
        public CostCenterVO GetCostCenterByNumber(int number, CostCenterVO.ObjectKinds objectKind)
        {
            var dao = new CostCenterDAO();
            return dao.GetCostCenterByNumber(number, objectKind);
        }

        public CostCenterVO GetLastCostCenter(CostCenterVO.ObjectKinds objectKind)
        {
            var dao = new CostCenterDAO();
            return dao.GetLastCostCenter(objectKind);
        }

        public string ImportFromExcel(CostCenterVO costCenter, DataTable list)
        {
            return new CostCenterBE().ImportFromExcel(costCenter, list);
        }
    }
}
