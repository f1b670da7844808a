/*
 * Front for amortization records and their depreciation. Records are created, saved and deleted
 * through a new AmortizationBE. The BE also does the depreciation work: checking whether a
 * depreciation is the last one, calculating it, picking records due for calculation up to a date,
 * computing a per-day value and deleting depreciations. Direct reads by node type, id, parent or
 * number, plus first and last, go to a new AmortizationDAO. The nested Search feeds two searches:
 * GetBy, a DAO lookup, and GetAmortizationBy, a wider business-layer search.
 */
using Business.FixedAsset;
using System;
using System.Collections.Generic;

namespace FDM.FixedAsset
{
    public class AmortizationFDM : FDMBase
    {
        /// <summary>
        /// CalcTo and AssetStatuse are used only by GetAmortizationBy; GetBy reads just Code and
        /// ParentId.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public Guid ParentId { get; set; }
            public DateTime CalcTo { get; set; }
            public Data.VO.FixedAsset.AssetStatuses AssetStatuse { get; set; }
        }

        public IList<Data.VO.FixedAsset.AmortizationVO> GetAll(Data.VO.FixedAsset.AmortizationVO.NodeTypes main)
        {
            return new Data.DAO.FixedAsset.AmortizationDAO().GetAll(main);
        }

        public IList<Data.VO.FixedAsset.AmortizationVO> GetBy(Search search)
        {
            return new Data.DAO.FixedAsset.AmortizationDAO().GetBy(search.Code, search.ParentId);
        }
        public Data.VO.FixedAsset.AmortizationVO GetById(Guid id)
        {
            return new Data.DAO.FixedAsset.AmortizationDAO().GetById(id);
        }
        public string Delete(Data.VO.FixedAsset.AmortizationVO amortization)
        {
            return new Business.FixedAsset.AmortizationBE().Delete(amortization);
        }
        public Data.VO.FixedAsset.AmortizationVO GetNewAmortization(Data.VO.FixedAsset.AmortizationVO parent)
        {
            return new Business.FixedAsset.AmortizationBE().GetNewAmortization(parent);
        }
        public string Persist(Data.VO.FixedAsset.AmortizationVO amortization)
        {
            return new Business.FixedAsset.AmortizationBE().Persist(amortization);
        }
        /// <summary>
        /// List overload of Persist. Unlike the list Persist in FixedAssetFDM, no session clear
        /// runs before it.
        /// </summary>
        public string Persist(IList<Data.VO.FixedAsset.AmortizationVO> amortizations)
        {
            return new Business.FixedAsset.AmortizationBE().Persist(amortizations);
        }
        public void isLastDepreciation(Data.VO.FixedAsset.DepreciationVO depreciation)
        {
            new Business.FixedAsset.AmortizationBE().isLastDepreciation(depreciation);
        }

        public Data.VO.FixedAsset.DepreciationVO DepreciaionCalculation(Data.VO.FixedAsset.DepreciationVO depreciation)
        {
            return new Business.FixedAsset.AmortizationBE().DepreciaionCalculation(depreciation);
        }

        public IList<Data.VO.FixedAsset.AmortizationVO> GetAmortizationBy(Search search)
        {
            // Passes seven search values positionally, including the inherited From, To and
            // Branch, so the order must match the BE signature.
            return new Business.FixedAsset.AmortizationBE().GetAmortizationBy(search.Code,search.ParentId,search.From,search.To,search.Branch,search.CalcTo,search.AssetStatuse);
        }

        /// <summary>
        /// calcTo is the date the calculation runs up to. The list passed in is the candidate set,
        /// and the BE returns the records it selects from it.
        /// </summary>
        public IList<Data.VO.FixedAsset.AmortizationVO> GetForDepreciationCalc(IList<Data.VO.FixedAsset.AmortizationVO> amortizations, DateTime calcTo)
        {
            return new Business.FixedAsset.AmortizationBE().GetForDepreciationCalc(amortizations,calcTo);
        }
        public Data.VO.FixedAsset.AmortizationVO GetFirstAmortization()
        {
            return new Data.DAO.FixedAsset.AmortizationDAO().GetFirstAmortization();
        }
        /// <summary>
        /// Looks up by record number, alongside GetFirstAmortization and GetLastAmortization.
        /// </summary>
        public Data.VO.FixedAsset.AmortizationVO GetAmortizationByNumber(int number)
        {
            return new Data.DAO.FixedAsset.AmortizationDAO().GetAmortizationByNumber(number);
        }
        public Data.VO.FixedAsset.AmortizationVO GetLastAmortization()
        {
            return new Data.DAO.FixedAsset.AmortizationDAO().GetLastAmortization();
        }
        public string DeleteDepreciation(Data.VO.FixedAsset.DepreciationVO depreciation)
        {
            return new Business.FixedAsset.AmortizationBE().DeleteDepreciation(depreciation);
        }
        /// <summary>
        /// Returns a decimal amount per day for this amortization, worked out in the BE.
        /// </summary>
        public decimal GetAmortizationDepreciationPerDayValue(Data.VO.FixedAsset.AmortizationVO amortization)
        {
            return new Business.FixedAsset.AmortizationBE().GetAmortizationDepreciationPerDayValue(amortization);
        }
        public IList<Data.VO.FixedAsset.AmortizationVO> GetByParentId(Guid parentId)
        {
            return new Data.DAO.FixedAsset.AmortizationDAO().GetByParentId(parentId);
        }
    }
}
