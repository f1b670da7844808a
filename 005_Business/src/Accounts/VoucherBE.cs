/*
 * Handles the full life of accounting vouchers: it creates new vouchers, validates them, posts
 * them by building debit and credit teacher rows for each item, saves them through VoucherDAO, and
 * supports unposting, recycling, hard deletion, cloning and importing from DataTables. It also
 * maps raw object-array query rows into VoucherVO, VoucherChequeVO and TeacherVO objects for lease
 * reports and dashboard charts. Saving runs in a fixed order: voucherValidation, then followup
 * numbering, then setVoucherCheque, then voucherPost (which starts with setVoucherPrices), then an
 * optional voucherUnpost, then code renumbering, a merge, and finally the deferred deletions. Two
 * kinds of state are shared. Each instance has a voucherChequeList that setVoucherCheque fills and
 * deleteRemovedVoucherCheques empties into the DAO. The static currency cache (other,
 * mainCurrencyPrice) is shared by every instance.
 */
#region - Using -

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Business.Commons;
using Business.Tools;
using Data;
using Data.CommonMethods;
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.Accounts.Representative;
using Data.DAO.Commons;
using Data.DAO.Maintenance;
using Data.DAO.RealEstate;
using Data.DAO.Settings;
using Data.DAO.Store;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Store;
using SettingsProperties = Data.VO.Settings.VoucherSettingsVO;
using NHListener = Data.DAO.Commons.NHListener;

#endregion

namespace Business.Accounts
{
    /// <summary>
    /// Business layer over VoucherVO. Each instance creates its own VoucherDAO and
    /// VoucherPropertiesDAO and keeps its own list of cheques waiting for deletion, so helper code
    /// that needs a separate list creates a fresh VoucherBE.
    /// </summary>
    public class VoucherBE : BaseBE<VoucherVO>
    {
        #region - Constructors -

        #endregion

        #region - Methods -

        /// <summary>
        /// Passes every filter to the DAO. The DAO returns a list of two result sets: index 0 holds
        /// voucher rows with their lease columns, and index 1 holds cheque rows with their lease
        /// columns. The first set gives one VoucherVO per row. The second set gives one cheque
        /// voucher per row, reusing a lease object already built when one matches. The result lists
        /// all first-set vouchers first, then the cheque vouchers in row order.
        /// </summary>
        public IList<VoucherVO> GetLeaseVouvherReportBy(String code, DateTime from, DateTime to, Guid parentId, Int32 fromCode, Int32 toCode, CostCenterVO costCenter, CustomerSupplierVO tenant, RentPriceVO.RentalKinds? rentalKind, RealEstateUnitVO realEstateUnit, LeaseVO.Statuses? status, LeaseVO.Kinds? kind, LeaseVO.LeaseDateSearch leaseDateSearch, Guid unitTypeId, List<Guid> realEstateIds)
        {
            IList lstObjects = _daoVoucher.GetLeaseVouvherReportBy(code, from, to, parentId, fromCode, toCode, costCenter, tenant, rentalKind, realEstateUnit, status, kind, leaseDateSearch, unitTypeId, realEstateIds);

            IList<VoucherVO> lstVoucher = new List<VoucherVO>();
            // Columns are read by position, so the index order must match the DAO's select order
            // exactly. Direct casts such as (Guid) or (Decimal) throw when the column is null. The
            // Convert.To calls turn null into 0, or into DateTime.MinValue for dates.
            foreach (Object[] objects in ((IList)lstObjects[0]))
            {
                VoucherVO voucher = new VoucherVO();
                voucher.Id = (Guid)objects[0];
                voucher.Code = (Int32)objects[1];
                voucher.LocalTotal = (Decimal)objects[2];
                voucher.VoucherDate = (DateTime)objects[3];
                voucher.IsPost = (Boolean)objects[4];
                voucher.BookNumber = (String)objects[5];
                // The chained assignment stores column 6 in both Note and CommonNote.
                voucher.CommonNote = voucher.Note = (String)objects[6];
                voucher.VoucherKind = (VoucherVO.VoucherKinds)objects[7];
                voucher.VoucherType = (VoucherVO.VoucherTypes)objects[8];
                // Column 9 is the cheque id and may be null. Cheque is created only when it has a
                // value, so vouchers without a cheque keep Cheque as null.
                if (objects[9] != null)
                {
                    voucher.Cheque = new VoucherChequeVO();
                    voucher.Cheque.Id = (Guid)objects[9];
                }
                voucher.IsDeleted = (Boolean)objects[10];
                voucher.SpecialNumber = (String)objects[11];

                // Currency, OppositeAccount and UserEdited are built with names only and no Id;
                // they carry display text for the report.
                voucher.Currency = new CurrencyVO()
                {
                    LocalName = (String)objects[12],
                    EnglishName = (String)objects[13]
                };
                voucher.OppositeAccount = new AccountVO()
                {
                    LocalName = (String)objects[14],
                    EnglishName = (String)objects[15]
                };
                voucher.UserEdited = new UserVO()
                {
                    LocalName = (String)objects[16],
                    EnglishName = (String)objects[17]
                };
                // Tenant CellPhone comes from column 41, which sits after the status column 40, so
                // the lease block does not use one continuous run of indexes.
                voucher.Lease = new LeaseVO
                {
                    Id = (Guid)objects[18],
                    Number = Convert.ToInt32(objects[19]),
                    Code = Convert.ToString(objects[20]),
                    RentalValue = Convert.ToDecimal(objects[21]),
                    RentalKind = (RentPriceVO.RentalKinds)objects[22],
                    Kind = (LeaseVO.Kinds)objects[23],
                    StartDate = Convert.ToDateTime(objects[24]),
                    EndDate = Convert.ToDateTime(objects[25]),
                    Status = (LeaseVO.Statuses)objects[26],
                    Insurance = Convert.ToDecimal(objects[27]),
                    ManagementRevenueValue = Convert.ToDecimal(objects[28]),
                    OtherFee = Convert.ToDecimal(objects[29]),
                    Discount = Convert.ToDecimal(objects[30]),
                    CheckOutDate = Convert.ToDateTime(objects[31]),
                    CheckOuOtherCharge = Convert.ToDecimal(objects[32]),
                    InsuranceReturn = Convert.ToDecimal(objects[33]),
                    Tenant = new CustomerSupplierVO
                    {
                        LocalName = Convert.ToString(objects[34]),
                        EnglishName = Convert.ToString(objects[35]),
                        CellPhone = Convert.ToString(objects[41])
                    },
                    RealEstateUnit = new RealEstateUnitVO
                    {
                        LocalName = Convert.ToString(objects[36]),
                        EnglishName = Convert.ToString(objects[37]),
                        RealEstate = new RealEstateVO
                        {
                            LocalName = Convert.ToString(objects[38]),
                            EnglishName = Convert.ToString(objects[39]),
                        }
                    }
                };
                voucher.VoucherStatus = (VoucherVO.VoucherStatuses)objects[40];
                lstVoucher.Add(voucher);
            }

            // Second result set: each row is a cheque. Column 11 holds the lease id that links it
            // to the rows above.
            foreach (Object[] objects in ((IList)lstObjects[1]))
            {
                VoucherVO voucher = new VoucherVO();
                // Searches every voucher built so far, including cheque vouchers added earlier in
                // this same loop. A second cheque for a lease therefore reuses the lease of the
                // first cheque even when the first result set had no row for that lease.
                VoucherVO lease = lstVoucher.FirstOrDefault(o => o.Lease != null && o.Lease.Id == (Guid)objects[11]);
                if (lease != null)
                {
                    // The matched LeaseVO is shared by reference, so every voucher for the same
                    // lease points at one object.
                    voucher.Lease = lease.Lease;
                    voucher.VoucherDate = (DateTime)objects[34];
                    voucher.Code = Convert.ToInt32(objects[1]);
                    voucher.Id = (Guid)objects[0];
                    voucher.Cheque = new VoucherChequeVO();
                    voucher.Cheque.Id = (Guid)objects[2];
                    voucher.Cheque.ChequeNumber = Convert.ToString(objects[3]);
                    voucher.Cheque.ChequeDate = (DateTime)objects[4];
                    // The cheque's face amount from column 5 is also used as the voucher's
                    // LocalTotal.
                    voucher.Cheque.LocalAmount = voucher.LocalTotal = (Decimal)objects[5];
                    voucher.Cheque.AmountPaid = (Decimal)objects[6];
                    voucher.Cheque.AmountLeft = (Decimal)objects[7];
                    voucher.Cheque.chequeStatus = (VoucherChequeVO.ChequeStatuses)objects[8];
                    // Bank is always created, so report code can read Bank.LocalName without a
                    // null check. The names stay unset when column 9 is null.
                    voucher.Cheque.Bank = new BankVO();
                    if (objects[9] != null)
                    {
                        voucher.Cheque.Bank.LocalName = Convert.ToString(objects[9]);
                        voucher.Cheque.Bank.EnglishName = Convert.ToString(objects[10]);
                    }
                    voucher.Cheque.Note = voucher.CommonNote = Convert.ToString(objects[36]);
                    voucher.VoucherType = (VoucherVO.VoucherTypes)objects[37];
                    lstVoucher.Add(voucher);
                }
                else
                {

                    // No voucher in the list matched the lease, so the cheque row's own columns 11
                    // to 33 build a new LeaseVO. The tenant phone comes from column 35, and
                    // VoucherStatus is taken from column 33, which the matched branch leaves
                    // unset.
                    voucher.Code = Convert.ToInt32(objects[1]);
                    voucher.Id = (Guid)objects[0];
                    voucher.Cheque = new VoucherChequeVO();
                    voucher.Cheque.Id = (Guid)objects[2];
                    voucher.Cheque.ChequeNumber = Convert.ToString(objects[3]);
                    voucher.Cheque.ChequeDate = (DateTime)objects[4];
                    voucher.Cheque.LocalAmount = voucher.LocalTotal = (Decimal)objects[5];
                    voucher.Cheque.AmountPaid = (Decimal)objects[6];
                    voucher.Cheque.AmountLeft = (Decimal)objects[7];
                    voucher.Cheque.chequeStatus = (VoucherChequeVO.ChequeStatuses)objects[8];
                    voucher.Cheque.Bank = new BankVO();
                    if (objects[9] != null)
                    {
                        voucher.Cheque.Bank.LocalName = Convert.ToString(objects[9]);
                        voucher.Cheque.Bank.EnglishName = Convert.ToString(objects[10]);
                    }
                    voucher.Lease = new LeaseVO
                    {
                        Id = (Guid)objects[11],
                        Number = Convert.ToInt32(objects[12]),
                        Code = Convert.ToString(objects[13]),
                        RentalValue = Convert.ToDecimal(objects[14]),
                        RentalKind = (RentPriceVO.RentalKinds)objects[15],
                        Kind = (LeaseVO.Kinds)objects[16],
                        StartDate = Convert.ToDateTime(objects[17]),
                        EndDate = Convert.ToDateTime(objects[18]),
                        Status = (LeaseVO.Statuses)objects[19],
                        Insurance = Convert.ToDecimal(objects[20]),
                        ManagementRevenueValue = Convert.ToDecimal(objects[21]),
                        OtherFee = Convert.ToDecimal(objects[22]),
                        Discount = Convert.ToDecimal(objects[23]),
                        CheckOutDate = Convert.ToDateTime(objects[24]),
                        CheckOuOtherCharge = Convert.ToDecimal(objects[25]),
                        InsuranceReturn = Convert.ToDecimal(objects[26]),
                        Tenant = new CustomerSupplierVO
                        {
                            LocalName = Convert.ToString(objects[27]),
                            EnglishName = Convert.ToString(objects[28]),
                            CellPhone = Convert.ToString(objects[35])
                        },
                        RealEstateUnit = new RealEstateUnitVO
                        {
                            LocalName = Convert.ToString(objects[29]),
                            EnglishName = Convert.ToString(objects[30]),
                            RealEstate = new RealEstateVO
                            {
                                LocalName = Convert.ToString(objects[31]),
                                EnglishName = Convert.ToString(objects[32]),
                            }
                        }
                    };
                    voucher.VoucherStatus = (VoucherVO.VoucherStatuses)objects[33];
                    voucher.VoucherDate = (DateTime)objects[34];
                    voucher.Cheque.Note = voucher.CommonNote = Convert.ToString(objects[36]);
                    voucher.VoucherType = (VoucherVO.VoucherTypes)objects[37];

                    lstVoucher.Add(voucher);
                }

            }
            return lstVoucher;
        }

        /// <summary>
        /// Builds the row note for an invoice payment. AppBaseEntity.RightToLeft picks the
        /// localized template or the English one, and both use the same three placeholders. The
        /// amount is rounded to AppBaseEntity.Fraction decimals, so 12.3456 with Fraction 2 prints
        /// 12.35. invoiceVoucher.Invoice must not be null.
        /// </summary>
        public String GenerateVoucherRowNoteForInvoicePayment(InvoiceVoucherVO invoiceVoucher)
        {
            if (AppBaseEntity.RightToLeft)
                return String.Format("دفعه {0} على فاتوره {1}, كود: {2}",
                                    Decimal.Round(invoiceVoucher.AmountPaid, AppBaseEntity.Fraction),
                                    invoiceVoucher.Invoice.KindDescrption,
                                    invoiceVoucher.Invoice.Code);
            else
                return String.Format("Payment {0} For Invoice {1}, Code: {2}",
                                    Decimal.Round(invoiceVoucher.AmountPaid, AppBaseEntity.Fraction),
                                    invoiceVoucher.Invoice.KindDescrption,
                                    invoiceVoucher.Invoice.Code);
        }

