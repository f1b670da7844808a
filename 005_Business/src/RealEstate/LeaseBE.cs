/*
 * Lease business logic for real estate units. It creates, checks out, clones, imports and deletes
 * leases, and builds the dashboard and payment lists from rows returned by LeaseDAO and
 * RealEstateUnitDAO. Every save goes through Persist, which runs in a fixed order: validate,
 * rebuild the lease entry voucher, build the check-out voucher, set up or stop the amortization,
 * set the unit status, then merge. The unearned-revenue calculations depend on the setting's
 * UnearnedRevenueKind. That setting is read in two ways: fresh from the DAO on each Persist, and
 * through a static cache shared by all instances that ResetLeaseSetting clears.
 */
using Business.Accounts;
using Business.Commons;
using Business.FixedAsset;
using Data;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.DAO.RealEstate;
using Data.DAO.Settings;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.FixedAsset;
using Data.VO.RealEstate;
using Data.VO.Settings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Business.RealEstate
{
    /// <summary>
    /// Stateless apart from its two DAOs, two day-count scratch fields and the static setting
    /// cache, so one instance can serve many leases in sequence.
    /// </summary>
    public class LeaseBE
    {
        /// <summary>
        /// Scratch value written by GetUnearnedRevenueAmount in its CurrentMonth branch and read at
        /// that method's end. It keeps its last value between calls on the same instance.
        /// </summary>
        private int earnedDaysNumber;
        /// <summary>
        /// Scratch value written only by the CurrentYear branch of GetUnearnedRevenueAmount.
        /// </summary>
        private int unEarnedDaysNumber;
        /// <summary>
        /// Used by Persist and by the voucher builders to read the current real estate setting
        /// directly, bypassing the static cache.
        /// </summary>
        private Data.DAO.Settings.RealEstateSettingDAO _daoRealEstateSetting = new Data.DAO.Settings.RealEstateSettingDAO();
        private Data.DAO.RealEstate.LeaseDAO _dao = new Data.DAO.RealEstate.LeaseDAO();
        public LeaseBE()
        {
        }

        /// <summary>
        /// Marks the lease UnderDemolition, then persists it. That status makes SetLeaseUnitTo
        /// return the units to Available. It also makes Persist build the check-out voucher and
        /// stop any running amortization.
        /// </summary>
        public string CheckOutLease(LeaseVO lease)
        {
            lease.Status = LeaseVO.Statuses.UnderDemolition;
            SetLeaseUnitTo(ref lease);
            return Persist(lease);
        }

        /// <summary>
        /// Reads the stored status by Id rather than trusting the caller's object. An already
        /// current lease gets a message string back instead of an exception, and nothing is saved.
        /// </summary>
        public string CreateLease(LeaseVO lease)
        {
            lease.Status = _dao.GetleaseStatus(lease.Id);
            if (lease.Status == LeaseVO.Statuses.Current)
            {
                return "lease " + lease.Code + " has been created Already";
            }
            // Switching to Current is what makes Persist build the entry voucher and the
            // amortization, and SetLeaseUnitTo marks the units Rented.
            lease.Status = LeaseVO.Statuses.Current;
            SetLeaseUnitTo(ref lease);
            return Persist(lease);
        }

        /// <summary>
        /// Returns six lists in a fixed order: monthly rental values, units by status, units of
        /// taxed templates, units of untaxed templates, expired leases by tax kind, and the monthly
        /// expiry status. Callers read the lists by position, so any change to this order breaks
        /// them.
        /// </summary>
        public ArrayList GetLeasesDashboard(DateTime fromDate, DateTime toDate, List<Guid> realEstateIds, Data.VO.Commons.BranchVO branch)
        {
            ArrayList dataList = new ArrayList();
            IList list = _dao.GetLeaseRentalValueBy(fromDate, toDate, realEstateIds, branch);
            IList<LeaseReportVO> leaseReportList = new List<LeaseReportVO>();
            // The binder reassigns leaseReportList through ref to a sorted copy. The Add on the
            // next line must therefore come after this call, or the unsorted list would be stored.
            bindRentalValuelist(list, ref leaseReportList);
            dataList.Add(leaseReportList);

            list = new RealEstateUnitDAO().GetUnitsBy(fromDate, toDate, realEstateIds, branch);
            IList<RealEstateUnitVO> realestateUnitList = new List<RealEstateUnitVO>();
            bindUnits(list, ref realestateUnitList);
            dataList.Add(realestateUnitList);

            list = new RealEstateUnitDAO().GetUnitTypeByTaxKind(fromDate, toDate, realEstateIds, branch, RealEstateTemplateVO.TaxKinds.Tax);
            realestateUnitList = new List<RealEstateUnitVO>();
            bindUnits(list, ref realestateUnitList);
            dataList.Add(realestateUnitList);

            list = new RealEstateUnitDAO().GetUnitTypeByTaxKind(fromDate, toDate, realEstateIds, branch, RealEstateTemplateVO.TaxKinds.NoTax);
            realestateUnitList = new List<RealEstateUnitVO>();
            bindUnits(list, ref realestateUnitList);
            dataList.Add(realestateUnitList);

            list = _dao.GetLeaseExpiredBy(realEstateIds, branch);
            realestateUnitList = new List<RealEstateUnitVO>();
            bindLeaseExpired(list, ref realestateUnitList);
            dataList.Add(realestateUnitList);

            leaseReportList = new List<LeaseReportVO>();
            list = _dao.GetLeaseExpiryStatus(fromDate, toDate, realEstateIds, branch);
            bindLeaseExpiryStatus(list, ref leaseReportList);
            dataList.Add(leaseReportList);
            return dataList;
        }

        /// <summary>
        /// Loads payments in batches of at most 2000 ids per DAO call. For 4500 ids the ranges are
        /// (0,2000), (2000,2000) and (4000,500); then first becomes 4500, limit drops to 0 and the
        /// loop stops. With 2000 ids or fewer, a single call is made and its list is returned as
        /// is. An empty id list skips the loop and returns an empty list.
        /// </summary>
        public IList getLeasePayments(List<Guid> leaseIds, bool isUnitReport = false)
        {

            int first = 0;
            var limit = leaseIds.Count;
            bool isCarry = false;
            // isCarry records whether more than one batch will run. Only then are results appended
            // into dataLists instead of replacing it.
            if (leaseIds.Count > 2000)
            {
                limit = 2000;
                isCarry = true;
            }
            IList dataLists = new List<IList>();
            while (leaseIds.Count >= limit && limit != 0)
            {
                List<Guid> Ids = leaseIds.GetRange(first, limit).ToList();
                IList dataList = _dao.getLeasePayments(Ids, isUnitReport);
                if (isCarry == true)
                {
                    foreach (var data in dataList)
                    {
                        dataLists.Add(data);
                    }
                }
                else
                {
                    dataLists = dataList;
                }
                // Moves first past the batch just read and works out the next size. When fewer
                // than 2000 ids remain, limit becomes the remainder. When none remain, limit
                // becomes 0, which ends the while loop.
                first += limit;
                limit = first + 2000;
                if (limit > leaseIds.Count)
                {
                    first = limit - 2000;
                    limit = leaseIds.Count - first;
                }
                else
                {
                    limit = 2000;
                }

            }
            return dataLists;
        }

        /// <summary>
        /// Expects list to hold four sub-lists of [date, count] rows, one each for Expired,
        /// NearExpired, ToBeExpired and OnGoing. Rows with the same Kind and Month are summed into
        /// the first report added for that pair, so each kind ends up with at most one report per
        /// month.
        /// </summary>
        private void bindLeaseExpiryStatus(IList list, ref IList<LeaseReportVO> leaseReportList)
        {
            int start = 0;
            LeaseReportVO leaseReport = new LeaseReportVO();
            foreach (object[] item in (IList)list[0])
            {
                LeaseVO lease = new LeaseVO();
                start = 0;
                leaseReport = new LeaseReportVO();
                leaseReport.StartDate = Convert.ToDateTime(item[start++]);

                // The match needs both Kind and Month. An expired row and an ongoing row for the
                // same month stay as separate reports.
                if (leaseReportList.Any(o => o.Kind == LeaseReportVO.Kinds.Expired && o.Month.Equals(leaseReport.Month)))
                {
                    // start is still 1 here because the date was read first, so this reads the
                    // count column.
                    leaseReportList.First(o => o.Kind == LeaseReportVO.Kinds.Expired && o.Month.Equals(leaseReport.Month)).Count += Convert.ToInt32(item[start++]);
                }
                else
                {
                    leaseReport.Count = Convert.ToInt32(item[start++]);
                    leaseReport.Kind = LeaseReportVO.Kinds.Expired;
                    leaseReportList.Add(leaseReport);
                }
            }

            // Same merge as above for the second sub-list, tagged NearExpired.
            foreach (object[] item in (IList)list[1])
            {
                start = 0;
                leaseReport = new LeaseReportVO();
                leaseReport.StartDate = Convert.ToDateTime(item[start++]);

                if (leaseReportList.Any(o => o.Kind == LeaseReportVO.Kinds.NearExpired && o.Month.Equals(leaseReport.Month)))
                {
                    leaseReportList.First(o => o.Kind == LeaseReportVO.Kinds.NearExpired && o.Month.Equals(leaseReport.Month)).Count += Convert.ToInt32(item[start++]);
                }
                else
                {
                    leaseReport.Count = Convert.ToInt32(item[start++]);
                    leaseReport.Kind = LeaseReportVO.Kinds.NearExpired;
                    leaseReportList.Add(leaseReport);
                }
            }

            // Same merge for the third sub-list, tagged ToBeExpired.
            foreach (object[] item in (IList)list[2])
            {
                start = 0;
                leaseReport = new LeaseReportVO();
                leaseReport.StartDate = Convert.ToDateTime(item[start++]);

                if (leaseReportList.Any(o => o.Kind == LeaseReportVO.Kinds.ToBeExpired && o.Month.Equals(leaseReport.Month)))
                {
                    leaseReportList.First(o => o.Kind == LeaseReportVO.Kinds.ToBeExpired && o.Month.Equals(leaseReport.Month)).Count += Convert.ToInt32(item[start++]);
                }
                else
                {
                    leaseReport.Count = Convert.ToInt32(item[start++]);
                    leaseReport.Kind = LeaseReportVO.Kinds.ToBeExpired;
                    leaseReportList.Add(leaseReport);
                }
            }
            // Same merge for the fourth sub-list, tagged OnGoing.
            foreach (object[] item in (IList)list[3])
            {
                start = 0;
                leaseReport = new LeaseReportVO();
                leaseReport.StartDate = Convert.ToDateTime(item[start++]);

                if (leaseReportList.Any(o => o.Kind == LeaseReportVO.Kinds.OnGoing && o.Month.Equals(leaseReport.Month)))
                {
                    leaseReportList.First(o => o.Kind == LeaseReportVO.Kinds.OnGoing && o.Month.Equals(leaseReport.Month)).Count += Convert.ToInt32(item[start++]);
                }
                else
                {
                    leaseReport.Count = Convert.ToInt32(item[start++]);
                    // The report is added before its Kind is set. The Kind value still applies
                    // because the object already in the list is the one being changed.
                    leaseReportList.Add(leaseReport);
                    leaseReport.Kind = LeaseReportVO.Kinds.OnGoing;
                }
            }
            // The sorted copy replaces the caller's list through ref, ordered by StartDate across
            // all four kinds.
            leaseReportList = leaseReportList.OrderBy(o => o.StartDate).ToList();
        }

        /// <summary>
        /// Each row is [tax kind, count]. The tax kind is unboxed straight to the enum, so the
        /// column must hold the enum's underlying integer type.
        /// </summary>
        private void bindLeaseExpired(IList dataList, ref IList<RealEstateUnitVO> units)
        {
            short start = 0;
            foreach (object[] item in dataList)
            {
                start = 0;
                RealEstateUnitVO unit = new RealEstateUnitVO();
                unit.UnitType = new RealEstateTemplateVO();
                unit.UnitType.TaxKind = (RealEstateTemplateVO.TaxKinds)item[start++];
                unit.Number = Convert.ToInt32(item[start]);
                units.Add(unit);
            }
        }

        /// <summary>
        /// Each row is [unit status, tax kind, count], and each row becomes one RealEstateUnitVO
        /// whose Number holds the count.
        /// </summary>
        private IList<RealEstateUnitVO> bindUnitTaxKind(IList dataList, ref IList<RealEstateUnitVO> units)
        {
            short start = 0;
            foreach (object[] item in dataList)
            {
                start = 0;
                RealEstateUnitVO unit = new RealEstateUnitVO();
                unit.UnitType = new RealEstateTemplateVO();
                unit.Status = (RealEstateUnitVO.Statuses)item[start++];
                unit.UnitType.TaxKind = (RealEstateTemplateVO.TaxKinds)item[start++];
                unit.Number = Convert.ToInt32(item[start++]);

                units.Add(unit);
            }
            return units;
        }

        /// <summary>
        /// Each row is [unit status, count]. Number carries the count of units in that status, not
        /// a unit number.
        /// </summary>
        private IList<RealEstateUnitVO> bindUnits(IList dataList, ref IList<RealEstateUnitVO> units)
        {

            short start = 0;
            foreach (object[] item in dataList)
            {
                start = 0;
                RealEstateUnitVO unit = new RealEstateUnitVO();
                unit.Status = (RealEstateUnitVO.Statuses)item[start++];
                unit.Number = Convert.ToInt32(item[start++]);

                units.Add(unit);
            }
            return units;
        }

        /// <summary>
        /// Expects four sub-lists of [date, count, amount] rows: cash payments, collected cheques,
        /// returned cheques and lease totals including tax. The match is on Month only, so one
        /// report per month gathers all four measures. For example, a cash row of 3 / 1500 and a
        /// collected-cheque row of 2 / 800 in the same month end up in a single report.
        /// </summary>
        private void bindRentalValuelist(IList list, ref IList<LeaseReportVO> leaseReportList)
        {
            int start = 0;
            LeaseReportVO leaseReport = new LeaseReportVO();
            foreach (object[] item in (IList)list[0])
            {
                LeaseVO lease = new LeaseVO();
                start = 0;
                leaseReport = new LeaseReportVO();
                leaseReport.StartDate = Convert.ToDateTime(item[start++]);
                if (leaseReportList.Any(o => o.Month.Equals(leaseReport.Month)))
                {
                    // First is looked up twice, once per field. Both calls return the same report
                    // because nothing is added in between.
                    leaseReportList.First(o => o.Month.Equals(leaseReport.Month)).CashCount += Convert.ToInt32(item[start++]);
                    leaseReportList.First(o => o.Month.Equals(leaseReport.Month)).CashTotal += Convert.ToDecimal(item[start++]);
                }
                else
                {
                    leaseReport.CashCount = Convert.ToInt32(item[start++]);
                    leaseReport.CashTotal = Convert.ToDecimal(item[start++]);
                    leaseReportList.Add(leaseReport);
                }

            }
            // Collected cheque counts and amounts join the month's report, or start a new one if
            // no cash row existed for that month.
            foreach (object[] item in (IList)list[1])
            {
                start = 0;
                leaseReport = new LeaseReportVO();
                leaseReport.StartDate = Convert.ToDateTime(item[start++]);
                if (leaseReportList.Any(o => o.Month.Equals(leaseReport.Month)))
                {
                    leaseReportList.First(o => o.Month.Equals(leaseReport.Month)).CollectdChequeCount += Convert.ToInt32(item[start++]);
                    leaseReportList.First(o => o.Month.Equals(leaseReport.Month)).CollectdChequeAmountPaid += Convert.ToDecimal(item[start++]);
                }
                else
                {
                    leaseReport.CollectdChequeCount = Convert.ToInt32(item[start++]);
                    leaseReport.CollectdChequeAmountPaid = Convert.ToDecimal(item[start++]);
                    leaseReportList.Add(leaseReport);
                }
            }

            // Returned cheques are merged the same way.
            foreach (object[] item in (IList)list[2])
            {
                start = 0;
                leaseReport = new LeaseReportVO();
                leaseReport.StartDate = Convert.ToDateTime(item[start++]);
                if (leaseReportList.Any(o => o.Month.Equals(leaseReport.Month)))
                {
                    leaseReportList.First(o => o.Month.Equals(leaseReport.Month)).ReturnedChequeCount += Convert.ToInt32(item[start++]);
                    leaseReportList.First(o => o.Month.Equals(leaseReport.Month)).ReturnedChequeAmount += Convert.ToDecimal(item[start++]);
                }
                else
                {
                    leaseReport.ReturnedChequeCount = Convert.ToInt32(item[start++]);
                    leaseReport.ReturnedChequeAmount = Convert.ToDecimal(item[start++]);
                    leaseReportList.Add(leaseReport);
                }
            }

            // Lease totals including tax are merged the same way.
            foreach (object[] item in (IList)list[3])
            {
                start = 0;
                leaseReport = new LeaseReportVO();
                leaseReport.StartDate = Convert.ToDateTime(item[start++]);
                if (leaseReportList.Any(o => o.Month.Equals(leaseReport.Month)))
                {
                    leaseReportList.First(o => o.Month.Equals(leaseReport.Month)).LeaseTotalIncludingTaxCount += Convert.ToInt32(item[start++]);
                    leaseReportList.First(o => o.Month.Equals(leaseReport.Month)).LeaseTotalIncludingTax += Convert.ToDecimal(item[start++]);
                }
                else
                {
                    leaseReport.LeaseTotalIncludingTaxCount = Convert.ToInt32(item[start++]);
                    leaseReport.LeaseTotalIncludingTax = Convert.ToDecimal(item[start++]);
                    leaseReportList.Add(leaseReport);
                }
            }

            // Reassigned through ref, so the caller sees the month reports sorted by StartDate.
            leaseReportList = leaseReportList.OrderBy(o => o.StartDate).ToList();

        }

        /// <summary>
        /// Writes only the Classification column through the DAO, without validation, vouchers or
        /// the unit status changes done by Persist.
        /// </summary>
        public string LeaseUpdateClassification(LeaseVO lease)
        {
            return _dao.Update(lease, "Classification", lease.Classification);
        }

        public string Delete(LeaseVO lease)
        {
            // A lease that still has an amortization cannot be deleted. The amortization has to be
            // removed first, and the exception carries its name.
            if (lease.Amortization != null)
            {
                throw new BEException(lease.Amortization.Name, BEException.MessageNumber.DeleteAmortizationFirst);
            }
            // Before deleting, the units are released to Available and the voucher collection is
            // emptied. The lease is then merged so these changes are saved before the delete.
            if (lease.Vouchers.Count > 0 || lease.RealEstateUnit.Status != RealEstateUnitVO.Statuses.Available || lease.Amortization != null)
            {
                SetLeaseUnitTo(ref lease, RealEstateUnitVO.Statuses.Available);
                int lastIndex = lease.Vouchers.Count - 1;
                if (lastIndex > -1)
                {
                    // Removes from the last index down to 0, so earlier indexes stay valid while
                    // items are removed.
                    for (int i = lastIndex; i > -1; i--)
                    {
                        lease.Vouchers.Remove(lease.Vouchers[i]);
                    }
                }
                _dao.Merge(lease);
            }
            return _dao.Delete(lease);
        }

        /// <summary>
        /// An explicit setStatus wins. Otherwise New maps to Reserved, Current maps to Rented, and
        /// every other status, such as UnderDemolition, maps to Available. The same status goes to
        /// the main unit and to every unit in LeaseUnits.
        /// </summary>
        private void SetLeaseUnitTo(ref LeaseVO lease, RealEstateUnitVO.Statuses? setStatus = null)
        {
            RealEstateUnitVO.Statuses toStatus = RealEstateUnitVO.Statuses.Available;
            if (setStatus != null)
                toStatus = (RealEstateUnitVO.Statuses)setStatus;
            else if (lease.Status == LeaseVO.Statuses.New)
                toStatus = RealEstateUnitVO.Statuses.Reserved;
            else if (lease.Status == LeaseVO.Statuses.Current)
                toStatus = RealEstateUnitVO.Statuses.Rented;
            lease.RealEstateUnit.Status = toStatus;
            // UnitsName is rebuilt from scratch. Each name is preceded by " , ", so units A and B
            // give " , A , B".
            lease.UnitsName = "";
            for (int i = 0; i < lease.LeaseUnits.Count; i++)
            {
                lease.UnitsName += " , " + lease.LeaseUnits[i].Unit.Name;
                lease.LeaseUnits[i].Unit.Status = toStatus;

            }
        }

        /// <summary>
        /// Fills a fresh code and number, defaults to a yearly rental, and sets EndDate 364 days
        /// after StartDate, so DaysNumber comes out as 364.
        /// </summary>
        public LeaseVO GetNewLease()
        {
            LeaseVO lease = new LeaseVO();
            getLastCodeNumber(ref lease);
            lease.RentalKind = RentPriceVO.RentalKinds.Yearly;
            lease.EndDate = lease.StartDate.AddDays(364);
            lease.DaysNumber = (lease.EndDate - lease.StartDate).Days;
            return lease;
        }

        /// <summary>
        /// Starts from the last stored code, then applies StringLib.GetLastDigit again until
        /// isCodeExist reports no clash with a stored lease.
        /// </summary>
        private void getLastCodeNumber(ref Data.VO.RealEstate.LeaseVO lease)
        {
            lease.Code = _dao.GetLastCode(lease.GetType());
            lease.Number = _dao.GetLastNumber();
            lease.Code = Tools.StringLib.GetLastDigit(lease.Code);
            while (_dao.isCodeExist(lease))
            {
                lease.Code = Tools.StringLib.GetLastDigit(lease.Code);
            }
        }

        /// <summary>
        /// Fills payment totals on each lease in place, working from rows whose first column is the
        /// lease Id.
        /// </summary>
        public void getLeasePayments(ref IList<LeaseVO> leases)
        {
            List<Guid> Ids = leases.Select(o => o.Id).ToList();
            foreach (LeaseVO lease in leases)
            {
                int i = 0;
                int leaseIndex = 0;
                foreach (object[] item in (IList)null)
                {
                    i = 1;
                    Guid id = (Guid)item[0];
                    // Single throws if no lease, or more than one lease, in the list has the row's
                    // Id.
                    leaseIndex = leases.IndexOf(leases.Single(o => o.Id == (Guid)item[0]));

                    leases[leaseIndex].PaymentCashCount = Convert.ToInt32(item[i++]);
                    leases[leaseIndex].CashTotal = Convert.ToDecimal(item[i++]);
                    leases[leaseIndex].PaymentChequeCount = Convert.ToInt32(item[i++]);
                    leases[leaseIndex].ChequeTotal = Convert.ToDecimal(item[i++]);
                    leases[leaseIndex].ReturnedChequeCount = Convert.ToDecimal(item[i++]);
                    leases[leaseIndex].ReturnedChequeAmount = Convert.ToDecimal(item[i++]);
                    leases[leaseIndex].PDCCount = Convert.ToDecimal(item[i++]);
                    leases[leaseIndex].PDCAmountLeft = Convert.ToDecimal(item[i++]);
                    leases[leaseIndex].CollectdChequeCount = Convert.ToDecimal(item[i++]);
                    leases[leaseIndex].CollectdChequeAmountPaid = Convert.ToDecimal(item[i++]);
                }
            }
        }

        /// <summary>
        /// Returns the part of RentalValue not yet earned, according to the setting's
        /// UnearnedRevenueKind. The setting is loaded lazily into the static cache. NoDistribution
        /// returns 0 before any calculation, and Full returns the whole RentalValue. Because the
        /// calculation runs through CalculateDailyRentalFee, DaysNumber must not be zero.
        /// </summary>
        public decimal GetUnearnedRevenueAmount(ref LeaseVO lease)
        {
            if (_realEstateSetting == null)
            {
                GetRealEstateSetting();
            }
            if (_realEstateSetting.UnearnedRevenueKind == RealEstateSettingVO.UnearnedRevenueKinds.NoDistribution)
                return 0;
            CalculateDailyRentalFee(ref lease);
            if (_realEstateSetting.UnearnedRevenueKind == RealEstateSettingVO.UnearnedRevenueKinds.CurrentMonth)
            {
                // Earned days run from the start day to the last day of its month. A lease
                // starting on the 10th of a 31-day month earns 21 days. With DaysNumber 364, the
                // result is DailyRentalFee × 343.
                DateTime monthEnd = new DateTime(lease.StartDate.Year, lease.StartDate.Month, DateTime.DaysInMonth(lease.StartDate.Year, lease.StartDate.Month));
                DateTime date = new DateTime(lease.StartDate.Year, lease.StartDate.Month, lease.StartDate.Day);
                this.earnedDaysNumber = (monthEnd - date).Days;
            }
            else if (_realEstateSetting.UnearnedRevenueKind == RealEstateSettingVO.UnearnedRevenueKinds.Full)
                return lease.RentalValue;
            else if (_realEstateSetting.UnearnedRevenueKind == RealEstateSettingVO.UnearnedRevenueKinds.CurrentYear)
            {
                // For CurrentYear, the unearned days are those after the current financial year's
                // end. If the lease ends on or before that date, nothing is unearned.
                DateTime yearEnd = new FinancialYearDAO().GetCurrentFinancialYearEnd();
                int leaseDaysNumber = (lease.EndDate - lease.StartDate).Days;
                this.unEarnedDaysNumber = (lease.EndDate - yearEnd).Days;
                if (this.unEarnedDaysNumber <= 0)
                    return 0;

                // Caps the unearned days at the lease length. This covers leases that start after
                // the financial year end, where EndDate minus yearEnd is longer than the lease.
                if (leaseDaysNumber <= unEarnedDaysNumber)
                    return lease.DailyRentalFee * leaseDaysNumber;
                return lease.DailyRentalFee * unEarnedDaysNumber;
            }

            // Reached by CurrentMonth and by any kind not handled above, using earnedDaysNumber as
            // last set on this instance. A lease shorter than its earned days gives 0.
            if (lease.DaysNumber > earnedDaysNumber)
                return lease.DailyRentalFee * (lease.DaysNumber - earnedDaysNumber);
            else
                return 0;
        }

        /// <summary>
        /// RentalValue / DaysNumber, rounded to AppBaseEntity.Fraction decimals. decimal.Round
        /// without a mode uses banker's rounding. A DaysNumber of zero throws
        /// DivideByZeroException. For example, 36400 over 364 days gives 100.
        /// </summary>
        public void CalculateDailyRentalFee(ref LeaseVO lease)
        {
            lease.DailyRentalFee = (lease.RentalValue / lease.DaysNumber);
            lease.DailyRentalFee = decimal.Round(lease.DailyRentalFee, AppBaseEntity.Fraction);
        }

        /// <summary>
        /// Each row starts from GetNewLease, so a fresh code and number are fetched, and then its
        /// values are overwritten by the row's values. The returned text counts all rows in the
        /// table. An exception from any row stops the loop, after the earlier rows have already
        /// gone through Persist.
        /// </summary>
        public string ImportFromExcel(DataTable dataTable)
        {
            RealEstateUnitDAO _realEstateUnitDAOr = new RealEstateUnitDAO();
            CustomerSupplierDAO _customerSupplierDAOr = new CustomerSupplierDAO();
            foreach (DataRow row in dataTable.Rows)
            {
                LeaseVO lease = GetNewLease();
                lease.RentalValue = Convert.ToDecimal(row["RentalValue"]);
                // A blank Insurance cell becomes zero instead of failing in Convert.ToDecimal.
                if (string.IsNullOrEmpty(Convert.ToString(row["Insurance"])))
                {
                    lease.Insurance = decimal.Zero;
                }
                else
                {
                    lease.Insurance = Convert.ToDecimal(row["Insurance"]);
                }
                lease.Note = row["Note"].ToString();
                // Enum.Parse throws if the cell text is not a RentalKinds name or number.
                lease.RentalKind = (RentPriceVO.RentalKinds)Enum.Parse(typeof(RentPriceVO.RentalKinds), row["RentalKind"].ToString());

                lease.StartDate = Convert.ToDateTime(row["StartDate"]);
                lease.EndDate = Convert.ToDateTime(row["EndDate"]);
                lease.DaysNumber = (lease.EndDate - lease.StartDate).Days;
                // The daily fee is left unrounded here, unlike in CalculateDailyRentalFee. A row
                // whose EndDate equals its StartDate divides by zero.
                lease.DailyRentalFee = lease.RentalValue / lease.DaysNumber;
                lease.RealEstateUnit = _realEstateUnitDAOr.GetRealEstateUnitByCode(row["UnitCode"].ToString());
                lease.Tenant = _customerSupplierDAOr.GetBy(CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.ChildNode, row["TenantCode"].ToString());
                // The generated code is replaced by the sheet's code. LeaseValidation still
                // rejects it if that code already exists.
                lease.Code = Convert.ToString(row["Code"]);
                lease.ContractDate = Convert.ToDateTime(row["ContractDate"]);
                lease.ManagementRevenueValue = Convert.ToDecimal(row["ManagementRevenueValue"]);
                lease.OtherFee = Convert.ToDecimal(row["OtherFee"]);
                Persist(lease);
            }
            return String.Format("{0} have been imported", dataTable.Rows.Count);
        }

        /// <summary>
        /// Builds an unsaved renewal that follows a lease which is UnderDemolition; any other
        /// status throws CloneApprovedLease. The caller has to persist the result.
        /// </summary>
        public LeaseVO LeaseClone(LeaseVO lease)
        {
            if (lease.Status != LeaseVO.Statuses.UnderDemolition)
            {
                throw new BEException(lease.Code, BEException.MessageNumber.CloneApprovedLease);

            }
            LeaseVO newLease = GetNewLease();
            // The new term starts the day after the old end and lasts the old DaysNumber. At a
            // daily fee of 100 over 364 days, RentalValue becomes 36400.
            newLease.StartDate = lease.EndDate.AddDays(1);
            newLease.EndDate = newLease.StartDate.AddDays(lease.DaysNumber);
            newLease.DaysNumber = (newLease.EndDate - newLease.StartDate).Days;
            newLease.DailyRentalFee = lease.DailyRentalFee;
            newLease.RentalValue = newLease.DailyRentalFee * newLease.DaysNumber;
            newLease.ManagementRevenueValue = lease.ManagementRevenueValue;
            newLease.Tenant = lease.Tenant;
            newLease.RealEstateUnit = lease.RealEstateUnit;
            // Whether the old insurance was returned decides, in CreateLeaseEntryVoucher, whether
            // the renewal's entry voucher credits insurance again.
            newLease.IsPreviousInsuranceReturn = lease.IsInsuranceReturn;
            newLease.Insurance = lease.Insurance;
            newLease.OtherFee = lease.OtherFee;
            newLease.RentalKind = lease.RentalKind;
            newLease.Kind = LeaseVO.Kinds.Renewal;

            newLease.IsMultiUnits = lease.IsMultiUnits;
            newLease.LeaseUnits = lease.LeaseUnits;
            newLease.ManagementTaxAccount = lease.ManagementTaxAccount;
            newLease.ManagementTaxAmount = lease.ManagementTaxAmount;
            newLease.ManagementTaxPercentage = lease.ManagementTaxPercentage;
            newLease.ManagementTax = lease.ManagementTax;

            newLease.PropertyTaxAccount = lease.PropertyTaxAccount;
            newLease.PropertyTaxAmount = lease.PropertyTaxAmount;
            newLease.PropertyTaxPercentage = lease.PropertyTaxPercentage;
            newLease.PropertyTax = lease.PropertyTax;
            return newLease;
        }

        /// <summary>
        /// Runs the save pipeline in a fixed order. Validation comes first, so a failing check
        /// throws before any voucher or amortization is touched. The entry voucher is built before
        /// the amortization and the check-out voucher, because getRevenueOrOwnerAccount reads the
        /// entry voucher's lines. Unit statuses are set just before the merge.
        /// </summary>
        public string Persist(LeaseVO lease)
        {
            RealEstateSettingVO realEstateSetting = _daoRealEstateSetting.GetRealEstateSetting();
            LeaseValidation(lease);

            CreateLeaseEntryVoucher(lease);
            // A check-out voucher is built only once. A lease that already has one keeps it
            // unchanged on later saves.
            if (lease.Status == LeaseVO.Statuses.UnderDemolition && lease.EntryVoucherCheckOut == null)
            {
                CreateCheckOutEntryVoucher(lease, realEstateSetting);

            }
            CreateLeaseAmortization(lease, realEstateSetting);
            SetLeaseUnitTo(ref lease);
            return _dao.Merge(lease);
        }

        /// <summary>
        /// Clears the static cache so the next GetUnearnedRevenueAmount reloads the setting. The
        /// change affects every instance.
        /// </summary>
        public void ResetLeaseSetting()
        {
            _realEstateSetting = null;
        }

        /// <summary>
        /// Loads the setting from the DAO only when the static cache is empty. It is also called by
        /// the static field initializer, so the first use of LeaseBE reads the setting once.
        /// </summary>
        private static RealEstateSettingVO GetRealEstateSetting()
        {
            if (_realEstateSetting == null)
            {
                _realEstateSetting = new RealEstateSettingDAO().GetRealEstateSetting();
            }
            return _realEstateSetting;
        }

        /// <summary>
        /// Splits BalanceCheckOut into an earned part and an unearned part at check-out.
        /// CheckOutDate must have a value. For CurrentMonth or Full, earned covers the days left in
        /// the checkout month, or up to EndDate if the lease ends earlier in that month. A
        /// check-out on the 10th of a 30-day month with a later EndDate gives 20 days.
        /// </summary>
        private void CalcDebitCheckout(ref decimal unearnedBalance, ref decimal earnedBalance, LeaseVO lease, RealEstateSettingVO realEstateSetting)
        {

            if (realEstateSetting.UnearnedRevenueKind == RealEstateSettingVO.UnearnedRevenueKinds.CurrentMonth || realEstateSetting.UnearnedRevenueKind == RealEstateSettingVO.UnearnedRevenueKinds.Full)
            {
                int days = 0;
                DateTime monthEnd = new DateTime(lease.CheckOutDate.Value.Year, lease.CheckOutDate.Value.Month, DateTime.DaysInMonth(lease.CheckOutDate.Value.Year, lease.CheckOutDate.Value.Month));

                if (lease.EndDate.Date < monthEnd)
                    days = (lease.EndDate - lease.CheckOutDate.Value).Days;
                else
                    days = DateTime.DaysInMonth(lease.CheckOutDate.Value.Year, lease.CheckOutDate.Value.Month) - lease.CheckOutDate.Value.Day;
                earnedBalance = lease.DailyRentalFee * days;
                unearnedBalance = lease.BalanceCheckOut - earnedBalance;
            }
            else if (realEstateSetting.UnearnedRevenueKind == RealEstateSettingVO.UnearnedRevenueKinds.CurrentYear)
            {
                // For CurrentYear, the days run to the financial year end that applies to the
                // lease's start date. A negative count means that year has already ended, and the
                // whole balance is treated as earned.
                int days = (new FinancialYearDAO().GetLeaseFinancialYearEnd(lease.StartDate) - lease.CheckOutDate.Value).Days;
                if (days < 0)
                {
                    earnedBalance = lease.BalanceCheckOut;
                    unearnedBalance = 0;
                }
                else
                {
                    earnedBalance = lease.DailyRentalFee * days;
                    unearnedBalance = lease.BalanceCheckOut - earnedBalance;
                }
            }
            else
            {
                // Any other kind leaves unearnedBalance as passed in, which is 0 from the caller,
                // so the whole balance counts as earned.
                earnedBalance = lease.BalanceCheckOut;
            }
        }

        /// <summary>
        /// Rebuilds the check-out entry voucher from the lease's check-out values. Zero-amount
        /// lines are dropped at the end. A voucher left with no lines is unposted and detached;
        /// otherwise it is saved with cascade.
        /// </summary>
        private void CreateCheckOutEntryVoucher(LeaseVO lease, RealEstateSettingVO realEstateSetting)
        {
            if (lease.Status == LeaseVO.Statuses.New)
                return;
            VoucherBE voucherBE = new VoucherBE();
            if (lease.EntryVoucherCheckOut == null)
            {
                // The voucher properties are chosen in order: the check-out property, then the
                // ordinary entry voucher property, then the default entry-voucher property.
                VoucherPropertiesVO voucherProperty = _daoRealEstateSetting.GetRealEstateSetting().EntryVoucherPropertyCheckOut;
                if (voucherProperty == null)
                    voucherProperty = _daoRealEstateSetting.GetRealEstateSetting().EntryVoucherProperty;
                if (voucherProperty == null)
                    voucherProperty = new VoucherPropertiesDAO().GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher);
                lease.EntryVoucherCheckOut = voucherBE.GetNewVoucher(VoucherVO.VoucherKinds.EntryVoucher, voucherProperty);
            }
            else if (lease.EntryVoucherCheckOut.LocalTotal > decimal.Zero && lease.EntryVoucherCheckOut.LocalTotal == lease.BalanceCheckOut)
            {
                lease.EntryVoucherCheckOut.VoucherItems = lease.EntryVoucherCheckOut.VoucherItems.Where(o => o.Id != Guid.Empty).ToList();
                return;
            }
            lease.EntryVoucherCheckOut.VoucherItems.Clear();

            lease.EntryVoucherCheckOut.Note = lease.CheckOutNote;
            lease.EntryVoucherCheckOut.SpecialNumber = lease.Code;
            // Other charges: debit the tenant, credit the other-fee account.
            VoucherItemVO item = new VoucherItemVO();
            item.Account = lease.TenantAccount;
            item.CustomerSupplier = lease.Tenant;
            item.InputDebit = lease.CheckOuOtherCharge;
            item.Note = lease.CheckOutNote;
            lease.EntryVoucherCheckOut.VoucherItems.Add(item);

            item = new VoucherItemVO();
            item.Account = lease.OtherFeeAccount;
            item.InputCredit = lease.CheckOuOtherCharge;
            item.Note = lease.CheckOutNote;
            lease.EntryVoucherCheckOut.VoucherItems.Add(item);

            // A returned insurance moves from the insurance account back to the tenant.
            if (lease.IsInsuranceReturn)
            {
                item = new VoucherItemVO();
                item.Account = lease.InsuranceAccount;
                item.InputDebit = lease.InsuranceReturn;
                item.Note = lease.CheckOutNote;
                lease.EntryVoucherCheckOut.VoucherItems.Add(item);

                item = new VoucherItemVO();
                item.Account = lease.TenantAccount;
                item.CustomerSupplier = lease.Tenant;
                item.InputCredit = lease.InsuranceReturn;
                item.Note = lease.CheckOutNote;
                lease.EntryVoucherCheckOut.VoucherItems.Add(item);
            }
            // The discount is taken from the same revenue or owner account that the lease entry
            // voucher used, and credited to the tenant.
            item = new VoucherItemVO();
            KeyValuePair<AccountVO, CustomerSupplierVO> revenueOrOwner;
            revenueOrOwner = getRevenueOrOwnerAccount(lease);
            item.Account = revenueOrOwner.Key;
            item.CustomerSupplier = revenueOrOwner.Value;
            item.InputDebit = lease.Discount;
            item.Note = lease.CheckOutNote;
            lease.EntryVoucherCheckOut.VoucherItems.Add(item);

            item = new VoucherItemVO();
            item.Account = lease.TenantAccount;
            item.CustomerSupplier = lease.Tenant;
            item.InputCredit = lease.Discount;
            item.Note = lease.CheckOutNote;
            lease.EntryVoucherCheckOut.VoucherItems.Add(item);

            // CheckoutAdjustment is a tolerance around zero. With a value of 5, a balance of 3 or
            // -3 adds no balance lines. A positive balance is credited to the tenant and split
            // between unearned and earned debits, which sum to the balance, so the voucher
            // balances.
            if (lease.BalanceCheckOut > realEstateSetting.CheckoutAdjustment)
            {
                decimal unearnedBalance = 0;
                decimal earnedBalance = 0;
                CalcDebitCheckout(ref unearnedBalance, ref earnedBalance, lease, realEstateSetting);
                item = new VoucherItemVO();
                item.Account = lease.UnearnedRevenue;
                item.InputDebit = unearnedBalance;
                item.Note = lease.CheckOutNote;
                lease.EntryVoucherCheckOut.VoucherItems.Add(item);

                item = new VoucherItemVO();
                revenueOrOwner = getRevenueOrOwnerAccount(lease);
                item.Account = revenueOrOwner.Key;
                item.CustomerSupplier = revenueOrOwner.Value;
                item.InputDebit = earnedBalance;
                item.Note = lease.CheckOutNote;
                lease.EntryVoucherCheckOut.VoucherItems.Add(item);

                item = new VoucherItemVO();
                item.Account = lease.TenantAccount;
                item.CustomerSupplier = lease.Tenant;
                item.InputCredit = lease.BalanceCheckOut;
                item.Note = lease.CheckOutNote;
                lease.EntryVoucherCheckOut.VoucherItems.Add(item);
            }
            else if (lease.BalanceCheckOut < -realEstateSetting.CheckoutAdjustment)
            {

                item = new VoucherItemVO();
                item.Account = lease.TenantAccount;
                item.CustomerSupplier = lease.Tenant;
                item.InputDebit = Math.Abs(lease.BalanceCheckOut);
                item.Note = lease.CheckOutNote;
                lease.EntryVoucherCheckOut.VoucherItems.Add(item);

                item = new VoucherItemVO();
                revenueOrOwner = getRevenueOrOwnerAccount(lease);
                item.Account = revenueOrOwner.Key;
                item.CustomerSupplier = revenueOrOwner.Value;
                item.InputCredit = Math.Abs(lease.BalanceCheckOut);
                item.Note = lease.CheckOutNote;
                lease.EntryVoucherCheckOut.VoucherItems.Add(item);
            }

            lease.EntryVoucherCheckOut.IsCascadeSave = true;
            // Lines whose debit plus credit is not above zero are dropped. For example, a discount
            // of 0 adds no lines.
            lease.EntryVoucherCheckOut.VoucherItems = lease.EntryVoucherCheckOut.VoucherItems.Where(o => o.InputCredit + o.InputDebit > decimal.Zero).ToList();

            if (lease.EntryVoucherCheckOut.VoucherItems.Count == 0)
            {
                voucherBE.voucherUnpost(lease.EntryVoucherCheckOut);
                lease.EntryVoucherCheckOut.Lease = null;
                lease.EntryVoucherCheckOut = null;
            }
            else
            {
                voucherBE.PersistVoucher(lease.EntryVoucherCheckOut);
            }
        }

        /// <summary>
        /// Does nothing unless the setting distributes unearned revenue. A current lease with
        /// unearned revenue and no amortization gets a new child amortization under the real
        /// estate's parent, and the parent is created first if missing. A lease under demolition
        /// has its amortization stopped at CheckOutDate.
        /// </summary>
        private void CreateLeaseAmortization(LeaseVO lease, RealEstateSettingVO realEstateSetting)
        {
            if (!realEstateSetting.DistributeUnearnedRevenue)
                return;
            AmortizationBE amortizationBE = new Business.FixedAsset.AmortizationBE();
            AmortizationVO parentAmortization = new AmortizationVO();
            if (lease.Status == LeaseVO.Statuses.Current)
            {
                if (lease.UnearnedRevenueAmount != 0 && lease.Amortization == null)
                {
                    if (lease.Amortization == null)
                    {
                        parentAmortization = amortizationBE.GetAmortizationByRealEstateId(lease.RealEstateUnit.RealEstate.Id);
                    }
                    else
                    {
                        parentAmortization = lease.Amortization.Parent;
                    }
                    // A new parent is persisted and then reloaded by its code, so that the child
                    // hangs under the stored instance.
                    if (parentAmortization == null)
                    {
                        parentAmortization = amortizationBE.GetNewAmortization(null);
                        parentAmortization.LocalName = lease.RealEstateUnit.RealEstate.LocalName;
                        parentAmortization.EnglishName = lease.RealEstateUnit.RealEstate.EnglishName;
                        parentAmortization.NodeType = AmortizationVO.NodeTypes.ChildNode;
                        parentAmortization.RealEstate = lease.RealEstateUnit.RealEstate;
                        amortizationBE.Persist(parentAmortization);
                        parentAmortization = amortizationBE.GetAmortizationBy(parentAmortization.Code);
                    }

                    lease.Amortization = amortizationBE.GetNewAmortization(parentAmortization);
                    lease.Amortization.LocalName = "lease Code " + lease.Code + " / Unit " + lease.RealEstateUnit.LocalName;
                    lease.Amortization.EnglishName = "lease Code " + lease.Code + " / Unit " + lease.RealEstateUnit.EnglishName;
                    // The schedule covers the whole RentalValue, starting with the earned amount
                    // already counted. Each period moves revenue from the unearned account (debit)
                    // to property revenue (credit).
                    lease.Amortization.Amount = lease.RentalValue;
                    lease.Amortization.PreviousdepreciatedAmount = lease.EarnedRevenueAmount;
                    lease.Amortization.StartingDate = lease.StartDate;
                    lease.Amortization.DepreciateToDate = lease.EndDate;
                    lease.Amortization.FirstDepreciation = getLeaseUnearnedDate(lease, realEstateSetting);
                    lease.Amortization.AccountDebit = lease.UnearnedRevenue;
                    lease.Amortization.AccountCredit = lease.PropertyRevenue;
                    lease.Amortization.Lease = lease;
                    lease.Amortization = lease.Amortization;
                    // Only PrePersist is called here. The amortization stays attached to the lease
                    // that Persist merges afterwards.
                    amortizationBE.PrePersist(lease.Amortization);
                }
            }
            else if (lease.Status == LeaseVO.Statuses.UnderDemolition && lease.UnearnedRevenueAmount != 0 && lease.Amortization != null)
            {
                lease.Amortization.IsStopped = true;
                // The cast requires CheckOutDate to have a value. LeaseValidation keeps it only
                // for leases under demolition, which is the only case that reaches this line.
                lease.Amortization.StoppedDate = (DateTime)lease.CheckOutDate;
                amortizationBE.PrePersist(lease.Amortization);
            }
        }

        /// <summary>
        /// Runs only for current leases. It reuses the existing entry voucher, or creates one from
        /// the settings' property or the default, clears its lines and rebuilds them all from the
        /// lease's current values. This way a resave reflects changed amounts instead of adding
        /// duplicate lines.
        /// </summary>
        private void CreateLeaseEntryVoucher(LeaseVO lease)
        {
            if (lease.Status != LeaseVO.Statuses.Current)
                return;
            VoucherBE voucherBE = new VoucherBE();
            if (lease.EntryVoucher == null)
            {
                VoucherPropertiesVO voucherProperty = _daoRealEstateSetting.GetRealEstateSetting().EntryVoucherProperty;
                if (voucherProperty == null)
                    voucherProperty = new VoucherPropertiesDAO().GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher);
                lease.EntryVoucher = voucherBE.GetNewVoucher(VoucherVO.VoucherKinds.EntryVoucher, voucherProperty);
            }
            lease.EntryVoucher.VoucherItems.Clear();
            string leaseNote = "";
            // When the right-to-left flag is set, the note is written in Arabic with the same
            // fields; otherwise it is in English. The same choice repeats for every line's note.
            if (AppBaseEntity.RightToLeft)
                leaseNote = "كود العقد :" + lease.Code + ",كود الوحده:" + lease.RealEstateUnit.Code + ", إسم الوحده:" + lease.RealEstateUnit.Name + ", إسم المستأجر:" + lease.Tenant.Name;
            else
                leaseNote = "lease Code :" + lease.Code + ",Unit Code:" + lease.RealEstateUnit.Code + ", Unit Name:" + lease.RealEstateUnit.Name + ", Tenant Name:" + lease.Tenant.Name;

            bool withInsurance = true;

            // A renewal whose previous insurance was not returned does not credit insurance again.
            if (lease.Kind == LeaseVO.Kinds.Renewal && !lease.IsPreviousInsuranceReturn)
            {
                withInsurance = false;
            }

            // The voucher is dated by the contract date, not the lease start date.
            lease.EntryVoucher.VoucherDate = lease.ContractDate;
            lease.EntryVoucher.Note = lease.EntryVoucherNote;
            lease.EntryVoucher.SpecialNumber = lease.Code;

            VoucherItemVO item = new VoucherItemVO();
            item.Account = lease.TenantAccount;
            item.CustomerSupplier = lease.Tenant;
            if (withInsurance)
                item.InputDebit = lease.FinalTotal;
            else
                item.InputDebit = lease.FinalTotal;
            if (AppBaseEntity.RightToLeft)
                item.Note = leaseNote + ", حساب: " + item.Account?.Name;
            else
                item.Note = leaseNote + ", Account: " + item.Account?.Name;
            lease.EntryVoucher.VoucherItems.Add(item);

            item = new VoucherItemVO();
            // For owner-held property, the earned revenue is credited to the owner's account with
            // the owner as the customer. Otherwise it goes to property revenue.
            // getRevenueOrOwnerAccount later inspects this line to choose accounts at check-out.
            if (lease.RealEstateUnit.RealEstate.Kind == RealEstateVO.Kinds.CustomerSupplierOwner)
            {
                item.Account = lease.PropertyOwner;
                item.CustomerSupplier = lease.RealEstateUnit.RealEstate.CustomerSupplierOwner;
            }
            else
                item.Account = lease.PropertyRevenue;
            item.InputCredit = lease.EarnedRevenueAmount;
            if (AppBaseEntity.RightToLeft)

                item.Note = leaseNote + ", حساب: " + item.Account?.Name;
            else
                item.Note = leaseNote + ", Account: " + item.Account?.Name;
            lease.EntryVoucher.VoucherItems.Add(item);

            item = new VoucherItemVO();
            item.Account = lease.UnearnedRevenue;
            item.InputCredit = lease.UnearnedRevenueAmount;

            if (AppBaseEntity.RightToLeft)
                item.Note = leaseNote + ", حساب: " + item.Account?.Name;
            else
                item.Note = leaseNote + ", Account: " + item.Account?.Name;
            lease.EntryVoucher.VoucherItems.Add(item);

            if (withInsurance)
            {
                item = new VoucherItemVO();
                item.Account = lease.InsuranceAccount;
                item.InputCredit = lease.Insurance;
                if (AppBaseEntity.RightToLeft)
                    item.Note = leaseNote + ", حساب: " + item.Account?.Name;
                else
                    item.Note = leaseNote + ", Account: " + item.Account?.Name;
                lease.EntryVoucher.VoucherItems.Add(item);
            }

            item = new VoucherItemVO();
            item.Account = lease.ManagementRevenue;
            item.InputCredit = lease.ManagementRevenueValue;
            if (AppBaseEntity.RightToLeft)
                item.Note = leaseNote + ", حساب: " + item.Account?.Name;
            else
                item.Note = leaseNote + ", Account: " + item.Account?.Name;
            lease.EntryVoucher.VoucherItems.Add(item);

            item = new VoucherItemVO();
            item.Account = lease.OtherFeeAccount;
            item.InputCredit = lease.OtherFee;
            if (AppBaseEntity.RightToLeft)
                item.Note = leaseNote + ", حساب: " + item.Account?.Name;
            else
                item.Note = leaseNote + ", Account: " + item.Account?.Name;
            lease.EntryVoucher.VoucherItems.Add(item);

            // Tax lines are added only when a tax account is set. The tenant debit further down
            // always includes both tax amounts, and is dropped by the zero filter only if they sum
            // to zero.
            if (lease.PropertyTaxAccount != null)
            {
                item = new VoucherItemVO();
                item.Account = lease.PropertyTaxAccount;
                item.InputCredit = lease.PropertyTaxAmount;
                if (AppBaseEntity.RightToLeft)
                    item.Note = leaseNote + ", حساب: " + item.Account?.Name;
                else
                    item.Note = leaseNote + ", Account: " + item.Account?.Name;
                lease.EntryVoucher.VoucherItems.Add(item);
            }

            if (lease.ManagementTaxAccount != null)
            {
                item = new VoucherItemVO();
                item.Account = lease.ManagementTaxAccount;
                item.InputCredit = lease.ManagementTaxAmount;
                if (AppBaseEntity.RightToLeft)
                    item.Note = leaseNote + ", حساب: " + item.Account?.Name;
                else
                    item.Note = leaseNote + ", Account: " + item.Account?.Name;
                lease.EntryVoucher.VoucherItems.Add(item);
            }

            item = new VoucherItemVO();
            item.Account = lease.TenantAccount;
            item.CustomerSupplier = lease.Tenant;
            item.InputDebit = lease.PropertyTaxAmount + lease.ManagementTaxAmount;
            if (AppBaseEntity.RightToLeft)
                item.Note = leaseNote + ", حساب: " + item.Account?.Name;
            else
                item.Note = leaseNote + ", Account: " + item.Account?.Name;
            lease.EntryVoucher.VoucherItems.Add(item);


            lease.EntryVoucher.IsCascadeSave = true;
            // The zero-amount filter runs before the null-account check, so a missing account only
            // fails when its line carries an amount.
            lease.EntryVoucher.VoucherItems = lease.EntryVoucher.VoucherItems.Where(o => o.InputCredit + o.InputDebit > decimal.Zero).ToList();
            if (lease.EntryVoucher.VoucherItems.Any(o => o.Account == null))
            {
                // The code is read before the voucher reference may be cleared, so the exception
                // can still name it. A voucher that was never saved is detached so it is not
                // merged with the lease.
                string voucherCode = lease.EntryVoucher.Code.ToString();
                if (lease.EntryVoucher.Id == Guid.Empty)
                {
                    lease.EntryVoucher = null;
                }
                throw new BEException(voucherCode, BEException.MessageNumber.AccountNotFound);

            }
            // A voucher whose lines all filtered out is unposted and removed from the lease
            // instead of being saved empty.
            if (lease.EntryVoucher.VoucherItems.Count == 0)
            {
                voucherBE.voucherUnpost(lease.EntryVoucher);
                lease.EntryVoucher = null;
            }
            else
            {
                voucherBE.PersistVoucher(lease.EntryVoucher);
            }
        }

        /// <summary>
        /// Gives the first amortization date for the setting's kind: the start month's last day for
        /// CurrentMonth, the start date for Full, and the last day of the financial year end's
        /// month for CurrentYear. Any other kind throws NotImplementedException. A null setting
        /// returns the current time.
        /// </summary>
        private DateTime getLeaseUnearnedDate(LeaseVO lease, RealEstateSettingVO realEstateSetting)
        {
            if (realEstateSetting == null)
            {
                return DateTime.Now;
            }
            if (realEstateSetting.UnearnedRevenueKind == RealEstateSettingVO.UnearnedRevenueKinds.CurrentMonth)
            {
                return new DateTime(lease.StartDate.Year, lease.StartDate.Month, DateTime.DaysInMonth(lease.StartDate.Year, lease.StartDate.Month));
            }
            else if (realEstateSetting.UnearnedRevenueKind == RealEstateSettingVO.UnearnedRevenueKinds.Full)
                return lease.StartDate;
            else if (realEstateSetting.UnearnedRevenueKind == RealEstateSettingVO.UnearnedRevenueKinds.CurrentYear)
            {
                DateTime yearEnd = new FinancialYearDAO().GetCurrentFinancialYearEnd();
                return new DateTime(yearEnd.Year, yearEnd.Month, DateTime.DaysInMonth(yearEnd.Year, yearEnd.Month));
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// With no entry voucher, the real estate kind decides: owner-held property uses the owner
        /// account and owner, and the kinds outofnow and Self use property revenue. With an entry
        /// voucher, property revenue is chosen if any of its lines posts to that account, and the
        /// owner otherwise.
        /// </summary>
        private KeyValuePair<AccountVO, CustomerSupplierVO> getRevenueOrOwnerAccount(LeaseVO lease)
        {
            if (lease.EntryVoucher == null && lease.RealEstateUnit.RealEstate.Kind == RealEstateVO.Kinds.CustomerSupplierOwner)
                return new KeyValuePair<AccountVO, CustomerSupplierVO>(lease.PropertyOwner, lease.RealEstateUnit.RealEstate.CustomerSupplierOwner);
            if (lease.EntryVoucher == null && (lease.RealEstateUnit.RealEstate.Kind == RealEstateVO.Kinds.outofnow || lease.RealEstateUnit.RealEstate.Kind == RealEstateVO.Kinds.Self))
                return new KeyValuePair<AccountVO, CustomerSupplierVO>(lease.PropertyRevenue, null);
            if (lease.EntryVoucher.VoucherItems.Any(o => o.Account != null && o.Account.Id == lease.PropertyRevenue.Id))
                return new KeyValuePair<AccountVO, CustomerSupplierVO>(lease.PropertyRevenue, null);
            else
                return new KeyValuePair<AccountVO, CustomerSupplierVO>(lease.PropertyOwner, lease.RealEstateUnit.RealEstate.CustomerSupplierOwner);
        }

        /// <summary>
        /// Checks and normalizes a lease before any voucher work. It throws BEException on a
        /// duplicate code, a missing unit or tenant, or a missing account on a current lease. It
        /// also clears state that must not be carried into the save.
        /// </summary>
        private void LeaseValidation(LeaseVO lease)
        {
            // Only a lease under demolition keeps its CheckOutDate. The check-out voucher and the
            // amortization stop read it only in that state.
            if (lease.Status != LeaseVO.Statuses.UnderDemolition)
                lease.CheckOutDate = null;
            if (_dao.isCodeExist(lease))
            {
                throw new BEException(lease.Code, BEException.MessageNumber.CodeExist);
            }
            if (lease.RealEstateUnit == null)
            {
                throw new BEException(lease.Code, BEException.MessageNumber.NoUnitWasFound);
            }
            if (lease.Tenant == null)
            {
                throw new BEException(lease.Code, BEException.MessageNumber.NoTenantWasSelect);
            }
            // A new lease drops any entry voucher reference, so CreateLeaseEntryVoucher always
            // builds a fresh voucher for it.
            if (lease.Id == Guid.Empty)
                lease.EntryVoucher = null;
            if (lease.Status == LeaseVO.Statuses.Current)
            {
                if (lease.TenantAccount == null)
                {
                    throw new BEException("Tenant", BEException.MessageNumber.SelectAccount);
                }
                if (lease.PropertyOwner == null)
                {
                    throw new BEException("Property Owner", BEException.MessageNumber.SelectAccount);
                }
                if (lease.PropertyRevenue == null)
                {
                    throw new BEException("Property Revenue ", BEException.MessageNumber.SelectAccount);
                }
                if (lease.UnearnedRevenue == null)
                {
                    throw new BEException("Unearned Revenue", BEException.MessageNumber.SelectAccount);
                }
                if (lease.InsuranceAccount == null)
                {
                    throw new BEException("Insurance Account", BEException.MessageNumber.SelectAccount);
                }
                if (lease.ManagementRevenue == null && lease.EarnedRevenueAmount > 0)
                {
                    throw new BEException(" Management Revenue ", BEException.MessageNumber.SelectAccount);
                }
                if (lease.OtherFeeAccount == null)
                {
                    throw new BEException(" Other Fee Account ", BEException.MessageNumber.SelectAccount);
                }
            }
            if (lease.Vouchers != null)
            {
                foreach (VoucherVO voucher in lease.Vouchers)
                {
                    // Cheques with a zero or negative local amount are removed from each payment
                    // voucher before saving.
                    voucher.VoucherCheques = voucher.VoucherCheques.Where(o => o.LocalAmount > decimal.Zero).ToList();
                }
            }

            // Unit availability is checked only for new leases, because a saved lease already
            // holds its unit as Reserved or Rented.
            if (lease.Id == Guid.Empty && _dao.IsRealEstateUnitAvailable(lease.RealEstateUnit) != RealEstateUnitVO.Statuses.Available)
            {
                throw new BEException(lease.Code, BEException.MessageNumber.RealEstateUnitIsNotAvailable);
            }
            // On a number clash, both the number and the code are replaced with the next number,
            // overriding any code the caller set.
            while (_dao.isNumberExist(lease))
            {
                lease.Number = _dao.GetLastNumber();
                lease.Code = lease.Number.ToString();
            }
            if (lease.Conditions != null)
            {
                // Each condition is pointed back at this lease so that the conditions are saved
                // with it.
                lease.Conditions.ForEach(o => o.Lease = lease);
            }

            // The unearned amount is rounded to 2 decimals here, whatever AppBaseEntity.Fraction
            // is. An earned amount below 0.01, including any negative amount, becomes zero.
            lease.UnearnedRevenueAmount = decimal.Round(lease.UnearnedRevenueAmount, 2);
            if (lease.EarnedRevenueAmount < decimal.Zero || lease.EarnedRevenueAmount < (decimal)0.01)
                lease.EarnedRevenueAmount = decimal.Zero;
        }
        /// <summary>
        /// Static, so every LeaseBE instance shares it. It is filled when the type is first
        /// initialized. If the DAO throws at that point, the type fails to initialize with a
        /// TypeInitializationException.
        /// </summary>
        static private RealEstateSettingVO _realEstateSetting = GetRealEstateSetting();
    }
}
