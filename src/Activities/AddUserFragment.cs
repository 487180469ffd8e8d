/*
 * Adds another account to the saved user list. The OK handler checks that login and password are
 * filled, encrypts the password with a key from string resources and asks the server whether the
 * pair is valid. For a valid pair it chooses a display name, stores the account through
 * ServiceList.AddNewUser, clears the form and shows a dialog whose button leaves the screen
 * through ClosePage. Every dialog is kept in one shared field, which DismissDialog and ClosePage
 * act on. The underlined help text opens the password recovery section through Home.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Newtonsoft.Json;
using Alridor.Classes;
using System;
using System.Json;

namespace Alridor.Activities
{
    public class AddUserFragment: Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Latest dialog shown; each new dialog overwrites it, so DismissDialog and ClosePage reach
        /// only the most recent one.
        /// </summary>
        CustomDialog dialog;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.adduserfragment, container, false);

            var txtPageTitle = rootView.FindViewById<TextView>(Resource.Id.textView3);
            txtPageTitle.Typeface = MyApp.IRANSans;

            var txtUserId = rootView.FindViewById<EditText>(Resource.Id.txtLogin);
            txtUserId.Typeface = MyApp.IRANSans;

            var txtPassword = rootView.FindViewById<EditText>(Resource.Id.txtPassword);
            txtPassword.Typeface = MyApp.IRANSans;

            var txtUserNameTag = rootView.FindViewById<EditText>(Resource.Id.txtUserNameTag);
            txtUserNameTag.Typeface = MyApp.IRANSans;

            var btnOk = rootView.FindViewById<TextView>(Resource.Id.btnOk);
            btnOk.Typeface = MyApp.IRANSans;

            var txtFaq = rootView.FindViewById<TextView>(Resource.Id.txtFaq);
            txtFaq.Typeface = MyApp.IRANSans;
            // Assigning PaintFlags replaces every earlier flag, leaving underline and
            // anti-aliasing so the help text looks like a link.
            txtFaq.PaintFlags = PaintFlags.UnderlineText | PaintFlags.AntiAlias;

            var service = new Alridor.Classes.Services();

            btnOk.Click += new EventHandler(async (a, b) =>
            {
                try
                {
                    var txtPass = rootView.FindViewById<TextInputLayout>(Resource.Id.txtPassLayout);
                    var mgr = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
                    mgr.HideSoftInputFromWindow(txtPass.WindowToken, HideSoftInputFlags.None);
                }
                catch { }

                // Either required field blank shows the missing-data dialog and skips the server
                // call; the name tag field is optional.
                if (string.IsNullOrWhiteSpace(txtUserId.Text) || string.IsNullOrWhiteSpace(txtPassword.Text))
                {
                    if (Activity == null || Activity.IsFinishing)
                        return;

                    var parameters = new CustomDialogParameters();
                    parameters.title = "توجه";
                    parameters.message = Resources.GetString(Resource.String.UAF3);
                    parameters.btnOkLabel = "خب";
                    parameters.btnCancelLabel = "";
                    parameters.btnOkAction = new DialogActionMethod(DismissDialog);
                    parameters.btnCancelAction = null;
                    parameters.btnCancelActionParams = null;
                    parameters.btnOkActionParams = null;

                    dialog = new CustomDialog(Activity, parameters);
                    dialog.Show();
                }
                else
                {
                    var isUserPassValid = false;
                    // The login is passed through Utility.PersianToLatinNumber, and this value,
                    // not the raw text, is both validated and stored.
                    var userId = Utility.PersianToLatinNumber(txtUserId.Text);
                    // Kept for the finally block, as the fragment may be detached by then.
                    var home = (Home)Activity;

                    try
                    {
                        home.ShowProgressDialog("");

                        var phrase = Resources.GetString(Resource.String.key10);
                        var crypto = new Crypto();
                        // The encrypted password, not the plain text, is sent for validation and
                        // kept in the new entry.
                        var strEncryptedPassExt = crypto.Encrypt(txtPassword.Text, phrase);
                        crypto = null;

                        JsonValue validateRes = await service.ValidateUser(Resources.GetString(Resource.String.urlActionUserIsValid),
                            userId,
                            strEncryptedPassExt);

                        // The reply is cast straight to bool; a reply that is not a boolean
                        // throws, the catch below absorbs it, and the flag stays false so the
                        // invalid-credentials dialog appears.
                        isUserPassValid = (bool)validateRes;
                        if (isUserPassValid)
                        {
                            var newUser = new UserList();
                            newUser.LoginName = userId;
                            newUser.EncPass = strEncryptedPassExt;

                            // Without a typed tag, the name comes from the account's state data
                            // fetched with the new credentials; a null result leaves it unset.
                            if (string.IsNullOrWhiteSpace(txtUserNameTag.Text))
                            {
                                var userData = await UserStateData.Instance.GetUserStateDataForUser(newUser.LoginName, newUser.EncPass);

                                if (userData != null)
                                    newUser.UserName = userData.CustomerName;
                            }
                            // Fallback order is server customer name, then the trimmed tag, then a
                            // single dash, so UserName is never empty. Example: tag of two spaces
                            // and no server name gives "-".
                            if (string.IsNullOrWhiteSpace(newUser.UserName))
                            {
                                newUser.UserName = !string.IsNullOrWhiteSpace(txtUserNameTag.Text.Trim()) ? txtUserNameTag.Text.Trim() : "-";
                            }

                            ServiceList.AddNewUser(newUser);

                            // The form is cleared only after the account has been stored.
                            txtUserId.Text = "";
                            txtPassword.Text = "";
                            txtUserNameTag.Text = "";

                            var parameters = new CustomDialogParameters();
                            parameters.title = "توجه";
                            parameters.message = Resources.GetString(Resource.String.UAF5);
                            parameters.btnOkLabel = "باشه";
                            // Its button runs ClosePage, which leaves this screen.
                            parameters.btnOkAction = new DialogActionMethod(ClosePage);
                            parameters.btnOkActionParams = null;

                            dialog = new CustomDialog(Activity, parameters);
                            dialog.Show();
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    finally
                    {
                        home.HideProgressDialog();
                    }


                    // Reached for a rejected pair and for any exception thrown before the
                    // validation reply was read, since both leave the flag false.
                    if (!isUserPassValid)
                    {
                        if (Activity == null || Activity.IsFinishing)
                            return;

                        var parameters = new CustomDialogParameters();
                        parameters.title = "توجه";
                        parameters.message = Resources.GetString(Resource.String.UAF4);
                        parameters.btnOkLabel = "خب";
                        parameters.btnCancelLabel = "";
                        parameters.btnOkAction = new DialogActionMethod(DismissDialog);
                        parameters.btnCancelAction = null;
                        parameters.btnCancelActionParams = null;
                        parameters.btnOkActionParams = null;

                        dialog = new CustomDialog(Activity, parameters);
                        dialog.Show();
                    }
                }
            });

            // Opens recovery through Home.SelectItem, so it goes onto Home's back stack like any
            // other section.
            txtFaq.Click += new EventHandler((a, b) =>
            {
                ((Home)Activity).SelectItem((int)Enums.MenuItem.recoveryPassword);
            });

            return rootView;
        }

        /// <summary>
        /// Matches the DialogActionMethod signature; the argument is ignored.
        /// </summary>
        public void DismissDialog(object obj)
        {
            if (dialog != null)
            {
                dialog.Dismiss();
            }
        }
        /// <summary>
        /// Dismisses the dialog, then backs out through Home.OnBackPressed, which pops this section
        /// or finishes the activity when one or no back stack entry is left.
        /// </summary>
        public void ClosePage(object obj)
        {
            if (dialog != null)
            {
                dialog.Dismiss();
            }
            ((Home)Activity).OnBackPressed();
        }
    }
}
