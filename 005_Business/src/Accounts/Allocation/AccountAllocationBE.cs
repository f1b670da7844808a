/*
 * Turns account allocations into entry vouchers and stores them. Persist first cleans and balances
 * the allocation's items in Validation. CreateAccountAllocationEntryVoucher then prepares a
 * voucher through CreateAllocationVoucher, copies each item into it as a voucher line and saves
 * the voucher through the shared VoucherBE. Only after that does Persist number a new allocation
 * and merge it. Because Validation edits item amounts in place, the voucher lines carry the
 * balanced amounts. Deleting sends the linked voucher through RemoveToRecycle before the
 * allocation row is removed.
 */
using System;
using System.Collections.Generic;
using Data.VO.Accounts.Allocation;
using Data.DAO.Accounts.Allocation;
using Data.VO.Accounts;
using Data.DAO.Accounts;
using System.Linq;
using System.Collections;

namespace Business.Accounts.Allocation
{
    public class AccountAllocationBE
    {
        private readonly AccountAllocationDAO _dao = new AccountAllocationDAO();
        /// <summary>
        /// Shared by the voucher-building steps; the delete path creates its own VoucherBE instead.
        /// </summary>
        private readonly VoucherBE beVoucher = new VoucherBE();

        public IList<AccountAllocationVO> GetAccountAllocations(DateTime fromDate, DateTime toDate, int fromCode, int toCode, string code)
        {
            // Each row is an object array whose positions 0 to 9 must match the query's column
            // order and types, or the casts below throw.
            var allocations = _dao.GetAccountAllocations(fromDate, toDate, fromCode, toCode, code);
            var allocationList = new List<AccountAllocationVO>();
            foreach (object[] row in allocations)
            {
                var allocation = new AccountAllocationVO
                {
                    Id = (Guid)row[0],
                    Number = (int)row[1],
                    Code = (string)row[2],
                    LocalName = (string)row[3],
                    EnglishName = (string)row[4],
                    AllocationDate = (DateTime)row[5],
                    AllocationAmount = (Decimal)row[6],
                    AccountAllocator = new AccountVO
                    {
                        Code = (long)row[7],
                        LocalName = (string)row[8],
                        EnglishName = (string)row[9]
                    }
                };
                allocationList.Add(allocation);
            }
            return allocationList;
        }



        public AccountAllocationVO getNewAccountAllocation()
        {
            var accountAllocation = new AccountAllocationVO
            {
                Number = _dao.getLastNumber(),
            };
            // Code is the number's text, so a number of 42 gives Code "42".
            accountAllocation.Code = accountAllocation.Number.ToString();
            return accountAllocation;
        }

        public string Persist(AccountAllocationVO accountAllocation)
        {
            // Validation must run first, because it drops zero items and adjusts amounts in place,
            // and a thrown BEException stops the save before any voucher is written.
            Validation(accountAllocation);
            CreateAccountAllocationEntryVoucher(accountAllocation);
            // Only new allocations (empty Id) get a number, fetched again here at save time; Code
            // is not updated to match.
            if (accountAllocation.Id == Guid.Empty)
            {
                accountAllocation.Number = _dao.getLastNumber();
            }
            return _dao.Merge(accountAllocation);
        }

