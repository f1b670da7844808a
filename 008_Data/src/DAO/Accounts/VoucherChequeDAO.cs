/*
 * Reads cheques attached to vouchers through NHibernate HQL queries and turns the results into
 * VoucherChequeVO object graphs. The two search methods build a projection query with optional
 * filters, get back untyped object[] rows, and pass them to a private binder. Each binder walks a
 * row with a running index in exactly the column order of its SELECT, so a query and its binder
 * must always be changed together. Navigation methods step between cheques by their sequential
 * Number using MIN/MAX lookups and an exact-number fetch. The remaining methods load single
 * cheques by id with eager joins, or return raw rows and grouped totals for reports.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using System.Collections;
using System.Data.SqlClient;
using Data.VO.Accounts;


namespace Data.DAO.Accounts
{
    /// <summary>
    /// Every method here queries through Session. None of them writes data. The projection queries
    /// are marked read-only, so NHibernate does not track the rows they return for changes.
    /// </summary>
    public class VoucherChequeDAO : RepositoryBase
    {
        #region Find
        /// <summary>
        /// Searches cheques with optional filters and returns flat, read-only VO graphs rather than
        /// tracked entities. user, account, bankName and bookNumber are accepted but never used in
        /// the query. A null voucherKind or chequeStatus disables that filter. A toCode of 0 means
        /// there is no upper limit on cheque Number. dateSearch decides which date the
        /// fromDate/toDate range applies to.
        /// </summary>
        public IList<VoucherChequeVO> GetCheques(DateTime fromDate, DateTime toDate, VoucherVO.VoucherKinds? voucherKind, UserVO user, int fromCode, int toCode, AccountVO account
            , String bankName, String bookNumber, VoucherChequeVO.ChequeStatuses? chequeStatus, string code, VoucherChequeVO.DateSearch dateSearch)
        {
            // The default range is on the cheque's own date. The two branches below replace it
            // when searching by voucher date or by collection date. Only one of dateCondition and
            // collectionDateCondition is ever non-empty.
            string dateCondition = "AND (cheque.ChequeDate BETWEEN :fromDate AND :toDate)";
            string collectionDateCondition = "";
            if (dateSearch == VoucherChequeVO.DateSearch.VoucherDate)
            {
                dateCondition = "AND (voucher.VoucherDate BETWEEN :fromDate AND :toDate)";
            }
            else if (dateSearch == VoucherChequeVO.DateSearch.CollectionDate)
            {
                // For CollectionDate the range is applied to the latest VoucherDate among all
                // vouchers that reference this cheque. The same subquery also appears in the
                // SELECT as lastVoucherDate.
                dateCondition = "";
                collectionDateCondition = "AND ((SELECT MAX(lastVoucher.VoucherDate) FROM VoucherVO as lastVoucher where lastVoucher.Cheque.Id = cheque.Id) BETWEEN :fromDate AND :toDate)";
            }
            // Zero is treated as "no upper bound". For example, fromCode 5 and toCode 0 become
            // Number BETWEEN 5 AND 2147483647.
            if (toCode == 0)
            {
                toCode = Int32.MaxValue;
            }
            // Only one of two fixed property names is concatenated into the HQL, so the
            // customer/supplier name follows the UI text direction. LocalName is used when the
            // application runs right-to-left.
            String customerSupplierNameColumn = "EnglishName";
            if (AppBaseEntity.RightToLeft)
                customerSupplierNameColumn = "LocalName";

            // The nested customer/supplier subquery yields a name only when the voucher's items
            // reference exactly one distinct customer/supplier. Otherwise it yields null, and the
            // binder then stores an empty string. For optional filters the query uses the pair
            // pattern "x = :value OR 1 = :All". All is set to 1 when the filter is absent, which
            // makes the condition true for every row.
            IList voucherChequelist = Session.CreateQuery(@"
            SELECT cheque.Id,cheque.Number,cheque.LocalAmount,cheque.AmountPaid,cheque.AmountLeft,cheque.ChequeNumber,cheque.ChequeDate,cheque.chequeStatus
            ,cheque.LocalName,cheque.EnglishName,cheque.Note

            , (
                SELECT MAX(voucherItem.CustomerSupplier." + customerSupplierNameColumn + @") FROM VoucherItemVO as voucherItem WHERE voucherItem.VoucherMain.Id = voucher.Id AND voucherItem.CustomerSupplier IS NOT NULL
                AND
                (SELECT COUNT(distinct voucherItem2.CustomerSupplier) FROM VoucherItemVO as voucherItem2 WHERE voucherItem2.VoucherMain.Id = voucher.Id ) =1
              )
            ,(SELECT MAX(lastVoucher.VoucherDate) FROM VoucherVO as lastVoucher where lastVoucher.Cheque.Id = cheque.Id) as lastVoucherDate
            ,voucher.Id,voucher.Code,voucher.VoucherKind,voucher.VoucherType,voucher.VoucherDate,voucher.IsPost,voucher.IsDeleted,voucher.Document

            ,oppositeAccount.LocalName,oppositeAccount.EnglishName
            ,currency.LocalName,currency.EnglishName
            ,bank.LocalName,bank.EnglishName
            ,branch.LocalName,branch.EnglishName

            ,lease.Code
            ,tenant.LocalName,tenant.EnglishName
			,realEstateUnit.LocalName ,realEstateUnit.EnglishName
			,realEstate.LocalName ,realEstate.EnglishName
            ,realEstate.Landlord
            ,landlordContact.LandPhone, landlordContact.CellPhone , landlordContact.Fax , landlordContact.Email ,landlordContact.WebSite
            ,landlordContact.HomeAdrees, landlordContact.WorkAdrees, landlordContact.PostCode

            ,classification.Id,classification.LocalName,classification.EnglishName

			FROM VoucherChequeVO as cheque
            LEFT JOIN  cheque.VoucherMain as voucher
            LEFT OUTER JOIN voucher.Branch as branch
            LEFT JOIN  cheque.Bank as bank
            LEFT JOIN  voucher.OppositeAccount as oppositeAccount
            LEFT JOIN  voucher.Currency as currency
            LEFT JOIN  voucher.Lease as lease
            LEFT JOIN  lease.Tenant as tenant
            LEFT JOIN  lease.RealEstateUnit realEstateUnit
            LEFT JOIN  realEstateUnit.RealEstate as realEstate
            LEFT OUTER JOIN cheque.Classification as classification
            LEFT OUTER JOIN realEstate.Contact as landlordContact
            WHERE
            ( voucher.VoucherKind =: voucherKind OR 1=:AllvoucherKind )
			AND ( cheque.chequeStatus =: chequeStatus OR 1=:AllchequeStatus )
            " + dateCondition + @"

			AND (bank.LocalName LIKE :code OR bank is NULL)
            AND (cheque.ChequeNumber LIKE :code OR cheque.ChequeNumber LIKE :fromCode)
			AND (cheque.IsDeleted = :isDeleted)
			AND (cheque.Number BETWEEN :fromCode AND :toCode)
            " + collectionDateCondition + @"
            ORDER BY cheque.Number

			")
            .SetParameter("fromDate", fromDate)
            .SetParameter("toDate", toDate)
            .SetParameter("voucherKind", voucherKind.HasValue ? voucherKind : null)
            .SetParameter("AllvoucherKind", voucherKind.HasValue ? 0 : 1)
            .SetParameter("chequeStatus", chequeStatus.HasValue ? chequeStatus : null)
            .SetParameter("AllchequeStatus", chequeStatus.HasValue ? 0 : 1)
            .SetParameter("code", "%" + code + "%")
            .SetParameter("isDeleted", false)
            .SetParameter("fromCode", fromCode.ToString())
            .SetParameter("toCode", toCode)
            .SetReadOnly(true)
            .List();

            // The binder also receives dateSearch, fromDate and toDate, but it maps rows by column
            // position only.
            return bindVoucherCheque(voucherChequelist, dateSearch, fromDate, toDate);

        }
        /// <summary>
        /// Maps each row of GetCheques by position. With the lease and classification columns
        /// included, a row has 48 values, indexed 0–47. The byte index is enough for this size. The
        /// order here must match the SELECT list one for one.
        /// </summary>
        private IList<VoucherChequeVO> bindVoucherCheque(IList voucherChequelist, VoucherChequeVO.DateSearch dateSearch, DateTime fromDate, DateTime toDate)
        {
            IList<VoucherChequeVO> voucherChequeVolist = new List<VoucherChequeVO>();
            foreach (Object[] row in voucherChequelist)
            {
                VoucherChequeVO voucherChequeVO = new VoucherChequeVO();
                // The index advances with every read, so a missing or reordered read shifts every
                // later property onto the wrong column.
                byte i = 0;
                voucherChequeVO.Id = (Guid)row[i++];
                voucherChequeVO.Number = Convert.ToInt32(row[i++]);
                voucherChequeVO.LocalAmount = Convert.ToDecimal(row[i++]);
                voucherChequeVO.AmountPaid = Convert.ToDecimal(row[i++]);
                voucherChequeVO.AmountLeft = Convert.ToDecimal(row[i++]);
                voucherChequeVO.ChequeNumber = Convert.ToString(row[i++]);
                voucherChequeVO.ChequeDate = Convert.ToDateTime(row[i++]);
                voucherChequeVO.chequeStatus = (VoucherChequeVO.ChequeStatuses)Convert.ToInt32(row[i++]);
                voucherChequeVO.LocalName = Convert.ToString(row[i++]);
                voucherChequeVO.EnglishName = Convert.ToString(row[i++]);
                voucherChequeVO.Note = Convert.ToString(row[i++]);
                // Index 11 is the name from the single customer/supplier subquery.
                // Convert.ToString turns a null value into an empty string.
                voucherChequeVO.CustomerSupplierName = Convert.ToString(row[i++]);
                // Index 12 is lastVoucherDate. When no voucher references the cheque it is null,
                // so LastVoucherDate falls back to ChequeDate. The index still has to be advanced
                // by hand so that the voucher columns stay aligned.
                if (row[i] != null)
                {
                    voucherChequeVO.LastVoucherDate = Convert.ToDateTime(row[i++]);
                }
                else
                {
                    voucherChequeVO.LastVoucherDate = voucherChequeVO.ChequeDate;
                    i++;
                }

                // Indexes 13 to 24 are the voucher, the opposite account and the currency.
                // VoucherKind and VoucherType use direct unboxing casts, so they rely on
                // NHibernate returning the mapped enum values rather than plain integers.
                voucherChequeVO.VoucherMain = new VoucherVO()
                {
                    Id = (Guid)row[i++],
                    Code = Convert.ToInt32(row[i++]),
                    VoucherKind = (VoucherVO.VoucherKinds)row[i++],
                    VoucherType = (VoucherVO.VoucherTypes)row[i++],
                    VoucherDate = Convert.ToDateTime(row[i++]),
                    IsPost = Convert.ToBoolean(row[i++]),
                    IsDeleted = Convert.ToBoolean(row[i++]),
                    Document = Convert.ToString(row[i++]),
                    OppositeAccount = new AccountVO()
                    {
                        LocalName = Convert.ToString(row[i++]),
                        EnglishName = Convert.ToString(row[i++])
                    },
                    Currency = new CurrencyVO()
                    {
                        LocalName = Convert.ToString(row[i++]),
                        EnglishName = Convert.ToString(row[i++])
                    }
                };
                // Bank (indexes 25–26) and Branch (27–28) are always created, even when the left
                // join found nothing. Their names then become empty strings through
                // Convert.ToString.
                voucherChequeVO.Bank = new BankVO()
                {
                    LocalName = Convert.ToString(row[i++]),
                    EnglishName = Convert.ToString(row[i++])
                };
                voucherChequeVO.VoucherMain.Branch = new Data.VO.Commons.BranchVO()
                {
                    LocalName = Convert.ToString(row[i++]),
                    EnglishName = Convert.ToString(row[i++])
                };
                // Index 29 is lease.Code, and the lease block is only built when it is non-null.
                // That block reads indexes 29 through 44: lease, tenant, unit, real estate,
                // landlord and eight contact fields. When the lease is absent, the index jumps
                // straight to 45, the first classification column.
                if (row[i] != null)
                {
                    voucherChequeVO.VoucherMain.Lease = new Data.VO.RealEstate.LeaseVO()
                    {
                        Code = row[i++]?.ToString(),
                        Tenant = new CustomerSupplierVO()
                        {
                            LocalName = row[i++]?.ToString(),
                            EnglishName = row[i++]?.ToString(),
                        },
                        RealEstateUnit = new Data.VO.RealEstate.RealEstateUnitVO()
                        {
                            LocalName = row[i++]?.ToString(),
                            EnglishName = row[i++]?.ToString(),
                            RealEstate = new Data.VO.RealEstate.RealEstateVO()
                            {
                                LocalName = row[i++]?.ToString(),
                                EnglishName = row[i++]?.ToString(),
                            }
                        }
                    };
                    voucherChequeVO.VoucherMain.Lease.RealEstateUnit.RealEstate.Landlord = row[i++]?.ToString();
                    voucherChequeVO.VoucherMain.Lease.RealEstateUnit.RealEstate.Contact = new Data.VO.Commons.ContactVO()
                    {
                        LandPhone = Convert.ToString(row[i++]),
                        CellPhone = Convert.ToString(row[i++]),
                        Fax = Convert.ToString(row[i++]),
                        Email = Convert.ToString(row[i++]),
                        WebSite = Convert.ToString(row[i++]),
                        HomeAdrees = Convert.ToString(row[i++]),
                        WorkAdrees = Convert.ToString(row[i++]),
                        PostCode = Convert.ToString(row[i++])
                    };
                }
                else
                    i = 45;
                // Indexes 45–47 hold the classification id and names. Classification stays null
                // when the cheque has none. Inside this branch the names use ToString without a
                // null check, so they must be non-null whenever the id is present.
                if (row[i] != null)
                {
                    voucherChequeVO.Classification = new Data.VO.Commons.TemplateVO();
                    voucherChequeVO.Classification.Id = (Guid)row[i++];
                    voucherChequeVO.Classification.LocalName = row[i++].ToString();
                    voucherChequeVO.Classification.EnglishName = row[i++].ToString();
                }
                voucherChequeVolist.Add(voucherChequeVO);
            }
            return voucherChequeVolist;
        }
        /// <summary>
        /// Fetches the single cheque with an exact Number, together with its voucher and bank. The
        /// result is null when no cheque has that number.
        /// </summary>
        private VoucherChequeVO GetVoucherChequeByNumber(int number)
        {
            return Session.CreateQuery(@"
			FROM VoucherChequeVO as cheque
            LEFT JOIN FETCH cheque.VoucherMain as voucher
            LEFT JOIN FETCH cheque.Bank as bank
            WHERE
            (cheque.Number = :number)
			")
            .SetParameter("number", number)
            .SetMaxResults(1)
            .UniqueResult<VoucherChequeVO>();
        }
        /// <summary>
        /// Steps to Number minus one. If that number does not exist, the result is null rather than
        /// the nearest lower cheque.
        /// </summary>
        public VoucherChequeVO GetPreviousVoucherCheque(int number)
        {
            return GetVoucherChequeByNumber(--number);
        }
        /// <summary>
        /// Steps to Number plus one. As with the previous-cheque method, a gap in the numbering
        /// yields null.
        /// </summary>
        public VoucherChequeVO GetNextVoucherCheque(int number)
        {
            return GetVoucherChequeByNumber(++number);
        }
        public VoucherChequeVO GetFirstVoucherCheque()
        {
            int number = getFirstNumber();
            return GetVoucherChequeByNumber(number);
        }
        /// <summary>
        /// getLastNumber returns the highest Number plus one, so decrementing it fetches the
        /// highest existing cheque. For example, with MAX 57 the call returns 58 and this method
        /// loads 57.
        /// </summary>
        public VoucherChequeVO GetLastVoucherCheque()
        {
            int number = getLastNumber();
            return GetVoucherChequeByNumber(--number);
        }
        /// <summary>
        /// Returns the next free cheque number: the current maximum Number plus one. It is public
        /// so that callers can propose a number for a new cheque.
        /// </summary>
        public int getLastNumber()
        {
            return Session.CreateQuery(@"
			SELECT MAX (cheque.Number) FROM VoucherChequeVO as cheque
			")
            .SetMaxResults(1)
            .SetReadOnly(true)
            .UniqueResult<int>() + 1;
        }
        /// <summary>
        /// Returns the lowest existing cheque Number. GetFirstVoucherCheque uses it directly,
        /// without any adjustment.
        /// </summary>
        private int getFirstNumber()
        {
            return Session.CreateQuery(@"
			SELECT MIN (cheque.Number) FROM VoucherChequeVO as cheque
			")
            .SetMaxResults(1)
            .SetReadOnly(true)
            .UniqueResult<int>();
        }


        /// <summary>
        /// Loads one cheque by id, with its bank, voucher and the voucher's lease fetched in the
        /// same query. The caller can therefore read those associations without further lazy loads.
        /// </summary>
        public VoucherChequeVO GetVoucherChequeByGenertatedVoucher(Guid chequeId)
        {
            return Session.CreateQuery(@"
			FROM VoucherChequeVO as cheque
            LEFT JOIN FETCH cheque.Bank as bank
            LEFT JOIN FETCH cheque.VoucherMain as voucherMain
            LEFT OUTER JOIN FETCH voucherMain.Lease as lease
            WHERE
            (cheque.Id = :chequeId)
			")
              .SetParameter("chequeId", chequeId)
              .UniqueResult<VoucherChequeVO>();

        }

        /// <summary>
        /// Loads one cheque by id, with its voucher and bank fetched eagerly. The lease is not
        /// fetched here.
        /// </summary>
        public VoucherChequeVO GetChequeById(Guid chequeId)
        {
            return Session.CreateQuery(@"
			FROM VoucherChequeVO as cheque
            LEFT JOIN FETCH cheque.VoucherMain as voucher
            LEFT JOIN FETCH cheque.Bank as bank
            WHERE
            cheque.Id = :chequeId
			")
              .SetParameter("chequeId", chequeId)
              .UniqueResult<VoucherChequeVO>();
        }

        /// <summary>
        /// Returns only the voucher entity that the cheque belongs to, selected through the
        /// cheque's VoucherMain association. The result is null when the id matches no cheque.
        /// </summary>
        public VoucherVO GetVoucherMainChequeById(Guid chequeId)
        {
            return Session.CreateQuery(@"
            SELECT cheque.VoucherMain
			FROM VoucherChequeVO as cheque
            LEFT JOIN cheque.VoucherMain as voucher
            LEFT JOIN cheque.Bank as bank
            WHERE
            cheque.Id = :chequeId
			")
              .SetParameter("chequeId", chequeId)
              .UniqueResult<VoucherVO>();
        }
        /// <summary>
        /// Lists cheques that are due for a reminder, using the same code, number and voucher kind
        /// filters as GetCheques. There is no status filter parameter in practice: Collected and
        /// Delivered cheques are always excluded. The results are cached in the "VoucherChequeVO"
        /// region. If anything fails, including the query or the binding, the method returns null
        /// instead of a list.
        /// </summary>
        public IList<VoucherChequeVO> GetChequesForReminder(DateTime fromDate, DateTime toDate, VoucherVO.VoucherKinds? voucherKind, UserVO user, int fromCode, int toCode, AccountVO account, String bankName, String bookNumber, VoucherChequeVO.ChequeStatuses? chequeStatus, string code, Data.VO.Commons.Reminder.ReminderVO.ReoccurringKinds reoccurringKind)
        {
            string dateCondition = "cheque.ChequeDate BETWEEN :fromDate AND :toDate";
            // Non-recurring reminders match only cheques dated exactly on fromDate or exactly on
            // toDate. Every other reoccurringKind matches the whole range between the two. The OR
            // is wrapped in parentheses inside the query so that it does not escape the
            // surrounding ANDs.
            if (reoccurringKind == Data.VO.Commons.Reminder.ReminderVO.ReoccurringKinds.not_reccuring)
            {
                dateCondition = "cheque.ChequeDate = :fromDate OR cheque.ChequeDate = :toDate";
            }

            if (toCode == 0)
            {
                toCode = Int32.MaxValue;
            }
            // Any exception inside this block turns into a null result. Callers therefore have to
            // check for null as well as for an empty list.
            try
            {

                // This column list differs from the one in GetCheques. It has no voucher Id, no
                // customer/supplier name, no branch, no landlord contact and no classification.
                // That is why it needs its own binder, BindChequesForReminder.
                IList voucherChequelist = Session.CreateQuery(@"
            SELECT cheque.Id,cheque.Number,cheque.LocalAmount,cheque.AmountPaid,cheque.AmountLeft,cheque.ChequeNumber,cheque.ChequeDate,cheque.chequeStatus
            ,cheque.LocalName,cheque.EnglishName,cheque.Note
            ,voucher.Code,voucher.VoucherKind,voucher.VoucherType,voucher.VoucherDate,voucher.IsPost,voucher.IsDeleted,voucher.Document
            ,oppositeAccount.LocalName,oppositeAccount.EnglishName
            ,currency.LocalName,currency.EnglishName
            ,bank.LocalName,bank.EnglishName

            ,lease.Code
            ,tenant.LocalName,tenant.EnglishName
			,realEstateUnit.LocalName ,realEstateUnit.EnglishName
			,realEstate.LocalName ,realEstate.EnglishName

			FROM VoucherChequeVO as cheque
            LEFT JOIN  cheque.VoucherMain as voucher
            LEFT JOIN  cheque.Bank as bank
            LEFT JOIN  voucher.OppositeAccount as oppositeAccount
            LEFT JOIN  voucher.Currency as currency
            LEFT JOIN  voucher.Lease as lease
            LEFT JOIN  lease.Tenant as tenant
            LEFT JOIN  lease.RealEstateUnit realEstateUnit
            LEFT JOIN  realEstateUnit.RealEstate as realEstate
            WHERE
            ( voucher.VoucherKind =: voucherKind OR 1=:AllvoucherKind )
			AND ( cheque.chequeStatus !=: Collected)
            AND ( cheque.chequeStatus !=: Delivered)
            AND (" + dateCondition + @")
			AND (bank.LocalName LIKE :code OR bank is NULL)
            AND (cheque.ChequeNumber LIKE :code OR cheque.ChequeNumber LIKE :fromCode)
			AND (cheque.IsDeleted = :isDeleted)
			AND (cheque.Number BETWEEN :fromCode AND :toCode)
            ORDER BY cheque.Number
			")
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                .SetParameter("voucherKind", voucherKind.HasValue ? voucherKind : null)
                .SetParameter("AllvoucherKind", voucherKind.HasValue ? 0 : 1)
                .SetParameter("Collected", VoucherChequeVO.ChequeStatuses.Collected)
                .SetParameter("Delivered", VoucherChequeVO.ChequeStatuses.Delivered)
                .SetParameter("code", "%" + code + "%")
                .SetParameter("isDeleted", false)
                .SetParameter("fromCode", fromCode.ToString())
                .SetParameter("toCode", toCode)
                .SetReadOnly(true)
                .SetCacheable(true)
                .SetCacheRegion("VoucherChequeVO")
                .List();

                return BindChequesForReminder(voucherChequelist);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Maps the 31 columns (indexes 0–30) of the reminder query by position. The result is
        /// lighter than GetCheques': VoucherMain has no Id, and Branch and Classification are never
        /// set.
        /// </summary>
        private IList<VoucherChequeVO> BindChequesForReminder(IList voucherChequelist)
        {
            IList<VoucherChequeVO> voucherChequeVolist = new List<VoucherChequeVO>();
            foreach (Object[] row in voucherChequelist)
            {
                VoucherChequeVO voucherChequeVO = new VoucherChequeVO();
                byte i = 0;
                voucherChequeVO.Id = (Guid)row[i++];
                voucherChequeVO.Number = Convert.ToInt32(row[i++]);
                voucherChequeVO.LocalAmount = Convert.ToDecimal(row[i++]);
                voucherChequeVO.AmountPaid = Convert.ToDecimal(row[i++]);
                voucherChequeVO.AmountLeft = Convert.ToDecimal(row[i++]);
                voucherChequeVO.ChequeNumber = Convert.ToString(row[i++]);
                voucherChequeVO.ChequeDate = Convert.ToDateTime(row[i++]);
                voucherChequeVO.chequeStatus = (VoucherChequeVO.ChequeStatuses)Convert.ToInt32(row[i++]);
                voucherChequeVO.LocalName = Convert.ToString(row[i++]);
                voucherChequeVO.EnglishName = Convert.ToString(row[i++]);
                voucherChequeVO.Note = Convert.ToString(row[i++]);
                // Indexes 11 to 21 hold the voucher, the opposite account and the currency. The
                // bank then takes indexes 22–23.
                voucherChequeVO.VoucherMain = new VoucherVO()
                {
                    Code = Convert.ToInt32(row[i++]),
                    VoucherKind = (VoucherVO.VoucherKinds)row[i++],
                    VoucherType = (VoucherVO.VoucherTypes)row[i++],
                    VoucherDate = Convert.ToDateTime(row[i++]),
                    IsPost = Convert.ToBoolean(row[i++]),
                    IsDeleted = Convert.ToBoolean(row[i++]),
                    Document = Convert.ToString(row[i++]),
                    OppositeAccount = new AccountVO()
                    {
                        LocalName = Convert.ToString(row[i++]),
                        EnglishName = Convert.ToString(row[i++]),

                    },
                    Currency = new CurrencyVO()
                    {
                        LocalName = Convert.ToString(row[i++]),
                        EnglishName = Convert.ToString(row[i++]),
                    }
                };
                voucherChequeVO.Bank = new BankVO()
                {
                    LocalName = Convert.ToString(row[i++]),
                    EnglishName = Convert.ToString(row[i++]),
                };
                // Index 24 is lease.Code. The lease, tenant, unit and real estate (indexes 24–30)
                // are built only when it is non-null. These are the last columns, so the index
                // does not have to be reset afterwards.
                if (row[i] != null)
                {
                    voucherChequeVO.VoucherMain.Lease = new Data.VO.RealEstate.LeaseVO()
                    {
                        Code = row[i++]?.ToString(),
                        Tenant = new CustomerSupplierVO()
                        {
                            LocalName = row[i++]?.ToString(),
                            EnglishName = row[i++]?.ToString(),

                        },
                        RealEstateUnit = new Data.VO.RealEstate.RealEstateUnitVO()
                        {
                            LocalName = row[i++]?.ToString(),
                            EnglishName = row[i++]?.ToString(),
                            RealEstate = new Data.VO.RealEstate.RealEstateVO()
                            {
                                LocalName = row[i++]?.ToString(),
                                EnglishName = row[i++]?.ToString(),

                            }
                        }
                    };
                }
                voucherChequeVolist.Add(voucherChequeVO);
            }
            return voucherChequeVolist;
        }
        #endregion
        /// <summary>
        /// Returns two result lists from one multi-query: receipt cheques first, then payment
        /// cheques. Each list holds seven-value rows (kind, type, amount, paid, discount, status,
        /// date) ordered by cheque date. The rows are raw object[] values, and the caller reads
        /// them by position.
        /// </summary>
        public IList GetVoucherPDC(DateTime fromDate, DateTime toDate)
        {
            // The start date is moved to 12:00:00 on the same day. Both queries below use this
            // adjusted value as the lower bound of the range.
            fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, 12, 0, 0);
            IMultiQuery m = Session.CreateMultiQuery();
            IQuery q1 = Session.CreateQuery(@"
            SELECT voucher.VoucherKind,voucher.VoucherType,
            cheque.LocalAmount,cheque.AmountPaid,cheque.Discount,cheque.chequeStatus,
            cheque.ChequeDate
			FROM VoucherChequeVO as cheque
            LEFT JOIN  cheque.VoucherMain as voucher
            WHERE
			(cheque.ChequeDate BETWEEN :fromDate AND :toDate)
            and ( voucher.VoucherKind =:receipt)

            ORDER BY cheque.ChequeDate
			")
                      .SetParameter("fromDate", fromDate)
                      .SetParameter("toDate", toDate)
                      .SetParameter("receipt", VoucherVO.VoucherKinds.Receipt)
                      .SetReadOnly(true);
            // The order in which queries are added decides their order in m.List(): index 0 holds
            // the receipt rows and index 1 the payment rows.
            m.Add(q1);
            IQuery q2 = Session.CreateQuery(@"
            SELECT voucher.VoucherKind,voucher.VoucherType,
            cheque.LocalAmount,cheque.AmountPaid,cheque.Discount,cheque.chequeStatus,
            cheque.ChequeDate
			FROM VoucherChequeVO as cheque
            LEFT JOIN  cheque.VoucherMain as voucher
            WHERE
			(cheque.ChequeDate BETWEEN :fromDate AND :toDate)
            and (voucher.VoucherKind =:payment )

            ORDER BY cheque.ChequeDate
			")
                      .SetParameter("fromDate", fromDate)
                      .SetParameter("toDate", toDate)
                      .SetParameter("payment", VoucherVO.VoucherKinds.Payment)
                      .SetReadOnly(true);
            m.Add(q2);
            return m.List();



        }
        /// <summary>
        /// Returns one row per cheque status for a single voucher kind. Each row holds the summed
        /// amount, the summed paid amount, the summed discount, the status, the kind and the cheque
        /// count, in that order.
        /// </summary>
        public IList GetVoucherPaymentReciveCheq(DateTime fromDate, DateTime toDate, VoucherVO.VoucherKinds VoucherKind)
        {
            // The same noon adjustment as in GetVoucherPDC is applied to the lower date bound.
            // Callers comparing the two reports get the same range.
            fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, 12, 0, 0);
            return Session.CreateQuery(@"
            SELECT
            SUM(cheque.LocalAmount),SUM(cheque.AmountPaid) ,SUM(cheque.Discount),cheque.chequeStatus
            ,voucher.VoucherKind,    COUNT(*) 

			FROM VoucherChequeVO as cheque
            LEFT JOIN  cheque.VoucherMain as voucher
             WHERE
			(cheque.ChequeDate BETWEEN :fromDate AND :toDate)
            AND(voucher.VoucherKind = :VoucherKind)

            GROUP BY cheque.chequeStatus,voucher.VoucherKind
			")

                      .SetParameter("fromDate", fromDate)
                      .SetParameter("toDate", toDate)
                      .SetParameter("VoucherKind", VoucherKind)
                      .SetReadOnly(true)
                      .List();
        }


    }
}