        /// <summary>
        /// Flips IsLocked and writes only that column through Update, then returns the new state. A
        /// null or unsaved voucher returns false without touching the store, the same value an
        /// unlock returns.
        /// </summary>
        public Boolean Lock(VoucherVO voucher)
        {
            if (voucher == null || voucher.Id == Guid.Empty) return false;

            voucher.IsLocked = !voucher.IsLocked;
            _daoVoucher.Update(voucher, "IsLocked", voucher.IsLocked);

            return voucher.IsLocked;
        }

        /// <summary>
        /// Builds an unsaved voucher from a property record. Code and Number come from the DAO's
        /// last values for this kind and property, so two callers preparing vouchers at the same
        /// time can receive the same code until getLastCodeNumber runs on save. The three
        /// collections start empty, so later loops need no null checks.
        /// </summary>
        public VoucherVO GetNewVoucher(VoucherVO.VoucherKinds kind, VoucherPropertiesVO voucherProperty)
        {
            VoucherVO voucher = new VoucherVO();
            CurrencyDAO currencyDAO = new CurrencyDAO();
            voucher.VoucherProperty = voucherProperty;
            voucher.Branch = voucherProperty.Branch;
            voucher.VoucherDate = voucherProperty.VoucherDate;
            voucher.Code = _daoVoucher.GetLastCode(kind, voucherProperty);
            voucher.Number = _daoVoucher.getLastNumber(kind, voucherProperty);
            voucher.VoucherKind = kind;
            voucher.Currency = voucherProperty.Currency;
            // A fresh voucher assumes an exchange rate of 1. ImportVoucher and VoucherClone
            // overwrite it afterwards.
            voucher.CurrencyEquivalent = 1;
            voucher.VoucherCheques = new List<VoucherChequeVO>();
            voucher.VoucherFollowups = new List<FollowupVO>();
            voucher.VoucherItems = new List<VoucherItemVO>();
            
            // Adds 50 empty item rows for the entry grid. voucherValidation drops every row whose
            // InputCredit plus InputDebit is not positive, so unused blanks never reach the store.
            // Code that appends items to a new voucher, such as the clone and import paths, relies
            // on that removal.
            for (Int32 i = 0; i < 50; i++)
            {
                voucher.VoucherItems.Add(new VoucherItemVO());
            }

            // When the property asks for automatic followup, one followup is attached that goes
            // from the admin user to the property's UserFollowup, stamped with the current time.
            // Its Number is assigned later, in PersistVoucher.
            if (voucher.VoucherProperty.AutoFollowup)
            {
                FollowupBE followupBE = new FollowupBE();
                FollowupVO voucherFollowup = followupBE.GetNewVoucherFollowup(null);
                voucherFollowup.Voucher = voucher;
                voucherFollowup.SendDate = DateTime.Now;
                voucherFollowup.FromUser = new UserDAO().GetUserAdmin();
                voucherFollowup.ToUser = voucher.VoucherProperty.UserFollowup;
                voucher.VoucherFollowups.Add(voucherFollowup);
            }

            return voucher;
        }

        /// <summary>
        /// Returns an ArrayList that callers read by position: 0 holds the cost centers, 1 the
        /// currencies, 2 the voucher property, and 3 a new voucher, which is present only when
        /// voucherId is Guid.Empty. Changing the order breaks every caller.
        /// </summary>
        public ArrayList GetObjectList(VoucherPropertiesVO voucherProperty, VoucherVO.VoucherKinds kind, Guid voucherId, CostCenterVO.ObjectKinds objectKind)
        {
            IList lstObjects = _daoVoucher.GetObjectsList(voucherProperty, kind, objectKind);
            ArrayList lstResult = new ArrayList();
            IList<CostCenterVO> lstCostCenter = CommonBE.GetCostCenters((IList)lstObjects[0]);
            lstResult.Add(lstCostCenter);
            IList<CurrencyVO> lstCurrency = CommonBE.Getcurrencies((IList)lstObjects[1]);
            lstResult.Add(lstCurrency);
            // When no property is passed, the last element of the DAO's third result set is used.
            // If that set is empty, voucherProperty stays null, and GetNewVoucher would then throw
            // a NullReferenceException when it reads Branch.
            if (voucherProperty == null)
            {
                foreach (var item in (IList)lstObjects[2])
                {

                    voucherProperty = (VoucherPropertiesVO)item;
                }
            }
            lstResult.Add(voucherProperty);
            if (voucherId == Guid.Empty)
            {
                VoucherVO voucher = GetNewVoucher(kind, voucherProperty);
                lstResult.Add(voucher);
            }
            return lstResult;
        }

        /// <summary>
        /// Thin public entry point. The work happens in ImportEntryVoucherList, which saves one
        /// voucher per distinct voucherCode.
        /// </summary>
        public void ImportEntryVoucher(DataTable dataTable, VoucherVO voucher = null)
        {
            ImportEntryVoucherList(dataTable, voucher);
        }

        /// <summary>
        /// Saves a voucher along the full path: validate, number followups, tidy cheques, post,
        /// conditionally unpost, renumber on a code clash, merge, then delete the rows that were
        /// queued for removal. It returns the DAO's merge message, or the placeholder text when no
        /// merge happens here. Any BEException from validation or posting stops the save before
        /// anything is written.
        /// </summary>
        public String PersistVoucher(VoucherVO voucher)
        {
            FollowupDAO followupDAO = new FollowupDAO();
            String loggMessage = "to be Saved later";
            // Validation runs first because it removes blank rows, may replace the code and throws
            // on invalid input. Everything after it can assume a non-empty, balanced set of items.
            voucherValidation(voucher);

            // Only followups that are not yet saved get a Number. The first one takes the DAO's
            // last number and each later one adds 1. For example, if the DAO returns 40, three new
            // followups get 40, 41 and 42, while saved followups keep their numbers.
            Int32 lastFollowupNumber = 0;
            foreach (FollowupVO follow in voucher.VoucherFollowups)
            {
                if (follow.Id == Guid.Empty && lastFollowupNumber == 0)
                {
                    follow.Number = followupDAO.getLastNumber();
                    lastFollowupNumber = follow.Number; ;
                }
                else if (follow.Id == Guid.Empty && lastFollowupNumber > 0)
                {
                    follow.Number = ++lastFollowupNumber;
                }
            }

            // Drops cheques with no amount, numbers the new ones and queues cheques flagged
            // IsDeleted for removal after the merge.
            setVoucherCheque(voucher);
            IList<TeacherVO> teacherItemsDelete = new List<TeacherVO>();
            // Posting always runs so that every item gets its teacher rows with current amounts.
            // Rows that become obsolete are collected in teacherItemsDelete and removed only after
            // the merge.
            voucherPost(voucher, teacherItemsDelete);

            // With auto-post off, the freshly built rows are zeroed again and IsPost is cleared.
            // This happens when an invoice is present without PostAnyway, or when there is no
            // invoice and the property is not set to post. With auto-post on, or with an invoice
            // that has PostAnyway, the voucher stays posted.
            if (!AppBaseEntity.IsAutoPost && voucher.Invoice != null && !voucher.Invoice.PostAnyway)
            {
                voucherUnpost(voucher);
            }
            else if (!voucher.VoucherProperty.IsPost && !AppBaseEntity.IsAutoPost && voucher.Invoice != null && !voucher.Invoice.PostAnyway)
            {
                voucherUnpost(voucher); 
            }
            else if (!voucher.VoucherProperty.IsPost && !AppBaseEntity.IsAutoPost && voucher.Invoice == null)
            {
                voucherUnpost(voucher);
            }

            // A new voucher whose code was taken by another save in the meantime gets a fresh code
            // and number here, just before the merge.
            getLastCodeNumber(ref voucher, voucher.VoucherProperty);

            // Vouchers flagged IsCascadeSave, and the schedule, recurring and post-dated cheque
            // kinds, are not merged here. For those, loggMessage keeps its placeholder and the
            // caller or an owning object must save them.
            if (!voucher.IsCascadeSave)
            {
                if (voucher.VoucherKind != VoucherVO.VoucherKinds.ScheduleVoucher && voucher.VoucherKind != VoucherVO.VoucherKinds.Recurring && voucher.VoucherKind != VoucherVO.VoucherKinds.PostDatedCheque)
                {
                    loggMessage = _daoVoucher.Merge(voucher);
                    // A new voucher's Id is also held by the audit listener.
                    if (voucher.Id == Guid.Empty) voucher.Id = NHListener.AuditableListener.entityId;
                }
            }

            // Deletions run after the merge so that removed cheques and teacher rows are no longer
            // referenced by the saved voucher.
            deleteRemovedVoucherCheques();
            deleteRemovedTeacherItems(ref teacherItemsDelete);

            return loggMessage;
        }

        /// <summary>
        /// Deletes the queued teacher rows in one DAO call and skips the DAO when nothing was
        /// queued.
        /// </summary>
        private void deleteRemovedTeacherItems(ref IList<TeacherVO> teacherItemsDelete)
        {
            if (teacherItemsDelete.Count > 0)
            {
                new TeacherDAO().DeleteList(teacherItemsDelete);
            }
        }

        /// <summary>
        /// Soft-deletes a voucher. Post-dated cheque vouchers go to VoucherChequeBE.DeleteVoucher,
        /// which returns "OK". Other kinds lose their unsaved items, have their teacher amounts
        /// zeroed, have their cheque vouchers flagged deleted, and get IsDeleted set. When
        /// toMergeNow is false, the caller must save the voucher later.
        /// </summary>
        public string RemoveToRecycle(VoucherVO voucher, Boolean toMergeNow = true)
        {
            if (voucher.VoucherKind == VoucherVO.VoucherKinds.PostDatedCheque)
            {
                new VoucherChequeBE().DeleteVoucher(voucher);
                return "OK";
            }

            // ToList takes a snapshot first. Removing items from the collection while enumerating
            // the Where query directly would throw an InvalidOperationException.
            foreach (var unsaved in voucher.VoucherItems.Where(o => o.Id == Guid.Empty).ToList()) voucher.VoucherItems.Remove(unsaved);
            voucherUnpost(voucher);
            voucherChequesRemoveToRecycle(voucher);

            voucher.IsDeleted = true;
            if (toMergeNow)
                return _daoVoucher.Merge(voucher);
            else
                return "to be saved later";
        }

        /// <summary>
        /// Copies an existing voucher into a new unsaved one and saves it through PersistVoucher,
        /// so the copy is fully validated and posted. An empty voucherId or voucherPropertyId
        /// throws a BEException that carries the AmountIsZero message number.
        /// </summary>
        public async Task<String> VoucherClone(Guid voucherId, Guid voucherPropertyId)
        {
            if (voucherId == Guid.Empty || voucherPropertyId == Guid.Empty)
                throw new BEException("", BEException.MessageNumber.AmountIsZero);

            VoucherVO oldVoucher = _daoVoucher.getByIdSessionLoad(voucherId);
            VoucherPropertiesVO voucherProperty = _daoVoucherProperty.GetBy(voucherPropertyId);
            // GetNewVoucher is called only for a fresh Code, Number, collections and followups
            // under the given property. Its 50 blank rows stay ahead of the copied items until
            // validation removes them.
            VoucherVO voucher = GetNewVoucher(VoucherVO.VoucherKinds.EntryVoucher, voucherProperty);

            voucher.BookNumber = oldVoucher.BookNumber;
            voucher.Branch = oldVoucher.Branch;
            voucher.Currency = oldVoucher.Currency;
            voucher.CurrencyEquivalent = oldVoucher.CurrencyEquivalent;
            voucher.Document = oldVoucher.Document;
            voucher.IsPost = oldVoucher.IsPost;
            voucher.MovementType = oldVoucher.MovementType;
            voucher.SpecialNumber = oldVoucher.SpecialNumber;
            // The copy is dated now rather than on the original's date, so the lock-date check in
            // voucherPost applies to today.
            voucher.VoucherDate = DateTime.Now;
            // Kind and property are then taken back from the original. voucherValidation requires
            // the voucher's kind to match its property's kind, and both come from the same source
            // here.
            voucher.VoucherKind = oldVoucher.VoucherKind;
            voucher.VoucherProperty = oldVoucher.VoucherProperty;
            voucher.VoucherStatus = oldVoucher.VoucherStatus;
            voucher.VoucherType = oldVoucher.VoucherType;
            foreach (VoucherItemVO oldVoucherItem in oldVoucher.VoucherItems)
            {
                // Items copy accounts, amounts and references but no Id and no teacher rows, so
                // voucherPost creates new teacher rows for the clone instead of touching the
                // original's rows.
                VoucherItemVO item = new VoucherItemVO()
                {
                    Account = oldVoucherItem.Account,
                    CostCenter = oldVoucherItem.CostCenter,
                    CustomerSupplier = oldVoucherItem.CustomerSupplier,
                    Discount = oldVoucherItem.Discount,
                    DiscountedMoney = oldVoucherItem.DiscountedMoney,
                    ItemOrder = oldVoucherItem.ItemOrder,
                    InputCredit = oldVoucherItem.InputCredit,
                    InputDebit = oldVoucherItem.InputDebit,
                    MainCredit = oldVoucherItem.MainCredit,
                    MainDebit = oldVoucherItem.MainDebit,
                    Number = oldVoucherItem.Number,
                    OtherCredit = oldVoucherItem.OtherCredit,
                    OtherDebit = oldVoucherItem.OtherDebit,
                    Reference = oldVoucherItem.Reference,
                    VoucherMain = voucher
                };
                voucher.VoucherItems.Add(item);
            }
            voucher.GenerationType = VoucherVO.GenerationTypes.Clone;

            return PersistVoucher(voucher);
        }

