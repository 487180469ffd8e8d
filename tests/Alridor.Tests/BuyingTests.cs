/*
 * Drives the app through its buying flows against the in-process server: each test logs in through
 * AppTest, opens a section through Home.SelectItem or a tap, then waits on the printed screen, the
 * basket badge and the static ShoppingCartData and ServiceList state. Rows reads list rows out of
 * the text of Host.Screen(), and most assertions compare those rows, resource strings read from
 * the app, or amounts as the server's sums print them. Several tests change ServerApp.State before
 * LoginAs, so the app loads the altered data. MarkPaid plays the bank by changing State directly
 * under its lock.
 */
using System.Reflection;
using Alridor.Activities;
using Alridor.Classes;
using StandIn;
using Xunit;

namespace Alridor.Tests
{
    // Issue 4: service extension, select service/bolt-on/top-up, festival, review, payment and the basket in Home.
    public class BuyingTests : AppTest
    {
        /// <summary>
        /// ServiceList and ShoppingCartData hold static state (isUpgradeService, the private
        /// timeFirstItemAdd field, the selections), so both are reset before each test and before
        /// LoginAs starts the app.
        /// </summary>
        public BuyingTests()
        {
            ServiceList.ResetServiceList();
            ShoppingCartData.ResetShoppingCart();
        }

        static string S(int id) => Host.Application.Resources.GetString(id);

        /// <summary>
        /// The cast throws while another activity such as Login is on top; each use comes after
        /// LoginAs, which waits for Home.
        /// </summary>
        static Home Home => (Home)Host.TopActivity;

        // The list rows that the screen prints under the view with that id.
        static string[] Rows(string id)
        {
            var lines = Host.Screen().Split('\n');
            // The id must be followed by a space, so an id that is a prefix of a longer one, such
            // as lstBoltOn of a name that starts with it, does not match the wrong line.
            int i = Array.FindIndex(lines, l => l.TrimStart().StartsWith(id + " "));
            // The rows are the lines after the id line that start with '['; the first line that
            // does not ends them. An id line followed by two such lines and then another view's
            // line gives two rows. A missing id gives an empty array.
            return i < 0 ? new string[0] : lines.Skip(i + 1).TakeWhile(l => l.TrimStart().StartsWith("[")).ToArray();
        }

        /// <summary>
        /// The count must match exactly, so a list that shows too many rows also times out.
        /// </summary>
        static void UntilRows(string id, int count) => Until(() => Rows(id).Length == count, count + " rows in " + id);

        /// <summary>
        /// Waiting for a view of the new section keeps the next step from acting on the screen that
        /// was there before.
        /// </summary>
        static void Open(Enums.MenuItem menu, string shown)
        {
            Home.SelectItem((int)menu);
            UntilShown(shown);
        }

        /// <summary>
        /// A count of 0 means the basket label is gone, not that it shows 0; any other count needs
        /// the label present with exactly that number, so UntilBadge(1) keeps waiting while it
        /// still shows 2.
        /// </summary>
        static void UntilBadge(int count) => Until(() => count == 0 ? Host.Find("lblToolbarBasket") == null : Host.Find("lblToolbarBasket") != null && Text("lblToolbarBasket") == count.ToString(), "badge " + count);

        // Logs in, picks the service in row `row` of SelectService and goes on with "next".
        void ChooseService(string user, int row, bool upgrade = false)
        {
            // Every user here logs in with "pass" followed by its id.
            LoginAs(user, "pass" + user);
            Open(upgrade ? Enums.MenuItem.serviceUpgrade : Enums.MenuItem.BuildYourself, "rvSelectService");
            // The upgrade list is expected to hold two services and the full list five, so the row
            // passed in must fall within these.
            UntilRows("rvSelectService", upgrade ? 2 : 5);
            Host.Item("rvSelectService", row);
            // Picking a service puts it in the basket at once, so the badge reaches 1 before
            // "next" (textView1) is tapped.
            UntilBadge(1);
            Host.Tap("textView1");
        }

        void Review(string basketTotal)
        {
            // The review counts as loaded only when the progress frame is gone and the server's
            // total is printed; the crash check then catches failures that left the screen looking
            // right.
            Until(() => Host.Find("dialog_frame") == null && Host.Screen().Contains(basketTotal), basketTotal);
            Assert.Empty(Host.Crashes);
        }

        [Fact]
        public void ServiceExtension_CloseAccount_PutsTheCurrentServiceInTheBasket()
        {
            LoginAs();
            Host.Tap("btnServiceExtendMenu");
            UntilScreen("2,500,000 ریال");
            // User 1001 has no reserved contract, so the reserve button must be absent.
            Assert.Null(Host.Find("textReserveContract"));
            Host.Tap("textCloseAccount");
            // Closing the account goes straight to the bolt-on list with the current service, id
            // 11, already in the basket.
            UntilRows("rvSelectBoltonForBuy", 3);
            Assert.Equal(11, ShoppingCartData.getSelectedService().Id);
            UntilBadge(1);
        }

