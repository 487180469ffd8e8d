/*
 * One usage-report row as read by DataUsageAdapter: most traffic figures are nullable decimals,
 * which the adapter treats as zero when null and shows with an MB suffix, while SessionTime is a
 * plain int and StartTime and StopTime are strings shown as they are.
 */
using Android.Content.Res;
using Android.Runtime;
using System;

namespace Alridor.Classes
{
    public class UsageReportViewModel
    {
        public int UsageReportsId { get; set; }
        public int UserId { get; set; }
        public string LoginName { get; set; }
        public int TypeUsageReportType { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public decimal? DailyDownload { get; set; }
        public decimal? Download { get; set; }
        public decimal? FreeDownload { get; set; }
        public decimal? NightlyDownload { get; set; }
        public string Profile { get; set; }
        public decimal? RemainTraffic { get; set; }
        public int SessionTime { get; set; }
        public string StartTime { get; set; }
        public string StopTime { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? StopDate { get; set; }
        public decimal? Upload { get; set; }
        public decimal? FreeUpload { get; set; }
        public decimal? FreeUsage { get; set; }
        public decimal? IranDownload { get; set; }
        public decimal? IranOverUsageDownload { get; set; }
        public decimal? NationalDownload { get; set; }
        public decimal? RemainIranTraffic { get; set; }
        public decimal? RemainNationalTraffic { get; set; }
        /// <summary>
        /// The adapter subtracts this from the free total only when its flag is false.
        /// </summary>
        public decimal? IsgFreeTraffic { get; set; }
        public decimal? IsgUpload { get; set; }
        /// <summary>
        /// Shown only when greater than zero; otherwise the adapter writes 0 MB.
        /// </summary>
        public decimal? DomesticMessengerTraffic { get; set; }
        public decimal? DomesticFreeMessengerTraffic { get; set; }
    }
}
