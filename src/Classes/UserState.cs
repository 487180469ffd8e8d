/*
 * Snapshot of an account's state: contract dates both as nullable DateTime values and as strings,
 * profile speeds and day counts, traffic limits and usage as nullable longs, quota wheels,
 * customer contact fields and flags such as whether traffic can be purchased. Nullable members can
 * be absent, while Status, TerritoryId, VodUserId and CurrentTrafficType read 0 when never set.
 */
using Android.Content.Res;
using Android.Runtime;
using System;

namespace Alridor.Classes
{
    public class UserState
    {
        public bool CanPurchaseTraffic { get; set; }
        public string CurrentIpAddress { get; set; }
        public int CurrentTrafficType { get; set; }
        public bool HasContract { get; set; }
        public bool IsLimitedOnTraffic { get; set; }
        public int? LoginEndofContractType { get; set; }
        public string LoginName { get; set; }
        public string ProfileBurstSpeed { get; set; }
        public int? ProfileDownloadSpeed { get; set; }
        public string ProfileName { get; set; }
        public int? ProfileUploadSpeed { get; set; }
        public QuotaWheel[] QuotaWheels { get; set; }
        public string ReservedContract { get; set; }
        public bool SandvineEnable { get; set; }
        public int Status { get; set; }
        public DateTime? StatusEndOfContractDate { get; set; }
        public DateTime? StatusStartOfContractDate { get; set; }
        public string ContractStartShamsiDate { get; set; }
        public string ContractEndShamsiDate { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerId { get; set; }
        public string CustomerMobileNo { get; set; }
        public string CustomerName { get; set; }
        public string CustomerType { get; set; }
        public int? ExtendedDays { get; set; }
        public int? ProfileDays { get; set; }
        public int? RemainDays { get; set; }
        public int TerritoryId { get; set; }
        public int? TotalDays { get; set; }
        public int? UsedDays { get; set; }
        public int VodUserId { get; set; }
        public string VodUserUserName { get; set; }
        public long? CurrentTrraficUsed { get; set; }
        public long? ExtendedTrafficLimit { get; set; }
        public long? ProfileTrafficLimit { get; set; }
        /// <summary>
        /// A long here, unlike the decimal of the same name in UsageReportViewModel, so moving a
        /// value from there to here needs an explicit cast.
        /// </summary>
        public long? RemainTraffic { get; set; }
        public long? TrafficUsed { get; set; }
    }
}
