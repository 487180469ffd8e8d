namespace Alridor.Classes
{
    /// <summary>
    /// Legacy product data from the server; the app only passes it along.
    /// </summary>
    public class ProductLegacy
    {
    }
}
