/*
 * Startup gate screen: when the retry text is tapped, it checks that the API host is reachable and
 * asks the server for the latest app version, then shows a toast, an update dialog, or goes on to
 * Home or Login. OnCreate loads the stored login name, password and device id into fields, and the
 * click handler, StartApp and the dialog callbacks all read them. NewVersionUpdate stores the
 * dialog in a field that DismissDialog later closes. Each button of the update dialog receives the
 * same ConnectNewVersionLinkParams object, so the callbacks can continue to StartApp without
 * reading the activity's fields.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Alridor.Classes;
using System;
using System.Json;
using System.Threading.Tasks;

namespace Alridor.Activities
{
    /// <summary>
    /// Outcome of CheckConnectionStateAsync: result picks the branch in the click handler, message
    /// holds toast or dialog text, and the appNewVersion fields are filled only when result is
    /// newversion.
    /// </summary>
    class CheckConnectionResult
    {
        public string message { get; set; }
        public CheckConnectionState result { get; set; }

        public string appNewVersionLink { get; set; }
        public string appNewVersionName { get; set; }
        public int appNewVersionCode { get; set; }
        public bool appNewVersionForceUpgrade { get; set; }
    }
    /// <summary>
    /// Argument object given to both update dialog buttons; carries the download link, the force
    /// flag and the credentials needed to fall back to StartApp.
    /// </summary>
    public class ConnectNewVersionLinkParams
    {
        public string newVersionLink { get; set; }
        public bool appNewVersionForceUpgrade { get; set; }
        public string loginName { get; set; }
        public string password { get; set; }
        public string deviceId { get; set; }
    }

    /// <summary>
    /// NoHistory keeps this screen out of the back stack, and every route out of it that leaves the
    /// app running starts another activity and calls Finish.
    /// </summary>
    [Activity(Label = "", Icon = "@drawable/POLLogo", Theme = "@style/MyCustomTheme.AppTheme", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleInstance)]
    public class Connect : AppCompatActivity
    {
        Classes.Utility util = new Classes.Utility();
        Classes.Services service = new Classes.Services();
        private ProgressBar progressBar;

        /// <summary>
        /// Read from shared preferences in OnCreate with an empty default, so a user who never
        /// logged in is sent to Login by StartApp.
        /// </summary>
        string loginName;
        string password;
        string deviceId;

        /// <summary>
        /// Null until NewVersionUpdate shows a dialog; DismissDialog checks for that.
        /// </summary>
        Alridor.Classes.CustomDialog dialog;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.connectpage);


            var toolbar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.toolbarlayout_Toolbar);
            SetSupportActionBar(toolbar);

            loginName = util.RetrieveFromSharedPrefString("loginName", string.Empty);
            password = util.RetrieveFromSharedPrefString("pass", string.Empty);
            deviceId = util.GetDeviceId();

            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            // Hidden until a check is running; the click handler shows it before the check and
            // hides it afterwards.
            progressBar.Visibility = ViewStates.Gone;

            var txtTryAgain = FindViewById<TextView>(Resource.Id.txtTryAgain);
            txtTryAgain.Typeface = Classes.MyApp.IRANSans;

            var txt1 = FindViewById<TextView>(Resource.Id.textView1);
            txt1.Typeface = Classes.MyApp.IRANSans;
            var txt2 = FindViewById<TextView>(Resource.Id.textView2);
            txt2.Typeface = Classes.MyApp.IRANSans;

            // The check only starts on a tap, never from OnCreate. The work runs inside Task.Run,
            // and the awaiting handler then updates the UI and switches on the result.
            txtTryAgain.Click += new EventHandler(async (a, b) =>
            {
                progressBar.Visibility = ViewStates.Visible;

                CheckConnectionResult _checkConnectionResult = new CheckConnectionResult();
                await Task.Run(async () =>
                {
                    _checkConnectionResult = await CheckConnectionStateAsync();
                });

                progressBar.Visibility = ViewStates.Gone;


                // No default case, so any other state leaves the screen unchanged with the
                // progress bar hidden.
                switch (_checkConnectionResult.result)
                {
                    case CheckConnectionState.disconnect:
                        Toast.MakeText(this, _checkConnectionResult.message, ToastLength.Short).Show();
                        break;
                    case CheckConnectionState.login:
                        StartApp(loginName, password, deviceId);
                        break;
                    case CheckConnectionState.newversion:
                        NewVersionUpdate(_checkConnectionResult.message, _checkConnectionResult.appNewVersionLink,
                            _checkConnectionResult.appNewVersionForceUpgrade);
                        break;
                }

            });
        }

        /// <summary>
        /// Decides the next step in order: an unreachable host gives disconnect; a failed or empty
        /// version reply gives login, so the user is never blocked by the version service; a higher
        /// server version code gives newversion; anything else gives login. Any exception outside
        /// the version call is reported as disconnect with the CM12 message.
        /// </summary>
        async Task<CheckConnectionResult> CheckConnectionStateAsync()
        {
            var retval = new CheckConnectionResult();
            try
            {
                var r = new Classes.Reachability(this, Resources.GetString(Resource.String.apiDomain));
                var hostReachable = r.IsHostReachable(null);

                // Installed build number, compared against the server's VersionCode below.
                var version = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionCode;
                var newVersionLink = string.Empty;
                var VersionName = string.Empty;
                var newversionCode = 0;
                var appNewVersionForceUpgrade = false;
                var message = "";

                if (!hostReachable)
                {
                    retval.message = Resources.GetString(Resource.String.CM12);
                    retval.result = CheckConnectionState.disconnect;
                    return retval;
                }

                try
                {
                    var res = await service.GetAppVersion(Resources.GetString(Resource.String.urlActionGetLastVersion), loginName);
                    // Each key must be present with the cast type, or the cast throws and the
                    // inner catch treats the reply as if no update exists.
                    if (res != null && res.Count != 0)
                    {
                        newVersionLink = (string)res["LatestVersionLink"];
                        VersionName = (string)res["VersionName"];
                        newversionCode = (int)res["VersionCode"];
                        appNewVersionForceUpgrade = (bool)res["ForceUpgrade"];
                        message = (string)res["Message"];
                    }
                    else
                    {
                        retval.result = CheckConnectionState.login;
                        return retval;
                    }
                }
                catch
                {
                    retval.result = CheckConnectionState.login;
                    return retval;
                }

                // Example: installed 12 and server 13 gives newversion; a server code of 12 or
                // lower gives login. If the activity is already finishing, no dialog is requested
                // and login is returned.
                if (newversionCode > version && !this.IsFinishing)
                {
                    retval.result = CheckConnectionState.newversion;
                    retval.message = message;
                    retval.appNewVersionCode = newversionCode;
                    retval.appNewVersionForceUpgrade = appNewVersionForceUpgrade;
                    retval.appNewVersionLink = newVersionLink;
                    retval.appNewVersionName = VersionName;
                    return retval;
                }
                else
                {
                    retval.result = CheckConnectionState.login;
                    return retval;
                }
            }
            catch
            {
                retval.message = Resources.GetString(Resource.String.CM12);
                retval.result = CheckConnectionState.disconnect;
                return retval;
            }
        }

        /// <summary>
        /// Builds the update dialog: a blank server message falls back to CM11, and the cancel
        /// label depends on whether the upgrade is forced.
        /// </summary>
        void NewVersionUpdate(string message, string appNewVersionLink, bool appNewVersionForceUpgrade)
        {
            var parameters = new CustomDialogParameters();
            parameters.title = "توجه";
            if (string.IsNullOrWhiteSpace(message))
            {
                parameters.message = this.Resources.GetString(Resource.String.CM11);
            }
            else
            {
                parameters.message = message;
            }
            parameters.btnOkLabel = "دریافت";
            if (appNewVersionForceUpgrade)
            {
                parameters.btnCancelLabel = "خروج";
            }
            else
            {
                parameters.btnCancelLabel = "انصراف";
            }
            parameters.btnOkAction = new DialogActionMethod(OpenNewVersionLink);
            
            var connectNewVersionLinkParams = new ConnectNewVersionLinkParams();
            connectNewVersionLinkParams.newVersionLink = appNewVersionLink;
            connectNewVersionLinkParams.appNewVersionForceUpgrade = appNewVersionForceUpgrade;
            connectNewVersionLinkParams.deviceId = deviceId;
            connectNewVersionLinkParams.loginName = loginName;
            connectNewVersionLinkParams.password = password;
            parameters.btnOkActionParams = connectNewVersionLinkParams;

            // Cancel goes to FinishActivity, which closes the app for a forced upgrade and
            // otherwise continues as if no update existed.
            parameters.btnCancelAction = new DialogActionMethod(FinishActivity);
            parameters.btnCancelActionParams = connectNewVersionLinkParams;

            // Kept in the field so DismissDialog can close it from either button callback.
            dialog = new CustomDialog(this, parameters);
            dialog.Show();
        }

        /// <summary>
        /// async void, so callers do not wait for it. Validation runs only when both stored
        /// credentials are non-blank; any exception during the call leaves isUserValid false, which
        /// sends the user to Login.
        /// </summary>
        async void StartApp(string loginName, string password, string deviceId)
        {
        
            if (!string.IsNullOrWhiteSpace(loginName) && !string.IsNullOrWhiteSpace(password))
            {
                // The stored password value is sent to the validation service as it is.
                var strEncryptedPassExt = password;

                var isUserValid = false;
                try
                {
                    // The previously saved token goes with the credentials; an empty string is
                    // sent when none is stored.
                    var token = util.RetrieveFromSharedPrefString("tokenId", string.Empty);
                    isUserValid = (bool)await service.ValidateUser(Resources.GetString(Resource.String.urlActionUserIsValid2), loginName,
                        strEncryptedPassExt, deviceId, token);
                }
                catch { }

                if (isUserValid)
                {
                    StartActivity(typeof(Home));
                    this.Finish();
                }
                else
                {
                    StartActivity(typeof(Login));
                    this.Finish();
                }
            }
            else
            {
                StartActivity(typeof(Login));
                this.Finish();
            }
        
        }

        /// <summary>
        /// Ignores its argument; does nothing when no dialog has been shown.
        /// </summary>
        public void DismissDialog(object obj)
        {
            if (dialog != null)
            {
                dialog.Dismiss();
            }
        }
        /// <summary>
        /// Dismisses the dialog and opens the new version link with an ACTION_VIEW intent, then
        /// finishes this activity.
        /// </summary>
        public void OpenNewVersionLink(object parameters)
        {
            DismissDialog(parameters);
            if (parameters == null || !(parameters is ConnectNewVersionLinkParams))
            {
                StartApp(((ConnectNewVersionLinkParams)parameters).loginName, 
                    ((ConnectNewVersionLinkParams)parameters).password, ((ConnectNewVersionLinkParams)parameters).deviceId);
            }
            try
            {
                // If parsing the link or starting the intent throws, for example when no app can
                // handle it, the catch falls back to StartApp with the stored credentials.
                var i = new Intent(Intent.ActionView, Android.Net.Uri.Parse(((ConnectNewVersionLinkParams)parameters).newVersionLink));
                StartActivity(i);
                this.Finish();
            }
            catch
            {
                StartApp(((ConnectNewVersionLinkParams)parameters).loginName,
                    ((ConnectNewVersionLinkParams)parameters).password, ((ConnectNewVersionLinkParams)parameters).deviceId);
            }
        }
        /// <summary>
        /// Called by the dialog's cancel button after the dialog is dismissed.
        /// </summary>
        public void FinishActivity(object parameters)
        {
            DismissDialog(parameters);
            if (parameters == null || !(parameters is ConnectNewVersionLinkParams))
            {
                StartApp(((ConnectNewVersionLinkParams)parameters).loginName,
                    ((ConnectNewVersionLinkParams)parameters).password, ((ConnectNewVersionLinkParams)parameters).deviceId);
            }
            // Example: with appNewVersionForceUpgrade true, the app closes here without logging
            // in; with false, StartApp runs as if no update was offered.
            if (((ConnectNewVersionLinkParams)parameters).appNewVersionForceUpgrade) this.Finish();
            else StartApp(((ConnectNewVersionLinkParams)parameters).loginName,
                ((ConnectNewVersionLinkParams)parameters).password, ((ConnectNewVersionLinkParams)parameters).deviceId);
        }
    }
}