        /// <summary>
        /// Hard-deletes a voucher by id. Links to a recurring schedule and to invoices are removed
        /// and saved first. A linked maintenance-contract voucher is sent to the recycle bin and
        /// its link row deleted. Only then is the voucher itself deleted, and the DAO's message is
        /// returned.
        /// </summary>
        public String VoucherDeleteById(Guid id)
        {
            VoucherVO voucher = _daoVoucher.getById(id);

            // The schedule's back reference is cleared and saved before the delete, so the
            // schedule no longer points at the voucher being removed.
            if (voucher.ScheduleRecurring != null && voucher.ScheduleRecurring.EntryVoucher != null)
            {
                voucher.ScheduleRecurring.EntryVoucher = null;
                _daoVoucher.Persist(voucher);
            }

            if (voucher.InvoiceVouchers != null && voucher.InvoiceVouchers.Count > 0)
            {
                // The invoice links are emptied and the session cleared before the persist. The
                // DAO then saves the voucher without its invoice payment rows.
                voucher.InvoiceVouchers.Clear();
                RepositoryBase.SessionClear();
                _daoVoucher.Persist(voucher);
            }

            //Special process to delete maintenance voucher from module delete voucher
            {
                MaintenanceContractDAO maintenanceContractDAO = new MaintenanceContractDAO();
                MaintenanceContractVoucherVO maintenanceContractVoucherVO = maintenanceContractDAO.getMaintenanceContractVoucherByVoucherId(voucher.Id);
                if (maintenanceContractVoucherVO != null)
                {
                    // A separate VoucherBE is used, so the maintenance voucher's cheque deletion
                    // list does not mix with this instance's list.
                    VoucherBE voucherBE = new VoucherBE();
                    voucherBE.RemoveToRecycle(maintenanceContractVoucherVO.MaintenanceVoucher);

                    maintenanceContractDAO.Delete(maintenanceContractVoucherVO);
                }
            }

            return _daoVoucher.Delete(voucher);
        }

        /// <summary>
        /// Toggles the posting state of a voucher that has already been saved. A posted voucher is
        /// unposted and merged. An unposted one is posted together with the vouchers hanging off
        /// its cheques, merged, and then cleared of obsolete teacher rows. An unsaved voucher
        /// throws RecordSavingBeforePosting.
        /// </summary>
        public String VoucherPost(VoucherVO voucher)
        {
            if (voucher.Id == Guid.Empty)
                throw new BEException(voucher.Code.ToString(), BEException.MessageNumber.RecordSavingBeforePosting);

            // Validation runs in both directions, so even an unpost can throw, for example when
            // the debits and credits no longer balance.
            voucherValidation(voucher);
            IList<TeacherVO> teacherItemsDelete = new List<TeacherVO>();
            if (voucher.IsPost)
            {
                voucherUnpost(voucher);
                _daoVoucher.Merge(voucher);
                return GetMessage(voucher.Code.ToString(), BaseBE.MessageSaveResult.Unposted);
            }
            else
            {
                voucherPost(voucher, teacherItemsDelete);

                // The foreach keeps enumerating the list it started with, even though
                // VoucherCheques is replaced inside the loop by a filtered list of cheques with a
                // positive amount.
                foreach (VoucherChequeVO voucherCheque in voucher.VoucherCheques)
                {
                    if (voucherCheque.Vouchers != null)
                    {
                        voucher.VoucherCheques = voucher.VoucherCheques.Where(o => o.LocalAmount > 0).ToList();
                        foreach (VoucherVO chequeVoucher in voucherCheque.Vouchers)
                        {
                            if (chequeVoucher != null)
                            {
                                // Each voucher created for a cheque is posted with the same
                                // deletion list, so all obsolete rows are removed after the single
                                // merge below.
                                voucherPost(chequeVoucher, teacherItemsDelete);
                            }
                        }
                        // Clears any deleted flag that voucherChequesRemoveToRecycle may have set
                        // earlier, so a re-posted voucher keeps the cheque.
                        voucherCheque.IsDeleted = false;
                    }
                }
            }

            _daoVoucher.Merge(voucher);
            deleteRemovedTeacherItems(ref teacherItemsDelete);
            return GetMessage(voucher.Code.ToString(), BaseBE.MessageSaveResult.PostedSaved);
        }

        /// <summary>
        /// Loads the voucher by id and applies the same posting toggle as VoucherPost.
        /// </summary>
        public String VoucherPostById(Guid id)
        {
            VoucherVO voucher = _daoVoucher.getById(id);
            return VoucherPost(voucher);
        }

        /// <summary>
        /// Unposts in memory only. It zeroes the credit amounts on TeacherCredit and the debit
        /// amounts on TeacherDebit, and does the same on TeacherDiscount only when the matching
        /// credit or debit row exists. The rows stay attached and are not deleted. IsPost is then
        /// cleared and InvoiceVouchersValidation reruns, which with IsPost false recomputes invoice
        /// status without this voucher's own payments. Any exception turns into a false result.
        /// </summary>
        public Boolean voucherUnpost(VoucherVO voucher)
        {
            try
            {
                // The voucher is unproxied first so that the loop and the flags work on the loaded
                // entity.
                voucher = voucher.Unproxy();
                foreach (VoucherItemVO voucherItem in voucher.VoucherItems)
                {
                    if(voucherItem.TeacherCredit != null)
                    {
                        voucherItem.TeacherCredit.LocalCredit = 0;
                        voucherItem.TeacherCredit.MainCredit = 0;
                        voucherItem.TeacherCredit.OtherCredit = 0;
                        if(voucherItem.TeacherDiscount != null)
                        {
                            voucherItem.TeacherDiscount.LocalCredit = 0;
                            voucherItem.TeacherDiscount.MainCredit = 0;
                            voucherItem.TeacherDiscount.OtherCredit = 0;

                        }


                    }
                    if (voucherItem.TeacherDebit != null)
                    {
                        voucherItem.TeacherDebit.LocalDebit = 0;
                        voucherItem.TeacherDebit.MainDebit = 0;
                        voucherItem.TeacherDebit.OtherDebit = 0;
                        if (voucherItem.TeacherDiscount != null)
                        {
                            voucherItem.TeacherDiscount.LocalDebit = 0;
                            voucherItem.TeacherDiscount.MainDebit = 0;
                            voucherItem.TeacherDiscount.OtherDebit = 0;

                        }
                    }
                }
                voucher.IsPost = false;
                InvoiceVouchersValidation(voucher);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a BEException from invoice validation, is reported only
                // as false. Callers decide what to do; VoucherUnpostById then skips saving.
                return false;
            }
        }

        /// <summary>
        /// Saves only when unposting succeeded and returns the DAO's message. Otherwise it returns
        /// an empty string without writing.
        /// </summary>
        public String VoucherUnpostById(Guid vucherId)
        {
            VoucherVO voucher = _daoVoucher.getByIdSessionLoad(vucherId);
            if (voucherUnpost(voucher))
            {
                return _daoVoucher.Persist(voucher);
            }

            return "";
        }

        #endregion Methods

        /// <summary>
        /// Cheques flagged IsDeleted during setVoucherCheque wait here until
        /// deleteRemovedVoucherCheques passes the list to the DAO after the merge. The list belongs
        /// to this instance, so code that must not share it uses a new VoucherBE.
        /// </summary>
        private readonly IList<VoucherChequeVO> voucherChequeList = new List<VoucherChequeVO>();

        /// <summary>
        /// Checks a voucher before saving or posting and corrects it in place. It may replace the
        /// code, drops blank rows, clears empty cost centers, sets the schedule back reference and
        /// updates invoice payment status. It throws a BEException at the first rule that fails, so
        /// the remaining checks do not run.
        /// </summary>
        public void voucherValidation(VoucherVO voucher)
        {
            // An existing voucher whose code clashes, or any voucher with code 0, either gets a
            // new code when the voucher settings allow it or fails with CodeExist. A new voucher
            // with a clashing code passes here; getLastCodeNumber renumbers it later in
            // PersistVoucher.
            if ((voucher.Id != Guid.Empty && _daoVoucher.isCodeExist(voucher)) || voucher.Code == 0)
            {
                SettingsProperties sp = new VoucherSettingsDAO().GetVoucherSettings();
                if (sp.NewGlNumberIfDoublicated)
                {
                    getLastCodeNumber(ref voucher, voucher.VoucherProperty, true);
                }
                else
                {
                    throw new BEException(voucher.Code.ToString(), BEException.MessageNumber.CodeExist);
                }
            }

            // Rows whose InputCredit plus InputDebit is 0 or less count as blank and are removed,
            // including the 50 placeholders from GetNewVoucher. ToList keeps the removal from
            // invalidating the enumeration.
            foreach (var blank in voucher.VoucherItems.Where(o => o.InputCredit + o.InputDebit <= 0).ToList()) voucher.VoucherItems.Remove(blank);

            // Header notes longer than 255 characters are rejected. The exception carries the note
            // text and the NoteIsNull message number.
            if (!String.IsNullOrEmpty(voucher.Note) && voucher.Note.Length > 255)
            {
                throw new BEException(voucher.Note, BEException.MessageNumber.NoteIsNull);
            }

            // The row number in messages is 1-based and counted after blank rows were removed, so
            // it counts only non-blank rows.
            Int32 i = 1;
            foreach (VoucherItemVO voucherItem in voucher.VoucherItems)
            {
                if (voucherItem.Account == null)
                {
                    throw new BEException("\n Row: " + i.ToString() + "\n Amount: " + (voucherItem.InputCredit + voucherItem.InputDebit).ToString(), BEException.MessageNumber.PleaseSelectAccount);
                }
                // A cost center object with an empty Id is treated as no cost center, so an
                // unselected value is not saved as a reference.
                if (voucherItem.CostCenter != null && voucherItem.CostCenter.Id == Guid.Empty)
                {
                    voucherItem.CostCenter = null;
                }
                if (!String.IsNullOrEmpty(voucherItem.Note) && voucherItem.Note.Length > 255)
                {
                    throw new BEException("Row: " + i.ToString(), BEException.MessageNumber.NoteIsLong);
                }

                // The account is unproxied before AccountType is read, and the unproxied object
                // replaces the reference on the item.
                voucherItem.Account = voucherItem.Account.Unproxy();
                // Payable and receivable accounts must name a customer or supplier, and every
                // other account type must not name one. The two checks together enforce that
                // pairing for each row.
                if (voucherItem.Account.AccountType == AccountVO.AccountTypes.Pyables || voucherItem.Account.AccountType == AccountVO.AccountTypes.Recivable)
                {
                    if (voucherItem.CustomerSupplier == null)
                    {
                        throw new BEException(voucherItem.Account.CodeName + "\n Row: " + i.ToString(), BEException.MessageNumber.CustomerSupplierMustBeSelected);
                    }
                }

                if (voucherItem.Account.AccountType != AccountVO.AccountTypes.Pyables && voucherItem.Account.AccountType != AccountVO.AccountTypes.Recivable && voucherItem.CustomerSupplier != null)
                {
                    throw new BEException(voucherItem.Account.CodeName + "\n Row: " + i.ToString(), BEException.MessageNumber.CustomerSupplierWithReceivablePayableOnly);
                }

                if (voucherItem.CustomerSupplier != null)
                {
                    new CustomerSupplierBE().GetCustomerByid(voucherItem.CustomerSupplier.Id, voucher);
                }
                i++;
            }

            // Fails when removing blanks left no rows.
            if (voucher.VoucherItems.Count == 0)
            {
                throw new BEException(voucher.Code.ToString(), BEException.MessageNumber.CannotSaveEmptyVoucher);
            }

            if (voucher.VoucherItems.Any(o => o.InputCredit + o.InputDebit == 0))
            {
                throw new BEException(voucher.Code.ToString(), BEException.MessageNumber.AmountIsZero);
            }

            // Entry, recurring, post-dated cheque and schedule vouchers must balance in input
            // amounts. For example, debits of 100 and 50 against a credit of 150 pass, while 100
            // against 150 throws DebitNotEqualCredit.
            if (voucher.VoucherKind == VoucherVO.VoucherKinds.EntryVoucher ||
                voucher.VoucherKind == VoucherVO.VoucherKinds.Recurring ||
                voucher.VoucherKind == VoucherVO.VoucherKinds.PostDatedCheque ||
                voucher.VoucherKind == VoucherVO.VoucherKinds.ScheduleVoucher ||
                voucher.VoucherKind == VoucherVO.VoucherKinds.EntryVoucher)
            {
                if (voucher.VoucherItems.Sum(o => o.InputCredit) - voucher.VoucherItems.Sum(o => o.InputDebit) != 0)
                {
                    throw new BEException(voucher.Code.ToString(), BEException.MessageNumber.DebitNotEqualCredit);
                }
            }
            else
            {
                // All other kinds, such as payment and receipt, are one-sided. Instead of
                // balancing, they need an opposite account and a discount account whenever the
                // kind is Payment or Receipt.
                if (voucher.VoucherItems.Any(o => o.Account == null))
                {
                    throw new BEException(voucher.Code.ToString(), BEException.MessageNumber.PleaseSelectAccount);
                }
                if (voucher.OppositeAccount == null)
                {
                    if (voucher.VoucherKind == VoucherVO.VoucherKinds.Payment ||
                        voucher.VoucherKind == VoucherVO.VoucherKinds.Receipt)
                    {
                        throw new BEException(voucher.Code.ToString(), BEException.MessageNumber.OppositeAccountIsNull);
                    }
                }
                if (voucher.DiscountAccount == null)
                {
                    if (voucher.VoucherKind == VoucherVO.VoucherKinds.Payment ||
                        voucher.VoucherKind == VoucherVO.VoucherKinds.Receipt)
                    {
                        throw new BEException(voucher.Code.ToString(), BEException.MessageNumber.DiscountAccountIsNull);
                    }
                }
                // Cheque and post-dated cheque vouchers must carry at least one cheque.
                if (voucher.VoucherType == VoucherVO.VoucherTypes.Cheque ||
                    voucher.VoucherType == VoucherVO.VoucherTypes.PDCheque)
                {
                    if (voucher.VoucherCheques == null || voucher.VoucherCheques.Count == 0)
                    {
                        throw new BEException(voucher.Code.ToString(), BEException.MessageNumber.ChequeListIsEmpty);
                    }
                }

                // The cheques that are not deleted must add up to the items' amount less
                // discounts. For example, rows totalling 1000 with 50 discount need cheques
                // totalling 950. Any mismatch throws with the ChequeListIsEmpty message number.
                if (voucher.VoucherCheques != null && voucher.VoucherCheques.Count > 0)
                {
                    if (voucher.VoucherCheques.Where(o => !o.IsDeleted).Sum(o => o.LocalAmount) != voucher.VoucherItems.Sum(o => (o.InputCredit + o.InputDebit - o.DiscountedMoney)))
                    {
                        throw new BEException(voucher.Code.ToString(), BEException.MessageNumber.ChequeListIsEmpty);
                    }
                }
            }

            // The schedule record is pointed back at this voucher so that both sides of the link
            // are set when they are saved.
            if (voucher.ScheduleRecurring != null)
            {
                voucher.ScheduleRecurring.EntryVoucher = voucher;
            }
            // The voucher's kind must equal its property's kind, so a payment cannot be saved
            // under a receipt property.
            if (voucher.VoucherKind != voucher.VoucherProperty.VoucherKind)
            {
                throw new BEException(voucher.Code.ToString(), BEException.MessageNumber.PropertyMustBeCorrespond);
            }
            // Invoice checks run last, on the cleaned item list.
            InvoiceVouchersValidation(voucher);
        }

