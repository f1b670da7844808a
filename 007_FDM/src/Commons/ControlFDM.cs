/*
 * Reads a form's control layout records by form and property id. Lists of those records go to
 * ControlBE for left alignment, vertical spacing or equal widths, and single controls go to it for
 * deletion. Unlike most sibling classes, it does not derive from FDMBase.
 */
using System.Collections.Generic;
using Data.VO.Commons;
using Business.Commons;
using static Data.VO.Commons.ControlDetailsVO;


namespace FDM.Commons
{
    public class ControlFDM
    {
        public IList<ControlDetailsVO> GetControlsBy(string formID, string propertyId)
        {
            return new Data.DAO.Commons.ControlDAO().GetByFormID(formID, propertyId);
        }

        /// <summary>
        /// Nothing is returned here, so callers keep working with the list they passed in.
        /// </summary>
        public void AlignLeft(IList<ControlDetailsVO> controlDetails)
        {
            new ControlBE().AlignLeft(controlDetails);
        }

        public void AlignVerticalSpace(IList<ControlDetailsVO> controlDetails)
        {
            new ControlBE().AlignVerticalSpace(controlDetails);
        }

        public void MakeSameWidth(IList<ControlDetailsVO> controlDetails)
        {
            new ControlBE().MakeSameWidth(controlDetails);
        }

      
        public string Delete(ControlVO controlForm)
        {
            return new ControlBE().Delete(controlForm);
        }
    }
}
