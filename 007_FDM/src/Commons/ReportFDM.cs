/*
 * Front for saved reports. A form's reports and a single report are read from a new ReportDAO,
 * while single and bulk saves and deletes pass through a new ReportBE.
 */
using Business.Commons;
using System;
using System.Collections.Generic;

namespace FDM.Commons
{
    public class ReportFDM:FDMBase
    {
        public string Delete(Data.VO.Commons.ReportVO report)
        {
            return new ReportBE().Delete(report);
        }

        public string Persist(Data.VO.Commons.ReportVO report)
        {
            return new ReportBE().Persist(report);
        }
        
        /// <summary>
        /// propertyId is optional and defaults to null. The null is passed through, so callers that
        /// have no property can simply omit it.
        /// </summary>
        public IList<Data.VO.Commons.ReportVO> GetReportsBy(string FormID, string mode, Guid? propertyId=null)
        {
             return new Data.DAO.Commons.ReportDAO().GetReportsBy(FormID, mode, propertyId);
        }

        public Data.VO.Commons.ReportVO GetReportBy(Guid id)
        {
            return new Data.DAO.Commons.ReportDAO().GetReportBy(id);
        }

        public string Persist(IList<Data.VO.Commons.ReportVO> reports)
        {
            return new Business.Commons.ReportBE().Persist(reports);
        }
    }
}
