/*
 * Covers start-up with the local server running: the splash screen rechecking a saved login, the
 * update dialog, the exclusive-app notice, login refusals and success, the login links and
 * password recovery. ConnectTests starts with no server and checks the connection screen and its
 * retry. ConnectTests keeps its own server handle and stops it when the test is disposed.
 */
using Alridor.Activities;
using Alridor.Server;
using StandIn;
using Xunit;

namespace Alridor.Tests
{
    // Issue 2: Splash, Login, RecoveryPassword with the server running.
    public class StartTests : AppTest
    {
        static string S(int id) => Host.Application.Resources.GetString(id);

        /// <summary>
        /// Reads the app's private "AlridorPrefs" store and returns null when the key is absent,
        /// which shows that a refused login saved nothing.
        /// </summary>
        static string Pref(string key) => Host.Application.GetSharedPreferences("AlridorPrefs", Android.Content.FileCreationMode.Private).GetString(key, null);

        [Theory]
        [InlineData("pass1001", "Home")]
        [InlineData("changed", "Login")]
        public void Splash_RechecksTheSavedLoginWithTheServer(string serverPassword, string next)
        {
            // Logging in saves the credentials. Changing the server password afterwards decides
            // whether the relaunched splash goes on to Home or falls back to Login.
            LoginAs();
            State.FindUser("1001").Password = serverPassword;
            Launch();
            UntilTop(next);
        }

        [Theory]
        [InlineData(false, "buttonOk", null)]
        [InlineData(false, "buttonCancel", "Login")]
        [InlineData(true, "buttonCancel", null)]
        public void Splash_NewerVersion_ShowsTheUpdateDialog(bool force, string button, string next)
        {
            // Server version 2 is newer than the app. An optional update sends the Cancel button
            // to Login, while a forced one turns it into an exit that closes the app.
            State.AppVersion.VersionCode = 2;
            State.AppVersion.ForceUpgrade = force;
            Launch();
            UntilScreen(S(Resource.String.lblNewVersionAvailable));
            Assert.Equal(force ? "خروج" : "انصراف", Text("buttonCancel"));
            var version = Host.TopActivity.FindViewById<Android.Widget.TextView>(Resource.Id.txtVersion);
            Assert.Equal("نسخه 1.0", version.Text);
            // The version label must use the shared IRANSans typeface object. The NotNull check
            // rules out both sides being null.
            Assert.Same(Alridor.Classes.MyApp.IRANSans, version.Typeface);
            Assert.NotNull(version.Typeface);
            Host.Tap(button);
            if (next != null)
                UntilTop(next);
            else
                Until(() => Host.TopActivity == null, "the app to close");
            // Only OK starts an external intent, which opens the site page.
            if (button == "buttonOk")
                Assert.Equal("http://127.0.0.1:5080/pages/site", Host.ExternalIntents.Single().Data.ToString());
        }

        [Fact]
        public void Splash_ExclusiveAppInstalled_ShowsTheNotice()
        {
            // The package is removed again in finally, so later tests do not see it installed.
            Host.InstalledPackages.Add("com.pol.myalridor");
            try
            {
                Launch();
                UntilScreen(S(Resource.String.lblExclusiveApp));
            }
            finally
            {
                Host.InstalledPackages.Remove("com.pol.myalridor");
            }
        }

        [Theory]
        [InlineData("", "pass1001", Resource.String.msgIncompleteLogin)]
        [InlineData("1001", "wrong", Resource.String.msgWrongUPLogin)]
        public void Login_Refused_ShowsDialog(string user, string password, int message)
        {
            Launch();
            UntilTop("Login");
            Host.Type("userid", user);
            Host.Type("pass", password);
            Host.Tap("btnlogin");
            UntilScreen(S(message));
            Host.Tap("buttonOk");
            Until(() => Host.TopDialog == null, "the dialog to close");
            // A refused login must leave no saved login name.
            Assert.Null(Pref("loginName"));
        }

        [Fact]
        public void Login_PersianDigits_SavesLoginRegistersTokenOpensHome()
        {
            // A login typed in Persian digits is saved as "1001".
            LoginAs("۱۰۰۱", "pass1001");
            Assert.Equal("1001", Pref("loginName"));
            // The password is stored encrypted with the key from the ValidateUser_PassParam
            // resource.
            Assert.Equal(State.Encrypt("pass1001", S(Resource.String.ValidateUser_PassParam)), Pref("pass"));
            // Login registers this device's id and token with the server.
            Assert.Contains(State.Devices, d => d.LoginName == "1001" && d.DeviceId == Host.AndroidId && d.TokenId == Host.FirebaseToken);
        }

        [Fact]
        public void Login_Links_BuyServiceAndForgotPassword()
        {
            Launch();
            UntilTop("Login");
            Host.Tap("lblBuyService");
            Until(() => Host.Outside != null, "the browser");
            Assert.Equal(S(Resource.String.lblWibsiteRootLink), Host.Outside.Data.ToString());
            Host.Back();
            Host.Tap("lblForgetPassword");
            UntilTop("RecoveryPassword");
        }

