/*
 * End-to-end tests for the home dashboard and its drawer sections. Each test logs in through the
 * shared host, drives views by their resource names, then checks three things: what the screens
 * show, what the app wrote to shared preferences or its static user list, and what the fake server
 * recorded in State. The waiting helpers (Until, UntilShown, UntilMessage, UntilIntent) poll the
 * host until a condition holds. Because the app keeps static caches, the constructor clears them
 * so no test sees another test's saved accounts or cart.
 */
using Alridor.Activities;
using Alridor.Classes;
using Android.Content;
using Android.Support.V4.View;
using Android.Widget;
using StandIn;
using Xunit;

namespace Alridor.Tests
{
    // Issue 3: Home and the dashboard (profile, saved accounts, banners, reserved contract, add user, about us,
    // password recovery, quota wheels, drawer).
    public class DashboardTests : AppTest
    {
        // A device starts with the app's static caches empty (the banners are kept for three hours).
        public DashboardTests()
        {
            // xUnit builds a new instance for every test case, so these resets run before each
            // test and each theory row.
            ServiceList.ResetServiceList();
            ShoppingCartData.ResetShoppingCart();
        }

        /// <summary>
        /// Resolves a string resource through the running app, so checks follow the app's own
        /// localized texts.
        /// </summary>
        static string S(int id) => Host.Application.Resources.GetString(id);
        static Utility Prefs => new Utility();
        /// <summary>
        /// Returns null when the key was never written, which lets a check tell "missing" apart
        /// from an empty value.
        /// </summary>
        static string Pref(string key) => Prefs.RetrieveFromSharedPrefString(key, null);
        /// <summary>
        /// Reads the message of the topmost dialog. The app's own dialog layout id is tried first,
        /// then the platform "message" id. With no dialog open the result is null, which the "wait
        /// for the server's answer" checks rely on.
        /// </summary>
        static string Message() => Host.TopDialog == null ? null : (Host.Find<TextView>("textViewMessage") ?? Host.Find<TextView>("message"))?.Text;
        /// <summary>
        /// The count is cumulative over the whole test, so a second external intent is awaited with
        /// 2, not 1. The returned intent is the latest one.
        /// </summary>
        static Intent UntilIntent(int count) { Until(() => Host.ExternalIntents.Count == count, "an intent for another app"); return Host.ExternalIntents.Last(); }
        /// <summary>
        /// The dialog text must match the resource exactly, not just contain it.
        /// </summary>
        static void UntilMessage(int id) => Until(() => Message() == S(id), "the dialog '" + S(id) + "'");

        /// <summary>
        /// Fills the add-account form (login, password, display name) and submits it. The same
        /// helper covers empty and wrong inputs.
        /// </summary>
        static void FillAddUser(string login, string pass, string name)
        {
            Host.Type("txtLogin", login);
            Host.Type("txtPassword", pass);
            Host.Type("txtUserNameTag", name);
            Host.Tap("btnOk");
        }

        /// <summary>
        /// Runs once with a traffic-limited profile and once with an unlimited one, because the
        /// dashboard uses a different wheel layout for each.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Dashboard_ShowsTheProfile_AndPullToRefreshReloadsIt(bool limited)
        {
            var user = State.FindUser("1001");
            user.Profile.IsLimitedOnTraffic = limited;
            LoginAs();
            Assert.Equal("علی رضایی", Text("CustomerName"));
            Assert.Equal("علی رضایی", Text("lblUserInfo"));
            Assert.Equal("S4M-1M-50G", Text("ProfileName"));
            Assert.Equal("مانده 20 از 30 روز", Text("txtExpiredDatePennding"));
            if (limited)
                Assert.Equal("مانده 32.0 از 50 GB", Text("txtQuotaTrafficWheelTitle"));
            else
            {
                // An unlimited profile must use the open-quota layout instead of the normal wheel
                // layout, with the "no traffic limit" title.
                Assert.NotNull(Host.Find("QuotaTrafficWheelLayoutForOpenQoutaTypes"));
                Assert.Null(Host.Find("QuotaTrafficWheelLayout"));
                Assert.Equal(S(Resource.String.NoTrafficLimit), Text("txtQuotaTrafficWheelTitle"));
            }

            // The bonus moves the remaining days from 20 to 25 out of 30, and the limited traffic
            // from 32.0 of 50 GB to 42.0 of 60 GB. So only a fresh profile load after the swipe
            // can show these numbers.
            State.AddBonus(user, 10, 5);
            Host.Tap("userDashSwipeRefresh");
            Until(() => Text("txtExpiredDatePennding") == "مانده 25 از 30 روز", "the refreshed days");
            if (limited)
                Assert.Equal("مانده 42.0 از 60 GB", Text("txtQuotaTrafficWheelTitle"));
        }