        [Fact]
        public void ServiceExtension_ReservedContract_IsActivatedAfterTwoConfirmations()
        {
            LoginAs("1002", "pass1002");
            Host.Tap("btnServiceExtendMenu");
            UntilShown("textReserveContract");
            Host.Tap("textReserveContract");
            UntilScreen(S(Resource.String.activeReserveContractMessage));
            // button1 is the positive button of each dialog; the activation needs both
            // confirmations before the server acts.
            Host.Tap("button1");
            UntilScreen(S(Resource.String.reallyActiveReserveContractMessage));
            Host.Tap("button1");
            UntilScreen(S(Resource.String.successfulCancelCurrentActiveContract));
            // The success message comes after the server has cleared the user's reserved contract
            // in State.
            Assert.Null(State.FindUser("1002").Reserved);
            Host.Tap("button1");
            Until(() => Host.Find("textReserveContract") == null && Host.Find("textExtendAccount") != null, "reserve button hidden");
        }

        // A list whose entries all lack a price stays empty, and the lists after it still fill.
        [Theory]
        [InlineData("BoltOns")]
        [InlineData("Services")]
        [InlineData("TopUps")]
        public void ServiceData_ListWithNoPrices_LeavesTheLaterListsFilled(string list)
        {
            // Reflection reads the State list named by the test case, and nulling every price
            // leaves that whole list without prices.
            foreach (var p in (List<Alridor.Server.Product>)typeof(Alridor.Server.State).GetProperty(list).GetValue(State))
                p.Price = null;
            LoginAs();
            // With top-ups priceless the check is that the extension screen still shows the
            // current service; for the other two lists the top-up list must still fill with its
            // three rows.
            if (list == "TopUps")
            {
                Host.Tap("btnServiceExtendMenu");
                UntilScreen("سرویس ۴ مگابیت یک ماهه");
                return;
            }
            Open(Enums.MenuItem.purchaseTraffic, "recyclerViewSelectTopUp");
            UntilRows("recyclerViewSelectTopUp", 3);
        }

        [Theory]
        [InlineData("1003", null)]
        [InlineData("1001", 2)]
        [InlineData("1001", null, true)]
        public void ServiceExtension_Upgrade_OpensTheUpgradeListOrSaysHighest(string user, int? rows, bool noPrices = false)
        {
            // Removing the prices of all of the user's upgrade targets leaves no upgrade list, so
            // the case expects the same highest-service message as user 1003, plus the server's
            // reason in upgradeServiceResultLastMessage.
            if (noPrices)
                foreach (var id in State.FindUser(user).UpgradeServiceIds)
                    State.Find(State.Services, id).Price = null;
            LoginAs(user, "pass" + user);
            Host.Tap("btnServiceExtendMenu");
            UntilShown("textUpgradeService");
            Host.Tap("textUpgradeService");
            if (rows == null)
                UntilScreen(S(Resource.String.YouAreInHignestServiceStateInThisService));
            else
                UntilRows("rvSelectService", rows.Value);
            // isUpgradeService is expected true exactly when the upgrade list opened.
            Assert.Equal(rows != null, ServiceList.isUpgradeService);
            if (noPrices)
                Assert.Equal("لیست سرویسهای قابل ارتقاء موجود نیست.", ServiceList.upgradeServiceResultLastMessage);
        }

        [Fact]
        public void SelectService_KeepsOneServiceAndGoesOnToBoltons()
        {
            LoginAs();
            Open(Enums.MenuItem.BuildYourself, "rvSelectService");
            UntilRows("rvSelectService", 5);
            // Priority first (higher first), then SortOrder, then speed.
            Assert.Equal(new[] { "۲ مگابیت", "۴ مگابیت", "۸ مگابیت", "۱۶ مگابیت", "۳۲ مگابیت" }, Rows("rvSelectService").Select(r => r.Split(" | ")[1].Trim('"')));
            // Row 3 replaces the choice of row 1: the basket keeps one service, so the badge stays
            // at 1 and the service held is row 3's, id 13.
            Host.Item("rvSelectService", 1);
            Host.Item("rvSelectService", 3);
            UntilBadge(1);
            Assert.Equal(13, ShoppingCartData.getSelectedService().Id);
            // Only the chosen row carries the cancel-selection label.
            Assert.Single(Rows("rvSelectService"), r => r.Contains(S(Resource.String.TopupSelectedCancell)));
            Host.Tap("textView1");
            UntilRows("rvSelectBoltonForBuy", 3);
        }

