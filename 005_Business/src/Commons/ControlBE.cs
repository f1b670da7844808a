using System.Collections.Generic;
using System.Linq;
using Data.DAO.Commons;
using Data.VO.Commons;

namespace Business.Commons
{
    /// <summary>
    /// Layout of a form's controls as the user arranges them: the align and size commands change
    /// the given controls in place, the first control of the list being the reference.
    /// </summary>
    public class ControlBE
    {
        /// <summary>
        /// Every control takes the left edge of the first one.
        /// </summary>
        public void AlignLeft(IList<ControlDetailsVO> controlDetails)
        {
            if (controlDetails == null || controlDetails.Count < 2)
                return;
            int left = controlDetails[0].LocationX;
            foreach (ControlDetailsVO control in controlDetails)
                control.LocationX = left;
        }

        /// <summary>
        /// The controls, taken from top to bottom, are spread so that the gaps between them are
        /// equal; the top and bottom controls stay where they are.
        /// </summary>
        public void AlignVerticalSpace(IList<ControlDetailsVO> controlDetails)
        {
            if (controlDetails == null || controlDetails.Count < 3)
                return;
            List<ControlDetailsVO> ordered = controlDetails.OrderBy(o => o.LocationY).ToList();
            int top = ordered.First().LocationY;
            int bottom = ordered.Last().LocationY + ordered.Last().Height;
            int heights = ordered.Sum(o => o.Height);
            int gap = (bottom - top - heights) / (ordered.Count - 1);
            int y = top;
            foreach (ControlDetailsVO control in ordered)
            {
                control.LocationY = y;
                y += control.Height + gap;
            }
        }

        /// <summary>
        /// Every control takes the width of the first one.
        /// </summary>
        public void MakeSameWidth(IList<ControlDetailsVO> controlDetails)
        {
            if (controlDetails == null || controlDetails.Count < 2)
                return;
            int width = controlDetails[0].Width;
            foreach (ControlDetailsVO control in controlDetails)
                control.Width = width;
        }

        /// <summary>
        /// Removes the saved layout of a form, so it opens as designed again.
        /// </summary>
        public string Delete(ControlVO controlForm)
        {
            return new ControlDAO().Delete(controlForm);
        }
    }
}
