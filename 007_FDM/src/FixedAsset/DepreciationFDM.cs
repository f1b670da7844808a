/*
 * Runs the depreciation report. The nested Search collects the filters, and GetDepreciationReport
 * forwards them to a new DepreciationBE built for that call.
 */
using System;
using System.Collections.Generic;

namespace FDM.FixedAsset
{
    public class DepreciationFDM : FDMBase
    {
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public Guid ParentId { get; set; }
            public DateTime CalcTo { get; set; }
            public Guid FixedAssetId { get; set; }
            public Data.VO.FixedAsset.AssetStatuses AssetStatuse { get; set; }
            public List<Guid> UserIds { get; set; } = new List<Guid>();
            public Data.VO.FixedAsset.ObjectKinds ObjectKind { get; set; }
            public Data.VO.FixedAsset.DateSearch DateSearch { get; set; }
            public Guid AmortizationId { get; set; }
            public Guid CostCenterId { get; set; }
            public string Note { get; set; }
        }
        public IList<Data.VO.FixedAsset.DepreciationVO> GetDepreciationReport(Search search)
        {
            // Eleven values go positionally, including the inherited From, To and Branch, so the
            // order must match the BE signature. Guid filters left unset arrive as Guid.Empty.
            // UserIds arrives as an empty list unless a caller sets it to null.
            return new Business.FixedAsset.DepreciationBE().GetDepreciationReport(search.From, search.To, search.DateSearch, search.ObjectKind, search.AmortizationId,
                search.AssetStatuse, search.Branch, search.CostCenterId, search.FixedAssetId, search.Note, search.UserIds);
        }
    }
}
