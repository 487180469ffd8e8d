namespace Alridor.Classes
{
    /// <summary>
    /// Bolt-on as shown in the app: the BoltOn fields plus its type title, image and the selection
    /// and denial state.
    /// </summary>
    public class BoltOnViewModel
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
        public string Title { get; set; }
        public PrdProductSpecification[] Specifications { get; set; }
        public int? WorkflowId { get; set; }
        public string SecondaryCode { get; set; }
        public string BoltonTypeTitle { get; set; } = "";
        public string ImagePath { get; set; }
        public bool Selected { get; set; }
        public bool Denied { get; set; }
        public int iBoltOnTimeMonth { get; set; }
        public int iBoltOnTraffic { get; set; }
        public bool UnlimitedTraffic { get; set; }
    }
}
