namespace FDM.Store.Manufacturing
{
    using Business.Store.Manufacturing;
    using Data.VO.Store.Manufacturing;

    /// <summary>
    /// FDM class for manufacturing invoices
    /// </summary>
    public class ManufacturingInvoiceFDM
    {
    }
}
