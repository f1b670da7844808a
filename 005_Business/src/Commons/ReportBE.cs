/*
 * Saves and deletes report definitions through ReportDAO. The list overload drops rows with no
 * LocalName and refuses the whole batch if any row left has no path. It then numbers new rows one
 * after another from the DAO's last number and saves them together.
 */
using Data.DAO.Commons;
using Data.VO.Commons;
using System.Collections.Generic;
using System.Linq;

namespace Business.Commons
{
    public class ReportBE
    {
        public string Persist(ReportVO report)
        {
            return new ReportDAO().Persist(report);
        }
        public string Persist(IList<ReportVO> reports)
        {
            ReportDAO dao = new ReportDAO();
            reports = reports.Where(o => o.LocalName != null).ToList();
            // The path check runs before any numbering or saving, so one bad row stops the whole
            // batch.
            if (reports.Any(o => o.ReportPath == "" || o.ReportPath == null))
            {
                throw new BEException("", BEException.MessageNumber.ErrorPathReport);
            }
            int number = dao.getLastNumber();

            foreach (var report in reports)
            {
                if (report.Id == System.Guid.Empty)
                {
                    // Numbers are handed out with post-increment, so with a last number of 7, two
                    // new rows get 7 and 8.
                    report.Number = number++;
                }

            }
            return dao.PersistList(reports);
        }
        public string Delete(ReportVO report)
        {
            return new ReportDAO().Delete(report);
        }

    }
}
