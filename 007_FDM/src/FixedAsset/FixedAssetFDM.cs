/*
 * Front for fixed assets and their depreciation. A new FixedAssetBE per call handles creating,
 * saving, deleting, depreciation calculation, last-depreciation checks, picking assets due for
 * calculation and importing from a DataTable. Reads by node type, id, number, parent and search
 * filters, plus first and last, go to a new FixedAssetDAO. The list Persist clears the repository
 * session before saving, the only step in this class that reaches shared state directly. The
 * nested Search feeds GetBy and the wider GetByForReport, which call two different DAO GetBy
 * overloads.
 */
using Business.FixedAsset;
using System;
using System.Collections.Generic;
using System.Data;

namespace FDM.FixedAsset
{
    public class FixedAssetFDM:FDMBase
    {
        /// <summary>
        /// Ids starts as an empty list. GetBy uses it together with Code, while GetByForReport uses
        /// ParentId, the date range, Branch and AssetStatuse.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public Guid ParentId { get; set; }
            public DateTime CalcTo { get; set; }
            public Data.VO.FixedAsset.AssetStatuses AssetStatuse { get; set; }
            public List<Guid> Ids { get; set; } = new List<Guid>();
        }
        public IList<Data.VO.FixedAsset.FixedAssetVO> GetAll(Data.VO.FixedAsset.FixedAssetVO.NodeTypes main)
        {
            return new Data.DAO.FixedAsset.FixedAssetDAO().GetAll(main);
        }

        public IList<Data.VO.FixedAsset.FixedAssetVO> GetBy(Search search)
        {
            return new Data.DAO.FixedAsset.FixedAssetDAO().GetBy(search.Code, search.Ids);
        }

        /// <summary>
        /// calculateTo is forwarded as the cut-off date along with the candidate list.
        /// </summary>
        public IList<Data.VO.FixedAsset.FixedAssetVO> GetForDepreciationCalc(IList<Data.VO.FixedAsset.FixedAssetVO> list, DateTime calculateTo)
        {
            return new FixedAssetBE().GetForDepreciationCalc(list, calculateTo);
        }
        public IList<Data.VO.FixedAsset.FixedAssetVO> GetByForReport(Search search)
        {
            return new Data.DAO.FixedAsset.FixedAssetDAO().GetBy(search.Code, search.ParentId,search.From,search.To,search.Branch, search.AssetStatuse);
        }
        public Data.VO.FixedAsset.FixedAssetVO GetById(Guid id)
        {
            return new Data.DAO.FixedAsset.FixedAssetDAO().GetById(id);
        }
        public string Delete(Data.VO.FixedAsset.FixedAssetVO fix)
        {
            return new FixedAssetBE().Delete(fix);
        }
        /// <summary>
        /// There are two ways to remove a depreciation: this overload calls FixedAssetBE.Delete,
        /// while DeleteDepreciation calls a differently named BE method, so the two need not behave
        /// alike.
        /// </summary>
        public string Delete(Data.VO.FixedAsset.DepreciationVO depreciation)
        {
            return new FixedAssetBE().Delete(depreciation);
        }
        public Data.VO.FixedAsset.FixedAssetVO GetNewFixedAsset(Data.VO.FixedAsset.FixedAssetVO parent)
        {
            return new FixedAssetBE().GetNewFixedAsset(parent);
        }
        public string Persist(Data.VO.FixedAsset.FixedAssetVO fixedAsset)
        {
            return new FixedAssetBE().Persist(fixedAsset);
        }
        /// <summary>
        /// The session is cleared first: the calculation replaced the listed assets' depreciation
        /// lists, which the voucher's save would otherwise flush (as FDM.Persist does for customers).
        /// </summary>
        public string Persist(IList<Data.VO.FixedAsset.FixedAssetVO> fixedAssetList)
        {
            // Runs before the BE call so that the clear cannot drop anything that the save itself
            // loads or attaches.
            Data.DAO.RepositoryBase.SessionClear();
            return new FixedAssetBE().Persist(fixedAssetList);
        }
        public Data.VO.FixedAsset.DepreciationVO DepreciaionCalculation(Data.VO.FixedAsset.DepreciationVO depreciation)
        {
            return new FixedAssetBE().DepreciaionCalculation(depreciation);
        }
        public void isLastDepreciation(Data.VO.FixedAsset.DepreciationVO depreciation)
        {
            new FixedAssetBE().isLastDepreciation(depreciation);
        }
        public Data.VO.FixedAsset.FixedAssetVO GetFirstFixedAsset()
        {
            return new Data.DAO.FixedAsset.FixedAssetDAO().GetFirstFixedAsset();
        }
        /// <summary>
        /// Imports rows from the DataTable against the given asset through the BE; nothing is
        /// returned.
        /// </summary>
        public void ImportFullOrder(DataTable dataTable, Data.VO.FixedAsset.FixedAssetVO fixedAsset)
        {
            new Business.FixedAsset.FixedAssetBE().ImportFullOrder(dataTable, fixedAsset);
        }
        /// <summary>
        /// Looks up by record number, alongside GetFirstFixedAsset and GetLastFixedAsset.
        /// </summary>
        public Data.VO.FixedAsset.FixedAssetVO GetFixedAssetByNumber(int number)
        {
            return new Data.DAO.FixedAsset.FixedAssetDAO().GetFixedAssetByNumber(number);
        }
        public Data.VO.FixedAsset.FixedAssetVO GetLastFixedAsset()
        {
            return new Data.DAO.FixedAsset.FixedAssetDAO().GetLastFixedAsset();
        }
        public string DeleteDepreciation(Data.VO.FixedAsset.DepreciationVO depreciation)
        {
            return new Business.FixedAsset.FixedAssetBE().DeleteDepreciation(depreciation);
        }

        public IList<Data.VO.FixedAsset.FixedAssetVO> GetFixedAssetSubBy(Guid parentId)
        {
            return new Data.DAO.FixedAsset.FixedAssetDAO().GetFixedAssetSubBy(parentId);
        }
    }
}
