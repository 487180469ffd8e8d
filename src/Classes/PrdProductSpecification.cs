namespace Alridor.Classes
{
    /// <summary>
    /// One specification of a product (1 speed, 2 duration, 3 traffic, 6 bolt-on type, 7 top-up short title, 25 direct route, 34 gift caption).
    /// </summary>
    public class PrdProductSpecification
    {
        public int SpecificationId { get; set; }
        public string SpecificationDescription { get; set; }
        public string Value { get; set; }
        public string ValueDescription { get; set; }
        public int DataType { get; set; }
    }
}
