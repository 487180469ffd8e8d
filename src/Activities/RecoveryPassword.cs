/*
 * A standalone password-recovery screen that takes a username plus a mobile number or an email and
 * sends a recovery request. The whole flow runs in the async click handler on the header text. It
 * hides the keyboard and validates input in a fixed order. Then it shows a progress fragment
 * around the service call and reports the server's answer in a CustomDialog. Each CustomDialog is
 * stored in the dialog field so DismissDialog, set as the OK action of every dialog here, can
 * close it. Back and Up both start the Login activity and finish this one.
 */
using System;
using System.Json;

using Android.OS;
using Android.App;
using Android.Content.PM;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Text;
using Android.Webkit;
using Android.Content;
using Android.Media;
using Android.Util;
using Android.Graphics;
using Android.Graphics.Drawables;

using Alridor.Classes;

namespace Alridor.Activities
{
    /// <summary>
    /// NoHistory removes this activity from the back stack once the user leaves it. Back and Up
    /// therefore start Login explicitly instead of relying on the stack.
    /// </summary>
    [Activity(Label = "", Icon = "@drawable/POLLogo", NoHistory = true, Theme = "@style/MyCustomTheme.AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RecoveryPassword : AppCompatActivity
    {
        /// <summary>
        /// Holds only the most recent dialog. Showing a new one replaces the reference, so
        /// DismissDialog can close just the latest.
        /// </summary>
        CustomDialog dialog = null;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.RecoveryPassword);

            Android.Support.V7.Widget.Toolbar toolbar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            Android.Support.V7.App.ActionBar actionBar = SupportActionBar;
            // An exception from configuring the action bar is swallowed and the screen continues
            // without those settings.
            try
            {
                actionBar.SetDisplayShowTitleEnabled(false);
                actionBar.SetDisplayHomeAsUpEnabled(true);
                actionBar.SetDisplayShowCustomEnabled(true);
                actionBar.SetHomeAsUpIndicator(Resource.Drawable.BackW);
            }
            catch (Java.Lang.Exception)
            {

            }
            TextView txtHeader = FindViewById<TextView>(Resource.Id.txtHeader);

            txtHeader.Typeface = MyApp.IRANSans;

            TextView txtRecoveryPasswordTip = FindViewById<TextView>(Resource.Id.txtRecoveryPasswordTip);
            txtRecoveryPasswordTip.Typeface = MyApp.IRANSans;

            EditText txtMobile = FindViewById<EditText>(Resource.Id.txtMobile);
            txtMobile.Typeface = MyApp.IRANSans;

            EditText txtEmail = FindViewById<EditText>(Resource.Id.txtEmail);
            txtEmail.Typeface = MyApp.IRANSans;

            TextView txtRecoveryPasswordResponse = FindViewById<TextView>(Resource.Id.txtRecoveryPasswordResponse);
            txtRecoveryPasswordResponse.Typeface = MyApp.IRANSans;

            EditText txtUserName = FindViewById<EditText>(Resource.Id.txtUserName);
            txtUserName.Typeface = MyApp.IRANSans;

            TextView txtLoginTip = FindViewById<TextView>(Resource.Id.txtLoginTip);
            txtLoginTip.Typeface = MyApp.IRANSans;

            TextView txt1585 = FindViewById<TextView>(Resource.Id.txt1585);
            txt1585.Typeface = MyApp.IRANSans;

            // Starting a direct call can throw, for example without call permission. The exception
            // is swallowed, so the tap does nothing.
            txt1585.Click += delegate
            {
                try
                {
                    Intent callIntent = new Intent(Intent.ActionCall, Android.Net.Uri.Parse("tel:1585"));
                    StartActivity(callIntent);
                }
                catch
                {

                }
            };

            // Invisible rather than Gone, so the layout keeps the space for the response text.
            txtRecoveryPasswordResponse.Visibility = ViewStates.Invisible;

            // The submit action is attached to the header text, not to a button. Each tap runs the
            // full validation and request again.
            txtHeader.Click += async delegate
            {
                txtRecoveryPasswordResponse.Visibility = ViewStates.Invisible;

                try
                {
                    // This keyboard hide uses the tip text's window token. The region below
                    // repeats it with the text container's token, and each is wrapped in try so a
                    // failure in one does not stop the other.
                    InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(txtRecoveryPasswordTip.WindowToken, 0);
                }
                catch
                {

                }

                Services service = new Services();

                string username = "";
                string email = "";
                string mobile = "";
                CustomDialogParameters customDialogParameters = null;

                #region Hide Keyboard
                try
                {
                    LinearLayout linearLayoutText = (LinearLayout)FindViewById(Resource.Id.linearLayoutText);
                    InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(linearLayoutText.WindowToken, 0);
                }
                catch
                {

                }
                #endregion

                // Only the username and mobile go through PersianToLatinNumber. The email is only
                // trimmed.
                username = Utility.PersianToLatinNumber(txtUserName.Text.Trim());
                mobile = Utility.PersianToLatinNumber(txtMobile.Text.Trim());
                email = txtEmail.Text.Trim();

                // Validation order is username required, then at least one of mobile or email,
                // then email format when an email is given. The first failure shows its dialog and
                // ends the handler.
                if (string.IsNullOrWhiteSpace(username))
                {
                    if (!IsFinishing)
                    {
                        customDialogParameters = new CustomDialogParameters();
                        customDialogParameters.title = "توجه";
                        customDialogParameters.message = Resources.GetString(Resource.String.jaz5);
                        customDialogParameters.btnOkLabel = "باشه";
                        customDialogParameters.btnCancelLabel = "";
                        customDialogParameters.btnOkAction = DismissDialog;
                        customDialogParameters.btnCancelAction = null;
                        customDialogParameters.btnCancelActionParams = null;
                        customDialogParameters.btnOkActionParams = null;

                        dialog = new CustomDialog(this, customDialogParameters);
                        dialog.Show();
                    }

                    return;
                }

                // Example: an empty mobile with a filled email passes this check. Both empty fails
                // with the jaz6 message.
                if (string.IsNullOrWhiteSpace(mobile) && string.IsNullOrWhiteSpace(email))
                {
                    if (!IsFinishing)
                    {
                        customDialogParameters = new CustomDialogParameters();
                        customDialogParameters.title = "توجه";
                        customDialogParameters.message = Resources.GetString(Resource.String.jaz6);
                        customDialogParameters.btnOkLabel = "باشه";
                        customDialogParameters.btnCancelLabel = "";
                        customDialogParameters.btnOkAction = DismissDialog;
                        customDialogParameters.btnCancelAction = null;
                        customDialogParameters.btnCancelActionParams = null;
                        customDialogParameters.btnOkActionParams = null;

                        dialog = new CustomDialog(this, customDialogParameters);
                        dialog.Show();
                    }

                    return;
                }

                Utility util = new Utility();

                // A blank email skips the format check, so a mobile-only request reaches the
                // service.
                if (!string.IsNullOrWhiteSpace(email) && !util.emailIsValid(email))
                {
                    if (!IsFinishing)
                    {
                        customDialogParameters = new CustomDialogParameters();
                        customDialogParameters.title = "توجه";
                        customDialogParameters.message = Resources.GetString(Resource.String.jaz7);
                        customDialogParameters.btnOkLabel = "باشه";
                        customDialogParameters.btnCancelLabel = "";
                        customDialogParameters.btnOkAction = DismissDialog;
                        customDialogParameters.btnCancelAction = null;
                        customDialogParameters.btnCancelActionParams = null;
                        customDialogParameters.btnOkActionParams = null;

                        dialog = new CustomDialog(this, customDialogParameters);
                        dialog.Show();
                    }

                    return;
                }

                // The progress fragment is created here but shown inside the try, so a failure to
                // show it also ends up as a null result.
                DialogProgress1 dialogFragment = new DialogProgress1();
                dialogFragment.SetStyle(DialogFragmentStyle.NoFrame, 0);
                // Example: email blank and mobile filled gives 1. Both filled gives 0, so the
                // email route is chosen whenever an email is present.
                var smsRecovery = string.IsNullOrWhiteSpace(email) ? 1 : 0; //اگر ایمیل خالی باشد بازیابی از طریق پیامک باشد
                //smsRecovery == 1 بازیابی از طریق پیامک 
                //smsRecovery != 1 بازیابی از طریق ایمیل 

                JsonValue jsonValue;
                try
                {
                    dialogFragment.Show(FragmentManager, "dialog_fragment");
                    jsonValue = await service.PasswordRecovery(Resources.GetString(Resource.String.AccessToken), username, smsRecovery, email, mobile);
                }
                catch
                {
                    jsonValue = null;
                }
                finally
                {
                    // DismissAllowingStateLoss avoids an exception if the activity state was
                    // already saved during the await.
                    dialogFragment.DismissAllowingStateLoss();
                }

                // Null comes either from the service or from a caught exception. Both show the
                // connection error.
                if (jsonValue == null)
                {
                    if (!IsFinishing)
                    {
                        customDialogParameters = new CustomDialogParameters();
                        customDialogParameters.title = "توجه";
                        customDialogParameters.message = Resources.GetString(Resource.String.ErrorOnConnecting);
                        customDialogParameters.btnOkLabel = "باشه";
                        customDialogParameters.btnCancelLabel = "";
                        customDialogParameters.btnOkAction = DismissDialog;
                        customDialogParameters.btnCancelAction = null;
                        customDialogParameters.btnCancelActionParams = null;
                        customDialogParameters.btnOkActionParams = null;

                        dialog = new CustomDialog(this, customDialogParameters);
                        dialog.Show();
                    }

                    return;
                }

                string message = string.Empty;
                // With no ResultMessage key, message stays empty and the dialog below shows no
                // text. With a blank ResultMessage, ResultStatus picks between the jaz8 and jaz9
                // strings.
                if (jsonValue.ContainsKey("ResultMessage"))
                {
                    if (!string.IsNullOrWhiteSpace((string)jsonValue["ResultMessage"]))
                    {
                        message = (string)jsonValue["ResultMessage"];
                    }
                    else
                    {
                        // This cast assumes ResultStatus is present and boolean. If it is not, the
                        // exception is not caught in this handler.
                        if ((bool)jsonValue["ResultStatus"])
                        {
                            message = Resources.GetString(Resource.String.jaz8);
                        }
                        else
                        {
                            message = Resources.GetString(Resource.String.jaz9);
                        }
                    }
                }

                

                // Back or Up may have finished the activity while the request was awaited.
                if (IsFinishing)
                    return;

                customDialogParameters = new CustomDialogParameters();
                customDialogParameters.title = "توجه";
                customDialogParameters.message = message;
                customDialogParameters.btnOkLabel = "باشه";
                customDialogParameters.btnCancelLabel = "";
                customDialogParameters.btnOkAction = DismissDialog;
                customDialogParameters.btnCancelAction = null;
                customDialogParameters.btnCancelActionParams = null;
                customDialogParameters.btnOkActionParams = null;

                dialog = new CustomDialog(this, customDialogParameters);
                dialog.Show();
            };
        }

        /// <summary>
        /// Only Home (Up) is handled. Every item, handled or not, is reported as consumed by
        /// returning true.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                if (item.ItemId == Android.Resource.Id.Home)
                {
                    Intent intent = new Intent();
                    intent.SetClass(BaseContext, typeof(Login));
                    // ClearTop brings back an existing Login instance and drops the activities
                    // above it instead of stacking a new one.
                    intent.SetFlags(ActivityFlags.ClearTop);
                    StartActivity(intent);

                    Finish();
                }
            }

            return true;
        }

        public override void OnBackPressed()
        {
            Intent intent = new Intent();
            intent.SetClass(BaseContext, typeof(Login));
            intent.SetFlags(ActivityFlags.ClearTop);
            StartActivity(intent);

            Finish();
        }

        #region Methods
        /// <summary>
        /// Called as the OK action of each dialog. The argument is ignored, and it closes whichever
        /// dialog was created last.
        /// </summary>
        public void DismissDialog(object obj)
        {
            if (dialog != null)
            {
                dialog.Dismiss();
            }
        }
        #endregion
    }
}