        /// <summary>
        /// Each case gives spinner positions, typed price and traffic bounds (an empty string
        /// leaves a bound unset) and the speeds expected after the filter, joined by '|'.
        /// </summary>
        [Theory]
        [InlineData(1, 0, "", "", "", "", "۱۶ مگابیت")]
        [InlineData(2, 0, "", "", "", "", "۸ مگابیت")]
        [InlineData(0, 4, "", "", "", "", "۲ مگابیت")]
        [InlineData(0, 1, "3000000", "5000000", "", "", "۱۶ مگابیت")]
        [InlineData(0, 0, "", "", "120", "200", "۸ مگابیت|۳۲ مگابیت")]
        public void SelectService_FilterDialog_NarrowsTheList(int speed, int month, string priceFrom, string priceTo, string trafficFrom, string trafficTo, string speeds)
        {
            LoginAs();
            Open(Enums.MenuItem.BuildYourself, "rvSelectService");
            UntilRows("rvSelectService", 5);
            // Row 0 is chosen first so the test can check that applying a filter takes the service
            // out of the basket again.
            Host.Item("rvSelectService", 0);
            Host.Tap("btnFilterService");
            UntilShown("btnApply");
            Host.Item("spinnerSpeed", speed);
            Host.Item("spinnerMonth", month);
            Host.Type("textPriceFrom", priceFrom);
            Host.Type("textPriceTo", priceTo);
            Host.Type("textTrafficFrom", trafficFrom);
            Host.Type("textTrafficTo", trafficTo);
            Host.Tap("btnApply");
            var expected = speeds.Split('|');
            UntilRows("rvSelectService", expected.Length);
            // Both sides are sorted, so only the set of speeds is compared: traffic 120 to 200
            // with no other bound gives 8 and 32 Mbps.
            Assert.Equal(expected.OrderBy(x => x), Rows("rvSelectService").Select(r => r.Split(" | ")[1].Trim('"')).OrderBy(x => x));
            Assert.False(ShoppingCartData.HasService());
            UntilBadge(0);
        }

        [Fact]
        public void SelectService_EmptyList_ShowsItsDialog()
        {
            State.Services.Clear();
            LoginAs();
            // content_frame is waited on because with no services rvSelectService may never
            // appear.
            Open(Enums.MenuItem.BuildYourself, "content_frame");
            UntilScreen(S(Resource.String.errGetList));
        }

        [Fact]
        public void SelectBolton_TogglesMarksDeniedAndOpensLinksAndPopups()
        {
            ChooseService("1001", 1);
            UntilRows("rvSelectBoltonForBuy", 3);
            // Selecting row 0 (id 21) marks row 1 as denied, so the tap on row 1 adds nothing and
            // only 21 joins the service, a badge of 2.
            Host.Item("rvSelectBoltonForBuy", 0);
            Until(() => Rows("rvSelectBoltonForBuy")[1].Contains(S(Resource.String.BoltonSelectedIsDenied)), "denied row");
            Host.Item("rvSelectBoltonForBuy", 1);
            Host.RunFor(300);
            Assert.Equal(new[] { 21 }, ShoppingCartData.getListSelectedBolton().Select(b => b.Id));
            UntilBadge(2);
            // "#1" names the feature row inside list item 1; its link opens outside the app, seen
            // through Host.Outside, and Back returns to the list.
            Host.Tap("layoutServiceFeature2#1");
            Until(() => Host.Outside != null, "the link");
            Assert.EndsWith("/pages/agreement", Host.Outside.Data.ToString());
            Host.Back();
            UntilRows("rvSelectBoltonForBuy", 3);
            Host.Tap("layoutServiceFeature2#2");
            UntilScreen("دسترسی نامحدود به فیلم و سریال");
            Host.Tap("button1");
            // Deselecting row 0 lifts the denial and leaves only the service in the basket.
            Host.Item("rvSelectBoltonForBuy", 0);
            Until(() => !Rows("rvSelectBoltonForBuy")[1].Contains(S(Resource.String.BoltonSelectedIsDenied)), "denial lifted");
            UntilBadge(1);
            Host.Tap("textView1");
            // 2,725,000 is the 4 Mbps service alone, the same total ToPayment waits for.
            Review("2,725,000 ریال");
        }

