/*
 * Carries one purchase receipt row. Most fields are nullable, so a missing amount, quantity,
 * invoice id or date stays null instead of zero. ReceiptReportAdapter shows "-" for a null
 * UnitPrice and shows ShamsiDate as text, independent of OrderDate.
 */
using System;

namespace Alridor.Classes
{
    public class ReceiptReportViewModel
    {
        public ReceiptReportViewModel() { }

        public string LoginName { get; set; }
        public string DigitalRecipt { get; set; }
        public int? InvoiceId { get; set; }
        public decimal? OrderAmount { get; set; }
        public DateTime? OrderDate { get; set; }
        public string ProductName { get; set; }
        public string ProviderName { get; set; }
        public int? Qty { get; set; }
        public string ShamsiDate { get; set; }
        public decimal? UnitPrice { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
    }
}
