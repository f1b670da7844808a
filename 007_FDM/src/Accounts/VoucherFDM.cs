/*
 * A front for vouchers, cheques, follow-ups and voucher properties as the voucher screens use
 * them. Each method creates a new VoucherBE, VoucherChequeBE, FollowupBE, InvoiceVoucherBE,
 * AmortizationBE or DAO and returns its result, so no state is kept between calls. Most writes,
 * such as persisting, posting, deleting, locking and importing, go through the business classes,
 * while most reads and the record-by-record navigation go straight to the DAOs. The string results
 * of writes are returned unchanged for the caller to inspect.
 */
using Business.Accounts;
using Business.FixedAsset;
using Business.RealEstate;
using Business.Store;
using Data;
using Data.DAO.Accounts;
using Data.DAO.Settings;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.FixedAsset;
using Data.VO.RealEstate;
using Data.VO.Reports;
using Data.VO.Store;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Data.DAO.Commons;
using FDM.RealEstate;
using Data.DAO.RealEstate;

namespace FDM.Accounts
{
	public class VoucherFDM : FDMBase
	{
		/// <summary>
		/// Shared by GetBy and GetCheques: GetBy reads the voucher fields, and GetCheques reads the
		/// cheque fields such as ChequeStatus, BankName and DateSearch.
		/// </summary>
		public class Search : BaseFromToSearch
		{
			public int FromCode { get; set; }
			public int ToCode { get; set; }
			public UserVO User { get; set; }
			public string SpecialNumber { get; set; }
			public string BookNumber { get; set; }
			public string Document { get; set; }
			public Boolean? IsPosted { get; set; }
			public VoucherPropertiesVO VoucherProperty { get; set; }
			public VoucherVO.VoucherKinds? VoucherKind { get; set; }
			public VoucherVO.VoucherTypes? VoucherType { get; set; }
			public AccountVO Account { get; set; }
			public VoucherChequeVO.ChequeStatuses? ChequeStatus { get; set; }
			public VoucherChequeVO.DateSearch DateSearch { get; set; }
			public String BankName { get; set; }
			public List<Guid> UserIds { get; set; }=new List<Guid>();

			public String BeneficiaryName { get; set; }
			public string Note{get;set;}
			public bool SearchByVoucherDate { get; set; }
		}
		#region Voucher

		/// <summary>
		/// Always passes true as VoucherBE's second argument, so callers cannot choose that value
		/// here.
		/// </summary>
		public string RemoveToRecycle(VoucherVO voucher)
		{
			return new VoucherBE().RemoveToRecycle(voucher, true);
		}

		public VoucherVO GetNew(VoucherVO.VoucherKinds kind, VoucherPropertiesVO voucherProperty)
		{
			return new VoucherBE().GetNewVoucher(kind, voucherProperty);
		}

		/// <summary>
		/// Persist is overloaded by argument type: a voucher goes to VoucherBE.PersistVoucher, a
		/// follow-up to FollowupBE, a cheque with its voucher to VoucherChequeBE, and a cheque
		/// alone to VoucherChequeDAO.Merge.
		/// </summary>
		public string Persist(VoucherVO voucher)
		{
			return new VoucherBE().PersistVoucher(voucher);
		}

		/// <summary>
		/// The full voucher search; the cheque criteria are read by GetCheques instead.
		/// </summary>
		public IList<VoucherVO> GetBy(Search search)
		{
			return new VoucherDAO().GetBy(search.Code, search.From, search.To, search.FromCode, search.ToCode, search.SpecialNumber, search.BookNumber, search.Document, search.User, search.VoucherKind, search.VoucherType, search.IsPosted, search.VoucherProperty, search.Branch, search.UserIds, search.BeneficiaryName);
		}

		/// <summary>
		/// Navigation is scoped to one voucher property: next, previous and last take its id, and
		/// next and previous step from the given number.
		/// </summary>
		public Guid GetNextVoucherId(int voucherNumber, Guid propertyId)
		{
			return new VoucherDAO().GetNextVoucherId(voucherNumber, propertyId);
		}

