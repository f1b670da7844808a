/*
 * Builds, saves and updates cheque vouchers and keeps each cheque's paid amount and status in step
 * with the vouchers that settle it. GetNewVoucherCheque prepares an unsaved voucher for a cheque,
 * and creates and saves the cheque voucher property the first time one is needed. Persist checks
 * the cheque, saves the voucher without its zero-value lines, then recomputes the status and saves
 * the cheque. Removing a voucher from a cheque recomputes the cheque's status the same way.
 */
using Business.Commons;
using Data;
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.Accounts.Representative;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using System.Collections.Generic;
using System.Linq;

namespace Business.Accounts
{
    public class VoucherChequeBE
    {
        /// <summary>
        /// Shared by Persist, Delete and DeleteVoucher for cheque storage.
        /// </summary>
        VoucherChequeDAO dao = new VoucherChequeDAO();

        public VoucherVO GetNewVoucherCheque(VoucherChequeVO voucherCheque)
        {
            var voucher = new VoucherVO();

            var voucherDao = new VoucherDAO();
            var voucherPropDao = new VoucherPropertiesDAO();
            var currencyDao = new CurrencyDAO();
            var vp = voucherPropDao.GetVoucherPropertyBy(VoucherVO.VoucherKinds.ChequeVoucher);
            // The first call creates and saves the cheque voucher property, so later calls find
            // it.
            if (vp == null)
                vp = createVoucherChequeProperty();
            voucher.VoucherProperty = vp;
            voucher.VoucherKind = VoucherVO.VoucherKinds.ChequeVoucher;
            voucher.Code = voucherDao.GetLastCode(voucher.VoucherKind, vp);
            voucher.Currency = currencyDao.GetCurrencyBy(Data.VO.Accounts.CurrencyVO.Types.Local);
            // The local currency is used, so its rate is 1.
            voucher.CurrencyEquivalent = 1;
            voucher.Document = "D";
            voucher.BookNumber = "A";
            voucher.VoucherFollowups = new List<FollowupVO>();
            voucher.VoucherCheques = new List<VoucherChequeVO>();
            voucher.VoucherItems = new List<VoucherItemVO>();
            voucher.Cheque = voucherCheque;

            // The new voucher always has three lines: the main voucher's opposite account, the
            // cheque's bank account and a discount line.
            VoucherItemVO item = new VoucherItemVO();
            item.Account = voucherCheque.VoucherMain.OppositeAccount;

            voucher.VoucherItems.Add(item);

            item = new VoucherItemVO();
            // If the bank or its account is missing, the second line keeps no account.
            if (voucherCheque.Bank != null && voucherCheque.Bank.Account != null)
                item.Account = voucherCheque.Bank.Account;
            voucher.VoucherItems.Add(item);

            if (voucherCheque.VoucherMain.DiscountAccount != null)
            {
                item = new VoucherItemVO();
                item.Account = voucherCheque.VoucherMain.DiscountAccount;
                voucher.VoucherItems.Add(item);
            }
            else
            {
                // Without a discount account, the third line is left unassigned and only marked
                // with a note.
                item = new VoucherItemVO();
                item.Note = "Discount";
                voucher.VoucherItems.Add(item);
            }

            return voucher;
        }

        private VoucherPropertiesVO createVoucherChequeProperty()
        {
            var dao = new VoucherPropertiesDAO();
            var currencyDao = new CurrencyDAO();
            var userDao = new UserDAO();

            var voucherProp = new VoucherPropertiesVO();

            voucherProp.SpecialNumber = 1;
            voucherProp.VoucherKind = VoucherVO.VoucherKinds.ChequeVoucher;
            voucherProp.LocalName = "شيك";
            voucherProp.EnglishName = "Cheque Voucher";
            voucherProp.BookNumber = "A";
            voucherProp.Code = "1";
            voucherProp.Number = 1;
            voucherProp.IsDefault = (int)IsDefault.Yes;
            voucherProp.IsPost = true;
            voucherProp.IdNumber = dao.getLastIdNumber();
            voucherProp.Currency = currencyDao.GetCurrencyBy(Data.VO.Accounts.CurrencyVO.Types.Local);
            // The property is saved here so that the returned value already exists in storage.
            dao.Persist(voucherProp);

            return voucherProp;
        }

