namespace Alridor.Classes
{
    /// <summary>
    /// Basket priced by the server; Id lets the server find it again at checkout.
    /// </summary>
    public class ShoppingBasket
    {
        public int Id { get; set; }
        public long Price { get; set; }
        public long Discount { get; set; }
        public long TotalPrice { get; set; }
        public long TotalPriceAfterVat { get; set; }
        public long Debit { get; set; }
        public long Credit { get; set; }
    }
}
