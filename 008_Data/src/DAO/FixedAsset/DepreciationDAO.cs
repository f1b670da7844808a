/*
 * Serves fixed-asset depreciation data: the next depreciation number, a check whether a voucher is
 * referenced by depreciation, lease or salary records, and a filtered depreciation report. The
 * report builds its HQL by splicing three fragments chosen in C# (date column, object kind and
 * status filters) into a fixed query. It binds the remaining filters as parameters, each paired
 * with a "1 = :All..." flag that switches the filter off when its input is empty. The report
 * returns raw object[] rows, not entities.
 */
using Data.VO.FixedAsset;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.Linq.Functions;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO.FixedAsset
{
    public class DepreciationDAO : RepositoryBase
    {
        /// <summary>
        /// Returns the highest stored Number plus one, so 7 gives 8; a maximum of 0 yields 1.
        /// </summary>
        public int GetLastNumber()
        {
            var number = Session.CreateQuery(@"
			 SELECT MAX  (Number) FROM DepreciationVO
			").UniqueResult<int>();

            if (number == 0)
            {
                return 1;
            }
            else
            {
                return number += 1;
            }
        }
        /// <summary>
        /// Batches four COUNT queries into one multi-query so the database is reached in a single
        /// round trip. Returns true as soon as any of them finds a row: depreciation, lease entry,
        /// lease check-out or salary calculation referencing this voucher.
        /// </summary>
        public bool HasRelationship(Guid voucherId)
        {



            var multiQuery = Session.CreateMultiQuery();

            var depreciation = Session.CreateQuery(
                @"
			 SELECT  COUNT (*)
            FROM DepreciationVO as dep
			WHERE
            dep.Voucher.Id =:voucherId
			")
          .SetParameter("voucherId", voucherId).SetMaxResults(1);


            multiQuery.Add(depreciation);



            var leaseartical = Session.CreateQuery(
                            @"
			SELECT  COUNT (*)
            FROM LeaseVO as lease
			WHERE
            lease.EntryVoucher.Id =:voucherId
			")
                     .SetParameter("voucherId", voucherId).SetMaxResults(1);

            multiQuery.Add(leaseartical);



            var checkoutartical = Session.CreateQuery(
                            @"
			SELECT  COUNT (*)
            FROM LeaseVO as lease
			WHERE
            lease.EntryVoucherCheckOut.Id =:voucherId
			")
                    .SetParameter("voucherId", voucherId).SetMaxResults(1);
            multiQuery.Add(checkoutartical);



            var salary = Session.CreateQuery(
                        @"
			 SELECT  COUNT (*)
            FROM SalaryCalculationVO as salaryCalculation
			WHERE
            salaryCalculation.EntryVoucher.Id =:voucherId
			")
                        .SetParameter("voucherId", voucherId).SetMaxResults(1);
            multiQuery.Add(salary);


            // Each entry of the result holds one query's result list, whose first element is its
            // COUNT as a long; results come back in the order the queries were added.
            var multiQueryResult = multiQuery.List();

            foreach (IList item in multiQueryResult)
            {
                var result = (long)item[0];
                if (result > 0)
                {
                    return true;
                }
            }
            return false;

        }


        /// <summary>
        /// Returns 21 columns per row: five from the depreciation, five from the fixed asset, three
        /// from the amortization, two from the voucher, and the code and both names of each parent.
        /// Left joins are used because a depreciation row may point to a fixed asset or to an
        /// amortization, leaving the other side null.
        /// </summary>
        public IList GetDepreciationReport(DateTime fromDate, DateTime ToDate, DateSearch dateSearch, ObjectKinds objectKind,
            Guid amortizationId, AssetStatuses assetStatuse, Data.VO.Commons.BranchVO branch, Guid costCenterId, Guid fixedAssetId, string note,
            List<Guid> userIds)
        {

            #region FixedSort

            // The date range applies to the depreciation date unless PurchaseDate is requested for
            // a single kind: fixed assets then use PurchaseDate and amortizations use
            // StartingDate. PurchaseDate with any other kind falls back to the depreciation date.
            var dateField = "depreciation.DepreciationDate";
            if (dateSearch == DateSearch.PurchaseDate && objectKind == ObjectKinds.FixedAssest)
            {
                dateField = "fixedAsset.PurchaseDate";
            }
            else if (dateSearch == DateSearch.PurchaseDate && objectKind == ObjectKinds.Amortization)
            {
                dateField = "amortization.StartingDate";

            }
            #endregion

            // Restricts rows to the chosen kind; any other kind keeps both kinds.
            var objectKindFilter = "";
            if (objectKind == ObjectKinds.FixedAssest)
            {
                objectKindFilter = "AND ( depreciation.FixedAsset IS NOT NULL )";
            }
            else if (objectKind == ObjectKinds.Amortization)
            {
                objectKindFilter = "AND ( depreciation.Amortization  IS NOT NULL )";
            }


            #region Asset

            // IsSold matches sold assets or stopped amortizations whatever the kind. ExcludeIsSold
            // and IsStopped only take effect with their matching kind, and every other combination
            // adds no status condition.
            var statusFilter = "";
            if (assetStatuse == AssetStatuses.IsSold)
            {
                statusFilter = "AND (fixedAsset.IsSold = 1 OR amortization.IsStopped = 1)";
            }
            else if (assetStatuse == AssetStatuses.ExcludeIsSold && objectKind == ObjectKinds.FixedAssest)
            {
                statusFilter = "AND fixedAsset.IsSold = 0";
            }
            else if (assetStatuse == AssetStatuses.IsStopped && objectKind == ObjectKinds.Amortization)
            {
                statusFilter = "AND amortization.IsStopped = 1";

            }

            #endregion

            var query = @"
			 SELECT depreciation.Id,depreciation.DepreciationDate,depreciation.DepreciationAmount,depreciation.AssetNetAmount,depreciation.DepreciationDaysNumber
            ,fixedAsset.Code,fixedAsset.LocalName,fixedAsset.EnglishName
            ,fixedAsset.PurchaseDate,fixedAsset.Amount
            ,amortization.Code,amortization.LocalName,amortization.EnglishName
            ,voucher.Code,voucher.VoucherDate
            ,fixedAssetParent.Code,fixedAssetParent.LocalName,fixedAssetParent.EnglishName

            ,amortizationParent.Code,amortizationParent.LocalName,amortizationParent.EnglishName

            FROM DepreciationVO as depreciation
            left  join depreciation.FixedAsset as fixedAsset
            LEFT OUTER JOIN fixedAsset.Parent as fixedAssetParent
            left  join depreciation.Amortization as amortization
            LEFT OUTER JOIN amortization.Parent as amortizationParent
            left  join depreciation.Voucher as voucher

            WHERE
            (" + dateField + @" BETWEEN :fromDate AND :toDate)
            " + objectKindFilter + @"
            AND
            (
                ( fixedAsset.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)
                OR ( amortization.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)
            )
            AND ( fixedAsset.Branch.Id = :branch OR amortization.Branch.Id = :branch OR 1= :AllBranches)
            AND ( amortization.CostCenterDebit.Id = :costCenterId OR amortization.CostCenterCredit.Id = :costCenterId OR 1= :AllCostCenters)
            AND ( fixedAsset.Id = :fixedAssetId OR 1= :AllFixedAssets)
            AND ( amortization.Id = :amortizationId OR 1= :AllAmortizations)
            AND ( fixedAsset.Note LIKE :note OR amortization.Note LIKE :note OR 1= :AllNotes)
            " + statusFilter + @"
			";


            // An empty userIds list is replaced by a one-item list of Guid.Empty so the IN clause
            // always has a value, and AlluserIds = 1 then disables the user test. Branch, cost
            // center, fixed asset and amortization follow the same pattern with Guid.Empty and an
            // All flag. An empty note gives "%%" with AllNotes = 1. Rows load read-only.
            return Session.CreateQuery(query).SetParameter("fromDate", fromDate)
                .SetParameter("toDate", ToDate)
                .SetParameterList("userIds", userIds.Count != 0 ? userIds : new List<Guid> { Guid.Empty })
                .SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1)
                .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                .SetParameter("AllBranches", branch != null ? 0 : 1)
                .SetParameter("costCenterId", costCenterId)
                .SetParameter("AllCostCenters", costCenterId != Guid.Empty ? 0 : 1)
                .SetParameter("fixedAssetId", fixedAssetId)
                .SetParameter("AllFixedAssets", fixedAssetId != Guid.Empty ? 0 : 1)
                .SetParameter("amortizationId", amortizationId)
                .SetParameter("AllAmortizations", amortizationId != Guid.Empty ? 0 : 1)
                .SetParameter("note", "%" + note + "%")
                .SetParameter("AllNotes", string.IsNullOrEmpty(note) ? 1 : 0)
                .SetReadOnly(true)
                .List();
        }


    }
}
