/*
 * Drives the app on the test host against a local server state to check the reports menu, the
 * data-usage pages and their date-range checks, the receipt reports, gift codes, messages,
 * notifications, and leaving a section before its answer arrives. Every test first logs in through
 * LoginAs, either directly or through OpenReports. It then taps views by their id names and waits
 * with Until or UntilShown. Finally it compares screen text, list adapter rows, shared preferences
 * or the server's State. Two theories return early when today's Persian calendar cannot offer the
 * date a check needs.
 */
using System.Globalization;
using Alridor.Classes;
using Flurl.Http.Testing;
using StandIn;
using Xunit;

namespace Alridor.Tests
{
    // Issue 5: reports menu, data usage, receipts, gift code, messages and notifications.
    public class ReportsTests : AppTest
    {
        /// <summary>
        /// Looks up a string resource in the running application, so expected messages follow the
        /// app's own text rather than a copy of it.
        /// </summary>
        static string S(int id) => Host.Application.Resources.GetString(id);

        /// <summary>
        /// Tests read this view only after Host.TopDialog is set, so it holds the body of the
        /// dialog on screen.
        /// </summary>
        static string Message() => Text("message");

        /// <summary>
        /// Tests cast the adapter to the app's own adapter types to read single rows.
        /// </summary>
        static Android.Widget.IListAdapter List(int id) => Host.TopActivity.FindViewById<Android.Widget.ListView>(id).Adapter;

        /// <summary>
        /// The password is "pass" plus the login name, so "1003" logs in with "pass1003". The
        /// two-day usage entry showing up is the sign that the reports menu is open.
        /// </summary>
        void OpenReports(string user = "1001")
        {
            LoginAs(user, "pass" + user);
            Host.Tap("btnReportsMenu");
            UntilShown("txvUsageReportTwoDay");
        }

        void OpenFromDrawer(string menu, string shown)
        {
            Host.Menu(menu);
            UntilShown(shown);
        }

        [Fact]
        public void Reports_ClosedSection_ShowsTheServerMessage_OpenSectionOpensTheReport()
        {
            // User 1003 has the usage section closed, so tapping its seven-day icon gives a dialog
            // instead of the report.
            OpenReports("1003");
            Host.Tap("imgbtnUsageReportSevenDay");
            Until(() => Host.TopDialog != null, "the section dialog");
            // The dialog body must equal the text the server state keeps for this user's
            // "UsageReport" section.
            Assert.Equal(State.FindUser("1003").Sections["UsageReport"], Message());
            // Dismissing the dialog with button1 leaves the menu usable, and the payment section
            // still opens for the same user.
            Host.Tap("button1");
            Host.Tap("txvPaymentReportLast");
            UntilShown("ll_updated_content");
            Assert.Equal("گزارش آخرین پرداخت در یکسال گذشته", Text("txtHeader"));
            // Only the usage pages carry lblUsageRange, so its absence shows that the receipts
            // page opened.
            Assert.Null(Host.Find("lblUsageRange"));
        }

        [Fact]
        public void DataUsage_LastTwoDays_ShowsTotalsBarRemainAndDetails()
        {
            OpenReports();
            Host.Tap("txvUsageReportTwoDay");
            UntilShown("layoutUsageDiagram");
            Assert.Equal("3161.50 MB", Text("Usage_value"));
            Assert.Equal("57.50 MB", Text("IsgFreeTraffic_value"));
            // Total is usage plus free traffic: 3161.50 + 57.50 = 3219.00 MB.
            Assert.Equal("3219.00 MB", Text("Total_Usage_value"));
            Assert.Equal("32768.00 MB", Text("Remain_Usage_value"));
            Assert.Equal("4 GB", Text("value100"));
            Assert.Equal(77, Host.Find<Android.Widget.ProgressBar>("UsageProgressBar").Progress);
            Host.Tap("btnShowDiagram");
            UntilShown("ListViewUsageDetail");
            Assert.Equal(2, List(Resource.Id.ListViewUsageDetail).Count);
        }