        private void CreateAccountAllocationEntryVoucher(AccountAllocationVO accountAllocation)
        {
            CreateAllocationVoucher(ref accountAllocation);

            // Items are numbered 1, 2, 3 in list order; the counter is a byte, so past 255 it
            // wraps to 0.
            byte i = 1;
            foreach (AccountAllocationItemVO accountAllocationItem in accountAllocation.AccountAllocationItems)
            {
                accountAllocationItem.AccountAllocationParent = accountAllocation;
                accountAllocationItem.ItemSequence = i++;

                VoucherItemVO voucherItem = new VoucherItemVO
                {
                    Account = accountAllocationItem.Account,
                    InputCredit = accountAllocationItem.Credit,
                    InputDebit = accountAllocationItem.Debit,
                    Note = !string.IsNullOrEmpty(accountAllocationItem.Note) ? accountAllocationItem.Note : accountAllocation.Code + accountAllocation.AllocationDate.ToString(),
                    Reference = accountAllocationItem.Reference,
                    VoucherMain = accountAllocation.Voucher
                };
                accountAllocation.Voucher.VoucherItems.Add(voucherItem);
            }
            // AllocationAmount becomes the first allocator item's credit plus debit; with no
            // allocator it keeps its previous value.
            AccountAllocationItemVO accountAllocatorVO = accountAllocation.AccountAllocationItems.FirstOrDefault(o => o.IsAccountAllocator);
            if (accountAllocatorVO != null)
            {
                accountAllocation.AllocationAmount = accountAllocatorVO.Credit + accountAllocatorVO.Debit;
            }
            // The voucher is saved here, before the allocation itself is merged in Persist.
            beVoucher.PersistVoucher(accountAllocation.Voucher);
        }

        private void CreateAllocationVoucher(ref AccountAllocationVO accountAllocation)
        {
            VoucherPropertiesDAO daoVoucherEditor = new VoucherPropertiesDAO();
            VoucherPropertiesVO defaultVoucher = new VoucherPropertiesVO();
            // A missing or unsaved voucher is replaced by a new entry voucher built from the
            // default entry voucher properties, including their currency.
            if (accountAllocation.Voucher == null || accountAllocation.Voucher.Id == Guid.Empty)
            {
                defaultVoucher = daoVoucherEditor.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher);
                accountAllocation.Voucher = beVoucher.GetNewVoucher(VoucherVO.VoucherKinds.EntryVoucher, defaultVoucher);
                accountAllocation.Voucher.Currency = defaultVoucher.Currency;
                accountAllocation.Voucher.VoucherProperty = defaultVoucher;
            }
            else if (accountAllocation.Voucher != null && accountAllocation.Voucher.Id != Guid.Empty)
            {
                if (accountAllocation.Voucher == null)
                {
                    accountAllocation.Voucher = beVoucher.GetNewVoucher(VoucherVO.VoucherKinds.EntryVoucher, defaultVoucher);
                    accountAllocation.Voucher.VoucherProperty = defaultVoucher;
                    accountAllocation.Voucher.VoucherItems = new List<VoucherItemVO>();
                }
                else
                {
                    // An existing voucher is unposted and emptied so its lines can be rebuilt from
                    // the current items.
                    beVoucher.voucherUnpost(accountAllocation.Voucher);
                    accountAllocation.Voucher.VoucherItems.Clear();
                }
            }
            // Any line without an Id is dropped before the items are copied in.
            foreach (var unsaved in accountAllocation.Voucher.VoucherItems.Where(o => o.Id == Guid.Empty).ToList()) accountAllocation.Voucher.VoucherItems.Remove(unsaved);
            accountAllocation.Voucher.MovementType = MovementTypes.Entry;
            // The voucher date follows the allocation date on both paths.
            accountAllocation.Voucher.VoucherDate = accountAllocation.AllocationDate;
            accountAllocation.Voucher.IsCascadeSave = true;
        }