        [Fact]
        public void SelectTopUp_KeepsAtMostOneTopUp()
        {
            LoginAs();
            Home.SelectItem((int)Enums.MenuItem.purchaseTraffic);
            UntilRows("recyclerViewSelectTopUp", 3);
            Host.Item("recyclerViewSelectTopUp", 0);
            // Row 1 replaces row 0, as the basket keeps at most one top-up, leaving id 32.
            Host.Item("recyclerViewSelectTopUp", 1);
            UntilBadge(1);
            Assert.Equal(32, ShoppingCartData.getSelectedTopUp().Id);
            Assert.Single(Rows("recyclerViewSelectTopUp"), r => r.Contains(S(Resource.String.button_buypackage_select_bolton)));
            // The bolt-on card's feature rows stay hidden in the shared layout.
            Assert.Null(Host.Find("layoutServiceFeature1"));
            Host.Tap("textSelectTopUpClick");
            Review("1,853,000 ریال");
            // The review lists the top-up as the single row of the selected bolt-ons grid.
            Assert.Contains("ترافیک اضافه ۵۰ گیگابایت", Rows("gridviewSelectedBoltons").Single());
        }

        [Theory]
        [InlineData("1001", null)]
        [InlineData("1003", "emptyEnergyListMessage")]
        public void Festival_TabsAddToTheBasketOrSayEmpty(string user, string empty)
        {
            LoginAs(user, "pass" + user);
            Open(Enums.MenuItem.festival, "buttonEnergy");
            // User 1003 is expected to have nothing in the energy tab, so the test ends at its
            // message.
            if (empty != null)
            {
                UntilScreen(S(Resource.String.emptyEnergyListMessage));
                return;
            }
            UntilRows("lstBoltOn", 1);
            Host.Item("lstBoltOn", 0);
            Host.Tap("buttonTraffic");
            UntilRows("lstTraffic", 1);
            Host.Item("lstTraffic", 0);
            Host.Tap("buttonService");
            UntilRows("lstService", 1);
            // One item is taken from each tab, bolt-on, traffic and service, for a badge of 3.
            Host.Item("lstService", 0);
            UntilBadge(3);
            // Tapping the service item again removes it, leaving bolt-on 22 and top-up 32 for a
            // badge of 2.
            Host.Item("lstService", 0);
            UntilBadge(2);
            Assert.Equal(22, ShoppingCartData.getListSelectedBolton().Single().Id);
            Assert.Equal(32, ShoppingCartData.getSelectedTopUp().Id);
        }

        // Two selected add-ons deny a third: deselecting one leaves it denied.
        [Fact]
        public void Festival_BoltonStaysDeniedWhileAnotherSelectedDeniesIt()
        {
            // Marking every bolt-on price as a promotion puts all three in the festival list,
            // where the test before saw one; bolt-on 23 is then made to deny 22 as well.
            foreach (var b in State.BoltOns)
                b.Price.IsPromotion = true;
            State.Find(State.BoltOns, 23).DeniedBoltOnIds = new[] { 22 };
            LoginAs();
            Open(Enums.MenuItem.festival, "buttonEnergy");
            UntilRows("lstBoltOn", 3);
            // Rows are located by image path rather than by position, and the wait covers images
            // that appear after the rows.
            int Row(int id) => Array.FindIndex(Rows("lstBoltOn"), r => r.Contains("/b" + id + ".png"));
            Until(() => Row(21) >= 0 && Row(22) >= 0 && Row(23) >= 0, "the images");
            var row = new[] { 21, 22, 23 }.ToDictionary(id => id, Row);
            Host.Item("lstBoltOn", row[21]);
            Host.Item("lstBoltOn", row[23]);
            UntilBadge(2);
            // Deselecting 21 leaves 23 selected, and 23 also denies 22, so row 22 must keep its
            // denied label.
            Host.Item("lstBoltOn", row[21]);
            UntilBadge(1);
            Assert.Contains(S(Resource.String.BoltonSelectedIsDenied), Rows("lstBoltOn")[row[22]]);
        }

        // Left before its list arrives, a section drops the answer without a crash.
        [Theory]
        [InlineData(Enums.MenuItem.purchaseTraffic, "SelectTopUp", null)]
        [InlineData(Enums.MenuItem.festival, "FestivalFragment", "buttonTraffic")]
        [InlineData(Enums.MenuItem.BuildYourself, "SelectService", null)]
        [InlineData(Enums.MenuItem.purchaseEnergy, "SelectBolton", null)]
        public void LeavingBeforeTheListArrives_DoesNotCrash(Enums.MenuItem menu, string fragment, string tab)
        {
            LoginAs();
            Home.SelectItem((int)menu);
            // The fragment is waited on until resumed, so Back leaves it while its list request
            // may still be pending.
            Until(() => Home.SupportFragmentManager.Fragments.Any(f => f.IsResumed && f.GetType().Name == fragment), fragment);
            if (tab != null)
            {
                // For the festival the first tab's list is let finish, then the traffic tab is
                // opened, so its request is the one left pending.
                Until(() => Host.Find("dialog_frame") == null, "the first list");
                Host.Tap(tab);
            }
            Host.Back();
            UntilShownWithNoProgressOrCrash("btnServiceExtendMenu");
        }

