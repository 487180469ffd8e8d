/*
 * A singleton runs two async fetches from the server: the main list of plans, add-ons and top-ups,
 * and the list of upgrade options. Each fetch calls Services with the credentials held in
 * ServiceList and deserializes the JSON payload. It turns every entry that has a Price into a view
 * model through the ServiceList helpers, sorts the lists, and stores them in ServiceList's static
 * fields, where the screens read them. The method returns nothing, so callers read the results
 * from ServiceList afterwards. Each fetch has its own static run flag, set on entry and cleared in
 * a finally block, so a fetch in progress can be detected. ServiceList.context, loginName and pass
 * must be set before either fetch is called.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Newtonsoft.Json;

namespace Alridor.Classes
{
    public sealed class ServiceData
    {
        static readonly object _syncLock = new object();

        /// <summary>
        /// The field is volatile so that a thread passing the unlocked null check in Instance sees
        /// a fully constructed object.
        /// </summary>
        static volatile ServiceData _instance;

        ServiceData()
        {
        }

        public static ServiceData Instance
        {
            get
            {
                // This is double-checked locking. The outer check skips the lock once the instance
                // exists. The inner check stops two threads that both saw null from each creating
                // an instance.
                if (_instance == null)
                {
                    lock (_syncLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new ServiceData();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// The flag is static and shared by every caller. Reads take no lock and rely on volatile.
        /// Writes take _syncLock, the same lock Instance uses when it creates the singleton.
        /// </summary>
        static volatile bool GetServiceRun = false;
        public bool GetServiceRunState()
        {
            return GetServiceRun;
        }
        public void SetServiceRunState(bool state)
        {
            lock (_syncLock)
            {
                GetServiceRun = state;
            }
        }
    
        /// <summary>
        /// The upgrade fetch has its own flag and lock, so the main fetch and the upgrade fetch are
        /// tracked separately and never wait on each other's lock.
        /// </summary>
        static volatile bool GetUpgradeServiceRun = false;
        static readonly object _syncLockUpgradeService = new object();
        public bool GetUpgradeServiceRunState()
        {
            return GetUpgradeServiceRun;
        }
        public void SetUpgradeServiceRunState(bool state)
        {
            lock (_syncLockUpgradeService)
            {
                GetUpgradeServiceRun = state;
            }
        }

        /// <summary>
        /// The results land in ServiceList's static fields: serviceResult, listBoltOn, listService,
        /// listTopUp, listAllBoltOn, listAllTopUp, currentService, updateTime and
        /// serviceResultLastMessage. Nothing is returned.
        /// </summary>
        public async Task GetServiceDataFromServerAsync()
        {
            // The flag is raised before the first await, so a caller that checks it right after
            // starting the task already sees the fetch as running.
            SetServiceRunState(true);

            try
            {
                Services s = new Services();
                System.Json.JsonValue json;
                // Every output is cleared first, so a failed or empty response leaves null rather
                // than the previous result. Readers must treat null as "no data".
                ServiceList.serviceResult = null;
                ServiceList.listBoltOn = null;
                ServiceList.listService = null;
                ServiceList.listTopUp = null;
                ServiceList.listAllBoltOn = null;
                ServiceList.currentService = null;
                ServiceList.listAllTopUp = null;
                try
                {
                    // Any exception from the call, network or otherwise, is caught here and turned
                    // into a null json with an error message.
                    json = await s.GetServices(ServiceList.context.Resources.GetString(Resource.String.ApiMethod_GetServices), ServiceList.loginName, ServiceList.pass);
                }
                catch (System.Exception)
                {
                    json = null;
                    ServiceList.serviceResultLastMessage = "خطا در دریافت اطلاعات سرویسها از سرور";
                }
                // Quotes and braces are stripped before the blank check, so a payload of {} or ""
                // counts as no data and leaves every list null.
                if (json != null && !string.IsNullOrWhiteSpace(json.ToString().Replace("\"", "").Replace("{", "").Replace("}", "")))
                {
                    // The JsonValue is cast to string and that text is parsed into ServiceResult.
                    // A malformed payload throws out of this method; the finally block still
                    // clears the run flag.
                    ServiceList.serviceResult = JsonConvert.DeserializeObject<ServiceResult>((string)json);

                    ServiceList.serviceResultLastMessage = "";
                    // updateTime only moves forward when a non-empty payload is received.
                    ServiceList.updateTime = System.DateTime.Now;

                    if (ServiceList.serviceResult.BoltOns != null && ServiceList.serviceResult.BoltOns.Any())
                    {
                        ServiceList.listBoltOn = null;
                        foreach (BoltOn item in ServiceList.serviceResult.BoltOns)
                        {
                            // Entries with no Price are skipped, and so are entries whose view
                            // model comes back null. The list is created only when the first entry
                            // is accepted.
                            if (item.Price != null)
                            {
                                BoltOnViewModel boltOnViewModel = ServiceList.GetBoltOnViewModel(item);
                                if (boltOnViewModel != null)
                                {
                                    if (ServiceList.listBoltOn == null)
                                        ServiceList.listBoltOn = new List<BoltOnViewModel>();

                                    ServiceList.listBoltOn.Add(boltOnViewModel);
                                }
                            }
                        }

                        // Two full OrderByDescending calls are chained, not ThenBy. Priority alone
                        // sets the order, and because LINQ sorting is stable, entries with equal
                        // Priority keep promotions ahead of the others.
                        ServiceList.listBoltOn = ServiceList.listBoltOn?.OrderByDescending(b => b.Price.IsPromotion).OrderByDescending(b => b.Priority).ToList();
                        // The enable flag depends only on whether the server sent any bolt-ons,
                        // not on how many of them survived the Price filter.
                        ServiceList.setIsBoltonEnable(true);
                    }
                    else
                        ServiceList.setIsBoltonEnable(false);

                    if (ServiceList.serviceResult.Services != null && ServiceList.serviceResult.Services.Any())
                    {
                        ServiceList.listService = null;
                        foreach (ServiceSpec item in ServiceList.serviceResult.Services)
                        {
                            if (item.Price != null)
                            {
                                ServiceViewModel serviceViewModel = ServiceList.GetServiceViewModel(item);
                                if (serviceViewModel != null)
                                {
                                    if (ServiceList.listService == null)
                                        ServiceList.listService = new List<ServiceViewModel>();

                                    ServiceList.listService.Add(serviceViewModel);
                                }
                            }
                        }

                        // Non-promotions sort first (false before true), then by ascending
                        // Priority, then by descending SortOrder, then by cheaper Price. For
                        // example, two non-promotion plans with Priority 1 and SortOrder 5 and 2
                        // are ordered SortOrder 5 first.
                        ServiceList.listService = ServiceList.listService?.OrderBy(b => b.Price.IsPromotion).ThenBy(b => b.Priority).ThenByDescending(b => b.SortOrder).ThenBy(b => b.Price.Price).ToList();
                    }

                    if (ServiceList.serviceResult.TopUps != null && ServiceList.serviceResult.TopUps.Any())
                    {
                        ServiceList.listTopUp = null;
                        foreach (TopUp item in ServiceList.serviceResult.TopUps)
                        {
                            if (item.Price != null)
                            {
                                TopUpViewModel topUpViewModel = ServiceList.GetTopUpViewModel(item);
                                if (topUpViewModel != null)
                                {
                                    if (ServiceList.listTopUp == null)
                                        ServiceList.listTopUp = new List<TopUpViewModel>();

                                    ServiceList.listTopUp.Add(topUpViewModel);
                                }
                            }
                        }

                        // Top-ups get the same stable double sort as bolt-ons: Priority decides,
                        // and within equal Priority promotions come first.
                        ServiceList.listTopUp = ServiceList.listTopUp?.OrderByDescending(b => b.Price.IsPromotion).OrderByDescending(b => b.Priority).ToList();
                    }

                    // AllBoltOns and AllTopUps go through the same Price and null filtering but
                    // are not sorted, so they keep the server's order.
                    if (ServiceList.serviceResult.AllBoltOns != null && ServiceList.serviceResult.AllBoltOns.Any())
                    {
                        ServiceList.listAllBoltOn = null;
                        foreach (BoltOn item in ServiceList.serviceResult.AllBoltOns)
                        {
                            if (item.Price != null)
                            {
                                BoltOnViewModel boltOnViewModel = ServiceList.GetBoltOnViewModel(item);
                                if (boltOnViewModel != null)
                                {
                                    if (ServiceList.listAllBoltOn == null)
                                        ServiceList.listAllBoltOn = new List<BoltOnViewModel>();

                                    ServiceList.listAllBoltOn.Add(boltOnViewModel);
                                }
                            }
                        }
                    }

                    if (ServiceList.serviceResult.AllTopUps != null && ServiceList.serviceResult.AllTopUps.Any())
                    {
                        ServiceList.listAllTopUp = null;
                        foreach (TopUp item in ServiceList.serviceResult.AllTopUps)
                        {
                            if (item.Price != null)
                            {
                                TopUpViewModel topUpViewModel = ServiceList.GetTopUpViewModel(item);
                                if (topUpViewModel != null)
                                {
                                    if (ServiceList.listAllTopUp == null)
                                        ServiceList.listAllTopUp = new List<TopUpViewModel>();

                                    ServiceList.listAllTopUp.Add(topUpViewModel);
                                }
                            }
                        }
                    }

                    // Unlike the lists, the current service is converted without checking its
                    // Price first.
                    if (ServiceList.serviceResult.CurrentService != null)
                        ServiceList.currentService = ServiceList.GetServiceViewModel(ServiceList.serviceResult.CurrentService);
                }
                else
                    ServiceList.serviceResultLastMessage = "اطلاعاتی از سرور دریافت نشد.";
            }
            finally
            {
                SetServiceRunState(false);
            }
        }

        /// <summary>
        /// This method follows the same pattern as the main fetch but writes only
        /// listUpgradeService, listUpgradeServiceUpdateTime, upgradeServiceCredit and
        /// upgradeServiceResultLastMessage. It uses its own run flag.
        /// </summary>
        public async Task GetUpgradeServiceDataFromServerAsync()
        {
            SetUpgradeServiceRunState(true);

            try
            {
                Services s = new Services();
                System.Json.JsonValue json;
                
                // Only the list is cleared. upgradeServiceCredit keeps its last value until a
                // response that contains services replaces it.
                ServiceList.listUpgradeService = null;
                try
                {
                    json = await s.GetUpgradeService(ServiceList.context.Resources.GetString(Resource.String.ApiMethod_GetUpgradeService), ServiceList.loginName, ServiceList.pass);
                }
                catch (System.Exception)
                {
                    json = null;
                    ServiceList.upgradeServiceResultLastMessage = "خطا در دریافت اطلاعات سرویسهای قابل ارتقاء از سرور";
                }

                // As in the main fetch, a payload that is blank once quotes and braces are
                // stripped is treated as no data.
                if (json != null && !string.IsNullOrWhiteSpace(json.ToString().Replace("\"", "").Replace("{", "").Replace("}", "")))
                {
                    UpgradeServiceResult upgradeServiceResult = JsonConvert.DeserializeObject<UpgradeServiceResult>((string)json);

                    ServiceList.upgradeServiceResultLastMessage = "";
                    ServiceList.listUpgradeServiceUpdateTime = System.DateTime.Now;

                    if (upgradeServiceResult.Services != null && upgradeServiceResult.Services.Any())
                    {
                        foreach (ServiceSpec item in upgradeServiceResult.Services)
                        {
                            if (item.Price != null)
                            {
                                ServiceViewModel serviceViewModel = ServiceList.GetServiceViewModel(item);
                                if (serviceViewModel != null)
                                {
                                    if (ServiceList.listUpgradeService == null)
                                        ServiceList.listUpgradeService = new List<ServiceViewModel>();

                                    ServiceList.listUpgradeService.Add(serviceViewModel);
                                }
                            }
                        }

                        // Upgrade options use the same four-key order as listService:
                        // non-promotions first, then ascending Priority, descending SortOrder and
                        // ascending Price.
                        ServiceList.listUpgradeService = ServiceList.listUpgradeService?.OrderBy(b => b.Price.IsPromotion).ThenBy(b => b.Priority).ThenByDescending(b => b.SortOrder).ThenBy(b => b.Price.Price).ToList();

                        // The credit is stored only when the response listed at least one service.
                        ServiceList.upgradeServiceCredit = upgradeServiceResult.Credit;
                    }

                    // This check runs after the success message was cleared. It catches both an
                    // empty Services array and one whose entries were all filtered out, and sets
                    // the "no upgrade list" message in either case.
                    if (ServiceList.listUpgradeService == null || !ServiceList.listUpgradeService.Any())
                        ServiceList.upgradeServiceResultLastMessage = "لیست سرویسهای قابل ارتقاء موجود نیست.";
                }
                else
                    ServiceList.upgradeServiceResultLastMessage = "اطلاعاتی از سرور دریافت نشد.";
            }
            finally
            {
                // The finally block clears the flag even when deserialization throws, so a failed
                // fetch never leaves the upgrade flag stuck at true.
                SetUpgradeServiceRunState(false);
            }
        }
    }
}
