using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using Data.VO.Maintenance;

namespace Data.DAO.Maintenance
{
    public class ContractCancelDAO : RepositoryBase
    {
        /// <summary>
        /// this function check if given Contract Cancel number exist on data base to avoid duplication
        /// </summary>
        /// <param name="contractCancel"> Contract Cancel for checking if number exist</param>
        /// <returns>true if number duplicated, false if Contract Cancel number is new number</returns>
        public bool isNumberExist(ContractCancelVO contractCancel)
        {
            // The record's own Id is left out so that saving an existing cancellation with its
            // unchanged number is not counted as a duplicate.
            long NumberCount = Session.CreateQuery(@"
            SELECT COUNT (contractCancel.Id)
			FROM ContractCancelVO as contractCancel

            WHERE contractCancel.Number= :number
			AND contractCancel.Id <> :id
			")
                .SetParameter<int>("number", contractCancel.Number)
                .SetParameter<Guid>("id", contractCancel.Id)
                .UniqueResult<long>();

            if (NumberCount != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
		/// get maximum contract cancel's number
		/// </summary>
		/// <returns>maximum contract cancel's number incremented by one</returns>
		public int GetLastCode()
        {
            int number = Session.CreateQuery(@"
			SELECT MAX (contractCancel.Number) FROM ContractCancelVO as contractCancel
			")
                .SetMaxResults(1)
                .UniqueResult<int>();

            // MAX over an empty table comes back as 0 here, so the first number handed out is 1;
            // otherwise it is the current maximum plus one, e.g. 41 gives 42.
            if (number != 0)
            {
                return number + 1;
            }
            return 1;
        }

        /// <summary>
        /// this function get the previous contract cancel of given contract cancel
        /// </summary>
        /// <param name="contractCancele"> returning the previous contract cancel of this contract cancel</param>
        /// <returns>the previous contract cancel</returns>
        public ContractCancelVO GetPreviousContractCancel(ContractCancelVO contractCancele)
        {
            // Max of the numbers below the current one is the previous one, e.g. numbers 3, 7, 9
            // and current 9 give 7.
            int number = GetContractCancelPreviousNumber(contractCancele.Number, Projections.Max);
            return GetContractCancelByNumber(number);
        }

        /// <summary>
        /// Get the vlaue of previous cancal contract number
        /// </summary>
        /// <param name="currentNumber">The cancal contract numebr</param>
        /// <param name="projectionFun"> the function to excute min or max</param>
        /// <returns> the vlaue of previous cancal contract number</returns>
        private int GetContractCancelPreviousNumber(int currentNumber, Func<string, AggregateProjection> projectionFun)
        {
            try
            {
                // With no lower number the aggregate is null, which reads back here as 0.
                return Session.QueryOver<ContractCancelVO>()
                    .Select(projectionFun("Number"))
                     .And(o => o.Number < currentNumber)
                      .SingleOrDefault<int>();
            }
            catch (Exception)
            {
                return currentNumber;
            }
        }

        /// <summary>
        /// this function get the next contract cancel of given contract cancel
        /// </summary>
        /// <param name="contractCancele"> returning the next contract cancel of this contract cancel</param>
        /// <returns>the next contract cancel</returns>
        public ContractCancelVO GetNextContractCancel(ContractCancelVO contractCancele)
        {
            // Min of the numbers above the current one is the next one, e.g. numbers 3, 7, 9 and
            // current 3 give 7.
            int number = GetContractCancelNextNumber(contractCancele.Number, Projections.Min);
            return GetContractCancelByNumber(number);

        }

        /// <summary>
        /// Get the vlaue of next cancal contract number
        /// </summary>
        /// <param name="currentNumber">The cancal contract numebr</param>
        /// <param name="projectionFun"> the function to excute min or max</param>
        /// <returns> the vlaue of next cancal contract number</returns>
        private int GetContractCancelNextNumber(int currentNumber, Func<string, AggregateProjection> projectionFun)
        {
            try
            {
                // With no higher number the aggregate is null, which reads back here as 0, and the
                // following lookup by number 0 normally finds nothing.
                return Session.QueryOver<ContractCancelVO>()
                    .Select(projectionFun("Number"))
                    .And(o => o.Number > currentNumber)
                    .SingleOrDefault<int>();
            }
            catch (Exception)
            {
                return currentNumber;
            }
        }

        /// <summary>
		/// gets Contract Cancel by its number
		/// </summary>
		/// <param name="number">Contract Cancel's number</param>
		/// <returns>Contract Cancel with the given number</returns>
		public ContractCancelVO GetContractCancelByNumber(int number)
        {
            // Numbers are not forced unique by this query; SetMaxResults(1) keeps UniqueResult
            // from failing if two rows share a number.
            return Session.CreateQuery(@"
			FROM ContractCancelVO as contractCancel
			WHERE
			contractCancel.Number = :number
			")
				 .SetParameter("number", number)
				 .SetMaxResults(1)
				 .UniqueResult<ContractCancelVO>();
        }



        /// <summary>
		/// gets contract cancel by its id
		/// </summary>
		/// <param name="contractCancelId">Contract cancel's id</param>
		/// <returns>Contract cancel with the given id</returns>
		public ContractCancelVO GetContractCancelById(Guid contractCancelId)
        {
            return Session.CreateQuery(@"
			FROM ContractCancelVO as contractCancel
			WHERE
			contractCancel.Id = :contractCancelId
			")
				 .SetParameter("contractCancelId", contractCancelId)
				 .SetMaxResults(1)
				 .UniqueResult<ContractCancelVO>();
        }



        /// <summary>
        /// this function get the first contract cancel
        /// </summary>
        /// <returns>the first contract cancel</returns>
        public ContractCancelVO GetGetContractCancelFirst()
        {
            // The lowest number is taken as first; an empty table gives null.
            return Session.CreateQuery(@"
			FROM ContractCancelVO as contractCancel
			WHERE
			contractCancel.Number = (SELECT Min(contractCancel2.Number) FROM ContractCancelVO as contractCancel2)
			")
               .SetMaxResults(1)
               .UniqueResult<ContractCancelVO>();
        }



        /// <summary>
        /// this function get the last contract cancel
        /// </summary>
        /// <returns>the last contract cancel</returns>
        public ContractCancelVO GetGetContractCancelLast()
        {
            return Session.CreateQuery(@"
			FROM ContractCancelVO as contractCancel
			WHERE
			contractCancel.Number = (SELECT Max(contractCancel2.Number) FROM ContractCancelVO as contractCancel2)
			")
				.SetMaxResults(1)
				.UniqueResult<ContractCancelVO>();
        }



        /// <summary>
		/// Get the count of contract cancels with the given id
		/// </summary>
		/// <param name="contractCancelId">contract cancel Id</param>
		/// <returns>count of contract cancels with the given id</returns>
		public int IsContractHasAnyRequest(Guid contractCancelId)
        {
            // This counts rows whose Id equals the given id, so the result is 0 or 1.
            var queryOver = Session.QueryOver<ContractCancelVO>()
                .Where(o => o.Id == contractCancelId)
                .Select(Projections.Count("Id"));


            return queryOver.ReadOnly().SingleOrDefault<int>();
        }


        public IList<ContractCancelVO> GetContractsCancelBy(string fromCode, int fromNumber, int toNumber, string specialNumber, DateTime dateFrom, DateTime dateTo, MaintenanceContractVO maintenanceContract)
        {
            try
            {
                // A toNumber of 0 means no upper bound, so the number range becomes fromNumber up
                // to int.MaxValue.
                if (toNumber == 0) { toNumber = int.MaxValue; }
                IQuery query = Session.CreateQuery(@"
			SELECT cc.Id,cc.Code,cc.Number,cc.SpecialNumber,cc.CanceledDate, maintenanceContract.Code, cc.Note

            FROM ContractCancelVO as cc
            LEFT JOIN cc.MaintenanceContract as maintenanceContract

			WHERE
            (cc.CanceledDate BETWEEN :dateFrom AND :dateTo) 
            AND (cc.Number BETWEEN :fromNumber AND :toNumber) 
            AND (maintenanceContract.Id = :maintenanceContractId OR 1= :AllMaintenanceContractIds)
			AND
			(
                cc.Number LIKE :fromNumber
				OR cc.Code LIKE :fromCode
				OR cc.SpecialNumber LIKE :specialNumber
			)
			")
                    .SetParameter("maintenanceContractId", maintenanceContract != null ? maintenanceContract.Id : Guid.Empty)
                    .SetParameter("AllMaintenanceContractIds", maintenanceContract != null ? 0 : 1)
                    .SetParameter("fromCode", "%" + fromCode + "%")
                    .SetParameter("fromNumber", fromNumber)
                    .SetParameter("toNumber", toNumber)
                    .SetParameter("specialNumber", "%" + specialNumber + "%")
                    .SetParameter("dateFrom", dateFrom.Date)
                    .SetParameter("dateTo", dateTo.Date);

                return GetContractsCanceList(query.List());

            }
            catch (Exception)
            {
                return null;
            }
        }

        private IList<ContractCancelVO> GetContractsCanceList(IList list)
        {
            IList<ContractCancelVO> contractCancels = new List<ContractCancelVO>();
            int index = 0;
            // Each row is an object[] whose slots follow the SELECT list order in
            // GetContractsCancelBy (Id, Code, Number, SpecialNumber, CanceledDate, contract Code,
            // Note); changing either side alone shifts every field.
            foreach (object[] row in list)
            {
                ContractCancelVO contractCancel = new ContractCancelVO();
                index = 0;
                contractCancel.Id = (Guid)row[index++];
                contractCancel.Code = Convert.ToString(row[index++]);
                contractCancel.Number = Convert.ToInt32(row[index++]);
                contractCancel.SpecialNumber = Convert.ToString(row[index++]);
                contractCancel.CanceledDate = Convert.ToDateTime(row[index++]);

                // MaintenanceContract
                contractCancel.MaintenanceContract = new MaintenanceContractVO();
                contractCancel.MaintenanceContract.Code = Convert.ToString(row[index++]);
                contractCancel.Note = Convert.ToString(row[index++]);
                contractCancels.Add(contractCancel);

            }
            return contractCancels;
        }
    }
}