        [Fact]
        public void Review_ShowsTheServerSumsAndRemovesItems()
        {
            ChooseService("1001", 3);
            UntilRows("rvSelectBoltonForBuy", 3);
            // Bolt-on row 1 is added to the service of row 3 before the review.
            Host.Item("rvSelectBoltonForBuy", 1);
            Host.Tap("textView1");
            Review("4,905,000 ریال");
            // The sums come from the server and agree: 5,400,000 less 900,000 discount is
            // 4,500,000, plus 405,000 VAT (9%) makes the 4,905,000 total.
            Assert.Equal("5,400,000 ریال", Text("txtPriceData"));
            Assert.Equal("900,000 ریال", Text("txtDiscountData"));
            Assert.Equal("4,500,000 ریال", Text("txtTotalPriceData"));
            Assert.Equal("405,000 ریال", Text("txtVatInfoData"));
            Assert.Equal("-", Text("txtDebit"));
            Assert.Equal("-", Text("txtUpgradeCredit"));
            Assert.NotNull(Host.Find("chkboxHighSpeedAgreement"));
            Host.Tap("imageDeleteBolton");
            UntilShown("button1");
            Host.Tap("button1");
            // After the bolt-on is removed the review is redrawn at 4,360,000, the row 3 service
            // alone.
            Review("4,360,000 ریال");
            // Removing the service as well empties the basket, so the no-purchase message shows
            // and the badge goes away.
            Host.Tap("layoutSelectedService");
            UntilShown("button1");
            Host.Tap("button1");
            UntilShown("txtNoReviewPurchaseMsg");
            UntilBadge(0);
        }

        // A removal whose redraw gets no basket from the server leaves nothing to pay for.
        [Fact]
        public void Review_FailedRedraw_DropsTheEarlierBasket()
        {
            ChooseService("1001", 1);
            UntilRows("rvSelectBoltonForBuy", 3);
            Host.Item("rvSelectBoltonForBuy", 0);
            Host.Tap("textView1");
            Review("3,706,000 ریال");
            // With the server stopped, the redraw after the removal fails; agreeing and going on
            // must then not open PaymentProviderSelect with the basket from before.
            Server.Stop();
            Host.Tap("imageDeleteBolton");
            UntilShown("button1");
            Host.Tap("button1");
            UntilScreen(S(Resource.String.errok1));
            Host.Tap("button1");
            Host.Tap("chkboxAgreement");
            Host.Tap("btnEditEmail");
            Host.RunFor(500);
            Assert.DoesNotContain(Home.SupportFragmentManager.Fragments, f => f is PaymentProviderSelect);
        }

        [Fact]
        public void Review_UpgradeBasket_DropsBoltonsAndShowsTheCredit()
        {
            LoginAs();
            Open(Enums.MenuItem.purchaseTraffic, "recyclerViewSelectTopUp");
            UntilRows("recyclerViewSelectTopUp", 3);
            // A top-up is put in first; choosing an upgrade service then removes it with the
            // msg107 toast.
            Host.Item("recyclerViewSelectTopUp", 0);
            UntilBadge(1);
            Open(Enums.MenuItem.serviceUpgrade, "rvSelectService");
            UntilRows("rvSelectService", 2);
            Host.Item("rvSelectService", 1);
            Host.Tap("textView1");
            // The figures agree: 7,500,000 plus 675,000 VAT (9%) is 8,175,000, and less the
            // 1,666,666 upgrade credit that is 6,508,334.
            Review("6,508,334 ریال");
            Assert.Contains(S(Resource.String.msg107), Host.Toasts);
            Assert.Equal("1,666,666 ریال", Text("txtUpgradeCredit"));
            Assert.Equal("طلب قبلی: ", Text("txtDebitCaption"));
            Assert.Equal("675,000 ریال", Text("txtVatInfoData"));
            Assert.False(ShoppingCartData.HasTopUp());
        }

        [Fact]
        public void Review_UpgradeOfferExpires()
        {
            ChooseService("1001", 1, upgrade: true);
            Review("6,508,334 ریال");
            // Moving the upgrade list's update time one minute past the cache period makes the
            // offer expired, so opening the review drops the service with msg106.
            ServiceList.listUpgradeServiceUpdateTime = DateTime.Now.AddMinutes(-ServiceList.cacheTimeMinuteUpgradeService - 1);
            Home.SelectItem((int)Enums.MenuItem.reviewPurchase);
            UntilShown("txtNoReviewPurchaseMsg");
            Assert.Contains(S(Resource.String.msg106), Host.Toasts);
            Assert.False(ShoppingCartData.HasService());
        }

