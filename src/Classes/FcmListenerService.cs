/*
 * Handles incoming Firebase data messages. Each message raises a stored counter shown as a
 * launcher badge, is appended to a history kept in shared preferences, and is posted as a system
 * notification that opens NotificationDisplay. The text arrives URL-encoded in the "message" data
 * field and may end in "::" plus a numeric reference id; that id is split off and stored
 * separately. Every notification uses id 0, so each new one replaces the previous one in the tray.
 */
using System;
using System.Net;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Util;

using Firebase.Iid;
using Firebase.Messaging;
using Alridor.Activities;

namespace Alridor.Classes
{
    /*  App's notifications isn't categorized and will use
        a default android notification channel for this app.  */

    [Service(Exported = false), IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class FcmListenerService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage remoteMessage)
        {
            var message = remoteMessage.Data["message"];


            // Errors from the badge and the counter are swallowed, so a failure there still lets
            // the notification go out.
            try
            {
                Utility util = new Utility();
                // The counter persists across messages, and the badge shows the new total: a
                // stored 3 becomes 4.
                var receivedCount = util.RetrieveFromSharedPrefInt("ReceivedPushNotificationCount");
                receivedCount += 1;
                Badge b = new Badge(this);
                b.getBadger(this).executeBadge(receivedCount);
                util.SaveToSharedPref("ReceivedPushNotificationCount", receivedCount);
            }
            catch (Exception)
            {
            }

            SendNotification(message);
            
        }

        void SendNotification(string message)
        {
            long notificationSendId = 0;
            Utility util = new Utility();
            var decodedMessage = WebUtility.UrlDecode(message);

            try
            {
                // How the trailing id is split off: "Hello::42" gives idx 5, id 42 and text
                // "Hello". "a::b" fails to parse, so the id stays 0 and the whole text is kept.
                // The check idx > 0 also ignores a "::" at the very start.
                var idx = decodedMessage.LastIndexOf("::");
                if (idx > 0)
                {
                    long.TryParse(decodedMessage.Substring(idx + 2), out notificationSendId);
                    if (notificationSendId > 0)
                    {
                        decodedMessage = decodedMessage.Substring(0, idx);
                    }
                }
            }
            catch (Exception)
            {
            }


            var intent = new Intent(this, typeof(Activities.NotificationDisplay));
            
            // The stored history is read back here so the new message is appended instead of
            // overwriting earlier ones.
            var exisitingNotification = util.RetrieveFromSharedPrefString("ReceivedPushNotification");

            if (string.IsNullOrWhiteSpace(exisitingNotification))
            {
                exisitingNotification = decodedMessage;
            }
            else
            {
                // Entries are joined with "::::". Once the history reaches 500000 characters, new
                // messages are no longer added to it, although they are still shown.
                if (exisitingNotification.Length < 500000)
                {
                    exisitingNotification = exisitingNotification + "::::" + decodedMessage;
                }
            }


            util.SaveToSharedPref("ReceivedPushNotification", exisitingNotification);

            // Only the latest reference id is kept, and a message without one resets it to 0.
            util.SaveToSharedPref("ReceivedPushNotificationRefId", notificationSendId);


            // OneShot lets the pending intent launch NotificationDisplay only once.
            var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot);


            Notification.BigTextStyle bigStyle = new Notification.BigTextStyle();
            bigStyle.BigText(decodedMessage);

            using (NotificationManager notificationManager = (NotificationManager)GetSystemService(Context.NotificationService))
            {
                // Before Android 8.0 a notification needs no channel; from 8.0 on it must name
                // one.
                if (Build.VERSION.SdkInt < BuildVersionCodes.O)
                {
                    Notification.Builder notificationBuilder = new Notification.Builder(this)
                         .SetContentTitle("Contoso")
                         .SetContentText(decodedMessage)
                         .SetAutoCancel(true)
                         .SetStyle(bigStyle)
                         .SetSmallIcon(Resource.Drawable.ic_stat_notify)
                         .SetContentIntent(pendingIntent);

                    var legacyNotification = notificationBuilder.Build();
                    legacyNotification.Flags |= NotificationFlags.AutoCancel;
                    notificationManager.Notify(0, legacyNotification);

                    legacyNotification.Dispose();
                }
                else
                {

                    // The package name serves as the single channel id. The channel is created on
                    // first use and looked up again afterwards.
                    string NOTIFICATION_CHANEL_ID = this.PackageName;

                    var chanel = notificationManager.GetNotificationChannel(NOTIFICATION_CHANEL_ID);
                    if (chanel == null)
                    {
                        chanel = new NotificationChannel(NOTIFICATION_CHANEL_ID, "General", NotificationImportance.Default);
                        chanel.EnableVibration(true);
                        chanel.EnableLights(true);
                        chanel.SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification), new AudioAttributes.Builder().SetUsage(AudioUsageKind.Notification).Build());
                        chanel.LockscreenVisibility = NotificationVisibility.Public;
                        notificationManager.CreateNotificationChannel(chanel);
                    }
                    chanel?.Dispose();

                    var notification = new Notification.Builder(this, NOTIFICATION_CHANEL_ID)
                            .SetContentTitle("Contoso")
                            .SetContentText(decodedMessage)
                            .SetAutoCancel(true)
                            .SetStyle(bigStyle)
                            .SetSmallIcon(Resource.Drawable.ic_stat_notify)
                            .SetContentIntent(pendingIntent)
                            .Build();
                    notification.Flags |= NotificationFlags.AutoCancel;
                    notificationManager.Notify(0, notification);
                    notification.Dispose();
                }




            }
        }        
    }
}
