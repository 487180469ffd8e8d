/*
 * Runs the launch sequence. OnCreate shows the installed version, starts App Center, sets Flurl's
 * JSON header and hands LoadData to a background task. LoadData saves the installed version code
 * and warns with a dialog when a certain package is installed. It then checks host reachability,
 * re-validates any saved login against the server and asks the server for its latest version. A
 * higher server version produces a dialog whose buttons lead to OpenNewVersionLink or
 * FinishActivity; otherwise StartApp opens Home for a valid user or Login. Dialogs are posted to
 * the main looper because LoadData runs off the UI thread, and they all share one dialog field.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Content;
using System.Threading.Tasks;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Android.Widget;
using Alridor.Classes;
using Newtonsoft.Json;
using System.Json;
using Flurl.Http;
using Android.Media;
using FFImageLoading;



namespace Alridor.Activities
{
    /// <summary>
    /// NoHistory keeps this screen out of the back stack, so going back from Home or Login never
    /// returns here. The https intent filter lets matching links launch the splash, which keeps
    /// their data for later screens.
    /// </summary>
    [Activity(Label = "AlriDor", MainLauncher = true, Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask)]
    // Share Scheme
    [IntentFilter(new[] { "android.intent.action.VIEW" }, AutoVerify = true, Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" }, DataScheme = "https", DataHost = "mobileapp.example", DataPathPrefix = "/myalridor/")]
    public class Splash : Activity
    {
        // Installed version code, set in OnCreate. LoadData compares the server's code against
        // this field, not against its own local of the same name. It stays 0 if package info can't
        // be read, so any positive server code then counts as newer.
        int versionCode;
        // Shared by the exclusive-app dialog and the new-version dialog; DismissDialog always acts
        // on whichever was assigned last.
        CustomDialog dialog;
        ImageView imageLogo;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Splash);
            // Link data is stored before any navigation so a later screen can act on an app link;
            // it is null for a normal launch.
            TempValues.appLinksData = Intent?.Data;

            TextView _txtVersion = FindViewById<TextView>(Resource.Id.txtVersion);
            _txtVersion.Typeface = MyApp.IRANSans;


            try
            {
                // Both package reads share one try; if the first throws, versionCode keeps 0 and
                // the label keeps its layout text.
                var versionNumber = PackageManager.GetPackageInfo(PackageName, 0).VersionName;
                _txtVersion.Text = "نسخه " + versionNumber;

                // Get local version from package info manger
                versionCode = PackageManager.GetPackageInfo(PackageName, 0).VersionCode;
            }
            catch { }

            imageLogo = FindViewById<ImageView>(Resource.Id.imageView1);

            FFImageLoading.ImageService.Instance.LoadCompiledResource("loading")
              .Into((imageLogo));

            AppCenter.Start("YOUR_APPCENTER_APP_SECRET", typeof(Analytics), typeof(Crashes));

            // Every later Flurl call to this base URL sends Accept: application/json, and this
            // runs before LoadData starts its service calls.
            FlurlHttp.ConfigureClient(Resources.GetString(Resource.String.BaseURLClient),
                cl => cl.WithHeaders(new { Accept = "application/json" }));

            // Runs on a thread-pool thread so the network checks don't block the UI; anything
            // LoadData shows must be posted to the main looper.
            Task.Run(() => LoadData());
        }

        // async void, so no caller sees its exceptions; the outer catch ends the method silently,
        // and in that case no next screen is started.
        async void LoadData()
        {
            try
            {
                Utility utilityObj = new Utility();
                Services serviceObj = new Services();

                Reachability reachability = new Reachability(this, Resources.GetString(Resource.String.lblPingHostName));
                // Saved before any branch, so the installed code is stored even when the device is
                // offline.
                utilityObj.SaveToSharedPref("VersionCode", versionCode);

                bool hasConn;
                bool showDownloadLink = false;  
                // Defaults that a non-empty server reply overrides; the force flag starts as true.
                bool appNewVersionForceUpgrade = true; 

                // Only install state and activity lifetime are checked here. The dialog doesn't
                // pause the flow, which goes straight on to the reachability check.
                if (IsAppInstalled("com.pol.myalridor")
                    && !this.IsDestroyed && !this.IsFinishing)
                {
                    //for exit from exclusive app or login with this account in exclusive app 
                    var parameters = new CustomDialogParameters {
                        title = "توجه",
                        message = Resources.GetString(Resource.String.lblExclusiveApp),
                        btnOkLabel = "باشه",
                        btnCancelLabel = "",
                        btnOkAction = null,
                        btnOkActionParams = null,
                        btnCancelAction = null,
                        btnCancelActionParams = null
                    };
                    // OK only closes the dialog; nothing else happens for this notice.
                    parameters.btnOkAction = DismissDialog;

                    dialog = null;
                    // The handler is bound to the main looper so the dialog is built on the UI
                    // thread. Post only queues the lambda, so dialog is still null right after
                    // this block.
                    using (Handler handler = new Handler(Looper.MainLooper))
                    {
                        handler.Post(() =>
                        {
                            dialog = new CustomDialog(this, parameters);
                            dialog.Show();
                        });
                    }
                }

                hasConn = reachability.IsHostReachable(null);
                var androidID = utilityObj.GetDeviceId();

                // With the host unreachable, Connect opens and neither the login check nor the
                // version check runs.
                if (!hasConn)
                {
                    StartActivity(typeof(Connect));
                    Finish();
                }
                else
                {
                    var loginName = utilityObj.RetrieveFromSharedPrefString("loginName", String.Empty);
                    var savedEncryptedPass = utilityObj.RetrieveFromSharedPrefString("pass", String.Empty);
                    bool isUserValid = false;
                    // The server check runs only when both a login name and a stored password
                    // exist; otherwise isUserValid stays false and the user ends at Login.
                    if (!string.IsNullOrWhiteSpace(loginName) && !string.IsNullOrWhiteSpace(savedEncryptedPass))
                    {
                        try
                        {
                            // The stored value is the encrypted form that Login saved, so it is
                            // sent without encrypting it again.
                            // check saved user in server
                            var userValid = await serviceObj.ValidateUser(Resources.GetString(Resource.String.Commands_ValidateUser_URL),
                                loginName, savedEncryptedPass, androidID,
                                utilityObj.RetrieveFromSharedPrefString("tokenId", string.Empty));
                            // If the call or this cast throws, the empty catch leaves isUserValid
                            // false.
                            isUserValid = (bool)userValid;
                        }
                        catch
                        {
                        }
                    }

                    string latestversionLink = string.Empty;
                    string versionName = string.Empty;
                    // This local shadows the field; the comparison below reads this.versionCode
                    // for the installed code.
                    int versionCode = 0;

                    showDownloadLink = true;

                    JsonValue response = null;
                    try
                    {
                        //check newversion
                        response = await serviceObj.GetAppVersion(Resources.GetString(Resource.String.Commands_GetProductVersion_URL), loginName);

                        // A null or empty reply skips the prompt and goes straight to StartApp. A
                        // missing key or wrong type in a non-empty reply throws, and the catch
                        // below also calls StartApp.
                        if (response != null && response.Count > 0)
                        {
                            latestversionLink = (string)response["LatestVersionLink"];
                            versionName = (string)response["VersionName"];
                            versionCode = (int)response["VersionCode"];
                            appNewVersionForceUpgrade = (bool)response["ForceUpgrade"];
                            showDownloadLink = (bool)response["ShowDownloadLink"];
                            String newVersionMessage = (string)response["Message"];

                            // The prompt appears only when the server's code is higher: server 12
                            // against installed 11 shows it, while 11 against 11 goes to StartApp.
                            // IsFinishing avoids showing a dialog on a closing activity.
                            if (versionCode > this.versionCode && !IsFinishing)
                            {
                                var parameters = new CustomDialogParameters();
                                parameters.title = "توجه";

                                // A blank server message falls back to the bundled text.
                                if (string.IsNullOrWhiteSpace(newVersionMessage))
                                {
                                    parameters.message = Resources.GetString(Resource.String.lblNewVersionAvailable);
                                }
                                else
                                {
                                    parameters.message = newVersionMessage;
                                }

                                // Without ShowDownloadLink, the OK label and action stay unset.
                                if (showDownloadLink)
                                {
                                    parameters.btnOkLabel = "دریافت";
                                    parameters.btnOkAction = OpenNewVersionLink;
                                }

                                // The force flag only picks the cancel label here; FinishActivity
                                // reads the same flag to decide between closing and continuing.
                                if (appNewVersionForceUpgrade)
                                {
                                    parameters.btnCancelLabel = "خروج";
                                }
                                else
                                {
                                    parameters.btnCancelLabel = "انصراف";
                                }

                                // One object serves both buttons and carries the validation
                                // result, so either path can still reach StartApp.
                                SplashNewVersionLinkParams objParams = new SplashNewVersionLinkParams();
                                objParams.newVersionLink = latestversionLink;
                                objParams.validUser = isUserValid;
                                objParams.appNewVersionForceUpgrade = appNewVersionForceUpgrade;

                                parameters.btnOkActionParams = objParams;
                                parameters.btnCancelAction = FinishActivity;
                                parameters.btnCancelActionParams = objParams;

                                using (Handler handler = new Handler(Looper.MainLooper))
                                {
                                    handler.Post(() =>
                                    {
                                        dialog = new CustomDialog(this, parameters);
                                        dialog.Show();
                                    });
                                }
                            }
                            else
                            {
                                StartApp(isUserValid);
                            }
                        }
                        else
                        {
                            StartApp(isUserValid);
                        }
                    }
                    catch (Exception exx)
                    {
                        response = null;
                        StartApp(isUserValid);
                    }
                }
            }
            catch
            {

            }
        }

        // Sends a valid user to Home and everyone else to Login, then finishes the splash in both
        // cases.
        void StartApp(bool validUser)
        {
            if (validUser)
            {
                StartActivity(typeof(Home));
                Finish();
            }
            else
            {
                StartActivity(typeof(Login));
                Finish();
            }
        }



        // Asks PackageManager for the package. Only the not-found exception maps to false; any
        // other exception propagates to the caller, where LoadData's outer catch absorbs it.
        public bool IsAppInstalled(string packageName)
        {
            try
            {
                PackageManager.GetPackageInfo(packageName, PackageInfoFlags.Activities);
                return true;
            }
            catch (PackageManager.NameNotFoundException)
            {
                return false;
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            // Disposes the logo view and clears the field before teardown.
            if (imageLogo != null)
            {
                imageLogo.TryDispose();
                imageLogo = null;
            }
            base.OnDestroy();
        }

        // Store listing of this app. The version dialog's OK action opens the server's latest
        // version link instead.
        private readonly string exclusiveAppLink = "https://play.google.com/store/apps/details?id=com.alridor.myalridor";

        // Button callback; the argument is ignored, and the null check covers a call made before
        // any dialog exists.
        public void DismissDialog(object obj)
        {
            if (dialog != null)
            {
                dialog.Dismiss();
            }
        }

        // OK action of the version dialog. It opens the link from the parameters with a VIEW
        // intent, pinning store links to the store app package so the listing opens there rather
        // than in a browser. If starting the intent throws, the user continues through StartApp
        // with the saved validation result.
        public void OpenNewVersionLink(object parameters)
        {
            DismissDialog(parameters);
            if (parameters == null || !(parameters is SplashNewVersionLinkParams))
            {
                StartApp(false);
            }

            try
            {
                var intent = new Intent(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse(((SplashNewVersionLinkParams)parameters).newVersionLink));
                if (!String.IsNullOrWhiteSpace(((SplashNewVersionLinkParams)parameters).newVersionLink) &&
                    ((SplashNewVersionLinkParams)parameters).newVersionLink.Contains("play.google.com"))
                {
                    //set to force update from Play store
                    // Set the app's package in the Intent
                    intent.SetPackage("com.android.vending");
                }
                StartActivity(intent);
                Finish();
            }
            catch(Exception exp)
            {
                StartApp(((SplashNewVersionLinkParams)parameters).validUser);
            }
        }

        // Cancel action. With force upgrade, the splash finishes without opening any next screen;
        // otherwise the user continues to Home or Login as usual.
        public void FinishActivity(object parameters)
        {
            DismissDialog(parameters);
            if (parameters == null || !(parameters is SplashNewVersionLinkParams))
            {
                StartApp(false);
            }

            if (((SplashNewVersionLinkParams)parameters).appNewVersionForceUpgrade)
                Finish();
            else
                StartApp(((SplashNewVersionLinkParams)parameters).validUser);
        }
    }

    /// <summary>
    /// Carries the version dialog's state to its button callbacks, which receive it as an untyped
    /// object and cast it back.
    /// </summary>
    public class SplashNewVersionLinkParams
    {
        public string newVersionLink { get; set; }
        public bool validUser { get; set; }
        public bool appNewVersionForceUpgrade { get; set; }
    }
}
