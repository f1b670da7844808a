/*
 * Facade for manufacturing stages and manufacturing properties. The single stage lookup by id goes
 * straight to ManufacturingStageDAO, while the coded search, new stage, save and delete go through
 * ManufacturingStageBE, and the property list and property delete go through
 * ManufacturingPropertyBE. Each method builds a fresh object and returns its result unchanged.
 */
using Business.Store.Manufacturing;
using Data.DAO.Store.Manufacturing;
using Data.VO.Store.Manufacturing;
using System;
using System.Collections.Generic;

namespace FDM.Store.Manufacturing
{
    public class ManufacturingStageFDM: FDMBase
    {
        public string Delete(ManufacturingStageVO manufacturingStage)
        {
            return new ManufacturingStageBE().Delete(manufacturingStage);
        }

        public string Persist(ManufacturingStageVO manufacturingStage)
        {
            return new ManufacturingStageBE().Persist(manufacturingStage);
        }

        public ManufacturingStageVO GetManufacturingStageBy(Guid manufacturingStageId)
        {
            return new ManufacturingStageDAO().GetManufacturingStageBy(manufacturingStageId);
        }

        public ManufacturingStageVO GetNew()
        {
            return new ManufacturingStageBE().GetNew();
        }

        /// <summary>
        /// Unlike the id lookup, the code search goes through the business object rather than the
        /// DAO.
        /// </summary>
        public IList<ManufacturingStageVO> GetManufacturingStagesBy(string code)
        {
            return new ManufacturingStageBE().GetManufacturingStagesBy(code);
        }

        /// <summary>
        /// The manufacturing properties, for the properties screen that this facade also serves.
        /// </summary>
        public IList<ManufacturingPropertyVO> GetManufacturingProperties()
        {
            return new ManufacturingPropertyBE().GetManufacturingProperties();
        }

        public string DeleteManufacturingProperty(ManufacturingPropertyVO manufacturingProperty)
        {
            return new ManufacturingPropertyBE().Delete(manufacturingProperty);
        }
    }
}