        public string Persist(VoucherChequeVO voucherCheque, VoucherVO voucher)
        {
            VoucherBE voucherBe = new VoucherBE();
            // The check runs before anything is saved, so a cheque on a deleted main voucher saves
            // nothing.
            validateCheque(ref voucherCheque);

            if (voucher != null)
            {
                //to not save zero value items 
                voucher.VoucherItems = voucher.VoucherItems.Where(o => o.InputCredit + o.InputDebit > 0).ToList();

                // The voucher is saved before the cheque's status is recomputed.
                voucherBe.PersistVoucher(voucher);
            }

            voucherCheque = SetVoucherChequeStatus(voucherCheque);

            // A number of 0 marks an unnumbered cheque; existing numbers are kept.
            if (voucherCheque.Number == 0)
                voucherCheque.Number = dao.getLastNumber();

            return dao.Merge(voucherCheque);
        }

        private void validateCheque(ref VoucherChequeVO voucherCheque)
        {
            if (voucherCheque.VoucherMain.IsDeleted)
                throw new BEException(voucherCheque.ChequeNumber, BEException.MessageNumber.AccountCanNotDeleted);
        }

        public VoucherChequeVO SetVoucherChequeStatus(VoucherChequeVO voucherCheque)
        {
            // Receipts count the local debit of every line of every linked voucher as paid, and
            // payments count the local credit; for any other kind, AmountPaid keeps its current
            // value.
            if (voucherCheque.VoucherMain.VoucherKind == VoucherVO.VoucherKinds.Receipt)
            {
                voucherCheque.AmountPaid = voucherCheque.Vouchers.Sum(o => o.VoucherItems.Sum(item => item.LocalDebit));
            }
            else if (voucherCheque.VoucherMain.VoucherKind == VoucherVO.VoucherKinds.Payment)
            {
                voucherCheque.AmountPaid = voucherCheque.Vouchers.Sum(o => o.VoucherItems.Sum(item => item.LocalCredit));
            }

            // A negative amount left throws before any status is changed.
            if (voucherCheque.AmountLeft < 0)
                throw new BEException(voucherCheque.ChequeNumber, BEException.MessageNumber.AmountLeftInCheque);

            //Fully Paid
            if (voucherCheque.AmountPaid == voucherCheque.LocalAmount
                && voucherCheque.chequeStatus != VoucherChequeVO.ChequeStatuses.Deleted)
            {
                voucherCheque.chequeStatus = VoucherChequeVO.ChequeStatuses.FullyPaid;
            }
            //Partially Paid
            else if (voucherCheque.AmountPaid > 0
                && voucherCheque.AmountPaid < voucherCheque.LocalAmount
                && voucherCheque.chequeStatus != VoucherChequeVO.ChequeStatuses.Deleted)
            {
                voucherCheque.chequeStatus = VoucherChequeVO.ChequeStatuses.PartiallyPaid;
            }
            //Delete
            else if (voucherCheque.AmountLeft == 0
                && voucherCheque.chequeStatus == VoucherChequeVO.ChequeStatuses.Deleted)
            {
                voucherCheque.chequeStatus = VoucherChequeVO.ChequeStatuses.Deleted;
            }
            //Active
            else if (voucherCheque.AmountLeft > 0 && voucherCheque.chequeStatus == VoucherChequeVO.ChequeStatuses.Active)
            {
                voucherCheque.chequeStatus = VoucherChequeVO.ChequeStatuses.Active;
            }
            else
            {
                voucherCheque.chequeStatus = VoucherChequeVO.ChequeStatuses.Open;

            }

            return voucherCheque;
        }

        public string Delete(VoucherChequeVO voucherCheque)
        {
            return dao.Delete(voucherCheque);
        }

        public void DeleteVoucher(VoucherVO voucher)
        {
            // The cheque is loaded by the voucher's cheque Id, which is read before voucher.Cheque
            // is cleared.
            VoucherChequeVO cheque = dao.GetVoucherChequeByGenertatedVoucher(voucher.Cheque.Id);
            // The voucher is removed from the cheque's list by Id, so the status recomputed next
            // no longer counts its lines.
            cheque.Vouchers = cheque.Vouchers.Where(o => o.Id != voucher.Id).ToList();
            cheque = SetVoucherChequeStatus(cheque);
            voucher.Cheque = null;
            dao.Merge(cheque);

        }

        public void VoucherChequeClone(VoucherChequeVO souceVoucherCheque, ref VoucherChequeVO voucherCheque)
        {
            // The caller's reference is replaced with the clone, not filled in.
            voucherCheque = souceVoucherCheque.EntityClone();
        }
    }
}
