using AppServer.AppCode;

namespace AppServer.Commons.WIAScan
{
    /// <summary>
    /// Scanning a document through a WIA scanner. No scanner driver is reachable here, so a scan
    /// answers "no scanner" to the user and produces no file.
    /// </summary>
    public class WIAScannDoc
    {
        /// <summary>
        /// Looks for a scanner; with none, tells the user so. Returns whether a document was
        /// scanned.
        /// </summary>
        public bool ScanDoc()
        {
            AppHelper.ShowMessage(AppHelper.RightToLeft ? "لا يوجد ماسح ضوئي متصل" : "No scanner is connected");
            return false;
        }
    }
}