        [Fact]
        public void DataUsage_LastSevenDays_AsksTheRangeOfTheLastWeek()
        {
            OpenReports();
            Host.Tap("txvUsageReportSevenDay");
            UntilShown("layoutUsageDiagram");
            Assert.Equal("6801.50 MB", Text("Usage_value"));
            Assert.StartsWith("گزارش مصرف از ", Text("lblUsageRange"));
        }

        // Sets the six pickers to a Persian date range and asks for the report.
        static void PickRange(DateTime from, DateTime to, int? fromDay = null, int? toDay = null)
        {
            // Converts each Gregorian date into the Persian year, month and day that the pickers
            // hold.
            var pc = new PersianCalendar();
            foreach (var (prefix, d, day) in new[] { ("From", from, fromDay), ("To", to, toDay) })
            {
                Host.Item(prefix + "Year", pc.GetYear(d));
                Host.Item(prefix + "Month", pc.GetMonth(d));
                // A given day overrides the converted one, so a test can ask for day 31 whatever
                // the date's real day is.
                Host.Item(prefix + "Day", day ?? pc.GetDayOfMonth(d));
            }
            // The report is asked only after all six pickers are set.
            Host.Tap("btnRefreshReport");
        }

        [Fact]
        public void DataUsage_ChosenRange_WithoutRows_ShowsZerosAndTheEmptyDialog()
        {
            OpenReports();
            Host.Tap("txvUsageReportSelectDay");
            UntilShown("btnRefreshReport");
            // A five-day range from 25 to 20 days back, which the test name treats as a range with
            // no usage rows.
            PickRange(DateTime.Now.AddDays(-25), DateTime.Now.AddDays(-20));
            UntilShown("layoutUsageDiagram");
            Assert.Equal("0.00 MB", Text("Usage_value"));
            // A chosen range shows no remaining-traffic block, unlike the two-day page.
            Assert.Null(Host.Find("Remain_Usage_layout"));
            Host.Tap("btnShowDiagram");
            Until(() => Host.TopDialog != null, "the empty list dialog");
            Assert.Equal(S(Resource.String.msgDataUsageEmptyList), Message());
        }

        [Theory]
        [InlineData("order")]
        [InlineData("sixty")]
        [InlineData("future")]
        [InlineData("month1")]
        [InlineData("month2")]
        public void DataUsage_ChosenRange_Checks(string check)
        {
            // All dates come from this single instant, so every case agrees on which day is today.
            var now = DateTime.Now;
            var pc = new PersianCalendar();
            // A date in a month above 6 that the month pickers offer (they span the last two months).
            var late = new[] { now, now.AddMonths(-1), now.AddMonths(-2) }.FirstOrDefault(d => pc.GetMonth(d) > 6);
            // The first day of the oldest month offered, more than 60 days back but for a rare day.
            var first = now.AddMonths(-2).AddDays(1 - pc.GetDayOfMonth(now.AddMonths(-2))).Date;
            // Persian months 1 to 6 have 31 days and later months have fewer, so day 31 is out of
            // range only in a month above 6. "future" needs tomorrow in the same Persian month,
            // which fails on a month's last day. "sixty" needs the first offered day to be more
            // than 60 days back.
            if ((check == "future" && pc.GetMonth(now.AddDays(1)) != pc.GetMonth(now)) || (check.StartsWith("month") && late == default) || (check == "sixty" && first >= now.AddDays(-60)))
                return; // today's calendar offers no such date in the pickers
            OpenReports();
            Host.Tap("txvUsageReportSelectDay");
            UntilShown("btnRefreshReport");
            // Each check name maps to the resource message the app should show for it.
            int message = check switch
            {
                "order" => Resource.String.msgDataUsageCheck,
                "sixty" => Resource.String.msgDataUsage,
                "future" => Resource.String.msgDataUsageDateToFuture,
                "month1" => Resource.String.msgDataUsageCheckDateMonth1,
                _ => Resource.String.msgDataUsageCheckDateMonth2
            };
            // "order" puts From three days after To. "sixty" starts on the first offered day.
            // "future" ends tomorrow. The month cases set day 31 on From for month1 or on To for
            // month2, both in the same late month.
            if (check == "order")
                PickRange(now, now.AddDays(-3));
            else if (check == "sixty")
                PickRange(first, now);
            else if (check == "future")
                PickRange(now.AddDays(-3), now.AddDays(1));
            else
                PickRange(late, late, check == "month1" ? 31 : null, check == "month2" ? 31 : null);
            Until(() => Host.TopDialog != null, "the check dialog");
            Assert.Equal(S(message), Message());
        }

