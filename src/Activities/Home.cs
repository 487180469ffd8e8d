/*
 * Hosts the signed-in screens. OnCreate wires the drawer, toolbar and bottom bar to SelectItem,
 * restores the saved credentials and basket count, and on a fresh start loads the profile before
 * opening the dashboard. SelectItem maps each menu value to a section, often after SectionIsOpen
 * asks the server, and ShowSection first pops back to the dashboard entry, so a new section
 * replaces the one before it. ShowTopContainer runs on every back stack change and decides which
 * of the three containers is visible. Basket methods delegate to ShoppingCartData and refresh the
 * badge; the profile methods write and clear the preferences other sections read.
 */
using System;
using System.Collections.Generic;
using System.Json;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Alridor.Classes;
using static Alridor.Classes.Enums;
using Fragment = Android.Support.V4.App.Fragment;

namespace Alridor.Activities
{
    /// <summary>
    /// Main activity after login: a drawer, a top toolbar with the user's name, a bottom bar with
    /// home and the basket badge, and the fragment containers where every section is shown. The
    /// dashboard sits on the back stack under "UserDashboard"; each section opened from here goes
    /// on top of it, so back returns to the dashboard.
    /// </summary>
    [Activity(Label = "", Theme = "@style/MyCustomTheme.AppTheme", Icon = "@drawable/POLLogo", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
    public class Home : AppCompatActivity
    {
        public NavigationView navigationView;
        /// <summary>
        /// Set by SelectItem, PurchaseEnergy and ShowFinancialReport before any server check, so it
        /// changes even when the section turns out closed.
        /// </summary>
        public int selectedMenu;
        DrawerLayout drawerLayout;
        View dialogFrame;
        TextView textViewProgressBar;
        TextView lblToolbarUserName;
        View imageToolbarHome;
        View layoutToolbarHome;
        View layoutToolbarBasket;
        TextView lblToolbarBasket;
        /// <summary>
        /// The three fragment containers; ShowTopContainer keeps exactly one of them visible.
        /// </summary>
        View[] frames;
        string loginName;
        string strEncryptedPassExt;
        /// <summary>
        /// One slot per back stack entry, holding the fragment that entry added or null when none
        /// could be matched; ShowTopContainer keeps its length equal to BackStackEntryCount.
        /// </summary>
        readonly List<Fragment> entryFragments = new List<Fragment>();
        /// <summary>
        /// Fragments that sat in the containers at the previous back stack change, used to spot
        /// which fragment a new entry brought in.
        /// </summary>
        List<Fragment> shownFragments = new List<Fragment>();

        /// <summary>
        /// Drawer item id of each Enums.MenuItem value, indexed by the value.
        /// </summary>
        static readonly int[] menuIds =
        {
            Resource.Id.m_home, Resource.Id.m_purchaseService, Resource.Id.m_purchaseTraffic, Resource.Id.m_report,
            Resource.Id.m_buildYourself, Resource.Id.m_messageList, Resource.Id.m_giftCode, Resource.Id.m_uploadfile,
            Resource.Id.m_notification, Resource.Id.m_aboutus, Resource.Id.m_exit, Resource.Id.m_purchaseEnergy,
            Resource.Id.m_reportFinancial, Resource.Id.m_serviceActiveReserve, Resource.Id.m_festival,
            Resource.Id.m_serviceUpgrade, Resource.Id.m_reviewPurchase, Resource.Id.m_adduser, Resource.Id.m_forget_password
        };

        /// <summary>
        /// async void, so the awaits below run after OnCreate has returned; the dashboard appears
        /// only once the profile fetch ends or hits the 30-second default timeout.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Home);

            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar_main);
            SetSupportActionBar(toolbar);
            // A Java exception from hiding the title is ignored so the rest of the setup still
            // runs.
            try
            {
                SupportActionBar.SetDisplayShowTitleEnabled(false);
            }
            catch (Java.Lang.Exception) { }

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            dialogFrame = FindViewById(Resource.Id.dialog_frame);
            textViewProgressBar = FindViewById<TextView>(Resource.Id.textView1);
            lblToolbarUserName = FindViewById<TextView>(Resource.Id.lblUserInfo);
            imageToolbarHome = FindViewById(Resource.Id.imageToolbarHome);
            layoutToolbarHome = FindViewById(Resource.Id.layoutToolbarHome);
            layoutToolbarBasket = FindViewById(Resource.Id.layoutToolbarBasket);
            lblToolbarBasket = FindViewById<TextView>(Resource.Id.lblToolbarBasket);
            frames = new[] { FindViewById(Resource.Id.content_frame), FindViewById(Resource.Id.container), FindViewById(Resource.Id.mainFrameLayout) };

            textViewProgressBar.Typeface = MyApp.IRANSans;
            lblToolbarUserName.Typeface = MyApp.IRANSans;
            lblToolbarBasket.Typeface = MyApp.IRANSans;
            FindViewById<TextView>(Resource.Id.lblToolbarHome).Typeface = MyApp.IRANSans;

            FindViewById(Resource.Id.action_drawer).Click += (s, e) => drawerLayout.OpenDrawer(navigationView);
            imageToolbarHome.Click += (s, e) => SelectItem((int)Enums.MenuItem.home);
            layoutToolbarHome.Click += (s, e) => SelectItem((int)Enums.MenuItem.home);
            layoutToolbarBasket.Click += (s, e) => SelectItem((int)Enums.MenuItem.reviewPurchase);
            navigationView.NavigationItemSelected += (s, e) =>
            {
                // A drawer item is turned back into its Enums.MenuItem value by its position in
                // menuIds; an id not in the table gives -1 and is ignored.
                int menu = Array.IndexOf(menuIds, e.MenuItem.ItemId);
                if (menu >= 0)
                    SelectItem(menu);
            };
            // Every push or pop re-decides which container is visible.
            SupportFragmentManager.BackStackChanged += (s, e) => ShowTopContainer();

            Utility util = new Utility();
            SetUsernameandPassword(util.RetrieveFromSharedPrefString("loginName", string.Empty), util.RetrieveFromSharedPrefString("pass", string.Empty));
            string name = util.RetrieveFromSharedPrefString("TopPageUserName", string.Empty);
            // The saved TopPageUserName wins; the profile customer name is the fallback, and
            // SetToolbarUserName falls back once more to the login.
            SetToolbarUserName(string.IsNullOrWhiteSpace(name) ? util.RetrieveFromSharedPrefString("profileCustomerName", string.Empty) : name, loginName);
            updateBasketCount(ShoppingCartData.GetItemsCount());
            HideProgressDialog();

            // On recreation the fragment manager restores the back stack itself, so the profile
            // load and dashboard push are skipped.
            if (savedInstanceState != null)
                return;

            // The dashboard draws the profile from the preferences, so they are loaded first.
            ShowProgressDialog("");
            await GetUserProfileFromServer(true);
            HideProgressDialog();
            SelectItem((int)Enums.MenuItem.home);
        }

        public void ShowProgressDialog(string message)
        {
            textViewProgressBar.Text = message;
            // An empty or whitespace message shows the overlay without a caption.
            textViewProgressBar.Visibility = string.IsNullOrWhiteSpace(message) ? ViewStates.Gone : ViewStates.Visible;
            dialogFrame.Visibility = ViewStates.Visible;
        }

        public void HideProgressDialog()
        {
            dialogFrame.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Marks the section in the drawer and the bars without navigating.
        /// </summary>
        public void SetSelectedMenuItem(int menu)
        {
            // Values outside the table skip the drawer check but still update both bars.
            if (menu >= 0 && menu < menuIds.Length)
                navigationView.SetCheckedItem(menuIds[menu]);
            SetToolbarHomeIcon(menu == (int)Enums.MenuItem.home);
            SetToolbarBottomBackground(menu);
        }

        /// <summary>
        /// The home icon of the toolbar leads back to the dashboard, so it shows only elsewhere.
        /// </summary>
        public void SetToolbarHomeIcon(bool isHome)
        {
            // Invisible instead of Gone keeps the icon's space, so the toolbar does not shift when
            // it toggles.
            imageToolbarHome.Visibility = isHome ? ViewStates.Invisible : ViewStates.Visible;
        }

        /// <summary>
        /// Highlights the home tab on the dashboard and the basket tab in the buying sections.
        /// </summary>
        public void SetToolbarBottomBackground(int menu)
        {
            Android.Graphics.Color selected = Android.Graphics.Color.Rgb(255, 247, 154);
            // Any menu value other than home, BuildYourself or reviewPurchase leaves both tabs
            // transparent.
            bool basket = menu == (int)Enums.MenuItem.BuildYourself || menu == (int)Enums.MenuItem.reviewPurchase;
            layoutToolbarHome.SetBackgroundColor(menu == (int)Enums.MenuItem.home ? selected : Android.Graphics.Color.Transparent);
            layoutToolbarBasket.SetBackgroundColor(basket ? selected : Android.Graphics.Color.Transparent);
        }

        public void SetToolbarUserName(string displayName, string loginName)
        {
            lblToolbarUserName.Text = string.IsNullOrWhiteSpace(displayName) ? loginName : displayName;
        }

        /// <summary>
        /// The credentials handed to the sections that take them through setters.
        /// </summary>
        public void SetUsernameandPassword(string loginName, string encPass)
        {
            this.loginName = loginName;
            this.strEncryptedPassExt = encPass;
        }

        public void updateBasketCount(int count)
        {
            lblToolbarBasket.Text = count.ToString();
            // The badge is hidden at zero or below; any positive count is shown as it is.
            lblToolbarBasket.Visibility = count > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Each basket method changes ShoppingCartData and then reads the count back from it, so
        /// the badge always shows the cart's own count.
        /// </summary>
        public void AddServiceToBasket(ServiceViewModel service)
        {
            ShoppingCartData.setSelectedService(service);
            updateBasketCount(ShoppingCartData.GetItemsCount());
        }

        public void RemoveServiceFromBasket()
        {
            ShoppingCartData.RemoveSelectedService();
            updateBasketCount(ShoppingCartData.GetItemsCount());
        }

        public void AddBoltonToBasket(BoltOnViewModel bolton)
        {
            ShoppingCartData.AddBolton(bolton);
            updateBasketCount(ShoppingCartData.GetItemsCount());
        }

        public void RemoveBoltonFromBasket(BoltOnViewModel bolton)
        {
            ShoppingCartData.RemoveBolton(bolton);
            updateBasketCount(ShoppingCartData.GetItemsCount());
        }

        public void RemoveBoltonByIdFromBasket(int id)
        {
            ShoppingCartData.RemoveBoltonById(id);
            updateBasketCount(ShoppingCartData.GetItemsCount());
        }

        public void RemoveAllBoltonFromBasket()
        {
            ShoppingCartData.RemoveAllBolton();
            updateBasketCount(ShoppingCartData.GetItemsCount());
        }

        public void AddTopUpToBasket(TopUpViewModel topUp)
        {
            ShoppingCartData.setSelectedTopUp(topUp);
            updateBasketCount(ShoppingCartData.GetItemsCount());
        }

        public void RemoveTopUpFromBasket()
        {
            ShoppingCartData.RemoveSelectedTopUp();
            updateBasketCount(ShoppingCartData.GetItemsCount());
        }

        /// <summary>
        /// Fetches the user state (live when ignoreEnterDate or the ProfileLive flag asks for it,
        /// else from the 15-minute cache) and writes the profile preferences the sections read. A
        /// positive timeOut gives up after that many seconds; the state is then left as it is.
        /// </summary>
        public async Task GetUserProfileFromServer(bool ignoreEnterDate = false, int timeOut = 30)
        {
            Utility util = new Utility();
            // ProfileLive is a one-shot request: it is reset to false below once a state arrives.
            bool live = ignoreEnterDate || util.RetrieveFromSharedPrefBool("ProfileLive", false);
            // These static fields hold the context and credentials used with getUserState, so they
            // are filled from the preferences first.
            ServiceList.context = this;
            ServiceList.loginName = util.RetrieveFromSharedPrefString("loginName", string.Empty);
            ServiceList.pass = util.RetrieveFromSharedPrefString("pass", string.Empty);

            Task<UserState> fetch = ServiceList.getUserState(live);
            // Example: timeOut 30 races the fetch against a 30000 ms delay; if the delay finishes
            // first the method returns and the fetch is left running. A zero or negative timeOut
            // waits with no limit.
            if (timeOut > 0 && await Task.WhenAny(fetch, Task.Delay(timeOut * 1000)) != fetch)
                return;
            UserState us;
            try
            {
                us = await fetch;
            }
            catch (Exception)
            {
                us = null;
            }
            // A failed or empty fetch leaves every preference untouched, including the ProfileLive
            // flag.
            if (us == null)
                return;

            util.SaveToSharedPref("ProfileLive", false);
            util.SaveToSharedPref("profileCustomerName", us.CustomerName ?? string.Empty);
            util.SaveToSharedPref("ProfileName", us.ProfileName ?? string.Empty);
            util.SaveToSharedPref("profileRemainDays", us.RemainDays.HasValue ? us.RemainDays.Value.ToString() : string.Empty);
            util.SaveToSharedPref("profileTotalDays", us.TotalDays.HasValue ? us.TotalDays.Value.ToString() : string.Empty);
            // A missing contract end is stored as DateTime.MinValue ticks, the same value
            // ResetUserStateValues writes.
            util.SaveToSharedPref("ContractEndDate", (us.StatusEndOfContractDate ?? DateTime.MinValue).Ticks);
            util.SaveToSharedPref("ContractEndShamsiDate", us.ContractEndShamsiDate ?? string.Empty);
            util.SaveToSharedPref("profileTrafficUsed", us.TrafficUsed.HasValue ? us.TrafficUsed.Value.ToString() : string.Empty);
            util.SaveToSharedPref("profileRemainTraffic", us.RemainTraffic.HasValue ? us.RemainTraffic.Value.ToString() : string.Empty);
            util.SaveToSharedPref("profileIsLimitedOnTraffic", us.IsLimitedOnTraffic);
            util.SaveToSharedPref("profileReservedContract", us.ReservedContract ?? string.Empty);
            util.SaveToSharedPref("profileCustomerType", us.CustomerType ?? string.Empty);
            util.SaveToSharedPref("VodUserId", us.VodUserId);
            util.SaveToSharedPref("VodUserName", us.VodUserUserName ?? string.Empty);
            // An address the user typed in the basket review is kept when the profile has none.
            if (!string.IsNullOrWhiteSpace(us.CustomerEmail))
                util.SaveToSharedPref("CustomerEmail", us.CustomerEmail);
        }

        /// <summary>
        /// Forgets the user state and the profile preferences of the current account.
        /// </summary>
        public Task ResetUserStateValues()
        {
            // Drops the cached state held in ServiceList.userState.
            ServiceList.userState = null;
            Utility util = new Utility();
            // Strings are blanked, not removed, matching the empty form GetUserProfileFromServer
            // writes for absent values.
            foreach (string key in new[] { "profileCustomerName", "ProfileName", "profileRemainDays", "profileTotalDays", "ContractEndShamsiDate",
                "profileTrafficUsed", "profileRemainTraffic", "profileReservedContract", "profileCustomerType", "VodUserName", "CustomerEmail", "TopPageUserName" })
                util.SaveToSharedPref(key, string.Empty);
            util.SaveToSharedPref("ContractEndDate", DateTime.MinValue.Ticks);
            // After a reset, traffic counts as limited and the video user id is zero.
            util.SaveToSharedPref("profileIsLimitedOnTraffic", true);
            util.SaveToSharedPref("VodUserId", 0);
            // All work is synchronous; the completed task only lets callers await it.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Opens the section of an Enums.MenuItem value.
        /// </summary>
        public async void SelectItem(int menu)
        {
            // Recorded before any await, so it holds the request even when the section stays
            // closed.
            selectedMenu = menu;
            drawerLayout.CloseDrawer(navigationView);
            // Sections with a server switch await SectionIsOpen first; the others open at once.
            switch ((Enums.MenuItem)menu)
            {
                case Enums.MenuItem.home:
                    // Posted, so a back stack pop that a section has just queued runs first.
                    new Handler(Looper.MainLooper).Post(ShowDashboard);
                    break;
                case Enums.MenuItem.purchaseService:
                    if (await SectionIsOpen(SectionName.PurchaseService))
                        ShowSection(new ServiceExtension(), FragmentTagName.ServiceExtension, menu);
                    break;
                case Enums.MenuItem.purchaseTraffic:
                    if (await SectionIsOpen(SectionName.PurchaseTraffic))
                        ShowSection(new SelectTopUp(), FragmentTagName.PurchaseTrafficProduct, menu);
                    break;
                case Enums.MenuItem.Report:
                    ShowReports();
                    break;
                case Enums.MenuItem.BuildYourself:
                    if (await SectionIsOpen(SectionName.PurchaseService))
                    {
                        // The same SelectService fragment opens here and for serviceUpgrade; only
                        // this static flag differs, false here and true there.
                        ServiceList.isUpgradeService = false;
                        ShowSection(new SelectService(), FragmentTagName.SelectService, menu);
                    }
                    break;
                case Enums.MenuItem.messageList:
                    if (await SectionIsOpen(SectionName.MessageList))
                        await ShowMessageList();
                    break;
                case Enums.MenuItem.giftCode:
                    if (await SectionIsOpen(SectionName.GiftCode))
                    {
                        GiftCode giftCode = new GiftCode();
                        giftCode.SetLoginName(loginName);
                        giftCode.SetStrEncryptedPassExt(strEncryptedPassExt);
                        ShowSection(giftCode, FragmentTagName.gift, menu);
                    }
                    break;
                case Enums.MenuItem.uploadfile:
                    if (await SectionIsOpen(SectionName.UploadFile))
                    {
                        UploadFile uploadFile = new UploadFile();
                        uploadFile.SetLoginName(loginName);
                        uploadFile.SetStrEncryptedPassExt(strEncryptedPassExt);
                        ShowSection(uploadFile, FragmentTagName.UploadFile, menu);
                    }
                    break;
                case Enums.MenuItem.notification:
                    if (await SectionIsOpen(SectionName.NotificationList))
                        await ShowNotificationList();
                    break;
                case Enums.MenuItem.aboutus:
                    AboutUs aboutUs = new AboutUs();
                    aboutUs.SetLoginName(loginName);
                    ShowSection(aboutUs, FragmentTagName.about, menu);
                    break;
                case Enums.MenuItem.exit:
                    Exit();
                    break;
                case Enums.MenuItem.purchaseEnergy:
                    await PurchaseEnergy();
                    break;
                case Enums.MenuItem.reportFinancial:
                    await ShowFinancialReport();
                    break;
                case Enums.MenuItem.serviceActiveReserve:
                    // An empty reserved-contract preference, as left by ResetUserStateValues or a
                    // profile with none, shows a message; otherwise the activation flow runs and
                    // its callback returns to the dashboard.
                    if (string.IsNullOrWhiteSpace(new Utility().RetrieveFromSharedPrefString("profileReservedContract", string.Empty)))
                        ShowMessage(Resources.GetString(Resource.String.ReserveContractUnAvailableMessage));
                    else
                        new ReserveContract().ReserveContractActivation(this, () => SelectItem((int)Enums.MenuItem.home));
                    break;
                case Enums.MenuItem.festival:
                    ShowSection(new FestivalFragment(), FragmentTagName.FestivalFragment, menu);
                    break;
                case Enums.MenuItem.serviceUpgrade:
                    ServiceList.isUpgradeService = true;
                    ShowSection(new SelectService(), FragmentTagName.SelectService, menu);
                    break;
                case Enums.MenuItem.reviewPurchase:
                    ReviewPurchase reviewPurchase = new ReviewPurchase();
                    reviewPurchase.SetLoginName(loginName);
                    reviewPurchase.SetStrEncryptedPassExt(strEncryptedPassExt);
                    ShowSection(reviewPurchase, FragmentTagName.ReviewPurchase, menu);
                    break;
                case Enums.MenuItem.adduser:
                    ShowSection(new AddUserFragment(), FragmentTagName.AddUser, menu);
                    break;
                case Enums.MenuItem.recoveryPassword:
                    ShowSection(new RecoveryPasswordFragment(), FragmentTagName.RecoveryPasswordFragment, menu);
                    break;
            }
        }

        void ShowDashboard()
        {
            // Posted work can run after the activity has begun finishing, when no fragment
            // transaction should start.
            if (IsFinishing)
                return;
            // Stores 0 as the dashboard's selected menu each time it is shown.
            new Utility().SaveToSharedPref("UserDashboardSelectedMenu", 0);
            var fm = SupportFragmentManager;
            // Flushes queued commits so the checks below see the real top entry.
            fm.ExecutePendingTransactions();
            // The dashboard is already on top, so nothing is pushed and no second copy is stacked.
            if (fm.BackStackEntryCount > 0 && fm.GetBackStackEntryAt(fm.BackStackEntryCount - 1).Name == FragmentTagName.UserDashboard)
                return;
            // Pops down to an existing dashboard entry (flag 0 keeps that entry); only when none
            // exists is a new dashboard pushed under its tag.
            if (!fm.PopBackStackImmediate(FragmentTagName.UserDashboard, 0))
                fm.BeginTransaction().Replace(Resource.Id.content_frame, new UserDashboard(), FragmentTagName.UserDashboard).AddToBackStack(FragmentTagName.UserDashboard).Commit();
        }

        /// <summary>
        /// Shows a section on top of the dashboard, replacing any section shown before it.
        /// </summary>
        void ShowSection(Fragment fragment, string name, int menu)
        {
            if (IsFinishing)
                return;
            var fm = SupportFragmentManager;
            // Pending commits are flushed so the pop below sees any section pushed just before.
            fm.ExecutePendingTransactions();
            // Pops every section above the dashboard so the new one replaces it; with no dashboard
            // entry nothing is popped and the section goes on top of whatever is there.
            fm.PopBackStackImmediate(FragmentTagName.UserDashboard, 0);
            // The entry name equals the tag, which ShowDashboard and ShowQuotaWheelUsage rely on
            // to find entries by name.
            fm.BeginTransaction().Replace(Resource.Id.content_frame, fragment, name).AddToBackStack(name).Commit();
            SetSelectedMenuItem(menu);
        }

        /// <summary>
        /// Fragments go into three containers; only the one holding the fragment of the newest
        /// back stack entry is shown. Each entry is matched with the fragment it added.
        /// </summary>
        void ShowTopContainer()
        {
            var fm = SupportFragmentManager;
            // Only fragments living in one of the three containers count; any other fragment the
            // manager holds is ignored.
            List<Fragment> added = fm.Fragments.Where(f => f != null && f.IsAdded && frames.Any(v => v.Id == f.Id)).ToList();
            // After a pop, the slots of the removed entries are dropped from the end.
            if (entryFragments.Count > fm.BackStackEntryCount)
                entryFragments.RemoveRange(fm.BackStackEntryCount, entryFragments.Count - fm.BackStackEntryCount);
            while (entryFragments.Count < fm.BackStackEntryCount)
                entryFragments.Add(added.LastOrDefault(f => !shownFragments.Contains(f)));
            shownFragments = added;

            // The newest entry whose fragment is still added picks the container; with none,
            // content_frame is shown.
            Fragment top = entryFragments.LastOrDefault(f => f != null && f.IsAdded);
            int id = top == null ? Resource.Id.content_frame : top.Id;
            foreach (View frame in frames)
                frame.Visibility = frame.Id == id ? ViewStates.Visible : ViewStates.Gone;
            // The home icon hides only when that top fragment is the dashboard.
            SetToolbarHomeIcon(top is UserDashboard);
        }

        /// <summary>
        /// Asks the server whether a section is enabled; a closed section shows the server's text.
        /// </summary>
        async Task<bool> SectionIsOpen(SectionName section)
        {
            string message;
            try
            {
                ShowProgressDialog("");
                // Exceptions are not caught here: finally still hides the overlay, then the error
                // goes on to the caller.
                message = await new Utility().GetSectionActiveState(Resources.GetString(Resource.String.urlGetMessage), section.ToString());
            }
            finally
            {
                HideProgressDialog();
            }
            // An empty reply means the section is open, but only while the activity is still alive
            // after the await.
            if (string.IsNullOrWhiteSpace(message))
                return !IsFinishing;
            ShowMessage(message);
            return false;
        }

        void ShowMessage(string message)
        {
            if (IsFinishing)
                return;
            var alert = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);
            alert.SetTitle("توجه");
            alert.SetMessage(message);
            alert.SetPositiveButton("بستن", (s, e) => { });
            alert.Create().Show();
        }

        async Task ShowMessageList()
        {
            List<MessageListItem> list = new List<MessageListItem>();
            JsonValue json = await FetchList(Resource.String.ServiceGetMessageList, false);
            if (json == null)
                return;
            // Items that fail to convert are skipped, so one bad entry does not lose the rest of
            // the list.
            for (int i = 0; i < json.Count; i++)
            {
                try
                {
                    // The same read flag sets the item state and picks its icon.
                    bool isRead = (bool)json[i]["IsRead"];
                    list.Add(new MessageListItem()
                    {
                        messageId = (int)json[i]["Id"],
                        messageTitle = (string)json[i]["Title"],
                        messageDate = (string)json[i]["CreatedShamsi"],
                        isRead = isRead,
                        imageRead = isRead ? Resource.Drawable.readmessage20 : Resource.Drawable.massage_unread
                    });
                }
                catch (Exception) { }
            }
            MessageList fragment = new MessageList();
            fragment.SetListMessage(list);
            fragment.SetLoginName(loginName);
            fragment.SetStrEncryptedPassExt(strEncryptedPassExt);
            ShowSection(fragment, FragmentTagName.messageList, (int)Enums.MenuItem.messageList);
        }

        async Task ShowNotificationList()
        {
            JsonValue json = await FetchList(Resource.String.ServiceGetUserNotificationList, true);
            if (json == null)
                return;
            List<UserNotificationsViewModel> list = new List<UserNotificationsViewModel>();
            for (int i = 0; i < json.Count; i++)
            {
                try
                {
                    // Each element is turned back into JSON text and deserialized into the view
                    // model.
                    list.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<UserNotificationsViewModel>(json[i].ToString()));
                }
                catch (Exception) { }
            }
            NotificationList fragment = new NotificationList();
            fragment.SetListNotification(list);
            fragment.SetLoginName(loginName);
            ShowSection(fragment, FragmentTagName.notificationList, (int)Enums.MenuItem.notification);
        }

        /// <summary>
        /// Fetches the message or notice list of the current account; a failure shows an error
        /// and gives null.
        /// </summary>
        async Task<JsonValue> FetchList(int urlResource, bool notifications)
        {
            Services service = new Services();
            JsonValue json;
            try
            {
                ShowProgressDialog("");
                // The flag picks the service call; both send the stored login and encrypted
                // password.
                if (notifications)
                    json = await service.GetUserNotificationList(Resources.GetString(urlResource), loginName, strEncryptedPassExt);
                else
                    json = await service.GetMessageList(Resources.GetString(urlResource), loginName, strEncryptedPassExt);
            }
            catch (Exception)
            {
                json = null;
            }
            finally
            {
                HideProgressDialog();
            }
            // A null reply, whether from the server or from a caught exception, shows the
            // connection error.
            if (json == null)
                ShowMessage(Resources.GetString(Resource.String.ErrorOnConnecting));
            return json;
        }

        public void ShowReports()
        {
            Report fragment = new Report();
            fragment.SetLoginName(loginName);
            fragment.SetStrEncryptedPassExt(strEncryptedPassExt);
            ShowSection(fragment, FragmentTagName.report, (int)Enums.MenuItem.Report);
        }

        public void ShowQuotaWheelUsage()
        {
            var fm = SupportFragmentManager;
            // Returns to an existing usage entry if there is one, else pushes a new one; unlike
            // ShowSection it does not pop back to the dashboard first.
            if (!fm.PopBackStackImmediate(FragmentTagName.QuotaWheelUsage, 0))
                fm.BeginTransaction().Replace(Resource.Id.content_frame, new QuotaWheelUsage(), FragmentTagName.QuotaWheelUsage).AddToBackStack(FragmentTagName.QuotaWheelUsage).Commit();
        }

        /// <summary>
        /// The bolt-on ("energy") purchase.
        /// </summary>
        public async Task PurchaseEnergy()
        {
            // Recorded before the server check, as SelectItem does.
            selectedMenu = (int)Enums.MenuItem.purchaseEnergy;
            if (await SectionIsOpen(SectionName.PurchaseService))
                ShowSection(new SelectBolton(), FragmentTagName.SelectBolton, selectedMenu);
        }

        /// <summary>
        /// The last ten payments, when the payment report section is enabled.
        /// </summary>
        public async Task ShowFinancialReport()
        {
            selectedMenu = (int)Enums.MenuItem.reportFinancial;
            if (!await SectionIsOpen(SectionName.PaymentReport))
                return;
            ReceiptReport fragment = new ReceiptReport();
            fragment.SetLoginName(loginName);
            fragment.SetStrEncryptedPassExt(strEncryptedPassExt);
            fragment.SetReportType(PaymentReport.LastTenPayment);
            // The drawer and bars mark the Report item for this section.
            ShowSection(fragment, FragmentTagName.ReceiptReport, (int)Enums.MenuItem.Report);
        }

        /// <summary>
        /// Logs out after a confirmation: forgets the saved accounts, the state and the basket,
        /// then opens Login.
        /// </summary>
        void Exit()
        {
            var alert = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);
            alert.SetTitle("توجه");
            alert.SetMessage(Resources.GetString(Resource.String.HomeExitMessage));
            // Runs only on confirmation: clears the profile, saved credentials, account and
            // service lists and the basket, then starts Login and finishes this activity so back
            // does not return here.
            alert.SetPositiveButton("بله", async (s, e) =>
            {
                await ResetUserStateValues();
                Utility util = new Utility();
                util.SaveToSharedPref("loginName", string.Empty);
                util.SaveToSharedPref("pass", string.Empty);
                ServiceList.ResetUserList();
                ServiceList.ResetServiceList();
                ShoppingCartData.ResetShoppingCart();
                StartActivity(typeof(Login));
                Finish();
            });
            // Declining leaves everything as it was.
            alert.SetNegativeButton("خیر", (s, e) => { });
            alert.Create().Show();
        }

        /// <summary>
        /// Back closes the drawer first, then pops the sections; on the dashboard it leaves the app.
        /// </summary>
        public override void OnBackPressed()
        {
            // With one or no entry left, back finishes the activity instead of popping the
            // dashboard and leaving an empty container.
            if (drawerLayout.IsDrawerOpen(navigationView))
                drawerLayout.CloseDrawer(navigationView);
            else if (SupportFragmentManager.BackStackEntryCount > 1)
                base.OnBackPressed();
            else
                Finish();
        }
    }
}
