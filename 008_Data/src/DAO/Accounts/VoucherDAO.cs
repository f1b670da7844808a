namespace Data.DAO.Accounts
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using NHibernate;
    using Data.DAO.Commons;
    using Data.VO.Accounts;
    using Data.VO.Commons;
    using Data.VO.Maintenance;
    using Data.VO.RealEstate;

    /// <summary>
    /// Queries of the vouchers (receipts, payments, entries and the automatic ones). Codes and
    /// numbers run per voucher kind and voucher property, each new one being the highest plus one.
    /// </summary>
    public class VoucherDAO : RepositoryBase
    {
        #region numbering
        /// <summary>
        /// Next code of a kind within one voucher property: the highest code plus one, or 1 when
        /// there is none. A null property numbers over the whole kind.
        /// </summary>
        public int GetLastCode(VoucherVO.VoucherKinds kind, VoucherPropertiesVO voucherProperty)
        {
            int? max = Session.CreateQuery(@"
			SELECT MAX(vou.Code)
			FROM VoucherVO as vou
			WHERE vou.VoucherKind = :kind
			AND (vou.VoucherProperty.Id = :propertyId OR 1 = :allProperties)
			")
            .SetParameter("kind", kind)
            .SetParameter("propertyId", voucherProperty != null ? voucherProperty.Id : Guid.Empty)
            .SetParameter("allProperties", voucherProperty != null ? 0 : 1)
            .UniqueResult<int?>();
            return (max ?? 0) + 1;
        }

        /// <summary>
        /// Next number, counted like GetLastCode over the Number column.
        /// </summary>
        public int getLastNumber(VoucherVO.VoucherKinds kind, VoucherPropertiesVO voucherProperty)
        {
            int? max = Session.CreateQuery(@"
			SELECT MAX(vou.Number)
			FROM VoucherVO as vou
			WHERE vou.VoucherKind = :kind
			AND (vou.VoucherProperty.Id = :propertyId OR 1 = :allProperties)
			")
            .SetParameter("kind", kind)
            .SetParameter("propertyId", voucherProperty != null ? voucherProperty.Id : Guid.Empty)
            .SetParameter("allProperties", voucherProperty != null ? 0 : 1)
            .UniqueResult<int?>();
            return (max ?? 0) + 1;
        }

        /// <summary>
        /// True when another voucher of the same kind and property already has this code. The
        /// voucher's own Id is left out, so saving it again passes.
        /// </summary>
        public bool isCodeExist(VoucherVO voucher)
        {
            long count = Session.CreateQuery(@"
			SELECT COUNT(*)
			FROM VoucherVO as vou
			WHERE vou.Code = :code
			AND vou.VoucherKind = :kind
			AND (vou.VoucherProperty.Id = :propertyId OR 1 = :allProperties)
			AND vou.Id <> :id
			")
            .SetParameter("code", voucher.Code)
            .SetParameter("kind", voucher.VoucherKind)
            .SetParameter("propertyId", voucher.VoucherProperty != null ? voucher.VoucherProperty.Id : Guid.Empty)
            .SetParameter("allProperties", voucher.VoucherProperty != null ? 0 : 1)
            .SetParameter("id", voucher.Id)
            .UniqueResult<long>();
            return count > 0;
        }
        #endregion

        #region single voucher
        public VoucherVO getById(Guid id)
        {
            return Session.CreateQuery(@"
			FROM VoucherVO as vou
			WHERE vou.Id = :id
			")
            .SetParameter("id", id)
            .UniqueResult<VoucherVO>();
        }

        /// <summary>
        /// Loads the voucher through the session (Get), so an instance already in the session is
        /// returned as it is, with its unsaved changes.
        /// </summary>
        public VoucherVO getByIdSessionLoad(Guid id)
        {
            return Session.Get<VoucherVO>(id);
        }

        /// <summary>
        /// The voucher with its cheques, for the cheque screens.
        /// </summary>
        public VoucherVO GetVoucherForChequeById(Guid id)
        {
            return Session.CreateQuery(@"
			FROM VoucherVO as vou
			LEFT JOIN FETCH vou.VoucherCheques
			WHERE vou.Id = :id
			")
            .SetParameter("id", id)
            .SetResultTransformer(new NHibernate.Transform.DistinctRootEntityResultTransformer())
            .UniqueResult<VoucherVO>();
        }

        public VoucherVO GetVoucherByCode(int code, Guid voucherPropertyId, bool readOnly = true)
        {
            return Session.CreateQuery(@"
			FROM VoucherVO as vou
			WHERE vou.Code = :code
			AND vou.VoucherProperty.Id = :propertyId
			")
            .SetParameter("code", code)
            .SetParameter("propertyId", voucherPropertyId)
            .SetReadOnly(readOnly)
            .SetMaxResults(1)
            .UniqueResult<VoucherVO>();
        }

        /// <summary>
        /// Guid.Empty when no voucher of the property has this code.
        /// </summary>
        public Guid GetVoucherIdByCode(int voucherCode, Guid voucherPropertyId)
        {
            Guid? id = Session.CreateQuery(@"
			SELECT vou.Id
			FROM VoucherVO as vou
			WHERE vou.Code = :code
			AND vou.VoucherProperty.Id = :propertyId
			")
            .SetParameter("code", voucherCode)
            .SetParameter("propertyId", voucherPropertyId)
            .SetMaxResults(1)
            .UniqueResult<Guid?>();
            return id ?? Guid.Empty;
        }

        /// <summary>
        /// Only Id, Code, Number, kind and property, for renumbering a voucher through Update.
        /// Null when no voucher of the property has this code.
        /// </summary>
        public VoucherVO GetVoucherMiniBy(int code, Guid voucherPropertyId)
        {
            IList rows = Session.CreateQuery(@"
			SELECT vou.Id, vou.Code, vou.Number, vou.VoucherKind, vou.VoucherProperty.Id
			FROM VoucherVO as vou
			WHERE vou.Code = :code
			AND vou.VoucherProperty.Id = :propertyId
			")
            .SetParameter("code", code)
            .SetParameter("propertyId", voucherPropertyId)
            .SetMaxResults(1)
            .SetReadOnly(true)
            .List();
            foreach (object[] row in rows)
            {
                return new VoucherVO
                {
                    Id = (Guid)row[0],
                    Code = Convert.ToInt32(row[1]),
                    Number = Convert.ToInt32(row[2]),
                    VoucherKind = (VoucherVO.VoucherKinds)row[3],
                    VoucherProperty = new VoucherPropertiesVO { Id = (Guid)row[4] }
                };
            }
            return null;
        }

        /// <summary>
        /// Rows of CreatedDate, IsPost, IsDeleted and SpecialNumber of one voucher.
        /// </summary>
        public IList GetVoucher_For_InvoiceBy(Guid voucherId)
        {
            return Session.CreateQuery(@"
			SELECT vou.CreatedDate, vou.IsPost, vou.IsDeleted, vou.SpecialNumber
			FROM VoucherVO as vou
			WHERE vou.Id = :id
			")
            .SetParameter("id", voucherId)
            .SetReadOnly(true)
            .List();
        }

        /// <summary>
        /// The voucher of a kind with this number; the lowest code wins when several share it.
        /// </summary>
        public VoucherVO GetByNumber(int number, VoucherVO.VoucherKinds kind)
        {
            return Session.CreateQuery(@"
			FROM VoucherVO as vou
			WHERE vou.Number = :number
			AND vou.VoucherKind = :kind
			ORDER BY vou.Code ASC
			")
            .SetParameter("number", number)
            .SetParameter("kind", kind)
            .SetMaxResults(1)
            .UniqueResult<VoucherVO>();
        }

        /// <summary>
        /// The opening balance voucher of a financial year, or null.
        /// </summary>
        public VoucherVO GetOpeningBalance(Guid financialYearId)
        {
            return Session.CreateQuery(@"
			FROM VoucherVO as vou
			WHERE vou.FinancialYear.Id = :financialYearId
			AND vou.VoucherKind = :kind
			AND vou.IsDeleted = :isDeleted
			")
            .SetParameter("financialYearId", financialYearId)
            .SetParameter("kind", VoucherVO.VoucherKinds.OpeningBalance)
            .SetParameter("isDeleted", false)
            .SetMaxResults(1)
            .UniqueResult<VoucherVO>();
        }

        /// <summary>
        /// Replaces the voucher's maintenance job reference with the job loaded in full, for
        /// printing. A voucher without a job is left as it is.
        /// </summary>
        public void GetMaintenanceJob(ref VoucherVO voucher)
        {
            if (voucher == null || voucher.MaintenanceJob == null)
                return;
            voucher.MaintenanceJob = Session.Get<MaintenanceJobVO>(voucher.MaintenanceJob.Id);
        }
        #endregion

        #region navigation
        /// <summary>
        /// The voucher of the property with the smallest code above the given one, or null at the
        /// end.
        /// </summary>
        public VoucherVO GetNextVoucher(int voucherNumber, Guid propertyId)
        {
            return Session.CreateQuery(@"
			FROM VoucherVO as vou
			WHERE vou.VoucherProperty.Id = :propertyId
			AND vou.Code > :code
			AND vou.IsDeleted = :isDeleted
			ORDER BY vou.Code ASC
			")
            .SetParameter("propertyId", propertyId)
            .SetParameter("code", voucherNumber)
            .SetParameter("isDeleted", false)
            .SetMaxResults(1)
            .UniqueResult<VoucherVO>();
        }

        /// <summary>
        /// The Id of GetNextVoucher's voucher, or Guid.Empty at the end.
        /// </summary>
        public Guid GetNextVoucherId(int voucherNumber, Guid propertyId)
        {
            Guid? id = Session.CreateQuery(@"
			SELECT vou.Id
			FROM VoucherVO as vou
			WHERE vou.VoucherProperty.Id = :propertyId
			AND vou.Code > :code
			AND vou.IsDeleted = :isDeleted
			ORDER BY vou.Code ASC
			")
            .SetParameter("propertyId", propertyId)
            .SetParameter("code", voucherNumber)
            .SetParameter("isDeleted", false)
            .SetMaxResults(1)
            .UniqueResult<Guid?>();
            return id ?? Guid.Empty;
        }

        /// <summary>
        /// The voucher of the property with the largest code below the given one, or null at the
        /// start.
        /// </summary>
        public VoucherVO GetPreviousVoucher(int number, Guid propertyId)
        {
            return Session.CreateQuery(@"
			FROM VoucherVO as vou
			WHERE vou.VoucherProperty.Id = :propertyId
			AND vou.Code < :code
			AND vou.IsDeleted = :isDeleted
			ORDER BY vou.Code DESC
			")
            .SetParameter("propertyId", propertyId)
            .SetParameter("code", number)
            .SetParameter("isDeleted", false)
            .SetMaxResults(1)
            .UniqueResult<VoucherVO>();
        }

        public VoucherVO GetLastVoucher(Guid propertyId)
        {
            return Session.CreateQuery(@"
			FROM VoucherVO as vou
			WHERE vou.VoucherProperty.Id = :propertyId
			AND vou.IsDeleted = :isDeleted
			ORDER BY vou.Code DESC
			")
            .SetParameter("propertyId", propertyId)
            .SetParameter("isDeleted", false)
            .SetMaxResults(1)
            .UniqueResult<VoucherVO>();
        }

        /// <summary>
        /// The first voucher (lowest code) of the voucher property with this Id.
        /// </summary>
        public VoucherVO GetFirstVoucher(Guid id)
        {
            return Session.CreateQuery(@"
			FROM VoucherVO as vou
			WHERE vou.VoucherProperty.Id = :propertyId
			AND vou.IsDeleted = :isDeleted
			ORDER BY vou.Code ASC
			")
            .SetParameter("propertyId", id)
            .SetParameter("isDeleted", false)
            .SetMaxResults(1)
            .UniqueResult<VoucherVO>();
        }
        #endregion

        #region lists
        /// <summary>
        /// The voucher search. A toCode of 0 means no upper limit; null kind, type, posting state,
        /// property, branch and user, an empty user list and empty texts switch their filter off.
        /// The code text is matched against the code, the notes and the beneficiary.
        /// </summary>
        public IList<VoucherVO> GetBy(string code, DateTime from, DateTime to, int fromCode, int toCode, string specialNumber,
            string bookNumber, string document, UserVO user, VoucherVO.VoucherKinds? voucherKind, VoucherVO.VoucherTypes? voucherType,
            bool? isPosted, VoucherPropertiesVO voucherProperty, BranchVO branch, List<Guid> userIds, string beneficiaryName)
        {
            if (toCode == 0)
                toCode = int.MaxValue;
            if (userIds == null)
                userIds = new List<Guid>();

            return Session.CreateQuery(@"
			FROM VoucherVO as vou
			LEFT JOIN FETCH vou.Currency
			WHERE vou.IsDeleted = :isDeleted
			AND (vou.VoucherDate BETWEEN :fromDate AND :toDate)
			AND (vou.Code BETWEEN :fromCode AND :toCode)
			AND (vou.SpecialNumber LIKE :specialNumber OR 1 = :allSpecialNumbers)
			AND (vou.BookNumber LIKE :bookNumber OR 1 = :allBookNumbers)
			AND (vou.Document LIKE :document OR 1 = :allDocuments)
			AND (vou.BeneficiaryName LIKE :beneficiaryName OR 1 = :allBeneficiaries)
			AND (vou.UserEdited.Id = :userId OR 1 = :allUsers)
			AND (vou.UserEdited.Id IN (:userIds) OR 1 = :allUserIds)
			AND (vou.VoucherKind = :voucherKind OR 1 = :allKinds)
			AND (vou.VoucherType = :voucherType OR 1 = :allTypes)
			AND (vou.IsPost = :isPost OR 1 = :allPosts)
			AND (vou.VoucherProperty.Id = :propertyId OR 1 = :allProperties)
			AND (vou.Branch.Id = :branchId OR 1 = :allBranches)
			AND
			(
			str(vou.Code) LIKE :code
			OR vou.Note LIKE :code
			OR vou.CommonNote LIKE :code
			OR vou.BeneficiaryName LIKE :code
			)
			ORDER BY vou.VoucherDate ASC, vou.Code ASC
			")
            .SetParameter("isDeleted", false)
            .SetParameter("fromDate", from)
            .SetParameter("toDate", to)
            .SetParameter("fromCode", fromCode)
            .SetParameter("toCode", toCode)
            .SetParameter("specialNumber", "%" + specialNumber + "%")
            .SetParameter("allSpecialNumbers", string.IsNullOrEmpty(specialNumber) ? 1 : 0)
            .SetParameter("bookNumber", "%" + bookNumber + "%")
            .SetParameter("allBookNumbers", string.IsNullOrEmpty(bookNumber) ? 1 : 0)
            .SetParameter("document", "%" + document + "%")
            .SetParameter("allDocuments", string.IsNullOrEmpty(document) ? 1 : 0)
            .SetParameter("beneficiaryName", "%" + beneficiaryName + "%")
            .SetParameter("allBeneficiaries", string.IsNullOrEmpty(beneficiaryName) ? 1 : 0)
            .SetParameter("userId", user != null ? user.Id : Guid.Empty)
            .SetParameter("allUsers", user != null ? 0 : 1)
            .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid> { Guid.Empty } : userIds)
            .SetParameter("allUserIds", userIds.Count == 0 ? 1 : 0)
            .SetParameter("voucherKind", voucherKind ?? VoucherVO.VoucherKinds.Receipt)
            .SetParameter("allKinds", voucherKind.HasValue ? 0 : 1)
            .SetParameter("voucherType", voucherType ?? VoucherVO.VoucherTypes.Cash)
            .SetParameter("allTypes", voucherType.HasValue ? 0 : 1)
            .SetParameter("isPost", isPosted ?? false)
            .SetParameter("allPosts", isPosted.HasValue ? 0 : 1)
            .SetParameter("propertyId", voucherProperty != null ? voucherProperty.Id : Guid.Empty)
            .SetParameter("allProperties", voucherProperty != null ? 0 : 1)
            .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("allBranches", branch != null ? 0 : 1)
            .SetParameter("code", "%" + code + "%")
            .SetResultTransformer(new NHibernate.Transform.DistinctRootEntityResultTransformer())
            .List<VoucherVO>();
        }

        public async Task<IList<VoucherVO>> GetVouchersByAsync(List<Guid> ids)
        {
            if (ids == null || ids.Count == 0)
                return new List<VoucherVO>();
            return await Session.CreateQuery(@"
			FROM VoucherVO as vou
			WHERE vou.Id IN (:ids)
			")
            .SetParameterList("ids", ids)
            .ListAsync<VoucherVO>();
        }

        /// <summary>
        /// The posted, not deleted payment and/or receipt vouchers a cashier entered and that are
        /// (isCashedUp) or are not yet in a cash-up. With cashUpToDateTime only vouchers entered up
        /// to toDateTime count; otherwise the whole day of toDateTime counts. A null branch takes
        /// every branch.
        /// </summary>
        public IList<VoucherVO> GetVouchersByCashier(UserVO cashier, bool isCashedUp, bool showPaymentVouchers, bool showReceiptVouchers,
            bool cashUpToDateTime, DateTime toDateTime, BranchVO branch)
        {
            List<VoucherVO.VoucherKinds> kinds = new List<VoucherVO.VoucherKinds>();
            if (showPaymentVouchers)
                kinds.Add(VoucherVO.VoucherKinds.Payment);
            if (showReceiptVouchers)
                kinds.Add(VoucherVO.VoucherKinds.Receipt);
            if (kinds.Count == 0)
                return new List<VoucherVO>();

            DateTime toDate = cashUpToDateTime ? toDateTime : toDateTime.Date.AddDays(1).AddSeconds(-1);

            return Session.CreateQuery(@"
			FROM VoucherVO as vou
			WHERE vou.UserEdited.Id = :cashierId
			AND vou.IsCashedUp = :isCashedUp
			AND vou.IsDeleted = :isDeleted
			AND vou.IsPost = :isPost
			AND vou.VoucherKind IN (:kinds)
			AND vou.CreatedDate <= :toDate
			AND (vou.Branch.Id = :branchId OR 1 = :allBranches)
			ORDER BY vou.CreatedDate ASC
			")
            .SetParameter("cashierId", cashier.Id)
            .SetParameter("isCashedUp", isCashedUp)
            .SetParameter("isDeleted", false)
            .SetParameter("isPost", true)
            .SetParameterList("kinds", kinds)
            .SetParameter("toDate", toDate)
            .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("allBranches", branch != null ? 0 : 1)
            .List<VoucherVO>();
        }

        /// <summary>
        /// Ids of the voucher rows of a customer or supplier that are posted to another account
        /// than newAccount, for moving them to it.
        /// </summary>
        public List<object> GetvoucherItemsBy(CustomerSupplierVO customerSupplier, AccountVO newAccount)
        {
            return Session.CreateQuery(@"
			SELECT item.Id
			FROM VoucherItemVO as item
			WHERE item.CustomerSupplier.Id = :customerSupplierId
			AND (item.Account IS NULL OR item.Account.Id <> :accountId)
			")
            .SetParameter("customerSupplierId", customerSupplier.Id)
            .SetParameter("accountId", newAccount != null ? newAccount.Id : Guid.Empty)
            .List<object>().ToList();
        }

        /// <summary>
        /// The lists a voucher screen opens with, in one round trip: [0] the cost centers of the
        /// property's cost center kind (Id, names, Code), [1] the currencies, [2] the default
        /// voucher property of the kind (the property itself when one is given).
        /// </summary>
        public IList GetObjectsList(VoucherPropertiesVO voucherProperty, VoucherVO.VoucherKinds kind, CostCenterVO.ObjectKinds objectKind)
        {
            IMultiQuery multiQuery = Session.CreateMultiQuery();
            multiQuery.Add(CommonDAO.GetCostCenters(voucherProperty != null ? voucherProperty.CostCenterKind : VoucherPropertiesVO.CostCenterKinds.All));
            multiQuery.Add(CommonDAO.GetCurrencies());
            multiQuery.Add(Session.CreateQuery(@"
			FROM VoucherPropertiesVO as property
			WHERE (property.Id = :propertyId)
			OR (1 = :noProperty AND property.VoucherKind = :kind)
			ORDER BY property.IsDefault ASC
			")
            .SetParameter("propertyId", voucherProperty != null ? voucherProperty.Id : Guid.Empty)
            .SetParameter("noProperty", voucherProperty != null ? 0 : 1)
            .SetParameter("kind", kind));
            return multiQuery.List();
        }

        /// <summary>
        /// The lease voucher report, two result sets: [0] the cash vouchers of the matching leases
        /// (42 columns, lease from index 18) and [1] the cheques of their vouchers (38 columns,
        /// lease from index 11), in the column order VoucherBE.GetLeaseVouvherReportBy reads.
        /// Filters follow LeaseDAO.GetLeaseReportBy: Guid.Empty, null and empty lists switch a
        /// filter off, a toCode of 0 means no upper limit on the lease number, and leaseDateSearch
        /// picks the lease date that from and to bound.
        /// </summary>
        public IList GetLeaseVouvherReportBy(string code, DateTime from, DateTime to, Guid parentId, int fromCode, int toCode,
            CostCenterVO costCenter, CustomerSupplierVO tenant, RentPriceVO.RentalKinds? rentalKind, RealEstateUnitVO realEstateUnit,
            LeaseVO.Statuses? status, LeaseVO.Kinds? kind, LeaseVO.LeaseDateSearch leaseDateSearch, Guid unitTypeId, List<Guid> realEstateIds)
        {
            if (toCode == 0)
                toCode = int.MaxValue;
            if (realEstateIds == null)
                realEstateIds = new List<Guid>();

            string dateFilter = "AND (lease.StartDate BETWEEN :fromDate AND :toDate)";
            if (leaseDateSearch == LeaseVO.LeaseDateSearch.EndDate)
                dateFilter = "AND (lease.EndDate BETWEEN :fromDate AND :toDate)";
            else if (leaseDateSearch == LeaseVO.LeaseDateSearch.ContractDate)
                dateFilter = "AND (lease.ContractDate BETWEEN :fromDate AND :toDate)";

            string leaseColumns = @"lease.Id, lease.Number, lease.Code, lease.RentalValue, lease.RentalKind, lease.Kind, lease.StartDate, lease.EndDate,
            lease.Status, lease.Insurance, lease.ManagementRevenueValue, lease.OtherFee, lease.Discount, lease.CheckOutDate, lease.CheckOuOtherCharge,
            lease.InsuranceReturn, tenant.LocalName, tenant.EnglishName, realEstateUnit.LocalName, realEstateUnit.EnglishName,
            realEstate.LocalName, realEstate.EnglishName";

            string leaseJoins = @"
            JOIN vou.Lease as lease
            LEFT JOIN lease.Tenant as tenant
            LEFT JOIN lease.RealEstateUnit as realEstateUnit
            LEFT JOIN realEstateUnit.RealEstate as realEstate
            LEFT JOIN realEstate.Parent as parent
            LEFT JOIN realEstateUnit.CostCenter as costCenter
            LEFT JOIN realEstateUnit.UnitType as unitType";

            string leaseFilters = @"
            vou.IsDeleted = :isDeleted
            AND ( parent.Id IN (:realEstateIds) OR 1 = :allParents OR realEstate.Id IN (:realEstateIds) )
            AND ( realEstate.Id = :parentId OR 1 = :allRealEstate )
            AND ( costCenter.Id = :costCenterId OR 1 = :allCostCenter )
            AND ( tenant.Id = :tenantId OR 1 = :allTenant )
            AND ( lease.RentalKind = :rentalKind OR 1 = :allRentalKind )
            AND ( realEstateUnit.Id = :unitId OR 1 = :allUnit )
            AND ( lease.Status = :status OR 1 = :allStatus )
            AND ( lease.Kind = :kind OR 1 = :allKind )
            AND ( unitType.Id = :unitTypeId OR 1 = :allUnitType )
            AND ( lease.Number BETWEEN :fromCode AND :toCode )
            AND
            (
            lease.Code LIKE :code
            OR tenant.LocalName LIKE :code
            OR tenant.EnglishName LIKE :code
            OR realEstateUnit.LocalName LIKE :code
            OR realEstateUnit.EnglishName LIKE :code
            )
            " + dateFilter;

            IQuery vouchers = Session.CreateQuery(@"
            SELECT vou.Id, vou.Code, vou.LocalTotal, vou.VoucherDate, vou.IsPost, vou.BookNumber, vou.Note, vou.VoucherKind, vou.VoucherType,
            cheque.Id, vou.IsDeleted, vou.SpecialNumber, currency.LocalName, currency.EnglishName, opposite.LocalName, opposite.EnglishName,
            userEdited.LocalName, userEdited.EnglishName,
            " + leaseColumns + @",
            vou.VoucherStatus, tenant.CellPhone
            FROM VoucherVO as vou
            LEFT JOIN vou.Cheque as cheque
            LEFT JOIN vou.Currency as currency
            LEFT JOIN vou.OppositeAccount as opposite
            LEFT JOIN vou.UserEdited as userEdited
            " + leaseJoins + @"
            WHERE vou.VoucherType = :cashType AND
            " + leaseFilters + @"
            ORDER BY lease.Number ASC, vou.VoucherDate ASC
            ")
            .SetParameter("cashType", VoucherVO.VoucherTypes.Cash);

            IQuery cheques = Session.CreateQuery(@"
            SELECT vou.Id, vou.Code, voucherCheque.Id, voucherCheque.ChequeNumber, voucherCheque.ChequeDate, voucherCheque.LocalAmount,
            voucherCheque.AmountPaid, (voucherCheque.LocalAmount - voucherCheque.AmountPaid - voucherCheque.Discount), voucherCheque.chequeStatus,
            bank.LocalName, bank.EnglishName,
            " + leaseColumns + @",
            vou.VoucherStatus, vou.VoucherDate, tenant.CellPhone, voucherCheque.Note, vou.VoucherType
            FROM VoucherChequeVO as voucherCheque
            JOIN voucherCheque.VoucherMain as vou
            LEFT JOIN voucherCheque.Bank as bank
            " + leaseJoins + @"
            WHERE voucherCheque.IsDeleted = :isDeleted AND
            " + leaseFilters + @"
            ORDER BY lease.Number ASC, voucherCheque.ChequeDate ASC
            ");

            IMultiQuery multiQuery = Session.CreateMultiQuery();
            foreach (IQuery query in new[] { vouchers, cheques })
            {
                query
                .SetParameter("isDeleted", false)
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
                .SetParameter("fromCode", fromCode)
                .SetParameter("toCode", toCode)
                .SetParameter("code", "%" + code + "%")
                .SetParameter("fromDate", from)
                .SetParameter("toDate", to)
                .SetReadOnly(true);
                multiQuery.Add(query);
            }
            return multiQuery.List();
        }
        #endregion
    }
}
