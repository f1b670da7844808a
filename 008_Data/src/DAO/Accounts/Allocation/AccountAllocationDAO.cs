/*
 * Reads account allocations through the inherited NHibernate Session using HQL. It computes the
 * next allocation number from the current maximum, lists projected allocation rows filtered by
 * date range, number range and text, and loads one full allocation by id.
 */
namespace Data.DAO.Accounts.Allocation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Data.VO.Accounts.Allocation;

    public class AccountAllocationDAO : RepositoryBase
    {
        public int getLastNumber()
        {
            var result = Session.CreateQuery(@"
			SELECT MAX (allocation.Number) FROM AccountAllocationVO as allocation
			").SetMaxResults(1).UniqueResult<int>();
            // The next number is the highest stored Number plus one; with a highest of 41 this
            // returns 42.
            return (result + 1);

        }

        /// <summary>
        /// A toCode of 0 means no upper bound and becomes int.MaxValue. The code is wrapped in %,
        /// so an empty string matches any non-null name or code. Each row is an object array in
        /// SELECT column order.
        /// </summary>
        public IList GetAccountAllocations(DateTime fromDate, DateTime toDate, int fromCode, int toCode, string code)
        {

            return Session.CreateQuery(@"
			SELECT allocation.Id,allocation.Number,allocation.Code,allocation.LocalName,allocation.EnglishName,allocation.AllocationDate,allocation.AllocationAmount,
			allocation.AccountAllocator.Code,allocation.AccountAllocator.LocalName,allocation.AccountAllocator.EnglishName
			FROM AccountAllocationVO as allocation
			WHERE
			(allocation.AllocationDate BETWEEN :fromDate AND :toDate)
			AND (allocation.Number BETWEEN :fromNo AND :toNo)
			AND
            ( 
            allocation.LocalName Like : code
            OR allocation.EnglishName Like : code
            OR allocation.Code Like : code
            )
			")
                .SetParameter("code", "%" + code + "%")
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                .SetParameter("fromNo", fromCode != 0 ? fromCode : 0)
                .SetParameter("toNo", toCode != 0 ? toCode : int.MaxValue).List();
        }


        public AccountAllocationVO GetById(Guid id)
        {
            return Session.CreateQuery(@"
			FROM AccountAllocationVO as allocation
			WHERE
			allocation.Id=:id
			")
                .SetParameter("id", id).UniqueResult<AccountAllocationVO>();
        }


    }
}