        void OpenRecovery()
        {
            Launch();
            UntilTop("Login");
            Host.Tap("lblForgetPassword");
            UntilTop("RecoveryPassword");
        }

        [Theory]
        [InlineData(" ", "09120000001", "", Resource.String.jaz5)]
        [InlineData("1001", " ", "", Resource.String.jaz6)]
        [InlineData("1001", "", "user1001@example", Resource.String.jaz7)]
        [InlineData("1001", "", "user 1001@example.test", Resource.String.jaz7)]
        public void Recovery_FieldChecks(string user, string mobile, string email, int message)
        {
            OpenRecovery();
            Host.Type("txtUserName", user);
            Host.Type("txtMobile", mobile);
            Host.Type("txtEmail", email);
            // Tapping txtHeader submits the form in these tests.
            Host.Tap("txtHeader");
            UntilScreen(S(message));
            // A failed field check sends no recovery request to the server.
            Assert.Empty(State.RecoveryRequests);
        }

        /// <summary>
        /// Persian digits in the mobile number lead to an SMS reply. An email given with a mobile
        /// number uses the Email channel, even with mixed case. An unmatched email is still
        /// recorded as an Email request.
        /// </summary>
        [Theory]
        [InlineData("۰۹۱۲۰۰۰۰۰۰۱", "", "SMS", "رمز عبور جدید به تلفن همراه شما پیامک شد.")]
        [InlineData("09120000001", "User1001@Example.test", "Email", "رمز عبور جدید به ایمیل شما ارسال شد.")]
        [InlineData("", "other@example.test", "Email", "ایمیل وارد شده با اطلاعات مشترک مطابقت ندارد.")]
        public void Recovery_SendsTheRequest_ShowsTheAnswer(string mobile, string email, string channel, string answer)
        {
            OpenRecovery();
            Host.Type("txtUserName", "۱۰۰۱");
            Host.Type("txtMobile", mobile);
            Host.Type("txtEmail", email);
            Host.Tap("txtHeader");
            // The wait text appears at once, before the server answers.
            Assert.Contains("لطفا صبر کنید", Host.Screen());
            UntilScreen(answer);
            var r = State.RecoveryRequests.Single();
            Assert.Equal(("1001", channel), (r.LoginName, r.Channel));
            Host.Tap("buttonOk");
            Until(() => Host.TopDialog == null, "the dialog to close");
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Recovery_SupportCall_AndBackOrUpToLogin(bool up)
        {
            OpenRecovery();
            Host.Tap("txt1585");
            Until(() => Host.Outside != null, "the dialler");
            // The support label opens the dialler with a tel: link.
            Assert.Equal("tel:1585", Host.Outside.Data.ToString());
            Host.Back();
            // The case of true leaves through the home menu item and false through the back key;
            // both must reach Login.
            if (up)
                Host.Menu("home");
            else
                Host.Back();
            UntilTop("Login");
        }
    }

    // Issue 2: Splash and Connect with the server stopped at first.
    public class ConnectTests : AppTest
    {
        /// <summary>
        /// Handle of the server a test started, kept so Dispose can stop it even if the test fails
        /// partway.
        /// </summary>
        ServerApp.Handle started;

        /// <summary>
        /// The base class starts no server, so the splash meets a dead connection.
        /// </summary>
        public ConnectTests() : base(server: false) { }

        [Theory]
        [InlineData(false, 1, "Login")]
        [InlineData(true, 1, "Home")]
        [InlineData(false, 2, "dialog")]
        public void ServerDown_SplashOpensConnect_TryAgainGoesOn(bool savedLogin, int serverVersion, string next)
        {
            // The server runs only long enough to save a login, then stops before launch.
            if (savedLogin)
            {
                started = ServerApp.Start();
                LoginAs();
                started.Stop();
            }
            Launch();
            UntilTop("Connect");
            Host.Tap("txtTryAgain");
            // A retry while the server is still down shows the CM12 toast.
            Until(() => Host.Toasts.Contains(Host.Application.Resources.GetString(Resource.String.CM12)), "the still-down toast");
            started = ServerApp.Start();
            // The version is set after the server restarts. Version 2 makes the retry show the
            // update dialog instead of going on.
            State.AppVersion.VersionCode = serverVersion;
            Host.Tap("txtTryAgain");
            if (next != "dialog")
            {
                UntilTop(next);
                return;
            }
            UntilScreen(Host.Application.Resources.GetString(Resource.String.CM11));
            Host.Tap("buttonOk");
            Until(() => Host.Outside != null, "the download link");
            Assert.Equal("http://127.0.0.1:5080/pages/site", Host.Outside.Data.ToString());
        }

        public override void Dispose()
        {
            // The base clean-up runs before the test's own server is stopped.
            base.Dispose();
            started?.Stop();
        }
    }
}
