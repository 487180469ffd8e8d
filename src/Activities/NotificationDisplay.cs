/*
 * Shows pending push notifications in a list, then clears them so each batch appears once. The
 * notifications come from shared preferences as one string joined by "::::". Reading them also
 * resets the stored text, reference id and count, and sets the launcher badge to zero. With
 * nothing to show, the activity goes straight to Home; otherwise Close ends the task's activities
 * and Back opens Home.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Alridor.Classes;
using Android.Graphics;

namespace Alridor.Activities
{
    /// <summary>
    /// NoHistory keeps this screen out of the back stack once it is left, and SingleTop reuses an
    /// instance already at the top instead of stacking a new one.
    /// </summary>
    [Activity(Label = "", Icon = "@drawable/POLLogo", Theme = "@style/MyCustomTheme.AppTheme", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    public class NotificationDisplay : AppCompatActivity
    {
        private List<string> listNotification = new List<string>();
        private int currentNotificationIndex = 0;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.NotificationDisplayLayout);

            var toolbar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            var ab = this.SupportActionBar;
            try
            {
                ab.SetDisplayShowTitleEnabled(false);
                ab.SetDisplayHomeAsUpEnabled(true);
                ab.SetDisplayShowCustomEnabled(true);
            }
            catch (Java.Lang.Exception ex) { }

            TextView btnClose = base.FindViewById<TextView>(Resource.Id.btnClose);
            btnClose.Typeface = MyApp.IRANSans;

            TextView btnBack = base.FindViewById<TextView>(Resource.Id.btnBack);
            btnBack.Typeface = MyApp.IRANSans;

            TextView lblTitle = base.FindViewById<TextView>(Resource.Id.lblTitle);
            lblTitle.Typeface = MyApp.IRANSans;

            Utility utility = new Utility();

            string notification = utility.RetrieveFromSharedPrefString("ReceivedPushNotification", string.Empty);
            // Clearing right after reading means these notifications are shown only once, even if
            // this screen is closed without any interaction.
            utility.SaveToSharedPref("ReceivedPushNotification", string.Empty);
            utility.SaveToSharedPref("ReceivedPushNotificationRefId", 0L);
            utility.SaveToSharedPref("ReceivedPushNotificationCount", 0);
            try
            {
                // A failure to reset the badge is only written to the debug output and does not
                // stop the screen.
                Alridor.Classes.Badge badge = new Classes.Badge(this);
                badge.getBadger(this).executeBadge(0);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
            }

            if (!string.IsNullOrWhiteSpace(notification))
            {
                // Empty segments are dropped, so "a::::::::b" gives two entries, not three.
                listNotification = notification.Split(new[] { "::::" }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
            }

            if (listNotification.Any() == false)
            {
                StartActivity(typeof(Home));
                Finish();
                return;
            }

            btnClose.Click += delegate
            {
                // FinishAffinity closes this activity and every activity below it in the task that
                // shares its affinity.
                FinishAffinity();
            };

            btnBack.Click += delegate
            {
                StartActivity(typeof(Home));
                Finish();
            };

            ListView lstNotification = base.FindViewById<ListView>(Resource.Id.lstNotification);
            lstNotification.Adapter = new NotificationDisplayListAdapter(this, listNotification);
        }
    }
}
