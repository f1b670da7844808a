/*
 * Reads follow-up records through the inherited NHibernate Session with HQL queries. It finds the
 * next free follow-up number, lists follow-ups in a send-date range with optional voucher kind,
 * invoice kind, status and sender filters, and looks follow-ups up by voucher or by id. All
 * queries except the numbering one are cacheable.
 */
using System;
using System.Collections.Generic;
using Data.VO.Accounts;
using NHibernate.Criterion;
using Data.VO.Store;

namespace Data.DAO.Accounts
{
    public class FollowupDAO : RepositoryBase
    {
		/// <summary>
		/// Adds one to the highest stored Number, so a maximum of 41 yields 42.
		/// </summary>
		public int getLastNumber()
		{
			return Session.CreateQuery(@"
			Select MAX (fu.Number)
            FROM FollowupVO as fu
			").UniqueResult<int>() + 1;
		}
		
		
		/// <summary>
		/// Each optional filter pairs a value with a flag. A null argument sets the flag to 1,
		/// which makes its OR branch true for every row, while a value sets it to 0 so only
		/// matching rows pass. For example, a null status gives AllStatus 1 and no status
		/// filtering. Once a voucher or invoice kind is given, follow-ups without that joined
		/// voucher or invoice drop out, because comparing the missing side is not true.
		/// </summary>
		public IList<FollowupVO> GetBy( DateTime fromDate, DateTime toDate, VoucherVO.VoucherKinds? voucherKind, FollowupVO.Statuses? status, UserVO fromUser,InvoiceVO.Kinds? invoiceKind)
        {
			return Session.CreateQuery(@"

			FROM FollowupVO as fu
			LEFT JOIN FETCH fu.Voucher as voucher
			LEFT JOIN FETCH fu.Invoice as invoice
			
			WHERE 
			(fu.SendDate BETWEEN :fromDate AND :toDate)
			AND 
			(
				(voucher.VoucherKind =: voucherKind OR 1=:AllvoucherKind )
				AND
				( invoice.Kind =: invoiceKind OR 1=:AllinvoiceKind )
			)

			AND ( fu.Status =: status OR 1=:AllStatus )
			AND ( fu.FromUser =: fromUser OR 1=:AllFromUser )
			
            Order BY fu.Number DESC
			")
					.SetParameter("fromDate", fromDate)
					.SetParameter("toDate", toDate)
                    .SetParameter("voucherKind", voucherKind == null ? null : voucherKind)
                    .SetParameter("AllvoucherKind", voucherKind == null ? 1 : 0)
                    .SetParameter("invoiceKind", invoiceKind == null ? null : invoiceKind)
                    .SetParameter("AllinvoiceKind", invoiceKind == null ? 1 : 0)
                    .SetParameter("status", status == null ? null : status)
                    .SetParameter("AllStatus", status == null ? 1 : 0)
                    .SetParameter("fromUser", fromUser != null ? fromUser : null)
                    .SetParameter("AllFromUser", fromUser != null ? 0 : 1)
					.SetCacheable(true)
					.List<FollowupVO>();
		}

		public IList<FollowupVO> GetFollowupByVoucherId( Guid id )
        {
			return Session.CreateQuery(@"
			FROM FollowupVO as fu
			WHERE fu.Voucher.Id = :id
            Order BY fu.Number DESC
			")
					.SetParameter("id",id)
					.SetCacheable(true)
					.List<FollowupVO>();
		}

        public FollowupVO GetFollowupById(Guid id)
        {
            return Session.CreateQuery(@"
			FROM FollowupVO as fu
			WHERE fu.Id = :id
			")
                    .SetParameter("id", id)
                    .SetCacheable(true)
                    .UniqueResult<FollowupVO>();
        }

	}
}
