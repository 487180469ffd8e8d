/*
 * Network states: Unknown is zero, then disconnected, connected over Wi-Fi, and connected over
 * mobile data.
 */
using Android.Content;
using Android.OS;
using Android.Print;
using Java.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Alridor.Classes.Enums;

namespace Alridor.Classes
{

    public enum NetworkStatus
    {
        Unknown = 0,
        Disconnected = 1,
        ConnectedViaWifi = 2,
        ConnectedViaMobile = 3,
    }
}
