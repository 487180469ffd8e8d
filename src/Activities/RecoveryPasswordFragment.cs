/*
 * The fragment form of the password-recovery screen, meant to be hosted by the Home activity. Its
 * header click handler validates the username and the mobile-or-email fields, sends the recovery
 * request through Services, and reports the answer in a CustomDialog. The host's progress dialog
 * is used instead of a separate progress fragment. Each dialog is stored in the dialog field so
 * DismissDialog, the OK action of every dialog here, can close the latest one.
 */
using System;
using System.Json;

using Android.OS;
using Android.App;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Support.V7.App;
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
    /// Needs a Home host: the cast before the request throws for any other activity.
    /// </summary>
    public class RecoveryPasswordFragment : Android.Support.V4.App.Fragment
    {
        CustomDialog dialog = null;

        public override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        /// <summary>
        /// Inflates the layout, applies fonts and wires the two click handlers. No request is made
        /// until the header is tapped.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.RecoveryPasswordFragment, container, false);

            TextView txtHeader = rootView.FindViewById<TextView>(Resource.Id.txtHeader);

            txtHeader.Typeface = MyApp.IRANSans;

            TextView txtRecoveryPasswordTip = rootView.FindViewById<TextView>(Resource.Id.txtRecoveryPasswordTip);
            txtRecoveryPasswordTip.Typeface = MyApp.IRANSans;

            EditText txtMobile = rootView.FindViewById<EditText>(Resource.Id.txtMobile);
            txtMobile.Typeface = MyApp.IRANSans;

            EditText txtEmail = rootView.FindViewById<EditText>(Resource.Id.txtEmail);
            txtEmail.Typeface = MyApp.IRANSans;

            TextView txtRecoveryPasswordResponse = rootView.FindViewById<TextView>(Resource.Id.txtRecoveryPasswordResponse);
            txtRecoveryPasswordResponse.Typeface = MyApp.IRANSans;

            EditText txtUserName = rootView.FindViewById<EditText>(Resource.Id.txtUserName);
            txtUserName.Typeface = MyApp.IRANSans;

            TextView txtLoginTip = rootView.FindViewById<TextView>(Resource.Id.txtLoginTip);
            txtLoginTip.Typeface = MyApp.IRANSans;

            TextView txt1585 = rootView.FindViewById<TextView>(Resource.Id.txt1585);
            txt1585.Typeface = MyApp.IRANSans;

            // Starting a direct call can throw, for example without call permission. The exception
            // is swallowed and the tap has no effect.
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

            txtRecoveryPasswordResponse.Visibility = ViewStates.Invisible;

            // Each tap of the header reruns validation and sends a new request. Nothing blocks a
            // second tap while one is pending apart from the progress dialog.
            txtHeader.Click += async delegate
            {
                txtRecoveryPasswordResponse.Visibility = ViewStates.Invisible;

                try
                {
                    // Activity can be null if the fragment is detached. The resulting exception is
                    // swallowed, like any other failure to hide the keyboard.
                    InputMethodManager inputMethodManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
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
                    LinearLayout linearLayoutText = (LinearLayout)rootView.FindViewById(Resource.Id.linearLayoutText);
                    InputMethodManager inputMethodManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(linearLayoutText.WindowToken, 0);
                }
                catch
                {

                }
                #endregion

                // The username and mobile pass through PersianToLatinNumber. The email is only
                // trimmed.
                username = Utility.PersianToLatinNumber(txtUserName.Text.Trim());
                mobile = Utility.PersianToLatinNumber(txtMobile.Text.Trim());
                email = txtEmail.Text.Trim();

                // Checks run in order: username, then mobile or email, then email format. The
                // first failure shows its message and stops the handler.
                if (string.IsNullOrWhiteSpace(username))
                {
                    // Without a live host there is nothing to attach the dialog to, so the error
                    // is silently skipped but the handler still returns.
                    if (Activity != null && !Activity.IsFinishing)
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

                        dialog = new CustomDialog(Activity, customDialogParameters);
                        dialog.Show();
                    }

                    return;
                }

                // Example: mobile filled and email blank passes. Both blank fails with the jaz6
                // message.
                if (string.IsNullOrWhiteSpace(mobile) && string.IsNullOrWhiteSpace(email))
                {
                    if (Activity != null && !Activity.IsFinishing)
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

                        dialog = new CustomDialog(Activity, customDialogParameters);
                        dialog.Show();
                    }

                    return;
                }

                Utility util = new Utility();

                // Only a non-blank email is format-checked, so mobile-only requests go through.
                if (!string.IsNullOrWhiteSpace(email) && !util.emailIsValid(email))
                {
                    if (Activity != null && !Activity.IsFinishing)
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

                        dialog = new CustomDialog(Activity, customDialogParameters);
                        dialog.Show();
                    }

                    return;
                }

                // This progress fragment is configured but never shown. The host's progress dialog
                // is used instead.
                DialogProgress1 dialogFragment = new DialogProgress1();
                dialogFragment.SetStyle(Android.App.DialogFragmentStyle.NoFrame, 0);
                // Example: a filled email gives 0 even when a mobile is also given. Only a blank
                // email gives 1.
                var smsRecovery = string.IsNullOrWhiteSpace(email) ? 1 : 0; //اگر ایمیل خالی باشد بازیابی از طریق پیامک باشد
                //smsRecovery == 1 بازیابی از طریق پیامک 
                //smsRecovery != 1 بازیابی از طریق ایمیل 

                JsonValue jsonValue;
                // Kept for the finally block, as the fragment may be detached by then.
                var home = (Home)Activity;
                try
                {
                    // Shown inside the try, so an exception here also becomes a null result and
                    // still reaches HideProgressDialog.
                    home.ShowProgressDialog("");

                    jsonValue = await service.PasswordRecovery(Resources.GetString(Resource.String.AccessToken), username, smsRecovery, email, mobile);
                }
                catch
                {
                    jsonValue = null;
                }
                finally
                {
                    home.HideProgressDialog();
                }

                // Covers both a null result from the service and any exception caught above.
                if (jsonValue == null)
                {
                    if (Activity != null && !Activity.IsFinishing)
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

                        dialog = new CustomDialog(Activity, customDialogParameters);
                        dialog.Show();
                    }

                    return;
                }

                // The user may have left the screen while the request was awaited.
                if (Activity == null || Activity.IsFinishing)
                    return;

                // With no ResultMessage key the message stays empty. With a blank message,
                // ResultStatus chooses between jaz8 and jaz9.
                string message = string.Empty;
                if (jsonValue.ContainsKey("ResultMessage"))
                {
                    if (!string.IsNullOrWhiteSpace((string)jsonValue["ResultMessage"]))
                    {
                        message = (string)jsonValue["ResultMessage"];
                    }
                    else
                    {
                        // Assumes ResultStatus is present and boolean. If it is not, the cast
                        // throws outside any try here.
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



                customDialogParameters = new CustomDialogParameters();
                customDialogParameters.title = "توجه";
                customDialogParameters.message = message;
                customDialogParameters.btnOkLabel = "باشه";
                customDialogParameters.btnCancelLabel = "";
                customDialogParameters.btnOkAction = DismissDialog;
                customDialogParameters.btnCancelAction = null;
                customDialogParameters.btnCancelActionParams = null;
                customDialogParameters.btnOkActionParams = null;

                // The Activity is checked above after the await, so the dialog is created with a
                // live host.
                dialog = new CustomDialog(Activity, customDialogParameters);
                dialog.Show();
            };

            return rootView;
        }

        #region Methods
        /// <summary>
        /// Set as the OK action of every dialog in this fragment. It ignores its argument and
        /// closes only the dialog stored last.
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