		public VoucherVO GetNextVoucher(int voucherNumber, Guid propertyId)
		{
			return new VoucherDAO().GetNextVoucher(voucherNumber, propertyId);
		}

		/// <summary>
		/// This overload passes only the table to VoucherBE; use the next one to supply a voucher.
		/// </summary>
		public void ImportEntryVoucher(System.Data.DataTable dataTable)
		{
			new VoucherBE().ImportEntryVoucher(dataTable);
		}

		/// <summary>
		/// The imported vouchers take the property of the voucher given.
		/// </summary>
		public void ImportEntryVoucher(System.Data.DataTable dataTable, VoucherVO voucher)
		{
			new VoucherBE().ImportEntryVoucher(dataTable, voucher);
		}

		/// <summary>
		/// Cheques come in as receipt vouchers of the default receipt property, in the rows of the
		/// voucher import (cheque rows marked by VoucherOrCheque, the voucher type in Type).
		/// Returns the number of vouchers saved.
		/// </summary>
		public string ImportCheque(DataTable dataTable)
		{
			VoucherBE voucherBE = new VoucherBE();
			// The template voucher must exist before the import because ImportVoucher takes it as
			// its second argument. The Receipt kind picks both the new voucher's kind and the
			// default property looked up for it.
			VoucherVO voucher = voucherBE.GetNewVoucher(VoucherVO.VoucherKinds.Receipt, GetVoucherPropertyDefault(VoucherVO.VoucherKinds.Receipt));
			return voucherBE.ImportVoucher(dataTable, voucher);
		}

		public VoucherVO GetPreviousVoucher(int number, Guid propertyId)
		{
			return new VoucherDAO().GetPreviousVoucher(number, propertyId);
		}

		public VoucherVO GetLastVoucher(Guid propertyId)
		{
			return new VoucherDAO().GetLastVoucher(propertyId);
		}
		
		/// <summary>
		/// Looks a voucher up by its number within a kind, unlike GetBy(Search), which returns a
		/// filtered list.
		/// </summary>
		public VoucherVO GetBy(int number, VoucherVO.VoucherKinds kind)
		{
			return new VoucherDAO().GetByNumber(number, kind);
		}

		public AccountVO GetAccountByKind(AccountVO.CashFlows accountKind)
		{
			return new AccountDAO().GetByKind(accountKind);
		}

		/// <summary>
		/// Returns an untyped ArrayList, so its items come back as object and need a cast.
		/// </summary>
		public ArrayList GetObjectList(VoucherPropertiesVO voucherProperty, VoucherVO.VoucherKinds Kind, Guid voucherId, CostCenterVO.ObjectKinds objectKind)
		{
			return new VoucherBE().GetObjectList(voucherProperty, Kind, voucherId, objectKind);
		}

		public IList<FollowupVO> GetFollowupByVoucherId(Guid id)
		{
			return new FollowupDAO().GetFollowupByVoucherId(id);
		}

		public VoucherPropertiesVO GetVoucherPropertyBy(VoucherVO.VoucherKinds kind, Guid voucherId)
		{
			return new VoucherPropertiesDAO().GetVoucherPropertyBy(kind, voucherId);
		}

		public string Persist(FollowupVO followup)
		{
			return new FollowupBE().Persist(followup);
		}

		public FollowupVO GetNewVoucherFollowup(UserVO toUser)
		{
			return new FollowupBE().GetNewVoucherFollowup(toUser);
		}

		public FollowupVO GetFollowupById(Guid id)
		{
			return new FollowupDAO().GetFollowupById(id);
		}

		public AccountVO GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes type)
		{
			return new AccountDefaultDAO().GetAccountByDefaultTypes(type);
		}

		public VoucherVO GetFirstVoucher(Guid id)
		{
			return new VoucherDAO().GetFirstVoucher(id);
		}

