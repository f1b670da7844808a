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

        public IList<DepreciationVO> GetDepreciationReport(DateTime from, DateTime to, DateSearch dateSearch, ObjectKinds objectKind, Guid amortizationId, AssetStatuses assetStatuse, Data.VO.Commons.BranchVO branch, Guid costCenterId, Guid fixedAssetId, String note, List<Guid> userIds)
        {
            var dao = new DepreciationDAO();
            var list = dao.GetDepreciationReport(from, to, dateSearch, objectKind, amortizationId, assetStatuse, branch, costCenterId, fixedAssetId, note, userIds);
            IList<DepreciationVO> result = new List<DepreciationVO>();
            DepreciationVO temp;
            // Each row is a positional array from the report query: 0-4 depreciation fields, 5-9
            // fixed asset, 10-12 amortization, 13-14 voucher, 15-17 asset parent, 18-20
            // amortization parent.
            foreach (object[] item in list)
            {
                temp = new DepreciationVO();
                temp.Id = (Guid)item[0];
                temp.DepreciationDate = Convert.ToDateTime(item[1]);
                temp.DepreciationAmount = Convert.ToDecimal(item[2]);
                temp.AssetNetAmount = Convert.ToDecimal(item[3]);
                temp.DepreciationDaysNumber = Convert.ToInt32(item[4]);
                if (item[5] != null)
                {
                    temp.FixedAsset = new FixedAssetVO();
                    temp.FixedAsset.Code = Convert.ToString(item[5]);
                    temp.FixedAsset.LocalName = Convert.ToString(item[6]);
                    temp.FixedAsset.EnglishName = Convert.ToString(item[7]);
                    temp.FixedAsset.PurchaseDate = Convert.ToDateTime(item[8]);
                    temp.FixedAsset.Amount = Convert.ToDecimal(item[9]);
                }
                if (item[10] != null)
                {
                    temp.Amortization = new AmortizationVO();
                    temp.Amortization.Code = Convert.ToString(item[10]);
                    temp.Amortization.LocalName = Convert.ToString(item[11]);
                    temp.Amortization.EnglishName = Convert.ToString(item[12]);

                }
                if (item[13] != null)
                {
                    temp.Voucher = new VoucherVO();
                    temp.Voucher.Code = Convert.ToInt32(item[13]);
                    temp.Voucher.VoucherDate = Convert.ToDateTime(item[14]);
                }
                // Setting the parent assumes item[5] was not null, as FixedAsset is created only
                // then; the same holds for item[18] and item[10].
                if (item[15] != null)
                {
                    temp.FixedAsset.Parent = new FixedAssetVO();
                    temp.FixedAsset.Parent.Code = Convert.ToString(item[15]);
                    temp.FixedAsset.Parent.LocalName = Convert.ToString(item[16]);
                    temp.FixedAsset.Parent.EnglishName = Convert.ToString(item[17]);

                }
                if (item[18] != null)
                {
                    temp.Amortization.Parent = new AmortizationVO();
                    temp.Amortization.Parent.Code = Convert.ToString(item[18]);
                    temp.Amortization.Parent.LocalName = Convert.ToString(item[19]);
                    temp.Amortization.Parent.EnglishName = Convert.ToString(item[20]);

                }


                result.Add(temp);
            }
            decimal sumDepreciation;
            // Grouping by FixedAsset.Code requires every row to have a fixed asset, otherwise this
            // throws.
            var grouped = result.GroupBy(o => o.FixedAsset.Code);
            foreach (var fixedCurrent in grouped)
            {
                // Every row of an asset gets the same accumulated total, the sum of that asset's
                // depreciations within the report's filtered rows. Example: rows of 100 and 150
                // both show 250.
                sumDepreciation = result.Where(o => o.FixedAsset.Code.Equals(fixedCurrent.Key)).Sum(o => o.DepreciationAmount);
                result.Where(o => o.FixedAsset.Code.Equals(fixedCurrent.Key)).ForEach(o => o.FixedAsset.AccumulatedDepreciation = sumDepreciation);
            }
            return result;
        }
    }
}
