/*
 * Runs the login screen. OnCreate styles the views, starts the loading animation and wires three
 * click handlers. The login handler rejects blank fields, converts Persian digits in the user id,
 * encrypts the password with a key from resources and validates it on the server with the device
 * id and stored push token. On success it saves the id and encrypted password to shared
 * preferences and ServiceList, fetches a notification token and opens Home; on any failure it
 * shows an error dialog. The progress indicator is an overlay inside the layout, toggled by
 * ShowProgressDialog and HideProgressDialog.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.Design.Widget;
using Android.Graphics;
using Android.Text;

using Alridor.Classes;
using System.Json;
using FFImageLoading;

namespace Alridor.Activities
{
    /// <summary>
    /// NoHistory drops Login from the back stack once Home or RecoveryPassword starts.
    /// </summary>
    [Activity(Label = "", Theme = "@style/MyCustomTheme.AppTheme", Icon = "@drawable/POLLogo", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
    public class Login : AppCompatActivity
    {
        int count = 1;
        RelativeLayout dialog_frame;
        TextView textViewProgressBar;
        /// <summary>
        /// Holds the latest message dialog so DismissDialog can close it.
        /// </summary>
        CustomDialog dialog;
        ImageView progressBar1;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Login);
            Android.Support.V7.Widget.Toolbar toolbar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            Android.Support.V7.App.ActionBar ab = SupportActionBar;

            try
            {
                ab.SetDisplayShowTitleEnabled(false); //hide the title
                ab.SetDisplayHomeAsUpEnabled(true);
                ab.SetDisplayShowCustomEnabled(true);
            }
            catch (Java.Lang.Exception e) { }

            TextView titleLog = FindViewById<TextView>(Resource.Id.lbl_login_title);
            titleLog.Typeface = MyApp.IRANSans;

            EditText txtUserId = FindViewById<EditText>(Resource.Id.userid);
            txtUserId.Typeface = MyApp.IRANSans;

            EditText txtPassword = FindViewById<EditText>(Resource.Id.pass);
            txtPassword.Typeface = MyApp.IRANSans;

            TextView btnLogin = FindViewById<TextView>(Resource.Id.btnlogin);
            btnLogin.Typeface = MyApp.IRANSans;

            TextView lblForgetPassword = FindViewById<TextView>(Resource.Id.lblForgetPassword);
            lblForgetPassword.Typeface = MyApp.IRANSans;
            // The underline makes the label read as a link. AntiAlias is listed too because this
            // assignment replaces the existing flags rather than adding to them.
            lblForgetPassword.PaintFlags = PaintFlags.UnderlineText | PaintFlags.AntiAlias;

            TextView lblBuyService = FindViewById<TextView>(Resource.Id.lblBuyService);
            lblBuyService.Typeface = MyApp.IRANSans;
            lblBuyService.PaintFlags = PaintFlags.UnderlineText | PaintFlags.AntiAlias;

            // The overlay that ShowProgressDialog uses as the progress indicator.
            dialog_frame = FindViewById<RelativeLayout>(Resource.Id.dialog_frame);
            textViewProgressBar = FindViewById<TextView>(Resource.Id.textView1);
            textViewProgressBar.Typeface = MyApp.IRANSans;

            progressBar1 = FindViewById<ImageView>(Resource.Id.progressBar1);

            FFImageLoading.ImageService.Instance.LoadCompiledResource("loading_progress")
               .Into(progressBar1);

            Utility util = new Utility();
            Services service = new Services();

            // Async handler: the awaits keep the UI responsive while the server call runs.
            btnLogin.Click += async (a, b) =>
            {
                try {
                    // Hiding the keyboard is best effort; a missing view or service doesn't stop
                    // the login.
                    TextInputLayout edt = (TextInputLayout)FindViewById(Resource.Id.passwordCover);
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    imm.HideSoftInputFromWindow(edt.WindowToken, 0);
                }
                catch { }

                // Both fields must contain non-whitespace; the server isn't called otherwise.
                if (string.IsNullOrWhiteSpace(txtUserId.Text) || string.IsNullOrWhiteSpace(txtPassword.Text))
                {
                    if (!this.IsFinishing)
                    {
                        var parameters = new CustomDialogParameters() {
                            title = "توجه",
                            message = Resources.GetString(Resource.String.msgIncompleteLogin),
                            btnOkLabel = "خب",
                            btnCancelLabel = "",
                            btnOkAction = DismissDialog,
                            btnCancelAction = null,
                            btnCancelActionParams = null,
                            btnOkActionParams = null
                        };

                        dialog = new CustomDialog(this, parameters);
                        dialog.Show();
                    }
                }
                else
                {
                    bool isUserPassValid = false;
                    // Persian digits in the user id become Latin digits before it is sent and
                    // saved.
                    string userId = Utility.PersianToLatinNumber(txtUserId.Text);
                    try {
                        ShowProgressDialog("");

                        // The key comes from string resources. The same encrypted text is sent now
                        // and stored later, so Splash can revalidate without encrypting again.
                        var encryptionKey = Resources.GetString(Resource.String.ValidateUser_PassParam);
                        Crypto cr = new Crypto();
                        var strEncryptedPassExt = cr.Encrypt(txtPassword.Text, encryptionKey);
                        cr = null;

                        var androidID = util.GetDeviceId();

                        // Empty when no push token has been saved yet; it is sent anyway.
                        var tokenId = util.RetrieveFromSharedPrefString("tokenId", string.Empty);

                        // check user in server
                        var userValid = await service.ValidateUser(
                            Resources.GetString(Resource.String.Commands_ValidateUser_URL),
                            userId, strEncryptedPassExt, androidID, tokenId);

                        // Any throw, including from this cast, goes to the catch and leaves the
                        // flag false.
                        isUserPassValid = (bool)userValid;

                        if (isUserPassValid)
                        {
                            // Save username and password
                            util.SaveToSharedPref("loginName", userId);
                            util.SaveToSharedPref("pass", strEncryptedPassExt);
                            // Also kept in ServiceList for use during this session.
                            ServiceList.loginName = userId;
                            ServiceList.pass = strEncryptedPassExt;
                            // This runs inside the try. If fetching the token throws,
                            // isUserPassValid is already true, so the user still reaches Home even
                            // though the catch runs.
                            await util.GetNotificationTokenFromServer(BaseContext);
                        }
                    }
                    catch
                    {
                        //NO ANY AUTHORISED USER
                    }
                    finally {
                        // The overlay is hidden on every path before the result is shown.
                        HideProgressDialog();
                    }

                    // On failure, the same wrong-credentials dialog appears whether the server
                    // rejected the login or the call failed.
                    if (isUserPassValid)
                    {
                        StartActivity(typeof(Home));
                        Finish();
                    }
                    else
                    {
                        if (!this.IsFinishing)
                        {
                            var parameters = new CustomDialogParameters()
                            {
                                title = "توجه",
                                message = Resources.GetString(Resource.String.msgWrongUPLogin),
                                btnOkLabel = "خب",
                                btnCancelLabel = "",
                                btnOkAction = DismissDialog,
                                btnCancelAction = null,
                                btnCancelActionParams = null,
                                btnOkActionParams = null
                            };

                            dialog = new CustomDialog(this, parameters);
                            dialog.Show();
                        }
                    }
                }
            };

            // RecoveryPassword is started from the base context, which needs NewTask because it
            // isn't an activity context, and then Login finishes.
            lblForgetPassword.Click += (a, b) => {
                try
                {
                    var recoveryIntent = new Intent(BaseContext, typeof(RecoveryPassword));
                    recoveryIntent.AddFlags(ActivityFlags.NewTask);
                    BaseContext.StartActivity(recoveryIntent);
                    Finish();
                }
                catch
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.lblUnknownError), ToastLength.Short).Show();
                }
            };

            // Opens the website link from resources in an external viewer; if that fails, nothing
            // is shown.
            lblBuyService.Click += (a, b) =>
            {
                try
                {
                    var uri = Android.Net.Uri.Parse(Resources.GetString(Resource.String.lblWibsiteRootLink));
                    var webPageIntent = new Intent(Intent.ActionView, uri);
                    StartActivity(webPageIntent);
                }
                catch
                {

                }
            };
        }

        /// <summary>
        /// A blank message hides the caption. Otherwise the caption text is replaced and its
        /// visibility is left as it was.
        /// </summary>
        public void ShowProgressDialog(string message = "")
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                textViewProgressBar.Visibility = ViewStates.Gone;
            }
            else
            {
                textViewProgressBar.Text = message;
            }

            dialog_frame.Visibility = ViewStates.Visible;
        }

        public void HideProgressDialog()
        {
            dialog_frame.Visibility = ViewStates.Gone;
        }

        public void DismissDialog(object obj)
        {
            if (dialog != null)
            {
                dialog.Dismiss();
            }
        }

        /// <summary>
        /// Forces a garbage collection, then disposes the progress image view and clears its field.
        /// </summary>
        protected override void OnDestroy()
        {
            System.GC.Collect();
            if (progressBar1 != null)
            {
                progressBar1.TryDispose();
                progressBar1 = null;
            }

            base.OnDestroy();
        }
    }
}
