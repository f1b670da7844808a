/*
 * Maintains vacation types: single and full-list reads come from VacationDAO, and saving, deleting
 * and new-record setup go to VacationBE.
 */
using System;
using System.Collections.Generic;
using Data.VO.HR;
using Data.VO.HR.Vacation;
using Data.DAO.HR;
using Data.DAO.HR.Vacation;
using Business.HR.Vacation;
using Data.DAO;

namespace FDM.HR.Vacation
{
    public class VacationFDM : FDMBase
    {
      
        public VacationVO GetBy(Guid vacationId)
        {
            return new VacationDAO().GetBy(vacationId);
        }
        
        public string Delete(VacationVO vacation)
        {
            return new Business.HR.Vacation.VacationBE().Delete(vacation);
        }
        
        public string Persist(VacationVO vacation)
        {
            return new VacationBE().Persist(vacation);
        }

        public IList<VacationVO> GetBy()
        {
            // Unlike GetBy(Guid), this overload takes no filter from the caller; the argument it
            // passes to the DAO is fixed.
            return new VacationDAO().GetBy("");
        }

        public VacationVO getNewVacation()
        {
            return new VacationBE().getNewVacation();
        }
    }
}
