/*
 * A front for voucher properties: reads go to VoucherPropertiesDAO, while creation, saving,
 * deletion and setting up the default vouchers go through VoucherPropertiesBE, each on a fresh
 * object per call.
 */
using Business.Accounts;
using Data;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FDM.Accounts
{ 
		public class VoucherPropertiesFDM : FDMBase
		{
				public class Search : BaseFromToSearch
				{
						public UserVO User { get; set; }
						public string SpecialNumber { get; set; }
						public string BookNumber { get; set; }
						public string Document { get; set; }
						public VoucherVO.VoucherKinds VoucherKind { get; set; }
				}

				#region VoucherProperties

				/// <summary>
				/// Only Code reaches the DAO; the other search fields are not passed.
				/// </summary>
				public IList<VoucherPropertiesVO> GetBy(Search search)
				{
						return new VoucherPropertiesDAO().GetBy(search.Code);
				}
				public VoucherPropertiesVO GetNew()
				{
						return new VoucherPropertiesBE().GetNew();
				}

				public string Persist(VoucherPropertiesVO property)
				{
						return new VoucherPropertiesBE().Persist(property);
				}

				public string Delete(VoucherPropertiesVO voucherProp)
				{
						return new VoucherPropertiesBE().Delete(voucherProp);
				}

				public VoucherPropertiesVO GetBy(Guid id)
				{
						return new VoucherPropertiesDAO().GetBy(id);
				}
				public void CreateDefualtVouchers()
				{
						new VoucherPropertiesBE().createDefualtVouchers();
				}
				#endregion

				public VoucherPropertiesVO GetById(Guid id)
				{
						// Same DAO lookup as GetBy(Guid); the call resolves to that overload
						// because id is a Guid.
						return GetBy(id);
				}
		}
}
