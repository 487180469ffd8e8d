// Stands in for Android.Net, Android.Media, Android.Provider, Android.Webkit, Android.Animation, Android.Preferences, Android.Print.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Net
{
    public class Uri : Java.Lang.Object, IParcelable
    {
        readonly string text; readonly string file;
        internal Uri(string text, string file = null) { this.text = text; this.file = file; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath, file.AbsolutePath);
        System.Uri Sys => System.Uri.TryCreate(text, UriKind.Absolute, out var u) ? u : null;
        public string Scheme { get { int i = text.IndexOf(':'); return i > 0 ? text.Substring(0, i) : null; } }
        public string Host => Sys?.Host;
        public string Path => file ?? (Sys != null ? System.Uri.UnescapeDataString(Sys.AbsolutePath) : text);
        public string EncodedPath => Sys?.AbsolutePath;
        public string Query => Sys?.Query.TrimStart('?');
        public string LastPathSegment => Path?.Split('/').LastOrDefault(s => s.Length > 0);
        public IList<string> PathSegments => (Path ?? "").Split('/').Where(s => s.Length > 0).ToList();
        internal string LocalPath => file ?? Path;
        public string GetQueryParameter(string key)
        {
            foreach (var part in (Query ?? "").Split('&'))
            {
                var kv = part.Split('=', 2);
                if (System.Uri.UnescapeDataString(kv[0]) == key) return kv.Length > 1 ? System.Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
            }
            return null;
        }
        public override string ToString() => text;
        public override bool Equals(object obj) => obj is Uri u && u.text == text;
        public override int GetHashCode() => text.GetHashCode();
    }

    public enum ConnectivityType { Mobile = 0, Wifi = 1 }
    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => StandIn.Host.Connected;
        public bool IsConnectedOrConnecting => StandIn.Host.Connected;
        public bool IsAvailable => StandIn.Host.Connected;
        /// <summary>
        /// Always reports Wifi, unlike Android, where the type follows the network that is actually
        /// active.
        /// </summary>
        public ConnectivityType Type => ConnectivityType.Wifi;
        public string TypeName => "WIFI";
    }
    public class ConnectivityManager : Java.Lang.Object
    {
        public virtual NetworkInfo ActiveNetworkInfo => StandIn.Host.Connected ? new NetworkInfo() : null;
        /// <summary>
        /// The type argument is ignored and a NetworkInfo is always returned, whereas Android can
        /// return null for a type the device does not have.
        /// </summary>
        public virtual NetworkInfo GetNetworkInfo(ConnectivityType type) => new NetworkInfo();
    }
}

namespace Android.Net.Wifi { public class WifiManager : Java.Lang.Object { } }

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
        /// <summary>
        /// Reads from an Assets folder beside the program on disk, not from the packaged app as
        /// Android's AssetManager does.
        /// </summary>
        public System.IO.Stream Open(string fileName) => System.IO.File.OpenRead(System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
    }
}

namespace Android.Media
{
    public enum AudioUsageKind { Unknown = 0, Media = 1, Notification = 5, Alarm = 4 }
    public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4 }
    public enum Orientation { Undefined = 0, Normal = 1, FlipHorizontal = 2, Rotate180 = 3, FlipVertical = 4, Transpose = 5, Rotate90 = 6, Transverse = 7, Rotate270 = 8 }
    public class AudioAttributes : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public virtual Builder SetUsage(AudioUsageKind usage) => this;
            public virtual Builder SetContentType(int contentType) => this;
            public virtual AudioAttributes Build() => new AudioAttributes();
        }
    }
    public static class RingtoneManager
    {
        /// <summary>
        /// Ignores the type and always gives the notification sound URI, unlike Android, which has
        /// a separate default per ringtone type.
        /// </summary>
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
    }
    public class MediaPlayer : Java.Lang.Object
    {
        /// <summary>
        /// Start, Stop and Release do nothing here, so no sound is ever played.
        /// </summary>
        public virtual void Start() { }
        public virtual void Stop() { }
        public virtual void Release() { }
    }
    // EXIF of a JPEG: only the Orientation tag is read; any other tag gives the default.
    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        readonly int orientation;
        public ExifInterface(string filename)
        {
            if (!System.IO.File.Exists(filename)) throw new Java.IO.IOException(filename);
            try { orientation = Android.Graphics.Jpeg.Orientation(System.IO.File.ReadAllBytes(filename)); } catch (IndexOutOfRangeException) { }
        }
        public virtual int GetAttributeInt(string tag, int defaultValue) => tag == TagOrientation && orientation > 0 ? orientation : defaultValue;
        public virtual string GetAttribute(string tag) => tag == TagOrientation && orientation > 0 ? orientation.ToString() : null;
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";
            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? StandIn.Host.AndroidId : null;
        }
        public const string ActionSettings = "android.settings.SETTINGS";
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
    }
}

