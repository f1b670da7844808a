using Data.VO.Store;

namespace AccountsProj.Store
{
    public partial class frmInvoice
    {
        /// <summary>
        /// The invoice on screen; after a save with close-after-save it is the saved invoice, so
        /// a caller that opened the form as a dialog reads the result here.
        /// </summary>
        public InvoiceVO Invoice
        {
            get { return _invoice; }
        }
    }
}
