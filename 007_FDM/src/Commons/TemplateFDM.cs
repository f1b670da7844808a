/*
 * Front for templates. Text search, blank templates, saving and deleting pass through a new
 * TemplateBE, and lookup by id goes through a new TemplateDAO. The class does not derive from
 * FDMBase.
 */
using System;
using System.Collections.Generic;
using Data.VO.Commons;
using Business.Commons;

namespace FDM.Commons
{
    public class TemplateFDM
    {
        /// <summary>
        /// With only str given, the search uses Kinds.Account and isEditable false; both values are
        /// forwarded as they arrive.
        /// </summary>
        public IList<TemplateVO> GetBy(string str, TemplateVO.Kinds kind = TemplateVO.Kinds.Account,bool isEditable=false)
        {
            return new Business.Commons.TemplateBE().GetBy(str, kind,isEditable);
        }

        public string Delete(Guid id)
        {
            return new TemplateBE().Delete(id);
        }
        public Data.VO.Commons.TemplateVO GetById(Guid id)
        {
            return new Data.DAO.Commons.TemplateDAO().GetById(id);
        }

        public TemplateVO GetNew()
        {
            return new Business.Commons.TemplateBE().GetNew();
        }

        public string Persist(TemplateVO template)
        {
            return new Business.Commons.TemplateBE().Persist(template);
        }

        public string Persist(IList<Data.VO.Commons.TemplateVO> list)
        {
            return new TemplateBE().Persist(list);
        }



    }
}