        [Fact]
        public void Review_EmailAndAgreementsAreCheckedBeforePayment()
        {
            ChooseService("1001", 3);
            UntilRows("rvSelectBoltonForBuy", 3);
            Host.Tap("textView1");
            Review("4,360,000 ریال");
            Host.Tap("txtEmail");
            UntilShown("EditText");
            // The checks before payment go in order: the email (msg83), the agreement, then the
            // high-speed agreement, each failure shown in a dialog closed with button1.
            Host.Type("EditText", "not-an-address");
            Host.Tap("button1");
            Host.Tap("btnEditEmail");
            UntilScreen(S(Resource.String.msg83));
            Host.Tap("button1");
            Host.Tap("txtEmail");
            UntilShown("EditText");
            Host.Type("EditText", "me@example.test");
            Host.Tap("button1");
            Host.Tap("btnEditEmail");
            UntilScreen(S(Resource.String.strErrorNotAcceptedRule));
            Host.Tap("button1");
            Host.Tap("chkboxAgreement");
            Host.Tap("btnEditEmail");
            UntilScreen(S(Resource.String.strErrorNotAcceptedHighSpeedRule));
            Host.Tap("button1");
            Host.Tap("btnAccetpHighSpeedRules");
            Until(() => Host.Outside != null, "the rules page");
            Assert.EndsWith("/pages/highspeedrules", Host.Outside.Data.ToString());
            Host.Back();
            Review("4,360,000 ریال");
            Host.Tap("chkboxAgreement");
            Host.Tap("chkboxHighSpeedAgreement");
            Host.Tap("btnEditEmail");
            UntilRows("bankProviderGrid", 3);
            // The accepted email is kept in shared preferences under CustomerEmail.
            Assert.Equal("me@example.test", new Utility().RetrieveFromSharedPrefString("CustomerEmail", ""));
        }

        [Fact]
        public void Review_VideoBolton_SignsUpForTheVideoService()
        {
            LoginAs();
            // PurchaseEnergy returns a Task; Wait(0) does not block and throws only if the task
            // has already failed, and the Until loops then run the app.
            Home.PurchaseEnergy().Wait(0);
            UntilRows("rvSelectBoltonForBuy", 3);
            Host.Item("rvSelectBoltonForBuy", 2);
            Host.Tap("textView1");
            UntilScreen(S(Resource.String.strMessageLoginVodTest));
            Host.Tap("button1");
            Until(() => Host.Outside != null, "the sign-up page");
            string page = Host.Outside.Data.ToString();
            // The sign-up link carries a token; fetching it from the in-process server must show
            // the user's video account vod1001, which is also saved under VodUserName.
            Assert.Contains("/vod/register?t=", page);
            using (var http = new HttpClient())
                Assert.Contains("vod1001", http.GetStringAsync(page).Result);
            Host.Back();
            Review("1,635,000 ریال");
            Assert.Equal("vod1001", new Utility().RetrieveFromSharedPrefString("VodUserName", ""));
        }

        // Up to the bank grid with the 4 Mbps service in the basket.
        void ToPayment(int banks = 3)
        {
            ChooseService("1001", 1);
            UntilRows("rvSelectBoltonForBuy", 3);
            Host.Tap("textView1");
            Review("2,725,000 ریال");
            Host.Tap("chkboxAgreement");
            Host.Tap("btnEditEmail");
            if (banks > 0)
                UntilRows("bankProviderGrid", banks);
        }

        // The bank confirms the payment: only test code may mark a gateway payment paid.
        static void MarkPaid(Alridor.Server.Payment pay)
        {
            // Basket, payment, user and receipts are all changed under one lock on the shared
            // State object.
            lock (State)
            {
                var basket = State.Baskets.Single(b => b.Id == pay.BasketId);
                pay.Status = basket.Status = "Paid";
                var u = State.FindUser(pay.LoginName);
                foreach (var item in basket.Items)
                {
                    State.Apply(u, item.Product, item.Kind);
                    // Each item gets a receipt whose number is "RRN-" plus the first ten
                    // characters of the payment token in upper case; a token shorter than ten
                    // characters would throw here.
                    u.Receipts.Add(new Alridor.Server.Receipt { Date = Alridor.Server.State.Now, InvoiceId = basket.Id, DigitalRecipt = "RRN-" + pay.Token[..10].ToUpperInvariant(), ProductName = item.Product.Title, ProviderName = pay.Provider.Title, Qty = 1, UnitPrice = item.Product.Price.TotalPriceAfterVat });
                }
                State.Refresh(u);
            }
        }

