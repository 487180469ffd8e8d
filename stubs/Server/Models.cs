// Stand-in for the provider backend's data model: seed file shape, catalogue, profiles, payments.
using System.Text.Json.Serialization;

namespace Alridor.Server
{
    public class Seed
    {
        public string PassKey { get; set; }
        public decimal VatPercent { get; set; }
        public AppVersion AppVersion { get; set; }
        public Dictionary<string, string> Sections { get; set; } = new();
        public List<Product> Services { get; set; } = new();
        public List<Product> BoltOns { get; set; } = new();
        public List<Product> TopUps { get; set; } = new();
        public List<Provider> PaymentProviders { get; set; } = new();
        public List<Banner> Banners { get; set; } = new();
        public List<FreeGift> FreeGifts { get; set; } = new();
        public List<GiftCode> GiftCodes { get; set; } = new();
        public List<User> Users { get; set; } = new();
    }

    public class AppVersion
    {
        public string LatestVersionLink { get; set; }
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
        public bool ForceUpgrade { get; set; }
        public bool ShowDownloadLink { get; set; }
        public string Message { get; set; }
    }

    public class Price
    {
        [JsonPropertyName("Price")] public long Amount { get; set; }
        public long Discount { get; set; }
        public long TotalPrice { get; set; }
        public decimal TotalPriceAfterVat { get; set; }
        public bool IsPromotion { get; set; }
        public DateTime? ValidationDate { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public int? ValidDays { get; set; }
    }

    public class Spec
    {
        public int SpecificationId { get; set; }
        public string SpecificationDescription { get; set; }
        public string Value { get; set; }
        public string ValueDescription { get; set; }
        public int DataType { get; set; }
    }

    /// <summary>A service, bolt-on or top-up, in the shape the app's DTOs read.</summary>
    public class Product
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public Price Price { get; set; }
        public int Priority { get; set; }
        public int SortOrder { get; set; }
        public string Properties { get; set; }
        public List<Spec> Specifications { get; set; } = new();
        public object Legacy { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public int[] BoltOnIds { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public int[] TopUpIds { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public int[] DeniedBoltOnIds { get; set; }
        public int? WorkflowId { get; set; }
        public string SecondaryCode { get; set; }

        public string SpecValue(int id) => Specifications.FirstOrDefault(s => s.SpecificationId == id)?.Value;
        public string SpecText(int id) => Specifications.FirstOrDefault(s => s.SpecificationId == id)?.ValueDescription;
    }

    public class Provider
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Caption { get; set; }
        public int SortOrder { get; set; }
    }

    public class Banner
    {
        public int Id { get; set; }
        public string Image { get; set; }
        public string ImageSmall { get; set; }
        public string Link { get; set; }
        public string Title { get; set; }
    }

    public class FreeGift
    {
        public int FreeGiftId { get; set; }
        public string CaptionTitle { get; set; }
        public string CaptionSubTitle { get; set; }
        public string ImageName { get; set; }
        public string SmallImageName { get; set; }
        public int TrafficGB { get; set; }
        public int Days { get; set; }
        public List<string> ActivatedBy { get; set; } = new();
    }

    public class GiftCode
    {
        public string Code { get; set; }
        public int TrafficGB { get; set; }
        public int Days { get; set; }
        public string UsedBy { get; set; }
        public DateTime? UsedAt { get; set; }
    }

    public class Reserved
    {
        public string Text { get; set; }
        public int ServiceId { get; set; }
    }

    public class User
    {
        public string LoginName { get; set; }
        public string Password { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public int? CurrentServiceId { get; set; }
        public int[] UpgradeServiceIds { get; set; } = new int[0];
        public Reserved Reserved { get; set; }
        public Profile Profile { get; set; }
        public Dictionary<string, string> Sections { get; set; } = new();
        public List<UsageRow> Usage { get; set; } = new();
        public List<Message> Messages { get; set; } = new();
        public List<Notice> Notifications { get; set; } = new();
        public List<Receipt> Receipts { get; set; } = new();
    }

