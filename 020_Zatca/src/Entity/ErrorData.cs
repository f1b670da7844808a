/*
 * Property bags for the authority's reply: the reporting and clearance statuses, plus validation
 * results split into info, warning and error message lists. A JSON reader that matches by name
 * binds to these lowercase names, so renaming a property stops it from being filled.
 */
using System.Collections.Generic;

namespace Zatca.Entity
{
    /// <summary>The authority's answer to a reporting request (JSON), as SaudiElectronicBillController reads it.</summary>
    public class ErrorData
    {
        public ValidationResults validationResults { get; set; }
        public string reportingStatus { get; set; }
        public string clearanceStatus { get; set; }
    }

    public class ValidationResults
    {
        public List<ValidationMessage> infoMessages { get; set; }
        public List<ValidationMessage> warningMessages { get; set; }
        public List<ValidationMessage> errorMessages { get; set; }
        public string status { get; set; }
    }

    public class ValidationMessage
    {
        public string type { get; set; }
        public string code { get; set; }
        public string category { get; set; }
        public string message { get; set; }
        public string status { get; set; }
    }
}
