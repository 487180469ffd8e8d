/*
 * Carries one service card's data. The first fourteen properties copy ServiceSpec's fields by the
 * same names, and the rest hold display strings, numeric counterparts and flags.
 * SelectServiceAdapter reads only CaptionTitle, ServiceSpeed, ServiceTraffic, ServiceTime, Price
 * and Selected.
 */
namespace Alridor.Classes
{
    /// <summary>
    /// Internet service as shown in the app: the ServiceSpec fields plus the values parsed from its
    /// specifications and the selection state.
    /// </summary>
    public class ServiceViewModel
    {
        public int[] BoltOnIds { get; set; }
        public int[] TopUpIds { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
        public ProductLegacy Legacy { get; set; }
        /// <summary>
        /// When this is null, the card's price text shows "-" instead of a formatted total.
        /// </summary>
        public PrdProductPrice Price { get; set; }
        public int Priority { get; set; }
        public string Properties { get; set; }
        public int SortOrder { get; set; }
        public PrdProductSpecification[] Specifications { get; set; }
        public string Title { get; set; }
        public int? WorkflowId { get; set; }
        public string SecondaryCode { get; set; }
        public string ServiceTime { get; set; }
        public int iServiceTimeMonth { get; set; }
        public string ServiceTraffic { get; set; }
        public bool UnlimitedService { get; set; }
        public int iServiceTraffic { get; set; }
        public string ServiceSpeed { get; set; }
        public int iServiceSpeed { get; set; }
        public int iServiceSpeedKbps { get; set; }
        public bool onlineGameService { get; set; }
        public string ServiceSpeedUnit { get; set; }
        public string CaptionTitle { get; set; }
        public long ServiceTotalPrice { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// The caller sets this, not the adapter. True gives the card the highlight colour and the
        /// cancel text on its button.
        /// </summary>
        public bool Selected { get; set; }
        public string TrafficType { get; set; }
        public bool UnlimitedNightly { get; set; }
    }
}
