/*
 * Cancels maintenance contracts and manages the cancellation records. Persist validates a
 * cancellation, marks its linked contract as canceled on the same day, and merges the record
 * through the DAO. GetNewCode prepares a new record, and DeleteById removes one that has no
 * dependent requests.
 */
using Data.DAO.Commons;
using Data.DAO.Maintenance;
using Data.VO.Maintenance;
using System;

namespace Business.Maintenance
{
    public class ContractCancelBE
    {
        /// <summary>
        /// Every access builds a new instance with its own DAO, so no state is shared between
        /// calls.
        /// </summary>
        public static ContractCancelBE Instance { get { return new ContractCancelBE(); } }
        private ContractCancelDAO _dao = new ContractCancelDAO();

        public string Persist(ContractCancelVO contractCancel)
        {
            // This must run before the contract is touched: it throws when MaintenanceContract is
            // null, and it normalises CanceledDate, which is then copied to the contract.
            validate(ref contractCancel);

            contractCancel.MaintenanceContract.Status = MaintenanceContractVO.Statuses.Canceled;
            contractCancel.MaintenanceContract.CanceledDate = contractCancel.CanceledDate;

            return _dao.Merge(contractCancel);
        }

        public ContractCancelVO GetNewCode(ContractCancelVO contractCancel)
        {
            return new ContractCancelVO()
            {
                Code = _dao.GetLastCode().ToString(),
                CanceledDate = DateTime.Now,
                EventDate = DateTime.Now
            };
        }

        private void validate(ref ContractCancelVO contractCancel)
        {
            if (_dao.IsCodeExist(contractCancel.GetType(), contractCancel.Id, contractCancel.Code, "Code")) throw new BEException(contractCancel.Code, BEException.MessageNumber.CodeExisting);

            if (_dao.isNumberExist(contractCancel)) throw new BEException(contractCancel.Number.ToString(), BEException.MessageNumber.CodeExisting);

            if (contractCancel.MaintenanceContract == null) throw new BEException("Maintenance Contract", BEException.MessageNumber.FieldIsNull);

            // This drops the time part, so 14:35 becomes 00:00 of the same day.
            contractCancel.CanceledDate = contractCancel.CanceledDate.Date;
        }

        public String Delete(ContractCancelVO contractCancel)
        {
            return _dao.Delete(contractCancel);
        }

        public String DeleteById(Guid contractCancelId)
        {
            // A cancellation that has any dependent request is refused before it is loaded.
            if (_dao.IsContractHasAnyRequest(contractCancelId) > 0) throw new BEException("", BEException.MessageNumber.CanNOTDeleteHaveDependencies);

            return Delete(_dao.GetContractCancelById(contractCancelId));
        }
    }
}