        [Fact]
        public void DataUsage_ServerDown_ShowsTheNetworkError()
        {
            OpenReports();
            // The server stops after login, so only the report request meets a dead connection.
            Server.Stop();
            Host.Tap("txvUsageReportTwoDay");
            Until(() => Host.TopDialog != null, "the error dialog");
            Assert.Equal(S(Resource.String.errNetwork), Message());
        }

        [Fact]
        public void Receipts_LastFive_ShowsTheYearsPaymentsNewestFirst()
        {
            OpenReports();
            Host.Tap("imgbtnPaymentReportLastFive");
            UntilShown("ll_updated_content");
            Assert.Equal("گزارش 5 پرداخت اخیر در یکسال گذشته", Text("txtHeader"));
            var list = List(Resource.Id.listView1);
            Assert.Equal(2, list.Count);
            // Row 1 is the second row, here the older of the two payments.
            Assert.Equal("ترافیک اضافه ۱۰ گیگابایت", ((ReceiptReportAdapter)list)[1].ProductName);
        }

        // The checkout stamp (ticks) and the one-shot PaymentReportLive flag decide whether the
        // receipts are asked live; the flag is spent only after the first 15 minutes and the stamp
        // is dropped after 30.
        [Theory]
        [InlineData(5, true, true, true, true)]
        [InlineData(20, true, true, false, true)]
        [InlineData(20, false, false, false, true)]
        [InlineData(40, false, false, false, false)]
        public void Receipts_AfterACheckout_AreAskedLiveForAWhile(int minutesAgo, bool live, bool callAlways, bool liveAfter, bool stampKept)
        {
            OpenReports();
            var util = new Utility();
            // The stamp is stored as DateTime ticks. Each row moves it back minutesAgo minutes.
            // For example, 40 minutes is past the 30-minute limit, so the stamp is expected to
            // become -1.
            long stamp = DateTime.Now.AddMinutes(-minutesAgo).Ticks;
            util.SaveToSharedPref("UpdateDataLiveDateTime", stamp);
            util.SaveToSharedPref("PaymentReportLive", live);
            // HttpTest records the app's Flurl calls, and AllowRealHttp lets them still reach the
            // local server so the page loads.
            using (var http = new HttpTest())
            {
                http.AllowRealHttp();
                Host.Tap("txvPaymentReportLast");
                UntilShown("ll_updated_content");
                // Exactly one AccessToken request must be made while the receipts open.
                var call = http.CallLog.Single(c => c.Request.Url.ToString().EndsWith("/AccessToken"));
                // The flag appears in the JSON body as a lower-case boolean, hence
                // ToLowerInvariant.
                Assert.Contains("\"callAlways\":" + callAlways.ToString().ToLowerInvariant(), call.RequestBody);
            }
            Assert.Equal(liveAfter, util.RetrieveFromSharedPrefBool("PaymentReportLive", false));
            // The default of 0 keeps a missing key apart from the -1 written when the stamp is
            // dropped.
            Assert.Equal(stampKept ? stamp : -1, util.RetrieveFromSharedPrefLong("UpdateDataLiveDateTime", 0));
        }

