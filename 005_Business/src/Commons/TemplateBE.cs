/*
 * Manages templates through a shared TemplateDAO. When a lookup finds nothing, both GetBy methods
 * create and save a default template named after the kind and then search again. For editing, they
 * add ten blank rows of that kind. Persist checks that the code is unique and the name is present,
 * and numbers new templates. The list overload saves only rows with a LocalName, so unused blank
 * rows are skipped.
 */
using Data.DAO.Commons;
using Data.VO.Commons;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Business.Commons
{
    public class TemplateBE
    {
        TemplateDAO dao = new TemplateDAO();
        public string Delete(Guid id)
        {
            TemplateDAO templateDAO = new TemplateDAO();
            // The template is loaded first so that the returned message can include its name.
            TemplateVO template = templateDAO.GetById(id);
            templateDAO.Delete(template);
            return template.Name + " was deleted";
        }

        public IList<TemplateVO> GetBy(string str, TemplateVO.Kinds kind, Boolean isEditable)
        {
            IList<TemplateVO> templates = dao.GetBy(str, kind);
            if (templates.Count == 0)
            {
                TemplateVO template = GetNew();
                template.Kind = kind;
                template.LocalName = kind.ToString();
                // The default template goes through the normal Persist, so it gets a number and is
                // checked for a duplicate code.
                Persist(template);
                // The search runs again so that the list holds the stored template just created.
                templates = dao.GetBy(str, kind);
            }
            if (isEditable)
            {
                // Ten empty rows carrying only the kind are added for the user to fill in. They
                // are not saved here.
                for (int i = 0; i < 10; i++)
                {
                    templates.Add(new TemplateVO { Kind = kind });
                }
            }
            return templates;
        }

        public TemplateVO GetNew()
        {
            return new TemplateVO { Code = dao.GetLastNumber().ToString() };
        }
        public IList<TemplateVO> GetFloorPlanTable_ByBranch(string str, TemplateVO.Kinds kind, Boolean isEditable)
        {
            IList<TemplateVO> templates = dao.GetFloorPlanTable_ByBranch(kind);
            if (templates.Count == 0)
            {
                TemplateVO template = GetNew();
                template.Kind = kind;
                template.LocalName = kind.ToString();
                Persist(template);
                // After the default is created, the search runs again with GetByKind on the search
                // text and not with the branch query above.
                templates = dao.GetByKind(str, kind);
            }
            if (isEditable)
            {
                for (int i = 0; i < 10; i++)
                {
                    templates.Add(new TemplateVO { Kind = kind });
                }
            }
            return templates;
        }

        public string Persist(TemplateVO template)
        {
            validate(template);
            if (template.Id == Guid.Empty)
            {
                // New templates take their Number from GetLastNumber, while their Code comes from
                // GetNew.
                template.Number = dao.GetLastNumber();
            }
            return dao.Persist(template);
        }

        private void validate(TemplateVO template)
        {
            // The code check runs before the name check, so a duplicate code is reported first.
            if (dao.IsExistCode(template))
            {
                throw new BEException(template.Code.ToString(), Business.BEException.MessageNumber.CodeExist);
            }
            if (string.IsNullOrEmpty(template.Name))
            {
                // An empty name is reported with the NameExist message code.
                throw new BEException(template.Name, Business.BEException.MessageNumber.NameExist);
            }
        }

        public string Persist(IList<TemplateVO> list)
        {
            // Rows without a LocalName, such as the blank rows added for editing, are dropped
            // before saving.
            list = list.Where(o => !string.IsNullOrEmpty(o.LocalName)).ToList();
            foreach (TemplateVO template in list)
            {
                // Each row is validated and saved on its own, so an exception here leaves the rows
                // before it already saved.
                Persist(template);
            }
            return "Saved";
        }
    }
}
