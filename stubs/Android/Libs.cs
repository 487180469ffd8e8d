// Stands in for FFImageLoading, Firebase (Iid, Messaging) and App Center (Analytics, Crashes).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Widget;

namespace FFImageLoading.Work
{
    public interface IScheduledWork { void Cancel(); bool IsCancelled { get; } bool IsCompleted { get; } }

    // What to load: a compiled drawable by name, or a URL whose bytes are fetched over HTTP.
    public class TaskParameter : IDisposable
    {
        internal string Url, Resource;
        internal Action<Exception> OnError;
        internal Action<IScheduledWork> OnFinish;
        public TaskParameter Error(Action<Exception> action) { OnError = action; return this; }
        public TaskParameter Finish(Action<IScheduledWork> action) { OnFinish = action; return this; }
        /// <summary>
        /// DownSample, Retry and WithCache return the parameter unchanged in this stub, so no
        /// resizing, retrying or cache choice takes place.
        /// </summary>
        public TaskParameter DownSample(int width = 0, int height = 0, bool allowUpscale = false) => this;
        public TaskParameter Retry(int retryCount = 0, int millisecondDelay = 0) => this;
        public TaskParameter WithCache(FFImageLoading.Cache.CacheType cacheType) => this;
        public void Dispose() { }
    }

    internal sealed class ImageWork : IScheduledWork
    {
        public bool IsCancelled { get; private set; }
        public bool IsCompleted { get; internal set; }
        public void Cancel() => IsCancelled = true;
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };

        internal static IScheduledWork Start(TaskParameter p, ImageView view)
        {
            var w = new ImageWork();
            void Done(string source, Exception error)
            {
                if (w.IsCancelled) return;
                if (error == null) view.Source = source; else p.OnError?.Invoke(error);
                w.IsCompleted = true;
                p.OnFinish?.Invoke(w);
            }
            if (p.Resource != null)
            {
                var found = ResTable.FindFile("drawable", p.Resource) ?? ResTable.FindFile("mipmap", p.Resource);
                MainLoop.Post(() => Done(p.Resource, found == null ? new FileNotFoundException("No drawable " + p.Resource) : null));
            }
            else
                Task.Run(async () =>
                {
                    try { var bytes = await http.GetByteArrayAsync(p.Url); MainLoop.Post(() => Done(p.Url + " (" + bytes.Length + " bytes)", null)); }
                    catch (Exception e) { MainLoop.Post(() => Done(null, e)); }
                });
            return w;
        }
    }
}

namespace FFImageLoading
{
    using FFImageLoading.Work;

    public interface IImageService
    {
        TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null);
        TaskParameter LoadCompiledResource(string resourceName);
    }

    public sealed class ImageService : IImageService
    {
        public static IImageService Instance { get; } = new ImageService();
        public TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null) => new TaskParameter { Url = url };
        public TaskParameter LoadCompiledResource(string resourceName) => new TaskParameter { Resource = resourceName };
    }

    public static class TaskParameterPlatformExtensions
    {
        public static IScheduledWork Into(this TaskParameter parameters, ImageView imageView) => ImageWork.Start(parameters, imageView);
    }

    public static class ObjectExtensions
    {
        public static bool TryDispose(this IDisposable obj)
        {
            try { obj?.Dispose(); return true; } catch { return false; }
        }
    }
}

namespace FFImageLoading.Views
{
    public class ImageViewAsync : ImageView
    {
        public ImageViewAsync(Context context) : base(context) { }
        public ImageViewAsync(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
namespace FFImageLoading.Cache { public enum CacheType { All = 0, Memory = 1, Disk = 2, None = 3 } }
namespace FFImageLoading.Extensions { public static class UnitsExtensions { } }

namespace Firebase.Iid
{
    public class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();
        /// <summary>
        /// Always a value here, kept in a file in the host's data folder and made anew after
        /// Host.RefreshToken deletes that file, unlike Firebase, where the token can be null until
        /// one has been issued.
        /// </summary>
        public virtual string Token => StandIn.Host.FirebaseToken;
        public virtual string Id => StandIn.Host.AndroidId;
    }
    public class FirebaseInstanceIdService : Service
    {
        public virtual void OnTokenRefresh() { }
    }
}

namespace Firebase.Messaging
{
    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data, string from = null) { Data = data; From = from; }
        public IDictionary<string, string> Data { get; }
        public string From { get; }
        public string MessageId { get; } = Guid.NewGuid().ToString("N");
    }
    public class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
    }
    public class FirebaseMessaging : Java.Lang.Object
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();
        /// <summary>
        /// No subscription is made in this stub, and topic messages reach the app only through
        /// Host.Push.
        /// </summary>
        public void SubscribeToTopic(string topic) { }
    }
}

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        /// <summary>
        /// Does nothing here, so no App Center service is started.
        /// </summary>
        public static void Start(string appSecret, params Type[] services) { }
    }
}
namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        /// <summary>
        /// Events are dropped here, and nothing is sent or recorded.
        /// </summary>
        public static void TrackEvent(string name, IDictionary<string, string> properties = null) { }
    }
}
namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        /// <summary>
        /// Errors are dropped here, not reported.
        /// </summary>
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null) { }
    }
}
