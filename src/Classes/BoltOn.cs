namespace Alridor.Classes
{
    /// <summary>
    /// A bolt-on as the server sends it and as it is sent back in a basket.
    /// </summary>
    public class BoltOn
    {
        public string Code { get; set; }
        public int[] DeniedBoltOnIds { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
        public ProductLegacy Legacy { get; set; }
        public PrdProductPrice Price { get; set; }
        public int Priority { get; set; }
        public string Properties { get; set; }
        public int SortOrder { get; set; }
        public PrdProductSpecification[] Specifications { get; set; }
        public string Title { get; set; }
        public int? WorkflowId { get; set; }
        public string SecondaryCode { get; set; }
    }
}
