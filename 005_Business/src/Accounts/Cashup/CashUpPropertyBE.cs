/*
 * Manages cash-up property records: it builds prefilled new records, saves them with numbering and
 * default marking, refuses to delete the default one and lists records by code. Listing also seeds
 * data. If the query returns nothing, it builds, saves and re-reads a default record. On every
 * call it also makes sure a default cash-up entry voucher property exists.
 */
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.Accounts.Cashup;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Accounts.Cashup;
using System;
using static Data.AppBaseEntity;
using System.Collections.Generic;

namespace Business.Accounts.Cashup
{
    public class CashUpPropertyBE
    {
        public string Delete(CashUpPropertyVO cashUpProperty)
        {
            CashUpPropertyDAO dao = new CashUpPropertyDAO();
            // The default record cannot be deleted and raises exDataReadOnly instead.
            if (cashUpProperty.IsDefault == (int)IsDefault.Yes)
            {
                throw new BEException(cashUpProperty.Name, (int)BEException.enumExceptionTypes.exDataReadOnly);
            }
            return dao.Delete(cashUpProperty);
        }

        public CashUpPropertyVO GetNew()
        {
            CashUpPropertyDAO dao = new CashUpPropertyDAO();
            CashUpPropertyVO cashUpProperty = new CashUpPropertyVO();
            AccountDefaultDAO daoAccountDefault = new AccountDefaultDAO();
            // Code is "00" plus the last id number, so 7 gives "007" and 12 gives "0012".
            cashUpProperty.Code = "00" + dao.getLastIdNumber().ToString();
            cashUpProperty.ShowInvoices = true;
            // The surplus, shortage and cash accounts come from the configured account defaults.
            cashUpProperty.AccountSurplus = daoAccountDefault.GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes.accSurplus);
            cashUpProperty.AccountShortage = daoAccountDefault.GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes.accShortage);
            cashUpProperty.AccountCash = daoAccountDefault.GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes.accCash);
            return cashUpProperty;
        }

        public string Persist(CashUpPropertyVO cashUpProperty)
        {
            CashUpPropertyDAO dao = new CashUpPropertyDAO();
            // Only new records (empty Id) get an IdNumber; existing ones keep theirs.
            if (cashUpProperty.Id == Guid.Empty)
            {
                cashUpProperty.IdNumber = dao.getLastIdNumber();
            }
            // The DAO decides whether this record is the default; if so, IsDefault is set to Yes,
            // and it is never cleared here.
            if (dao.IsDefaultCashupProperty(cashUpProperty))
            {
                cashUpProperty.IsDefault = (int)IsDefault.Yes;
            }
            return dao.Persist(cashUpProperty);
        }

        public IList<CashUpPropertyVO> GetCashupPropertiesBy(string code)
        {
            CashUpPropertyDAO dao = new CashUpPropertyDAO();
            AccountDefaultDAO daoAccountDefault = new AccountDefaultDAO();
            IList<CashUpPropertyVO> list = dao.GetCashupPropertiesBy(code);
            // With no records, a default one is built from GetNew with fixed local and English
            // names and the current user as supervisor. It is saved through Persist, and the list
            // is queried again.
            if (list.Count == 0)
            {
                CashUpPropertyVO cashUpProperty = GetNew();
                cashUpProperty.IsDefault = (int)IsDefault.Yes;
                cashUpProperty.LocalName = "أغلاق اليومية";
                cashUpProperty.EnglishName = "Cash up";
                cashUpProperty.Supervisor = UserCurrentStatic;
                cashUpProperty.AccountCash = daoAccountDefault.GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes.accCash);
                cashUpProperty.AccountSurplus = daoAccountDefault.GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes.accSurplus);
                cashUpProperty.AccountShortage = daoAccountDefault.GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes.accShortage);
                Persist(cashUpProperty);
                list = dao.GetCashupPropertiesBy(code);
            }
            // Runs on every call, not only when seeding.
            CreateDwfualtEntryVoucherCashUp();
            return list;
        }

        private void CreateDwfualtEntryVoucherCashUp()
        {
            VoucherPropertiesDAO dao = new VoucherPropertiesDAO();
            CurrencyDAO daoCurrency = new CurrencyDAO();
            var daoUser = new UserDAO();
            VoucherPropertiesVO entryVoucher = new VoucherPropertiesVO();

            // Does nothing when a default cash-up entry voucher property already exists; otherwise
            // it creates one numbered 1 in book "A", marked posted and default, in the original
            // currency.
            if (dao.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucherCashUp) != null) { return; }
            entryVoucher.SpecialNumber = 1;
            entryVoucher.VoucherKind = VoucherVO.VoucherKinds.EntryVoucherCashUp;
            entryVoucher.LocalName = "قيد أغلاق اليومية";
            entryVoucher.EnglishName = "Entry Voucher CashUp";
            entryVoucher.BookNumber = "A";
            entryVoucher.Code = "1";
            entryVoucher.Number = 1;
            entryVoucher.IsDefault = (int)IsDefault.Yes;
            entryVoucher.IsPost = true;
            entryVoucher.IdNumber = dao.getLastIdNumber();
            entryVoucher.Currency = daoCurrency.GetCurrencyBy(CurrencyVO.Types.original);
            dao.Persist(entryVoucher);
        }

    }
}
