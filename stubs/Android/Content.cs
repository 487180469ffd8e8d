// Stands in for Android.Content (Context, Intent, dialogs interfaces, shared preferences, content resolver).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, Append = 32768 }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1, GrantWriteUriPermission = 2, ClearTask = 32768, ReorderToFront = 131072,
        ClearTop = 67108864, NewTask = 268435456, SingleTop = 536870912, NoHistory = 1073741824
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";
        public const string ConnectivityService = "connectivity";
        public const string LayoutInflaterService = "layout_inflater";
        public const string ClipboardService = "clipboard";
        public const string WifiService = "wifi";
        public const string TelephonyService = "phone";
        public const string VibratorService = "vibrator";

        public virtual Context ApplicationContext => Application.Context;
        public virtual Resources Resources => Resources.Instance;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual string PackageName => Manifest.Package;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual Java.IO.File FilesDir => Dir("files");
        public virtual Java.IO.File CacheDir => Dir("cache");
        public virtual Java.IO.File GetExternalFilesDir(string type) => Dir(type == null ? "external" : Path.Combine("external", type));
        static Java.IO.File Dir(string name)
        {
            var d = Path.Combine(StandIn.Host.DataFolder, name);
            Directory.CreateDirectory(d);
            return new Java.IO.File(d);
        }
        public string GetString(int resId) => Resources.GetString(resId);
        public virtual Java.Lang.Object GetSystemService(string name) => SystemServices.Get(name, this);
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Open(name);
        public virtual void StartActivity(Intent intent) => ActivityManager.Start(intent, this as Activity, -1, null);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public virtual void SendBroadcast(Intent intent) { if (intent.Action == "android.intent.action.BADGE_COUNT_UPDATE") StandIn.Host.SetBadge(intent.GetIntExtra("badge_count", 0)); }
        public virtual void StartService(Intent intent) { }
        public virtual void GrantUriPermission(string toPackage, Android.Net.Uri uri, ActivityFlags modeFlags) { }
    }

    public class ContextWrapper : Context
    {
        public virtual Context BaseContext => this;
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string package, string className) { PackageName = package; ClassName = className; }
        public string PackageName { get; }
        public string ClassName { get; }
    }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";

        internal Type ComponentType;
        internal readonly Bundle ExtrasBundle = new Bundle();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { ComponentType = type; }

        public virtual string Action { get; set; }
        public virtual Android.Net.Uri Data { get; set; }
        public virtual string Type { get; set; }
        public virtual string Package { get; private set; }
        public virtual ActivityFlags Flags { get; set; }
        public virtual Bundle Extras => ExtrasBundle;
        public virtual ComponentName Component => ComponentType == null ? null : new ComponentName(Manifest.Package, ComponentType.FullName);

        public virtual Intent SetAction(string action) { Action = action; return this; }
        public virtual Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public virtual Intent SetType(string type) { Type = type; return this; }
        public virtual Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public virtual Intent SetPackage(string packageName) { Package = packageName; return this; }
        public virtual Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public virtual Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public virtual Intent AddCategory(string category) => this;
        public Intent SetClass(Context packageContext, Type type) { ComponentType = type; return this; }
        public virtual Intent PutExtra(string name, string value) { ExtrasBundle.Values[name] = value; return this; }
        public virtual Intent PutExtra(string name, int value) { ExtrasBundle.Values[name] = value; return this; }
        public virtual Intent PutExtra(string name, long value) { ExtrasBundle.Values[name] = value; return this; }
        public virtual Intent PutExtra(string name, bool value) { ExtrasBundle.Values[name] = value; return this; }
        public virtual Intent PutExtra(string name, IParcelable value) { ExtrasBundle.Values[name] = value; return this; }
        public virtual Intent PutExtras(Bundle extras) { foreach (var kv in extras.Values) ExtrasBundle.Values[kv.Key] = kv.Value; return this; }
        public virtual string GetStringExtra(string name) => ExtrasBundle.GetString(name);
        public virtual int GetIntExtra(string name, int defaultValue) => ExtrasBundle.GetInt(name, defaultValue);
        public virtual long GetLongExtra(string name, long defaultValue) => ExtrasBundle.GetLong(name, defaultValue);
        public virtual bool GetBooleanExtra(string name, bool defaultValue) => ExtrasBundle.GetBoolean(name, defaultValue);
        public virtual bool HasExtra(string name) => ExtrasBundle.ContainsKey(name);
        public virtual Java.Lang.Object GetParcelableExtra(string name) => ExtrasBundle.Values.TryGetValue(name, out var v) ? v as Java.Lang.Object : null;
        public virtual ComponentName ResolveActivity(PackageManager pm) => ActivityManager.Resolves(this) ? Component ?? new ComponentName("external", Action) : null;
        public static Intent CreateChooser(Intent target, string title) => target;
        public override string ToString() => (Action ?? ComponentType?.Name) + (Data != null ? " " + Data : "") + (Package != null ? " package=" + Package : "");
    }

    public interface IDialogInterface : IJavaObject
    {
        void Cancel();
        void Dismiss();
    }
    public interface IDialogInterfaceOnDismissListener : IJavaObject { void OnDismiss(IDialogInterface dialog); }
    public interface IDialogInterfaceOnCancelListener : IJavaObject { void OnCancel(IDialogInterface dialog); }
    public interface IDialogInterfaceOnClickListener : IJavaObject { void OnClick(IDialogInterface dialog, int which); }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public sealed class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
        public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(uri.LocalPath);
        public Stream OpenOutputStream(Android.Net.Uri uri) => File.Create(uri.LocalPath);
    }

    public interface ISharedPreferences : IJavaObject
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    // Typed preferences kept as JSON in DATA/shared_prefs/NAME.json; reading a key as another type throws as on Android.
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string file;
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        internal static void Reset() { lock (open) open.Clear(); }
        internal static SharedPreferences Open(string name)
        {
            lock (open)
            {
                if (!open.TryGetValue(name, out var p)) open[name] = p = new SharedPreferences(name);
                return p;
            }
        }

        SharedPreferences(string name)
        {
            file = Path.Combine(StandIn.Host.DataFolder, "shared_prefs", name + ".json");
            if (!File.Exists(file)) return;
            using var doc = JsonDocument.Parse(File.ReadAllText(file));
            foreach (var p in doc.RootElement.EnumerateObject())
            {
                var t = p.Value.GetProperty("t").GetString(); var v = p.Value.GetProperty("v");
                Values[p.Name] = t switch
                {
                    "string" => v.GetString(), "int" => v.GetInt32(), "long" => v.GetInt64(),
                    "boolean" => v.GetBoolean(), _ => (object)v.GetSingle()
                };
            }
        }

        internal void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var o = new Dictionary<string, object>();
            lock (Values) foreach (var kv in Values) o[kv.Key] = new Dictionary<string, object> { ["t"] = TypeName(kv.Value), ["v"] = kv.Value };
            File.WriteAllText(file, JsonSerializer.Serialize(o, new JsonSerializerOptions { WriteIndented = true }));
        }

        static string TypeName(object v) => v switch { string _ => "string", int _ => "int", long _ => "long", bool _ => "boolean", _ => "float" };

        T Get<T>(string key, T defValue)
        {
            lock (Values)
            {
                if (!Values.TryGetValue(key, out var v) || v == null) return defValue;
                if (v is T t) return t;
                throw new Java.Lang.ClassCastException("java.lang." + char.ToUpper(TypeName(v)[0]) + TypeName(v).Substring(1) + " cannot be cast to java.lang." + typeof(T).Name);
            }
        }

        public IDictionary<string, object> All { get { lock (Values) return new Dictionary<string, object>(Values); } }
        public bool Contains(string key) { lock (Values) return Values.ContainsKey(key); }
        public ISharedPreferencesEditor Edit() => new Editor(this);
        public string GetString(string key, string defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly List<Action<Dictionary<string, object>>> edits = new List<Action<Dictionary<string, object>>>();
            public Editor(SharedPreferences prefs) { this.prefs = prefs; }
            ISharedPreferencesEditor Put(string key, object value) { edits.Add(d => { if (value == null) d.Remove(key); else d[key] = value; }); return this; }
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) { edits.Add(d => d.Remove(key)); return this; }
            public ISharedPreferencesEditor Clear() { edits.Insert(0, d => d.Clear()); return this; }
            public bool Commit()
            {
                lock (prefs.Values) foreach (var e in edits) e(prefs.Values);
                edits.Clear();
                prefs.Save();
                return true;
            }
            public void Apply() => Commit();
        }
    }
}