		public string VoucherPost(VoucherVO voucher)
		{
			return new VoucherBE().VoucherPost(voucher);
		}

		/// <summary>
		/// Only voucherProperty.Id is used, so the result is a fresh read of that record; a null
		/// argument throws NullReferenceException here.
		/// </summary>
		public VoucherPropertiesVO GetVoucherPropertyBy(VoucherPropertiesVO voucherProperty)
		{
			return new VoucherPropertiesDAO().GetBy(voucherProperty.Id);
		}

		public IList<BankVO> GetBankAll()
		{
			return new BankDAO().GetBanks("", null);
		}

		public VoucherVO GetOpeningBalance(Guid financialYearId)
		{
			return new VoucherDAO().GetOpeningBalance(financialYearId);
		}
		#endregion

		#region Cheque
		public IList<VoucherChequeVO> GetCheques(Search search)
		{
			return new VoucherChequeDAO().GetCheques(search.From, search.To, search.VoucherKind, search.User, search.FromCode,
													search.ToCode, search.Account, search.BankName, search.BookNumber, search.ChequeStatus, search.Code, search.DateSearch);
		}

		#endregion

		#region  Bank
		public BankVO GetBankByCode(string code)
		{
			return new BankDAO().GetBankByCode(code);
		}
		#endregion
		#region Cheque

		public VoucherVO GetNewVoucherCheque(VoucherChequeVO voucherCheque)
		{
			return new VoucherChequeBE().GetNewVoucherCheque(voucherCheque);
		}

		public string Persist(VoucherChequeVO voucherCheque, VoucherVO voucher)
		{
			return new VoucherChequeBE().Persist(voucherCheque, voucher);
		}

		/// <summary>
		/// The cheque alone, with no settling voucher, keeping the status chosen in frmStatusChange
		/// (VoucherChequeBE.Persist would derive it again from the collection vouchers).
		/// </summary>
		public string Persist(VoucherChequeVO voucherCheque)
		{
			return new VoucherChequeDAO().Merge(voucherCheque);
		}

		public VoucherVO GetVoucherById(Guid id)
		{
			return new VoucherDAO().getById(id);
		}

		public VoucherVO GetVoucherForChequeById(Guid id)
		{
			return new VoucherDAO().GetVoucherForChequeById(id);
		}

		/// <summary>
		/// Takes the lease screen's LeaseFDM.Search and forwards its real-estate criteria,
		/// including the RealEstateIds list, to VoucherBE.
		/// </summary>
		public IList<VoucherVO> GetLeaseVouvherReportBy(LeaseFDM.Search search)
		{
			return new VoucherBE().GetLeaseVouvherReportBy(search.Code, search.From, search.To, search.ParentId, search.FromCode,
															search.ToCode, search.CostCenter, search.Tenant, search.RentalKind, search.RealEstateUnit, search.Status, search.Kind, search.LeaseDateSearch, search.UnitTypeId, search.RealEstateIds);
		}
		/// <summary>
		/// Has no return value, so whatever VoucherBE does with an invalid voucher reaches the
		/// caller directly.
		/// </summary>
		public void voucherValidation(VoucherVO voucher)
		{
			new VoucherBE().voucherValidation(voucher);
		}

		public string DeleteVoucherCheque(VoucherChequeVO voucherCheque)
		{
			return new VoucherChequeBE().Delete(voucherCheque);
		}

		/// <summary>
		/// Cheque navigation steps by cheque number alone, with no property scope, unlike voucher
		/// navigation.
		/// </summary>
		public VoucherChequeVO GetNextVoucherCheque(int number)
		{

			return new VoucherChequeDAO().GetNextVoucherCheque(number);
		}

		public VoucherChequeVO GetPreviousVoucherCheque(int number)
		{

			return new VoucherChequeDAO().GetPreviousVoucherCheque(number);
		}
		public VoucherChequeVO GetFirstVoucherCheque()
		{

			return new VoucherChequeDAO().GetFirstVoucherCheque();

		}

