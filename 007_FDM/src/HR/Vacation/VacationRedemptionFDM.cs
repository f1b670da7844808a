/*
 * Gives callers one entry point to delete, load, browse, create and save vacation redemption
 * records. Each method builds a fresh DAO or business object for that one call and returns its
 * result unchanged. Plain reads and record-by-record navigation go straight to
 * VacationRedemptionDAO, while new records, saving and the balance lookup pass through business
 * classes.
 */
namespace FDM.HR.Vacation
{
    using System;
    using Business.HR.Vacation;
    using Data;
    using Data.DAO;
    using Data.DAO.HR.Vacation;

    /// <summary>
    /// VacationRedemptionFDM
    /// </summary>
    public class VacationRedemptionFDM : FDMBase
    {
        /// <summary>
        /// delete vacation redemption
        /// </summary>
        /// <param name="vacationRedemption">instance of vacation redemption</param>
        /// <returns>Message</returns>
        public string Delete(Data.VO.HR.Vacation.VacationRedemptionVO vacationRedemption)
        {
            // The cast makes the call compile against the Delete declared on RepositoryBase, and
            // its message string is returned.
            return ((RepositoryBase)new VacationRedemptionDAO()).Delete(vacationRedemption);
        }

        /// <summary>
        /// The balance comes from VacationOrderBE, not the redemption business class, for the given
        /// employee and vacation pair.
        /// </summary>
        public decimal getBalanceOfVacation(Guid EmployeeId, Guid VacationId)
        {
            return new VacationOrderBE().getBalanceOfVacation(EmployeeId, VacationId);
        }

        /// <summary>
        /// Return vacation redemption by ID
        /// </summary>
        /// <param name="vacationRedemptionId">ID of vacationRedemptionId</param>
        /// <returns>entity</returns>
        public Data.VO.HR.Vacation.VacationRedemptionVO GetBy(Guid vacationRedemptionId)
        {
            return new VacationRedemptionDAO().GetBy(vacationRedemptionId);
        }

        public Data.VO.HR.Vacation.VacationRedemptionVO GetFirstVacationRedemption()
        {
            return new VacationRedemptionDAO().GetFirstVacationRedemption();
        }

        public Data.VO.HR.Vacation.VacationRedemptionVO GetLastVacationRedemption()
        {
            return new VacationRedemptionDAO().GetLastVacationRedemption();
        }

        public Data.VO.HR.Vacation.VacationRedemptionVO getNewVacation()
        {
            return new VacationRedemptionBE().getNewVacation();
        }

        /// <summary>
        /// Returns the record after the one passed, in the order the DAO uses, with the argument
        /// serving as the current position.
        /// </summary>
        public Data.VO.HR.Vacation.VacationRedemptionVO GetNextVacationRedemption(Data.VO.HR.Vacation.VacationRedemptionVO vacationRedemption)
        {
            return new VacationRedemptionDAO().GetNextVacationRedemption(vacationRedemption);
        }

        /// <summary>
        /// This is the counterpart of the next-record lookup and moves one record back from the one
        /// passed.
        /// </summary>
        public Data.VO.HR.Vacation.VacationRedemptionVO GetPreviousVacationRedemption(Data.VO.HR.Vacation.VacationRedemptionVO vacationRedemption)
        {
            return new VacationRedemptionDAO().GetPreviousVacationRedemption(vacationRedemption);
        }

        /// <summary>
        /// save vacation redemption
        /// </summary>
        /// <param name="vacationRedemption">instance of vacation redemption</param>
        /// <returns>Message</returns>
        public string Persist(Data.VO.HR.Vacation.VacationRedemptionVO vacationRedemption)
        {
            // Saving goes through VacationRedemptionBE rather than straight to the DAO and returns
            // its message.
            return new VacationRedemptionBE().Persist(vacationRedemption);
        }
    }
}
