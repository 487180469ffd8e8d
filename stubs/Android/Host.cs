// The host side of the Android stand-in: what the console device and the tests drive.
//
// Host API (namespace StandIn, static class Host). The main thread is the thread that calls Start; it runs the
// main looper only while it pumps it (RunUntil / RunFor / RunPending), so tests stay deterministic. Host actions
// (Tap, Type, Item, Menu, Back, TapNotification, OpenUrl) run on the calling thread, which must be the main thread;
// from another thread wrap them in Host.Post. Nothing runs by itself: after an action, pump the looper.
//   void Start(string dataFolder, Assembly app = null)  resets everything, creates the app's [Application] class
//        (ctor (IntPtr, JniHandleOwnership)), calls OnCreate and starts the [Activity(MainLauncher = true)] activity.
//   void Launch(Type activity, Action<Intent> setUp = null)   starts any activity (setUp adds extras).
//   bool RunUntil(Func<bool> condition, int timeoutMs = 10000)   pumps until the condition holds or time-out.
//   void RunFor(int ms); int RunPending(); void Post(Action action)
//   string DataFolder; bool Connected (default true); ISet<string> InstalledPackages (default store and Chrome);
//   string AndroidId, FirebaseToken (made once per data folder)
//   Application Application; Activity TopActivity; Dialog TopDialog (a shown dialog of the top activity);
//   Activity[] Activities (bottom to top); Intent Outside (another app has the screen; Back returns)
//   string Screen()  the top window as text; string Render()  Screen() plus toasts, notifications, intents and
//        crashes since the last Render; bool HasNewEvents
//   View Find(string id) / T Find<T>(string id)   first shown view of the top window with that id name (or null)
//        ("id#N": the Nth shown one, from 0; a view with no id is found by its type name, e.g. "EditText")
//   bool Tap(string id)  click (a CheckBox toggles, a SwipeRefreshLayout refreshes, a Toolbar's navigation click)
//   void Type(string id, string text)   replaces the text of a TextView/EditText
//   void Item(string id, int n)   row n of a ListView/GridView/RecyclerView (click), a Spinner (select),
//        ViewPager (page), NumberPicker (value), RadioGroup (nth button), NavigationView (nth item)
//   void Menu(string id)   a NavigationView item or an options menu item of the top activity; "home" = up/drawer button
//        (none while a dialog or another app is shown)
//   void Back()   dialog (if cancelable) or activity OnBackPressed, or return from another app
//   Task Push(IDictionary<string,string> data)   hands a RemoteMessage to the app's FirebaseMessagingService (background thread)
//   Task RefreshToken()   makes a new FirebaseToken and calls the app's FirebaseInstanceIdService.OnTokenRefresh (background thread)
//   void TapNotification(int n); void OpenUrl(string url)   (an app link for the activities' intent filters)
//   IReadOnlyList<string> Toasts; IReadOnlyList<Intent> ExternalIntents; IReadOnlyList<PostedNotification> Notifications;
//   IReadOnlyList<Exception> Crashes (exceptions thrown out of app code on the main thread)
//   int Badge (the launcher badge count last sent with the BADGE_COUNT_UPDATE broadcast)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    public sealed class PostedNotification
    {
        public int Id { get; internal set; }
        public string Title { get; internal set; }
        public string Text { get; internal set; }
        public Intent Intent { get; internal set; }
        internal bool AutoCancel;
        public override string ToString() => Title + " — " + Text;
    }

    public static class Host
    {
        static string dataFolder;
        static Assembly app;
        static readonly List<string> toasts = new List<string>();
        static readonly List<Intent> intents = new List<Intent>();
        static readonly List<PostedNotification> notifications = new List<PostedNotification>();
        static readonly List<Exception> crashes = new List<Exception>();
        static int seenToasts, seenIntents, seenNotifications, seenCrashes, badge, seenBadge;
        static readonly object gate = new object();

        public static string DataFolder
        {
            get { if (dataFolder == null) SetDataFolder(Path.Combine(Path.GetTempPath(), "android-standin")); return dataFolder; }
        }
        public static bool Connected { get; set; } = true;
        public static ISet<string> InstalledPackages { get; } = new HashSet<string> { "com.android.vending", "com.android.chrome" };
        public static string AndroidId => OncePerFolder("android_id", () => Guid.NewGuid().ToString("N").Substring(0, 16));
        public static string FirebaseToken => OncePerFolder("firebase_token", () => "fcm-" + Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N"));
        public static Application Application => Application.Instance;
        public static Activity TopActivity => ActivityManager.Top;
        public static Activity[] Activities => ActivityManager.Stack.ToArray();
        public static Dialog TopDialog => ActivityManager.Dialogs.LastOrDefault(d => d.IsShowing && (d.Owner == null || d.Owner == TopActivity));
        public static Intent Outside => ActivityManager.Outside;
        public static IReadOnlyList<string> Toasts { get { lock (gate) return toasts.ToList(); } }
        public static IReadOnlyList<Intent> ExternalIntents { get { lock (gate) return intents.ToList(); } }
        public static IReadOnlyList<PostedNotification> Notifications { get { lock (gate) return notifications.ToList(); } }
        public static IReadOnlyList<Exception> Crashes { get { lock (gate) return crashes.ToList(); } }
        public static int Badge { get { lock (gate) return badge; } }
        public static bool HasNewEvents { get { lock (gate) return toasts.Count > seenToasts || intents.Count > seenIntents || notifications.Count > seenNotifications || crashes.Count > seenCrashes || badge != seenBadge; } }

        static void SetDataFolder(string folder) { dataFolder = Path.GetFullPath(folder); Directory.CreateDirectory(dataFolder); }

        static string OncePerFolder(string file, Func<string> make)
        {
            var path = Path.Combine(DataFolder, file);
            lock (gate)
            {
                if (File.Exists(path)) return File.ReadAllText(path).Trim();
                var v = make();
                File.WriteAllText(path, v);
                return v;
            }
        }

        public static void Start(string dataFolder, Assembly appAssembly = null)
        {
            MainLoop.Clear();
            ActivityManager.Reset();
            SharedPreferences.Reset();
            ResTable.Reset();
            lock (gate) { toasts.Clear(); intents.Clear(); notifications.Clear(); crashes.Clear(); seenToasts = seenIntents = seenNotifications = seenCrashes = badge = seenBadge = 0; }
            SetDataFolder(dataFolder);
            MainLoop.MainThreadId = Thread.CurrentThread.ManagedThreadId;
            MainLoop.OnCrash = e => { lock (gate) crashes.Add(e); };
            app = appAssembly ?? ResTable.AppResourceType()?.Assembly ?? throw new InvalidOperationException("Alridor.Resource not found");
            var appType = app.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>() != null);
            Application.Instance = appType == null ? new Application() : (Application)Activator.CreateInstance(appType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            MainLoop.Run(() => Application.Instance.OnCreate());
            var main = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (main != null) Launch(main, i => i.Action = Intent.ActionMain);
        }

        public static void Launch(Type activity, Action<Intent> setUp = null)
        {
            var intent = new Intent(Application.Context, activity);
            setUp?.Invoke(intent);
            ActivityManager.Start(intent, null, -1, null);
            RunPending();
        }

        public static bool RunUntil(Func<bool> condition, int timeoutMs = 10000) => MainLoop.RunUntil(condition, timeoutMs);
        public static void RunFor(int ms) => MainLoop.RunUntil(() => false, ms);
        public static int RunPending() => MainLoop.RunPending();
        public static void Post(Action action) => MainLoop.Post(action);

        internal static void AddToast(string text) { lock (gate) toasts.Add(text); }
        internal static void AddExternalIntent(Intent intent) { lock (gate) intents.Add(intent); }
        internal static void SetBadge(int count) { lock (gate) badge = count; }
        internal static void AddNotification(int id, string title, string text, Intent intent, bool autoCancel)
        {
            lock (gate)
            {
                int old = notifications.FindIndex(n => n.Id == id);
                if (old >= 0) { notifications.RemoveAt(old); if (old < seenNotifications) seenNotifications--; }
                notifications.Add(new PostedNotification { Id = id, Title = title, Text = text, Intent = intent, AutoCancel = autoCancel });
            }
        }
        internal static void RemoveNotification(int? id) { lock (gate) notifications.RemoveAll(n => id == null || n.Id == id); seenNotifications = Math.Min(seenNotifications, notifications.Count); }

        // The root view of the top window and its title line.
        static (View Root, string Title) Window()
        {
            if (Outside != null) return (null, "== outside the app: " + Outside + " (back returns) ==");
            var d = TopDialog;
            if (d != null) return (d.Content, "== dialog " + d.Kind + (d.TitleText != null ? " \"" + d.TitleText + "\"" : "") + " over " + TopActivity?.GetType().Name + " ==");
            var a = TopActivity;
            if (a == null) return (null, "== no activity (the app is closed) ==");
            return (a.Content, "== " + a.GetType().Name + (string.IsNullOrEmpty(a.Title) ? "" : " \"" + a.Title + "\"") + " ==");
        }

        public static string Screen()
        {
            var (root, title) = Window();
            var sb = new StringBuilder(title).Append('\n');
            if (root != null) RenderView(sb, root, 1);
            return sb.ToString();
        }

        public static string Render()
        {
            var sb = new StringBuilder(Screen());
            lock (gate)
            {
                foreach (var t in toasts.Skip(seenToasts)) sb.Append("toast: ").Append(t).Append('\n');
                for (int i = seenNotifications; i < notifications.Count; i++) sb.Append("notification ").Append(i).Append(": ").Append(notifications[i]).Append('\n');
                foreach (var t in intents.Skip(seenIntents)) sb.Append("intent: ").Append(t).Append('\n');
                if (badge != seenBadge) sb.Append("badge: ").Append(badge).Append('\n');
                foreach (var e in crashes.Skip(seenCrashes)) sb.Append("crash: ").Append(e.GetType().Name).Append(": ").Append(e.Message).Append(' ').Append(e.StackTrace?.Split('\n').FirstOrDefault()?.Trim()).Append('\n');
                seenToasts = toasts.Count; seenIntents = intents.Count; seenNotifications = notifications.Count; seenCrashes = crashes.Count; seenBadge = badge;
            }
            return sb.ToString();
        }

        static void RenderView(StringBuilder sb, View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var name = v.Id == Android.Resource.Id.Content ? null : Inflater.NameOfId(v.Id);
            var state = v.Describe();
            if (name != null || (state != null && state != "\"\""))
            {
                sb.Append(' ', depth * 2).Append(name ?? "-").Append(' ').Append(v.GetType().Name);
                if (state != null) sb.Append(' ').Append(state);
                sb.Append('\n');
                depth++;
            }
            var rows = v.Rows;
            if (rows != null)
                foreach (var (label, row) in rows)
                    sb.Append(' ', depth * 2).Append(label).Append(' ').Append(string.Join(" | ", Shown(row).Select(x => x.Describe()).Where(s => s != null && s != "\"\""))).Append('\n');
            foreach (var c in v.ShownChildren.ToList()) RenderView(sb, c, depth);
        }

        // The views the screen shows under a root, in tree order (list rows included).
        static IEnumerable<View> Shown(View v)
        {
            if (v.Visibility != ViewStates.Visible) yield break;
            yield return v;
            var rows = v.Rows;
            if (rows != null) foreach (var (_, row) in rows) if (row.Parent == v || v is AbsSpinner) foreach (var x in Shown(row)) yield return x;
            foreach (var c in v.ShownChildren.ToList()) foreach (var x in Shown(c)) yield return x;
        }

        public static View Find(string id)
        {
            var root = Window().Root;
            if (root == null) return null;
            var shown = Shown(root).ToList();
            int n = 0, at = id.LastIndexOf('#');
            if (at > 0 && int.TryParse(id.Substring(at + 1), out n)) id = id.Substring(0, at);
            var same = shown.Where(v => Inflater.NameOfId(v.Id) == id).ToList();
            if (same.Count == 0) same = shown.Where(v => string.Equals(Inflater.NameOfId(v.Id), id, StringComparison.OrdinalIgnoreCase) || v.Id == 0 && v.GetType().Name == id).ToList();
            return same.Skip(n).FirstOrDefault();
        }
        public static T Find<T>(string id) where T : View => (T)Find(id);
        static View Need(string id) => Find(id) ?? throw new KeyNotFoundException("No shown view with id '" + id + "' on " + Window().Title);

        public static bool Tap(string id)
        {
            var v = Need(id);
            bool done = false;
            MainLoop.Run(() => done = v is Android.Support.V7.Widget.Toolbar t ? t.ClickNavigation() : v.PerformClick());
            return done;
        }

        public static void Type(string id, string text)
        {
            if (!(Need(id) is TextView t)) throw new ArgumentException(id + " is not a text view");
            MainLoop.Run(() => { t.RequestFocus(); t.Text = text; });
        }

        public static void Item(string id, int n)
        {
            var v = Need(id);
            MainLoop.Run(() =>
            {
                switch (v)
                {
                    case AdapterView a: a.ClickItem(n); break;
                    case Android.Support.V7.Widget.RecyclerView r:
                        var row = r.Row(n) ?? throw new ArgumentOutOfRangeException(nameof(n), "no row " + n);
                        var target = row.HasClick ? row : row.All().FirstOrDefault(x => x.HasClick && x.IsShown) ?? row;
                        target.PerformClick();
                        break;
                    case Android.Support.V4.View.ViewPager p: p.CurrentItem = n; break;
                    case NumberPicker np: np.Value = n; break;
                    case RadioGroup g: ((RadioButton)g.All().OfType<RadioButton>().ElementAt(n)).PerformClick(); break;
                    case Android.Support.Design.Widget.NavigationView nav: nav.Select(nav.MenuImpl.AllItems().Where(i => i.IsVisible).ElementAt(n)); break;
                    default: throw new ArgumentException(id + " has no items");
                }
            });
        }

        public static void Menu(string id)
        {
            var a = TopActivity ?? throw new InvalidOperationException("no activity");
            var (root, title) = Window();
            if (root != a.Content) throw new KeyNotFoundException("No menu item '" + id + "' on " + title);
            foreach (var nav in a.Content.All().OfType<Android.Support.Design.Widget.NavigationView>())
            {
                var item = nav.MenuImpl.AllItems().FirstOrDefault(i => string.Equals(Inflater.NameOfId(i.ItemId), id, StringComparison.OrdinalIgnoreCase));
                if (item != null) { MainLoop.Run(() => nav.Select(item)); return; }
            }
            if (string.Equals(id, "home", StringComparison.OrdinalIgnoreCase))
            {
                var toolbar = a.Content.All().OfType<Android.Support.V7.Widget.Toolbar>().FirstOrDefault(t => t.Owner == a);
                MainLoop.Run(() => { if (toolbar == null || !toolbar.ClickNavigation()) a.DispatchOptionsItem(new Android.Views.MenuItem { ItemId = Android.Resource.Id.Home }); });
                return;
            }
            var opt = a.OptionsMenu?.AllItems().FirstOrDefault(i => string.Equals(Inflater.NameOfId(i.ItemId), id, StringComparison.OrdinalIgnoreCase))
                ?? throw new KeyNotFoundException("No menu item '" + id + "'");
            MainLoop.Run(() => a.DispatchOptionsItem(opt));
        }

        public static void Back()
        {
            MainLoop.Run(() =>
            {
                if (Outside != null) { ActivityManager.ReturnFromOutside(); return; }
                var d = TopDialog;
                if (d != null) d.OnBackPressed();
                else TopActivity?.OnBackPressed();
            });
        }

        static T NewService<T>() where T : Service
        {
            var type = app.GetTypes().FirstOrDefault(t => typeof(T).IsAssignableFrom(t) && !t.IsAbstract) ?? throw new InvalidOperationException("The app has no " + typeof(T).Name);
            var s = (T)Activator.CreateInstance(type);
            s.OnCreate();
            return s;
        }

        public static Task Push(IDictionary<string, string> data)
        {
            var s = NewService<Firebase.Messaging.FirebaseMessagingService>();
            return Task.Run(() => s.OnMessageReceived(new Firebase.Messaging.RemoteMessage(new Dictionary<string, string>(data), "device")));
        }

        public static Task RefreshToken()
        {
            var s = NewService<Firebase.Iid.FirebaseInstanceIdService>();
            lock (gate) File.Delete(Path.Combine(DataFolder, "firebase_token"));
            return Task.Run(() => s.OnTokenRefresh());
        }

        public static void TapNotification(int n)
        {
            PostedNotification p;
            lock (gate)
            {
                if (n < 0 || n >= notifications.Count) throw new ArgumentOutOfRangeException(nameof(n), "no notification " + n);
                p = notifications[n];
                if (p.AutoCancel) { notifications.RemoveAt(n); seenNotifications = Math.Min(seenNotifications, notifications.Count); }
            }
            if (p.Intent != null) MainLoop.Run(() => ActivityManager.Start(p.Intent, null, -1, null));
        }

        public static void OpenUrl(string url)
        {
            var uri = Android.Net.Uri.Parse(url);
            var target = app.GetTypes().FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f =>
                f.Actions.Contains(Intent.ActionView) && string.Equals(f.DataScheme, uri.Scheme, StringComparison.OrdinalIgnoreCase)
                && (f.DataHost == null || string.Equals(f.DataHost, uri.Host, StringComparison.OrdinalIgnoreCase))
                && (f.DataPathPrefix == null || (uri.Path ?? "").StartsWith(f.DataPathPrefix))))
                ?? throw new ArgumentException("No activity of the app handles " + url);
            var intent = new Intent(Intent.ActionView, uri).SetClass(Application.Context, target);
            MainLoop.Run(() => ActivityManager.Start(intent, null, -1, null));
        }
    }
}
