namespace Alridor.Classes
{
    /// <summary>
    /// A payment gateway of the server with the drawable id of its logo.
    /// </summary>
    public class BankImage
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Caption { get; set; }
        public int SortOrder { get; set; }
        public int Image { get; set; }
    }
}
