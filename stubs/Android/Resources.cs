// Stands in for Android.Resource, Android.Content.Res and Android.Content.PM; reads the app's resources and manifest at run time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.App;

namespace Android
{
    // Framework ids (android.R) that the app and the stand-in's own dialogs use.
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 16908332;
            public const int Content = 16908290;
            public const int Message = 16908299;
            public const int Text1 = 16908308;
            public const int Title = 16908310;
            public const int Button1 = 16908313;
            public const int Button2 = 16908314;
            public const int Button3 = 16908315;
        }
        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }

        public virtual DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
        public virtual Configuration Configuration { get; } = new Configuration();
        public virtual string GetString(int id) => (string)ResTable.Value(id, "string");
        public virtual string[] GetStringArray(int id) => ((List<string>)ResTable.Value(id, "array")).ToArray();
        public virtual Color GetColor(int id) => new Color((int)ResTable.Value(id, "color"));
        /// <summary>
        /// The theme is ignored, so colors that depend on theme attributes are not resolved.
        /// </summary>
        public virtual Color GetColor(int id, Theme theme) => GetColor(id);
        public virtual float GetDimension(int id) => (float)ResTable.Value(id, "dimen");
        public virtual int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));
        public virtual int GetInteger(int id) => int.Parse((string)ResTable.Value(id, "integer"), CultureInfo.InvariantCulture);
        public virtual bool GetBoolean(int id) => (string)ResTable.Value(id, "bool") == "true";
        /// <summary>
        /// The Drawable only carries the resource name; a missing file for that name throws
        /// NotFoundException.
        /// </summary>
        public virtual Drawable GetDrawable(int id) => new Drawable(ResTable.DrawableName(id));
        public virtual Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);
        public virtual string GetResourceEntryName(int id) => ResTable.NameOf(id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        /// <summary>
        /// defPackage is ignored, and when no exact match exists a case-insensitive name match is
        /// accepted. Android requires an exact name, though it too returns 0 when nothing is found.
        /// </summary>
        public virtual int GetIdentifier(string name, string defType, string defPackage) => ResTable.IdOf(defType, name);

        public sealed class Theme : Java.Lang.Object { }
    }

    public sealed class Configuration : Java.Lang.Object
    {
        /// <summary>
        /// Always null here, whereas Android gives the current locale.
        /// </summary>
        public Java.Util.UUID Locale => null;
    }

    // The table behind Resources: ids from Alridor.Resource (and Android.Resource), values/*.xml merged, files under Resources/.
    internal static class ResTable
    {
        static readonly object gate = new object();
        static Dictionary<int, (string Kind, string Name)> ids;
        static Dictionary<string, Dictionary<string, object>> values;
        internal static string Root => System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");

        internal static void Reset() { lock (gate) { ids = null; values = null; } }

        internal static Type AppResourceType()
        {
            var t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("Alridor.Resource")).FirstOrDefault(x => x != null);
            if (t != null) return t;
            try { return Assembly.Load("Alridor").GetType("Alridor.Resource"); } catch { return null; }
        }

        static Dictionary<int, (string Kind, string Name)> Ids
        {
            get
            {
                lock (gate)
                {
                    if (ids != null) return ids;
                    var d = new Dictionary<int, (string Kind, string Name)>();
                    void Scan(Type root, bool framework)
                    {
                        if (root == null) return;
                        foreach (var nested in root.GetNestedTypes())
                            foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                                if (f.FieldType == typeof(int))
                                {
                                    int v = (int)f.GetValue(null);
                                    if (!d.ContainsKey(v)) d[v] = (nested.Name.ToLowerInvariant(), framework ? f.Name.ToLowerInvariant() : f.Name);
                                }
                    }
                    Scan(AppResourceType(), false);
                    Scan(typeof(Android.Resource), true);
                    return ids = d;
                }
            }
        }

        internal static string NameOf(int id) => Ids.TryGetValue(id, out var e) ? e.Name : null;
        internal static string KindOf(int id) => Ids.TryGetValue(id, out var e) ? e.Kind : null;

        internal static int IdOf(string kind, string name)
        {
            kind = kind.ToLowerInvariant();
            if (kind == "dimen") kind = "dimension";
            foreach (var cmp in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
                foreach (var kv in Ids)
                    if (kv.Value.Kind == kind && string.Equals(kv.Value.Name, name, cmp)) return kv.Key;
            return 0;
        }

        internal static string Name(int id, string kind)
        {
            if (!Ids.TryGetValue(id, out var e)) throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return e.Name;
        }

        static Dictionary<string, Dictionary<string, object>> Values
        {
            get
            {
                lock (gate)
                {
                    if (values != null) return values;
                    var v = new Dictionary<string, Dictionary<string, object>>();
                    // Only Resources/values is read, so qualified folders such as values-land or
                    // per-language folders are never chosen. A name defined in two files takes the
                    // value from the file that sorts last.
                    foreach (var k in new[] { "string", "color", "dimen", "array", "integer", "bool" })
                        v[k] = new Dictionary<string, object>();
                    var dir = System.IO.Path.Combine(Root, "values");
                    if (Directory.Exists(dir))
                        foreach (var file in Directory.GetFiles(dir, "*.xml").OrderBy(x => x, StringComparer.Ordinal))
                            foreach (var el in XDocument.Load(file).Root.Elements())
                            {
                                var name = (string)el.Attribute("name");
                                if (name == null) continue;
                                switch (el.Name.LocalName)
                                {
                                    case "string": v["string"][name] = el; break;
                                    case "color": v["color"][name] = el.Value.Trim(); break;
                                    case "dimen": v["dimen"][name] = el.Value.Trim(); break;
                                    case "integer": v["integer"][name] = el.Value.Trim(); break;
                                    case "bool": v["bool"][name] = el.Value.Trim(); break;
                                    case "string-array": case "array": case "integer-array":
                                        v["array"][name] = el.Elements("item").ToList(); break;
                                }
                            }
                    return values = v;
                }
            }
        }

        internal static object Value(int id, string kind) => ValueByName(Name(id, kind), kind);

        internal static object ValueByName(string name, string kind)
        {
            var table = Values[kind];
            if (!table.TryGetValue(name, out var raw))
            {
                // Falls back to a case-insensitive name, whereas Android looks names up exactly.
                var key = table.Keys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase)) ?? throw new Resources.NotFoundException("No " + kind + " resource named " + name);
                raw = table[key];
            }
            switch (kind)
            {
                case "string": return Text((XElement)raw);
                case "array": return ((List<XElement>)raw).Select(Text).ToList();
                case "color": return ParseColor((string)raw);
                case "dimen":
                    {
                        var s = (string)raw;
                        if (s.StartsWith("@")) return ValueByName(s.Substring(s.IndexOf('/') + 1), "dimen");
                        var m = Regex.Match(s, @"^-?[0-9.]+");
                        // Every unit except px is scaled by density, so sp, pt, in and mm are all
                        // treated like dp. Android converts each unit on its own. For example,
                        // "12sp" becomes 12 times the density.
                        return float.Parse(m.Value, CultureInfo.InvariantCulture) * (s.EndsWith("px") ? 1 : new DisplayMetrics().Density);
                    }
                default: return raw;
            }
        }

        internal static string Text(XElement el)
        {
            var s = el.Value;
            if (s.StartsWith("@string/")) return (string)ValueByName(s.Substring(8), "string");
            var t = s.Trim();
            if (t.Length >= 2 && t[0] == '"' && t[t.Length - 1] == '"') s = t.Substring(1, t.Length - 2);
            else s = Regex.Replace(t, @"\s+", " ");
            return Regex.Replace(s, @"\\(u[0-9a-fA-F]{4}|.)", m =>
            {
                var c = m.Groups[1].Value;
                if (c.Length == 5) return ((char)Convert.ToInt32(c.Substring(1), 16)).ToString();
                return c == "n" ? "\n" : c == "t" ? "\t" : c;
            });
        }

        internal static string ResolveText(string s)
        {
            if (s == null) return null;
            if (s.StartsWith("@string/")) return (string)ValueByName(s.Substring(8), "string");
            // Gives the resource name itself rather than the framework's text for that string.
            if (s.StartsWith("@android:string/")) return s.Substring(16);
            return s;
        }

        internal static int ParseColor(string s)
        {
            s = s.Trim();
            if (s.StartsWith("@color/")) return (int)ValueByName(s.Substring(7), "color");
            // Only white and transparent are known; any other framework color becomes opaque
            // black, unlike Android's full palette.
            if (s.StartsWith("@android:color/")) return s.EndsWith("white") ? -1 : s.EndsWith("transparent") ? 0 : unchecked((int)0xFF000000);
            return Color.ParseColor(s).ToArgb();
        }

        // Finds a file under Resources/<folder>*/ named like the resource (any extension), case-insensitively.
        internal static string FindFile(string folder, string name)
        {
            if (!Directory.Exists(Root)) return null;
            // Folders are matched by prefix and the shortest name is tried first, so drawable
            // comes before drawable-hdpi. Android instead picks the folder by screen density and
            // configuration.
            foreach (var dir in Directory.GetDirectories(Root).Where(d => System.IO.Path.GetFileName(d).StartsWith(folder, StringComparison.OrdinalIgnoreCase)).OrderBy(d => d.Length))
                foreach (var cmp in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
                    foreach (var f in Directory.GetFiles(dir))
                        if (string.Equals(System.IO.Path.GetFileNameWithoutExtension(f), name, cmp)) return f;
            return null;
        }

        internal static string File(int id, string folder)
        {
            var name = Name(id, folder);
            return FindFile(folder, name) ?? throw new Resources.NotFoundException("No " + folder + " file for " + name);
        }

        internal static string DrawableName(int id)
        {
            var name = Name(id, "drawable");
            if (FindFile("drawable", name) == null && FindFile("mipmap", name) == null) throw new Resources.NotFoundException("No drawable file for " + name);
            return name;
        }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
    public enum ConfigChanges { Orientation = 128, ScreenSize = 1024, KeyboardHidden = 32 }
    public enum Permission { Denied = -1, Granted = 0 }
    [Flags]
    public enum PackageInfoFlags { Activities = 1, MetaData = 128, MatchDefaultOnly = 65536 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public int VersionCode { get; set; }
        public string VersionName { get; set; }
        public long LongVersionCode => VersionCode;
    }

    public class ActivityInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string Name { get; set; }
    }

    public class ResolveInfo : Java.Lang.Object
    {
        public ActivityInfo ActivityInfo { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        public class NameNotFoundException : Android.Util.AndroidException
        {
            public NameNotFoundException(string name) : base(name) { }
        }

        public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName == Manifest.Package)
                return new PackageInfo { PackageName = packageName, VersionCode = Manifest.VersionCode, VersionName = Manifest.VersionName };
            if (StandIn.Host.InstalledPackages.Contains(packageName))
                return new PackageInfo { PackageName = packageName, VersionCode = 1, VersionName = "1.0" };
            throw new NameNotFoundException(packageName);
        }

        public virtual Intent GetLaunchIntentForPackage(string packageName) =>
            StandIn.Host.InstalledPackages.Contains(packageName) ? new Intent(Intent.ActionMain).SetPackage(packageName) : null;

        public virtual IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            var list = new List<ResolveInfo>();
            if (ActivityManager.Resolves(intent))
                list.Add(new ResolveInfo { ActivityInfo = new ActivityInfo { PackageName = ActivityManager.ExternalPackage(intent), Name = intent.Action } });
            return list;
        }
    }

    // The app's manifest: AppContext.BaseDirectory/Properties/AndroidManifest.xml.
    internal static class Manifest
    {
        static XElement root;
        static XElement Root
        {
            get
            {
                if (root != null) return root;
                var path = System.IO.Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml");
                return root = File.Exists(path) ? XDocument.Load(path).Root : new XElement("manifest");
            }
        }
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        internal static string Package => (string)Root.Attribute("package") ?? "com.example.app";
        internal static int VersionCode => int.TryParse((string)Root.Attribute(android + "versionCode"), out var v) ? v : 1;
        internal static string VersionName => (string)Root.Attribute(android + "versionName") ?? "1.0";
    }
}
