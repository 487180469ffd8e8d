// Stand-in for the provider backend's database: in-memory state seeded from seed.json, and the rules that change it.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Alridor.Server
{
    public class State
    {
        const long GB = 1L << 30;
        static readonly PersianCalendar Persian = new PersianCalendar();

        public string PassKey { get; set; }
        public decimal VatPercent { get; set; }
        public AppVersion AppVersion { get; set; }
        public Dictionary<string, string> Sections { get; set; }
        public List<Product> Services { get; set; }
        public List<Product> BoltOns { get; set; }
        public List<Product> TopUps { get; set; }
        public List<Provider> PaymentProviders { get; set; }
        public List<Banner> Banners { get; set; }
        public List<FreeGift> FreeGifts { get; set; }
        public List<GiftCode> GiftCodes { get; set; }
        public List<User> Users { get; set; }
        public Dictionary<string, List<Wheel>> BoltOnWheels { get; } = new();
        public List<Basket> Baskets { get; } = new();
        public List<Payment> Payments { get; } = new();
        public List<Device> Devices { get; } = new();
        public List<RecoveryRequest> RecoveryRequests { get; } = new();
        public List<Comment> Comments { get; } = new();
        public Dictionary<string, byte[]> Uploads { get; } = new();
        public Dictionary<string, string> VodTokens { get; } = new();

        public static DateTime Now => DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
        public static DateTime Today => Now.Date;

        public static string Shamsi(DateTime d) =>
            $"{Persian.GetYear(d):0000}/{Persian.GetMonth(d):00}/{Persian.GetDayOfMonth(d):00}";

        public static State Load(string path)
        {
            var opts = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip };
            var seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(path), opts);
            var s = new State
            {
                PassKey = seed.PassKey, VatPercent = seed.VatPercent, AppVersion = seed.AppVersion, Sections = seed.Sections,
                Services = seed.Services, BoltOns = seed.BoltOns, TopUps = seed.TopUps, PaymentProviders = seed.PaymentProviders,
                Banners = seed.Banners, FreeGifts = seed.FreeGifts, GiftCodes = seed.GiftCodes, Users = seed.Users
            };
            foreach (var p in s.Services.Concat(s.BoltOns).Concat(s.TopUps))
            {
                p.Price.TotalPrice = p.Price.Amount - p.Price.Discount;
                p.Price.TotalPriceAfterVat = Math.Round(p.Price.TotalPrice * (100 + s.VatPercent) / 100);
                p.Price.ValidationDate = p.Price.ValidDays > 0 ? State.Today.AddDays(p.Price.ValidDays.Value) : null;
                p.Price.ValidDays = null;
            }
            foreach (var u in s.Users)
            {
                if (u.Profile.HasContract)
                    u.Profile.StatusStartOfContractDate = State.Today.AddDays(-(u.Profile.UsedDays ?? 0));
                foreach (var r in u.Receipts)
                    r.Date = Now.AddDays(-r.DaysAgo);
                s.Refresh(u);
            }
            return s;
        }

        public User FindUser(string login) =>
            string.IsNullOrWhiteSpace(login) ? null : Users.FirstOrDefault(u => u.LoginName == login.Trim());

        /// <summary>The user whose password, encrypted with the shared key as the app does, equals pass.</summary>
        public User Auth(string login, string pass)
        {
            var u = FindUser(login);
            return u != null && !string.IsNullOrEmpty(pass) && pass.Replace(' ', '+') == Encrypt(u.Password, PassKey) ? u : null;
        }

        /// <summary>Same scheme as the app's Crypto.Encrypt: PBKDF2-SHA1 (1000) of the key, AES-256-CBC, Base64.</summary>
        public static string Encrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            byte[] kiv = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(key), Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"), 1000, HashAlgorithmName.SHA1, 48);
            using var aes = Aes.Create();
            aes.Key = kiv[..32];
            return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), kiv[32..]));
        }

        public Product Find(List<Product> list, int id) => list.FirstOrDefault(p => p.Id == id);

        public static int Months(Product p)
        {
            string v = (p.SpecValue(2) ?? "1M").ToUpperInvariant();
            int.TryParse(v.Replace("M", "").Replace("Y", "").Trim(), out int n);
            return v.Contains('Y') ? n * 12 : Math.Max(n, 1);
        }

        /// <summary>Traffic of specification 3 in bytes, or -1 for unlimited.</summary>
        public static long Traffic(Product p)
        {
            string v = (p.SpecValue(3) ?? "0").ToUpperInvariant().Trim();
            if (v == "UNLIMITED" || v == "1000000")
                return -1;
            long.TryParse(v.Replace("G", "").Trim(), out long g);
            return g * GB;
        }

        /// <summary>Gives the user what a paid item or an activated reservation buys.</summary>
        public void Apply(User u, Product p, string kind)
        {
            var pr = u.Profile;
            if (kind == "Service")
            {
                long t = Traffic(p);
                int.TryParse((p.SpecValue(1) ?? "0").ToLowerInvariant().Replace("kbps", "").Trim(), out int speed);
                pr.HasContract = true;
                pr.Status = 4;
                pr.StatusStartOfContractDate = State.Today;
                pr.TotalDays = Months(p) * 30;
                pr.ExtendedDays = 0;
                pr.IsLimitedOnTraffic = t >= 0;
                pr.CanPurchaseTraffic = t >= 0;
                pr.ProfileTrafficLimit = Math.Max(t, 0);
                pr.ExtendedTrafficLimit = 0;
                pr.TrafficUsed = 0;
                pr.ProfileName = p.Code;
                pr.ProfileDownloadSpeed = speed;
                pr.ProfileUploadSpeed = speed / 8;
                u.CurrentServiceId = p.Id;
                BoltOnWheels.Remove(u.LoginName);
            }
            else if (kind == "TopUp")
                pr.ExtendedTrafficLimit = (pr.ExtendedTrafficLimit ?? 0) + Math.Max(Traffic(p), 0);
            else if (kind == "BoltOn")
            {
                if (!BoltOnWheels.TryGetValue(u.LoginName, out var list))
                    BoltOnWheels[u.LoginName] = list = new List<Wheel>();
                long t = Math.Max(Traffic(p), 0);
                list.Add(new Wheel
                {
                    Name = "QW_BOLTON_" + p.Id, Description = p.Title, IsBolton = true, IsRestricted = t > 0, TotalQuota = t, PlanQuota = t,
                    TotalRemainingQuota = t, PlanRemainingQuota = t, TotalDays = Months(p) * 30, RemainingDays = Months(p) * 30,
                    StartTime = State.Today, EndTime = State.Today.AddDays(Months(p) * 30).AddMinutes(-1), SubscriberId = u.LoginName
                });
            }
            Refresh(u);
        }

        public void AddBonus(User u, int trafficGb, int days)
        {
            u.Profile.ExtendedTrafficLimit = (u.Profile.ExtendedTrafficLimit ?? 0) + trafficGb * GB;
            u.Profile.ExtendedDays = (u.Profile.ExtendedDays ?? 0) + days;
            Refresh(u);
        }

        /// <summary>Recomputes the derived profile fields (dates, days, traffic, quota wheels) from the stored ones.</summary>
        public void Refresh(User u)
        {
            var p = u.Profile;
            p.LoginName = u.LoginName;
            p.CustomerEmail = u.Email;
            p.CustomerMobileNo = u.Mobile;
            p.ReservedContract = u.Reserved?.Text ?? "";
            p.QuotaWheels = new List<Wheel>();
            if (!p.HasContract || p.StatusStartOfContractDate == null)
            {
                p.Status = 1;
                p.StatusStartOfContractDate = p.StatusEndOfContractDate = null;
                p.ContractStartShamsiDate = p.ContractEndShamsiDate = "";
                p.TotalDays = p.UsedDays = p.RemainDays = p.ProfileDays = 0;
                p.RemainTraffic = p.TrafficUsed = p.CurrentTrraficUsed = 0;
                return;
            }
            DateTime start = p.StatusStartOfContractDate.Value;
            int total = p.TotalDays ?? 30, all = total + (p.ExtendedDays ?? 0);
            DateTime end = start.AddDays(all).AddMinutes(-1);
            p.StatusEndOfContractDate = end;
            p.ContractStartShamsiDate = Shamsi(start);
            p.ContractEndShamsiDate = Shamsi(end);
            p.ProfileDays = total;
            p.UsedDays = Math.Clamp((State.Today - start.Date).Days, 0, all);
            p.RemainDays = all - p.UsedDays;
            long limit = p.ProfileTrafficLimit ?? 0, ext = p.ExtendedTrafficLimit ?? 0, used = p.TrafficUsed ?? 0;
            long remain = Math.Max(0, limit + ext - used);
            p.RemainTraffic = remain;
            p.CurrentTrraficUsed = used;
            p.Status = p.RemainDays == 0 ? 1 : p.IsLimitedOnTraffic && remain == 0 ? 2 : 4;
            int type = p.SandvineEnable ? 2 : 1;
            p.QuotaWheels.Add(new Wheel
            {
                Name = "QW_GLBL_R_DYN", Description = "ترافیک اصلی", QuotaWheelType = type, IsRestricted = p.IsLimitedOnTraffic,
                TotalQuota = limit + ext, TotalQuotaUsage = used, TotalRemainingQuota = remain, PlanQuota = limit,
                PlanQuotaUsage = Math.Min(used, limit), PlanRemainingQuota = Math.Max(0, limit - used), TopupQuota = ext,
                TopupQuotaUsage = Math.Max(0, used - limit), TopupRemainingQuota = Math.Min(ext, remain), RemainingDays = p.RemainDays.Value,
                TotalDays = total, ExtendedDays = p.ExtendedDays ?? 0, StartTime = start, EndTime = end, SubscriberId = u.LoginName
            });
            if (BoltOnWheels.TryGetValue(u.LoginName, out var extra))
                foreach (var w in extra)
                {
                    w.QuotaWheelType = type;
                    w.RemainingDays = Math.Max(0, (w.EndTime.Date - State.Today).Days);
                    p.QuotaWheels.Add(w);
                }
        }

        /// <summary>What is left of the current service's price for the remaining days.</summary>
        public int UpgradeCredit(User u)
        {
            var cur = u.CurrentServiceId == null ? null : Find(Services, u.CurrentServiceId.Value);
            var p = u.Profile;
            if (cur == null || !p.HasContract || (p.TotalDays ?? 0) == 0)
                return 0;
            return (int)(cur.Price.TotalPrice * (p.RemainDays ?? 0) / p.TotalDays.Value);
        }

        /// <summary>Prices a basket from the catalogue; returns an error text or null.</summary>
        public string CreateBasket(User u, List<BasketItem> items, bool upgrade, out Basket basket)
        {
            basket = null;
            if (items.Count == 0)
                return "سبد خرید خالی است.";
            if (items.Any(i => i.Product == null))
                return "محصول انتخاب شده در فهرست فروش یافت نشد.";
            if (upgrade && !u.UpgradeServiceIds.Contains(items[0].Product.Id))
                return "سرویس انتخاب شده برای ارتقا مجاز نیست.";
            bool hasService = items.Any(i => i.Kind == "Service");
            if (!hasService && !u.Profile.HasContract)
                return "برای خرید بسته افزوده یا ترافیک ابتدا سرویس خریداری کنید.";
            var bolts = items.Where(i => i.Kind == "BoltOn").Select(i => i.Product).ToList();
            var denied = bolts.FirstOrDefault(b => bolts.Any(o => b.DeniedBoltOnIds?.Contains(o.Id) == true));
            if (denied != null)
                return $"بسته «{denied.Title}» با بسته‌های دیگر انتخاب شده قابل خرید نیست.";
            basket = new Basket { Id = 501 + Baskets.Count, LoginName = u.LoginName, Upgrade = upgrade, Items = items };
            foreach (var i in items)
            {
                basket.Price += i.Product.Price.Amount;
                basket.Discount += i.Product.Price.Discount;
                basket.TotalPrice += i.Product.Price.TotalPrice;
                basket.TotalPriceAfterVat += (long)i.Product.Price.TotalPriceAfterVat;
            }
            if (upgrade)
            {
                basket.Credit = Math.Min(UpgradeCredit(u), basket.TotalPriceAfterVat);
                basket.TotalPriceAfterVat -= basket.Credit;
            }
            Baskets.Add(basket);
            return null;
        }
    }
}
