/*
 * Manages fixed assets and their depreciation: it builds new assets, computes pending depreciation
 * for a list of assets, saves assets with their depreciation entries, imports assets from a table
 * and deletes assets or single depreciations. GetForDepreciationCalc appends unsaved depreciation
 * entries (empty Id), which Persist(IList) later numbers, turns into journal entries and merges.
 * Journal entries are built on the shared voucher field through createDepreciationVoucher, so
 * calls on one instance add to the same voucher unless a new one is requested. Saving a single
 * asset runs validation, then an opening depreciation for earlier amounts, then vouchers for new
 * entries, then the merge.
 */
using Business.Accounts;
using Data;
using Data.DAO.Accounts;
using Data.DAO.FixedAsset;
using Data.VO.Accounts;
using Data.VO.FixedAsset;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Business.FixedAsset
{
    public class FixedAssetBE
    {
        private FixedAssetDAO _dao = new FixedAssetDAO();

        /// <summary>
        /// A child inherits its parent's three accounts; the code starts as the number from
        /// GetLastNumber, and straight-line is the default method.
        /// </summary>
        public FixedAssetVO GetNewFixedAsset(FixedAssetVO parent)
        {
            FixedAssetDAO dao = new FixedAssetDAO();

            FixedAssetVO fixedAsset = new FixedAssetVO() { Number = dao.GetLastNumber() };
            fixedAsset.Code = fixedAsset.Number.ToString();
            fixedAsset.DepreciationMethod = FixedAssetVO.DepreciationMethods.StraightLineMethod;
            fixedAsset.Parent = parent;
            if (parent != null)
            {
                fixedAsset.AccountAsset = parent.AccountAsset;
                fixedAsset.AccountCredit = parent.AccountCredit;
                fixedAsset.AccountDebit = parent.AccountDebit;
            }
            return fixedAsset;
        }

        /// <summary>
        /// Only depreciable assets are touched, and a sold one throws. Saved depreciations are kept
        /// and earlier unsaved ones dropped, so rerunning the calculation replaces pending entries
        /// instead of stacking them. Assets with zero net amount are left unchanged.
        /// </summary>
        public IList<FixedAssetVO> GetForDepreciationCalc(IList<FixedAssetVO> list, DateTime calculateTo)
        {
            foreach (FixedAssetVO fixedAsset in list)
                if (fixedAsset.IsDepreciate)
                {
                    if (fixedAsset.IsSold)
                        throw new BEException(fixedAsset.Name, (int)BEException.Messages.AssetIsSold);
                    fixedAsset.Depreciations = fixedAsset.Depreciations.Where(o => o.Id != Guid.Empty).ToList();

                    if (fixedAsset.NetAmount != 0)
                    {
                        if (fixedAsset.Depreciations.Count > 0)
                        {
                            // The latest saved date is the last item after sorting by date; if
                            // calculateTo is less than one whole day after it, for example the
                            // same day, no entry is added and the current amount is reset to zero.
                            DateTime dateLastDepreciation = fixedAsset.Depreciations.OrderBy(x => x.DepreciationDate).ToList()[fixedAsset.Depreciations.Count - 1].DepreciationDate;
                            if ((calculateTo - dateLastDepreciation).Days < 1)
                            {
                                fixedAsset.Depreciations = fixedAsset.Depreciations.Where(o => o.Id != Guid.Empty).ToList();
                                fixedAsset.CurrentDepreciationAmount = 0;

                                continue;
                            }
                        }
                        // The new entry has an empty Id, which later marks it as pending for
                        // Persist(IList).
                        DepreciationVO depreciation = new DepreciationVO();
                        depreciation.DepreciationDate = calculateTo;
                        depreciation.FixedAsset = fixedAsset;
                        depreciation = DepreciaionCalculation(depreciation);
                        fixedAsset.CurrentDepreciationAmount = depreciation.DepreciationAmount;
                        fixedAsset.Depreciations.Add(depreciation);
                    }
                }
            return list;
        }

        public string Delete(FixedAssetVO fix)
        {
            deleteValidation(fix);

            return _dao.Delete(fix);
        }
        /// <summary>
        /// A first pass gathers the distinct parent and account codes of all rows, so parents and
        /// accounts load in two queries instead of once per row.
        /// </summary>
        public void ImportFullOrder(DataTable dataTable, FixedAssetVO fixedAsset)
        {
            List<string> fixedAssetsCodes = new List<string>();
            List<string> accountsCodes = new List<string>();

            foreach (DataRow item in dataTable.Rows)
            {
                fixedAssetsCodes.Add(Convert.ToString(item["ParentCode"]));
                accountsCodes.Add(Convert.ToString(item["AccountCreditCode"]));
                accountsCodes.Add(Convert.ToString(item["AccountDebitCode"]));
                accountsCodes.Add(Convert.ToString(item["AccountAssetCode"]));

            }

            fixedAssetsCodes = fixedAssetsCodes.Distinct().ToList();
            accountsCodes = accountsCodes.Distinct().ToList();
            IList<FixedAssetVO> fixedAssetList = new FixedAssetDAO().GetBy(fixedAssetsCodes, true);
            IList<AccountVO> accountList = new AccountDAO().GetBy(accountsCodes, true);


            foreach (DataRow dr in dataTable.Rows)
            {
                FixedAssetVO fix = new FixedAssetVO();
                fix.Code = Convert.ToString(dr["Code"]);
                fix.LocalName = Convert.ToString(dr["LocalName"]);
                fix.EnglishName = Convert.ToString(dr["EnglishName"]);
                fix.Note = Convert.ToString(dr["Note"]);
                fix.PurchaseDate = Convert.ToDateTime(dr["PurchaseDate"]);
                fix.Amount = Convert.ToDecimal(dr["PurchaseAmount"]);
                fix.LastDepreciationDate = Convert.ToDateTime(dr["LastDepreciationDate"]);
                fix.PreviousdepreciatedAmount = Convert.ToDecimal(dr["PreviousdepreciatedAmount"]);
                fix.DepreciationAnnualPercentage = Convert.ToDecimal(dr["DepreciationAnnualPercentage"]);
                // Enum.Parse needs the column to hold a DepreciationMethods name or number;
                // otherwise it throws and stops the import at this row, after earlier rows have
                // already gone through Persist.
                fix.DepreciationMethod = (FixedAssetVO.DepreciationMethods)Enum.Parse(typeof(FixedAssetVO.DepreciationMethods), Convert.ToString(dr["DepreciationMethod"]));
                // Parents match on the string code, accounts on the code converted to Int64; an
                // unmatched code leaves the reference null, and for a leaf a null parent is
                // rejected by validation.
                fix.Parent = fixedAssetList.FirstOrDefault(o => o.Code.Equals(Convert.ToString(dr["ParentCode"])));
                fix.AccountCredit = accountList.FirstOrDefault(o => o.Code.Equals(Convert.ToInt64(dr["AccountCreditCode"])));
                fix.AccountDebit = accountList.FirstOrDefault(o => o.Code.Equals(Convert.ToInt64(dr["AccountDebitCode"])));
                fix.AccountAsset = accountList.FirstOrDefault(o => o.Code.Equals(Convert.ToInt64(dr["AccountAssetCode"])));
                // Each row goes through the full single-asset Persist, including validation, code
                // renumbering and the opening depreciation.
                Persist(fix);
            }

        }

        /// <summary>
        /// An asset can be deleted only if, as a node, it has no children, and it has no
        /// depreciation entries at all.
        /// </summary>
        private void deleteValidation(FixedAssetVO fix)
        {
            if (fix.NodeType == FixedAssetVO.NodeTypes.Node && _dao.GetChildren(fix))
                throw new BEException(fix.Name, (int)BEException.Messages.HasChildren);

            if (fix.Depreciations != null && fix.Depreciations.Count > 0)
                throw new BEException(fix.Name, (int)BEException.Messages.ThereAreDepreciationsLinkedtoThisAsset);
        }
        public string Delete(DepreciationVO depreciation)
        {
            FixedAssetDAO fixedAssetdao = new FixedAssetDAO();

            // Only an entry dated on the latest depreciation day can be removed; the asset is then
            // merged without it.
            isLastDepreciation(depreciation);

            depreciation.FixedAsset.Depreciations.Remove(depreciation);
            return fixedAssetdao.Merge(depreciation.FixedAsset);
        }

        public void isLastDepreciation(DepreciationVO depreciation)
        {
            // Compares calendar dates only, so two entries on the same day both count as the last
            // one.
            DateTime lastDepreciationDate = depreciation.FixedAsset.Depreciations.OrderBy(x => x.DepreciationDate).ToList()[depreciation.FixedAsset.Depreciations.Count - 1].DepreciationDate;
            if (depreciation.DepreciationDate.Date != lastDepreciationDate.Date)
                throw new BEException(depreciation.FixedAsset.Name, (int)BEException.Messages.ThereAreDepreciationsLinkedtoThisAsset);

        }
        public string Persist(IList<FixedAssetVO> fixedAssetList)
        {
            DepreciationDAO depreciationDao = new DepreciationDAO();

            // Only depreciable assets with a positive pending amount from GetForDepreciationCalc
            // are saved; an empty result returns a message instead of saving.
            fixedAssetList = fixedAssetList.Where(o => o.CurrentDepreciationAmount > 0 && o.IsDepreciate).ToList();
            if (fixedAssetList.Count == 0)
                return "There is No deprecation has been calculated";

            // Pending entries get consecutive numbers starting at the DAO's last number, for
            // example 120, 121, 122, and all of them go onto the shared voucher because no new
            // voucher is requested.
            var nextNumber = depreciationDao.GetLastNumber();
            foreach (FixedAssetVO fixedAsset in fixedAssetList)
            {
                foreach (DepreciationVO depreciation in fixedAsset.Depreciations)
                {
                    if (depreciation.Id == Guid.Empty)
                    {
                        depreciation.Number = nextNumber++;
                        createDepreciationVoucher(depreciation);
                    }
                }
            }

            // The shared voucher is persisted once more after all items are in, and then the
            // filtered assets are merged together.
            if (voucher != null && voucher.VoucherItems != null && voucher.VoucherItems.Count > 0)
                daoVoucher.Persist(voucher);
            return _dao.MergeList(fixedAssetList.Cast<EntityBase>());
        }
        /// <summary>
        /// Order matters: validation may change the code and number, the opening depreciation must
        /// exist before vouchers are made, and the merge saves everything last.
        /// </summary>
        public string Persist(FixedAssetVO fixedAsset)
        {
            validation(ref fixedAsset);
            createFirstDepreciationVoucher(ref fixedAsset);
            createNewDepreciationVoucher(ref fixedAsset);
            return _dao.Merge(fixedAsset);
        }
        private void createNewDepreciationVoucher(ref FixedAssetVO fixedAsset)
        {
            foreach (DepreciationVO depreciation in fixedAsset.Depreciations.ToList())
            {
                // Opening entries made from earlier depreciated amounts, saved entries and zero
                // amounts get no journal entry; each remaining entry gets its own new voucher.
                if (!depreciation.IsPreviousDepreciation && depreciation.Id == Guid.Empty && depreciation.DepreciationAmount > 0)
                    createDepreciationVoucher(depreciation, true);
            }
        }
        private void createFirstDepreciationVoucher(ref FixedAssetVO fixedAsset)
        {
            // Runs only for an asset with no entries yet, a positive previous depreciated amount
            // and a positive price; for example, price 10000 and previous 4000 give an entry of
            // 4000 dated at the last depreciation date, with a net amount of 6000.
            if (fixedAsset.Depreciations.Count == 0 && fixedAsset.PreviousdepreciatedAmount > 0 && fixedAsset.Amount > 0)
            {
                DepreciationDAO depreciationDao = new DepreciationDAO();
                DepreciationVO depreciation = new DepreciationVO();
                depreciation.DepreciationAmount = fixedAsset.PreviousdepreciatedAmount;
                depreciation.DepreciationDate = fixedAsset.LastDepreciationDate;
                depreciation.Number = depreciationDao.GetLastNumber();
                depreciation.AssetNetAmount = (fixedAsset.Amount - fixedAsset.PreviousdepreciatedAmount);
                depreciation.FixedAsset = fixedAsset;
                depreciation.IsPreviousDepreciation = true;
                fixedAsset.Depreciations.Add(depreciation);
            }
        }


        /// <summary>
        /// Besides the checks that throw, this step also changes data: a clashing code is replaced,
        /// an empty recurring schedule is detached from the asset, and a new asset gets a fresh
        /// number.
        /// </summary>
        private void validation(ref FixedAssetVO fixedAsset)
        {
            if (fixedAsset.Parent != null && fixedAsset.Id == fixedAsset.Parent.Id)
                throw new BEException(fixedAsset.Code, (int)BEException.Messages.InvalidParent);

            if (fixedAsset.NodeType == FixedAssetVO.NodeTypes.Leaf && fixedAsset.DepreciationAnnualPercentage <= 0)
                throw new BEException(fixedAsset.Code, 58);

            if (String.IsNullOrEmpty(fixedAsset.LocalName))
                throw new BEException(fixedAsset.Code, (int)BEException.Messages.NameNotValid);

            if (fixedAsset.NodeType == FixedAssetVO.NodeTypes.Leaf && fixedAsset.Parent == null)
                throw new BEException(fixedAsset.Name, (int)BEException.Messages.InvalidParent);

            // The total of all depreciation entries on the asset cannot exceed the purchase
            // amount.
            if (fixedAsset.Depreciations.Sum(o => o.DepreciationAmount) > fixedAsset.Amount)
                throw new BEException(fixedAsset.Amount.ToString(), (int)BEException.Messages.TotalDepreciationExedsByPurchasePrice);

            if (_dao.isCodeExist(fixedAsset.Code, fixedAsset.Id))
                getLastCode(ref fixedAsset);
            if (fixedAsset.ScheduleRecurring != null && fixedAsset.ScheduleRecurring.RecurringTasks.Count == 0)
                fixedAsset.ScheduleRecurring.FixedAsset = null;

            if (fixedAsset.Id == Guid.Empty)
                fixedAsset.Number = _dao.GetLastNumber();

        }
        /// <summary>
        /// Starts from the last number as a string and keeps passing it through
        /// Tools.StringLib.GetLastDigit until the DAO finds no other asset with that code.
        /// </summary>
        private void getLastCode(ref FixedAssetVO fixedAsset)
        {
            fixedAsset.Code = _dao.GetLastNumber().ToString();
            while (_dao.isCodeExist(fixedAsset.Code, fixedAsset.Id))
                fixedAsset.Code = Tools.StringLib.GetLastDigit(fixedAsset.Code);
        }
        
        /// <summary>
        /// Shared across calls: each createDepreciationVoucher call without IsNewvoucher adds items
        /// to this same voucher, including across separate batch saves on this instance.
        /// </summary>
        private VoucherVO voucher = new VoucherVO();
        private VoucherPropertiesDAO daoProp = new VoucherPropertiesDAO();
        private VoucherDAO daoVoucher = new VoucherDAO();
        VoucherBE beVoucher = new VoucherBE();
        /// <summary>
        /// A voucher with no property is filled from the default entry-voucher property and
        /// replaced by a fresh voucher from VoucherBE. Each depreciation adds a balanced pair of
        /// items with the same amount, a debit to the asset's debit account and a credit to its
        /// credit account, and the voucher date becomes this depreciation's date.
        /// </summary>
        public DepreciationVO createDepreciationVoucher(DepreciationVO depreciation, bool IsNewvoucher = false)
        {
            if (IsNewvoucher)
            {
                voucher = new VoucherVO();
            }

            if (voucher.VoucherProperty == null)
            {
                voucher.VoucherProperty = daoProp.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher);
                // The default entry voucher type is made by the voucher types list (frmVoucherPropertyIndex).
                if (voucher.VoucherProperty == null)
                    throw new BEException("Entry Voucher", BEException.MessageNumber.PropertyIsNull);
                voucher = beVoucher.GetNewVoucher(VoucherVO.VoucherKinds.EntryVoucher, voucher.VoucherProperty);
                voucher.VoucherFollowups.Clear();
            }
            voucher.IsCascadeSave = true;
            voucher.Branch = depreciation.FixedAsset?.Branch;
            voucher.VoucherDate = depreciation.DepreciationDate;
            string description = string.Format("Depreciation : {0} for {1} for period of {2} Days",
            Math.Round(depreciation.DepreciationAmount, 2), depreciation.FixedAsset.Name, depreciation.DepreciationDaysNumber
            );

            voucher.VoucherItems.Add(new VoucherItemVO()
            {
                VoucherMain = voucher,
                Account = depreciation.FixedAsset.AccountDebit,
                InputDebit = depreciation.DepreciationAmount,
                Note = description
            });

            voucher.VoucherItems.Add(new VoucherItemVO()
            {
                VoucherMain = voucher,
                Account = depreciation.FixedAsset.AccountCredit,
                InputCredit = depreciation.DepreciationAmount,
                Note = description
            });
            voucher.IsCascadeSave = true;
            voucher.GenerationType = depreciation.GenerationType;
            // Items with no amount are dropped; if none remain, for example a single zero
            // depreciation on a fresh voucher, nothing is persisted and the depreciation keeps no
            // voucher.
            voucher.VoucherItems = voucher.VoucherItems.Where(o => o.InputCredit + o.InputDebit > 0).ToList();
            if (voucher.VoucherItems.Count == 0)
            {
                depreciation.Voucher = null;
                return depreciation;
            }
            // The voucher is persisted on every call, so in a batch it is saved once per added
            // depreciation.
            beVoucher.PersistVoucher(voucher);
            depreciation.Voucher = voucher;
            return depreciation;
        }

        /// <summary>
        /// Straight-line uses the purchase amount and diminishing balance uses the net amount, both
        /// prorated per day over a 365-day year; for example, 36500 at 10% for 30 days gives 36500
        /// × 0.10 / 365 × 30 = 300. The result is capped at the net amount, and AssetNetAmount is
        /// the purchase amount minus this result and the accumulated depreciation.
        /// </summary>
        public DepreciationVO DepreciaionCalculation(DepreciationVO depreciation)
        {
            if (depreciation.FixedAsset.NetAmount == 0)
            {
                throw new BEException(depreciation.FixedAsset.Name, (int)BEException.Messages.NetAmount_IsZero);
            }
            if (depreciation.FixedAsset.IsSold)
                throw new BEException(depreciation.FixedAsset.Name, (int)BEException.Messages.AssetIsSold);

            depreciation = checkLastDepreciationDate(depreciation);

            // Zero or negative days means the date is not after the last depreciation, and the
            // calculation throws.
            if (depreciation.DepreciationDaysNumber <= 0)
                throw new BEException(string.Format(" Asset : {0}, Depreciation Days : {1}", depreciation.FixedAsset.Name, depreciation.DepreciationDaysNumber), (int)BEException.Messages.NumberOfDays_IsZero);


            if (depreciation.FixedAsset.DepreciationMethod == FixedAssetVO.DepreciationMethods.DiminishingBalanceMethod)
                depreciation.DepreciationAmount = depreciation.FixedAsset.NetAmount * (depreciation.FixedAsset.DepreciationAnnualPercentage / ((decimal)100)) / ((decimal)365) * ((decimal)depreciation.DepreciationDaysNumber);
            else if (depreciation.FixedAsset.DepreciationMethod == FixedAssetVO.DepreciationMethods.StraightLineMethod)
                depreciation.DepreciationAmount = depreciation.FixedAsset.Amount * (depreciation.FixedAsset.DepreciationAnnualPercentage / ((decimal)100)) / ((decimal)365) * ((decimal)depreciation.DepreciationDaysNumber);

            if (depreciation.DepreciationAmount > depreciation.FixedAsset.NetAmount)
                depreciation.DepreciationAmount = depreciation.FixedAsset.NetAmount;

            depreciation.AssetNetAmount = depreciation.FixedAsset.Amount - depreciation.DepreciationAmount - depreciation.FixedAsset.AccumulatedDepreciation;
            return depreciation;
        }
        /// <summary>
        /// Drops unsaved entries from the asset's list as a side effect, then counts whole days
        /// from the latest saved entry, or from the asset's LastDepreciationDate when none is
        /// saved; a gap of 30 days and 20 hours gives 30.
        /// </summary>
        public DepreciationVO checkLastDepreciationDate(DepreciationVO depreciation)
        {
            depreciation.FixedAsset.Depreciations = depreciation.FixedAsset.Depreciations.Where(o => o.Id != Guid.Empty).ToList();
            DateTime lastDate = (depreciation.FixedAsset.Depreciations?.Count > 0) ? depreciation.FixedAsset.Depreciations.OrderBy(x => x.DepreciationDate).ToList()[depreciation.FixedAsset.Depreciations.Count - 1].DepreciationDate : depreciation.FixedAsset.LastDepreciationDate;
            depreciation.DepreciationDaysNumber = (depreciation.DepreciationDate - lastDate).Days;
            return depreciation;
        }

        /// <summary>
        /// Removes this depreciation's credit and debit items from its voucher, matched by amount
        /// and account. If the voucher keeps other items it is saved again; if it becomes empty,
        /// the entry is removed from the asset and the asset is merged instead. When items remain,
        /// or there is no voucher, the entry is detached from its asset, merged and deleted.
        /// </summary>
        public string DeleteDepreciation(DepreciationVO depreciation)
        {
            if (depreciation.Voucher != null)
            {
                VoucherItemVO voucherItem = depreciation.Voucher.VoucherItems.Where(o => o.InputCredit == depreciation.DepreciationAmount && o.Account.Id == depreciation.FixedAsset.AccountCredit.Id).FirstOrDefault();
                if (voucherItem != null)
                {
                    depreciation.Voucher.VoucherItems.Remove(voucherItem);
                }
                voucherItem = depreciation.Voucher.VoucherItems.Where(o => o.InputDebit == depreciation.DepreciationAmount && o.Account.Id == depreciation.FixedAsset.AccountDebit.Id).FirstOrDefault();
                if (voucherItem != null)
                {
                    depreciation.Voucher.VoucherItems.Remove(voucherItem);
                }
                if (depreciation.Voucher.VoucherItems.Count > 0)
                {
                    beVoucher.PersistVoucher(depreciation.Voucher);
                }
                else
                {
                    depreciation.FixedAsset.Depreciations.Remove(depreciation);
                    return _dao.Merge(depreciation.FixedAsset);
                }
            }
            depreciation.FixedAsset = null;

            if (depreciation.Voucher != null && depreciation.Voucher.VoucherItems.Count >= 2)
                depreciation.Voucher = null;

            _dao.Merge(depreciation);
            return _dao.Delete(depreciation);
        }
    }
}
