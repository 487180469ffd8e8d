/*
 * Holds the figures for one quota period and has no logic of its own: long amounts for plan,
 * top-up, carried, over-usage and zero-rated quota, with usage and remaining values and totals. It
 * also holds start and end times with day counts, plus flags. Nothing here checks that the totals
 * agree with their parts.
 */
using System;

namespace Alridor.Classes
{
    public class QuotaWheel
    {
        public QuotaWheel() { }

        public long CarriedQuota { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// EndTime and StartTime are non-nullable DateTime, so a value that is never set stays
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime EndTime { get; set; }
        public int ExtendedDays { get; set; }
        public string ImageUrl { get; set; }
        public bool IsBolton { get; set; }
        public bool IsRestricted { get; set; }
        public bool IsExpired { get; set; }
        public string Name { get; set; }
        public long OverUsageQuota { get; set; }
        public long PlanQuota { get; set; }
        public long PlanQuotaUsage { get; set; }
        public long PlanRemainingQuota { get; set; }
        public int RemainingDays { get; set; }
        public int QuotaWheelType { get; set; }
        public DateTime StartTime { get; set; }
        public string SubscriberId { get; set; }
        public long TopupQuota { get; set; }
        public long TopupQuotaUsage { get; set; }
        public long TopupRemainingQuota { get; set; }
        public int TotalDays { get; set; }
        public long ZeroRatedQuotaUsage { get; set; }
        public long TotalOverUsage { get; set; }
        public long TotalQuota { get; set; }
        public long TotalQuotaUsage { get; set; }
        public long TotalRemainingQuota { get; set; }
    }
}