    /// <summary>Every UserState field the app reads; derived fields are refreshed by State.Refresh.</summary>
    public class Profile
    {
        public string LoginName { get; set; }
        public string CustomerName { get; set; }
        public string CustomerType { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerMobileNo { get; set; }
        public string CustomerId { get; set; }
        public int Status { get; set; }
        public bool HasContract { get; set; }
        public bool CanPurchaseTraffic { get; set; }
        public bool IsLimitedOnTraffic { get; set; }
        public bool SandvineEnable { get; set; }
        public string ProfileName { get; set; }
        public int? ProfileDownloadSpeed { get; set; }
        public int? ProfileUploadSpeed { get; set; }
        public string ProfileBurstSpeed { get; set; }
        public string CurrentIpAddress { get; set; }
        public int CurrentTrafficType { get; set; }
        public DateTime? StatusStartOfContractDate { get; set; }
        public DateTime? StatusEndOfContractDate { get; set; }
        public string ContractStartShamsiDate { get; set; }
        public string ContractEndShamsiDate { get; set; }
        public int? TotalDays { get; set; }
        public int? UsedDays { get; set; }
        public int? RemainDays { get; set; }
        public int? ExtendedDays { get; set; }
        public int? ProfileDays { get; set; }
        public int? LoginEndofContractType { get; set; }
        public int TerritoryId { get; set; }
        public string ReservedContract { get; set; }
        public int VodUserId { get; set; }
        public string VodUserUserName { get; set; }
        public long? TrafficUsed { get; set; }
        public long? RemainTraffic { get; set; }
        public long? CurrentTrraficUsed { get; set; }
        public long? ProfileTrafficLimit { get; set; }
        public long? ExtendedTrafficLimit { get; set; }
        public List<Wheel> QuotaWheels { get; set; } = new();
    }

    public class Wheel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public int QuotaWheelType { get; set; }
        public bool IsRestricted { get; set; } = true;
        public bool IsBolton { get; set; }
        public bool IsExpired { get; set; }
        public long TotalQuota { get; set; }
        public long TotalRemainingQuota { get; set; }
        public long TotalQuotaUsage { get; set; }
        public long PlanQuota { get; set; }
        public long PlanQuotaUsage { get; set; }
        public long PlanRemainingQuota { get; set; }
        public long TopupQuota { get; set; }
        public long TopupQuotaUsage { get; set; }
        public long TopupRemainingQuota { get; set; }
        public long CarriedQuota { get; set; }
        public long OverUsageQuota { get; set; }
        public long TotalOverUsage { get; set; }
        public long ZeroRatedQuotaUsage { get; set; }
        public int RemainingDays { get; set; }
        public int TotalDays { get; set; }
        public int ExtendedDays { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string SubscriberId { get; set; }
        public string ImageUrl { get; set; }
    }

    public class UsageRow
    {
        public int DaysAgo { get; set; }
        public int Hour { get; set; }
        public int Minutes { get; set; }
        public decimal Download { get; set; }
        public decimal Upload { get; set; }
        public decimal FreeDownload { get; set; }
        public decimal FreeUpload { get; set; }
        public decimal NightlyDownload { get; set; }
        public decimal? IsgFreeTraffic { get; set; }
        public decimal? IsgUpload { get; set; }
        public decimal? DomesticMessengerTraffic { get; set; }
        public decimal? DomesticFreeMessengerTraffic { get; set; }
    }

    public class Message
    {
        public int MessageId { get; set; }
        public string Title { get; set; }
        public int DaysAgo { get; set; }
        public string Body { get; set; }
        public bool IsRead { get; set; }
    }

    public class Notice
    {
        public long Id { get; set; }
        public string Message { get; set; }
        public int DaysAgo { get; set; }
        public bool Clicked { get; set; }
    }

    public class Receipt
    {
        public int DaysAgo { get; set; }
        public DateTime Date { get; set; }
        public int InvoiceId { get; set; }
        public string DigitalRecipt { get; set; }
        public string ProductName { get; set; }
        public string ProviderName { get; set; }
        public int Qty { get; set; } = 1;
        public decimal UnitPrice { get; set; }
    }

    public class BasketItem
    {
        public string Kind { get; set; }
        public Product Product { get; set; }
    }

    public class Basket
    {
        public int Id { get; set; }
        public string LoginName { get; set; }
        public bool Upgrade { get; set; }
        public List<BasketItem> Items { get; set; } = new();
        public long Price { get; set; }
        public long Discount { get; set; }
        public long TotalPrice { get; set; }
        public long TotalPriceAfterVat { get; set; }
        public long Debit { get; set; }
        public long Credit { get; set; }
        public string Status { get; set; } = "Created";
    }

    public class Payment
    {
        public string Token { get; set; }
        public int BasketId { get; set; }
        public string LoginName { get; set; }
        public long Amount { get; set; }
        public Provider Provider { get; set; }
        public string Email { get; set; }
        public string ReturnUrl { get; set; }
        public string Status { get; set; } = "Pending";
        public DateTime Created { get; set; }
    }

    public record Device(string LoginName, string DeviceId, string TokenId, string AppVersion, DateTime At);
    public record RecoveryRequest(string LoginName, string Channel, string Email, string Mobile, bool Ok, DateTime At);
    public record Comment(string LoginName, string Text, DateTime At);
}
