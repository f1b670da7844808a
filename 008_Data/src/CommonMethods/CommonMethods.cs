/*
 * Holds two types with no behaviour. The first is a set of string constants that identify screen
 * controls and a few text labels. The second is a settings object that describes a second display
 * by device name, size, position and a file path. Callers compare a control's Name against the
 * constants and read or set SecondScreen's properties.
 */
namespace Data.CommonMethods
{
    /// <summary>
    /// The constants are compile-time literals, so C# copies their values into each caller.
    /// Changing a value means recompiling every assembly that matches control names against it.
    /// </summary>
    public class NameKeys
    {
        /// <summary>
        /// use it for buttons name on main screen
        /// set to Name value
        /// </summary>
        public const string Add = "btnAdd";
        public const string Edit = "btnEdit";
        public const string Renew = "btnRenew";
        public const string Delete = "btnDelete";
        public const string Save = "btnSave";
        public const string Exit = "btnExit";
        public const string Print = "btnPrint";
        public const string Export = "btnExport";
        public const string ExcelImport = "btnImport";
        public const string MachineImport = "btnMachineImport";
        public const string Close = "btnClose";
        public const string RefreshKey = "btnRefresh";
        public const string PrintDefault = "btnPrintDefault";
        public const string PrintDesign = "btnPrintDesign";
        public const string ButtonNew = "btnNew";
        public const string Next = "btnNext";
        public const string Previous = "btnPrevious";
        public const string First = "btnFirst";
        public const string Last = "btnLast";
        public const string Search = "btnSearch";

        public const string Post = "btnPost";
        public const string UnPost = "btnUnPost";
        public const string Payments = "btnPayments";
        public const string Auditing = "btnAuditing";
        public const string ReturnInvoice = "btnReturnInvoice";
        public const string SaveTemplate = "btnSaveTemplate";
        public const string OpenTemplate = "btnOpenTemplate";
        public const string TransactionsLock = "btnTransactionsLock";
        public const string Repetition = "btnRepetition";
        /// <summary>
        /// This key names a search text box, not a button, even though it sits among the button
        /// keys.
        /// </summary>
        public const string textBoxSearch = "tbSearch";
        public const string Customization = "btnShowCustomization";
        public const string DateSelection = "btnDateSelection";
        public const string ScheduleRecurring = "btnScheduleRecurring";
        /// <summary>
        /// This key and the four filter keys below have no btn prefix, so a match needs a control
        /// whose Name is exactly this text.
        /// </summary>
        public const string ExportReportToMenu = "ExportReportToMenu";

        public const string ReportUserFilter = "ReportUserFilter";
        public const string InvoiceUserFilter = "InvoiceUserFilter";
        public const string VoucherUserFilter = "VoucherUserFilter";
        public const string OrderUserFilter = "OrderUserFilter";
        public const string Translation = "btnTranslation";
        /// <summary>
        /// From here on the values contain spaces and read as display captions rather than control
        /// names.
        /// </summary>
        public const string EndOfServiceDate = "End Of Service Date";
        public const string WorkingDaysEndOfService = "Working Days (End Of Service)";
        public const string DeductedDaysEndOfService = "Deducted Days (End Of Service)";
        public const string JoiningDateEndOfService = "Joining Date (End Of Service)";
        public const string DaysOfTheMonth = "Days Of The Month";

        public const string FailureReason = "Failure Reason";
    }


    /// <summary>
    /// Every member is a virtual auto-property with no logic. Height, Width, LocationX and
    /// LocationY take any integer, including negatives, with no range check.
    /// </summary>
    public class SecondScreen
    {
        public virtual int Id { get; set; }
        public virtual string DeviceName { get; set; }
        public virtual int Height { get; set; }
        public virtual int Width { get; set; }
        public virtual int LocationX { get; set; }
        public virtual int LocationY { get; set; }
        public virtual string FilePath { get; set; }
    }



}
