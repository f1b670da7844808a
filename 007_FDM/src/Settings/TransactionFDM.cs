/*
 * Serves transaction search. GetBy hands the Search filters to a new TransactionBE, and
 * GetChequeById loads one voucher cheque from a new VoucherChequeDAO.
 */
using System;
using System.Collections.Generic;
using Accounts = Data.VO.Accounts;
using Store = Data.VO.Store;
using Settings = Data.VO.Settings;
using UserAccess = Data.VO.UserAccess;
using Schedular = Data.VO.Schedular;

using Business;
using Business.Accounts;
using StoreBE = Business.Store;
using UserAccessBE = Business.UserAccess;
using SettingsBE = Business.Settings;
using SchedularBE = Business.Schedular;

using Data;
using Data.DAO.Revision;
using Business.Schedular;

namespace FDM.Settings
{
    public class TransactionFDM : FDMBase
    {
        /// <summary>
        /// The IsVoucher, IsInvoice and IsOrder switches and SearchParameter control which kinds of
        /// transaction GetSearchFor looks through.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public string Note { get; set; }
            public int ToCode { get; set; }
            public Data.UserVO User { get; set; }
            public string SpecialNumber { get; set; }
            public string BookNumber { get; set; }
            public string Document { get; set; }
            public Guid ID { get; set; }
            public bool IsPosted { get; set; }
            public bool IsVoucher { get; set; }
            public bool IsInvoice { get; set; }
            public bool IsOrder { get; set; }
            public Data.VO.Accounts.VoucherVO.VoucherKinds? VoucherKind { get; set; }
            public Data.VO.Store.InvoiceVO.Kinds? InvoiceKind { get; set; }
            public Guid? Currency { get; set; }
            public List<Guid> UserIds { get; set; } = new List<Guid>();
            public Data.VO.Settings.TransactionVO.SearchParameters SearchParameter { get; set; }
        }
        public IList<Data.VO.Settings.TransactionVO> GetBy(Search search) {
            SettingsBE.TransactionBE transactionBE = new SettingsBE.TransactionBE();
            // Reads From, To, Currency, UserIds, both kinds, Branch, Code, the three switches and
            // SearchParameter. The code range, User, IsPosted and the text fields are not passed
            // on.
            return transactionBE.GetSearchFor(search.From, search.To, search.Currency,
                search.UserIds, search.VoucherKind, search.InvoiceKind, search.Branch, search.Code, search.IsVoucher, search.IsInvoice, search.IsOrder,search.SearchParameter);
        }
        public Data.VO.Accounts.VoucherChequeVO GetChequeById(Guid chequeId) {
            // The id is passed straight to the DAO, and its result is returned unchanged.
            return new Data.DAO.Accounts.VoucherChequeDAO().GetChequeById(chequeId);
        }
    }
}