        [Fact]
        public void GiftCode_EmptyGoodUsedAndUnknownCodes()
        {
            LoginAs();
            Host.Tap("btnGiftMenu");
            UntilShown("btnSend");
            // Sending with no code shows the empty-code dialog without asking the server.
            Host.Tap("btnSend");
            Until(() => Host.TopDialog != null, "the empty code dialog");
            Assert.Equal(S(Resource.String.EmptyGiftCodeMessage), Message());
            Host.Tap("button1");
            long before = State.FindUser("1001").Profile.RemainTraffic.Value;
            // GIFT5G works once, and a second try reports it as already used. USED1 is already
            // used and NOPE is unknown. Only a fragment of each reply is matched.
            foreach (var (code, reply) in new[] { ("GIFT5G", "با موفقیت"), ("GIFT5G", "قبلا استفاده"), ("USED1", "قبلا استفاده"), ("NOPE", "نامعتبر") })
            {
                Host.Type("txtGiftCode", code);
                Host.Tap("btnSend");
                // The reply view turns visible only when the answer arrives, so waiting on it
                // paces each send.
                Until(() => Host.Find("txtActivateGiftCodeResponse")?.Visibility == Android.Views.ViewStates.Visible, "the reply to " + code);
                Assert.Contains(reply, Text("txtActivateGiftCodeResponse"));
            }
            Assert.Equal("1001", State.GiftCodes.Single(g => g.Code == "GIFT5G").UsedBy);
            // 5L << 30 is 5,368,709,120, that is 5 GiB, added only once even though GIFT5G was
            // sent twice.
            Assert.Equal(before + (5L << 30), State.FindUser("1001").Profile.RemainTraffic.Value);
        }

        // Left before the server answers, a section drops the answer: no crash, no progress left shown.
        [Theory]
        [InlineData("giftCode")]
        [InlineData("message")]
        [InlineData("notification")]
        [InlineData("report")]
        [InlineData("quotaWheel")]
        [InlineData("aboutUs")]
        [InlineData("addUser")]
        public void LeftBeforeTheAnswer_DoesNotCrash(string section)
        {
            LoginAs();
            // Each case starts a request from its section and returns without waiting for the
            // answer.
            switch (section)
            {
                case "giftCode":
                    OpenFromDrawer("m_giftCode", "btnSend");
                    Host.Type("txtGiftCode", "GIFT5G");
                    Host.Tap("btnSend");
                    break;
                case "message":
                    OpenFromDrawer("m_messageList", "lstMessage");
                    Host.Item("lstMessage", 0);
                    break;
                case "notification":
                    OpenFromDrawer("m_notification", "listNotification");
                    Host.Item("listNotification", 0);
                    Host.Back();
                    break;
                case "report":
                    Host.Tap("btnReportsMenu");
                    UntilShown("txvUsageReportTwoDay");
                    Host.Tap("txvUsageReportTwoDay");
                    break;
                case "quotaWheel":
                    Host.Tap("QuotaWheelLayout");
                    // The quota wheel case waits until a resumed QuotaWheelUsage fragment is on
                    // the home activity.
                    Until(() => ((Alridor.Activities.Home)Host.TopActivity).SupportFragmentManager.Fragments.Any(f => f.IsResumed && f is Alridor.Activities.QuotaWheelUsage), "the quota wheels");
                    break;
                case "addUser":
                    OpenFromDrawer("m_adduser", "txtLogin");
                    Host.Type("txtLogin", "1002");
                    Host.Type("txtPassword", "pass1002");
                    Host.Tap("btnOk");
                    break;
                case "aboutUs":
                    OpenFromDrawer("m_aboutus", "txtComment");
                    Host.Type("txtComment", "سرعت خوب است");
                    Host.Tap("btnOk");
                    break;
            }
            // Backing out while the request is pending must still land on the home screen, with no
            // progress view left and no crash.
            Host.Back();
            UntilShownWithNoProgressOrCrash("btnReportsMenu");
        }

