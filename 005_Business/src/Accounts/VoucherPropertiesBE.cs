/*
 * Creates, checks, saves and deletes voucher properties, the per-kind settings that vouchers are
 * built from. New properties take their number and code from the DAO and use the local currency.
 * Persist always runs validate first, which rejects bad names, codes and follow-up settings, gives
 * new properties an IdNumber and links grid rows back to the property. The default-creation
 * methods build fixed properties for the basic voucher kinds and save each one through Persist.
 */
using Data;
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.VO.Accounts;
using System;
using System.Collections.Generic;

namespace Business.Accounts
{
    public class VoucherPropertiesBE : BaseBE<VoucherPropertiesVO>
    {
        /// <summary>
        /// Shared by GetNew, Persist and validate; the default-creation methods and Delete use
        /// their own local DAOs.
        /// </summary>
        VoucherPropertiesDAO dao = new VoucherPropertiesDAO();

        public VoucherPropertiesVO GetNew()
        {
            CurrencyDAO currencyDao = new CurrencyDAO();

            VoucherPropertiesVO voucherProp = new VoucherPropertiesVO() { Number = dao.getLastNumber() };
            // The code starts as the number in text form, so number 7 gives code "7".
            voucherProp.Code = voucherProp.Number.ToString();
            voucherProp.Currency = currencyDao.GetCurrencyBy(Data.VO.Accounts.CurrencyVO.Types.Local);
            // Starts with an empty grid list so rows can be added without a null check.
            voucherProp.VoucherPropertyGrid = new List<VoucherPropertyGridVO>();

            return voucherProp;
        }

        public string Persist(VoucherPropertiesVO property)
        {
            // A failed check throws a BEException, so nothing is merged.
            validate(property);

            return dao.Merge(property);
        }

        private void validate(VoucherPropertiesVO property)
        {
            //validate
            if (dao.IsNameExist(property.GetType(), property.Id, property.LocalName) || string.IsNullOrEmpty(property.Name))
                throw new BEException(property.Code, BEException.MessageNumber.NameIsExist);

            // Automatic follow-up needs a user to assign follow-ups to.
            if (property.AutoFollowup
                && property.UserFollowup == null)
            {
                throw new BEException(property.Code, BEException.MessageNumber.AssignedToMustBeSpecified);
            }

            // Assignment happens inside validation, so only new properties, with an empty Id, get
            // a fresh IdNumber, and this comes before the code check.
            if (property.Id == new Guid())
                property.IdNumber = dao.getLastIdNumber();

            if (dao.CheckCode(property))
                throw new BEException(property.Code, BEException.MessageNumber.CodeIsExist);

            // Each grid row is pointed back at this property before the merge.
            if (property.VoucherPropertyGrid != null)
            {
                foreach (VoucherPropertyGridVO prop in property.VoucherPropertyGrid)
                    prop.VoucherProperty = property;
            }
        }