        /// <summary>
        /// Each row pairs a dashboard tile with a view that only its section shows, so reaching
        /// that view proves the right section opened.
        /// </summary>
        [Theory]
        [InlineData("btnTrafficMenu", "recyclerViewSelectTopUp")]
        [InlineData("btnReportsMenu", "txvUsageReportTwoDay")]
        [InlineData("btnServiceExtendMenu", "textServiceExtendTitle")]
        [InlineData("btnEnergyMenu", "rvSelectBoltonForBuy")]
        [InlineData("btnGiftMenu", "txtGiftCode")]
        [InlineData("btnFestivalMenu", "buttonEnergy")]
        [InlineData("btnUpgradeSpeedMenu", "rvSelectService")]
        public void DashboardTile_OpensItsSection_AndBackReturns(string tile, string shown)
        {
            LoginAs();
            Host.Tap(tile);
            UntilShown(shown);
            Host.Back();
            // The service-extend tile is on the dashboard, so seeing it again shows Back returned
            // there.
            UntilShown("btnServiceExtendMenu");
        }

        [Fact]
        public void SavedAccounts_SwitchReloadsTheProfile_AndDeleteRemovesAnotherAccount()
        {
            LoginAs();
            Host.Menu("m_adduser");
            UntilShown("txtLogin");
            // Adds a second account to the saved list, giving two entries for switching and
            // deleting.
            FillAddUser("1002", "pass1002", "دفتر");
            UntilMessage(Resource.String.UAF5);
            Host.Tap("buttonOk");
            Until(() => Host.Find<Spinner>("spinUserList")?.Count == 2, "two saved accounts");

            // The first pick after the saved list changed only puts the spinner back on the current account.
            Host.Item("spinUserList", 1);
            // Gives the spinner's selection handlers time to run before checking that the pick was
            // undone.
            Host.RunFor(300);
            Assert.Equal(0, Host.Find<Spinner>("spinUserList").SelectedItemPosition);
            Host.Item("spinUserList", 1);
            Until(() => Text("txtUsername") == "1002", "the switched account");
            Until(() => Text("CustomerName") == "شرکت نمونه پارس", "the profile of 1002");
            // The header shows the display name typed when the account was added, while the
            // customer name comes from the loaded profile.
            Assert.Equal("دفتر", Text("lblUserInfo"));
            Assert.Equal("A", Pref("profileCustomerType"));
            // The stored password preference must be the encrypted password of the saved entry
            // that was switched to.
            Assert.Equal(ServiceList.GetUserList()[1].EncPass, Pref("pass"));

            // Fetches the dashboard fragment by its tag so DeleteUser can be called directly,
            // without the UI.
            var dashboard = (UserDashboard)((Home)Host.TopActivity).SupportFragmentManager.FindFragmentByTag(Enums.FragmentTagName.UserDashboard);
            // 1002 is now the active account, and the list still holds two entries afterwards, so
            // this call must not remove the account in use.
            dashboard.DeleteUser(new DeleteUserFromListParams { loginName = "1002" });
            Assert.Equal(2, ServiceList.GetUserList().Count);

            Host.Tap("imgDeleteIsgUser");
            // The delete icon offers to remove the other saved account (1001), not the active one.
            Assert.Equal(string.Format(S(Resource.String.RemoveUserListMessage), "1001"), Message());
            Host.Tap("buttonOk");
            Until(() => Host.Find<Spinner>("spinUserList").Count == 1, "one saved account");
            Assert.Equal("1002", Assert.Single(ServiceList.GetUserList()).LoginName);
        }

