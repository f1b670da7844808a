/*
 * Builds a depreciation report. DepreciationDAO returns raw object[] rows, and each row is mapped
 * by position into a DepreciationVO with optional fixed asset, amortization, voucher and parent
 * stubs. Each row's fixed asset then gets an AccumulatedDepreciation equal to the total over all
 * report rows with the same fixed asset code. That total therefore covers only the rows that pass
 * the report's filters.
 */
using Business.Commons;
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
    public class DepreciationBE
    {

        /// <summary>
        /// All filters are passed to the DAO unchanged; the work here is mapping and summing.
        /// </summary>
        public IList<DepreciationVO> GetDepreciationReport(DateTime from, DateTime to, DateSearch dateSearch, ObjectKinds objectKind, Guid amortizationId, AssetStatuses assetStatuse, Data.VO.Commons.BranchVO branch, Guid costCenterId, Guid fixedAssetId, String note, List<Guid> userIds)
        {
            var dao = new DepreciationDAO();
            var list = dao.GetDepreciationReport(from, to, dateSearch, objectKind, amortizationId, assetStatuse, branch, costCenterId, fixedAssetId, note, userIds);
            IList<DepreciationVO> result = new List<DepreciationVO>();
            DepreciationVO depreciation;
            // Column layout: 0-4 depreciation fields, 5-9 fixed asset, 10-12 amortization, 13-14
            // voucher, 15-17 fixed asset parent, 18-20 amortization parent. A null in the first
            // column of a group skips that stub.
            foreach (object[] item in list)
            {
                depreciation = new DepreciationVO();
                depreciation.Id = (Guid)item[0];
                depreciation.DepreciationDate = Convert.ToDateTime(item[1]);
                depreciation.DepreciationAmount = Convert.ToDecimal(item[2]);
                depreciation.AssetNetAmount = Convert.ToDecimal(item[3]);
                depreciation.DepreciationDaysNumber = Convert.ToInt32(item[4]);
                if (item[5] != null)
                {
                    depreciation.FixedAsset = new FixedAssetVO();
                    depreciation.FixedAsset.Code = Convert.ToString(item[5]);
                    depreciation.FixedAsset.LocalName = Convert.ToString(item[6]);
                    depreciation.FixedAsset.EnglishName = Convert.ToString(item[7]);
                    depreciation.FixedAsset.PurchaseDate = Convert.ToDateTime(item[8]);
                    depreciation.FixedAsset.Amount = Convert.ToDecimal(item[9]);
                }
                if (item[10] != null)
                {
                    depreciation.Amortization = new AmortizationVO();
                    depreciation.Amortization.Code = Convert.ToString(item[10]);
                    depreciation.Amortization.LocalName = Convert.ToString(item[11]);
                    depreciation.Amortization.EnglishName = Convert.ToString(item[12]);

                }
                if (item[13] != null)
                {
                    depreciation.Voucher = new VoucherVO();
                    depreciation.Voucher.Code = Convert.ToInt32(item[13]);
                    depreciation.Voucher.VoucherDate = Convert.ToDateTime(item[14]);
                }
                // The parent stubs are attached to the fixed asset and amortization stubs created
                // from columns 5 and 10 of the same row.
                if (item[15] != null)
                {
                    depreciation.FixedAsset.Parent = new FixedAssetVO();
                    depreciation.FixedAsset.Parent.Code = Convert.ToString(item[15]);
                    depreciation.FixedAsset.Parent.LocalName = Convert.ToString(item[16]);
                    depreciation.FixedAsset.Parent.EnglishName = Convert.ToString(item[17]);

                }
                if (item[18] != null)
                {
                    depreciation.Amortization.Parent = new AmortizationVO();
                    depreciation.Amortization.Parent.Code = Convert.ToString(item[18]);
                    depreciation.Amortization.Parent.LocalName = Convert.ToString(item[19]);
                    depreciation.Amortization.Parent.EnglishName = Convert.ToString(item[20]);

                }


                result.Add(depreciation);
            }
            decimal sumDepreciation;
            // For each code, the amount is summed over the whole list and written to every
            // matching row's fixed asset; rows of 100 and 50 for one code both get 150.
            var grouped = result.GroupBy(o => o.FixedAsset.Code);
            foreach (var fixedCurrent in grouped)
            {
                sumDepreciation = result.Where(o => o.FixedAsset.Code.Equals(fixedCurrent.Key)).Sum(o => o.DepreciationAmount);
                result.Where(o => o.FixedAsset.Code.Equals(fixedCurrent.Key)).ForEach(o => o.FixedAsset.AccumulatedDepreciation = sumDepreciation);
            }
            return result;
        }
    }
}
