using System;
using System.Net.Http;
using Android.Content;

namespace Alridor.Classes
{
    /// <summary>
    /// Tells whether the app's server answers: an HTTP HEAD to http://host/ with a short time-out.
    /// </summary>
    public class Reachability
    {
        readonly string host;

        public Reachability(Context context, string host)
        {
            this.host = host;
        }

        /// <summary>
        /// Blocks for at most a few seconds; call it off the main thread. A null host means the one
        /// given to the constructor.
        /// </summary>
        public bool IsHostReachable(string hostName)
        {
            return RemoteHostStatus(hostName ?? host) != NetworkStatus.Disconnected;
        }

        NetworkStatus RemoteHostStatus(string hostName)
        {
            if (string.IsNullOrWhiteSpace(hostName))
                return NetworkStatus.Disconnected;
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
                using (var request = new HttpRequestMessage(HttpMethod.Head, "http://" + hostName + "/"))
                using (client.SendAsync(request).GetAwaiter().GetResult())
                    return NetworkStatus.ConnectedViaWifi;
            }
            catch (Exception)
            {
                return NetworkStatus.Disconnected;
            }
        }
    }
}
