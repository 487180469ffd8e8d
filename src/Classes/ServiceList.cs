/*
 * Keeps the app's catalogue of services, bolt-ons, top-ups, the current service and the user state
 * in static fields, and serves them through awaitable getters. Each getter first waits for any
 * running refresh, returns the cached value while its timestamp is fresh, and otherwise asks the
 * ServiceData or UserStateData singleton to fetch before reading the static field again. Converter
 * methods turn server product records into view models, parsing speed, time, traffic and image
 * values. Promotion and banner builders combine promoted catalogue items with free gifts and
 * adverts fetched over HTTP. A saved-accounts list is kept as JSON in shared preferences, and
 * ResetServiceList clears the static state so that the next getter fetches again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FFImageLoading;
using System.Threading;
using System.Net.Http;
using System.Json;
using System.Net.NetworkInformation;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Net;
using Newtonsoft.Json;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace Alridor.Classes
{
  public static class ServiceList
  {

    public static ServiceResult serviceResult = null;
    /// <summary>
    /// updateTime stamps the catalogue data (services, bolt-ons, top-ups, current service) and
    /// userStateUpdateTime stamps the user state. DateTime.MinValue, set here and by
    /// ResetServiceList, makes every freshness check fail, so the next getter fetches.
    /// </summary>
    public static DateTime updateTime = DateTime.MinValue;
    public static DateTime userStateUpdateTime = DateTime.MinValue;
    /// <summary>
    /// Cache lifetimes, in hours for the catalogue and the promotion and banner lists and in
    /// minutes for the user state. A value counts as fresh while its timestamp plus this span is
    /// not earlier than DateTime.Now.
    /// </summary>
    static int cacheTimeHour = 3;
    static int promotionCacheTimeHour = 3;
    static int userStateCacheTimeMinute = 15;
    /// <summary>
    /// GetUserStateAsync blanks userStateServiceResultLastMessage whenever it serves a cached user
    /// state; ResetServiceList blanks both messages.
    /// </summary>
    public static string serviceResultLastMessage = "";
    public static string userStateServiceResultLastMessage = "";
    public static Context context = null;
    /// <summary>
    /// loginName and pass go with the free-gift request, and loginName alone with the banner
    /// request; ResetServiceList sets both to empty strings.
    /// </summary>
    public static string loginName = "";
    public static string pass = "";
    public static string customernameEncoded = "";
    /// <summary>
    /// listBoltOn, listService and listTopUp are the lists served to callers. listAllBoltOn is the
    /// full set that GetBoltonListAsync searches by id for service-specific bolt-ons.
    /// </summary>
    public static List<BoltOnViewModel> listBoltOn = null;
    public static List<ServiceViewModel> listService = null;
    public static List<TopUpViewModel> listTopUp = null;
    public static List<BoltOnViewModel> listAllBoltOn = null;
    public static ServiceViewModel currentService = null;
    public static List<TopUpViewModel> listAllTopUp = null;
    public static UserState userState = null;
    /// <summary>
    /// Both flags start true and ResetServiceList sets them back to true; getIsBoltonEnable also
    /// requires a non-empty listBoltOn.
    /// </summary>
    static bool isBoltonEnable = true;
    static bool isSandvineUser = true;
    /// <summary>
    /// Built promotion and banner lists, each with its own build time checked against
    /// promotionCacheTimeHour.
    /// </summary>
    static List<PromotionViewModel> listPromotion = null;
    static DateTime listPromotionUpdateTime = DateTime.MinValue;

    static List<PromotionViewModel> listBanner = null;
    static DateTime listBannerUpdateTime = DateTime.MinValue;

    /// <summary>
    /// Task.Run moves the polling wait in GetServiceListAsync onto a thread-pool thread, so its
    /// Thread.Sleep does not block the caller's thread.
    /// </summary>
    public static async Task<List<ServiceViewModel>> getServiceList()
    {
      return await Task.Run(() => GetServiceListAsync());
    }

    /// <summary>
    /// Returns only promoted services, ordered by Priority, then SortOrder, then iServiceSpeedKbps,
    /// each descending. A null or empty list comes back unchanged.
    /// </summary>
    public static async Task<List<ServiceViewModel>> getServicePromotionList()
    {
      List<ServiceViewModel> serviceList = await getServiceList();
      if (serviceList != null && serviceList.Any())
      {
        // ToList builds a new list, so the cached listService keeps its full contents and order.
        serviceList = serviceList.Where(s => s.Price != null && s.Price.IsPromotion)
                            .OrderByDescending(s => s.Priority)
                            .ThenByDescending(r => r.SortOrder)
                            .ThenByDescending(c => c.iServiceSpeedKbps)
                            .ToList();
      }
      return serviceList;
    }

    /// <summary>
    /// Polls every 100 ms until no service fetch is running, then serves listService while
    /// updateTime plus cacheTimeHour is not in the past. Otherwise it awaits the ServiceData fetch
    /// and returns listService as read afterwards, so the refreshed list reaches callers only
    /// through the shared field. Example: with updateTime at 09:00 and cacheTimeHour 3, a call at
    /// 11:59 returns the cached list and a call at 12:01 fetches.
    /// </summary>
    private static async Task<List<ServiceViewModel>> GetServiceListAsync()
    {
      ServiceData sd = ServiceData.Instance;
      while (sd.GetServiceRunState()) { Thread.Sleep(100); }
      if (listService != null && DateTime.Compare(updateTime.AddHours(cacheTimeHour), DateTime.Now) >= 0)
        return listService;
      // This test is the complement of the return above, so it holds on every path that reaches
      // it.
      if (listService == null || DateTime.Compare(updateTime.AddHours(cacheTimeHour), DateTime.Now) < 0)
      {
        await sd.GetServiceDataFromServerAsync();
      }
      return listService;
    }

    /// <summary>
    /// Upgrade offers use a separate four-minute window, with their own run state and timestamp,
    /// independent of updateTime.
    /// </summary>
    public static readonly int cacheTimeMinuteUpgradeService = 4;
    public static List<ServiceViewModel> listUpgradeService = null;
    public static DateTime listUpgradeServiceUpdateTime = DateTime.MinValue;
    public static int upgradeServiceCredit = 0;
    public static bool isUpgradeService = false;
    public static string upgradeServiceResultLastMessage = "";
    public static async Task<List<ServiceViewModel>> getUpgradeServiceList()
    {
      return await Task.Run(() => GetUpgradeServiceListAsync());
    }
    /// <summary>
    /// Same wait-then-cache pattern as GetServiceListAsync, but it uses GetUpgradeServiceRunState,
    /// listUpgradeServiceUpdateTime and cacheTimeMinuteUpgradeService minutes. After a fetch it
    /// returns listUpgradeService as it then stands.
    /// </summary>
    private static async Task<List<ServiceViewModel>> GetUpgradeServiceListAsync()
    {
      ServiceData sd = ServiceData.Instance;
      while (sd.GetUpgradeServiceRunState()) { Thread.Sleep(100); }
      if (listUpgradeService != null && DateTime.Compare(listUpgradeServiceUpdateTime.AddMinutes(cacheTimeMinuteUpgradeService), DateTime.Now) >= 0)
        return listUpgradeService;
      if (listUpgradeService == null || DateTime.Compare(listUpgradeServiceUpdateTime.AddMinutes(cacheTimeMinuteUpgradeService), DateTime.Now) < 0)
      {
        await sd.GetUpgradeServiceDataFromServerAsync();
      }
      return listUpgradeService;
    }

    public static async Task<List<BoltOnViewModel>> getBoltonList()
    {
      return await Task.Run(() => GetBoltonListAsync());
    }

    /// <summary>
    /// Promoted bolt-ons ordered by Priority, then SortOrder, both descending; unlike the service
    /// variant there is no speed tie-break.
    /// </summary>
    public static async Task<List<BoltOnViewModel>> getBoltonPromotionList()
    {
      var boltonList = await getBoltonList();
      if (boltonList != null && boltonList.Any())
      {
        boltonList = boltonList.Where(s => s.Price != null && s.Price.IsPromotion)
                            .OrderByDescending(s => s.Priority)
                            .ThenByDescending(r => r.SortOrder)
                            .ToList();
      }
      return boltonList;
    }

    /// <summary>
    /// With a selected service and a user state that is missing or NoContract, only the bolt-ons
    /// listed on that service are returned, looked up in listAllBoltOn; otherwise the general
    /// cached listBoltOn is used.
    /// </summary>
    private static async Task<List<BoltOnViewModel>> GetBoltonListAsync()
    {
      // The user state is awaited even when no service is selected, and that call can start its
      // own server fetch.
      ServiceViewModel service = ShoppingCartData.getSelectedService();
      UserState us = await ServiceList.getUserState();
      if (service != null)
      {
        if (us == null || us.Status == (int)Enums.TypeUserStateStatus.NoContract)
        {
          // A selected service with no BoltOnIds yields null rather than falling back to the
          // general list.
          if (service.BoltOnIds != null && service.BoltOnIds.Any())
          {
            List<BoltOnViewModel> listBolOnExclusive = null;
            // Ids are taken in the service's order and ids missing from listAllBoltOn are skipped;
            // if none match, the result is null rather than an empty list. Example: BoltOnIds [5,
            // 9] with only 9 present gives a one-item list.
            foreach (int boltonId in service.BoltOnIds)
            {
              // listAllBoltOn must already be loaded here, because this branch neither waits for
              // nor starts a fetch.
              BoltOnViewModel bolt = listAllBoltOn.FirstOrDefault(b => b.Id == boltonId);
              if (bolt != null)
              {
                if (listBolOnExclusive == null)
                  listBolOnExclusive = new List<BoltOnViewModel>();
                listBolOnExclusive.Add(bolt);
              }
            }
            return listBolOnExclusive;
          }
          else
            return null;
        }
      }

      ServiceData sd = ServiceData.Instance;
      while (sd.GetServiceRunState()) { Thread.Sleep(100); }
      // Within the window, a null or empty listBoltOn is not served here. It falls through, and
      // because the refresh below only runs once the window has expired, the same empty value is
      // returned without a fetch.
      if (DateTime.Compare(updateTime.AddHours(cacheTimeHour), DateTime.Now) >= 0 && listBoltOn != null && listBoltOn.Any())
        return listBoltOn;
      if (DateTime.Compare(updateTime.AddHours(cacheTimeHour), DateTime.Now) < 0)
      {
        await sd.GetServiceDataFromServerAsync();
      }

      return listBoltOn;
    }

    public static async Task<List<TopUpViewModel>> getTopUpList()
    {
      return await Task.Run(() => GetTopUpListAsync());
    }

    /// <summary>
    /// Promoted top-ups, ordered by Priority and then SortOrder, both descending; a null or empty
    /// list is returned as is.
    /// </summary>
    public static async Task<List<TopUpViewModel>> getTopUpPromotionList()
    {
      var topUpList = await getTopUpList();
      if (topUpList != null && topUpList.Any())
      {
        topUpList = topUpList.Where(s => s.Price != null && s.Price.IsPromotion)
                            .OrderByDescending(s => s.Priority)
                            .ThenByDescending(r => r.SortOrder)
                            .ToList();
      }
      return topUpList;
    }

    private static async Task<List<TopUpViewModel>> GetTopUpListAsync()
    {
      ServiceData sd = ServiceData.Instance;
      while (sd.GetServiceRunState()) { Thread.Sleep(100); }

      // Unlike the service getter, this serves listTopUp within the window even when it is null,
      // and fetches only on expiry.
      if (DateTime.Compare(updateTime.AddHours(cacheTimeHour), DateTime.Now) >= 0)
        return listTopUp;
      if (DateTime.Compare(updateTime.AddHours(cacheTimeHour), DateTime.Now) < 0)
      {
        await sd.GetServiceDataFromServerAsync();
      }

      return listTopUp;
    }

    /// <summary>
    /// Clears the shared catalogue, user state, credentials, flags, promotion, banner and upgrade
    /// caches, and sets every timestamp to MinValue, so the next getter of each kind fetches again.
    /// customernameEncoded and upgradeServiceResultLastMessage keep their values.
    /// </summary>
    public static void ResetServiceList()
    {
      serviceResult = null;
      listBoltOn = null;
      listService = null;
      listTopUp = null;
      listAllBoltOn = null;
      currentService = null;
      listAllTopUp = null;
      serviceResultLastMessage = "";
      userStateServiceResultLastMessage = "";
      updateTime = DateTime.MinValue;
      userStateUpdateTime = DateTime.MinValue;
      context = null;
      loginName = "";
      pass = "";
      userState = null;
      isBoltonEnable = true;
      isSandvineUser = true;
      listPromotionUpdateTime = DateTime.MinValue;
      listPromotion = null;
      listBanner = null;
      listBannerUpdateTime = DateTime.MinValue;
      isUpgradeService = false;
      listUpgradeService = null;
      upgradeServiceCredit = 0;
      listUpgradeServiceUpdateTime = DateTime.MinValue;
    }

    /// <summary>
    /// Blanks the stored account list. GetUserList then sees it as empty and rebuilds one entry
    /// from the single saved login.
    /// </summary>
    public static void ResetUserList()
    {
      Utility util = new Utility();
      util.SaveToSharedPref("strUserList", string.Empty);
    }

    public static async Task<UserState> getUserState(bool live = false)
    {
      return await Task.Run(() => GetUserStateAsync(live));
    }

    /// <summary>
    /// Polls every 100 ms while a user-state fetch runs, and each pass forces live to false. A live
    /// request made during a running fetch is therefore served from the cache when that fetch
    /// leaves a fresh userState. Otherwise the cached value is used for userStateCacheTimeMinute
    /// minutes unless live is true, and a fetch through UserStateData is awaited before userState
    /// is read again.
    /// </summary>
    private static async Task<UserState> GetUserStateAsync(bool live = false)
    {
      UserStateData usd = UserStateData.Instance;
      while (usd.GetUserStateRun()) { Thread.Sleep(100); live = false; }
      if (userState != null && DateTime.Compare(userStateUpdateTime.AddMinutes(userStateCacheTimeMinute), DateTime.Now) >= 0 && !live)
      {
        userStateServiceResultLastMessage = "";
        return userState;
      }
      // Reached only when the cache test above failed, so this test always holds here and the
      // fetch always runs.
      if (userState == null || DateTime.Compare(userStateUpdateTime.AddMinutes(userStateCacheTimeMinute), DateTime.Now) < 0
        || live)
      {
        await usd.GetUserStateDataFromServerAsync();
      }
      return userState;
    }

    /// <summary>
    /// Reports false whenever listBoltOn is null or empty, whatever isBoltonEnable holds.
    /// </summary>
    public static bool getIsBoltonEnable()
    {
      if (listBoltOn == null || !listBoltOn.Any())
        return false;
      return isBoltonEnable;
    }

    public static void setIsBoltonEnable(bool state)
    {
      isBoltonEnable = state;
    }

    public static bool getIsSandvineUser()
    {
      return isSandvineUser;
    }
    public static void setIsSandvineUser(bool state)
    {
      isSandvineUser = state;
    }

    /// <summary>
    /// Returns the text from the first "http" that follows a double quote, up to and including the
    /// next ".png". Returns an empty string when the input is blank or either marker is missing.
    /// </summary>
    public static string ExtractImagePath(string str)
    {
      string retVal = "";
      if (string.IsNullOrWhiteSpace(str))
        return retVal;

      int nStart = str.IndexOf("\"http");
      if (nStart < 0)
        return retVal;

      int nEnd = str.IndexOf(".png", nStart);
      if (nEnd < 0)
        return retVal;

      // Length is (nEnd + 4) - (nStart + 1), so the four characters of ".png" are kept; only the
      // first "\"http" and the first ".png" after it are used.
      return str.Substring(nStart + 1, nEnd - nStart + 3);
    }

    /// <summary>
    /// Copies the shared fields of a ServiceSpec and derives display values from its
    /// Specifications, keyed by SpecificationId; a null input returns null. Any exception is
    /// swallowed and the partly filled model is returned: for example, a null Title throws at
    /// TrimEnd and leaves every field after it unset.
    /// </summary>
    public static ServiceViewModel GetServiceViewModel(ServiceSpec svc)
    {
      ServiceViewModel s = null;
      if (svc == null)
        return s;
      try
      {
        s = new ServiceViewModel();
        s.BoltOnIds = svc.BoltOnIds;
        s.Code = svc.Code;
        s.Description = svc.Description;
        s.Id = svc.Id;
        s.Legacy = svc.Legacy;
        s.Price = svc.Price;
        s.Priority = svc.Priority;
        s.Properties = svc.Properties;
        s.SortOrder = svc.SortOrder;
        s.Title = svc.Title.TrimEnd('\r', '\n');
        s.TopUpIds = svc.TopUpIds;
        s.Specifications = svc.Specifications;
        s.WorkflowId = svc.WorkflowId;
        s.SecondaryCode = svc.SecondaryCode;

        // Defaults used when an entry is absent: a speed unit of "-" and empty speed, time and
        // traffic texts, which also feed CaptionTitle.
        var speedUnit = "-";
        var ServiceSpeed = "";
        var ServiceTime = "";
        var ServiceTraffic = "";
        if (svc.Specifications != null && svc.Specifications.Any())
        {
          if (svc.Specifications.Any(r => r.SpecificationId == 2))
          {
            var aServiceTime = svc.Specifications.FirstOrDefault(r => r.SpecificationId == 2);
            if (aServiceTime != null)
            {
              ServiceTime = aServiceTime.ValueDescription;

              s.ServiceTime = aServiceTime.ValueDescription;
              int h = 0;
              // Strips M and Y and parses the rest as a count, and a value containing Y is stored
              // as months. Example: "2Y" gives 24 and "6M" gives 6; an unparsable or zero value
              // leaves iServiceTimeMonth unset.
              int.TryParse(aServiceTime.Value.ToUpper().Replace("M", "").Replace("Y", "").Trim(),out h);
              if (h > 0 && aServiceTime.Value.ToUpper().Contains("Y"))
                s.iServiceTimeMonth = (h * 12);
              else if (h > 0)
                s.iServiceTimeMonth = h;
            }
          }
          if (svc.Specifications.Any(r => r.SpecificationId == 3))
          {
            var aServiceTraffic = svc.Specifications.FirstOrDefault(r => r.SpecificationId == 3);
            if (aServiceTraffic != null)
            {
              ServiceTraffic = aServiceTraffic.ValueDescription;
              s.ServiceTraffic = ServiceTraffic;
              // h starts at -1, so "UNLIMITED" or "1000000" sets UnlimitedService and stores -1 in
              // iServiceTraffic. Other values have G stripped before parsing: "50G" gives 50, and
              // a failed parse gives 0.
              int h = -1;
              if (aServiceTraffic.Value.ToUpper().Trim() == "UNLIMITED" ||
                aServiceTraffic.Value.ToUpper().Trim() == "1000000")
                s.UnlimitedService = true;
              else
                int.TryParse(aServiceTraffic.Value.ToUpper().Replace("G", "").Trim(), out h);
              s.iServiceTraffic = h;
            }
          }
          if (svc.Specifications.Any(r => r.SpecificationId == 1))
          {
            var aServiceSpeed = svc.Specifications.FirstOrDefault(r => r.SpecificationId == 1);
            if (aServiceSpeed != null)
            {
              ServiceSpeed = aServiceSpeed.ValueDescription;
              // Removes a kbps or mbps suffix (ToLower makes this case-insensitive) and parses the
              // rest. iServiceSpeed and iServiceSpeedKbps both receive that number, and the unit
              // label becomes "Kbps" whenever this entry exists. Example: "512Kbps" gives 512, and
              // a failed parse gives 0.
              var value = aServiceSpeed.Value.ToLower().Replace("kbps", "").Replace("mbps", "").Trim();
              int h = 0;
              int.TryParse(value, out h);
             
              speedUnit = "Kbps";
              s.iServiceSpeed = h;
              s.iServiceSpeedKbps = h;
            }
          }
          if (svc.Specifications.Any(r => r.SpecificationId == 25))
          {
            var aDirectRoute = svc.Specifications.FirstOrDefault(r => r.SpecificationId == 25);
            if (aDirectRoute != null)
            {
              // Any value containing the character 1 sets onlineGameService, so "1" and "10" both
              // count as true.
              if (aDirectRoute.Value.Contains("1"))
                s.onlineGameService = true;
              else
                s.onlineGameService = false;
            }
          }
        }

        s.ServiceSpeed = ServiceSpeed;
        s.ServiceSpeedUnit = speedUnit;

        // The caption joins a fixed prefix with the speed, time and traffic texts, separated by
        // spaces; a missing part leaves an extra space.
        s.CaptionTitle = string.Format("سرویس {0} {1} {2}", ServiceSpeed, ServiceTime, ServiceTraffic);

        // ServiceTotalPrice falls back to 0 without a Price, and the promotion filters, which
        // require Price, skip such services.
        if (svc.Price != null)
          s.ServiceTotalPrice = svc.Price.TotalPrice;
        else
          s.ServiceTotalPrice = 0;

        // get image path
        if (svc.Properties != null)
        {
          s.ImagePath = ExtractImagePath(svc.Properties);
        }
      }
      catch (Exception e)
      {

      }

      return s;
    }

    /// <summary>
    /// Bolt-on version of the converter. It copies the fields, takes BoltonTypeTitle from the entry
    /// with SpecificationId 6 and the image path from Properties. Like the service converter, it
    /// returns null for null input and a partly filled model if a step throws.
    /// </summary>
    public static BoltOnViewModel GetBoltOnViewModel(BoltOn bolton)
    {
      BoltOnViewModel s = null;
      if (bolton == null)
        return s;
      try
      {
        s = new BoltOnViewModel();
        s.Code = bolton.Code;
        s.DeniedBoltOnIds = bolton.DeniedBoltOnIds;
        s.Description = bolton.Description;
        s.Id = bolton.Id;
        s.Legacy = bolton.Legacy;
        s.Price = bolton.Price;
        s.Priority = bolton.Priority;
        s.Properties = bolton.Properties;
        s.SortOrder = bolton.SortOrder;
        s.Title = bolton.Title.TrimEnd('\r', '\n');
        s.Specifications = bolton.Specifications;
        s.WorkflowId = bolton.WorkflowId;
        s.SecondaryCode = bolton.SecondaryCode;
        if (bolton.Specifications != null && bolton.Specifications.Any())
        {
          var boltonTypeTitle = bolton.Specifications.FirstOrDefault(r => r.SpecificationId == 6);
          if (boltonTypeTitle != null)
          {
            s.BoltonTypeTitle = boltonTypeTitle.ValueDescription;
          }
        }

        // get image path
        if (bolton.Properties != null)
        {
          s.ImagePath = ExtractImagePath(bolton.Properties);
        }
      }
      catch (Exception e)
      {

      }
      return s;
    }

    /// <summary>
    /// Returns null when the top-up or its Price is null, so a top-up model never lacks a price.
    /// ShortTitle comes from the ValueDescription of SpecificationId 7, while GiftCaption takes the
    /// raw Value of SpecificationId 34.
    /// </summary>
    public static TopUpViewModel GetTopUpViewModel(TopUp topUp)
    {
      TopUpViewModel s = null;
      if (topUp == null || topUp.Price == null)
        return s;
      try
      {
        s = new TopUpViewModel();
        s.Code = topUp.Code;
        s.Description = topUp.Description;
        s.Id = topUp.Id;
        s.Legacy = topUp.Legacy;
        s.Price = topUp.Price;
        s.Priority = topUp.Priority;
        s.Properties = topUp.Properties;
        s.SortOrder = topUp.SortOrder;
        s.Title = topUp.Title.TrimEnd('\r', '\n');
        s.Specifications = topUp.Specifications;
        s.WorkflowId = topUp.WorkflowId;
        s.SecondaryCode = topUp.SecondaryCode;
        if (topUp.Specifications != null && topUp.Specifications.Any())
        {
          var shortTitle = topUp.Specifications.FirstOrDefault(r => r.SpecificationId == 7);
          if (shortTitle != null)
          {
            s.ShortTitle = shortTitle.ValueDescription;
          }
          var giftCaption = topUp.Specifications.FirstOrDefault(r => r.SpecificationId == 34);
          if (giftCaption != null)
          {
            s.GiftCaption = giftCaption.Value;
          }
        }


        // get image path
        if (topUp.Properties != null)
        {
          s.ImagePath = ExtractImagePath(topUp.Properties);
        }


      }
      catch (Exception e)
      {

      }
      return s;
    }

    public static async Task<ServiceViewModel> getCurrentService()
    {
      return await Task.Run(() => GetCurrentServiceAsync());
    }

    /// <summary>
    /// Same wait and window as the catalogue getters; within the window, currentService is returned
    /// even when it is null.
    /// </summary>
    private static async Task<ServiceViewModel> GetCurrentServiceAsync()
    {
      ServiceData sd = ServiceData.Instance;
      while (sd.GetServiceRunState()) { Thread.Sleep(100); }
      if (DateTime.Compare(updateTime.AddHours(cacheTimeHour), DateTime.Now) >= 0)
        return currentService;
      if (DateTime.Compare(updateTime.AddHours(cacheTimeHour), DateTime.Now) < 0)
      {
        await sd.GetServiceDataFromServerAsync();
      }
      return currentService;
    }

    /// <summary>
    /// Clears both Selected and Denied on every cached bolt-on, undoing all selections and denials
    /// at once.
    /// </summary>
    public static void EnableAllBolton()
    {
      if (listBoltOn != null)
        listBoltOn.ForEach(b => { b.Selected = false; b.Denied = false; });
    }

    /// <summary>
    /// Negative ids are ignored, and listBoltOn must be non-null here. Only Selected is set; the
    /// Denied flags of other bolt-ons are not touched.
    /// </summary>
    public static void SelectBoltonById(int id)
    {
      if (id >= 0)
      {
        var currentBolton = listBoltOn.FirstOrDefault(b => b.Id == id);
        if (currentBolton != null)
          currentBolton.Selected = true;
      }
    }

    /// <summary>
    /// Clears Selected on the bolt-on and Denied on every other bolt-on listed in its
    /// DeniedBoltOnIds; ids not found in listBoltOn are skipped. Denied is cleared regardless of
    /// any other selected bolt-on that lists the same ids.
    /// </summary>
    public static void DeselectBoltonById(int id)
    {
      if (id >= 0)
      {
        var currentBolton = listBoltOn.FirstOrDefault(b => b.Id == id);
        if (currentBolton != null)
        {
          currentBolton.Selected = false;
          if (currentBolton.DeniedBoltOnIds != null && currentBolton.DeniedBoltOnIds.Any())
          {
            foreach (int bltn in currentBolton.DeniedBoltOnIds)
            {
              // Its own id is skipped, so a self-reference in DeniedBoltOnIds leaves its own flag
              // as it is.
              if (bltn != currentBolton.Id)
              {
                int index = listBoltOn.FindIndex(b => b.Id == bltn);
                if (index > -1)
                {
                  listBoltOn[index].Denied = false;
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Clears Selected on every cached service; a null list is left alone.
    /// </summary>
    public static void EnableAllService()
    {
      if (listService != null)
        listService.ForEach(s => { s.Selected = false; });
    }

    /// <summary>
    /// Builds up to four promoted catalogue cards, filled in order from bolt-ons, then top-ups,
    /// then services, and then appends free gifts and adverts when their URLs are non-blank. Each
    /// card gets a 1-based PromotionIndex that picks its image from imagePromotion, which must hold
    /// eight ids when smallWidth is false. Returns null when nothing is found; otherwise the list
    /// is also kept in listPromotion.
    /// </summary>
    public static async Task<List<PromotionViewModel>> GetPromotionList(bool smallWidth, int[] imagePromotion, string GetUserFreeGiftLink, string FreeGiftImageDir, string GetBannersServiceUrl, string AlriDorSite)
    {
      // Reuses the built list for promotionCacheTimeHour (3) hours, but only when it is non-empty,
      // so an empty result is rebuilt on every call.
      if (listPromotion != null && listPromotion.Any() && DateTime.Compare(listPromotionUpdateTime.AddHours(promotionCacheTimeHour), DateTime.Now) >= 0)
        return listPromotion;

      int maxPromotion = 4;

      int promotionIndex = 1;
      // listPromotion is emptied before the awaits below, so a call that arrives during the build
      // sees an empty list and builds again.
      listPromotion = new List<PromotionViewModel>();
      List<PromotionViewModel> retval = new List<PromotionViewModel>();
      // retval was just created, so this first test is always true.
      if (retval.Count() < maxPromotion)
      {
        // getBoltonList follows the selected-service rules of GetBoltonListAsync, so with a
        // selected service and no contract, only that service's bolt-ons can be promoted.
        List<BoltOnViewModel> listBolton = await getBoltonList();
        if (listBolton != null && listBolton.Any())
        {
          List<BoltOnViewModel> listBoltonSelected = listBolton.Where(s => s.Price != null && s.Price.IsPromotion)
                                                                  .OrderByDescending(s => s.Priority)
                                                                  .Take(maxPromotion - retval.Count())
                                                                  .ToList();
          if (listBoltonSelected != null)
          {
            foreach (BoltOnViewModel bltn in listBoltonSelected)
            {
              PromotionViewModel pr = new PromotionViewModel();
              pr.BannerId = bltn.Id;
              pr.Caption = bltn.Description;
              pr.Description = bltn.Description;
              if (bltn.Price.ValidationDate.HasValue)
                pr.EndDate = bltn.Price.ValidationDate;
              pr.FreeGiftId = bltn.Id;
              pr.Id = bltn.Id;
              // promotionIndex stays within 1 to 4 here, because the three Take calls together add
              // at most maxPromotion cards.
              pr.ImageId = GetPromotionImageId(promotionIndex, smallWidth, imagePromotion);
              pr.IsBolton = true;
              pr.IsGift = false;
              pr.IsPromotiom = false;
              pr.IsPromotiomTraffic = false;
              pr.IsService = false;
              pr.IsTopUp = false;
              pr.Link = "";
              pr.Price = bltn.Price;
              pr.ProductId = bltn.Id;
              pr.PromotionIndex = promotionIndex;
              pr.Title = bltn.Title;
              pr.Specifications = bltn.Specifications;
              pr.UnlimitedService = false;
              pr.WorkflowId = bltn.WorkflowId;
              pr.SecondaryCode = bltn.SecondaryCode;

              retval.Add(pr);
              promotionIndex++;
            }
          }
        }
      }

      // Each source takes what is left of maxPromotion: with 1 bolt-on added, top-ups take up to 3;
      // with 2 top-ups more, services take the last one.
      if (retval.Count() < maxPromotion)
      {
        List<TopUpViewModel> listTopUpAlltraffic = await getTopUpList();
        if (listTopUpAlltraffic != null && listTopUpAlltraffic.Any())
        {
          List<TopUpViewModel> listTopUpSelected = listTopUpAlltraffic.Where(s => s.Price != null && s.Price.IsPromotion)
                                                                       .OrderByDescending(s => s.Priority)
                                                                       .Take(maxPromotion - retval.Count())
                                                                       .ToList();
          if (listTopUpSelected != null)
          {
            foreach (TopUpViewModel tp in listTopUpSelected)
            {
              PromotionViewModel pr = new PromotionViewModel();
              pr.BannerId = tp.Id;
              pr.Caption = tp.Description;
              // Top-up cards use GiftCaption as Description, whereas the other kinds use
              // Description.
              pr.Description = tp.GiftCaption;
              if (tp.Price.ValidationDate.HasValue)
                pr.EndDate = tp.Price.ValidationDate;
              pr.FreeGiftId = tp.Id;
              pr.Id = tp.Id;
              pr.ImageId = GetPromotionImageId(promotionIndex, smallWidth, imagePromotion);
              pr.IsBolton = false;
              pr.IsGift = false;
              pr.IsPromotiom = false;
              pr.IsPromotiomTraffic = true;
              pr.IsService = false;
              pr.IsTopUp = true;
              pr.Link = "";
              pr.Price = tp.Price;
              pr.ProductId = tp.Id;
              pr.PromotionIndex = promotionIndex;
              pr.Title = tp.Title;
              pr.Specifications = tp.Specifications;
              pr.UnlimitedService = false;
              pr.WorkflowId = tp.WorkflowId;
              pr.SecondaryCode = tp.SecondaryCode;
              retval.Add(pr);

              promotionIndex++;
            }
          }
        }
      }

      if (retval.Count() < maxPromotion)
      {
        List<ServiceViewModel> listServiceModel = await getServiceList();
        if (listServiceModel != null && listServiceModel.Any())
        {
          List<ServiceViewModel> listServiceSelected = listServiceModel.Where(s => s.Price != null && s.Price.IsPromotion)
                                                                       .OrderByDescending(s => s.Priority)
                                                                       .Take(maxPromotion - retval.Count())
                                                                       .ToList();
          if (listServiceSelected != null)
          {
            foreach (ServiceViewModel sm in listServiceSelected)
            {
              PromotionViewModel pr = new PromotionViewModel();
              pr.BannerId = sm.Id;
              pr.Caption = sm.Description;
              pr.Description = sm.Description;
              if (sm.Price.ValidationDate.HasValue)
                pr.EndDate = sm.Price.ValidationDate;
              pr.FreeGiftId = sm.Id;
              pr.Id = sm.Id;
              pr.ImageId = GetPromotionImageId(promotionIndex, smallWidth, imagePromotion);
              pr.IsBolton = false;
              pr.IsGift = false;
              pr.IsPromotiom = true;
              pr.IsPromotiomTraffic = false;
              pr.IsService = true;
              pr.IsTopUp = false;
              pr.Link = "";
              pr.Price = sm.Price;
              pr.ProductId = sm.Id;
              pr.PromotionIndex = promotionIndex;
              pr.Title = sm.Title;
              pr.Specifications = sm.Specifications;
              pr.UnlimitedService = false;
              pr.WorkflowId = sm.WorkflowId;
              pr.SecondaryCode = sm.SecondaryCode;

              retval.Add(pr);
              promotionIndex++;
            }
          }
        }
      }

      // Gifts and adverts are added after the cap, so the final list can exceed four items, and
      // they are not given a PromotionIndex here.
      if (!string.IsNullOrWhiteSpace(GetUserFreeGiftLink))
      {
        List<PromotionViewModel> listGift = await GetFreeGiftFromServer(GetUserFreeGiftLink, smallWidth, FreeGiftImageDir);
        if (listGift != null && listGift.Any())
        {
          retval.AddRange(listGift);
        }
      }

      if (!string.IsNullOrWhiteSpace(GetBannersServiceUrl))
      {
        List<PromotionViewModel> listAdvertise = await GetAdvertiseFromServer(GetBannersServiceUrl, AlriDorSite, smallWidth);
        if (listAdvertise != null && listAdvertise.Any())
        {
          retval.AddRange(listAdvertise);
        }
      }

      listPromotionUpdateTime = DateTime.Now;
      // An empty result returns null rather than an empty list, and listPromotion stays empty.
      if (retval.Any())
      {
        listPromotion.AddRange(retval);
        return retval;
      }
      else
        return null;
    }

    /// <summary>
    /// Same cache rule as GetPromotionList, with its own list and timestamp, but it uses only gifts
    /// and adverts, and the URLs are passed on without a blank check. Returns null when both
    /// sources give nothing.
    /// </summary>
    public static async Task<List<PromotionViewModel>> GetBannerList(bool smallWidth, string GetUserFreeGiftLink, string FreeGiftImageDir, string GetBannersServiceUrl, string AlriDorSite)
    {
      if (listBanner != null && listBanner.Any() && DateTime.Compare(listBannerUpdateTime.AddHours(promotionCacheTimeHour), DateTime.Now) >= 0)
        return listBanner;
      listBanner = new List<PromotionViewModel>();
      List<PromotionViewModel> retval = new List<PromotionViewModel>();

      List<PromotionViewModel> listGift = await GetFreeGiftFromServer(GetUserFreeGiftLink, smallWidth,FreeGiftImageDir);
      if (listGift != null && listGift.Any())
      {
        retval.AddRange(listGift);
      }

      List<PromotionViewModel> listAdvertise = await GetAdvertiseFromServer(GetBannersServiceUrl, AlriDorSite, smallWidth);
      if (listAdvertise != null && listAdvertise.Any())
      {
        retval.AddRange(listAdvertise);
      }

      listBannerUpdateTime = DateTime.Now;
      if (retval.Any())
      {
        listBanner.AddRange(retval);
        return retval;
      }
      else
        return null;
    }

    /// <summary>
    /// Maps any index to a slot from 0 to 3, treating values below 1 as 1. It uses the first four
    /// entries for small screens and the next four otherwise. Example: index 6 gives slot 1, so
    /// entry 1 or entry 5.
    /// </summary>
    static string GetPromotionImageLink(int index, bool smallWidthScreen, string[] imagePromotion)
    {
      if (index < 1)
        index = 1;
      index = (index - 1) % 4;
      if (!smallWidthScreen)
        return imagePromotion[index + 4];
      else
        return imagePromotion[index];
    }

    /// <summary>
    /// Every case uses the same formula: index 1-4 picks entries 0-3 for small screens and entries
    /// 4-7 otherwise, so index 2 on a wide screen reads entry 5. Other index values go through
    /// default with the same arithmetic and no wrap-around.
    /// </summary>
    static int GetPromotionImageId(int index, bool smallWidthScreen, int[] imagePromotion)
    {
      switch (index)
      {
        case 1:
          {
            return smallWidthScreen ? imagePromotion[index - 1] : imagePromotion[index + 3];
          }
        case 2:
          {
            return smallWidthScreen ? imagePromotion[index - 1] : imagePromotion[index + 3];
          }
        case 3:
          {
            return smallWidthScreen ? imagePromotion[index - 1] : imagePromotion[index + 3];
          }
        case 4:
          {
            return smallWidthScreen ? imagePromotion[index - 1] : imagePromotion[index + 3];
          }
        default:
          {
            return smallWidthScreen ? imagePromotion[index - 1] : imagePromotion[index + 3];
          }
      }
    }
    /// <summary>
    /// A failed request is treated as no data. Only entries that have a FreeGiftId are used, and
    /// the loop stops at the fourth. SmallImageName is optional; the other fields are read without
    /// a key check.
    /// </summary>
    private static async Task<List<PromotionViewModel>> GetFreeGiftFromServer(string GetUserFreeGiftLink, bool smallWidth, string FreeGiftImageDir)
    {
      Services sr = new Services();
      List<FreeGiftViewModel> listFreeGift = new List<FreeGiftViewModel>();
      JsonValue jsonDoc;
      try
      {
        jsonDoc = await sr.GetUserFreeGift(GetUserFreeGiftLink, loginName, pass);
      }
      catch { jsonDoc = null; }
      if (jsonDoc != null && jsonDoc.Count > 0)
      {
        int count = 0;
        for (int i = 0; i < jsonDoc.Count; i++)
        {
          FreeGiftViewModel fgvm = new FreeGiftViewModel();
          if (jsonDoc[i].ContainsKey("FreeGiftId"))
          {
            fgvm.FreeGiftId = (int)jsonDoc[i]["FreeGiftId"];
            fgvm.CaptionTitle = (string)jsonDoc[i]["CaptionTitle"];
            fgvm.CaptionSubTitle = (string)jsonDoc[i]["CaptionSubTitle"];
            fgvm.ImageName = (string)jsonDoc[i]["ImageName"];
            if (jsonDoc[i].ContainsKey("SmallImageName"))
            {
              fgvm.SmallImageName = (string)jsonDoc[i]["SmallImageName"];
            }
            listFreeGift.Add(fgvm);
            count++;
            if (count >= 4)
              break;
          }
        }
      }

      List<PromotionViewModel> listRetval = new List<PromotionViewModel>();
      foreach (FreeGiftViewModel fgm in listFreeGift)
      {
        // Image is FreeGiftImageDir plus SmallImageName on small screens when that name is
        // non-blank; otherwise it is FreeGiftImageDir plus ImageName.
        listRetval.Add(new PromotionViewModel()
        {
          BannerId = fgm.FreeGiftId,
          Caption = "Gift",
          FreeGiftId = fgm.FreeGiftId,
          Image = (smallWidth && (!string.IsNullOrWhiteSpace(fgm.SmallImageName)) ?
                  FreeGiftImageDir + fgm.SmallImageName :
                  FreeGiftImageDir + fgm.ImageName),
          IsGift = true,
          IsPromotiom = false,
          Title = fgm.CaptionTitle,
          ProductId = 0,
          Id = 0,
          IsBolton = false,
          IsPromotiomTraffic = false,
          IsTopUp = false
        });
      }
      return listRetval;
    }

    /// <summary>
    /// A failed request is caught inside and returns an empty list. A failure while reading any
    /// entry lands in the outer catch before any card is built, so one malformed entry yields an
    /// empty list. Adverts are marked with Id and BannerId -1 and take ImageSmall or Image
    /// according to screen width.
    /// </summary>
    private static async Task<List<PromotionViewModel>> GetAdvertiseFromServer(string GetBannersServiceUrl, string AlriDorSite, bool smallWidth)
    {
      List<PromotionViewModel> listAdvertise = new List<PromotionViewModel>();
      try
      {
        JsonValue jsonDoc;
        Services rs = new Services();
        try
        {
          jsonDoc = await rs.GetBanners(GetBannersServiceUrl, loginName);
        }
        catch { jsonDoc = null; }

        if (jsonDoc == null || jsonDoc.Count == 0)
          return listAdvertise;

        List<BannerViewModel> tmpList = new List<BannerViewModel>();
        int rcount = jsonDoc.Count;
        for (int i = 0; i < rcount; i++)
        {
          BannerViewModel r = new BannerViewModel();
          r.Id = (int)jsonDoc[i]["Id"];
          r.Image = (string)jsonDoc[i]["Image"];
          r.ImageSmall = (string)jsonDoc[i]["ImageSmall"];
          r.Link = (string)jsonDoc[i]["Link"];
          r.Title = (string)jsonDoc[i]["Title"];
          tmpList.Add(r);
        }

        foreach (BannerViewModel r in tmpList)
        {
          string src;
          if (smallWidth)
            src = r.ImageSmall;
          else
            src = r.Image;
          listAdvertise.Add(new PromotionViewModel()
          {
            BannerId = -1,
            Caption = "News",
            Image = src,
            IsGift = false,
            IsPromotiom = false,
            Title = "Advertise",
            Link = r.Link,
            ProductId = 0,
            FreeGiftId = 0,
            Id = -1,
            IsBolton = false,
            IsPromotiomTraffic = false,
            IsTopUp = false
          });
        }

      }
      catch (Exception)
      {

      }
      return listAdvertise;
    }

    /// <summary>
    /// Adds or updates an account in the JSON list stored under strUserList, keyed by exact,
    /// case-sensitive LoginName; an existing entry gets the new EncPass and UserName. Input without
    /// a login name or EncPass is ignored. Stored text that fails to deserialize is replaced by an
    /// empty list, so the save drops the old entries. UserListChanged is set to true after each
    /// save.
    /// </summary>
    public static void AddNewUser(UserList newUser)
    {
      if (newUser != null && !string.IsNullOrWhiteSpace(newUser.LoginName) && !string.IsNullOrWhiteSpace(newUser.EncPass))
      {
        Utility util = new Utility();
        string strUserList = util.RetrieveFromSharedPrefString("strUserList", string.Empty);
        List<UserList> userList = new List<UserList>();
        if (!string.IsNullOrWhiteSpace(strUserList))
        {
          try
          {
            userList = JsonConvert.DeserializeObject<List<UserList>>(strUserList);
          }
          catch (Exception e)
          {
            userList = new List<UserList>();
          }
        }
        int index = userList.FindIndex(x => x.LoginName == newUser.LoginName);
        if (index < 0)
          userList.Add(newUser);
        else
        {
          userList[index].EncPass = newUser.EncPass;
          userList[index].UserName = newUser.UserName;
        }

        strUserList = JsonConvert.SerializeObject(userList);
        util.SaveToSharedPref("strUserList", strUserList);
        util.SaveToSharedPref("UserListChanged", true);
      }
    }

    /// <summary>
    /// Removes the first entry with this login name, then saves and sets UserListChanged even when
    /// nothing matched. Inside this method, the parameter hides the static loginName field.
    /// </summary>
    public static void RemoveUserFromList(string loginName)
    {
      if (!string.IsNullOrWhiteSpace(loginName))
      {
        Utility util = new Utility();
        string strUserList = util.RetrieveFromSharedPrefString("strUserList", string.Empty);
        List<UserList> userList = new List<UserList>();
        if (!string.IsNullOrWhiteSpace(strUserList))
        {
          try
          {
            userList = JsonConvert.DeserializeObject<List<UserList>>(strUserList);
          }
          catch (Exception e)
          {
            userList = new List<UserList>();
          }
        }
        int index = userList.FindIndex(x => x.LoginName == loginName);
        if (index >= 0)
          userList.RemoveAt(index);

        strUserList = JsonConvert.SerializeObject(userList);
        util.SaveToSharedPref("strUserList", strUserList);
        util.SaveToSharedPref("UserListChanged", true);
      }
    }

    /// <summary>
    /// Reads the stored list. When it is empty or unreadable, it builds one entry from the
    /// separately saved loginName, pass and profileCustomerName and passes it to AddNewUser.
    /// </summary>
    public static List<UserList> GetUserList()
    {
      List<UserList> userList = new List<UserList>();

      Utility util = new Utility();
      string strUserList = util.RetrieveFromSharedPrefString("strUserList", string.Empty);
      if (!string.IsNullOrWhiteSpace(strUserList))
      {
        try
        {
          userList = JsonConvert.DeserializeObject<List<UserList>>(strUserList);
        }
        catch (Exception e)
        {
          userList = new List<UserList>();
        }
      }

      if (!userList.Any())
      {
        // add to list
        string customerName = util.RetrieveFromSharedPrefString("profileCustomerName", string.Empty);
        string login = util.RetrieveFromSharedPrefString("loginName", string.Empty);
        string passCode = util.RetrieveFromSharedPrefString("pass", string.Empty);
        UserList ul = new UserList()
        {
          LoginName = login,
          UserName = customerName,
          EncPass = passCode
        };
        // The entry is returned even when AddNewUser does not store it because the login or pass
        // is blank, so a later call builds it again.
        userList.Add(ul);
        AddNewUser(ul);
      }

      return userList;
    }

  }
}
