/*
 * Passes real estate template requests on. Lookups by code or id go to a new
 * RealEstateTemplateDAO. New templates, saves and deletes go to a new RealEstateTemplateBE, one
 * per call.
 */
using System;
using System.Collections.Generic;
using RealEstate = Data.VO.RealEstate;

using Business.RealEstate;

using Data.DAO.RealEstate;

namespace FDM.RealEstate
{
    public class RealEstateTemplateFDM : FDMBase
    {
        public IList<Data.VO.RealEstate.RealEstateTemplateVO> GetBy(string code)
        {
            RealEstateTemplateDAO dao = new RealEstateTemplateDAO();
            return dao.GetBy(code);
        }

        /// <summary>
        /// Deletes by id alone, so the caller does not need to load the template first.
        /// </summary>
        public string Delete(Guid id)
        {
            RealEstateTemplateBE be = new RealEstateTemplateBE();
            return be.Delete(id);
        }

        public Data.VO.RealEstate.RealEstateTemplateVO GetById(Guid id)
        {
            RealEstateTemplateDAO dao = new RealEstateTemplateDAO();
            // Cast to RealEstateTemplateVO; any other object type throws InvalidCastException.
            return (Data.VO.RealEstate.RealEstateTemplateVO)dao.GetById(id);
        }

        public Data.VO.RealEstate.RealEstateTemplateVO GetNew(Data.VO.RealEstate.RealEstateTemplateVO.Kinds kind)
        {
            // The kind is handed to the BE, which builds the blank template for that kind.
            return new RealEstateTemplateBE().GetNew(kind);
        }

        public string Persist(Data.VO.RealEstate.RealEstateTemplateVO template)
        {
            RealEstateTemplateBE be = new RealEstateTemplateBE();
            return be.Persist(template);
        }
    }
}
