namespace Alridor.Classes
{
    /// <summary>
    /// The bank gateway chosen for an online payment.
    /// </summary>
    public class PaymentProvider
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Caption { get; set; }
    }
}