        [Fact]
        public void Messages_ReadingOne_ShowsItsBodyAndMarksItRead()
        {
            LoginAs();
            OpenFromDrawer("m_messageList", "lstMessage");
            // The first row is message 2, which the next asserts check on the server.
            Host.Item("lstMessage", 0);
            UntilShown("wv");
            Assert.Equal("قطعی برنامه‌ریزی شده", Text("lblTitle"));
            // Opening the message marks it read in the server state.
            Assert.True(State.FindUser("1001").Messages.Single(m => m.MessageId == 2).IsRead);
            Host.Tap("lblConfirm");
            // After confirming, the home back stack must drop to two entries.
            Until(() => ((Alridor.Activities.Home)Host.TopActivity).SupportFragmentManager.BackStackEntryCount == 2, "the dialog's entry to go");
            // The list row now shows the read icon.
            Assert.Equal(Resource.Drawable.readmessage20, ((MessageListAdapter)List(Resource.Id.lstMessage))[0].imageRead);
            // The dialog's back stack entry went with it: one back leaves the list.
            Host.Back();
            UntilShown("btnReportsMenu");
        }

        [Fact]
        public void Messages_GoneFromTheServer_ShowsTheErrorAndStaysUnread()
        {
            LoginAs();
            OpenFromDrawer("m_messageList", "lstMessage");
            // The message is removed after the list has loaded, so the row is still there but
            // fetching its body fails.
            State.FindUser("1001").Messages.RemoveAll(m => m.MessageId == 2);
            Host.Item("lstMessage", 0);
            Until(() => Host.TopDialog != null, "the error dialog");
            Assert.Equal(S(Resource.String.CommonErrorMessage), Message());
            // A failed fetch leaves the row unread.
            Assert.False(((MessageListAdapter)List(Resource.Id.lstMessage))[0].isRead);
        }

        [Fact]
        public void Notifications_TapShowsTheNoticeAndTellsTheServer()
        {
            LoginAs();
            OpenFromDrawer("m_notification", "listNotification");
            Host.Item("listNotification", 0);
            // The tap does not wait for the server: the row turns read once the answer comes.
            Assert.NotEqual(true, ((NotificationListAdapter)List(Resource.Id.listNotification))[0].Clicked);
            Until(() => Host.TopDialog != null, "the notice");
            Assert.Equal("بسته ترافیک هدیه برای شما فعال شد", Message());
            // The row turns read in the list, and then on the server, only after the answer comes.
            Until(() => ((NotificationListAdapter)List(Resource.Id.listNotification))[0].Clicked == true, "the row to turn read");
            Assert.True(State.FindUser("1001").Notifications.Single(n => n.Id == 9001).Clicked);
        }

        [Fact]
        public void Notifications_ServerDown_TheNoticeIsStillShown()
        {
            LoginAs();
            OpenFromDrawer("m_notification", "listNotification");
            Server.Stop();
            // The notice text comes from the already loaded list, so it shows even though the
            // server is down.
            Host.Item("listNotification", 1);
            Until(() => Host.TopDialog != null, "the notice");
            Assert.Equal("سرویس شما تا ده روز دیگر به پایان می‌رسد", Message());
            // Host.Crashes must stay empty for the whole run.
            Assert.Empty(Host.Crashes);
        }

        [Theory]
        [InlineData("m_messageList", "lblNoDataFound")]
        [InlineData("m_notification", "txtMessage")]
        public void Home_EmptyLists_ShowTheirNotice(string menu, string notice)
        {
            // User 1003 is expected to have no messages or notifications, so reaching the notice
            // view is the whole check.
            LoginAs("1003", "pass1003");
            OpenFromDrawer(menu, notice);
        }

        [Fact]
        public void Home_FinancialReport_ShowsTheLastTenPayments()
        {
            LoginAs();
            // Opening another section first checks that the drawer can switch from one section
            // straight to the financial report.
            OpenFromDrawer("m_giftCode", "btnSend");
            OpenFromDrawer("m_reportFinancial", "ll_updated_content");
            Assert.Equal("گزارش 10 پرداخت اخیر در یکسال گذشته", Text("txtHeader"));
            // The list holds two rows, the same count as the five-payment report.
            Assert.Equal(2, List(Resource.Id.listView1).Count);
        }
    }
}