        [Fact]
        public void Banners_TurnEveryFiveSeconds_AGiftAsksTheServer_AnAdvertOpensItsLink()
        {
            LoginAs();
            var pager = Host.Find<ViewPager>("AdvertiseViewPager");
            // Four pages are expected: two gifts followed by two adverts.
            Until(() => pager.Adapter?.Count == 4, "two gifts and two adverts");
            int first = pager.CurrentItem;
            // The 7000 ms timeout leaves room for one automatic turn of the banner pager.
            Until(() => pager.CurrentItem != first, "a page turn", 7000);

            Host.Item("AdvertiseViewPager", 0);
            UntilShown("imgBanner");
            // Tapping a gift banner sends an activation request. The dialog must then quote the
            // gift caption, and the server must have recorded 1001 as activating it.
            Host.Tap("imgBanner");
            Until(() => Message() != null, "the server's answer");
            Assert.Contains(State.FreeGifts[0].CaptionTitle, Message());
            Assert.Contains("1001", State.FreeGifts[0].ActivatedBy);
            // "button1" is the platform id of an alert dialog's positive button.
            Host.Tap("button1");

            Host.Item("AdvertiseViewPager", 2);
            UntilShown("ADmarquee_image");
            Host.Tap("ADmarquee_image");
            // The advert link holds a {BASE} placeholder, which must reach the browser intent
            // already replaced by the test server's base address.
            Assert.Equal(State.Banners[0].Link.Replace("{BASE}", "http://127.0.0.1:5080/"), UntilIntent(1).Data.ToString());
        }

        [Fact]
        public void Banners_GiftLeftBeforeTheReply_DoesNotCrash()
        {
            LoginAs();
            Until(() => Host.Find<ViewPager>("AdvertiseViewPager").Adapter?.Count == 4, "the banners");
            Host.Item("AdvertiseViewPager", 0);
            UntilShown("imgBanner");
            Host.Tap("imgBanner");
            // Leaves the banner before the server answers the gift request.
            Host.Back();
            Until(() => State.FreeGifts[0].ActivatedBy.Contains("1001"), "the gift to be activated");
            // The extra second lets the late reply arrive after the screen has gone, which must
            // not crash the app.
            Host.RunFor(1000);
            Assert.Empty(Host.Crashes);
        }

        /// <summary>
        /// 1001 has no reserved contract. The 1002 rows cover confirming, cancelling at the second
        /// prompt, the reservation vanishing on the server, and the server being down.
        /// </summary>
        [Theory]
        [InlineData("1001", "")]
        [InlineData("1002", "ok")]
        [InlineData("1002", "cancel")]
        [InlineData("1002", "gone")]
        [InlineData("1002", "down")]
        public void ReservedContract_AsksTwice_ActivatesOnTheServer_AndShowsTheResult(string login, string variant)
        {
            var user = State.FindUser(login);
            LoginAs(login, "pass" + login);
            Host.Tap("btnReservedContracrMenu");
            if (login == "1001")
            {
                UntilMessage(Resource.String.ReserveContractUnAvailableMessage);
                return;
            }
            UntilMessage(Resource.String.activeReserveContractMessage);
            Host.Tap("button1");
            UntilMessage(Resource.String.reallyActiveReserveContractMessage);
            // Changes the server state between the second prompt and its answer, so the request
            // meets a missing reservation or no server at all.
            if (variant == "gone")
                user.Reserved = null;
            if (variant == "down")
                Server.Stop();
            // "button2" is the platform id of the negative button.
            Host.Tap(variant == "cancel" ? "button2" : "button1");
            if (variant == "cancel")
            {
                Host.RunFor(300);
                Assert.Null(Host.TopDialog);
                // Cancelling must send nothing, so the server still holds the reservation.
                Assert.NotNull(user.Reserved);
                return;
            }
            UntilMessage(variant == "ok" ? Resource.String.successfulCancelCurrentActiveContract
                : variant == "gone" ? Resource.String.unsuccessfulCancelCurrentActiveContract : Resource.String.serviceNotAvailable);
            if (variant != "ok")
                return;
            Assert.Null(user.Reserved);
            // On success the server must drop the reservation and move the user to service 13. The
            // app then reloads the profile, and the reserved-contract preference becomes empty.
            Assert.Equal(13, user.CurrentServiceId);
            Until(() => Pref("ProfileName") == user.Profile.ProfileName, "the reloaded profile");
            Assert.Equal("", Pref("profileReservedContract"));
        }

