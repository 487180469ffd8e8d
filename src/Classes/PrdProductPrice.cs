using System;

namespace Alridor.Classes
{
    /// <summary>
    /// Price block of a product, in Rial: list price, discount, price after discount and after VAT.
    /// </summary>
    public class PrdProductPrice
    {
        public long Price { get; set; }
        public long Discount { get; set; }
        public long TotalPrice { get; set; }
        public decimal TotalPriceAfterVat { get; set; }
        public bool IsPromotion { get; set; }
        public DateTime? ValidationDate { get; set; }
    }
}
