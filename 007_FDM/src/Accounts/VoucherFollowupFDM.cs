/*
 * A front for searching voucher follow-ups. GetVoucherFollowupBy only forwards to GetBy, so both
 * end in one FollowupDAO query built from a fresh DAO on each call.
 */
using Business.Accounts;
using Business.Store;
using Data;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.VO.Store;
using System.Collections;
using System.Collections.Generic;

namespace FDM.Accounts
{
	public class VoucherFollowupFDM : FDMBase
	{
		public class Search : BaseFromToSearch
		{
			public int FromCode { get; set; }
			public int ToCode { get; set; }
			public UserVO FromUser { get; set; }
			public UserVO ToUser { get; set; }
			public VoucherVO.VoucherKinds? VoucherKind { get; set; }
			public InvoiceVO.Kinds? InvoiceKind { get; set; }
			public FollowupVO.Statuses? Status { get; set; }
			public string Note { get; set; }
		}

		#region Followup

		public IList<FollowupVO> GetBy(Search search)
		{
			// The query uses the date range, voucher kind, status, FromUser and invoice kind;
			// FromCode, ToCode, ToUser and Note are not passed to it.
			return new FollowupDAO().GetBy(search.From, search.To, search.VoucherKind, search.Status, search.FromUser,search.InvoiceKind);
		}

		#endregion

		/// <summary>
		/// The follow-up report's search: the same filter as GetBy.
		/// </summary>
		public IList<FollowupVO> GetVoucherFollowupBy(Search search)
		{
			return GetBy(search);
		}
	}
}