        /// <summary>
        /// When no display name is typed, the stored name falls back to the new account's customer
        /// name from its profile.
        /// </summary>
        [Theory]
        [InlineData("", "شرکت نمونه پارس")]
        [InlineData("دفتر", "دفتر")]
        public void AddUser_ChecksTheFields_AndStoresTheAccountWithItsName(string typed, string stored)
        {
            LoginAs();
            Host.Menu("m_adduser");
            UntilShown("txtLogin");
            // With empty login and password the form must refuse with the UAF3 message.
            FillAddUser("", "", typed);
            UntilMessage(Resource.String.UAF3);
            Host.Tap("buttonOk");
            FillAddUser("1002", "wrong", typed);
            UntilMessage(Resource.String.UAF4);
            Host.Tap("buttonOk");
            // A wrong password (UAF4) must not add anything to the saved list.
            Assert.Single(ServiceList.GetUserList());
            FillAddUser("1002", "pass1002", typed);
            UntilMessage(Resource.String.UAF5);
            Host.Tap("buttonOk");
            UntilShown("btnServiceExtendMenu");
            var added = ServiceList.GetUserList().Last();
            // The newest saved entry must hold the login and the expected display name together.
            Assert.Equal(("1002", stored), (added.LoginName, added.UserName));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AboutUs_ShowsTheVersion_HandsOverTheLinks_AndSendsTheComment(bool serverUp)
        {
            LoginAs();
            Host.Menu("m_aboutus");
            UntilShown("txtVersion");
            Assert.EndsWith("نسخه 1.0", Text("txtVersion"));
            // Each contact link must hand an intent to another app. Back then returns from that
            // app before the next link is tried.
            Host.Tap("lnlyTelegram");
            Assert.Equal(S(Resource.String.telegramcontacturl), UntilIntent(1).Data.ToString());
            Host.Back();
            Host.Tap("lnlyCall");
            var call = UntilIntent(2);
            // The call link uses the direct-call action with a tel: URI, not a dial action.
            Assert.Equal((Intent.ActionCall, "tel:5550100"), (call.Action, call.Data.ToString()));
            Host.Back();

            Host.Type("txtComment", "سرعت خوب است");
            if (!serverUp)
                Server.Stop();
            Host.Tap("btnOk");
            UntilMessage(serverUp ? Resource.String.CE20 : Resource.String.CE17);
            if (serverUp)
                Assert.Contains(State.Comments, c => c.LoginName == "1001" && c.Text == "سرعت خوب است");
        }

        /// <summary>
        /// The second row leaves the recovery screen before the server answers, to check that the
        /// late answer opens nothing and does not crash.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RecoveryPassword_FromAddUser_SendsTheRequest(bool leaveBeforeTheAnswer)
        {
            LoginAs();
            Host.Menu("m_adduser");
            UntilShown("txtFaq");
            // The FAQ link on the add-account screen leads to password recovery.
            Host.Tap("txtFaq");
            UntilShown("txtHeader");
            Host.Type("txtUserName", "1001");
            Host.Type("txtEmail", "user1001@example.test");
            // Tapping the header sends the recovery request with the typed login and email.
            Host.Tap("txtHeader");
            if (leaveBeforeTheAnswer)
            {
                Host.Back();
                Until(() => State.RecoveryRequests.Count == 1, "the request");
                Host.RunFor(1000);
                Assert.Empty(Host.Crashes);
                Assert.Null(Host.TopDialog);
                // Besides the missing dialog, no "dialog_frame" view may be left in the view tree.
                Assert.Null(Host.Find("dialog_frame"));
                return;
            }
            Until(() => Message() != null, "the answer");
            Assert.Contains(State.RecoveryRequests, r => r.LoginName == "1001" && r.Email == "user1001@example.test" && r.Ok);
        }

        [Fact]
        public void QuotaWheels_ShowTheWheelsOfTheUserState()
        {
            LoginAs();
            Host.Tap("QuotaWheelLayout");
            UntilShown("txtUsageData1");
            var wheel = State.FindUser("1001").Profile.QuotaWheels[0];
            Assert.Equal(wheel.Description, Text("txtUsageData1"));
            // The remaining quota is shown in whole megabytes: 5,242,880 bytes divides by
            // 1024*1024 to 5, giving "5 MB باقیمانده". Any remainder is dropped by integer
            // division.
            Assert.Equal(wheel.TotalRemainingQuota / (1024 * 1024) + " MB باقیمانده", Text("txtUsageDataTxt"));
        }

        [Fact]
        public void QuotaWheels_UnreadableUserState_ShowsAnEmptyWheel()
        {
            LoginAs();
            // Resets the stored update time to the earliest value before the wheels open, as the
            // test expects the intercepted user-state request below to be made rather than a
            // cached state reused.
            ServiceList.userStateUpdateTime = DateTime.MinValue;
            using (var http = new Flurl.Http.Testing.HttpTest())
            {
                // Flurl's HttpTest intercepts Flurl calls inside this using block. Here the
                // user-state call gets a JSON string whose content is not valid JSON, while
                // AllowRealHttp lets every other call reach the test server.
                http.ForCallsTo("*ApiMethod_GetUserState").RespondWith("\"{not json\"");
                http.AllowRealHttp();
                Host.Tap("QuotaWheelLayout");
                // Even with an unreadable answer, the wheels grid must get an adapter, with no
                // crash and no dialog.
                Until(() => Host.Find<GridView>("quotaWheelGrid")?.Adapter != null, "the wheels");
            }
            Assert.Empty(Host.Crashes);
            Assert.Null(Host.Find("dialog_frame"));
        }

        /// <summary>
        /// The three accounts have different profiles, so missing or null fields are covered as
        /// well as filled ones.
        /// </summary>
        [Theory]
        [InlineData("1001")]
        [InlineData("1002")]
        [InlineData("1003")]
        public void Profile_PreferencesAreWrittenFromTheUserState(string login)
        {
            LoginAs(login, "pass" + login);
            var p = State.FindUser(login).Profile;
            Assert.Equal(p.CustomerName, Pref("profileCustomerName"));
            // Null profile fields must be stored as empty strings.
            Assert.Equal(p.ProfileName ?? "", Pref("ProfileName"));
            Assert.Equal(p.RemainDays + "/" + p.TotalDays, Pref("profileRemainDays") + "/" + Pref("profileTotalDays"));
            Assert.Equal(p.TrafficUsed + "/" + p.RemainTraffic, Pref("profileTrafficUsed") + "/" + Pref("profileRemainTraffic"));
            // The contract end date is stored as ticks. A null date counts as DateTime.MinValue,
            // whose 0 ticks match the default read back for a missing key.
            Assert.Equal((p.StatusEndOfContractDate ?? DateTime.MinValue).Ticks, Prefs.RetrieveFromSharedPrefLong("ContractEndDate", 0));
            Assert.Equal(p.ContractEndShamsiDate ?? "", Pref("ContractEndShamsiDate"));
            // The default is the opposite of the expected value, so a missing key fails the check.
            Assert.Equal(p.IsLimitedOnTraffic, Prefs.RetrieveFromSharedPrefBool("profileIsLimitedOnTraffic", !p.IsLimitedOnTraffic));
            Assert.Equal(p.ReservedContract, Pref("profileReservedContract"));
            Assert.Equal(p.CustomerType, Pref("profileCustomerType"));
            Assert.Equal(p.VodUserId, Prefs.RetrieveFromSharedPrefInt("VodUserId", -1));
            Assert.Equal(p.VodUserUserName ?? "", Pref("VodUserName"));
            Assert.Equal(p.CustomerEmail, Pref("CustomerEmail"));
        }

        [Fact]
        public void Drawer_OpensTheSectionsOverTheDashboard_BackReturns_AndExitLogsOut()
        {
            LoginAs();
            // Each drawer item opens its section, and Back must return to the dashboard before the
            // next item is tried.
            foreach (var (item, shown) in new[] { ("m_aboutus", "txtVersion"), ("m_adduser", "txtLogin"), ("m_forget_password", "txtHeader") })
            {
                Host.Menu(item);
                UntilShown(shown);
                Host.Back();
                UntilShown("btnServiceExtendMenu");
            }
            Host.Menu("m_serviceActiveReserve");
            // 1001 has no reserved contract, so the drawer entry shows the unavailable message.
            UntilMessage(Resource.String.ReserveContractUnAvailableMessage);
            Host.Tap("button1");

            Host.Menu("m_exit");
            UntilMessage(Resource.String.HomeExitMessage);
            Host.Tap("button1");
            UntilTop("Login");
            // Exiting after confirmation must return to Login and clear both the login name and
            // the saved account list.
            Assert.Equal(("", ""), (Pref("loginName"), Pref("strUserList")));
        }
    }
}
