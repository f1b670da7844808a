/*
 * Reads maintenance jobs through the NHibernate session inherited from RepositoryBase. The
 * filtered search runs one HQL query that returns flat object arrays: job fields, names from
 * joined records and four summed totals. getMaintenanceJobList turns each array into a lightweight
 * MaintenanceJobVO by reading the columns in the exact order the SELECT lists them. Record
 * navigation moves by Number within one MaintenanceJobProperty, using min/max projections and an
 * exact number lookup. The code and number checks count other jobs in the same property, leaving
 * out the job's own Id.
 */
using Data.VO.Accounts;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Store;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.Maintenance
{
    public class MaintenanceJobDAO : RepositoryBase
    {
        /// <summary>
        /// Every filter is optional. A null reference or an enum without a value sets the matching
        /// "all" flag to 1, so its "OR 1 = :allX" branch makes that condition true. Setting a
        /// filter sets the flag to 0, so the Id or value must match.
        /// </summary>
        public IList<MaintenanceJobVO> GetMaintenanceJobsBy(DateTime from, DateTime to, int fromCode, int toCode, VO.Commons.BranchVO branch, string code,
            CustomerSupplierVO customer,
            CustomerSupplierVO insuranceCompany,
            CustomerSupplierVO maintenanceCompany,
            RealEstateUnitVO realEstateUnit,
            VO.Accounts.Representative.RepresentativeVO representative,
            MaintenanceJobPropertyVO maintenanceJobProperty,
            MaintenanceJobVO.Statuses? status,
            MaintenanceRequestVO.Priorities? priority)
        {
            // A toCode of 0 means no upper bound. For example, fromCode 5 and toCode 0 search
            // Number BETWEEN 5 AND Int32.MaxValue.
            if (toCode == 0)
            {
                toCode = Int32.MaxValue;
            }
            // The first three subqueries sum TotalNet of the stage items on the stages linked to
            // this job through MaintenanceJobDetailsVO. They give the total, the invoiced part
            // (IsInvoiced = true) and the rest. The fourth sums LocalTotal of the vouchers linked
            // through MaintenanceJobVoucherVO. The left outer joins keep jobs that lack a
            // customer, company, unit or attribute; those name columns come back null. The code
            // text is wrapped in % so it matches anywhere in Code, Number or Note. Column order
            // here is the contract that getMaintenanceJobList reads by position.
            var list = Session.CreateQuery(
            @"
            SELECT maintenanceJob.Id,maintenanceJob.Code,maintenanceJob.Number,maintenanceJob.ReceivedDate,maintenanceJob.Note,
            maintenanceJob.IsDeleted,maintenanceJob.DeletedReason,maintenanceJob.Priority,maintenanceJob.Status,
            maintenanceJob.SerialNumber,maintenanceJob.SpecialNumber,

            customer.LocalName,customer.EnglishName,customer.CellPhone,
            insuranceCompany.LocalName,insuranceCompany.EnglishName,
            maintenanceCompany.LocalName,maintenanceCompany.EnglishName,
            realEstateUnit.LocalName,realEstateUnit.EnglishName,
            itemColor.LocalName,itemColor.EnglishName,
            itemSize.LocalName,itemSize.EnglishName,
            maintenanceKind.LocalName,maintenanceKind.EnglishName,
            maintenanceModel.LocalName,maintenanceModel.EnglishName,
            maintenanceElement.LocalName,maintenanceElement.EnglishName,

            (
             SELECT SUM(stageItem.TotalNet) FROM MaintenanceStageItemVO as stageItem
             WHERE
             stageItem.MaintenanceJobStage.Id IN (SELECT jobDetails.MaintenanceJobStage.Id FROM MaintenanceJobDetailsVO as jobDetails WHERE jobDetails.MaintenanceJob.Id = maintenanceJob.Id )
            ),
            (
             SELECT SUM(stageItem.TotalNet) FROM MaintenanceStageItemVO as stageItem
             WHERE
             stageItem.MaintenanceJobStage.Id IN (SELECT jobDetails.MaintenanceJobStage.Id FROM MaintenanceJobDetailsVO as jobDetails WHERE jobDetails.MaintenanceJob.Id = maintenanceJob.Id )
            AND stageItem.IsInvoiced = :isInvoiced
            ),
            (
             SELECT SUM(stageItem.TotalNet) FROM MaintenanceStageItemVO as stageItem
             WHERE
             stageItem.MaintenanceJobStage.Id IN (SELECT jobDetails.MaintenanceJobStage.Id FROM MaintenanceJobDetailsVO as jobDetails WHERE jobDetails.MaintenanceJob.Id = maintenanceJob.Id )
             AND stageItem.IsInvoiced <> :isInvoiced
            ),
            (
            SELECT SUM(voucher.LocalTotal)

            FROM MaintenanceJobVoucherVO as jobVoucher
            left  join  jobVoucher.Voucher as voucher
            WHERE
            jobVoucher.MaintenanceJob.Id = maintenanceJob.Id
            )
            ,maintenanceJob.CheckingNote,maintenanceJob.DeliveryNote

			FROM MaintenanceJobVO as maintenanceJob
            LEFT outer JOIN maintenanceJob.Customer as customer
            LEFT outer JOIN maintenanceJob.InsuranceCompany as insuranceCompany
            LEFT outer JOIN maintenanceJob.MaintenanceCompany as maintenanceCompany
            LEFT outer JOIN maintenanceJob.RealEstateUnit as realEstateUnit
            LEFT outer JOIN maintenanceJob.ItemColor as itemColor
            LEFT outer JOIN maintenanceJob.ItemSize as itemSize
            LEFT outer JOIN maintenanceJob.MaintenanceKind as maintenanceKind
            LEFT outer JOIN maintenanceJob.MaintenanceModel as maintenanceModel
            LEFT outer JOIN maintenanceJob.MaintenanceElement as maintenanceElement

            WHERE
            (maintenanceJob.Number BETWEEN :fromCode AND :toCode)
            AND (maintenanceJob.ReceivedDate BETWEEN :fromDate AND :toDate)
            AND
			(
			maintenanceJob.Code LIKE :code
			OR maintenanceJob.Number LIKE :code
            OR maintenanceJob.Note LIKE :code
			)
            AND ( maintenanceJob.RealEstateUnit.Id =:realEstateUnitId OR 1=:allrealEstateUnit)
            AND (  maintenanceJob.Customer.Id = :customerId OR 1= :allcustomer)
            AND (  maintenanceJob.InsuranceCompany.Id = :insuranceCompanyId OR 1= :allInsuranceCompany)
            AND (  maintenanceJob.MaintenanceCompany.Id = :maintenanceCompanyId OR 1= :allMaintenanceCompany)
            AND (  maintenanceJob.MaintenanceJobProperty.Id = :maintenanceJobPropertyId OR 1= :allMaintenanceJobProperty)

            AND ( maintenanceJob.Status  = :status OR 1= :AllStatus)
            AND ( maintenanceJob.Priority = :priority OR 1= :AllPriority)
			").SetParameter("code", "%" + code + "%")
             .SetParameter("fromCode", fromCode)
             .SetParameter("toCode", toCode)
             .SetParameter("fromDate", from)
             .SetParameter("toDate", to)
                 .SetParameter("realEstateUnitId", realEstateUnit != null ? realEstateUnit.Id : Guid.Empty)
                .SetParameter("allrealEstateUnit", realEstateUnit != null ? 0 : 1)
                .SetParameter("customerId", customer != null ? customer.Id : Guid.Empty)
                .SetParameter("allcustomer", customer != null ? 0 : 1)
                .SetParameter("insuranceCompanyId", insuranceCompany != null ? insuranceCompany.Id : Guid.Empty)
                .SetParameter("allInsuranceCompany", insuranceCompany != null ? 0 : 1)
                .SetParameter("maintenanceCompanyId", maintenanceCompany != null ? maintenanceCompany.Id : Guid.Empty)
                .SetParameter("allMaintenanceCompany", maintenanceCompany != null ? 0 : 1)
                .SetParameter("maintenanceJobPropertyId", maintenanceJobProperty != null ? maintenanceJobProperty.Id : Guid.Empty)
                .SetParameter("allMaintenanceJobProperty", maintenanceJobProperty != null ? 0 : 1)

                .SetParameter("status", status.HasValue ? status : null)
                .SetParameter("AllStatus", status.HasValue ? 0 : 1)
                .SetParameter("priority", priority.HasValue ? priority : null)
                .SetParameter("AllPriority", priority.HasValue ? 0 : 1)

                .SetParameter("isInvoiced", true)


                 .List();

            // The raw rows are object arrays, not entities, so they are mapped by position rather
            // than returned directly.
            return getMaintenanceJobList(list);
        }
        /// <summary>
        /// Loads the full entity, fetching the customer, the two companies, the real estate unit
        /// and the details in the same query. Vouchers are left lazy. Returns null when no job has
        /// that Id.
        /// </summary>
        public MaintenanceJobVO GetMaintenanceJobById(Guid maintenanceJobId)
        {
            return Session.QueryOver<MaintenanceJobVO>().Where(o => o.Id == maintenanceJobId)
                .Fetch(o => o.Customer).Eager
                .Fetch(o => o.InsuranceCompany).Eager
                .Fetch(o => o.MaintenanceCompany).Eager
                .Fetch(o => o.RealEstateUnit).Eager
                .Fetch(o => o.MaintenanceJobDetails).Eager
                .Fetch(o => o.MaintenanceJobVouchers).Lazy
                .SingleOrDefault();
        }

        /// <summary>
        /// Each row has 36 columns. Indexes 0-10 hold job fields, 11-13 the customer, then name
        /// pairs at 14-15 (insurance), 16-17 (maintenance company), 18-19 (unit), 20-21 (colour),
        /// 22-23 (size), 24-25 (kind), 26-27 (model) and 28-29 (element). Indexes 30-33 hold the
        /// four sums and 34-35 the two notes. Adding or moving a column in the query needs the same
        /// change here.
        /// </summary>
        IList<MaintenanceJobVO> getMaintenanceJobList(IList list)
        {
            IList<MaintenanceJobVO> maintenanceJobList = new List<MaintenanceJobVO>();
            int i = 0;
            foreach (Object[] row in list)
            {
                // The cursor restarts at column 0 for every row.
                i = 0;
                MaintenanceJobVO maintenanceJob = new MaintenanceJobVO();
                maintenanceJob.Id = (Guid)row[i++];
                maintenanceJob.Code = Convert.ToString(row[i++]);
                maintenanceJob.Number = Convert.ToInt32(row[i++]);
                maintenanceJob.ReceivedDate = Convert.ToDateTime(row[i++]);
                maintenanceJob.Note = Convert.ToString(row[i++]);
                maintenanceJob.IsDeleted = Convert.ToBoolean(row[i++]);
                maintenanceJob.DeletedReason = Convert.ToString(row[i++]);
                maintenanceJob.Priority = (MaintenanceRequestVO.Priorities)row[i++];
                maintenanceJob.Status = (MaintenanceJobVO.Statuses)row[i++];
                maintenanceJob.SerialNumber = Convert.ToString(row[i++]);
                maintenanceJob.SpecialNumber = Convert.ToString(row[i++]);

                // The customer object is always created, even when the join found no customer, so
                // callers never see a null Customer here.
                maintenanceJob.Customer = new CustomerSupplierVO();
                maintenanceJob.Customer.LocalName = Convert.ToString(row[i++]);
                maintenanceJob.Customer.EnglishName = Convert.ToString(row[i++]);
                maintenanceJob.Customer.CellPhone = Convert.ToString(row[i++]);

                // The insurance company is created only when its LocalName column is non-null.
                // Otherwise the property stays unset. Only LocalName is tested, so a company whose
                // LocalName is null counts as absent.
                if (row[i] != null)
                {
                    maintenanceJob.InsuranceCompany = new CustomerSupplierVO();
                    maintenanceJob.InsuranceCompany.LocalName = Convert.ToString(row[i++]);
                    maintenanceJob.InsuranceCompany.EnglishName = Convert.ToString(row[i++]);
                }
                else
                {
                    // Both columns of the missing pair are skipped to keep the cursor aligned. For
                    // example, when row[14] is null, i moves from 14 to 16 and the maintenance
                    // company is read from 16.
                    i += 2;
                }

                if (row[i] != null)
                {
                    maintenanceJob.MaintenanceCompany = new CustomerSupplierVO();
                    maintenanceJob.MaintenanceCompany.LocalName = Convert.ToString(row[i++]);
                    maintenanceJob.MaintenanceCompany.EnglishName = Convert.ToString(row[i++]);
                }
                else
                {
                    i += 2;
                }

                if (row[i] != null)
                {
                    maintenanceJob.RealEstateUnit = new RealEstateUnitVO();
                    maintenanceJob.RealEstateUnit.LocalName = Convert.ToString(row[i++]);
                    maintenanceJob.RealEstateUnit.EnglishName = Convert.ToString(row[i++]);
                }
                else
                {
                    i += 2;
                }

                // Colour, size, kind, model and element are always created, like the customer,
                // whether or not their joins matched.
                maintenanceJob.ItemColor = new ItemAttributeVO();
                maintenanceJob.ItemColor.LocalName = Convert.ToString(row[i++]);
                maintenanceJob.ItemColor.EnglishName = Convert.ToString(row[i++]);

                maintenanceJob.ItemSize = new ItemAttributeVO();
                maintenanceJob.ItemSize.LocalName = Convert.ToString(row[i++]);
                maintenanceJob.ItemSize.EnglishName = Convert.ToString(row[i++]);

                maintenanceJob.MaintenanceKind = new MaintenanceModuleVO();
                maintenanceJob.MaintenanceKind.LocalName = Convert.ToString(row[i++]);
                maintenanceJob.MaintenanceKind.EnglishName = Convert.ToString(row[i++]);

                maintenanceJob.MaintenanceModel = new MaintenanceModuleVO();
                maintenanceJob.MaintenanceModel.LocalName = Convert.ToString(row[i++]);
                maintenanceJob.MaintenanceModel.EnglishName = Convert.ToString(row[i++]);

                maintenanceJob.MaintenanceElement = new MaintenanceModuleVO();
                maintenanceJob.MaintenanceElement.LocalName = Convert.ToString(row[i++]);
                maintenanceJob.MaintenanceElement.EnglishName = Convert.ToString(row[i++]);

                // SUM over no rows gives null, and Convert.ToDecimal turns null into 0. A job with
                // no stage items or vouchers therefore shows totals of 0 instead of failing.
                maintenanceJob.TotalNet = Convert.ToDecimal(row[i++]);
                maintenanceJob.TotalNetInvoiced = Convert.ToDecimal(row[i++]);
                maintenanceJob.TotalNetNotInvoiced = Convert.ToDecimal(row[i++]);
                maintenanceJob.TotalReceipt = Convert.ToDecimal(row[i++]);
                maintenanceJob.CheckingNote = Convert.ToString(row[i++]);
                maintenanceJob.DeliveryNote = Convert.ToString(row[i++]);

                maintenanceJobList.Add(maintenanceJob);
            }
            return maintenanceJobList;
        }




        /// <summary>
        /// Gives the smallest Number among the jobs of one property. getFirst uses it as the start
        /// of navigation.
        /// </summary>
        public int GetFirstNumber(Guid maintenanceJobPropertyId)
        {
            return Session.QueryOver<MaintenanceJobVO>().Where(o => o.MaintenanceJobProperty.Id == maintenanceJobPropertyId).Select(Projections.Min("Number")).ReadOnly().SingleOrDefault<int>();
        }

        /// <summary>
        /// Looks up the job that holds the lowest number in the property.
        /// </summary>
        public MaintenanceJobVO getFirst(Guid maintenanceJobPropertyId)
        {
            return GetmaintenanceJobByNumber(GetFirstNumber(maintenanceJobPropertyId), maintenanceJobPropertyId);
        }

        /// <summary>
        /// Asks for exactly number + 1. Numbers are not searched past a gap, so after job 4, a
        /// property with jobs 4 and 6 returns null rather than 6.
        /// </summary>
        public MaintenanceJobVO getNext(int number, Guid maintenanceJobPropertyId)
        {
            return GetmaintenanceJobByNumber(number + 1, maintenanceJobPropertyId);
        }

        /// <summary>
        /// Asks for exactly number - 1, with the same gap behaviour as getNext. Below the first
        /// number it returns null.
        /// </summary>
        public MaintenanceJobVO getPrevious(int number, Guid maintenanceJobPropertyId)
        {
            return GetmaintenanceJobByNumber(number - 1, maintenanceJobPropertyId);
        }
        /// <summary>
        /// Looks up the job that holds the highest number in the property, using GetLastNumber.
        /// </summary>
        public MaintenanceJobVO getLast(Guid maintenanceJobPropertyId)
        {
            return GetmaintenanceJobByNumber(GetLastNumber(maintenanceJobPropertyId), maintenanceJobPropertyId);
        }

        /// <summary>
        /// Matches on both number and property, since numbers repeat across properties. Returns
        /// null when nothing matches. SingleOrDefault expects at most one job per number and
        /// property, which isNumberExist checks before saving.
        /// </summary>
        public MaintenanceJobVO GetmaintenanceJobByNumber(int number, Guid maintenanceJobPropertyId)
        {
            return Session.QueryOver<MaintenanceJobVO>().Where(o => o.Number == number && o.MaintenanceJobProperty.Id == maintenanceJobPropertyId)
                .Fetch(o => o.InsuranceCompany).Eager
                .Fetch(o => o.MaintenanceCompany).Eager
                .Fetch(o => o.RealEstateUnit).Eager

                .SingleOrDefault();
        }

        /// <summary>
        /// Gives the largest Number among the jobs of one property. getLast and navigation use it
        /// as the upper end.
        /// </summary>
        public int GetLastNumber(Guid maintenanceJobPropertyId)
        {
            return Session.QueryOver<MaintenanceJobVO>().Where(o => o.MaintenanceJobProperty.Id == maintenanceJobPropertyId).Select(Projections.Max("Number")).ReadOnly().SingleOrDefault<int>();
        }

        /// <summary>
        /// Returns the Code of the job with the highest Number in the property. MAX picks one code
        /// if several jobs share that number. With no jobs in the property the aggregate has no
        /// value, and the result is null.
        /// </summary>
        public string GetMaintenanceJobCode(Guid maintenanceJobPropertyId)
        {
            return Session.CreateQuery(@"
			SELECT MAX (maintenanceJob.Code) FROM MaintenanceJobVO as maintenanceJob

			WHERE maintenanceJob.MaintenanceJobProperty.Id= :propertyId
			AND maintenanceJob.Number = (SELECT MAX ( maintenanceJob2.Number ) FROM MaintenanceJobVO as maintenanceJob2 WHERE maintenanceJob2.MaintenanceJobProperty.Id = :propertyId)
			")
                .SetParameter("propertyId", maintenanceJobPropertyId)
                .SetReadOnly(true)
                .UniqueResult<string>();
        }

        /// <summary>
        /// Counts jobs in the same property that have this code but a different Id. This lets a job
        /// being re-saved keep its own code without counting itself. The job's
        /// MaintenanceJobProperty is dereferenced, so it must be set before the call.
        /// </summary>
        public bool isCodeExist(MaintenanceJobVO maintenanceJob)
        {
            long count = Session.CreateQuery(@"
            SELECT COUNT (maintenanceJob.Id)
			FROM MaintenanceJobVO as maintenanceJob

            WHERE maintenanceJob.Code= :code
			AND maintenanceJob.Id <> :id
            AND maintenanceJob.MaintenanceJobProperty.Id = :maintenanceJobPropertyId
			")
                .SetParameter("code", maintenanceJob.Code)
                .SetParameter("id", maintenanceJob.Id)
                .SetParameter("maintenanceJobPropertyId", maintenanceJob.MaintenanceJobProperty.Id)
                .UniqueResult<long>();
            // Any other holder of the code, even one, makes the code taken.
            if (count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts jobs in the same property that have this number but a different Id, so a number
        /// may repeat across properties but not within one. As with codes, MaintenanceJobProperty
        /// must be set.
        /// </summary>
        public bool isNumberExist(MaintenanceJobVO maintenanceJob)
        {
            long count = Session.CreateQuery(@"
            SELECT COUNT (maintenanceJob.Id)
			FROM MaintenanceJobVO as maintenanceJob

            WHERE maintenanceJob.Number= :number
			AND maintenanceJob.Id <> :id
            AND maintenanceJob.MaintenanceJobProperty.Id = :maintenanceJobPropertyId
			")
                .SetParameter("number", maintenanceJob.Number)
                .SetParameter("id", maintenanceJob.Id)
                .SetParameter("maintenanceJobPropertyId", maintenanceJob.MaintenanceJobProperty.Id)
                .UniqueResult<long>();
            // A count above zero means another job in this property already uses the number.
            if (count > 0)
            {
                return true;
            }
            return false;
        }
    }
}
