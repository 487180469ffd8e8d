using System;
using System.Threading.Tasks;
using Android.Content;
using Firebase.Messaging;

namespace Alridor.Classes
{
    /// <summary>
    /// Sends the FCM token of this device to the app server for the saved account and subscribes
    /// it to the app's push topic.
    /// </summary>
    public class NotificationTokenUtil
    {
        readonly Context context;

        public NotificationTokenUtil(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Does nothing without a saved login; failures are swallowed, since callers block on it.
        /// </summary>
        public async Task SendRegistrationToAppServer(string token)
        {
            var util = new Utility();
            string loginName = util.RetrieveFromSharedPrefString("loginName", string.Empty);
            if (string.IsNullOrWhiteSpace(loginName) || string.IsNullOrWhiteSpace(token))
                return;
            try
            {
                string version = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
                await new Services().RegisterUserToken(context.Resources.GetString(Resource.String.RegisterUserTokenPostwithAppVerPackage),
                    loginName, util.RetrieveFromSharedPrefString("pass", string.Empty), util.GetDeviceId(), token, version, context.PackageName).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
        }

        public void Subscribe(string token)
        {
            if (!string.IsNullOrWhiteSpace(token))
                FirebaseMessaging.Instance.SubscribeToTopic("global");
        }
    }
}
