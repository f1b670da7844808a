using System;
using System.Collections.Generic;
using Data.VO.Commons;

namespace Data.DAO.Commons
{
    public class ReportDAO : RepositoryBase
    {
        /// <summary>
        /// The reports of a form in one mode; with a property id, those of that property and
        /// those of no property.
        /// </summary>
        public IList<ReportVO> GetReportsBy(string formID, string mode, Guid? propertyId)
        {
            return Session.CreateQuery(@"
			FROM ReportVO as report
			WHERE report.FormID = :formID
			AND (report.Mode = :mode OR report.Mode IS NULL)
			AND (report.PropertyId = :propertyId OR report.PropertyId IS NULL OR 1 = :anyProperty)
			Order BY report.Number
			")
            .SetParameter("formID", formID)
            .SetParameter("mode", mode)
            .SetParameter("propertyId", propertyId ?? Guid.Empty)
            .SetParameter("anyProperty", propertyId.HasValue ? 0 : 1)
            .List<ReportVO>();
        }

        public ReportVO GetReportBy(Guid id)
        {
            return Session.Get<ReportVO>(id);
        }

        /// <summary>
        /// The report that the menu entry with this id opens.
        /// </summary>
        public ReportVO GetReportByMenuFormId(Guid menuId)
        {
            return Session.CreateQuery(@"
			SELECT report FROM MenuVO as menu, ReportVO as report
			WHERE menu.Id = :menuId
			AND (report = menu.Report OR report.Id = menu.ReportId)
			")
            .SetParameter("menuId", menuId)
            .SetMaxResults(1)
            .UniqueResult<ReportVO>();
        }

        /// <summary>
        /// The next report number: the highest plus one, 1 when there is none.
        /// </summary>
        public int getLastNumber()
        {
            return Session.CreateQuery(@"
			SELECT MAX(report.Number) FROM ReportVO as report
			")
            .UniqueResult<int?>().GetValueOrDefault() + 1;
        }
    }
}
