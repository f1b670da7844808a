/*
 * Front-end facade for contract cancellation records that forwards each call, unchanged, either to
 * the business class or straight to the data access class, and returns its result. Saving,
 * new-code generation and deletion go through the business class. Reads and
 * first/previous/next/last navigation go directly to the data class. No state is kept: Persist and
 * GetNew create a new business object per call, while the deletions use the static Instance member
 * of that class. The nested Search object collects filters that GetContractsCancelBy unpacks into
 * positional arguments.
 */
using System;
using System.Collections.Generic;
using Data;
using Data.DAO.Maintenance;
using Data.VO.Maintenance;
using Data.VO.Accounts;
using Data.VO.RealEstate;
using Business.Maintenance;

namespace FDM.Maintenance
{
    public class ContractCancelFDM: FDMBase
    {
        #region Persist
        public string Persist(ContractCancelVO contractCancel)
        {
            return new ContractCancelBE().Persist(contractCancel);
        }
        #endregion
        #region Get New
        /// <summary>
        /// Asks the business layer for a record carrying a newly generated code, based on the one
        /// passed in; callers should use the returned object.
        /// </summary>
        public ContractCancelVO GetNew(ContractCancelVO contractCancel)
        {
            return new ContractCancelBE().GetNewCode(contractCancel);
        }
        #endregion
        #region Delete

        /// <summary>
        /// Unlike Persist and GetNew, both deletions go through the static Instance member of the
        /// business class instead of constructing a new one.
        /// </summary>
        public string Delete(ContractCancelVO contractCancel)
        {
            return ContractCancelBE.Instance.Delete(contractCancel);
        }

        public string DeleteById(Guid contractCancelId)
        {
            return ContractCancelBE.Instance.DeleteById(contractCancelId);
        }
        #endregion
        #region Get
        /// <summary>
        /// Previous and next are resolved relative to the passed record entirely in the data layer,
        /// with no business-layer step in between.
        /// </summary>
        public ContractCancelVO GetPreviousContractCancel(ContractCancelVO contractCancel )
        {
            return new ContractCancelDAO().GetPreviousContractCancel(contractCancel);
        }
        public ContractCancelVO GetNextContractCancel(ContractCancelVO contractCancel)
        {
            return new ContractCancelDAO().GetNextContractCancel(contractCancel);
        }
        public ContractCancelVO GetContractCancelById(Guid contractCancelId)
        {
            return new ContractCancelDAO().GetContractCancelById(contractCancelId);
        }
        public ContractCancelVO GetGetContractCancelFirst()
        {
            return new ContractCancelDAO().GetGetContractCancelFirst();
        }
        public ContractCancelVO GetGetContractCancelLast()
        {
            return new ContractCancelDAO().GetGetContractCancelLast();
        }

        /// <summary>
        /// The arguments are positional and several share a type (two ints, two DateTimes), so
        /// their order must match the data method's parameter list exactly.
        /// </summary>
        public IList<ContractCancelVO> GetContractsCancelBy(ContractCancelFDM.Search search)
        {
            return new ContractCancelDAO().
                GetContractsCancelBy(
                    search.FromCode,
                    search.FromNumber,
                    search.ToNumber,
                    search.SpecialNumber,
                    search.DateFrom,
                    search.DateTo,
                    search.MaintenanceContract);
        }


        #endregion

        #region Search
        /// <summary>
        /// DateFrom and DateTo are non-nullable, so a search that never sets them passes
        /// DateTime.MinValue to the query.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public string FromCode { get; set; }
            public int FromNumber { get; set; }
            public int ToNumber { get; set; }
            public string SpecialNumber { get; set; }
            public DateTime DateFrom { get; set; }
            public DateTime DateTo { get; set; }
            public MaintenanceContractVO MaintenanceContract { get; set; }
        }

        #endregion
    }
}
