/*
 * Holds a basket request's outcome: HasError with ErrorMessage, or the priced ShoppingBasket.
 */
namespace Alridor.Classes
{
    /// <summary>
    /// Answer of CreateShoppingBasket / CreateUpgradeShoppingBasket.
    /// </summary>
    public class ShoppingBasketResult
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public ShoppingBasket ShoppingBasket { get; set; }
    }
}
