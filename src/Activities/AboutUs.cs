/*
 * Shows the about page: the app version, contact rows that open external apps, and a form for
 * sending a comment. On creation it marks its drawer item in the hosting Home, reads the version
 * from the package manager and wires each contact row to an intent. The OK button sends the typed
 * comment with the login name given through SetLoginName. During the call it shows Home's progress
 * overlay, then a dialog that reports failure or success. SetLoginName has to be called before the
 * comment is sent, since the click handler reads the field only when it runs.
 */
using System;
using System.Json;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Net;
using Android.Content;
using Android.Support.Constraints;
using Android.Views.InputMethods;
using Android.App;
using Alridor.Classes;

namespace Alridor.Activities
{
    public class AboutUs : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Account name sent with each comment; it stays null unless SetLoginName is called first.
        /// </summary>
        string loginName;
        public void SetLoginName(string login)
        {
            loginName = login;
        }


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }


        /// <summary>
        /// The cast requires the hosting activity to be Home; any other host throws an
        /// InvalidCastException here, before the layout is inflated.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ((Home)Activity).SetSelectedMenuItem((int)Enums.MenuItem.aboutus);
            var rootView = inflater.Inflate(Resource.Layout.aboutusdialog, container, false);
            // Views are wired only while the activity is alive; otherwise the inflated layout is
            // returned with no fonts or handlers set.
            if (Activity != null && !Activity.IsFinishing)
            {
                var txtTitle = rootView.FindViewById<TextView>(Resource.Id.txtTitle);
                var txtVersion = rootView.FindViewById<TextView>(Resource.Id.txtVersion);
                var txtComment = rootView.FindViewById<EditText>(Resource.Id.txtComment);
                var btnOk = rootView.FindViewById<TextView>(Resource.Id.btnOk);

                var txtSubmitComment = rootView.FindViewById<TextView>(Resource.Id.txtSubmitComment);
                var txtTelegram = rootView.FindViewById<TextView>(Resource.Id.txtTelegram);
                var txtCall = rootView.FindViewById<TextView>(Resource.Id.txtCall);
                var txtWhatsapp = rootView.FindViewById<TextView>(Resource.Id.txtWhatsapp);
                var txtInsta = rootView.FindViewById<TextView>(Resource.Id.txtInsta);
                var lnlyBazar = rootView.FindViewById<LinearLayout>(Resource.Id.lnlyBazar);
                var lnlyCall = rootView.FindViewById<LinearLayout>(Resource.Id.lnlyCall);
                var lnlyWhatsapp = rootView.FindViewById<LinearLayout>(Resource.Id.lnlyWhatsapp);
                var lnlyTelegram = rootView.FindViewById<LinearLayout>(Resource.Id.lnlyTelegram);

                txtSubmitComment.Typeface = MyApp.IRANSans;
                txtTitle.Typeface = MyApp.IRANSansBold;
                txtVersion.Typeface = MyApp.IRANSans;
                btnOk.Typeface = MyApp.IRANSans;
                txtComment.Typeface = MyApp.IRANSans;
                txtCall.Typeface = MyApp.IRANSans;
                txtWhatsapp.Typeface = MyApp.IRANSans;
                txtTelegram.Typeface = MyApp.IRANSans;
                txtInsta.Typeface = MyApp.IRANSans;

                // Starts empty, so a failed package lookup leaves the version label blank instead
                // of throwing out of view creation.
                var version = "";
                try
                {
                    version = "اپلیکیشن موبایل شرکت نمونه نسخه " +
                        Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;
                }
                catch { }
                txtVersion.Text = version;


                // Each contact row builds a view intent from a URL held in string resources; any
                // failure to start it, such as no app able to handle the link, is swallowed and
                // the tap does nothing.
                lnlyBazar.Click += new EventHandler((a, b) =>
                {
                    try
                    {
                        Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse(Resources.GetString(Resource.String.parsbazarurl)));
                        StartActivity(i);
                    }
                    catch { }
                });

                lnlyCall.Click += new EventHandler((a, b) =>
                {
                    try
                    {
                        // ActionCall places the call directly instead of opening the dialer, so it
                        // needs the call permission; without it StartActivity throws and the catch
                        // swallows the error.
                        Intent i = new Intent(Intent.ActionCall, Android.Net.Uri.Parse("tel:5550100"));
                        StartActivity(i);
                    }
                    catch { }
                });

                lnlyTelegram.Click += new EventHandler((a, b) =>
                {
                    try
                    {
                        Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse(Resources.GetString(Resource.String.telegramcontacturl)));
                        StartActivity(i);
                    }
                    catch { }
                });

                lnlyWhatsapp.Click += new EventHandler((a, b) =>
                {
                    try
                    {
                        Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse(Resources.GetString(Resource.String.whatsappcontaclurl)));
                        StartActivity(i);
                    }
                    catch { }
                });

                btnOk.Click += new EventHandler(async (a, b) =>
                {
                    // Blank or whitespace-only text sends nothing and shows no dialog.
                    if (string.IsNullOrWhiteSpace(txtComment.Text))
                        return;

                    // Hides the keyboard before the overlay appears; a failure here is ignored and
                    // does not stop the send.
                    try
                    {
                        var lnlyContainer = rootView.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.lnlyContainer);
                        var mgr = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
                        mgr.HideSoftInputFromWindow(lnlyContainer.WindowToken, HideSoftInputFlags.None);
                    }
                    catch { }

                    var service = new Services();
                    JsonValue res = null;
                    // Kept for the finally block, as the fragment may be detached by then.
                    var home = (Home)Activity;
                    try
                    {
                        home.ShowProgressDialog("");
                        // Any exception from the call becomes a null result, so a network error
                        // and a null reply both take the failure branch below.
                        res = await service.SendComment(Resources.GetString(Resource.String.urlActionSaveMessage), loginName, txtComment.Text);
                    }
                    catch
                    {
                        res = null;
                    }
                    finally
                    {
                        home.HideProgressDialog();
                    }

                    // Only null counts as failure; any non-null reply is treated as success,
                    // whatever it contains.
                    if (res == null)
                    {
                        // The await can outlast the fragment's activity, so a dialog is built only
                        // while that activity is still alive.
                        if (Activity == null || Activity.IsFinishing)
                            return;


                        // Closing this dialog only dismisses it and keeps the typed text, so the
                        // user can send it again.
                        var builderNormal = new Android.Support.V7.App.AlertDialog.Builder(this.View.Context, Resource.Style.Theme_Custom_NoActionBar_AlertDialogTheme);
                        builderNormal.SetTitle("توجه");
                        builderNormal.SetMessage(Resources.GetString(Resource.String.CE17));
                        builderNormal.SetPositiveButton("بستن", (senderAlert, args) =>
                        {
                            return;
                        });
                        builderNormal.Create().Show();
                    }
                    else
                    {
                        if (Activity == null || Activity.IsFinishing)
                            return;

                        var builderNormal = new Android.Support.V7.App.AlertDialog.Builder(this.View.Context, Resource.Style.Theme_Custom_NoActionBar_AlertDialogTheme);
                        builderNormal.SetTitle("توجه");
                        builderNormal.SetMessage(Resources.GetString(Resource.String.CE20));
                        // The text is cleared only when the user closes the success dialog, not
                        // when the reply arrives.
                        builderNormal.SetPositiveButton("بستن", (senderAlert, args) =>
                        {
                            txtComment.Text = "";
                        });
                        builderNormal.Create().Show();
                    }
                });
            }
            return rootView;
        }
        public override void OnResume()
        {
            // The support library requires base.OnResume on every resume, so it comes first.
            base.OnResume();
            if (Activity == null || Activity.IsFinishing || !IsAdded || Context == null || !IsResumed || IsRemoving)
            {
                return;
            }
        }
    }
}