        public string createDefualtVouchers()
        {
            var dao = new VoucherPropertiesDAO();
            var voucherProp = new VoucherPropertiesVO();
            var currencyDao = new CurrencyDAO();
            var userDao = new UserDAO();

            // Entry
            voucherProp.SpecialNumber = 1;
            voucherProp.VoucherKind = VoucherVO.VoucherKinds.EntryVoucher;
            voucherProp.LocalName = "سند قيد";
            voucherProp.EnglishName = "Entry Voucher";
            voucherProp.BookNumber = "A";
            voucherProp.Code = "1";
            voucherProp.Number = 1;
            voucherProp.IsDefault = (int)IsDefault.Yes;
            voucherProp.IsPost = true;
            // The IdNumber set here is replaced again by validate, since the property is new.
            voucherProp.IdNumber = dao.getLastIdNumber();
            voucherProp.Currency = currencyDao.GetCurrencyBy(Data.VO.Accounts.CurrencyVO.Types.Local);
            // A BEException from any save stops the method, and the later kinds are not created.
            Persist(voucherProp);

            // Payment
            voucherProp = new VoucherPropertiesVO();
            voucherProp.SpecialNumber = 1;
            voucherProp.VoucherKind = VoucherVO.VoucherKinds.Payment;
            voucherProp.LocalName = "سند صرف";
            voucherProp.EnglishName = "Payment Voucher";
            voucherProp.BookNumber = "A";
            voucherProp.Code = "1";
            voucherProp.Number = 1;
            voucherProp.IsDefault = (int)IsDefault.Yes;
            voucherProp.IsPost = true;
            voucherProp.IdNumber = dao.getLastIdNumber();
            voucherProp.Currency = currencyDao.GetCurrencyBy(Data.VO.Accounts.CurrencyVO.Types.Local);
            Persist(voucherProp);

            //Receipt
            voucherProp = new VoucherPropertiesVO();
            voucherProp.SpecialNumber = 1;
            voucherProp.VoucherKind = VoucherVO.VoucherKinds.Receipt;
            voucherProp.LocalName = "سند قبض";
            voucherProp.EnglishName = "Receipt Voucher";
            voucherProp.BookNumber = "A";
            voucherProp.Code = "1";
            voucherProp.Number = 1;
            voucherProp.IsDefault = (int)IsDefault.Yes;
            voucherProp.IsPost = true;
            voucherProp.IdNumber = dao.getLastIdNumber();
            voucherProp.Currency = currencyDao.GetCurrencyBy(Data.VO.Accounts.CurrencyVO.Types.Local);
            Persist(voucherProp);

            //Invoice
            voucherProp = new VoucherPropertiesVO();
            voucherProp.SpecialNumber = 1;
            voucherProp.VoucherKind = VoucherVO.VoucherKinds.InvoiceVoucher;
            voucherProp.LocalName = "فاتورة";
            voucherProp.EnglishName = "Invoice Voucher";
            voucherProp.BookNumber = "A";
            voucherProp.Code = "1";
            voucherProp.Number = 1;
            voucherProp.IsDefault = (int)IsDefault.Yes;
            voucherProp.IsPost = true;
            voucherProp.IdNumber = dao.getLastIdNumber();
            voucherProp.Currency = currencyDao.GetCurrencyBy(Data.VO.Accounts.CurrencyVO.Types.Local);
            // Only the result of the last save is returned.
            return Persist(voucherProp);
        }

        public void createDefualtOpeningBalanceProperty()
        {
            var dao = new VoucherPropertiesDAO();
            var voucherProp = new VoucherPropertiesVO();
            var currencyDao = new CurrencyDAO();
            var userDao = new UserDAO();

            // OpeningBalance
            voucherProp.SpecialNumber = 1;
            voucherProp.VoucherKind = VoucherVO.VoucherKinds.OpeningBalance;
            voucherProp.LocalName = "قيد افتتاحي";
            voucherProp.EnglishName = "Opening Balance";
            voucherProp.BookNumber = "A";
            voucherProp.Code = "1";
            voucherProp.Number = 1;
            voucherProp.IsDefault = (int)IsDefault.Yes;
            voucherProp.IsPost = true;
            voucherProp.IdNumber = dao.getLastIdNumber();
            voucherProp.Currency = currencyDao.GetCurrencyBy(Data.VO.Accounts.CurrencyVO.Types.Local);
            // Uses the same values as the defaults above, but for the opening balance kind, and
            // returns nothing.
            Persist(voucherProp);
        }

        public string Delete(VoucherPropertiesVO voucherProp)
        {
            string message = " voucher's property has been deleted";

            // Default properties can never be deleted through this method.
            if (voucherProp.IsDefault == (int)IsDefault.Yes)
                throw new BEException(voucherProp.Name, BEException.MessageNumber.DefualtPropertyCanNotDelete);

            VoucherPropertiesDAO dao = new VoucherPropertiesDAO();
            dao.Delete(voucherProp);
            // The same fixed message is returned whatever the DAO's delete call returns.
            return message;
        }
    }
}
