/*
 * Applies business rules to amortization records and their depreciation entries, between callers
 * and the amortization, depreciation and voucher DAOs. In a typical run, GetForDepreciationCalc
 * appends one unsaved depreciation to each eligible amortization up to a cut-off date. Persist
 * then filters that list, runs PrePersist on each item and saves the accounting entries.
 * PrePersist validates the item, fixes its per-day rate, may add an opening depreciation for an
 * amount depreciated earlier, and numbers each new depreciation and gives it voucher lines. The
 * voucher and lastDepreciationNumber fields carry state from one item of a batch to the next; both
 * Persist overloads start a fresh voucher first.
 */
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.FixedAsset;
using Data.VO.Accounts;
using Data.VO.FixedAsset;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Business.FixedAsset
{
    //BE= Buissness Entitiy
    public class AmortizationBE
    {
        private AmortizationDAO _dao = new AmortizationDAO();
        private DepreciationDAO daoDepreciation = new DepreciationDAO();
        /// <summary>
        /// Entry voucher shared by every createDepreciationVoucher call in a batch, so all new
        /// depreciations of one Persist call land on one voucher.
        /// </summary>
        private VoucherVO voucher = new VoucherVO();
        /// <summary>
        /// Highest depreciation number this instance has handed out, so numbers keep rising within
        /// a batch while the new rows are still unsaved.
        /// </summary>
        private int lastDepreciationNumber;
        private VoucherPropertiesDAO daoProp = new VoucherPropertiesDAO();
        private VoucherDAO daoVoucher = new VoucherDAO();
        private Accounts.VoucherBE beVoucher = new Accounts.VoucherBE();
        /// <summary>
        /// Returns an unsaved amortization whose Number comes straight from GetLastNumber and whose
        /// Code is that number as text; with a parent, the child starts with the parent's debit and
        /// credit accounts.
        /// </summary>
        public AmortizationVO GetNewAmortization(AmortizationVO parent)
        {
            var amortizationDAO = new AmortizationDAO();
            var amortization = new AmortizationVO();

            amortization.Number = amortizationDAO.GetLastNumber();
            amortization.Code = amortization.Number.ToString();

            amortization.Parent = parent;
            if (parent != null)
            {
                amortization.AccountCredit = parent.AccountCredit;
                amortization.AccountDebit = parent.AccountDebit;
            }
            return amortization;
        }


        /// <summary>
        /// Only items flagged IsDepreciate with a positive CurrentDepreciationAmount (as set by
        /// GetForDepreciationCalc) are kept; when none remain, the message text is returned and
        /// nothing is written.
        /// </summary>
        public string Persist(IList<AmortizationVO> amortizations)
        {
            string result = "There is No deprecation has been calculated";
            amortizations = amortizations.Where(o => o.CurrentDepreciationAmount > 0 && o.IsDepreciate).ToList();
            if (amortizations.Count == 0)
            {
                return result;
            }
            // Fresh voucher, so lines left from an earlier call on this instance are not reused.
            voucher = new VoucherVO();
            foreach (var amortization in amortizations)
            {
                PrePersist(amortization);
            }

            // The voucher is saved here only if PrePersist added at least one line to it.
            if (voucher != null && voucher.VoucherItems != null && voucher.VoucherItems.Count > 0)
            {
                result = daoVoucher.Persist(voucher);
            }
            foreach (var amortization in amortizations)
            {
                // Links each amortization's first unsaved positive depreciation to the voucher
                // before the final merge, so the saved row references it.
                if (amortization.Depreciations.Any(o => o.Id == Guid.Empty && o.DepreciationAmount > 0))
                {
                    amortization.Depreciations.First(o => o.Id == Guid.Empty && o.DepreciationAmount > 0).Voucher = voucher;
                }
            }

            // The result is the DAO's merge result for the list, not the voucher save result.
            return _dao.MergeList(amortizations);
        }

        /// <summary>
        /// Single-item save: fresh voucher, PrePersist (which may post a voucher for new
        /// depreciations), then a merge whose result is returned.
        /// </summary>
        public string Persist(AmortizationVO amort)
        {
            voucher = new VoucherVO();
            PrePersist(amort);
            return _dao.Merge(amort);
        }
        public string Merge(AmortizationVO amort)
        {
            return _dao.Merge(amort);
        }
        /// <summary>
        /// Validation throws BEException before anything is changed; the fixed return text carries
        /// no result, and callers rely on the side effects.
        /// </summary>
        public string PrePersist(AmortizationVO amort)
        {
            validation(amort);
            amort.DepreciationPerDay = GetAmortizationDepreciationPerDayValue(amort);
            // With no depreciations yet, an earlier amount (and a positive Amount) gets an opening
            // entry; with nothing earlier, depreciation simply starts on StartingDate.
            if (amort.Depreciations.Count == 0 && amort.PreviousdepreciatedAmount > 0 && amort.Amount > 0)
            {
                createFirstDepreciationVoucher(amort);
            }
            else if (amort.Depreciations.Count == 0 && amort.PreviousdepreciatedAmount == 0)
            {
                amort.FirstDepreciation = amort.StartingDate;
            }
            foreach (var depreciation in amort.Depreciations)
            {
                // Only new, regular depreciations are numbered and posted; the opening entry added
                // above is marked IsPreviousDepreciation and gets no voucher.
                if (depreciation.Id == Guid.Empty && depreciation.IsPreviousDepreciation == false)
                {
                    // If the DAO keeps returning 50 because new rows are unsaved, the first gets
                    // Max(50, 1) = 50 and the next Max(50, 51) = 51.
                    depreciation.Number = lastDepreciationNumber = Math.Max(daoDepreciation.GetLastNumber(), lastDepreciationNumber + 1);
                    createDepreciationVoucher(depreciation);
                }
            }
            return "ToBESavedLater";

        }
        /// <summary>
        /// Recomputes the rate only while nothing is saved yet (no depreciation, or a single
        /// unsaved one), and only for Normal nodes with positive NetAmount; otherwise the stored
        /// DepreciationPerDay is returned unchanged.
        /// </summary>
        public decimal GetAmortizationDepreciationPerDayValue(AmortizationVO amort)
        {
            if (amort.Depreciations.Count == 0 ||
                (amort.Depreciations.Count == 1 && amort.Depreciations[0].Id == Guid.Empty)
                )
            {
                if (amort.NodeType == AmortizationVO.NodeTypes.Normal)
                {
                    if (amort.NetAmount > 0)
                    {
                        if (amort.Depreciations.Count == 1 && amort.Depreciations[0].Id == Guid.Empty)
                        {
                            // The pending amount is added back to NetAmount and taken off the
                            // earlier amount; NetAmount 900, pending 100, earlier 300 gives (900 +
                            // 100 - 200) / DepreciationDays = 800 / days. A DepreciationDays of 0
                            // throws DivideByZeroException.
                            amort.DepreciationPerDay = (amort.NetAmount + amort.Depreciations[0].DepreciationAmount - (amort.PreviousdepreciatedAmount - amort.Depreciations[0].DepreciationAmount)) / amort.DepreciationDays;
                            return amort.DepreciationPerDay;
                        }
                        else
                        {
                            // Example: NetAmount 1000, earlier 400, 300 days gives 600 / 300 = 2
                            // per day.
                            amort.DepreciationPerDay = (amort.NetAmount - amort.PreviousdepreciatedAmount) / amort.DepreciationDays;
                        }

                    }

                }

            }
            return amort.DepreciationPerDay;
        }

        public AmortizationVO GetAmortizationByRealEstateId(Guid realEstateId)
        {
            return _dao.GetAmortizationByRealEstateId(realEstateId);
        }


        public IList<AmortizationVO> GetAmortizationBy(string code, Guid parentId, DateTime from, DateTime to, Data.VO.Commons.BranchVO branch, DateTime calcTo, AssetStatuses assetStatuse)
        {
            return _dao.GetBy(code, parentId, from, to, branch, assetStatuse);
        }

        /// <summary>
        /// Proposes one new depreciation per amortization flagged IsDepreciate, covering the days
        /// from its latest saved depreciation (or FirstDepreciation when there is none) to calcTo,
        /// and sets the CurrentDepreciationAmount that Persist filters on. One stopped amortization
        /// aborts the whole call.
        /// </summary>
        public IList<AmortizationVO> GetForDepreciationCalc(IList<AmortizationVO> amortizations, DateTime calcTo)
        {
            DateTime lastDepreciationDate = DateTime.Now;
            foreach (AmortizationVO amort in amortizations)
            {
                if (amort.IsDepreciate)
                {
                    if (amort.IsStopped)
                    {
                        throw new BEException(amort.Name, BEException.ExceptionTypes.sbj_AmortionIsStopped);
                    }
                    // Drops unsaved entries, so running the calculation again replaces the earlier
                    // proposal instead of adding a second one.
                    amort.Depreciations = amort.Depreciations.Where(o => o.Id != Guid.Empty).ToList();
                    var depreciation = new DepreciationVO();
                    // Items with zero NetAmount get no proposal and keep their previous
                    // CurrentDepreciationAmount.
                    if (amort.NetAmount != 0)
                    {
                        if (amort.Depreciations.Count > 0)
                        {
                            lastDepreciationDate = amort.Depreciations.OrderBy(x => x.DepreciationDate).ToList()[amort.Depreciations.Count - 1].DepreciationDate;
                        }
                        else
                        {
                            lastDepreciationDate = amort.FirstDepreciation;
                        }
                        // Counts whole calendar days, because both sides are cut to their Date.
                        depreciation.DepreciationDaysNumber = (calcTo.Date - lastDepreciationDate.Date).Days;
                        // A calcTo on or before the last date gives no proposal and zeroes
                        // CurrentDepreciationAmount, so Persist skips the item.
                        if (depreciation.DepreciationDaysNumber < 1)
                        {
                            amort.CurrentDepreciationAmount = 0;
                            continue;

                        }
                        depreciation.DepreciationDate = calcTo;
                        depreciation.Amortization = amort;
                        // Example: 2 per day over 30 days gives 60; the amount is capped at
                        // NetAmount.
                        amort.CurrentDepreciationAmount = amort.DepreciationPerDay * depreciation.DepreciationDaysNumber;
                        if (amort.CurrentDepreciationAmount > amort.NetAmount)
                        {
                            amort.CurrentDepreciationAmount = amort.NetAmount;
                        }
                        depreciation.DepreciationAmount = amort.CurrentDepreciationAmount;
                        depreciation.AssetNetAmount = amort.NetAmount - depreciation.DepreciationAmount;

                        amort.Depreciations.Add(depreciation);
                    }
                }
            }
            return amortizations;
        }

        public AmortizationVO GetAmortizationBy(string code)
        {
           
            return _dao.GetByCode(code);


        }
        /// <summary>
        /// Removes from the voucher one debit line and one credit line that match this
        /// depreciation's amount and accounts. If lines remain, the voucher is re-saved and the
        /// depreciation row is deleted; if the voucher is left empty, the depreciation is removed
        /// from its amortization's list and that merge's result is returned.
        /// </summary>
        public string DeleteDepreciation(DepreciationVO depreciation)
        {
            if (depreciation.Voucher != null)
            {
                // FirstOrDefault removes a single line, so when two depreciations on one voucher
                // share an amount and accounts, only one pair goes.
                var vouItem = depreciation.Voucher.VoucherItems
                    .Where(o => o.InputCredit == depreciation.DepreciationAmount
                    && o.Account.Id == depreciation.Amortization.AccountCredit.Id).FirstOrDefault();
                if (vouItem != null)
                {
                    depreciation.Voucher.VoucherItems.Remove(vouItem);
                }

                vouItem = depreciation.Voucher.VoucherItems
                    .Where(o => o.InputDebit == depreciation.DepreciationAmount
                    && o.Account.Id == depreciation.Amortization.AccountDebit.Id).FirstOrDefault();
                if (vouItem != null)
                {
                    depreciation.Voucher.VoucherItems.Remove(vouItem);
                }
                if (depreciation.Voucher.VoucherItems.Count > 0)
                {
                    beVoucher.PersistVoucher(depreciation.Voucher);
                }
                else
                {
                    depreciation.Amortization.Depreciations.Remove(depreciation);
                    return _dao.Merge(depreciation.Amortization);
                }
            }
            // Detaches the depreciation from its amortization before it is merged and deleted.
            depreciation.Amortization = null;

            if (depreciation.Voucher != null && depreciation.Voucher.VoucherItems.Count >= 2)
            {
                depreciation.Voucher = null;
            }
            _dao.Merge(depreciation);

            return _dao.Delete(depreciation);
        }
        /// <summary>
        /// Fills in one depreciation for a chosen date: the date is clamped between the last saved
        /// depreciation (or LastDepreciationDate when there is none) and DepreciateToDate, then
        /// days, amount and remaining net are derived.
        /// </summary>
        public DepreciationVO DepreciaionCalculation(DepreciationVO depreciation)
        {
            if (depreciation.Amortization.IsStopped)
            {
                throw new BEException(depreciation.Amortization.Name, BEException.ExceptionTypes.sbj_AmortionIsStopped);
            }
            depreciation.Amortization.Depreciations = depreciation.Amortization.Depreciations.Where(o => o.Id != Guid.Empty).ToList();
            DateTime lastDepreciationDate;
            if (depreciation.Amortization.Depreciations.Count == 0)
            {
                lastDepreciationDate = depreciation.Amortization.LastDepreciationDate;
            }
            else
            {
                lastDepreciationDate = depreciation.Amortization.Depreciations.OrderBy(x => x.DepreciationDate).ToList()[depreciation.Amortization.Depreciations.Count - 1].DepreciationDate;
            }
            // The upper clamp runs first, so if DepreciateToDate lies before the last date, the
            // lower clamp wins and the day count is 0.
            if (depreciation.DepreciationDate > depreciation.Amortization.DepreciateToDate)
            {
                depreciation.DepreciationDate = depreciation.Amortization.DepreciateToDate;
            }
            if (depreciation.DepreciationDate < lastDepreciationDate)
            {
                depreciation.DepreciationDate = lastDepreciationDate;
            }
            // TimeSpan.Days truncates the full difference including the time of day, unlike
            // GetForDepreciationCalc, which compares Date values.
            depreciation.DepreciationDaysNumber = (depreciation.DepreciationDate - lastDepreciationDate).Days;
            depreciation.DepreciationAmount = depreciation.Amortization.DepreciationPerDay * depreciation.DepreciationDaysNumber;
            if (depreciation.DepreciationAmount > depreciation.Amortization.NetAmount)
            {
                depreciation.DepreciationAmount = depreciation.Amortization.NetAmount;
            }
            depreciation.AssetNetAmount = depreciation.Amortization.NetAmount - depreciation.DepreciationAmount;
            return depreciation;
        }

        private void createDepreciationVoucher(DepreciationVO depreciation)
        {
            // The shared voucher is created once per Persist call, on the first depreciation; later
            // depreciations add lines to it.
            if (voucher.VoucherProperty == null)
            {
                voucher.VoucherProperty = daoProp.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher);
                // GetNewVoucher gives a new object built from the property fetched above; its
                // default followups and items are cleared so only depreciation lines follow.
                voucher = beVoucher.GetNewVoucher(VoucherVO.VoucherKinds.EntryVoucher, voucher.VoucherProperty);
                voucher.VoucherFollowups.Clear();
                voucher.Branch = depreciation.Amortization?.Branch;
                voucher.VoucherDate = depreciation.DepreciationDate;
                voucher.VoucherItems.Clear();
            }
            // Both lines carry this note, which shows the amount rounded to 2 places while the
            // lines keep the exact amount.
            var note = String.Format("Depreciation : {0} for {1} for period of {2} Days",
                Math.Round(depreciation.DepreciationAmount, 2), depreciation.Amortization.Name,
                depreciation.DepreciationDaysNumber);
            // A balanced pair: debit to the amortization's debit account and credit to its credit
            // account, each for the full amount.
            voucher.VoucherItems.Add(new VoucherItemVO()
            {
                VoucherMain = voucher,
                Account = depreciation.Amortization.AccountDebit,
                InputDebit = depreciation.DepreciationAmount,
                Note = note
            });
            
            voucher.VoucherItems.Add(new VoucherItemVO()
            {
                VoucherMain = voucher,
                Account = depreciation.Amortization.AccountCredit,
                InputCredit = depreciation.DepreciationAmount,
                Note = note
            });

            voucher.IsCascadeSave = true;
            voucher.GenerationType = depreciation.GenerationType;

            
            // The voucher is saved after every pair is added, so in a batch it is saved again for
            // each new depreciation.
            note = beVoucher.PersistVoucher(voucher);
            depreciation.Voucher = voucher;
        }
        public bool HasRelationship(Guid voucherId)
        {
            return new DepreciationDAO().HasRelationship(voucherId);
        }

        /// <summary>
        /// Adds an unsaved opening depreciation for PreviousdepreciatedAmount, leaving Amount minus
        /// that as net, numbered straight from the DAO without updating lastDepreciationNumber.
        /// PrePersist calls it only with no depreciations and a positive earlier amount, so the
        /// date is FirstDepreciation for a leased item and FirstPreviousDepreciationDate otherwise.
        /// </summary>
        private void createFirstDepreciationVoucher(AmortizationVO amort)
        {

            var daoDepreciation = new DepreciationDAO();
            var depreciation = new DepreciationVO();
            depreciation.DepreciationAmount = amort.PreviousdepreciatedAmount;
            depreciation.Number = daoDepreciation.GetLastNumber();
            depreciation.AssetNetAmount = amort.Amount - amort.PreviousdepreciatedAmount;
            depreciation.Amortization = amort;
            depreciation.IsPreviousDepreciation = true;
            if (amort.Lease != null)
            {
                depreciation.DepreciationDate = amort.FirstDepreciation;
            }
            else if (amort.Depreciations?.Count == 0 && amort.PreviousdepreciatedAmount > 0)
            {
                depreciation.DepreciationDate = amort.FirstPreviousDepreciationDate;
            }
            else if (amort.Depreciations?.Count == 0 && amort.PreviousdepreciatedAmount == 0 )
            {
                depreciation.DepreciationDate = amort.LastDepreciationDate;
            }
            amort.Depreciations.Add(depreciation);
        }

        /// <summary>
        /// Throws BEException for an item that is its own parent, an empty LocalName, a Normal node
        /// without a parent, or depreciations summing above Amount; an empty recurring schedule is
        /// detached rather than rejected.
        /// </summary>
        private void validation(AmortizationVO amort)
        {
            if (amort.Parent != null && amort.Id == amort.Parent.Id)
            {
                throw new BEException(amort.Code, BEException.ExceptionTypes.Prn_sup_name);
            }
            if (string.IsNullOrEmpty(amort.LocalName))
            {
                throw new BEException(amort.Code,
                    BEException.ExceptionTypes.The_name_is_not_in_arabic);
            }
            if (amort.NodeType == AmortizationVO.NodeTypes.Normal && amort.Parent == null)
            {
                throw new BEException(amort.Name, BEException.ExceptionTypes.Prn_sup_name);
            }
            // The sum includes unsaved proposals: Amount 1000 with 700 saved and 400 proposed
            // gives 1100 and throws.
            if (amort.Depreciations.Sum(o => o.DepreciationAmount) > amort.Amount)
            {
                throw new BEException(amort.Amount.ToString(), BEException.ExceptionTypes.amo_Out_Of_Range);
            }
            if (amort.ScheduleRecurring != null && amort.ScheduleRecurring.RecurringTasks.Count == 0)
            {
                amort.ScheduleRecurring.Amortization = null;
            }
        }
        /// <summary>
        /// Throws unless this depreciation's day equals the latest date in its amortization's list;
        /// an empty list throws ArgumentOutOfRangeException from the index.
        /// </summary>
        public void isLastDepreciation(DepreciationVO depreciation)
        {
            DateTime lastDepreciationDate = depreciation.Amortization.Depreciations.OrderBy(x => x.DepreciationDate).ToList()[depreciation.Amortization.Depreciations.Count - 1].DepreciationDate;
            if (depreciation.DepreciationDate.Date != lastDepreciationDate.Date)
            {
                throw new BEException(depreciation.Amortization.Name, BEException.ExceptionTypes.sbj_NotLastDepreciation);
            }
        }
        /// <summary>
        /// After validation, any linked lease is unlinked and merged before the amortization is
        /// deleted.
        /// </summary>
        public string Delete(AmortizationVO amort)
        {
            deleteValidation(amort);
            if (amort.Lease != null)
            {
                amort.Lease.Amortization = null;
                _dao.Merge(amort.Lease);
            }
            return _dao.Delete(amort);
        }
        /// <summary>
        /// A parent node with children cannot be deleted, and neither can any amortization that
        /// still has depreciations; that second case reuses the not-last-depreciation error type.
        /// </summary>
        private void deleteValidation(AmortizationVO amort)
        {
            if (amort.NodeType == AmortizationVO.NodeTypes.ParentNode && _dao.GetChildren(amort))
            {
                throw new BEException(amort.Name, BEException.ExceptionTypes.CantDeleteReferedHasChildObject);
            }
            else if (amort.Depreciations != null && amort.Depreciations.Count > 0)
            {
                throw new BEException(amort.Name, BEException.ExceptionTypes.sbj_NotLastDepreciation);
            }


        }
    }
}
