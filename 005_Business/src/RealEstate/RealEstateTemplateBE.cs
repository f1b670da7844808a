/*
 * Creates, saves and deletes real estate templates of a given kind, taking codes and numbers from
 * the DAO's last number.
 */
using Data.DAO.RealEstate;
using Data.VO.RealEstate;
using System;

namespace Business.RealEstate
{
    public class RealEstateTemplateBE
    {
        public String Delete(Guid id)
        {
            var _dao = new RealEstateTemplateDAO();
            var realTemplate = _dao.GetById(id);

            return _dao.Delete(realTemplate);
        }
        public RealEstateTemplateVO GetNew(RealEstateTemplateVO.Kinds kind)
        {
            var templateDAO = new RealEstateTemplateDAO();
            return new RealEstateTemplateVO()
            {
                Code = templateDAO.GetLastNumber().ToString(),
                Kind = kind
            };
        }
        public String Persist(RealEstateTemplateVO template)
        {
            var _dao = new RealEstateTemplateDAO();

            // An empty Id marks a new template, and only a new template gets a number from the
            // DAO; saved templates keep their number.
            if (template.Id == Guid.Empty)
            {
                template.Number = _dao.GetLastNumber();
            }

            return _dao.Persist(template);
        }
    }
}