        [Fact]
        public void Payment_ChecksOutOpensTheGatewayAndReturnsToTheDashboard()
        {
            ToPayment();
            Assert.Contains("bankmelat_logo", Rows("bankProviderGrid")[0]);
            Host.Item("bankProviderGrid", 0);
            Until(() => Host.Outside != null, "the gateway");
            var pay = State.Payments.Single();
            Assert.EndsWith("/pay/" + pay.Token, Host.Outside.Data.ToString());
            // The payment is created pending for the basket total with provider 110, the bankmelat
            // row, and the app has emptied its own basket once the gateway opened.
            Assert.Equal((2725000L, "Pending", 110), (pay.Amount, pay.Status, pay.Provider.Id));
            Assert.Equal(0, ShoppingCartData.GetItemsCount());
            MarkPaid(pay);
            // After the payment is marked paid, Back from the gateway returns to the dashboard
            // with no badge.
            Host.Back();
            UntilShown("btnServiceExtendMenu");
            UntilBadge(0);
            Assert.Equal("Paid", State.Baskets.Single(b => b.Id == pay.BasketId).Status);
        }

        [Fact]
        public void Payment_LeftWhileTheGatewaysLoad_DoesNotCrash()
        {
            ToPayment(0);
            Until(() => Home.SupportFragmentManager.Fragments.Any(f => f.IsResumed && f is PaymentProviderSelect), "the payment screen");
            Host.Back();
            Review("2,725,000 ریال");
            Host.RunFor(500);
            Assert.Null(Host.Find("dialog_frame"));
            Assert.Empty(Host.Crashes);
        }