        /// <summary>
        /// Rejects or repairs the items in place before any voucher is built: it removes items
        /// whose credit plus debit is zero or less, throws when none remain or an account is null,
        /// and spreads any debit-credit gap over the non-allocator items.
        /// </summary>
        private void Validation(AccountAllocationVO accountAllocation)
        {
            foreach (var zeroItem in accountAllocation.AccountAllocationItems.Where(o => o.Credit + o.Debit <= decimal.Zero).ToList()) accountAllocation.AccountAllocationItems.Remove(zeroItem);
            if (accountAllocation.AccountAllocationItems.Count == 0)
            {
                throw new BEException(accountAllocation.Code, (int)BEException.enumExceptionTypes.exAmount);
            }
            if (accountAllocation.AccountAllocationItems.Any(o => o.Account == null))
            {
                throw new BEException(accountAllocation.Code, (int)DataEnums.AccountAllocationExceptions.exAccountItem);
            }
            // SingleOrDefault throws InvalidOperationException if more than one item is marked as
            // allocator.
            var accountAllocator = accountAllocation.AccountAllocationItems.Where(o => o.IsAccountAllocator).SingleOrDefault();
            decimal sumDebet = accountAllocation.AccountAllocationItems.Sum(o => o.Debit);
            decimal sumCredit = accountAllocation.AccountAllocationItems.Sum(o => o.Credit);
            // Unequal totals are balanced toward the allocator's side, so without one they are refused.
            if (accountAllocator == null && sumDebet != sumCredit)
            {
                throw new BEException(accountAllocation.Code, (int)DataEnums.AccountAllocationExceptions.exAccountItem);
            }
  

            decimal difference = sumDebet - sumCredit;
            decimal amount = new decimal(0);

            // Each pass adds |difference| / Count to every non-allocator item, with Count
            // including the allocator, so 1/Count of the gap remains. Example: allocator debit 100
            // and two items crediting 30 each give a gap of 40. Each item gains 13.33 and the gap
            // falls to 13.33, then 4.44, 1.48 and 0.49. That last gap is under 0.9 and goes whole
            // to the first item.
            while (difference != decimal.Zero)
            {
                amount = difference / accountAllocation.AccountAllocationItems.Count;
                amount = Math.Abs(amount);
                // A gap under 0.9 goes in full to the first non-allocator item in the list, and
                // then the loop ends.
                if (Math.Abs(difference)<0.9m)
                {
                    difference = Math.Abs(difference);
                    var firstItem = accountAllocation.AccountAllocationItems.FirstOrDefault(o => !o.IsAccountAllocator) ?? accountAllocation.AccountAllocationItems[0];
                    if (accountAllocator.Credit == 0 && sumDebet > sumCredit)
                    {
                        firstItem.Credit += difference;
                    }

                    else if (accountAllocator.Credit == 0 && sumDebet < sumCredit)
                    {
                        firstItem.Credit -= difference;
                    }
                    else if (accountAllocator.Debit == 0 && sumDebet > sumCredit)
                    { firstItem.Debit -= difference; }
                    else if (accountAllocator.Debit == 0 && sumDebet < sumCredit)
                    {
                        firstItem.Debit += difference;
                    }
                    difference = decimal.Zero;
                    break;
                }
                else foreach (var allocationItem in accountAllocation.AccountAllocationItems.Where(o => !o.IsAccountAllocator))
                    {


                        // A zero-credit allocator means the others' credits are raised when debits
                        // exceed credits and lowered otherwise; a zero-debit allocator adjusts
                        // their debits the opposite way.
                        if (accountAllocator.Credit == 0 && sumDebet > sumCredit) { allocationItem.Credit += amount; }

                        else if (accountAllocator.Credit == 0 && sumDebet < sumCredit)
                        {
                            allocationItem.Credit -= amount;
                        }
                        else if (accountAllocator.Debit == 0 && sumDebet > sumCredit)
                        { allocationItem.Debit -= amount; }
                        else if (accountAllocator.Debit == 0 && sumDebet < sumCredit)
                        { allocationItem.Debit += amount; }
                    }

                // Totals are recomputed after each pass, so the next pass and the remainder branch
                // use the updated gap and direction.
                sumDebet = accountAllocation.AccountAllocationItems.Sum(o => o.Debit);
                sumCredit = accountAllocation.AccountAllocationItems.Sum(o => o.Credit);
                difference = sumDebet - sumCredit;
            }
        }

        public string DeleteAccountAllocation(Guid id)
        {
            AccountAllocationVO accountAllocation = _dao.GetById(id);
            return DeleteAccountAllocation(accountAllocation);
        }

        public string DeleteAccountAllocation(AccountAllocationVO accountAllocation)
        {
            VoucherBE beOperation = new VoucherBE();
            // The linked voucher goes through RemoveToRecycle first, then the allocation row is
            // deleted.
            beOperation.RemoveToRecycle(accountAllocation.Voucher, true);
            return _dao.Delete(accountAllocation);
        }
    }
}
