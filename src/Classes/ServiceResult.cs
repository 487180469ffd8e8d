namespace Alridor.Classes
{
    /// <summary>
    /// Catalogue answer of GetServices: what the user can buy now, the full lists and the current service.
    /// </summary>
    public class ServiceResult
    {
        public ServiceSpec[] Services { get; set; }
        public BoltOn[] BoltOns { get; set; }
        public TopUp[] TopUps { get; set; }
        public BoltOn[] AllBoltOns { get; set; }
        public TopUp[] AllTopUps { get; set; }
        public ServiceSpec CurrentService { get; set; }
    }
}