        [Fact]
        public void Payment_ExpiredUpgrade_GoesHomeWithoutCheckingOut()
        {
            ChooseService("1001", 1, upgrade: true);
            Review("6,508,334 ریال");
            Host.Tap("chkboxAgreement");
            Host.Tap("chkboxHighSpeedAgreement");
            Host.Tap("btnEditEmail");
            UntilRows("bankProviderGrid", 3);
            // Four minutes past the cache period expires the upgrade; HttpTest records the app's
            // Flurl calls while AllowRealHttp lets them through, so the test can check that
            // ApiKeyCheckOut was never called.
            ServiceList.listUpgradeServiceUpdateTime = DateTime.Now.AddMinutes(-ServiceList.cacheTimeMinuteUpgradeService - 4);
            using (var http = new Flurl.Http.Testing.HttpTest())
            {
                http.AllowRealHttp();
                Host.Item("bankProviderGrid", 0);
                UntilShown("btnServiceExtendMenu");
                Host.RunFor(1000);
                Assert.DoesNotContain(http.CallLog, c => c.Request.Url.ToString().EndsWith("/ApiKeyCheckOut"));
            }
            Assert.Contains(S(Resource.String.upgradeTimeOut), Host.Toasts);
            Assert.Empty(Host.Crashes);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Payment_Errors_ShowTheirDialogs(bool noProviders)
        {
            if (noProviders)
                State.PaymentProviders.Clear();
            ToPayment(noProviders ? 0 : 3);
            if (noProviders)
            {
                UntilScreen(S(Resource.String.servicesReasonNoInternet));
                return;
            }
            // Removing the first provider on the server after the grid showed it makes the app's
            // choice of row 0 name a gateway the server no longer has, so checkout fails with the
            // server's message, no payment is made and the basket keeps its item.
            State.PaymentProviders.RemoveAt(0);
            Host.Item("bankProviderGrid", 0);
            UntilScreen(S(Resource.String.errorOnPaymentServiceResult) + " : درگاه پرداخت انتخاب شده فعال نیست.");
            Assert.Empty(State.Payments);
            Assert.Equal(1, ShoppingCartData.GetItemsCount());
        }

        [Theory]
        [InlineData(Enums.MenuItem.purchaseService, "ServiceExtension")]
        [InlineData(Enums.MenuItem.purchaseTraffic, "SelectTopUp")]
        [InlineData(Enums.MenuItem.BuildYourself, "SelectService")]
        [InlineData(Enums.MenuItem.purchaseEnergy, "SelectBolton")]
        [InlineData(Enums.MenuItem.festival, "FestivalFragment")]
        [InlineData(Enums.MenuItem.serviceUpgrade, "SelectService")]
        [InlineData(Enums.MenuItem.reviewPurchase, "ReviewPurchase")]
        public void Home_SelectItem_OpensTheBuyingSections(Enums.MenuItem menu, string fragment)
        {
            LoginAs();
            Home.SelectItem((int)menu);
            Until(() => Home.SupportFragmentManager.Fragments.Any(f => f.IsResumed && f.GetType().Name == fragment), fragment);
            // Only the upgrade entry sets isUpgradeService, though it opens the same SelectService
            // fragment as BuildYourself.
            Assert.Equal(menu == Enums.MenuItem.serviceUpgrade, ServiceList.isUpgradeService);
            Host.RunFor(500);
            Assert.Empty(Host.Crashes);
        }

        [Fact]
        public void ShoppingCart_TimesOutAndKeepsOneServiceAndOneTopUp()
        {
            var service = new ServiceViewModel { Id = 11 };
            ShoppingCartData.setSelectedService(service);
            ShoppingCartData.setSelectedService(new ServiceViewModel { Id = 12 });
            ShoppingCartData.setSelectedTopUp(new TopUpViewModel { Id = 31 });
            ShoppingCartData.setSelectedTopUp(new TopUpViewModel { Id = 32 });
            ShoppingCartData.AddBolton(new BoltOnViewModel { Id = 21 });
            ShoppingCartData.AddBolton(new BoltOnViewModel { Id = 21 });
            // A second service or top-up replaces the first and bolt-on 21 added twice is kept
            // once, so the count is 3.
            Assert.Equal(3, ShoppingCartData.GetItemsCount());
            Assert.True(ShoppingCartData.IsServiceSelected(12) && ShoppingCartData.IsTopUpSelected(32));
            Assert.False(ShoppingCartData.CheckTimeOut());
            // timeFirstItemAdd is private and static; setting it two hours and one minute back
            // passes the time-out, and CheckTimeOut answers true by emptying the basket.
            typeof(ShoppingCartData).GetField("timeFirstItemAdd", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.Now.AddHours(-2).AddMinutes(-1));
            Assert.True(ShoppingCartData.CheckTimeOut());
            Assert.Equal(0, ShoppingCartData.GetItemsCount());
            Assert.False(ShoppingCartData.HasService() || ShoppingCartData.HasTopUp() || ShoppingCartData.HasBolton());
            // A bolt-on list set beside a held top-up counts both.
            ShoppingCartData.setSelectedTopUp(new TopUpViewModel { Id = 31 });
            ShoppingCartData.setListSelectedBolton(new List<BoltOnViewModel> { new BoltOnViewModel { Id = 21 } });
            Assert.Equal(2, ShoppingCartData.GetItemsCount());
        }

        [Fact]
        public void ShoppingCart_TimedOutBasket_IsEmptiedWhenASectionOpens()
        {
            LoginAs();
            Open(Enums.MenuItem.purchaseTraffic, "recyclerViewSelectTopUp");
            UntilRows("recyclerViewSelectTopUp", 3);
            Host.Item("recyclerViewSelectTopUp", 0);
            UntilBadge(1);
            // Three hours back, the basket times out and is emptied as soon as the next section
            // opens, with the ErrorTimeOut toast.
            typeof(ShoppingCartData).GetField("timeFirstItemAdd", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.Now.AddHours(-3));
            Open(Enums.MenuItem.BuildYourself, "rvSelectService");
            Until(() => Host.Toasts.Contains(S(Resource.String.ErrorTimeOut)), "the time-out toast");
            UntilBadge(0);
            Assert.False(ShoppingCartData.HasTopUp());
        }

        [Fact]
        public void DeniedBoltons_StayMarkedWhenTheListReturnsAndTheServerRefusesThem()
        {
            LoginAs();
            Home.PurchaseEnergy().Wait(0);
            UntilRows("rvSelectBoltonForBuy", 3);
            Host.Item("rvSelectBoltonForBuy", 0);
            Host.Tap("textView1");
            // Bolt-on row 0 alone reviews at 981,000; going back, the list must still show row 1
            // as denied by it.
            Review("981,000 ریال");
            Host.Back();
            UntilRows("rvSelectBoltonForBuy", 3);
            Until(() => Rows("rvSelectBoltonForBuy")[1].Contains(S(Resource.String.BoltonSelectedIsDenied)), "denied row");
            // Removed on the review, the bolt-on no longer denies the other when the list returns.
            Host.Tap("textView1");
            Review("981,000 ریال");
            Host.Tap("imageDeleteBolton");
            UntilShown("button1");
            Host.Tap("button1");
            UntilBadge(0);
            Host.Back();
            UntilRows("rvSelectBoltonForBuy", 3);
            Assert.DoesNotContain(S(Resource.String.BoltonSelectedIsDenied), Rows("rvSelectBoltonForBuy")[1]);
            // Asked directly for a basket with bolt-ons 21 and 22 together, the server gives a
            // non-null result and no basket.
            var items = new[] { 21, 22 }.Select(id => new Alridor.Server.BasketItem { Kind = "BoltOn", Product = State.Find(State.BoltOns, id) }).ToList();
            Assert.NotNull(State.CreateBasket(State.FindUser("1001"), items, false, out var basket));
            Assert.Null(basket);
        }
    }
}