        private void accountUnpost(IList<VoucherItemVO> voucherItems)
        {
            AccountDAO accountDAO = new AccountDAO();
            List<AccountVO> accountList = new List<AccountVO>();
            foreach (VoucherItemVO voucherItem in voucherItems)
            {
                if (voucherItem.TeacherCredit != null)
                {
                    if (voucherItem.TeacherCredit.Account != null && voucherItem.TeacherCredit.Account.LocalCredit != 0)
                    {
                        voucherItem.TeacherCredit.Account.LocalCredit -= voucherItem.TeacherCredit.LocalCredit;
                        voucherItem.TeacherCredit.Account.MainCredit -= voucherItem.TeacherCredit.MainCredit;
                        accountList.Add(voucherItem.TeacherCredit.Account);
                        if (voucherItem.DiscountedMoney != 0)
                        {
                            voucherItem.TeacherDiscount.Account.LocalCredit -= voucherItem.TeacherDiscount.LocalCredit;
                            voucherItem.TeacherDiscount.Account.MainCredit -= voucherItem.TeacherDiscount.MainCredit;
                            accountList.Add(voucherItem.TeacherDiscount.Account);
                        }
                    }
                }
                if (voucherItem.TeacherDebit != null)
                {
                    if (voucherItem.TeacherDebit.Account != null && voucherItem.TeacherDebit.Account.LocalDebit != 0)
                    {
                        voucherItem.TeacherDebit.Account.LocalDebit -= voucherItem.TeacherDebit.LocalDebit;
                        voucherItem.TeacherDebit.Account.MainDebit -= voucherItem.TeacherDebit.MainDebit;
                        accountList.Add(voucherItem.TeacherDebit.Account);
                        if (voucherItem.TeacherDiscount != null)
                        {
                            voucherItem.TeacherDiscount.Account.LocalDebit -= voucherItem.TeacherDiscount.LocalDebit;
                            voucherItem.TeacherDiscount.Account.MainDebit -= voucherItem.TeacherDiscount.MainDebit;
                            accountList.Add(voucherItem.TeacherDiscount.Account);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks that the local debits equal the local credits before an invoice voucher is
        /// posted. A row with both a debit and a credit has its credit set to 0 first, so the debit
        /// wins. For example, rows of 300 debit and 300 credit pass. The method throws with the
        /// difference when the totals differ, and also throws when both totals are 0.
        /// </summary>
        private void ChechMoneyDifference(VoucherVO voucher)
        {
            Decimal diffDebit = 0;
            Decimal diffCredit = 0;
            foreach (VoucherItemVO voucherItem in voucher.VoucherItems)
            {
                if (voucherItem.LocalDebit > 0 && voucherItem.LocalCredit > 0)
                {
                    voucherItem.LocalCredit = 0;
                }
                diffDebit += voucherItem.LocalDebit;
                diffCredit += voucherItem.LocalCredit;
            }

            if (diffDebit - diffCredit != 0)
            {
                throw new BEException(String.Format("voucher.Code: {0}, Difference = {1}", voucher.Code, diffDebit - diffCredit), BEException.MessageNumber.DebitNotEqualCredit);
            }
            else if (diffDebit + diffCredit == 0)
            {
                throw new BEException("", BEException.MessageNumber.DebitNotEqualCredit);
            }
        }

        /// <summary>
        /// Sends the queued deleted cheques to the DAO in one call and returns early when nothing
        /// is queued.
        /// </summary>
        private void deleteRemovedVoucherCheques()
        {
            if (voucherChequeList.Count == 0) return;
            VoucherChequeDAO voucherChequeDAO = new VoucherChequeDAO();
            voucherChequeDAO.DeleteList(voucherChequeList);
        }

        /// <summary>
        /// Gives a new code when a new voucher's code already exists, or always when generateAnyway
        /// is true; voucherValidation passes true for existing vouchers. Code and Number come from
        /// the DAO's last values. The loop then keeps replacing the code with the number parsed
        /// from StringLib.GetLastDigit of the current code until isCodeExist reports the code free.
        /// </summary>
        private void getLastCodeNumber(ref VoucherVO voucher, VoucherPropertiesVO voucherProperty, Boolean generateAnyway = false)
        {
            if ((voucher.Id == Guid.Empty && _daoVoucher.isCodeExist(voucher)) | generateAnyway)
            {
                voucher.Code = _daoVoucher.GetLastCode(voucher.VoucherKind, voucher.VoucherProperty);
                voucher.Number = _daoVoucher.getLastNumber(voucher.VoucherKind, voucher.VoucherProperty);
                while (_daoVoucher.isCodeExist(voucher))
                {
                    voucher.Code = Convert.ToInt32(StringLib.GetLastDigit(voucher.Code.ToString()));
                }
            }
        }

        /// <summary>
        /// The vouchers take the property of the given voucher, or the default entry property.
        /// </summary>
        private void ImportEntryVoucherList(DataTable dataTable, VoucherVO voucherFrom = null)
        {
            // Saving goes through a second VoucherBE, so its cheque deletion list stays separate
            // from this instance's list.
            VoucherBE voucherBE = new VoucherBE();

            // Uses the given voucher's property when there is one, otherwise the default
            // entry-voucher property. That property is reused for every voucher in the import.
            VoucherPropertiesVO voucherProperty = voucherFrom?.VoucherProperty ?? _daoVoucherProperty.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher);
            VoucherVO voucher = voucherBE.GetNewVoucher(VoucherVO.VoucherKinds.EntryVoucher, voucherProperty);

            // Rows are grouped by the value in voucherCode, and each group becomes one voucher.
            // The anonymous key compares by value, so rows for the same voucher need not be
            // adjacent in the table.
            var groupedVouchers = dataTable.AsEnumerable()
                .GroupBy(r => new { Code = r["voucherCode"] })
                .ToList();

            // Codes from every row are collected and de-duplicated first, so accounts, cost
            // centers, customers and suppliers are each loaded with one batch query instead of one
            // query per row.
            List<Int64> lstAccountCodes = new List<Int64>();
            List<String> lstCostCenterCodes = new List<String>();
            List<String> lstCustomerCodes = new List<String>();
            List<String> lstSupplierCodes = new List<String>();
            foreach (DataRow dr in dataTable.Rows)
            {
                lstAccountCodes.Add(Convert.ToInt64(dr["AccountCode"]));
                lstCostCenterCodes.Add(Convert.ToString(dr["CostCenterCode"]));
                lstCustomerCodes.Add(Convert.ToString(dr["CustomerCode"]));
                lstSupplierCodes.Add(Convert.ToString(dr["SupplierCode"]));
            }
            lstAccountCodes = lstAccountCodes.Distinct().ToList();
            lstCostCenterCodes = lstCostCenterCodes.Distinct().ToList();
            lstCustomerCodes = lstCustomerCodes.Distinct().ToList();
            lstSupplierCodes = lstSupplierCodes.Distinct().ToList();

            IList<AccountVO> lstAccounts = new AccountDAO().GetAllIncludingPayableReceivableBy(AccountVO.NodeTypes.Sub, lstAccountCodes);
            IList<CostCenterVO> lstCostCenters = new CostCenterDAO().GetBy(CostCenterVO.NodeTypes.Sub, lstCostCenterCodes);
            IList<CustomerSupplierVO> lstCustomers = new CustomerSupplierDAO().GetBy(CustomerSupplierVO.NodeTypes.Sub, lstCustomerCodes, CustomerSupplierVO.Kinds.Customer);
            IList<CustomerSupplierVO> lstSuppliers = new CustomerSupplierDAO().GetBy(CustomerSupplierVO.NodeTypes.Sub, lstSupplierCodes, CustomerSupplierVO.Kinds.Supplier);

            foreach (var group in groupedVouchers)
            {
                // Every row of a group writes the header fields again, so the group's last row
                // decides code, book number, note, document and date. Every row adds one item.
                foreach (DataRow dr in group.ToList())
                {
                    voucher.Code = Convert.ToInt32(dr["voucherCode"]);
                    voucher.BookNumber = Convert.ToString(dr["BookNumber"]);
                    voucher.SpecialNumber = Convert.ToString(dr["SpecialNumber"]);
                    voucher.Note = Convert.ToString(dr["Note"]);
                    voucher.Document = Convert.ToString(dr["Document"]);
                    voucher.VoucherDate = Convert.ToDateTime(dr["VoucherDate"]);

                    VoucherItemVO voucherItem = new VoucherItemVO();
                    decimal amount;
                    // TryParse sets amount to 0 when the cell is not a number, so a bad Debit cell
                    // cannot keep the Credit value. A row whose credit and debit are both 0 is
                    // later removed as blank.
                    decimal.TryParse(Convert.ToString(dr["Credit"]), out amount);
                    voucherItem.InputCredit = amount;

                    decimal.TryParse(Convert.ToString(dr["Debit"]), out amount);
                    voucherItem.InputDebit = amount;

                    voucherItem.Note = Convert.ToString(dr["RowNote"]);
                    voucherItem.Reference = Convert.ToString(dr["Reference"]);

                    // The account must exist among the loaded sub accounts; otherwise the import
                    // stops with the cell value in the message.
                    voucherItem.Account = lstAccounts.FirstOrDefault(o => o.Code == Convert.ToInt64(dr["AccountCode"]));
                    if (voucherItem.Account == null)
                        throw new BEException(Convert.ToString(dr["AccountCode"]), BEException.MessageNumber.PleaseSelectAccount);

                    // The customer code is used only on a receivable account and the supplier code
                    // only on a payables account. An unknown code leaves CustomerSupplier null,
                    // which voucherValidation then rejects for those accounts.
                    if (!String.IsNullOrEmpty(Convert.ToString(dr["CustomerCode"])) && voucherItem.Account.AccountType == AccountVO.AccountTypes.Recivable)
                    {
                        voucherItem.CustomerSupplier = lstCustomers.FirstOrDefault(o => o.Code == Convert.ToString(dr["CustomerCode"]));
                    }
                    else if (!String.IsNullOrEmpty(Convert.ToString(dr["SupplierCode"])) && voucherItem.Account.AccountType == AccountVO.AccountTypes.Pyables)
                    {
                        voucherItem.CustomerSupplier = lstSuppliers.FirstOrDefault(o => o.Code == Convert.ToString(dr["SupplierCode"]));
                    }
                    // An unknown or empty cost center code leaves CostCenter null.
                    voucherItem.CostCenter = lstCostCenters.FirstOrDefault(o => o.Code == Convert.ToString(dr["CostCenterCode"]));
                    voucher.VoucherItems.Add(voucherItem);
                }
                // Each group is saved on its own through the full PersistVoucher path. A failure
                // stops the import, and groups saved before it stay saved. A fresh voucher is then
                // prepared for the next group.
                voucherBE.PersistVoucher(voucher);
                voucher = voucherBE.GetNewVoucher(VoucherVO.VoucherKinds.EntryVoucher, voucherProperty);
            }

            // Clears the session after the batch so the loaded entities do not stay in the
            // session.
            RepositoryBase.SessionClear();
        }

        private readonly IList<Guid> InvoiceIdPaymentStatus = new List<Guid>();
        private readonly IList<Guid> invoiceVoucherIds = new List<Guid>();

        /// <summary>
        /// Applies only to vouchers linked to invoices. The voucher must have a single item, and
        /// total payments may not exceed its amount. Each invoice's payment total decides its
        /// PaymentStatus and the link's AmountLeft.
        /// </summary>
        private void InvoiceVouchersValidation(VoucherVO voucher)
        {
            if (voucher.InvoiceVouchers == null || voucher.InvoiceVouchers.Count == 0)
                return;

            // An invoice payment voucher may carry only one item row; more than one throws
            // AccountMustBeSingle.
            if (voucher.VoucherItems.Count > 1)
            {
                throw new BEException(voucher.Code.ToString(), BEException.MessageNumber.AccountMustBeSingle);
            }

            if (voucher.InvoiceVouchers.Any(o => o.InvoiceItemVouchers != null))
            {
                foreach (InvoiceVoucherVO invcVoucher in voucher.InvoiceVouchers)
                {
                    // A link with no amount of its own takes the sum of its item payments, so
                    // items of 200 and 300 give AmountPaid 500.
                    if (invcVoucher.AmountPaid == 0 && invcVoucher.InvoiceItemVouchers != null && invcVoucher.InvoiceItemVouchers.Count > 0)
                    {
                        invcVoucher.AmountPaid = invcVoucher.InvoiceItemVouchers.Sum(o => o.AmountPaid);
                    }
                }
            }

            // Links that are saved, or that carry a positive payment, are kept; new zero-amount
            // links are dropped.
            voucher.InvoiceVouchers = voucher.InvoiceVouchers.Where(o => o.Id != Guid.Empty || o.AmountPaid > 0M).ToList();
            // For example, links totalling 600 against a single row of 500 throw
            // CantPostInvoicesAndVoucher, and the message shows both totals.
            if (voucher.InvoiceVouchers.Sum(o => o.AmountPaid) > voucher.VoucherItems.Sum(o => o.InputCredit + o.InputDebit))
            {
                throw new BEException($"Invoices Total: {voucher.InvoiceVouchers.Sum(o => o.AmountPaid)} > Voucher amount: {voucher.VoucherItems.Sum(o => o.InputCredit + o.InputDebit)}", BEException.MessageNumber.CantPostInvoicesAndVoucher);
            }

            foreach (InvoiceVoucherVO invoiceVoucher in voucher.InvoiceVouchers)
            {
                invoiceVoucher.Voucher = voucher;
                // An invoice with no time set takes its InvoiceDate as its InvoiceTime.
                if (invoiceVoucher.Invoice.InvoiceTime <= DateTime.MinValue) invoiceVoucher.Invoice.InvoiceTime = invoiceVoucher.Invoice.InvoiceDate;
                if (invoiceVoucher.Invoice != null)
                {
                    // Invoice items without an Item are removed, and so are order items without an
                    // Item on any source request, so incomplete grid rows are not saved along with
                    // the invoice.
                    invoiceVoucher.Invoice.InvoiceItems = invoiceVoucher.Invoice.InvoiceItems.Where(o => o.Item != null).ToList();
                }
                foreach (InvoiceItemVO invItem in invoiceVoucher.Invoice.InvoiceItems)
                {
                    if (invItem.OrderItemSource != null && invItem.OrderItemSource.RequestItemSource != null)
                    {
                        invItem.OrderItemSource.RequestItemSource.OrderParent.OrderItems = invItem.OrderItemSource.RequestItemSource.OrderParent.OrderItems.Where(o => o.Item != null).ToList();
                    }
                }
            }
            // One entry per distinct invoice. The Id of each temporary InvoiceVoucherVO holds an
            // invoice id, not an invoice-voucher id.
            var distInvoiceVoucher = (from x in voucher.InvoiceVouchers
                                      group x by x.Invoice.Id into invoiceItem
                                      select new InvoiceVoucherVO { Id = invoiceItem.Key }).ToList();
            Decimal alreadyPayment = 0M, maxPayment = 0M;
            foreach (InvoiceVoucherVO InvoiceVoucher in distInvoiceVoucher)
            {
                // A posted or new voucher adds its own payments for the invoice to those recorded
                // on other vouchers; an unposted saved voucher counts only the others. For
                // example, with a net total of 1000, 400 paid elsewhere and 600 here, posted gives
                // 1000, which is Paid with 0 left, while unposted gives 400, which is PartialPaid
                // with 600 left.
                if (voucher.IsPost || voucher.Id == Guid.Empty)
                {
                    alreadyPayment = new Data.DAO.Store.InvoiceVoucherDAO().getAmountPaidExceptFor(InvoiceVoucher.Id, voucher.Id) +
                                         voucher.InvoiceVouchers.Where(o => o.Invoice.Id == InvoiceVoucher.Id).Sum(o => o.AmountPaid);
                }
                else
                    alreadyPayment = new Data.DAO.Store.InvoiceVoucherDAO().getAmountPaidExceptFor(InvoiceVoucher.Id, voucher.Id);

                // The ceiling is the net total of the first linked invoice with this id.
                maxPayment = voucher.InvoiceVouchers.First(o => o.Invoice.Id == InvoiceVoucher.Id).Invoice.InvoiceTotalNet;

                // Paying more than the invoice's net total fails; otherwise the status is Paid at
                // exactly the total, PartialPaid above 0 and UnPaid at 0.
                if (alreadyPayment > maxPayment)
                {
                    throw new BEException($"{alreadyPayment} > {maxPayment}", BEException.MessageNumber.InvoicePaymentTotalGreaterThanInvoiceTotal);
                }
                else if (alreadyPayment == maxPayment)
                {
                    voucher.InvoiceVouchers.First(o => o.Invoice.Id == InvoiceVoucher.Id).Invoice.PaymentStatus = InvoiceVO.PaymentStatuses.Paid;
                }
                else if (alreadyPayment > 0)
                {
                    voucher.InvoiceVouchers.First(o => o.Invoice.Id == InvoiceVoucher.Id).Invoice.PaymentStatus = InvoiceVO.PaymentStatuses.PartialPaid;
                }
                else
                {
                    voucher.InvoiceVouchers.First(o => o.Invoice.Id == InvoiceVoucher.Id).Invoice.PaymentStatus = InvoiceVO.PaymentStatuses.UnPaid;
                }
                // AmountLeft is written only to the first link for that invoice.
                voucher.InvoiceVouchers.First(o => o.Invoice.Id == InvoiceVoucher.Id).AmountLeft = maxPayment - alreadyPayment;
            }
        }

        /// <summary>
        /// Prepares cheques before posting. It removes cheques with an amount of 0 or less, points
        /// each cheque back at the voucher, numbers unnumbered cheques and queues cheques flagged
        /// IsDeleted for removal after the merge.
        /// </summary>
        private void setVoucherCheque(VoucherVO voucher)
        {


            foreach (var zeroCheque in voucher.VoucherCheques.Where(o => o.LocalAmount <= 0).ToList()) voucher.VoucherCheques.Remove(zeroCheque);

            // Without cheques there is nothing to number, so the DAO is not asked for a number.
            if (voucher.VoucherCheques.Count == 0) return;

            Int32 lastNumber = new VoucherChequeDAO().getLastNumber();
            foreach (VoucherChequeVO voucherCheque in voucher.VoucherCheques)
            {
                voucherCheque.VoucherMain = voucher;
                // Numbers are handed out from the DAO's last number with a post-increment. If the
                // DAO returns 12, the first unnumbered cheque gets 12 and the next gets 13.
                // Cheques that already have a number keep it.
                if (voucherCheque.Number == 0)
                    voucherCheque.Number = lastNumber++;

                if (voucherCheque.IsDeleted)
                    voucherChequeList.Add(voucherCheque);
            }
        }

        /// <summary>
        /// Both currency fields are static, so every VoucherBE instance in the process shares them.
        /// The main price is read once, the first time it is 0, and the other currency once, the
        /// first time it is null; after that the values are reused.
        /// </summary>
        private static CurrencyVO other;
        private static Decimal mainCurrencyPrice = 0;

        /// <summary>
        /// Sets item order (1, 2, 3 and so on, in list order) and the back reference on each item,
        /// then fills the main and other currency amounts from the voucher currency. The local
        /// amounts are rounded to 5 decimals at the end. voucherPost calls it first, so the teacher
        /// rows always carry the converted amounts.
        /// </summary>
        private void setVoucherPrices(VoucherVO voucher)
        {
            CurrencyDAO currencyDAO = new CurrencyDAO();
            // When the stored main price is 0, the local-currency branch below divides by zero and
            // throws a DivideByZeroException.
            if (mainCurrencyPrice == 0)
            {
                mainCurrencyPrice = currencyDAO.GetPrice(CurrencyVO.Types.Main);
            }

            Decimal otherCurrencyPrice = 0;
            if (other == null)
            {
                other = currencyDAO.GetCurrencyBy(CurrencyVO.Types.Other);
            }
            if (other != null)
            {
                otherCurrencyPrice = other.Price;
            }
            Int32 itemOrder = 1;
            foreach (VoucherItemVO voucherItem in voucher.VoucherItems)
            {
                voucherItem.ItemOrder = itemOrder++;
                voucherItem.VoucherMain = voucher;
                // Local currency: main equals local divided by the main price. With a price of
                // 3.75, a LocalCredit of 375 gives a MainCredit of 100.0.
                if (voucher.Currency.Type == CurrencyVO.Types.Local)
                {
                    voucherItem.MainCredit = Decimal.Round(voucherItem.LocalCredit / mainCurrencyPrice, 5);
                    voucherItem.MainDebit = Decimal.Round(voucherItem.LocalDebit / mainCurrencyPrice, 5);
                    if (other != null)
                    {
                        voucherItem.OtherCredit = voucherItem.LocalCredit / otherCurrencyPrice;
                        voucherItem.OtherDebit = voucherItem.LocalDebit / otherCurrencyPrice;
                    }
                }
                else if (voucher.Currency.Type == CurrencyVO.Types.Main)
                {
                    voucherItem.MainCredit = voucherItem.LocalCredit;
                    voucherItem.MainDebit = voucherItem.LocalDebit;
                    voucherItem.LocalCredit = voucherItem.MainCredit * voucher.CurrencyEquivalent;
                    voucherItem.LocalDebit = voucherItem.MainDebit * voucher.CurrencyEquivalent;
                    if (other != null)
                    {
                        voucherItem.OtherCredit = voucherItem.LocalCredit / otherCurrencyPrice;
                        voucherItem.OtherDebit = voucherItem.LocalDebit / otherCurrencyPrice;
                    }
                }
                else if (voucher.Currency.Type == CurrencyVO.Types.Other)
                {
                    voucherItem.OtherCredit = voucherItem.LocalCredit;
                    voucherItem.OtherDebit = voucherItem.LocalDebit;
                    voucherItem.LocalCredit = voucherItem.LocalCredit * voucher.CurrencyEquivalent;
                    voucherItem.LocalDebit = voucherItem.LocalDebit * voucher.CurrencyEquivalent;
                    voucherItem.MainCredit = voucherItem.LocalCredit / mainCurrencyPrice;
                    voucherItem.MainDebit = voucherItem.LocalDebit / mainCurrencyPrice;
                }
                voucherItem.LocalCredit = Decimal.Round(voucherItem.LocalCredit, 5);
                voucherItem.LocalDebit = Decimal.Round(voucherItem.LocalDebit, 5);

            }

        }

        private ThreadStart updateAccountBalance(VoucherVO voucher)
        {
            TeacherDAO teacherDAO = new TeacherDAO();
            AccountDAO accountDAO = new AccountDAO();
            List<AccountVO> accountList = voucher.VoucherItems.Where(o => o.Account != null).Select(o => o.Account).ToList();
            accountList.AddRange(voucher.VoucherItems.Where(o => o.Account != null).Select(o => o.Account).ToList());
            List<Guid> accountIdList = accountList.Select(o => o.Id).ToList();
            IList sumAccounts = teacherDAO.GetAccountSums(accountIdList);
            Object[] objects = new Object[5];
            foreach (Object[] accountSums in sumAccounts)
            {
                Guid accountId = (Guid)accountSums[4];
                accountList.Single(o => o.Id == accountId).LocalDebit = (Decimal)accountSums[0];
                accountList.Single(o => o.Id == accountId).LocalCredit = (Decimal)accountSums[1];
                accountList.Single(o => o.Id == accountId).MainDebit = (Decimal)accountSums[2];
                accountList.Single(o => o.Id == accountId).MainCredit = (Decimal)accountSums[3];
            }

            accountDAO.PersistList(accountList);

            return null;
        }

        /// <summary>
        /// Prepares a voucher's cheques for the recycle bin. Cheques with no amount are dropped.
        /// For every voucher generated from a remaining cheque, that voucher is unposted and
        /// flagged deleted, and the cheque is flagged deleted too.
        /// </summary>
        private void voucherChequesRemoveToRecycle(VoucherVO voucher)
        {
            foreach (var zeroCheque in voucher.VoucherCheques.Where(o => o.LocalAmount <= 0).ToList()) voucher.VoucherCheques.Remove(zeroCheque);
            foreach (VoucherChequeVO voucherCheque in voucher.VoucherCheques)
            {
                // A cheque with a null Vouchers list is treated as having none.
                foreach (VoucherVO chequeVoucher in voucherCheque?.Vouchers ?? new List<VoucherVO>())
                {
                    if (chequeVoucher != null)
                    {
                        voucherUnpost(chequeVoucher);
                        chequeVoucher.IsDeleted = true;
                        voucherCheque.IsDeleted = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds or refreshes the teacher rows of every item according to the voucher kind,
        /// recomputes LocalTotal and marks the voucher posted. Saved rows that no longer apply go
        /// into teacherItemsDelete for the caller to delete after merging. It returns true for the
        /// entry-like, payment, receipt and invoice kinds; other kinds get no rows yet are still
        /// marked posted.
        /// </summary>
        private Boolean voucherPost(VoucherVO voucher, IList<TeacherVO> teacherItemsDelete)
        {
            setVoucherPrices(voucher);

            TaxSettingDAO taxSettingDAO = new TaxSettingDAO();
            // Only dates are compared, so the time of day on either side does not matter. A
            // voucher dated on or before the lock date is rejected with LockedDateApply, while the
            // day after passes.
            DateTime lockDate = taxSettingDAO.GetTaxSetting().LockTransactions;
            lockDate = new DateTime(lockDate.Year, lockDate.Month, lockDate.Day);
            if (new DateTime(voucher.VoucherDate.Year, voucher.VoucherDate.Month, voucher.VoucherDate.Day) <= lockDate)
            {
                throw new BEException(lockDate.ToShortDateString(), BEException.MessageNumber.LockedDateApply);
            }

            Boolean voucherIsPosted = false;
            voucher.LocalTotal = 0;
            TeacherDAO teacherDAO = new TeacherDAO();
            Int32 movementNumber;
            // A new voucher takes the next movement number. A saved one reuses the number from its
            // first credit row that has a positive number, or asks the DAO by voucher id, so
            // re-posting keeps all of the voucher's rows under one movement number.
            if(voucher.Id == Guid.Empty)
            {
                movementNumber = teacherDAO.GetLastMovementNumber();
            }
            else
            {
                IList<VoucherItemVO> voucherItemList = voucher.VoucherItems.Where(o => o.TeacherCredit != null).ToList();
                voucherItemList = voucherItemList.Where(o => o.TeacherCredit.MovementNumber > 0).ToList();
                movementNumber = (voucherItemList.Count > 0) ? voucherItemList[0].TeacherCredit.MovementNumber : teacherDAO.GetMovementNumberByVoucherId(voucher.Id);
            }
            // Entry-like kinds post each item on the side that has an amount; a row with both a
            // debit and a credit is posted as a debit.
            if (voucher.VoucherKind == VoucherVO.VoucherKinds.EntryVoucher ||
                voucher.VoucherKind == VoucherVO.VoucherKinds.EntryVoucherCashUp ||
                voucher.VoucherKind == VoucherVO.VoucherKinds.OpeningBalance ||
                voucher.VoucherKind == VoucherVO.VoucherKinds.ChequeVoucher ||
                voucher.VoucherKind == VoucherVO.VoucherKinds.ScheduleVoucher ||
                voucher.VoucherKind == VoucherVO.VoucherKinds.PostDatedCheque)
            {
                foreach (VoucherItemVO voucherItem in voucher.VoucherItems)
                {
                    // After this call all three row objects exist, so saved rows are updated in
                    // place and keep their Ids.
                    initializeTeachers(voucherItem);
                    voucherItem.VoucherMain = voucher;

                    // Debit side: the debit row is filled, and any saved credit row and discount
                    // row are queued for deletion and detached, since an entry row carries only
                    // one side. Only debits add to LocalTotal, which for a balanced voucher equals
                    // the credit total.
                    if (voucherItem.LocalDebit > 0)
                    {
                        if (voucherItem.TeacherDebit == null)
                        {
                            if (voucherItem.TeacherCredit != null && voucherItem.TeacherCredit.Id != Guid.Empty)
                            {
                                voucherItem.TeacherDebit = new TeacherVO();
                                teacherItemsDelete.Add(voucherItem.TeacherCredit);
                            }
                        }
                        voucherItem.TeacherDebit.SetDebit(voucherItem.Account, voucherItem.LocalDebit, voucherItem.MainDebit, voucherItem.OtherDebit,
                                                voucherItem.CostCenter, MovementTypes.Entry, voucher, null, movementNumber, voucherItem.Note, voucherItem.Reference, voucherItem.ItemOrder);
                        voucherItem.TeacherDebit.Customer = voucherItem.CustomerSupplier;
                        if (voucherItem.TeacherCredit != null && voucherItem.TeacherCredit.Id != Guid.Empty)
                        {
                            teacherItemsDelete.Add(voucherItem.TeacherCredit);
                        }
                        voucherItem.TeacherCredit = null;
                        if (voucherItem.TeacherDiscount != null && voucherItem.TeacherDiscount.Id != Guid.Empty)
                        {
                            teacherItemsDelete.Add(voucherItem.TeacherDiscount);
                        }
                        voucherItem.TeacherDiscount = null;
                        voucher.LocalTotal += voucherItem.LocalDebit;
                    }
                    else if (voucherItem.LocalCredit > 0)
                    {
                        if (voucherItem.TeacherCredit == null)
                        {
                            if (voucherItem.TeacherDebit != null && voucherItem.TeacherDebit.Id != Guid.Empty)
                            {
                                voucherItem.TeacherCredit = new TeacherVO();
                                teacherItemsDelete.Add(voucherItem.TeacherDebit);
                            }
                        }
                        voucherItem.TeacherCredit.SetCredit(voucherItem.Account, voucherItem.LocalCredit, voucherItem.MainCredit, voucherItem.OtherCredit,
                                                voucherItem.CostCenter, MovementTypes.Entry, voucher, null, movementNumber, voucherItem.Note, voucherItem.Reference, voucherItem.ItemOrder);
                        voucherItem.TeacherCredit.Customer = voucherItem.CustomerSupplier;
                        if (voucherItem.TeacherDebit != null && voucherItem.TeacherDebit.Id != Guid.Empty)
                        {
                            teacherItemsDelete.Add(voucherItem.TeacherDebit);
                        }
                        voucherItem.TeacherDebit = null;
                        if (voucherItem.TeacherDiscount != null && voucherItem.TeacherDiscount.Id != Guid.Empty)
                        {
                            teacherItemsDelete.Add(voucherItem.TeacherDiscount);
                        }
                        voucherItem.TeacherDiscount = null;
                    }
                    else
                    {
                        // A row with neither a debit nor a credit is detached from all three rows.
                        voucherItem.TeacherCredit = null;
                        voucherItem.TeacherDebit = null;
                        voucherItem.TeacherDiscount = null;
                    }
                }
                voucherIsPosted = true;
            }
            else if (voucher.VoucherKind == VoucherVO.VoucherKinds.Payment)
            {
                foreach (VoucherItemVO voucherItem in voucher.VoucherItems)
                {

                    initializeTeachers(voucherItem);
                    // The payment's row account is debited with the item's credit amounts. That is
                    // the side ImportVoucher fills as InputCredit for payments.
                    voucherItem.TeacherDebit.SetDebit(voucherItem.Account, voucherItem.LocalCredit, voucherItem.MainCredit, voucherItem.OtherCredit,
                                        voucherItem.CostCenter, MovementTypes.PaymentCash, voucher, null, movementNumber, voucherItem.Note, voucherItem.Reference, voucherItem.ItemOrder);

                    // A payment debits the row account (the supplier paid) and credits the opposite
                    // (cash or bank) account with the amount less the discount, then credits the
                    // discount account with the discount. For example, 1000 with 50 discount gives
                    // 950 to the opposite account and 50 to the discount account. The local discount
                    // goes into main and other currency at their prices, as setVoucherPrices converts.
                    Decimal mainDiscount = Decimal.Round(voucherItem.DiscountedMoney / mainCurrencyPrice, 5);
                    Decimal otherDiscount = other != null ? voucherItem.DiscountedMoney / other.Price : 0;
                    voucherItem.TeacherCredit.SetCredit(voucher.OppositeAccount, voucherItem.LocalCredit - voucherItem.DiscountedMoney, voucherItem.MainCredit - mainDiscount, voucherItem.OtherCredit - otherDiscount
                                            , null, MovementTypes.PaymentCash, voucher, null, movementNumber, voucherItem.Note, voucherItem.Reference, voucherItem.ItemOrder);

                    voucherItem.TeacherDiscount.SetCredit(voucher.DiscountAccount, voucherItem.DiscountedMoney, mainDiscount, otherDiscount,
                                                null, MovementTypes.PaymentCash, voucher, null, movementNumber, voucherItem.Note, voucherItem.Reference, voucherItem.ItemOrder);

                    // The account and customer pairing is checked on the opposite and discount
                    // rows; see ValidateTeacherAccount for when it throws.
                    ValidateTeacherAccount(voucherItem.TeacherCredit);
                    ValidateTeacherAccount(voucherItem.TeacherDiscount);
                    voucherItem.TeacherDebit.Customer = voucherItem.CustomerSupplier;
                    // LocalTotal adds the full row amount, discount included.
                    voucher.LocalTotal += voucherItem.LocalCredit;
                }
                // A payment by post-dated cheque is marked OnePaid once posted.
                if (voucher.VoucherType == VoucherVO.VoucherTypes.PDCheque)
                {
                    voucher.VoucherStatus = VoucherVO.VoucherStatuses.OnePaid;
                }
                voucherIsPosted = true;
            }
            else if (voucher.VoucherKind == VoucherVO.VoucherKinds.Receipt)
            {
                foreach (VoucherItemVO voucherItem in voucher.VoucherItems)
                {
                    initializeTeachers(voucherItem);
                    // The receipt's row account is credited with the item's debit amounts, the
                    // side ImportVoucher fills as InputDebit for receipts.
                    voucherItem.TeacherCredit.SetCredit(voucherItem.Account, voucherItem.LocalDebit, voucherItem.MainDebit, voucherItem.OtherDebit,
                                        voucherItem.CostCenter, MovementTypes.ReceiptCash, voucher, null, movementNumber, voucherItem.Note, voucherItem.Reference, voucherItem.ItemOrder);

                    // A receipt mirrors a payment. It credits the row account (the customer who
                    // paid) and debits the opposite (cash or bank) account with the amount less the
                    // discount, then debits the discount account with the discount.
                    Decimal mainDiscount = Decimal.Round(voucherItem.DiscountedMoney / mainCurrencyPrice, 5);
                    Decimal otherDiscount = other != null ? voucherItem.DiscountedMoney / other.Price : 0;
                    voucherItem.TeacherDebit.SetDebit(voucher.OppositeAccount, voucherItem.LocalDebit - voucherItem.DiscountedMoney, voucherItem.MainDebit - mainDiscount, voucherItem.OtherDebit - otherDiscount
                                        , null, MovementTypes.ReceiptCash, voucher, null, movementNumber, voucherItem.Note, voucherItem.Reference, voucherItem.ItemOrder);

                    voucherItem.TeacherDiscount.SetDebit(voucher.DiscountAccount, voucherItem.DiscountedMoney, mainDiscount, otherDiscount,
                                                null, MovementTypes.ReceiptCash, voucher, null, movementNumber, voucherItem.Note, voucherItem.Reference, voucherItem.ItemOrder);

                    ValidateTeacherAccount(voucherItem.TeacherDebit);
                    ValidateTeacherAccount(voucherItem.TeacherDiscount);
                    voucherItem.TeacherCredit.MovementNumber = movementNumber;
                    voucherItem.TeacherCredit.Customer = voucherItem.CustomerSupplier;
                    voucher.LocalTotal += voucherItem.LocalDebit;
                }
                voucherIsPosted = true;
            }
            else if (voucher.VoucherKind == VoucherVO.VoucherKinds.InvoiceVoucher)
            {

                // An invoice's voucher must balance in local amounts before its ledger rows are
                // built, each carrying the invoice and its movement type.
                ChechMoneyDifference(voucher);
                foreach (VoucherItemVO voucherItem in voucher.VoucherItems)
                {
                    initializeTeachers(voucherItem);
                    // Same single-side rule as entry vouchers, but each row is built with the
                    // voucher's own MovementType and Invoice instead of a fixed entry movement.
                    if (voucherItem.LocalDebit > 0)
                    {
                        voucherItem.TeacherDebit.SetDebit(voucherItem.Account, voucherItem.LocalDebit, voucherItem.MainDebit, voucherItem.OtherDebit,
                                                    voucherItem.CostCenter, voucher.MovementType, voucher, voucher.Invoice, movementNumber, voucherItem.Note, voucherItem.Reference, voucherItem.ItemOrder);
                        voucherItem.TeacherDebit.Customer = voucherItem.CustomerSupplier;
                        if (voucherItem.TeacherCredit != null && voucherItem.TeacherCredit.Id != Guid.Empty)
                        {
                            teacherItemsDelete.Add(voucherItem.TeacherCredit);
                        }
                        voucherItem.TeacherCredit = null;
                        if (voucherItem.TeacherDiscount != null && voucherItem.TeacherDiscount.Id != Guid.Empty)
                        {
                            teacherItemsDelete.Add(voucherItem.TeacherDiscount);
                        }
                        voucherItem.TeacherDiscount = null;
                        voucher.LocalTotal += voucherItem.LocalDebit;
                    }
                    else if (voucherItem.LocalCredit > 0)
                    {
                        voucherItem.TeacherCredit.SetCredit(voucherItem.Account, voucherItem.LocalCredit, voucherItem.MainCredit, voucherItem.OtherCredit,
                                                    voucherItem.CostCenter, voucher.MovementType, voucher, voucher.Invoice, movementNumber, voucherItem.Note, voucherItem.Reference, voucherItem.ItemOrder);
                        voucherItem.TeacherCredit.Customer = voucherItem.CustomerSupplier;
                        if (voucherItem.TeacherDebit != null && voucherItem.TeacherDebit.Id != Guid.Empty)
                        {
                            teacherItemsDelete.Add(voucherItem.TeacherDebit);
                        }
                        voucherItem.TeacherDebit = null;
                        if (voucherItem.TeacherDiscount != null && voucherItem.TeacherDiscount.Id != Guid.Empty)
                        {
                            teacherItemsDelete.Add(voucherItem.TeacherDiscount);
                        }
                        voucherItem.TeacherDiscount = null;
                    }
                    else
                    {
                        // A row with no amount is detached from all of its rows, including
                        // TeacherTax, which only this kind clears.
                        voucherItem.TeacherCredit = null;
                        voucherItem.TeacherDebit = null;
                        voucherItem.TeacherDiscount = null;
                        voucherItem.TeacherTax = null;
                    }
                }
                voucherIsPosted = true;
            }
            // The flags are set for every kind, including those that built no rows, and a posted
            // voucher is never left flagged as deleted.
            voucher.IsPost = true;
            voucher.IsDeleted = false;
            // An existing teacher row whose debit and credit are both 0 is deleted.
            foreach (VoucherItemVO voucherItem in voucher.VoucherItems)
            {
                if (voucherItem.TeacherCredit != null)
                {
                    if (voucherItem.TeacherCredit.Id != Guid.Empty && voucherItem.TeacherCredit.LocalDebit + voucherItem.TeacherCredit.LocalCredit == 0)
                    {
                        teacherItemsDelete.Add(voucherItem.TeacherCredit);
                    }
                }
                if (voucherItem.TeacherDebit != null)
                {
                    if (voucherItem.TeacherDebit.Id != Guid.Empty && voucherItem.TeacherDebit.LocalDebit + voucherItem.TeacherDebit.LocalCredit == 0)
                    {
                        teacherItemsDelete.Add(voucherItem.TeacherDebit);
                    }
                }
                if (voucherItem.TeacherDiscount != null)
                {
                    if (voucherItem.TeacherDiscount.Id != Guid.Empty && voucherItem.TeacherDiscount.LocalDebit + voucherItem.TeacherDiscount.LocalCredit == 0)
                    {
                        teacherItemsDelete.Add(voucherItem.TeacherDiscount);
                        // Only the discount row is also detached from the item; zeroed credit and
                        // debit rows stay attached while queued.
                        voucherItem.TeacherDiscount = null;
                    }
                }
            }

            return voucherIsPosted;
        }

        /// <summary>
        /// Creates a new row object only where none exists. Existing rows are kept, so re-posting
        /// updates the saved rows instead of adding new ones.
        /// </summary>
        private void initializeTeachers(VoucherItemVO voucherItem)
        {
            if (voucherItem.TeacherCredit == null)
                voucherItem.TeacherCredit = new TeacherVO();

            if (voucherItem.TeacherDebit == null)
                voucherItem.TeacherDebit = new TeacherVO();

            if (voucherItem.TeacherDiscount == null)
                voucherItem.TeacherDiscount = new TeacherVO();
        }

        /// <summary>
        /// Returns without checking when the row has no account or no customer. When a customer is
        /// set on an account that is neither payable nor receivable, the customer is cleared and
        /// CustomerSupplierWithReceivablePayableOnly is thrown.
        /// </summary>
        private void ValidateTeacherAccount(TeacherVO teacher)
        {
            if (teacher.Account == null || teacher.Customer == null) return;

            if (teacher.Account.AccountType == AccountVO.AccountTypes.Pyables || teacher.Account.AccountType == AccountVO.AccountTypes.Recivable)
            {
                if (teacher.Customer == null)
                {
                    throw new BEException(teacher.Account.CodeName + "\n Row: ", BEException.MessageNumber.CustomerSupplierMustBeSelected);
                }
            }

            if (teacher.Account.AccountType != AccountVO.AccountTypes.Pyables && teacher.Account.AccountType != AccountVO.AccountTypes.Recivable && teacher.Customer != null)
            {
                teacher.Customer = null;
                throw new BEException(teacher.Account.CodeName + "\n Row: ", BEException.MessageNumber.CustomerSupplierWithReceivablePayableOnly);
            }
        }

        /// <summary>
        /// Imports payment or receipt vouchers from a table, using the given voucher as a template
        /// for kind, property, opposite account and discount account. Rows are grouped by
        /// voucherCode. A VoucherOrCheque value of 0 marks an item row, and any other value marks a
        /// cheque row. Each group is saved through PersistVoucher, and the number of groups
        /// processed is returned as text.
        /// </summary>
        public String ImportVoucher(DataTable dataTable, VoucherVO voucher)
        {
            VoucherBE voucherBE = new VoucherBE();

            var groupedVouchers = dataTable.AsEnumerable()
                .GroupBy(r => new { Code = r["voucherCode"] })
                .ToList();

            List<Int64> lstAccountCodes = new List<Int64>();
            List<String> lstCostCenterCodes = new List<String>();
            List<String> lstCustomerCodes = new List<String>();
            List<String> lstSupplierCodes = new List<String>();
            foreach (DataRow dr in dataTable.Rows)
            {
                // Rows with an empty AccountCode, such as cheque rows, add no lookup codes.
                if (!String.IsNullOrEmpty(Convert.ToString(dr["AccountCode"])))
                {
                    lstAccountCodes.Add(Convert.ToInt64(dr["AccountCode"]));
                    lstCostCenterCodes.Add(Convert.ToString(dr["CostCenterCode"]));
                    lstCustomerCodes.Add(Convert.ToString(dr["CustomerCode"]));
                    lstSupplierCodes.Add(Convert.ToString(dr["SupplierCode"]));
                }

            }
            lstAccountCodes = lstAccountCodes.Distinct().ToList();
            lstCostCenterCodes = lstCostCenterCodes.Distinct().ToList();
            lstCustomerCodes = lstCustomerCodes.Distinct().ToList();
            lstSupplierCodes = lstSupplierCodes.Distinct().ToList();

            IList<AccountVO> lstAccounts = new AccountDAO().GetAllIncludingPayableReceivableBy(AccountVO.NodeTypes.Sub, lstAccountCodes);
            IList<CostCenterVO> lstCostCenters = new CostCenterDAO().GetBy(CostCenterVO.NodeTypes.Sub, lstCostCenterCodes);
            IList<CustomerSupplierVO> lstCustomers = new CustomerSupplierDAO().GetBy(CustomerSupplierVO.NodeTypes.Sub, lstCustomerCodes, CustomerSupplierVO.Kinds.Customer);
            IList<CustomerSupplierVO> lstSuppliers = new CustomerSupplierDAO().GetBy(CustomerSupplierVO.NodeTypes.Sub, lstSupplierCodes, CustomerSupplierVO.Kinds.Supplier);
            // Currencies, main-type branches, sub representatives and banks are each loaded once
            // with empty filter arguments, so every row is matched in memory.
            IList<CurrencyVO> lstCurrency = new CurrencyDAO().GetBy("");
            IList<BranchVO> lstBranch = new BranchDAO().GetBy("", BranchVO.Types.Main);
            IList<RepresentativeVO> lstRep = new RepresentativeDAO().GetAll("", AccountVO.NodeTypes.Sub, null);
            IList<BankVO> lstBank = new BankDAO().GetBanks("", null);

            // The opposite and discount accounts are kept before voucher is reassigned for each
            // group, so every imported voucher gets the template's accounts.
            AccountVO oppAccount = voucher.OppositeAccount;
            AccountVO disAccount = voucher.DiscountAccount;

            Int32 counter = 0;

            foreach (var group in groupedVouchers)
            {
                // Each group starts from a fresh voucher under the template's kind and property.
                // Its followups are cleared, so automatic followup creates none for imported
                // vouchers.
                voucher = voucherBE.GetNewVoucher(voucher.VoucherKind, voucher.VoucherProperty);
                voucher.OppositeAccount = oppAccount;
                voucher.DiscountAccount = disAccount;
                voucher.VoucherFollowups.Clear();
                // counter counts groups as they start. An exception ends the import before the
                // count is returned.
                counter++;
                foreach (DataRow dr in group.ToList())
                {
                    decimal amount = 0;
                    if (Convert.ToInt32(dr["VoucherOrCheque"]) == 0)
                    {
                        voucher.Code = Convert.ToInt32(dr["voucherCode"]);
                        voucher.BookNumber = Convert.ToString(dr["BookNumber"]);
                        voucher.SpecialNumber = Convert.ToString(dr["SpecialNumber"]);
                        voucher.Note = Convert.ToString(dr["Note"]);
                        voucher.Document = Convert.ToString(dr["Document"]);
                        voucher.VoucherDate = Convert.ToDateTime(dr["VoucherDate"]);

                        // Currency is matched by code and falls back to the local currency. The
                        // rate is the currency's stored price. If no local currency exists either,
                        // reading Price throws a NullReferenceException.
                        voucher.Currency = lstCurrency.FirstOrDefault(o => o.Code.Equals(Convert.ToString(dr["CurrencyCode"])));
                        if (voucher.Currency == null)
                            voucher.Currency = lstCurrency.FirstOrDefault(o => o.Type == CurrencyVO.Types.Local);
                        voucher.CurrencyEquivalent = voucher.Currency.Price;

                        voucher.Branch = lstBranch.FirstOrDefault(o => o.Code.Equals(Convert.ToString(dr["BranchCode"])));
                        voucher.Beneficiary = lstCustomers.FirstOrDefault(o => o.Code == Convert.ToString(dr["BeneficiaryCode"]));
                        voucher.Representative = lstRep.FirstOrDefault(o => o.Code == Convert.ToString(dr["RepCode"]));

                        // The Type cell goes through Enum.Parse, which accepts a member name or a
                        // numeric text and throws ArgumentException otherwise. An empty cell
                        // leaves VoucherType as GetNewVoucher left it.
                        if (!String.IsNullOrEmpty(Convert.ToString(dr["Type"])))
                        {
                            voucher.VoucherType = (VoucherVO.VoucherTypes)Enum.Parse(typeof(VoucherVO.VoucherTypes), Convert.ToString(dr["Type"]));
                        }

                        VoucherItemVO voucherItem = new VoucherItemVO();

                        decimal.TryParse(Convert.ToString(dr["Amount"]), out amount);
                        // The amount goes to InputCredit for payments and to InputDebit for
                        // receipts. For any other kind both stay 0, and validation removes the row
                        // as blank.
                        if (voucher.VoucherKind == VoucherVO.VoucherKinds.Payment)
                        {
                            voucherItem.InputCredit = amount;
                        }
                        else if (voucher.VoucherKind == VoucherVO.VoucherKinds.Receipt)
                        {
                            voucherItem.InputDebit = amount;
                        }
                        voucherItem.Note = Convert.ToString(dr["RowNote"]);
                        voucherItem.Reference = Convert.ToString(dr["Reference"]);

                        voucherItem.Account = lstAccounts.FirstOrDefault(o => o.Code == Convert.ToInt64(dr["AccountCode"]));
                        if (voucherItem.Account == null)
                            throw new BEException(Convert.ToString(dr["AccountCode"]), BEException.MessageNumber.PleaseSelectAccount);

                        if (!String.IsNullOrEmpty(Convert.ToString(dr["CustomerCode"])) && voucherItem.Account.AccountType == AccountVO.AccountTypes.Recivable)
                        {
                            voucherItem.CustomerSupplier = lstCustomers.FirstOrDefault(o => o.Code == Convert.ToString(dr["CustomerCode"]));
                        }
                        else if (!String.IsNullOrEmpty(Convert.ToString(dr["SupplierCode"])) && voucherItem.Account.AccountType == AccountVO.AccountTypes.Pyables)
                        {
                            voucherItem.CustomerSupplier = lstSuppliers.FirstOrDefault(o => o.Code == Convert.ToString(dr["SupplierCode"]));
                        }
                        voucherItem.CostCenter = lstCostCenters.FirstOrDefault(o => o.Code == Convert.ToString(dr["CostCenterCode"]));

                        voucher.VoucherItems.Add(voucherItem);
                    }
                    else
                    {
                        // Cheque rows are ignored on cash vouchers, and cheques with amount 0 or
                        // an unparsable amount are skipped.
                        if (voucher.VoucherType != VoucherVO.VoucherTypes.Cash)
                        {
                            if (voucher.VoucherCheques == null)
                                voucher.VoucherCheques = new List<VoucherChequeVO>();
                            VoucherChequeVO voucherCheque = new VoucherChequeVO();

                            decimal.TryParse(Convert.ToString(dr["ChequeAmount"]), out amount);
                            if (amount != 0)
                            {
                                voucherCheque.LocalAmount = amount;
                                voucherCheque.ChequeNumber = Convert.ToString(dr["ChequeNumber"]);
                                voucherCheque.Bank = lstBank.FirstOrDefault(o => o.Code == Convert.ToString(dr["ChequeBankCode"]));
                                if (!String.IsNullOrEmpty(Convert.ToString(dr["ChequeDate"])))
                                {
                                    voucherCheque.ChequeDate = Convert.ToDateTime(dr["ChequeDate"]);
                                }
                                voucherCheque.LocalName = Convert.ToString(dr["ChequePayerName"]);
                                voucherCheque.Note = Convert.ToString(dr["ChequeNote"]);
                                // A plain cheque voucher marks its cheques OnePaid. A post-dated
                                // one takes the ChequeStatus cell, parsed like Type, or Submitted
                                // when the cell is empty.
                                if (voucher.VoucherType == VoucherVO.VoucherTypes.Cheque)
                                {
                                    voucherCheque.chequeStatus = VoucherChequeVO.ChequeStatuses.OnePaid;
                                }
                                else if (voucher.VoucherType == VoucherVO.VoucherTypes.PDCheque)
                                {
                                    if (!String.IsNullOrEmpty(Convert.ToString(dr["ChequeStatus"])))
                                    {
                                        voucherCheque.chequeStatus = (VoucherChequeVO.ChequeStatuses)Enum.Parse(typeof(VoucherChequeVO.ChequeStatuses), Convert.ToString(dr["ChequeStatus"]));
                                    }
                                    else
                                        voucherCheque.chequeStatus = VoucherChequeVO.ChequeStatuses.Submitted;
                                }
                                voucher.VoucherCheques.Add(voucherCheque);
                            }
                        }
                    }
                }
                // As in the entry import, header fields come from the group's last item row. Each
                // group is saved separately, so a failure leaves earlier groups saved.
                voucherBE.PersistVoucher(voucher);
                voucher = voucherBE.GetNewVoucher(voucher.VoucherKind, voucher.VoucherProperty);
            }

            RepositoryBase.SessionClear();
            return string.Format("{0}", counter);
        }

        /// <summary>
        /// Per-instance data access objects, created together with each VoucherBE.
        /// </summary>
        private readonly VoucherDAO _daoVoucher = new VoucherDAO();

        private readonly VoucherPropertiesDAO _daoVoucherProperty = new VoucherPropertiesDAO();
        /// <summary>
        /// Builds dashboard data for a date range as an ArrayList in a fixed order: post-dated
        /// cheques, payment cheques, receipt cheques, expense accounts, revenue accounts, income
        /// summary, customer balances and supplier balances. Callers read the entries by position.
        /// </summary>
        public ArrayList GetVouchersBy(DateTime fromdate, DateTime todate)
        {
            ArrayList dashboardDetail = new ArrayList();

            IList resultSet = new VoucherChequeDAO().GetVoucherPDC(fromdate, todate);
            IList<VoucherChequeVO> chequeChartList = new List<VoucherChequeVO>();
            bindPDClist(resultSet, ref chequeChartList);
            dashboardDetail.Add(chequeChartList);

            resultSet = new VoucherChequeDAO().GetVoucherPaymentReciveCheq(fromdate, todate, VoucherVO.VoucherKinds.Payment);
            chequeChartList = new List<VoucherChequeVO>();
            bindVouchersRecivelist(resultSet, ref chequeChartList);
            dashboardDetail.Add(chequeChartList);

            resultSet = new VoucherChequeDAO().GetVoucherPaymentReciveCheq(fromdate, todate, VoucherVO.VoucherKinds.Receipt);
            chequeChartList = new List<VoucherChequeVO>();
            bindVouchersRecivelist(resultSet, ref chequeChartList);
            dashboardDetail.Add(chequeChartList);

            resultSet = new TeacherDAO().GetAccountStatmentSummary(fromdate, todate, AccountVO.AccountTypes.Expenses);
            IList<TeacherVO> ExpensesChartList = new List<TeacherVO>();
            bindExpensesRevenseDetaillist(resultSet, ref ExpensesChartList);
            dashboardDetail.Add(ExpensesChartList);

            resultSet = new TeacherDAO().GetAccountStatmentSummary(fromdate, todate, AccountVO.AccountTypes.Revenue);
            IList<TeacherVO> RevenseChartList = new List<TeacherVO>();
            bindExpensesRevenseDetaillist(resultSet, ref RevenseChartList);
            dashboardDetail.Add(RevenseChartList);

            resultSet = new TeacherDAO().GetRevenseIncomeSummary(fromdate, todate);
            IList<TeacherVO> IncomeChartList = new List<TeacherVO>();
            bindExpensesRevenseDetaillist(resultSet, ref IncomeChartList);
            dashboardDetail.Add(IncomeChartList);

            resultSet = new TeacherDAO().GetCustomerSupplierBalance(fromdate, todate, CustomerSupplierVO.Kinds.Customer);
            IList<TeacherVO> CustomerChartList = new List<TeacherVO>();
            CustomerBalanceSupplierlist(resultSet, ref CustomerChartList, CustomerSupplierVO.Kinds.Customer);
            dashboardDetail.Add(CustomerChartList);

            resultSet = new TeacherDAO().GetCustomerSupplierBalance(fromdate, todate, CustomerSupplierVO.Kinds.Supplier);
            IList<TeacherVO> SupplierChartList = new List<TeacherVO>();
            CustomerBalanceSupplierlist(resultSet, ref SupplierChartList, CustomerSupplierVO.Kinds.Supplier);
            dashboardDetail.Add(SupplierChartList);

            return dashboardDetail;

        }
        /// <summary>
        /// Maps both result sets of the post-dated cheque query in the same way, column 1 being
        /// unused. A cheque is added only when AmountLeft is positive. The list passed in is filled
        /// and also returned.
        /// </summary>
        private IList<VoucherChequeVO> bindPDClist(IList list, ref IList<VoucherChequeVO> PdcChartList)
        {
            foreach (Object[] objects in (IList)list[0])
            {
                VoucherChequeVO voucherCheque = new VoucherChequeVO();
                voucherCheque.VoucherMain = new VoucherVO();
                voucherCheque.VoucherMain.VoucherKind = (VoucherVO.VoucherKinds)objects[0];
                voucherCheque.LocalAmount = Convert.ToDecimal(objects[2]);
                voucherCheque.AmountPaid = Convert.ToDecimal(objects[3]);
                voucherCheque.Discount = Convert.ToDecimal(objects[4]);
                voucherCheque.chequeStatus = (VoucherChequeVO.ChequeStatuses)objects[5];
                voucherCheque.ChequeDate = Convert.ToDateTime(objects[6]);
                if (voucherCheque.AmountLeft > 0)
                {
                    PdcChartList.Add(voucherCheque);
                }
            }
            foreach (Object[] objects in (IList)list[1])
            {
                VoucherChequeVO voucherCheque = new VoucherChequeVO();
                voucherCheque.VoucherMain = new VoucherVO();
                voucherCheque.VoucherMain.VoucherKind = (VoucherVO.VoucherKinds)objects[0];
                voucherCheque.LocalAmount = Convert.ToDecimal(objects[2]);
                voucherCheque.AmountPaid = Convert.ToDecimal(objects[3]);
                voucherCheque.Discount = Convert.ToDecimal(objects[4]);
                voucherCheque.chequeStatus = (VoucherChequeVO.ChequeStatuses)objects[5];
                voucherCheque.ChequeDate = Convert.ToDateTime(objects[6]);
                if (voucherCheque.AmountLeft > 0)
                {
                    PdcChartList.Add(voucherCheque);
                }
            }
            return PdcChartList;
        }
        /// <summary>
        /// Maps every row into a cheque summary. Column 4 is not read, and Number comes from column
        /// 5.
        /// </summary>
        private IList<VoucherChequeVO> bindVouchersRecivelist(IList list, ref IList<VoucherChequeVO> vouchersRecivableChq)
        {
            foreach (Object[] objects in (IList)list)
            {
                VoucherChequeVO vouchersReceiverChq = new VoucherChequeVO
                {
                    LocalAmount = Convert.ToDecimal(objects[0]),
                    AmountPaid = Convert.ToDecimal(objects[1]),
                    Discount = Convert.ToDecimal(objects[2]),
                    chequeStatus = (VoucherChequeVO.ChequeStatuses)objects[3],
                    Number = Convert.ToInt32(objects[5])
                };
                vouchersRecivableChq.Add(vouchersReceiverChq);
            }
            return vouchersRecivableChq;
        }
        /// <summary>
        /// Revenue sums come from the DAO with the opposite sign and are flipped. For example,
        /// -2500 becomes Balance 2500 and LocalCredit 2500. Other account types are taken as they
        /// are into Balance and LocalDebit. Rows with a balance of 0 are dropped.
        /// </summary>
        private IList<TeacherVO> bindExpensesRevenseDetaillist(IList list, ref IList<TeacherVO> ExpensesDetail)
        {
            foreach (Object[] objects in (IList)list)
            {
                TeacherVO accountSummary = new TeacherVO { Account = new AccountVO() };
                accountSummary.Account.AccountType = (AccountVO.AccountTypes)objects[0];
                accountSummary.Account.EnglishName = (String)objects[1];
                if (accountSummary.Account.AccountType == AccountVO.AccountTypes.Revenue)
                {
                    accountSummary.Balance = -1 * Convert.ToDecimal(objects[2]);
                    accountSummary.LocalCredit = -1 * Convert.ToDecimal(objects[2]);
                }
                else
                {
                    accountSummary.Balance = Convert.ToDecimal(objects[2]);
                    accountSummary.LocalDebit = Convert.ToDecimal(objects[2]);
                }

                if (accountSummary.Balance != 0)
                {
                    ExpensesDetail.Add(accountSummary);
                }
            }
            return ExpensesDetail;
        }
        /// <summary>
        /// Maps balance rows and keeps only those with a positive LocalDebit whose kind is Customer
        /// or Supplier.
        /// </summary>
        private IList<TeacherVO> CustomerBalanceSupplierlist(IList list, ref IList<TeacherVO> CustomerBalanceSupplier, CustomerSupplierVO.Kinds Kind)
        {
            foreach (Object[] objects in (IList)list)
            {
                TeacherVO customerBalance = new TeacherVO { Customer = new CustomerSupplierVO() };
                customerBalance.LocalDebit = Convert.ToDecimal(objects[0]);
                customerBalance.LocalCredit = Convert.ToDecimal(objects[1]);
                customerBalance.MovementDate = Convert.ToDateTime(objects[2]);
                customerBalance.Customer.Kind = (CustomerSupplierVO.Kinds)objects[3];
                if (((customerBalance.LocalDebit) > 0 && (customerBalance.Customer.Kind) == (CustomerSupplierVO.Kinds.Customer))
                    || ((customerBalance.LocalDebit) > 0 && (customerBalance.Customer.Kind) == (CustomerSupplierVO.Kinds.Supplier)))
                {
                    CustomerBalanceSupplier.Add(customerBalance);
                }
            }
            return CustomerBalanceSupplier;
        }
        #region GetVoucher_For_InvoiceBy

        /// <summary>
        /// Returns a voucher with only the creation date, posted and deleted flags, and special
        /// number filled from the query. If several rows come back, the last one wins. If none come
        /// back, only Id is set, and Id is always the requested id.
        /// </summary>
        public VoucherVO GetVoucher_For_InvoiceBy(Guid voucherId)
        {
            VoucherVO voucher = new VoucherVO();
            foreach (Object[] objVoucher in _daoVoucher.GetVoucher_For_InvoiceBy(voucherId))
            {
                voucher.CreatedDate = Convert.ToDateTime(objVoucher[0]);
                voucher.IsPost = Convert.ToBoolean(objVoucher[1]);
                voucher.IsDeleted = Convert.ToBoolean(objVoucher[2]);
                voucher.SpecialNumber = Convert.ToString(objVoucher[3]);
            }
            voucher.Id = voucherId;
            return voucher;
        }


        #endregion
    }
}
