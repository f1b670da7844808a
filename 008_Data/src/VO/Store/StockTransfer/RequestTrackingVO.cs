namespace Data.VO.Store.StockTransfer
{
    /// <summary>
    /// Links a requested order item, the order item raised from it, and the stock transfer item.
    /// </summary>
    public class RequestTrackingVO : AppBaseEntity
    {
        public virtual OrderItemVO RequestItemSource { get; set; } //requestitem order item source id
        public virtual OrderItemVO OrderItem { get; set; }  // order item id
        public virtual StockTransferItemVO StockTransferItem { get; set; } //stocktransferitem id
    }
}