namespace Android.Print { public class PrintManager : Java.Lang.Object { } }

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public string DefaultTextEncodingName { get; set; }
    }
    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
    }
    public class WebChromeClient : Java.Lang.Object { }
    public class WebView : Android.Widget.AbsoluteLayout
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        WebViewClient client;
        string html;
        public virtual WebSettings Settings { get; } = new WebSettings();
        public virtual string Url { get; private set; }
        public virtual void SetWebViewClient(WebViewClient c) { client = c; }
        public virtual void SetWebChromeClient(WebChromeClient c) { }
        /// <summary>
        /// Nothing is fetched or rendered: the client's OnPageStarted and OnPageFinished are posted
        /// back to back on the main loop, and ShouldOverrideUrlLoading is never called.
        /// </summary>
        public virtual void LoadUrl(string url) { Url = url; html = null; Loaded(url); }
        public virtual void LoadData(string data, string mimeType, string encoding) { html = data; Loaded("about:blank"); }
        public virtual void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) { html = data; Url = baseUrl; Loaded(baseUrl ?? "about:blank"); }
        void Loaded(string url)
        {
            var c = client;
            if (c == null) return;
            MainLoop.Post(() => { c.OnPageStarted(this, url, null); c.OnPageFinished(this, url); });
        }
        internal override string Describe() => html != null ? "html \"" + Android.Text.Html.FromHtml(html).ToString().Trim().Replace("\n", "\\n") + "\"" : Url != null ? "url=" + Url : null;
    }
}

namespace Android.Widget
{
    public class AbsoluteLayout : Android.Views.ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }
        public AbsoluteLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Android.Animation
{
    public interface ITimeInterpolator : IJavaObject { float GetInterpolation(float input); }
    public abstract class Animator : Java.Lang.Object
    {
        public event EventHandler AnimationEnd;
        public abstract void SetInterpolator(ITimeInterpolator value);
        /// <summary>
        /// Raises AnimationEnd at once, with no duration or frames, unlike Android, which ends the
        /// animation only after it has run.
        /// </summary>
        public virtual void Start() => AnimationEnd?.Invoke(this, EventArgs.Empty);
        public virtual void Cancel() { }
        public virtual void End() { }
    }
    public class ValueAnimator : Animator
    {
        internal object[] Values;
        public class AnimatorUpdateEventArgs : EventArgs { public AnimatorUpdateEventArgs(ValueAnimator a) { Animation = a; } public ValueAnimator Animation { get; } }
        public event EventHandler<AnimatorUpdateEventArgs> Update;
        /// <summary>
        /// Gives the last value as a Java.Lang.String, where Android gives a boxed Integer or Float
        /// for OfInt and OfFloat.
        /// </summary>
        public Java.Lang.Object AnimatedValue => Values == null || Values.Length == 0 ? null : new Java.Lang.String(Values[Values.Length - 1].ToString());
        public override void SetInterpolator(ITimeInterpolator value) { }
        public virtual ValueAnimator SetDuration(long duration) => this;
        public static ValueAnimator OfInt(params int[] values) => new ValueAnimator { Values = values.Cast<object>().ToArray() };
        public static ValueAnimator OfFloat(params float[] values) => new ValueAnimator { Values = values.Cast<object>().ToArray() };
        public override void Start() { Update?.Invoke(this, new AnimatorUpdateEventArgs(this)); base.Start(); }
    }
    // An animation jumps to its end value at once.
    public sealed class ObjectAnimator : ValueAnimator
    {
        Java.Lang.Object target; string property;
        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values) => new ObjectAnimator { target = target, property = propertyName, Values = values.Cast<object>().ToArray() };
        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) => new ObjectAnimator { target = target, property = propertyName, Values = values.Cast<object>().ToArray() };
        public new ObjectAnimator SetDuration(long duration) => this;
        public override void Start()
        {
            // The property is found by C# reflection with a case-insensitive name match, not
            // through a Java setter as on Android.
            var p = target?.GetType().GetProperties().FirstOrDefault(x => string.Equals(x.Name, property, StringComparison.OrdinalIgnoreCase) && x.CanWrite);
            if (p != null && Values.Length > 0) p.SetValue(target, Convert.ChangeType(Values[Values.Length - 1], p.PropertyType));
            base.Start();
        }
    }
}
