namespace Alridor.Classes
{
    /// <summary>
    /// Criteria of the service filter dialog; -1 leaves a criterion unset.
    /// </summary>
    public class ServiceFilterParameters
    {
        public bool Filter { get; set; }
        public int Speed { get; set; } = -1;
        public string sSpeed { get; set; }
        public int Month { get; set; } = -1;
        public string sMonth { get; set; }
        public long PriceFrom { get; set; } = -1;
        public long PriceTo { get; set; } = -1;
        public long TrafficFrom { get; set; } = -1;
        public long TrafficTo { get; set; } = -1;
        public bool UnlimitedUsage { get; set; }
    }
}