		public VoucherChequeVO GetLastVoucherCheque()
		{
			return new VoucherChequeDAO().GetLastVoucherCheque();
		}
		public VoucherChequeVO GetVoucherChequeByGenertatedVoucher(Guid chequeId)
		{
			return new VoucherChequeDAO().GetVoucherChequeByGenertatedVoucher(chequeId);
		}
		#endregion

		#region  FixedAsset
		public bool HasRelationship(Guid voucherId)
		{
			return new AmortizationBE().HasRelationship(voucherId);
		}

		#endregion

		#region  Invoice
		/// <summary>
		/// invoiceVouchers defaults to null so callers can omit it; it is forwarded as it is.
		/// </summary>
		public IList<InvoiceVoucherVO> GetInvoiceVouchersBy(Guid voucherId, AccountVO account, CustomerSupplierVO customerSupplier, VoucherVO.VoucherKinds voucherKind, InvoiceVO invoice, IList<InvoiceVoucherVO> invoiceVouchers = null)
		{
			return new InvoiceVoucherBE().GetInvoiceVouchersBy(voucherId, account, customerSupplier, voucherKind, invoice, invoiceVouchers);
		}

		/// <summary>
		/// The amount comes from InvoiceVoucherDAO.getAmountPaid with no adjustment here.
		/// </summary>
		public decimal GetInvoicVoucherAmountPrevious(Guid invoiceId)
		{
			return new InvoiceVoucherDAO().getAmountPaid(invoiceId);
		}

		#endregion
		#region Cheque
		public VoucherChequeVO GetChequeById(Guid chequeId)
		{
			return new VoucherChequeDAO().GetChequeById(chequeId);
		}
		public VoucherVO GetVoucherMainChequeById(Guid chequeId)
		{
			return new VoucherChequeDAO().GetVoucherMainChequeById(chequeId);
		}
		/// <summary>
		/// voucherChequeLocal is passed by ref, so VoucherChequeBE can assign a new object to the
		/// caller's variable, not only change its fields.
		/// </summary>
		public void VoucherChequeClone(VoucherChequeVO voucherCheque, ref VoucherChequeVO voucherChequeLocal)
		{
			new VoucherChequeBE().VoucherChequeClone(voucherCheque, ref voucherChequeLocal);
		}
		#endregion

		#region Voucher
		/// <summary>
		/// Also by ref: VoucherDAO may fill or replace the caller's voucher, and the method returns
		/// nothing.
		/// </summary>
		public void GetMaintenanceJob(ref VoucherVO voucher)
		{
			new VoucherDAO().GetMaintenanceJob(ref voucher);
		}

		public bool Lock(VoucherVO voucher)
		{
			return new VoucherBE().Lock(voucher);
		}

		public IList<VoucherVO.VoucherTypes> getVoucherTypes(Guid voucherPropertyId)
		{
			return new VoucherPropertiesDAO().getVoucherTypes(voucherPropertyId);
		}

		public string GenerateVoucherRowNoteForInvoicePayment(InvoiceVoucherVO invoiceVoucher)
		{
				return new VoucherBE().GenerateVoucherRowNoteForInvoicePayment(invoiceVoucher);
					
		}

		public IList<InvoiceItemVoucherVO> GetInvoiceItemVouchers(InvoiceVO invoice, InvoiceVoucherVO invoiceVoucher)
		{
			return new InvoiceVoucherBE().GetInvoiceItemVouchers(invoice, invoiceVoucher);
		}

		/// <summary>
		/// The general import, also used by ImportCheque with a receipt template voucher.
		/// </summary>
		public string ImportVoucher(DataTable dataTable, VoucherVO voucher)
		{
			return new VoucherBE().ImportVoucher(dataTable,voucher);
		}
        #endregion
    }
}
