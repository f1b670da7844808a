using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Commons.Reminder;
using Data.VO.RealEstate;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Data.DAO.RealEstate
{
    /// <summary>
    /// Data access for leases: navigation, numbering, the unit availability check, the lease
    /// report with its payment totals, and the dashboard figures.
    /// </summary>
    public class LeaseDAO : RepositoryBase
    {
        #region Navigation
        public LeaseVO GetFirstLease()
        {
            return Session.Query<LeaseVO>().OrderBy(x => x.Number).FirstOrDefault();
        }
        public LeaseVO GetLastLease()
        {
            return Session.Query<LeaseVO>().OrderByDescending(x => x.Number).FirstOrDefault();
        }
        public LeaseVO GetLeaseByNumber(int number)
        {
            return Session.Query<LeaseVO>().Where(x => x.Number == number).FirstOrDefault();
        }
        public LeaseVO GetLeaseBy(Guid leaseId)
        {
            return Session.Query<LeaseVO>().Where(x => x.Id == leaseId).FirstOrDefault();
        }
        #endregion

        #region Numbering and checks
        /// <summary>
        /// One past the highest lease number; 1 for the first lease.
        /// </summary>
        public int GetLastNumber()
        {
            return Session.CreateQuery(@"
            SELECT MAX(lease.Number) FROM LeaseVO as lease
            ").UniqueResult<int>() + 1;
        }
        public bool isCodeExist(LeaseVO lease)
        {
            return Session.CreateQuery(@"
            SELECT COUNT(lease.Id) FROM LeaseVO as lease
            WHERE lease.Code = :code AND lease.Id <> :id
            ")
                .SetParameter("code", lease.Code)
                .SetParameter("id", lease.Id)
                .UniqueResult<long>() > 0;
        }
        public bool isNumberExist(LeaseVO lease)
        {
            return Session.CreateQuery(@"
            SELECT COUNT(lease.Id) FROM LeaseVO as lease
            WHERE lease.Number = :number AND lease.Id <> :id
            ")
                .SetParameter("number", lease.Number)
                .SetParameter("id", lease.Id)
                .UniqueResult<long>() > 0;
        }
        /// <summary>
        /// The stored status of a lease; New for a lease not stored yet.
        /// </summary>
        public LeaseVO.Statuses GetleaseStatus(Guid leaseId)
        {
            var status = Session.CreateQuery(@"
            SELECT lease.Status FROM LeaseVO as lease WHERE lease.Id = :id
            ")
                .SetParameter("id", leaseId)
                .UniqueResult();
            return status == null ? LeaseVO.Statuses.New : (LeaseVO.Statuses)status;
        }
        /// <summary>
        /// A unit held by a current lease is Rented and one held by a new lease is Reserved,
        /// whatever its stored status says; otherwise its stored status counts. A unit not stored
        /// yet is Available.
        /// </summary>
        public RealEstateUnitVO.Statuses IsRealEstateUnitAvailable(RealEstateUnitVO realEstateUnit)
        {
            if (realEstateUnit == null || realEstateUnit.Id == Guid.Empty)
                return RealEstateUnitVO.Statuses.Available;
            IList<LeaseVO.Statuses> leaseStatuses = Session.CreateQuery(@"
            SELECT lease.Status FROM LeaseVO as lease
            WHERE lease.RealEstateUnit.Id = :unitId
            AND lease.Status IN (:current, :new)
            ")
                .SetParameter("unitId", realEstateUnit.Id)
                .SetParameter("current", LeaseVO.Statuses.Current)
                .SetParameter("new", LeaseVO.Statuses.New)
                .List<LeaseVO.Statuses>();
            if (leaseStatuses.Contains(LeaseVO.Statuses.Current))
                return RealEstateUnitVO.Statuses.Rented;
            if (leaseStatuses.Contains(LeaseVO.Statuses.New))
                return RealEstateUnitVO.Statuses.Reserved;
            var status = Session.CreateQuery(@"
            SELECT unit.Status FROM RealEstateUnitVO as unit WHERE unit.Id = :unitId
            ")
                .SetParameter("unitId", realEstateUnit.Id)
                .UniqueResult();
            return status == null ? RealEstateUnitVO.Statuses.Available : (RealEstateUnitVO.Statuses)status;
        }
        #endregion

        #region Report
        /// <summary>
        /// Leases that pass every given filter (a null or empty filter passes all). The payment
        /// flags fill the payment counts and totals, the YearlyRentalPrice flag the unit's yearly
        /// price.
        /// </summary>
        public IList<LeaseVO> GetLeaseReportBy(string code, DateTime from, DateTime to, Guid parentId, int fromCode, int toCode,
            CostCenterVO costCenter, CustomerSupplierVO tenant, RentPriceVO.RentalKinds? rentalKind, RealEstateUnitVO realEstateUnit,
            LeaseVO.Statuses? status, LeaseVO.Kinds? kind, LeaseVO.DateSearch dateSearch, Guid unitTypeId, List<Guid> realEstateIds, Guid leaseId,
            bool paymentCashCount, bool cashTotal, bool paymentChequeCount, bool chequeTotal, bool yearlyRentalPrice,
            bool returnedChequeCount, bool returnedChequeAmount, bool pdcCount, bool pdcAmountLeft, bool collectdChequeCount, bool collectdChequeAmountPaid)
        {
            if (toCode == 0)
                toCode = int.MaxValue;
            if (realEstateIds == null)
                realEstateIds = new List<Guid>();
            string dateFilter = "";
            if (dateSearch == LeaseVO.DateSearch.StartDate)
                dateFilter = "AND (lease.StartDate BETWEEN :fromDate AND :toDate)";
            else if (dateSearch == LeaseVO.DateSearch.EndDate)
                dateFilter = "AND (lease.EndDate BETWEEN :fromDate AND :toDate)";
            else if (dateSearch == LeaseVO.DateSearch.ContractDate)
                dateFilter = "AND (lease.ContractDate BETWEEN :fromDate AND :toDate)";

            IQuery query = Session.CreateQuery(@"
            SELECT lease
            FROM LeaseVO as lease
            left join lease.Tenant as tenant
            left join lease.RealEstateUnit as realEstateUnit
            left join realEstateUnit.RealEstate as realEstate
            left join realEstate.Parent as parent
            left join realEstateUnit.CostCenter as costCenter
            left join realEstateUnit.UnitType as unitType
            WHERE
            ( parent.Id IN (:realEstateIds) OR 1 = :allParents OR realEstate.Id IN (:realEstateIds) )
            AND ( realEstate.Id = :parentId OR 1 = :allRealEstate )
            AND ( costCenter.Id = :costCenterId OR 1 = :allCostCenter )
            AND ( tenant.Id = :tenantId OR 1 = :allTenant )
            AND ( lease.RentalKind = :rentalKind OR 1 = :allRentalKind )
            AND ( realEstateUnit.Id = :unitId OR 1 = :allUnit )
            AND ( lease.Status = :status OR 1 = :allStatus )
            AND ( lease.Kind = :kind OR 1 = :allKind )
            AND ( unitType.Id = :unitTypeId OR 1 = :allUnitType )
            AND ( lease.Id = :leaseId OR 1 = :allLease )
            AND ( lease.Number BETWEEN :fromCode AND :toCode )
            AND
            (
            lease.Code LIKE :code
            OR tenant.LocalName LIKE :code
            OR tenant.EnglishName LIKE :code
            OR realEstateUnit.LocalName LIKE :code
            OR realEstateUnit.EnglishName LIKE :code
            OR realEstateUnit.Code LIKE :code
            )
            " + dateFilter + @"
            ORDER BY lease.Number ASC
            ")
                .SetParameter("allParents", realEstateIds.Count != 0 ? 0 : 1)
                .SetParameterList("realEstateIds", realEstateIds.Count == 0 ? new List<Guid> { Guid.NewGuid() } : realEstateIds)
                .SetParameter("parentId", parentId)
                .SetParameter("allRealEstate", parentId != Guid.Empty ? 0 : 1)
                .SetParameter("costCenterId", costCenter != null ? costCenter.Id : Guid.Empty)
                .SetParameter("allCostCenter", costCenter != null ? 0 : 1)
                .SetParameter("tenantId", tenant != null ? tenant.Id : Guid.Empty)
                .SetParameter("allTenant", tenant != null ? 0 : 1)
                .SetParameter("rentalKind", rentalKind ?? RentPriceVO.RentalKinds.Yearly)
                .SetParameter("allRentalKind", rentalKind.HasValue ? 0 : 1)
                .SetParameter("unitId", realEstateUnit != null ? realEstateUnit.Id : Guid.Empty)
                .SetParameter("allUnit", realEstateUnit != null ? 0 : 1)
                .SetParameter("status", status ?? LeaseVO.Statuses.New)
                .SetParameter("allStatus", status.HasValue ? 0 : 1)
                .SetParameter("kind", kind ?? LeaseVO.Kinds.Lease)
                .SetParameter("allKind", kind.HasValue ? 0 : 1)
                .SetParameter("unitTypeId", unitTypeId)
                .SetParameter("allUnitType", unitTypeId != Guid.Empty ? 0 : 1)
                .SetParameter("leaseId", leaseId)
                .SetParameter("allLease", leaseId != Guid.Empty ? 0 : 1)
                .SetParameter("fromCode", fromCode)
                .SetParameter("toCode", toCode)
                .SetParameter("code", "%" + code + "%");
            if (dateFilter != "")
                query.SetParameter("fromDate", from).SetParameter("toDate", to);
            IList<LeaseVO> leases = query.SetReadOnly(true).List<LeaseVO>();

            if (leases.Count > 0 && (paymentCashCount || cashTotal || paymentChequeCount || chequeTotal || returnedChequeCount
                || returnedChequeAmount || pdcCount || pdcAmountLeft || collectdChequeCount || collectdChequeAmountPaid))
            {
                IList payments = getLeasePayments(leases.Select(o => o.Id).ToList(), false);
                foreach (object[] row in payments)
                {
                    int i = 0;
                    Guid id = (Guid)row[i++];
                    LeaseVO lease = leases.First(o => o.Id == id);
                    lease.PaymentCashCount = Convert.ToInt32(row[i++]);
                    lease.CashTotal = Convert.ToDecimal(row[i++]);
                    lease.PaymentChequeCount = Convert.ToInt32(row[i++]);
                    lease.ChequeTotal = Convert.ToDecimal(row[i++]);
                    lease.ReturnedChequeCount = Convert.ToDecimal(row[i++]);
                    lease.ReturnedChequeAmount = Convert.ToDecimal(row[i++]);
                    lease.PDCCount = Convert.ToDecimal(row[i++]);
                    lease.PDCAmountLeft = Convert.ToDecimal(row[i++]);
                    lease.CollectdChequeCount = Convert.ToDecimal(row[i++]);
                    lease.CollectdChequeAmountPaid = Convert.ToDecimal(row[i++]);
                }
            }
            if (yearlyRentalPrice)
            {
                foreach (LeaseVO lease in leases.Where(o => o.RealEstateUnit != null))
                {
                    lease.RealEstateUnit.YearlyRentalPrice = Convert.ToDecimal(Session.CreateQuery(@"
                    SELECT MAX(rentPrice.Price) FROM RentPriceVO as rentPrice
                    WHERE rentPrice.RealEstateUnit.Id = :unitId AND rentPrice.RentalKind = :yearly
                    ")
                        .SetParameter("unitId", lease.RealEstateUnit.Id)
                        .SetParameter("yearly", RentPriceVO.RentalKinds.Yearly)
                        .UniqueResult());
                }
            }
            return leases;
        }

        /// <summary>
        /// One row per lease (per its unit when isUnitReport): id, cash voucher count and total,
        /// cheque count and total, returned cheques count and amount, post-dated cheques count and
        /// amount, collected cheques count and amount. Deleted vouchers and cheques are left out.
        /// </summary>
        public IList getLeasePayments(List<Guid> leaseIds, bool isUnitReport)
        {
            return paymentsQuery(leaseIds, isUnitReport).List();
        }

        /// <summary>
        /// The rows of getLeasePayments, fetched asynchronously.
        /// </summary>
        public Task<IList> GetLeasePaymentInfo(List<Guid> ids)
        {
            return paymentsQuery(ids, false).ListAsync();
        }

        private IQuery paymentsQuery(List<Guid> leaseIds, bool isUnitReport)
        {
            string chequeOf = @"FROM VoucherChequeVO as cheque
                WHERE cheque.VoucherMain.Lease.Id = lease.Id AND cheque.IsDeleted = :notDeleted";
            return Session.CreateQuery(@"
            SELECT " + (isUnitReport ? "lease.RealEstateUnit.Id" : "lease.Id") + @"
            ,(SELECT COUNT(voucher.Id) FROM VoucherVO as voucher WHERE voucher.Lease.Id = lease.Id AND voucher.VoucherType = :normal AND voucher.IsDeleted = :notDeleted)
            ,(SELECT COALESCE(SUM(voucher.LocalTotal), 0) FROM VoucherVO as voucher WHERE voucher.Lease.Id = lease.Id AND voucher.VoucherType = :normal AND voucher.IsDeleted = :notDeleted)
            ,(SELECT COUNT(cheque.Id) " + chequeOf + @")
            ,(SELECT COALESCE(SUM(cheque.LocalAmount), 0) " + chequeOf + @")
            ,(SELECT COUNT(cheque.Id) " + chequeOf + @" AND cheque.chequeStatus = :returned)
            ,(SELECT COALESCE(SUM(cheque.LocalAmount), 0) " + chequeOf + @" AND cheque.chequeStatus = :returned)
            ,(SELECT COUNT(cheque.Id) " + chequeOf + @" AND cheque.chequeStatus NOT IN (:returned, :collected) AND cheque.ChequeDate > :today)
            ,(SELECT COALESCE(SUM(cheque.LocalAmount), 0) " + chequeOf + @" AND cheque.chequeStatus NOT IN (:returned, :collected) AND cheque.ChequeDate > :today)
            ,(SELECT COUNT(cheque.Id) " + chequeOf + @" AND cheque.chequeStatus = :collected)
            ,(SELECT COALESCE(SUM(cheque.LocalAmount), 0) " + chequeOf + @" AND cheque.chequeStatus = :collected)
            FROM LeaseVO as lease
            WHERE lease.Id IN (:leaseIds)
            ")
                .SetParameter("normal", VoucherVO.VoucherTypes.Normal)
                .SetParameter("notDeleted", false)
                .SetParameter("returned", VoucherChequeVO.ChequeStatuses.Returned)
                .SetParameter("collected", VoucherChequeVO.ChequeStatuses.Collected)
                .SetParameter("today", DateTime.Now.Date)
                .SetParameterList("leaseIds", leaseIds.Count == 0 ? new List<Guid> { Guid.NewGuid() } : leaseIds);
        }
        #endregion

        /// <summary>
        /// One row per lease of the given tenants: lease id, tenant id, real estate name and unit
        /// name, in that order.
        /// </summary>
        public IList GetTenantLeaseInfo(List<Guid> customerIds)
        {
            return Session.CreateQuery(@"
            SELECT lease.Id, tenant.Id, realEstate.LocalName, realEstateUnit.LocalName
            FROM LeaseVO as lease
            join lease.Tenant as tenant
            left join lease.RealEstateUnit as realEstateUnit
            left join realEstateUnit.RealEstate as realEstate
            WHERE tenant.Id IN (:customerIds)
            ORDER BY lease.Number ASC
            ")
                .SetParameterList("customerIds", customerIds == null || customerIds.Count == 0 ? new List<Guid> { Guid.NewGuid() } : customerIds)
                .SetReadOnly(true)
                .List();
        }

        #region Reminder and dashboard
        /// <summary>
        /// Leases of the status ending within the dates (only on the two end days for a daily
        /// reminder).
        /// </summary>
        public IList<LeaseVO> GetEndLeaseBy(DateTime fromDate, DateTime toDate, LeaseVO.Statuses status, ReminderVO.ReoccurringKinds reoccurringKind)
        {
            string dayFilter = "(lease.EndDate BETWEEN :fromDate AND :toDate)";
            if (reoccurringKind == ReminderVO.ReoccurringKinds.Daily)
                dayFilter = "(CAST(lease.EndDate as date) = :fromDate OR CAST(lease.EndDate as date) = :toDate)";
            return Session.CreateQuery(@"
            FROM LeaseVO as lease
            WHERE lease.Status = :status
            AND " + dayFilter)
                .SetParameter("status", status)
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                .SetReadOnly(true)
                .List<LeaseVO>();
        }

        private string realEstateScope = @"
            ( parent.Id IN (:realEstateIds) OR 1 = :allParents OR realEstate.Id IN (:realEstateIds) )";

        private IQuery scoped(string hql, List<Guid> realEstateIds)
        {
            if (realEstateIds == null)
                realEstateIds = new List<Guid>();
            return Session.CreateQuery(hql)
                .SetParameter("allParents", realEstateIds.Count != 0 ? 0 : 1)
                .SetParameterList("realEstateIds", realEstateIds.Count == 0 ? new List<Guid> { Guid.NewGuid() } : realEstateIds);
        }

        /// <summary>
        /// Four row sets of date, count and amount, within the dates: cash vouchers, collected
        /// cheques, returned cheques and leases started (with their taxes).
        /// </summary>
        public IList GetLeaseRentalValueBy(DateTime fromDate, DateTime toDate, List<Guid> realEstateIds, BranchVO branch)
        {
            string leaseJoins = @"
            left join lease.RealEstateUnit as realEstateUnit
            left join realEstateUnit.RealEstate as realEstate
            left join realEstate.Parent as parent";
            IList list = new ArrayList();
            list.Add(scoped(@"
            SELECT voucher.VoucherDate, COUNT(voucher.Id), SUM(voucher.LocalTotal)
            FROM VoucherVO as voucher
            join voucher.Lease as lease" + leaseJoins + @"
            WHERE " + realEstateScope + @"
            AND voucher.VoucherType = :normal AND voucher.IsDeleted = :notDeleted
            AND voucher.VoucherDate BETWEEN :fromDate AND :toDate
            GROUP BY voucher.VoucherDate
            ", realEstateIds)
                .SetParameter("normal", VoucherVO.VoucherTypes.Normal)
                .SetParameter("notDeleted", false)
                .SetParameter("fromDate", fromDate).SetParameter("toDate", toDate)
                .List());
            foreach (var chequeStatus in new[] { VoucherChequeVO.ChequeStatuses.Collected, VoucherChequeVO.ChequeStatuses.Returned })
            {
                list.Add(scoped(@"
                SELECT cheque.ChequeDate, COUNT(cheque.Id), SUM(cheque.LocalAmount)
                FROM VoucherChequeVO as cheque
                join cheque.VoucherMain as voucher
                join voucher.Lease as lease" + leaseJoins + @"
                WHERE " + realEstateScope + @"
                AND cheque.chequeStatus = :chequeStatus AND cheque.IsDeleted = :notDeleted
                AND cheque.ChequeDate BETWEEN :fromDate AND :toDate
                GROUP BY cheque.ChequeDate
                ", realEstateIds)
                    .SetParameter("chequeStatus", chequeStatus)
                    .SetParameter("notDeleted", false)
                    .SetParameter("fromDate", fromDate).SetParameter("toDate", toDate)
                    .List());
            }
            list.Add(scoped(@"
            SELECT lease.StartDate, COUNT(lease.Id)
            , SUM(lease.RentalValue + lease.Insurance + lease.ManagementRevenueValue + lease.OtherFee + lease.PropertyTaxAmount + lease.ManagementTaxAmount)
            FROM LeaseVO as lease" + leaseJoins + @"
            WHERE " + realEstateScope + @"
            AND lease.Status <> :new
            AND lease.StartDate BETWEEN :fromDate AND :toDate
            GROUP BY lease.StartDate
            ", realEstateIds)
                .SetParameter("new", LeaseVO.Statuses.New)
                .SetParameter("fromDate", fromDate).SetParameter("toDate", toDate)
                .List());
            return list;
        }

        /// <summary>
        /// Current leases whose end date has passed, counted per tax kind of their unit type.
        /// </summary>
        public IList GetLeaseExpiredBy(List<Guid> realEstateIds, BranchVO branch)
        {
            return scoped(@"
            SELECT unitType.TaxKind, COUNT(lease.Id)
            FROM LeaseVO as lease
            left join lease.RealEstateUnit as realEstateUnit
            left join realEstateUnit.UnitType as unitType
            left join realEstateUnit.RealEstate as realEstate
            left join realEstate.Parent as parent
            WHERE " + realEstateScope + @"
            AND lease.Status = :current
            AND lease.EndDate < :today
            AND unitType.TaxKind IS NOT NULL
            GROUP BY unitType.TaxKind
            ", realEstateIds)
                .SetParameter("current", LeaseVO.Statuses.Current)
                .SetParameter("today", DateTime.Now.Date)
                .List();
        }

        /// <summary>
        /// Four row sets of date and count for the current leases: expired (ended before today),
        /// near expired (ending within 30 days), to be expired (ending in 31 to 90 days) and
        /// ongoing (ending later, dated by their start). The dates limit the end date, the start
        /// date for ongoing leases.
        /// </summary>
        public IList GetLeaseExpiryStatus(DateTime fromDate, DateTime toDate, List<Guid> realEstateIds, BranchVO branch)
        {
            DateTime today = DateTime.Now.Date;
            var ranges = new[]
            {
                new { From = DateTime.MinValue.AddYears(1000), To = today.AddDays(-1), DateField = "EndDate" },
                new { From = today, To = today.AddDays(30), DateField = "EndDate" },
                new { From = today.AddDays(31), To = today.AddDays(90), DateField = "EndDate" },
                new { From = today.AddDays(91), To = DateTime.MaxValue.Date, DateField = "StartDate" },
            };
            IList list = new ArrayList();
            foreach (var range in ranges)
            {
                list.Add(scoped(@"
                SELECT lease." + range.DateField + @", COUNT(lease.Id)
                FROM LeaseVO as lease
                left join lease.RealEstateUnit as realEstateUnit
                left join realEstateUnit.RealEstate as realEstate
                left join realEstate.Parent as parent
                WHERE " + realEstateScope + @"
                AND lease.Status = :current
                AND lease.EndDate BETWEEN :rangeFrom AND :rangeTo
                AND lease." + range.DateField + @" BETWEEN :fromDate AND :toDate
                GROUP BY lease." + range.DateField + @"
                ", realEstateIds)
                    .SetParameter("current", LeaseVO.Statuses.Current)
                    .SetParameter("rangeFrom", range.From)
                    .SetParameter("rangeTo", range.To)
                    .SetParameter("fromDate", fromDate).SetParameter("toDate", toDate)
                    .List());
            }
            return list;
        }
        #endregion
    }
}
