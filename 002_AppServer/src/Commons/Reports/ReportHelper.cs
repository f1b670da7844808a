using Data.VO.Store;
using Data.VO.Store.StockTransfer;
using System;
using System.Collections.Generic;

namespace AppServer.Commons.Reports
{
    /// <summary>
    /// Report data for reports printed "times by quantity" (one label per unit): every line is
    /// repeated as many times as its quantity, rounded up.
    /// </summary>
    public static class ReportHelper
    {
        public static IList<InvoiceItemVO> DuplicateRowsByQuantity(IList<InvoiceItemVO> items)
        {
            return duplicate(items, o => o.Quantity);
        }

        public static IList<OrderItemVO> DuplicateRowsByQuantity_Order(IList<OrderItemVO> items)
        {
            return duplicate(items, o => o.Quantity);
        }

        public static IList<StockTransferItemVO> DuplicateRowsByQuantity_Transfer(IList<StockTransferItemVO> items)
        {
            return duplicate(items, o => o.Quantity);
        }

        private static IList<T> duplicate<T>(IList<T> items, Func<T, decimal> quantity)
        {
            var rows = new List<T>();
            if (items == null) return rows;
            foreach (T item in items)
            {
                int times = (int)Math.Ceiling(Math.Abs(quantity(item)));
                for (int i = 0; i < times; i++) rows.Add(item);
            }
            return rows;
        }
    }
}
