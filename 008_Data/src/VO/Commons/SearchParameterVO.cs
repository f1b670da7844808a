using System;

namespace Data.VO.Commons
{
    /// <summary>
    /// The search range and title of the report being printed, shared by the print dialog with
    /// every printed row (not stored).
    /// </summary>
    public class SearchParameterVO
    {
        public static SearchParameterVO Instance { get; } = new SearchParameterVO();

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public string Type { get; set; }
    }
}
