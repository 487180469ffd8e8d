using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Util;
using Firebase.Iid;
using Java.Util;
using System;

namespace Alridor.Classes
{
    /*  InstanceID can provide app instances a unique identifier and a mechanism
        to authorize services such as Firebase Cloud Messaging.  */
    [Service(Exported = false), IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyInstanceIDListenerService : FirebaseInstanceIdService
    {
        Utility util = new Utility();
        Services service = new Services();

        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            
            NotificationTokenUtil firebaseConnectionUtil = new NotificationTokenUtil(this.BaseContext);

            //dont remove the get awaiter
            firebaseConnectionUtil.SendRegistrationToAppServer(refreshedToken).GetAwaiter().GetResult();
            
            firebaseConnectionUtil.Subscribe(refreshedToken);

            util.SaveToSharedPref("tokenId", refreshedToken);
           
        }

        static object locker = new object();


    }
}
