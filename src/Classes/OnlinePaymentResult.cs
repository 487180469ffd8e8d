namespace Alridor.Classes
{
    /// <summary>
    /// Answer of the online checkout: an error, or the gateway page to open.
    /// </summary>
    public class OnlinePaymentResult
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public string PaymentUri { get; set; }
    }
}
